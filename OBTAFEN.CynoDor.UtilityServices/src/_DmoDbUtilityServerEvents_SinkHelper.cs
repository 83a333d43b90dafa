namespace OBTAFEN.CynoDor.UtilityServices
{
    
    
    /// <summary>
    ///Helper class containing Invoke methods for each event.
    ///</summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DmoDbUtilityServerEvents_SinkHelper : _DmoDbUtilityServerEvents
    {
        /// <summary>
        ///Delegate field for connecting the OnFocusChanged event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnFocusChangedEventHandler m_OnFocusChangedDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnApplySettings event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnApplySettingsEventHandler m_OnApplySettingsDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnGoogleChromeTabChanged event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnGoogleChromeTabChangedEventHandler m_OnGoogleChromeTabChangedDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnControlConfiguredForBasicTextControlOperation event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler m_OnControlConfiguredForBasicTextControlOperationDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnGetBasicTextControlForUnsupportedControlSetting event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler m_OnGetBasicTextControlForUnsupportedControlSettingDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnSendNatTextToControl event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnSendNatTextToControlEventHandler m_OnSendNatTextToControlDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnTextChanged event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnTextChangedEventHandler m_OnTextChangedDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnIsThisProcessWindow event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnIsThisProcessWindowEventHandler m_OnIsThisProcessWindowDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnIsUiaWhitelistedControl event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnIsUiaWhitelistedControlEventHandler m_OnIsUiaWhitelistedControlDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnIsDisabledTextControlModule event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnIsDisabledTextControlModuleEventHandler m_OnIsDisabledTextControlModuleDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnSendKeysOnTextUpdateConfigurationNeeded event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler m_OnSendKeysOnTextUpdateConfigurationNeededDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnIsDMAActive event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnIsDMAActiveEventHandler m_OnIsDMAActiveDelegate;
        
        /// <summary>
        ///Delegate field for connecting the OnIsGetDMAGetFullTextSupported event.
        ///</summary>
        public _DmoDbUtilityServerEvents_OnIsGetDMAGetFullTextSupportedEventHandler m_OnIsGetDMAGetFullTextSupportedDelegate;
        
        /// <summary>
        ///Connection point ordinal for connecting/disconnecting the sink.
        ///</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///Creates a sink with no delegates connected.
        ///</summary>
        internal _DmoDbUtilityServerEvents_SinkHelper()
        {
            // Zero marks a sink that is not yet connected to a connection point; the value stored
            // here after connecting is what disconnecting needs.
            this.m_dwCookie = 0;
            // Every handler starts unset, so until one is assigned each event gets the default
            // shown in its method.
            this.m_OnFocusChangedDelegate = null;
            this.m_OnApplySettingsDelegate = null;
            this.m_OnGoogleChromeTabChangedDelegate = null;
            this.m_OnControlConfiguredForBasicTextControlOperationDelegate = null;
            this.m_OnGetBasicTextControlForUnsupportedControlSettingDelegate = null;
            this.m_OnSendNatTextToControlDelegate = null;
            this.m_OnTextChangedDelegate = null;
            this.m_OnIsThisProcessWindowDelegate = null;
            this.m_OnIsUiaWhitelistedControlDelegate = null;
            this.m_OnIsDisabledTextControlModuleDelegate = null;
            this.m_OnSendKeysOnTextUpdateConfigurationNeededDelegate = null;
            this.m_OnIsDMAActiveDelegate = null;
            this.m_OnIsGetDMAGetFullTextSupportedDelegate = null;
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnFocusChangedDelegate.
        ///</summary>
        public void OnFocusChanged()
        {
            // Events with no result are simply dropped when no handler is attached; nothing is
            // queued or replayed for a handler attached later.
            if ((this.m_OnFocusChangedDelegate != null))
            {
                this.m_OnFocusChangedDelegate();
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnApplySettingsDelegate.
        ///</summary>
        public void OnApplySettings()
        {
            if ((this.m_OnApplySettingsDelegate != null))
            {
                this.m_OnApplySettingsDelegate();
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnGoogleChromeTabChangedDelegate.
        ///</summary>
        public void OnGoogleChromeTabChanged()
        {
            if ((this.m_OnGoogleChromeTabChangedDelegate != null))
            {
                this.m_OnGoogleChromeTabChangedDelegate();
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnControlConfiguredForBasicTextControlOperationDelegate.
        ///</summary>
        public int OnControlConfiguredForBasicTextControlOperation(string a, string b, string c)
        {
            // The field is read twice, once for the test and once for the call, so detaching the
            // handler from another thread in between can make the call fail.
            if ((this.m_OnControlConfiguredForBasicTextControlOperationDelegate != null))
            {
                return this.m_OnControlConfiguredForBasicTextControlOperationDelegate(a, b, c);
            }
            else
            {
                // Zero is the result when no handler is attached.
                return 0;
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnGetBasicTextControlForUnsupportedControlSettingDelegate.
        ///</summary>
        public int OnGetBasicTextControlForUnsupportedControlSetting()
        {
            if ((this.m_OnGetBasicTextControlForUnsupportedControlSettingDelegate != null))
            {
                return this.m_OnGetBasicTextControlForUnsupportedControlSettingDelegate();
            }
            else
            {
                // Zero is the result when no handler is attached.
                return 0;
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnSendNatTextToControlDelegate.
        ///</summary>
        public void OnSendNatTextToControl(int a, string b, int c)
        {
            if ((this.m_OnSendNatTextToControlDelegate != null))
            {
                // The three arguments go to the handler in the order received; nothing checks the
                // string for null or the numbers for range.
                this.m_OnSendNatTextToControlDelegate(a, b, c);
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnTextChangedDelegate.
        ///</summary>
        public void OnTextChanged()
        {
            if ((this.m_OnTextChangedDelegate != null))
            {
                this.m_OnTextChangedDelegate();
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnIsThisProcessWindowDelegate.
        ///</summary>
        public bool OnIsThisProcessWindow(ref _RemotableHandle a)
        {
            // With no handler attached the answer is false, and the && short-circuits, so the
            // handler is never called when the field is null. The ref argument is passed straight
            // through, so a handler that writes to it changes the caller's handle.
            return ((this.m_OnIsThisProcessWindowDelegate != null) 
                        && this.m_OnIsThisProcessWindowDelegate(ref a));
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnIsUiaWhitelistedControlDelegate.
        ///</summary>
        public bool OnIsUiaWhitelistedControl(string a, string b)
        {
            // False is the default when no handler is attached, so a control counts as not listed
            // unless a handler says it is.
            return ((this.m_OnIsUiaWhitelistedControlDelegate != null) 
                        && this.m_OnIsUiaWhitelistedControlDelegate(a, b));
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnIsDisabledTextControlModuleDelegate.
        ///</summary>
        public bool OnIsDisabledTextControlModule(string a, string b, string c)
        {
            // Reports false when no handler is attached, so no module is treated as disabled by
            // default.
            return ((this.m_OnIsDisabledTextControlModuleDelegate != null) 
                        && this.m_OnIsDisabledTextControlModuleDelegate(a, b, c));
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnSendKeysOnTextUpdateConfigurationNeededDelegate.
        ///</summary>
        public string OnSendKeysOnTextUpdateConfigurationNeeded(string a, string b)
        {
            if ((this.m_OnSendKeysOnTextUpdateConfigurationNeededDelegate != null))
            {
                return this.m_OnSendKeysOnTextUpdateConfigurationNeededDelegate(a, b);
            }
            else
            {
                // Null, not an empty string, is the answer when no handler is attached; callers
                // must be ready for a null result.
                return null;
            }
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnIsDMAActiveDelegate.
        ///</summary>
        public bool OnIsDMAActive()
        {
            // With no handler, the answer is false.
            return ((this.m_OnIsDMAActiveDelegate != null) 
                        && this.m_OnIsDMAActiveDelegate());
        }
        
        /// <summary>
        ///Invokes the method specified by m_OnIsGetDMAGetFullTextSupportedDelegate.
        ///</summary>
        public bool OnIsGetDMAGetFullTextSupported(ref _RemotableHandle a)
        {
            // Returns false when no handler is attached; otherwise the handler's answer is
            // returned unchanged, and any change it makes to the ref handle reaches the caller.
            return ((this.m_OnIsGetDMAGetFullTextSupportedDelegate != null) 
                        && this.m_OnIsGetDMAGetFullTextSupportedDelegate(ref a));
        }
    }
}
