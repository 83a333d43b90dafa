/*
 * Declares the managed view of a COM dual interface through which .NET code drives an unmanaged
 * workflow broker: startup and shutdown, logon defaults, microphone and recorder state, dictation
 * box and marker handling, audio devices, voice focus and placeholder navigation. Each call is
 * routed to the COM object either through the vtable, in declaration order, or through IDispatch
 * by the listed DISPID. Both the member order and the DispId values therefore have to match the
 * registered interface exactly. Strings cross the boundary as BSTRs, and results come back as bool
 * or enum returns, out parameters and blittable structs. Several methods return raw IntPtr values
 * that the interface gives no type for.
 */
namespace OBTAFEN.CynoDor.WorkflowBroker {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// The GUID is the interface ID used when a COM object is cast to this interface, so changing
    /// it makes that QueryInterface fail. The dual and dispatchable flags let callers bind either
    /// early through the vtable or late through IDispatch.
    /// </summary>
    [ComImport()]
    [Guid("B765DF8F-DAF0-42FD-AC50-CA1378CD60A0")]
    [TypeLibType((TypeLibTypeFlags.FNonExtensible | (TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    [ComConversionLoss()]
    public interface IDmoDbWorkflowBroker {
        
        /// <summary>
        /// DispIds start at 0x60020000 and go up by one per member in declaration order; inserting
        /// a member in the middle shifts both the vtable slots and the DISPIDs. The returned IntPtr
        /// passes through unconverted, with no lifetime management by the marshaller, and the GUI
        /// interface is passed in as a COM interface pointer.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.IntPtr Startup([In()] [MarshalAs(UnmanagedType.Interface)] IDmoDbGui pIDmoDbGui, [In()] bool syncAnywhereEnabled, [In()] bool powerMicMobileEnabled, [In()] bool capdEnabled, [In()] bool previewBuild);
        
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Shutdown();
        
        /// <summary>
        /// The four inputs are sent as BSTRs. The callee allocates the three out BSTRs, and the
        /// interop marshaller converts them to managed strings and frees them. The bool return is
        /// how the call signals its outcome.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetDefaultLogonInfo([In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string Account, [In()] [MarshalAs(UnmanagedType.BStr)] string Partner, [In()] [MarshalAs(UnmanagedType.BStr)] string NMSUrl, [MarshalAs(UnmanagedType.BStr)] out string UserLanguage, [MarshalAs(UnmanagedType.BStr)] out string UserTopic, [MarshalAs(UnmanagedType.BStr)] out string UserAudioDevice);
        
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFailOverURL([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFailOverURL);
        
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendCorrection([In()] [MarshalAs(UnmanagedType.BStr)] string bstrChosenId);
        
        /// <summary>
        /// Like Startup, this returns an unmanaged pointer-sized value whose layout is not
        /// described by this interface.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.IntPtr GetDanubeSdkInfo();
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as the
        /// utility server class.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OBTAFEN.CynoDor.UtilityServices.DmoDbUtilityServer GetUtilityServer();
        
        /// <summary>
        /// The ComAliasName records the type library alias for the handle type; the handle itself
        /// comes back as a plain IntPtr.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DmoDbUtilityServices.wireHWND")]
        System.IntPtr GetWindowHandler();
        
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PerformControlDeviceEvent([In()] int cdEvent);
        
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetSticky();
        
        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSticky([In()] bool enable);
        
        [DispId(0x6002000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetNmsAvailability([In()] bool enable);
        
        [DispId(0x6002000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVoiceFocus([In()] bool bPin);
        
        [DispId(0x6002000D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVoiceFocusToWindowHandle([In()] int hwnd);
        
        [DispId(0x6002000E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UserTriggeredRecorderStateChangeRequest();
        
        /// <summary>
        /// DMicState crosses the boundary as its underlying integer value, so the enum values must
        /// match the unmanaged definition; GetMicState reads back through the same enum.
        /// </summary>
        [DispId(0x6002000F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMicState([In()] DMicState MicState);
        
        [DispId(0x60020010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DMicState GetMicState();
        
        [DispId(0x60020011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DPMMState GetPMMState();
        
        [DispId(0x60020012)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsBusy();
        
        [DispId(0x60020013)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertDictationMarker([In()] [MarshalAs(UnmanagedType.BStr)] string bstrNMSUrl, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPartnerToken, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrSystemGUID, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrJobId, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserLanguage);
        
        [DispId(0x60020014)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResendLastDictationMarker();
        
        [DispId(0x60020015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ReplaceDictationMarkers();
        
        [DispId(0x60020016)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictBoxOpen([In()] bool vbSucceeded);
        
        [DispId(0x60020017)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictBoxClose();
        
        /// <summary>
        /// The dictation box workflow state is returned as a raw unsigned integer, not as an enum,
        /// so callers compare it against numeric values.
        /// </summary>
        [DispId(0x60020018)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint GetDictBoxWorkFlowState();
        
        [DispId(0x60020019)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DictBoxIsActive();
        
        [DispId(0x6002001A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictBoxTransfer([In()] [MarshalAs(UnmanagedType.BStr)] string bstrText, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrRtfText);
        
        [DispId(0x6002001B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictBoxClean();
        
        [DispId(0x6002001C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CallUnbind();
        
        [DispId(0x6002001D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayDanubeForm([In()] int nFormType);
        
        [DispId(0x6002001E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisplayUserFeedback();
        
        [DispId(0x6002001F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitializeAudioDevice();
        
        [DispId(0x60020020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetApplicationHelpPath();
        
        [DispId(0x60020021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAudioDevice([In()] [MarshalAs(UnmanagedType.BStr)] string strAudioDevice);
        
        /// <summary>
        /// The callee fills the tagPOINT struct in place. The struct's field layout must match the
        /// unmanaged POINT for the coordinates to land correctly, and the same applies to the caret
        /// and attach variants below.
        /// </summary>
        [DispId(0x60020022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNotificationPosition(out OBTAFEN.CynoDor.WorkflowBroker.tagPOINT notificationPosition);
        
        [DispId(0x60020023)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCaretPosition(out OBTAFEN.CynoDor.WorkflowBroker.tagPOINT caretPosition);
        
        /// <summary>
        /// Returns success as a bool and also fills the caret position through the out struct.
        /// </summary>
        [DispId(0x60020024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AttachDBToEC(out OBTAFEN.CynoDor.WorkflowBroker.tagPOINT caretPosition);
        
        [DispId(0x60020025)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DetachDBFromEC();
        
        [DispId(0x60020026)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GoNextPHInPendingCM([In()] bool vbForward, [In()] bool vbCheckSelectoin);
        
        [DispId(0x60020027)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AcceptPHDefault();
        
        [DispId(0x60020028)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceAllPHs();
        
        /// <summary>
        /// Fills a tagRECT in place, following the same layout rule as the tagPOINT out parameters.
        /// </summary>
        [DispId(0x60020029)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSysTrayPosition(out OBTAFEN.CynoDor.WorkflowBroker.tagRECT sysTrayPosition);
        
        [DispId(0x6002002A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVoiceCommands();
        
        [DispId(0x6002002B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendUndoKey([In()] bool vbForth);
        
        [DispId(0x6002002C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void VuiFormReset();
        
        [DispId(0x6002002D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SessionReset();
        
        [DispId(0x6002002E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPressAndHoldMode([In()] bool on);
        
        [DispId(0x6002002F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStandbyModeSupported([In()] bool isSupported);
        
        [DispId(0x60020030)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStartInStandByMode([In()] bool startInStandbyMode);
        
        /// <summary>
        /// The callee returns a SAFEARRAY of BSTRs. The marshaller turns it into a managed string
        /// array and releases the unmanaged array.
        /// </summary>
        [DispId(0x60020031)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetAvailableAudioDeviceList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppAvailableDevices);
        
        [DispId(0x60020032)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDMSSessionId([MarshalAs(UnmanagedType.BStr)] out string ControlId);
        
        [DispId(0x60020033)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CapdGetControlId([In()] int hwnd, [MarshalAs(UnmanagedType.BStr)] out string ControlId);
        
        [DispId(0x60020034)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CapdPrepareAdvisorData([MarshalAs(UnmanagedType.BStr)] out string ControlId, [MarshalAs(UnmanagedType.BStr)] out string Text);
        
        [DispId(0x60020035)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckBindingCurrentControlIsSupported();
        
        /// <summary>
        /// retryCount is passed by reference as a pointer to an int, and the window handle goes
        /// across as a 32-bit int.
        /// </summary>
        [DispId(0x60020036)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HwndIsSupported([In()] int hwnd, [In()] ref int retryCount);
        
        /// <summary>
        /// SpeechObjectType is marshalled as its integer value, so AutoText is sent as 0 and
        /// Command as 1.
        /// </summary>
        [DispId(0x60020037)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshSpeechData([In()] OBTAFEN.CynoDor.WorkflowBroker.SpeechObjectType type);
        
        [DispId(0x60020038)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPairingToken([MarshalAs(UnmanagedType.BStr)] out string bstrPairingToken);
        
        /// <summary>
        /// The range struct is passed by value alongside the two BSTRs.
        /// </summary>
        [DispId(0x60020039)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HandleNonBindedDictationLost([In()] [MarshalAs(UnmanagedType.BStr)] string ControlId, [In()] OBTAFEN.CynoDor.WorkflowBroker.DdcfCmRange Range, [In()] [MarshalAs(UnmanagedType.BStr)] string strText);
        
        /// <summary>
        /// The handle is passed by reference as the remotable handle struct under the wireHWND
        /// alias. The flags int is also passed by reference, and the host name is returned as an
        /// out BSTR.
        /// </summary>
        [DispId(0x6002003A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsGetDMAGetFullTextSupported([In()] [ComAliasName("DmoDbUtilityServices.wireHWND")] ref OBTAFEN.CynoDor.UtilityServices._RemotableHandle hwnd, [In()] ref int nFlags, [MarshalAs(UnmanagedType.BStr)] out string bstrHostName);
        
        [DispId(0x6002003B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckNatTextControl([In()] int hwnd);
        
        [DispId(0x6002003C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CapdGetPatientContext([MarshalAs(UnmanagedType.BStr)] out string bstrPatientContext);
        
        [DispId(0x6002003D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShutdownTextControlConnectors();
        
        [DispId(0x6002003E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unbind_TextChanged();
        
        [DispId(0x6002003F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PerformVoiceCommand([In()] [MarshalAs(UnmanagedType.BStr)] string vcId);
        
        /// <summary>
        /// The KPI collection is handed to the broker as a COM interface pointer.
        /// </summary>
        [DispId(0x60020040)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StoreKpiValues([In()] [MarshalAs(UnmanagedType.Interface)] global::CynoDor.Kpi.KpiCollection kpis);
        
        [DispId(0x60020041)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NatTextCacheClear();
        
        /// <summary>
        /// Returns whether a send-keys string exists for the given id and window name; bstrSendKey
        /// carries that string out.
        /// </summary>
        [DispId(0x60020042)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsGetWindowsShortcutsCommandSendKeys([In()] [MarshalAs(UnmanagedType.BStr)] string bstrId, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrWindowName, [MarshalAs(UnmanagedType.BStr)] out string bstrSendKey);
        
        [DispId(0x60020043)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsReady();
    }
}
