/*
 * Declares the workflow broker's events three ways. The first is a dispatch-only COM source
 * interface, whose Guid is its IID; ConnectionPointServer, for one, keys its connection points by
 * that GUID. The second is one delegate per event method, with the same parameters and return
 * type. The third is _DmoDbWorkflowBrokerEvents_Event, which offers each method as a .NET event of
 * the matching delegate type. The three lists keep one name and one order per event, so adding or
 * changing an event means changing the method, its delegate and its event alike.
 */
namespace OBTAFEN.CynoDor.WorkflowBroker
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Source interface of the workflow broker: one method per event, each called on every
    ///advised sink with the signature that _DmoDbWorkflowBrokerEvents_SinkHelper implements.
    ///</summary>
    [ComImport()]
    [Guid("43F6AD13-A5CB-4C0D-83EE-E809A274737C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable))]
    public interface _DmoDbWorkflowBrokerEvents
    {
        /// <summary>
        /// DMicState and the other D-prefixed parameters are enum values passed in from the broker.
        /// </summary>
        void OnMicStateChanged([In()] DMicState a);
        
        void OnMicStickyChanged([In()] bool a);
        
        /// <summary>
        /// Every bool in this interface has no MarshalAs, so each is marshaled as VARIANT_BOOL,
        /// with true as -1 and false as 0.
        /// </summary>
        void OnMicLevelChanged([In()] int a, [In()] bool b, [In()] DAudioQuality c);
        
        void OnBusyStateChanged([In()] DBusyState a);
        
        void OnNetworkStateChanged([In()] DNetworkState a);
        
        void OnDictationContextStateChanged([In()] DDictationContextState a);
        
        /// <summary>
        /// The severity comes first. The message is a BSTR read into a managed string.
        /// </summary>
        void OnError([In()] DErrorSeverity a, [In()] [MarshalAs(UnmanagedType.BStr)] string b);
        
        /// <summary>
        /// The bool result is the answer the broker receives for the command string.
        /// </summary>
        bool OnStepByStepCommandReceived([In()] [MarshalAs(UnmanagedType.BStr)] string a);
        
        void OnCloseCorrections();
        
        /// <summary>
        /// Same parameters and result as the utility server's method of this name, so one handler
        /// body can serve both. This also holds for the next method and for
        /// OnIsUiaWhitelistedControl, OnIsDisabledTextControlModule and
        /// OnSendKeysOnTextUpdateConfigurationNeeded.
        /// </summary>
        int OnControlConfiguredForBasicTextControlOperation([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b, [In()] [MarshalAs(UnmanagedType.BStr)] string c);
        
        int OnGetBasicTextControlForUnsupportedControlSetting();
        
        void OnNatTextChanged([In()] bool a);
        
        bool OnIsUiaWhitelistedControl([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b);
        
        bool OnIsDisabledTextControlModule([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b, [In()] [MarshalAs(UnmanagedType.BStr)] string c);
        
        /// <summary>
        /// The string result is marshaled back to the broker as a BSTR; null gives a null BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string OnSendKeysOnTextUpdateConfigurationNeeded([In()] [MarshalAs(UnmanagedType.BStr)] string a, [In()] [MarshalAs(UnmanagedType.BStr)] string b);
        
        void OnControlNavigationOccurred([In()] bool a);
        
        /// <summary>
        /// Like OnStepByStepCommandReceived, it takes one command string and returns a bool to the
        /// broker.
        /// </summary>
        bool OnWindowsShortcutsCommandReceived([In()] [MarshalAs(UnmanagedType.BStr)] string a);
    }
    
    /// <summary>
    /// The delegates drop the [In] and BStr attributes of the methods they mirror.
    /// ComVisible(false) keeps them out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler(DMicState a);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler(bool a);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler(int a, bool b, DAudioQuality c);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler(DBusyState a);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler(DNetworkState a);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler(DDictationContextState a);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnErrorEventHandler(DErrorSeverity a, string b);
    
    [ComVisible(false)]
    public delegate bool _DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler(string a);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler();
    
    [ComVisible(false)]
    public delegate int _DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler(string a, string b, string c);
    
    [ComVisible(false)]
    public delegate int _DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler();
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler(bool a);
    
    [ComVisible(false)]
    public delegate bool _DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler(string a, string b);
    
    [ComVisible(false)]
    public delegate bool _DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler(string a, string b, string c);
    
    [ComVisible(false)]
    public delegate string _DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler(string a, string b);
    
    [ComVisible(false)]
    public delegate void _DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler(bool a);
    
    [ComVisible(false)]
    public delegate bool _DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler(string a);
    
    /// <summary>
    ///The events of the workflow broker as .NET events. The runtime finds the provider that
    ///advises a _DmoDbWorkflowBrokerEvents sink for each handler through ComEventInterface.
    ///</summary>
    [ComEventInterface(typeof(_DmoDbWorkflowBrokerEvents), typeof(_DmoDbWorkflowBrokerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DmoDbWorkflowBrokerEvents_Event
    {
        /// <summary>
        /// Each event is typed with the delegate of the same name, so a handler whose signature
        /// differs from the COM method does not compile.
        /// </summary>
        event _DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler OnMicStateChanged;
        
        event _DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler OnMicStickyChanged;
        
        event _DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler OnMicLevelChanged;
        
        event _DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler OnBusyStateChanged;
        
        event _DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler OnNetworkStateChanged;
        
        event _DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler OnDictationContextStateChanged;
        
        /// <summary>
        /// A handler gets the severity first and the message second, in the order of the COM
        /// method.
        /// </summary>
        event _DmoDbWorkflowBrokerEvents_OnErrorEventHandler OnError;
        
        event _DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler OnStepByStepCommandReceived;
        
        event _DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler OnCloseCorrections;
        
        event _DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler OnControlConfiguredForBasicTextControlOperation;
        
        event _DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler OnGetBasicTextControlForUnsupportedControlSetting;
        
        event _DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler OnNatTextChanged;
        
        event _DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler OnIsUiaWhitelistedControl;
        
        event _DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler OnIsDisabledTextControlModule;
        
        event _DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler OnSendKeysOnTextUpdateConfigurationNeeded;
        
        event _DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler OnControlNavigationOccurred;
        
        /// <summary>
        /// The last event mirrors the last source method. Both lists must keep the same events, or
        /// a source method has no .NET event to reach.
        /// </summary>
        event _DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler OnWindowsShortcutsCommandReceived;
    }
}
