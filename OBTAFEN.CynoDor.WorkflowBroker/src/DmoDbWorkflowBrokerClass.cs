/*
 * Declares the managed view of a COM workflow broker: enums and sequential structs that cross the
 * COM boundary, and a ComImport class whose members have no managed bodies. Constructing
 * DmoDbWorkflowBrokerClass with new makes the runtime create the COM object registered under the
 * class Guid and wrap it. Each method call is then forwarded through that wrapper, with strings
 * sent as BSTRs, bools as VARIANT_BOOLs and enums as their 32-bit values. Results, out strings and
 * interface pointers come back the same way, and events flow back from the object through the
 * _DmoDbWorkflowBrokerEvents source interface. The class declares no fields, so all state lives in
 * the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace OBTAFEN.CynoDor.WorkflowBroker
{
	// Enums
	public enum DAudioQuality
	{
		/// <summary>
		/// Values are implicit, so daqNormal is 0 and daqLoud is 3; the number, not the name,
		/// crosses COM, so inserting or reordering members changes what the other side receives.
		/// </summary>
		daqNormal,
		daqQuiet,
		daqNoisy,
		daqLoud
	}

	public enum DBusyState
	{
		/// <summary>
		/// dbsIdle is 0 and dbsBusy is 1, so default(DBusyState) reads as idle.
		/// </summary>
		dbsIdle,
		dbsBusy
	}

	public enum DDictationContextState
	{
		ddcsNormal,
		ddcsAlert
	}

	public enum DErrorSeverity
	{
		/// <summary>
		/// Values are explicit, so declaration order does not matter: desRcgText is listed first
		/// yet equals 9, and default(DErrorSeverity) is desTrace at 0. A test such as severity
		/// &gt;= desWarning also matches desRcgText, because 9 is above every other member.
		/// </summary>
		desRcgText = 9,
		desTrace = 0,
		desInformation = 1,
		desWarning = 2,
		desError = 3
	}

	public enum DMicState
	{
		/// <summary>
		/// Implicit values run from dmsOff = 0 to dmsTTS = 4; SetMicState and GetMicState pass them
		/// as plain 32-bit integers, and casting an integer to this enum does no range check, so a
		/// value outside 0..4 from the COM object is kept as is.
		/// </summary>
		dmsOff,
		dmsOn,
		dmsStandBy,
		dmsVAMode,
		dmsTTS
	}

	public enum DNetworkState
	{
		dnsOffline,
		dnsOnline
	}

	public enum DPMMState
	{
		/// <summary>
		/// PMM_Offline = 0, PMM_Online = 1 and PMM_Paired = 2; GetPMMState returns one of these as
		/// its 32-bit value.
		/// </summary>
		PMM_Offline,
		PMM_Online,
		PMM_Paired
	}


	// Structs
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct DdcfCmRange
	{
		/// <summary>
		/// Two 4-byte ints with no padding, 8 bytes in all: nStart at offset 0 and nLength at
		/// offset 4.
		/// </summary>
		public int nStart;
		public int nLength;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct DmoDbDanubeSdkInfo
	{
		/// <summary>
		/// Each BStr field is marshaled as a BSTR pointer, so the native layout is two pointers: 8
		/// bytes on 32-bit and 16 on 64-bit. The managed strings are converted to and from BSTRs
		/// only when the struct itself is marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string strSdkVersion;
		[MarshalAs(UnmanagedType.BStr)]
		public string strServiceHost;
	}

	/// <summary>
	/// Ten BSTR pointers come first, then two 4-byte integers, then three more pointers. On 32-bit
	/// lcidUI sits at offset 40, eatAcceptedEULA at 44, strFDSystemId at 48, and the struct is 60
	/// bytes; on 64-bit lcidUI is at 80, strFDSystemId at 88, and the size is 112. Pack = 4 adds no
	/// padding in either case, because each field already starts on a 4-byte boundary.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct DmoDbLogonInfo
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string strServerURL;
		[MarshalAs(UnmanagedType.BStr)]
		public string strAccountToken;
		[MarshalAs(UnmanagedType.BStr)]
		public string strPartnerToken;
		[MarshalAs(UnmanagedType.BStr)]
		public string strNMSUrl;
		[MarshalAs(UnmanagedType.BStr)]
		public string strApplicationName;
		[MarshalAs(UnmanagedType.BStr)]
		public string strUserDomain;
		[MarshalAs(UnmanagedType.BStr)]
		public string strUserName;
		[MarshalAs(UnmanagedType.BStr)]
		public string strUserLanguage;
		[MarshalAs(UnmanagedType.BStr)]
		public string strUserTopic;
		[MarshalAs(UnmanagedType.BStr)]
		public string strUserAudioDevice;
		/// <summary>
		/// A plain 4-byte uint between the pointer fields; changing its type or position shifts the
		/// offset of every later field.
		/// </summary>
		public uint lcidUI;
		/// <summary>
		/// A 4-byte int; with lcidUI it fills 8 bytes, so on 64-bit the following pointer starts at
		/// offset 88.
		/// </summary>
		public int eatAcceptedEULA;
		[MarshalAs(UnmanagedType.BStr)]
		public string strFDSystemId;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComputerName;
		[MarshalAs(UnmanagedType.BStr)]
		public string strPMMNMSUrl;
	}

	/// <summary>
	/// The Windows POINT layout: two 4-byte coordinates, x at offset 0 and y at offset 4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct tagPOINT
	{
		public int x;
		public int y;
	}

	/// <summary>
	/// The Windows RECT layout: four 4-byte edges in the order left, top, right, bottom.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct tagRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}


	/// <summary>
	/// The Guid is the COM class id the runtime activates when the class is constructed with new,
	/// which FCanCreate permits. ClassInterfaceType.None means no class interface is generated, so
	/// COM clients see only the listed interfaces, and ComSourceInterfaces names the outgoing
	/// interface whose calls become the events declared at the end of the class.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("50915464-8660-4C7B-B385-0D91F7124971")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(_DmoDbWorkflowBrokerEvents))]
	[ComConversionLoss]
	public class DmoDbWorkflowBrokerClass : IDmoDbWorkflowBroker, DmoDbWorkflowBroker, _DmoDbWorkflowBrokerEvents_Event
	{
		/// <summary>
		/// Every method here is extern with InternalCall and the Runtime code type: the runtime
		/// supplies the body, forwarding the call to the wrapped COM object. Without PreserveSig a
		/// failing HRESULT is thrown as an exception, and a non-void return is the method's retval.
		/// DispIds rise by one per method in declaration order. The bool arguments go out as
		/// VARIANT_BOOL, pIDmoDbGui as a COM interface pointer, and the nint result comes back
		/// unconverted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743808)]
		public virtual extern nint Startup([In][MarshalAs(UnmanagedType.Interface)] IDmoDbGui pIDmoDbGui, [In] bool syncAnywhereEnabled, [In] bool powerMicMobileEnabled, [In] bool capdEnabled, [In] bool previewBuild);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743809)]
		public virtual extern void Shutdown();
		
		/// <summary>
		/// The four inputs go out as BSTRs, and a null string is sent as a null BSTR. The three out
		/// strings are created by the callee as BSTRs; the marshaler turns each into a managed
		/// string and frees the BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743810)]
		public virtual extern bool GetDefaultLogonInfo([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Account, [In][MarshalAs(UnmanagedType.BStr)] string Partner, [In][MarshalAs(UnmanagedType.BStr)] string NMSUrl, [MarshalAs(UnmanagedType.BStr)] out string UserLanguage, [MarshalAs(UnmanagedType.BStr)] out string UserTopic, [MarshalAs(UnmanagedType.BStr)] out string UserAudioDevice);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743811)]
		public virtual extern void SetFailOverURL([In][MarshalAs(UnmanagedType.BStr)] string bstrFailOverURL);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743812)]
		public virtual extern void SendCorrection([In][MarshalAs(UnmanagedType.BStr)] string bstrChosenId);
		
		/// <summary>
		/// Returns a raw native-sized integer with no marshaling, not a DmoDbDanubeSdkInfo value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743813)]
		public virtual extern nint GetDanubeSdkInfo();
		
		/// <summary>
		/// The returned COM interface pointer is wrapped in a runtime callable wrapper typed as
		/// DmoDbUtilityServer; a null pointer comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743814)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OBTAFEN.CynoDor.UtilityServices.DmoDbUtilityServer GetUtilityServer();
		
		/// <summary>
		/// ComAliasName only records that the native type is wireHWND; the managed value is a plain
		/// nint, 4 bytes on 32-bit and 8 on 64-bit.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743815)]
		[return: ComAliasName("DmoDbUtilityServices.wireHWND")]
		public virtual extern nint GetWindowHandler();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743816)]
		public virtual extern void PerformControlDeviceEvent([In] int cdEvent);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743817)]
		public virtual extern bool GetSticky();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743818)]
		public virtual extern void SetSticky([In] bool enable);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743819)]
		public virtual extern void SetNmsAvailability([In] bool enable);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743820)]
		public virtual extern void SetVoiceFocus([In] bool bPin);
		
		/// <summary>
		/// The handle is declared as a 32-bit int, so a caller holding an nint window handle has to
		/// narrow it before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743821)]
		public virtual extern void SetVoiceFocusToWindowHandle([In] int hwnd);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743822)]
		public virtual extern void UserTriggeredRecorderStateChangeRequest();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743823)]
		public virtual extern void SetMicState([In] DMicState MicState);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743824)]
		public virtual extern DMicState GetMicState();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743825)]
		public virtual extern DPMMState GetPMMState();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743826)]
		public virtual extern bool IsBusy();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743827)]
		public virtual extern void InsertDictationMarker([In][MarshalAs(UnmanagedType.BStr)] string bstrNMSUrl, [In][MarshalAs(UnmanagedType.BStr)] string bstrPartnerToken, [In][MarshalAs(UnmanagedType.BStr)] string bstrSystemGUID, [In][MarshalAs(UnmanagedType.BStr)] string bstrJobId, [In][MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In][MarshalAs(UnmanagedType.BStr)] string bstrUserLanguage);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743828)]
		public virtual extern void ResendLastDictationMarker();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743829)]
		public virtual extern bool ReplaceDictationMarkers();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743830)]
		public virtual extern void DictBoxOpen([In] bool vbSucceeded);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743831)]
		public virtual extern void DictBoxClose();
		
		/// <summary>
		/// Returns an unsigned 32-bit state code rather than an enum; no type in this code names
		/// its values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743832)]
		public virtual extern uint GetDictBoxWorkFlowState();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743833)]
		public virtual extern bool DictBoxIsActive();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743834)]
		public virtual extern void DictBoxTransfer([In][MarshalAs(UnmanagedType.BStr)] string bstrText, [In][MarshalAs(UnmanagedType.BStr)] string bstrRtfText);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743835)]
		public virtual extern void DictBoxClean();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743836)]
		public virtual extern void CallUnbind();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743837)]
		public virtual extern void DisplayDanubeForm([In] int nFormType);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743838)]
		public virtual extern void DisplayUserFeedback();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743839)]
		public virtual extern void InitializeAudioDevice();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743840)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetApplicationHelpPath();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743841)]
		public virtual extern void SetAudioDevice([In][MarshalAs(UnmanagedType.BStr)] string strAudioDevice);
		
		/// <summary>
		/// tagPOINT is a blittable 8-byte struct; the callee fills x then y, and the out variable
		/// holds them after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743842)]
		public virtual extern void GetNotificationPosition(out tagPOINT notificationPosition);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743843)]
		public virtual extern void GetCaretPosition(out tagPOINT caretPosition);
		
		/// <summary>
		/// Returns a bool and also fills caretPosition, so one call gives both the outcome and a
		/// point.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743844)]
		public virtual extern bool AttachDBToEC(out tagPOINT caretPosition);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743845)]
		public virtual extern bool DetachDBFromEC();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743846)]
		public virtual extern void GoNextPHInPendingCM([In] bool vbForward, [In] bool vbCheckSelectoin);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743847)]
		public virtual extern void AcceptPHDefault();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743848)]
		public virtual extern void ReplaceAllPHs();
		
		/// <summary>
		/// tagRECT comes back as 16 bytes in left, top, right, bottom order; width is right minus
		/// left, so left 100 and right 140 gives 40.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743849)]
		public virtual extern void GetSysTrayPosition(out tagRECT sysTrayPosition);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743850)]
		public virtual extern void SetVoiceCommands();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743851)]
		public virtual extern void SendUndoKey([In] bool vbForth);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743852)]
		public virtual extern void VuiFormReset();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743853)]
		public virtual extern void SessionReset();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743854)]
		public virtual extern void SetPressAndHoldMode([In] bool on);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743855)]
		public virtual extern void SetStandbyModeSupported([In] bool isSupported);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743856)]
		public virtual extern void SetStartInStandByMode([In] bool startInStandbyMode);
		
		/// <summary>
		/// The callee returns a SAFEARRAY of BSTRs, which the marshaler turns into a string array,
		/// one element per BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743857)]
		public virtual extern void GetAvailableAudioDeviceList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppAvailableDevices);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743858)]
		public virtual extern void GetDMSSessionId([MarshalAs(UnmanagedType.BStr)] out string ControlId);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743859)]
		public virtual extern void CapdGetControlId([In] int hwnd, [MarshalAs(UnmanagedType.BStr)] out string ControlId);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743860)]
		public virtual extern void CapdPrepareAdvisorData([MarshalAs(UnmanagedType.BStr)] out string ControlId, [MarshalAs(UnmanagedType.BStr)] out string Text);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743861)]
		public virtual extern bool CheckBindingCurrentControlIsSupported();
		
		/// <summary>
		/// retryCount is passed by reference, as a pointer to a 4-byte int, alongside the hwnd
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743862)]
		public virtual extern bool HwndIsSupported([In] int hwnd, [In] ref int retryCount);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743863)]
		public virtual extern void RefreshSpeechData([In] SpeechObjectType type);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743864)]
		public virtual extern void GetPairingToken([MarshalAs(UnmanagedType.BStr)] out string bstrPairingToken);
		
		/// <summary>
		/// The range travels by value as its 8-byte layout, between two BSTR arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743865)]
		public virtual extern void HandleNonBindedDictationLost([In][MarshalAs(UnmanagedType.BStr)] string ControlId, [In] DdcfCmRange Range, [In][MarshalAs(UnmanagedType.BStr)] string strText);
		
		/// <summary>
		/// hwnd is a _RemotableHandle passed by reference, matching the wireHWND alias, and nFlags
		/// is also passed by reference; the host name returns as an out BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743866)]
		public virtual extern bool IsGetDMAGetFullTextSupported([In][ComAliasName("DmoDbUtilityServices.wireHWND")] ref OBTAFEN.CynoDor.UtilityServices._RemotableHandle hwnd, [In] ref int nFlags, [MarshalAs(UnmanagedType.BStr)] out string bstrHostName);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743867)]
		public virtual extern void CheckNatTextControl([In] int hwnd);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743868)]
		public virtual extern bool CapdGetPatientContext([MarshalAs(UnmanagedType.BStr)] out string bstrPatientContext);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743869)]
		public virtual extern void ShutdownTextControlConnectors();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743870)]
		public virtual extern void Unbind_TextChanged();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743871)]
		public virtual extern void PerformVoiceCommand([In][MarshalAs(UnmanagedType.BStr)] string vcId);
		
		/// <summary>
		/// global:: is needed because inside OBTAFEN.CynoDor.WorkflowBroker the name CynoDor would
		/// first resolve to OBTAFEN.CynoDor, not the top-level CynoDor namespace that holds
		/// KpiCollection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743872)]
		public virtual extern void StoreKpiValues([In][MarshalAs(UnmanagedType.Interface)] global::CynoDor.Kpi.KpiCollection kpis);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743873)]
		public virtual extern void NatTextCacheClear();
		
		/// <summary>
		/// Both the bool result and bstrSendKey come back from the one call; the two string inputs
		/// go out as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743874)]
		public virtual extern bool IsGetWindowsShortcutsCommandSendKeys([In][MarshalAs(UnmanagedType.BStr)] string bstrId, [In][MarshalAs(UnmanagedType.BStr)] string bstrWindowName, [MarshalAs(UnmanagedType.BStr)] out string bstrSendKey);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610743875)]
		public virtual extern bool IsReady();
		
		/// <summary>
		/// The broker's events. The runtime implements each add and remove through
		/// _DmoDbWorkflowBrokerEvents_EventProvider, named by _DmoDbWorkflowBrokerEvents_Event.
		/// </summary>
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler OnMicStateChanged;
		/// <summary>
		/// As with OnMicStateChanged, the first += makes the event provider connect a sink to the
		/// COM object's connection point, and removing the last handler disconnects it.
		/// </summary>
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler OnMicStickyChanged;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler OnMicLevelChanged;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler OnBusyStateChanged;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler OnNetworkStateChanged;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler OnDictationContextStateChanged;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnErrorEventHandler OnError;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler OnStepByStepCommandReceived;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler OnCloseCorrections;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler OnControlConfiguredForBasicTextControlOperation;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler OnGetBasicTextControlForUnsupportedControlSetting;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler OnNatTextChanged;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler OnIsUiaWhitelistedControl;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler OnIsDisabledTextControlModule;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler OnSendKeysOnTextUpdateConfigurationNeeded;
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler OnControlNavigationOccurred;
		/// <summary>
		/// Handlers for this event, like the others, run when the COM object calls the matching
		/// method of _DmoDbWorkflowBrokerEvents.
		/// </summary>
		public virtual extern event _DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler OnWindowsShortcutsCommandReceived;
	}
}
