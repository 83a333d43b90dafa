/*
 * Declares a COM interface so managed code can call into a native object that controls a dictation
 * box, settings dialogs, hotkeys and device buttons, license checks and window tracking. Calls are
 * not implemented in C#: each method is bound to a slot of the COM object, and the runtime
 * marshals arguments and return values across the boundary. The interface holds no state of its
 * own, and nothing in it fixes an order of calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OBTAFEN.CynoDor.WorkflowBroker
{
    /// <summary>
    /// ComImport with this Guid binds the interface to the native one, and member order sets the
    /// vtable slots. Inserting, removing or reordering methods would send calls to the wrong native
    /// function. The dual and dispatchable flags also allow late-bound calls through the DispId
    /// values.
    /// </summary>
    [ComImport]
    [ComConversionLoss]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F15D0673-2978-40C8-8E3C-62B339670909")]
    public interface IDmoDbGui
    {
        /// <summary>
        /// Each string array is marshaled as a SAFEARRAY of BSTR. The logon info struct is passed
        /// by reference. The result comes back as a raw pointer whose target this code does not
        /// describe.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IntPtr QueryLogonInfo([In] ref DmoDbLogonInfo pProbableLogonInfo, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] AvailableUsers, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] AvailableLanguages, [In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] AvailableTopics);

        /// <summary>
        /// DispIds rise by one per method in declaration order, so a new member needs the next free
        /// number. The ComAliasName only records the type library's name for the handle type.
        /// Callers get a plain IntPtr window handle.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DmoDbUtilityServices.wireHWND")]
        IntPtr DictBoxShow([In] bool PlaySound);

        /// <summary>
        /// The dictation box methods here take no arguments. Any effect they have is on state held
        /// by the native object.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictBoxHide();

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictationBox_TransferText();

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictationBox_RecallText();

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DictationBox_ClearText();

        /// <summary>
        /// Returns a bare int code. This interface defines no enumeration for its values.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDMATextMode();

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetDMATextModeForIE();

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDMAFullTextApps();

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DictationBox_GetState();

        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetWPFRTFSupportOption();

        /// <summary>
        /// Like the other handle getters, this returns a window handle as an IntPtr. A caller must
        /// not treat the handle as owned or freed by managed code.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DmoDbUtilityServices.wireHWND")]
        IntPtr GetLastActiveEC();

        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DmoDbUtilityServices.wireHWND")]
        IntPtr GetLastActiveWindow();

        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowApplication([In] bool Show);

        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsApplicationVisible();

        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsPlacementModeOn();

        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowSettings();

        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveSettings();

        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAndCloseSettings();

        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseSettings();

        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckDefaultSasSettings();

        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CAPD_ForceResetStoredForegroundControlIdValues();

        /// <summary>
        /// tagPOINT is returned by value as a struct. Its layout must match the native POINT for
        /// the fields to come back right.
        /// </summary>
        [DispId(1610743830)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        tagPOINT GetMainWindowAnchorPoint();

        /// <summary>
        /// The hotkey name and the result both cross as BSTRs, so the runtime converts them to and
        /// from managed strings.
        /// </summary>
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSendKeysString([In][MarshalAs(UnmanagedType.BStr)] string sHotKey);

        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("DmoDbUtilityServices.wireHWND")]
        IntPtr DictBox_GetHandle();

        /// <summary>
        /// In a COM interface, bool parameters and returns are marshaled as VARIANT_BOOL by
        /// default, not as a 4-byte Win32 BOOL.
        /// </summary>
        [DispId(1610743833)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HandleDeviceButton([In] int nButtonId, [In] bool vbModKeysOn);

        [DispId(1610743834)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HandleHotkey([In] int nHotkeyId, [In] bool vbModKeysOn);

        [DispId(1610743835)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateTriggers();

        [DispId(1610743836)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeactivateTriggers();

        /// <summary>
        /// The license checks each take a user name as a BSTR and return VARIANT_BOOL as a managed
        /// bool.
        /// </summary>
        [DispId(1610743837)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SR_CheckLicense([In][MarshalAs(UnmanagedType.BStr)] string sUserName);

        [DispId(1610743838)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CAPD_CheckLicense([In][MarshalAs(UnmanagedType.BStr)] string sUserName);

        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool QRA_CheckLicense([In][MarshalAs(UnmanagedType.BStr)] string sUserName);

        [DispId(1610743840)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CAPD_CheckAndSaveConfiguration();

        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CAPD_SetDictationBoxFocused();

        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoEvents();

        [DispId(1610743843)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unbind_TextChanged();

        /// <summary>
        /// Takes a process name and a class name, both marshaled as BSTRs, and returns the native
        /// object's decision as a bool.
        /// </summary>
        [DispId(1610743844)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsControlCacheableForBasicTextControl([In][MarshalAs(UnmanagedType.BStr)] string processName, [In][MarshalAs(UnmanagedType.BStr)] string className);
    }
}
