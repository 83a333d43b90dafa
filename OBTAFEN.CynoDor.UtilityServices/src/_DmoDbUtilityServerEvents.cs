/*
 * Declares the utility server's events as a dispatch-only COM interface, with one method per
 * event. It also declares one delegate per method, with the same return type and parameters but
 * without the marshaling attributes. The events that return a value pass strings, ints and a
 * window handle to the handler and hand an int, a bool or a string back to the server.
 */
namespace OBTAFEN.CynoDor.UtilityServices
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Source interface of the utility server: one method per event, each called on every
    ///advised sink with the signature that _DmoDbUtilityServerEvents_SinkHelper implements.
    ///</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable))]
    public interface _DmoDbUtilityServerEvents
    {
        void OnFocusChanged();
        
        void OnApplySettings();
        
        void OnGoogleChromeTabChanged();
        
        /// <summary>
        /// Each [In] BStr argument arrives as a COM BSTR and is read into a managed string. The int
        /// result is what the server gets back from the call.
        /// </summary>
        int OnControlConfiguredForBasicTextControlOperation([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b, [In()] [MarshalAs(UnmanagedType.BStr)] string c);
        
        int OnGetBasicTextControlForUnsupportedControlSetting();
        
        void OnSendNatTextToControl([In()] int a, [In()] [MarshalAs(UnmanagedType.BStr)] string b, [In()] int c);
        
        void OnTextChanged();
        
        /// <summary>
        /// The handle comes by reference under the wireHWND alias that the type library gives it.
        /// Both union members of _RemotableHandle are 32-bit ints at offset 0.
        /// </summary>
        bool OnIsThisProcessWindow([In()] [ComAliasName("DmoDbUtilityServices.wireHWND")] ref _RemotableHandle a);
        
        bool OnIsUiaWhitelistedControl([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b);
        
        bool OnIsDisabledTextControlModule([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b, [In()] [MarshalAs(UnmanagedType.BStr)] string c);
        
        /// <summary>
        /// The returned string is marshaled back as a BSTR, and a null return gives the server a
        /// null BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string OnSendKeysOnTextUpdateConfigurationNeeded([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b);
        
        /// <summary>
        /// A bool result of a COM interface method is marshaled as VARIANT_BOOL, so the server
        /// reads true as -1 and false as 0.
        /// </summary>
        bool OnIsDMAActive();
        
        bool OnIsGetDMAGetFullTextSupported([In()] [ComAliasName("DmoDbUtilityServices.wireHWND")] ref _RemotableHandle a);
    }
    
    /// <summary>
    /// Each delegate mirrors the interface method of the same name. ComVisible(false) keeps the
    /// delegates out of what COM sees of this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DmoDbUtilityServerEvents_OnFocusChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DmoDbUtilityServerEvents_OnApplySettingsEventHandler();
    
    [ComVisible(false)]
    public delegate void _DmoDbUtilityServerEvents_OnGoogleChromeTabChangedEventHandler();
    
    [ComVisible(false)]
    public delegate int _DmoDbUtilityServerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler(string a, string b, string c);
    
    [ComVisible(false)]
    public delegate int _DmoDbUtilityServerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler();
    
    [ComVisible(false)]
    public delegate void _DmoDbUtilityServerEvents_OnSendNatTextToControlEventHandler(int a, string b, int c);
    
    [ComVisible(false)]
    public delegate void _DmoDbUtilityServerEvents_OnTextChangedEventHandler();
    
    /// <summary>
    /// The delegate keeps the by-reference handle parameter of the method it mirrors.
    /// </summary>
    [ComVisible(false)]
    public delegate bool _DmoDbUtilityServerEvents_OnIsThisProcessWindowEventHandler(ref _RemotableHandle a);
    
    [ComVisible(false)]
    public delegate bool _DmoDbUtilityServerEvents_OnIsUiaWhitelistedControlEventHandler(string a, string b);
    
    [ComVisible(false)]
    public delegate bool _DmoDbUtilityServerEvents_OnIsDisabledTextControlModuleEventHandler(string a, string b, string c);
    
    [ComVisible(false)]
    public delegate string _DmoDbUtilityServerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler(string a, string b);
    
    [ComVisible(false)]
    public delegate bool _DmoDbUtilityServerEvents_OnIsDMAActiveEventHandler();
    
    [ComVisible(false)]
    public delegate bool _DmoDbUtilityServerEvents_OnIsGetDMAGetFullTextSupportedEventHandler(ref _RemotableHandle a);
}
