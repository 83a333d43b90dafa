/*
 * Turns calls on the broker's events interface into calls on .NET delegates, so other code can
 * react to the broker's notifications by assigning handlers. Each interface method checks its
 * matching public delegate field and, when one is set, passes its arguments straight through.
 * Methods that return a value pass back the handler's answer, or a fixed default of false, zero or
 * null when no handler is set. The integer cookie field is shared state kept for whoever attaches
 * the sink, and this class only zeroes it.
 */
namespace OBTAFEN.CynoDor.WorkflowBroker
{
    // DMO's DB Workflow Broker Module Events sink helper
    // Use this helper class to easily hook the source events produced
    // by the DMO's DB workflow Broker Module.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DmoDbWorkflowBrokerEvents_SinkHelper : _DmoDbWorkflowBrokerEvents
    {
        /// <summary>
        /// Only code in the same assembly can create the sink. It starts with every handler slot
        /// empty and the cookie at zero, so until a handler is assigned, every notification is
        /// dropped and every query gets its default answer.
        /// </summary>
        internal _DmoDbWorkflowBrokerEvents_SinkHelper() {
            m_OnMicStateChangedDelegate = null;
            m_OnMicStickyChangedDelegate = null;
            m_OnMicLevelChangedDelegate = null;
            m_OnBusyStateChangedDelegate = null;
            m_OnNetworkStateChangedDelegate = null;
            m_OnDictationContextStateChangedDelegate = null;
            m_OnErrorDelegate = null;
            m_OnStepByStepCommandReceivedDelegate = null;
            m_OnCloseCorrectionsDelegate = null;
            m_OnControlConfiguredForBasicTextControlOperationDelegate = null;
            m_OnGetBasicTextControlForUnsupportedControlSettingDelegate = null;
            m_OnNatTextChangedDelegate = null;
            m_OnIsUiaWhitelistedControlDelegate = null;
            m_OnIsDisabledTextControlModuleDelegate = null;
            m_OnSendKeysOnTextUpdateConfigurationNeededDelegate = null;
            m_OnControlNavigationOccurredDelegate = null;
            m_OnWindowsShortcutsCommandReceivedDelegate = null;

            m_dwCookie = 0;
        }
        /// <summary>
        /// There is one public field per event, and callers assign or combine handlers directly
        /// with = or +=. If several handlers are combined into one delegate, all of them run in
        /// order, and a method that returns a value gets the result of the last one.
        /// </summary>
        public _DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler m_OnMicStateChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler m_OnMicStickyChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler m_OnMicLevelChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler m_OnBusyStateChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler m_OnNetworkStateChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler m_OnDictationContextStateChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler m_OnStepByStepCommandReceivedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler m_OnCloseCorrectionsDelegate;
        public _DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler m_OnControlConfiguredForBasicTextControlOperationDelegate;
        public _DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler m_OnGetBasicTextControlForUnsupportedControlSettingDelegate;
        public _DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler m_OnNatTextChangedDelegate;
        public _DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler m_OnIsUiaWhitelistedControlDelegate;
        public _DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler m_OnIsDisabledTextControlModuleDelegate;
        public _DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler m_OnSendKeysOnTextUpdateConfigurationNeededDelegate;
        public _DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler m_OnControlNavigationOccurredDelegate;
        public _DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler m_OnWindowsShortcutsCommandReceivedDelegate;

        /// <summary>
        /// This is kept for the code that attaches this sink to the event source, and nothing in
        /// this class reads it after the constructor sets it to zero.
        /// </summary>
        public int m_dwCookie;
        // event invoker methods

        public void OnMicStateChanged(DMicState a) {
            // With no handler the notification is silently ignored, and the return inside the
            // branch has the same effect as reaching the end of the method.
            if((m_OnMicStateChangedDelegate != null)) {
                m_OnMicStateChangedDelegate( a);
            return;
            }
        }

        public void OnMicStickyChanged(bool a) {
            if((m_OnMicStickyChangedDelegate != null)) {
                m_OnMicStickyChangedDelegate( a);
            return;
            }
        }

        /// <summary>
        /// All three values are forwarded in the same order. Nothing is checked or clamped here, so
        /// handling the range of the level is the handler's job.
        /// </summary>
        public void OnMicLevelChanged(int a, bool b, DAudioQuality c) {
            if((m_OnMicLevelChangedDelegate != null)) {
                m_OnMicLevelChangedDelegate( a,  b,  c);
            return;
            }
        }

        public void OnBusyStateChanged(DBusyState a) {
            if((m_OnBusyStateChangedDelegate != null)) {
                m_OnBusyStateChangedDelegate( a);
            return;
            }
        }

        public void OnNetworkStateChanged(DNetworkState a) {
            if((m_OnNetworkStateChangedDelegate != null)) {
                m_OnNetworkStateChangedDelegate( a);
            return;
            }
        }

        public void OnDictationContextStateChanged(DDictationContextState a) {
            if((m_OnDictationContextStateChangedDelegate != null)) {
                m_OnDictationContextStateChangedDelegate( a);
            return;
            }
        }

        /// <summary>
        /// The severity and message text reach the handler unchanged, and with no handler the error
        /// report is dropped here without any trace.
        /// </summary>
        public void OnError(DErrorSeverity a, string b) {
            if((m_OnErrorDelegate != null)) {
                m_OnErrorDelegate( a,  b);
            return;
            }
        }

        /// <summary>
        /// With no handler the command is reported as not handled by returning false.
        /// </summary>
        public bool OnStepByStepCommandReceived(string a) {
            if((m_OnStepByStepCommandReceivedDelegate != null)) {
                return m_OnStepByStepCommandReceivedDelegate( a);
            }
            return false;
        }

        public void OnCloseCorrections() {
            if((m_OnCloseCorrectionsDelegate != null)) {
                m_OnCloseCorrectionsDelegate();
            return;
            }
        }

        /// <summary>
        /// This returns the handler's integer, and with no handler the answer is 0, so the caller
        /// cannot tell a missing handler from one that returned 0.
        /// </summary>
        public int OnControlConfiguredForBasicTextControlOperation(string a, string b, string c) {
            if((m_OnControlConfiguredForBasicTextControlOperationDelegate != null)) {
                return m_OnControlConfiguredForBasicTextControlOperationDelegate( a,  b,  c);
            }
            return 0;
        }

        /// <summary>
        /// It gives the same zero default as the previous query when no handler is set.
        /// </summary>
        public int OnGetBasicTextControlForUnsupportedControlSetting() {
            if((m_OnGetBasicTextControlForUnsupportedControlSettingDelegate != null)) {
                return m_OnGetBasicTextControlForUnsupportedControlSettingDelegate();
            }
            return 0;
        }

        public void OnNatTextChanged(bool a) {
            if((m_OnNatTextChangedDelegate != null)) {
                m_OnNatTextChangedDelegate( a);
            return;
            }
        }

        /// <summary>
        /// The two strings are passed untouched, and without a handler the control is answered with
        /// false.
        /// </summary>
        public bool OnIsUiaWhitelistedControl(string a, string b) {
            if((m_OnIsUiaWhitelistedControlDelegate != null)) {
                return m_OnIsUiaWhitelistedControlDelegate( a,  b);
            }
            return false;
        }

        /// <summary>
        /// The three strings are forwarded in order, and without a handler the answer is false.
        /// </summary>
        public bool OnIsDisabledTextControlModule(string a, string b, string c) {
            if((m_OnIsDisabledTextControlModuleDelegate != null)) {
                return m_OnIsDisabledTextControlModuleDelegate( a,  b,  c);
            }
            return false;
        }

        /// <summary>
        /// This is the only query whose default is null, so the caller receives null both when no
        /// handler is set and when the handler itself returns null.
        /// </summary>
        public string OnSendKeysOnTextUpdateConfigurationNeeded(string a, string b) {
            if((m_OnSendKeysOnTextUpdateConfigurationNeededDelegate != null)) {
                return m_OnSendKeysOnTextUpdateConfigurationNeededDelegate( a,  b);
            }
            return null;
        }

        public void OnControlNavigationOccurred(bool a) {
            if((m_OnControlNavigationOccurredDelegate != null)) {
                m_OnControlNavigationOccurredDelegate( a);
            return;
            }
        }

        /// <summary>
        /// Like the step-by-step command query, a shortcut command with no handler yields false,
        /// which reports it as not handled.
        /// </summary>
        public bool OnWindowsShortcutsCommandReceived(string a) {
            if((m_OnWindowsShortcutsCommandReceivedDelegate != null)) {
                return m_OnWindowsShortcutsCommandReceivedDelegate( a);
            }
            return false;
        }
    }
}
