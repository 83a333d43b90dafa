/*
 * Connects .NET subscribers of the workflow broker's events to the broker's connection point and
 * tears that connection down. Each event of _DmoDbWorkflowBrokerEvents_Event is implemented
 * explicitly and only passes the handler on. Because of that, the monitor on this object, the
 * field m_ConnectionPoint and the list m_aEventSinkHelpers are shared by every event and by
 * Finalize. After Finalize returns normally, the provider holds neither a connection point nor
 * sinks.
 */
namespace OBTAFEN.CynoDor.WorkflowBroker {
    using System.Runtime.InteropServices;
    using System.Threading;
    
    
    internal sealed partial class _DmoDbWorkflowBrokerEvents_EventProvider {
        
        /// <summary>
        /// The events of _DmoDbWorkflowBrokerEvents_Event, through which the runtime subscribes a
        /// handler: each one hands on to the add_ and remove_ method of the same name.
        /// </summary>
        event _DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnMicStateChanged {
            // With an explicit implementation, these events are reachable only through a reference
            // typed as _DmoDbWorkflowBrokerEvents_Event, not as members of the provider class.
            // value is the caller's handler, passed on unchanged.
            add { add_OnMicStateChanged(value); }
            remove { remove_OnMicStateChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnMicStickyChanged {
            add { add_OnMicStickyChanged(value); }
            remove { remove_OnMicStickyChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnMicLevelChanged {
            add { add_OnMicLevelChanged(value); }
            remove { remove_OnMicLevelChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnBusyStateChanged {
            add { add_OnBusyStateChanged(value); }
            remove { remove_OnBusyStateChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnNetworkStateChanged {
            add { add_OnNetworkStateChanged(value); }
            remove { remove_OnNetworkStateChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnDictationContextStateChanged {
            add { add_OnDictationContextStateChanged(value); }
            remove { remove_OnDictationContextStateChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnErrorEventHandler _DmoDbWorkflowBrokerEvents_Event.OnError {
            add { add_OnError(value); }
            remove { remove_OnError(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnStepByStepCommandReceived {
            add { add_OnStepByStepCommandReceived(value); }
            remove { remove_OnStepByStepCommandReceived(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler _DmoDbWorkflowBrokerEvents_Event.OnCloseCorrections {
            add { add_OnCloseCorrections(value); }
            remove { remove_OnCloseCorrections(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler _DmoDbWorkflowBrokerEvents_Event.OnControlConfiguredForBasicTextControlOperation {
            add { add_OnControlConfiguredForBasicTextControlOperation(value); }
            remove { remove_OnControlConfiguredForBasicTextControlOperation(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler _DmoDbWorkflowBrokerEvents_Event.OnGetBasicTextControlForUnsupportedControlSetting {
            add { add_OnGetBasicTextControlForUnsupportedControlSetting(value); }
            remove { remove_OnGetBasicTextControlForUnsupportedControlSetting(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnNatTextChanged {
            add { add_OnNatTextChanged(value); }
            remove { remove_OnNatTextChanged(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler _DmoDbWorkflowBrokerEvents_Event.OnIsUiaWhitelistedControl {
            add { add_OnIsUiaWhitelistedControl(value); }
            remove { remove_OnIsUiaWhitelistedControl(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler _DmoDbWorkflowBrokerEvents_Event.OnIsDisabledTextControlModule {
            add { add_OnIsDisabledTextControlModule(value); }
            remove { remove_OnIsDisabledTextControlModule(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler _DmoDbWorkflowBrokerEvents_Event.OnSendKeysOnTextUpdateConfigurationNeeded {
            add { add_OnSendKeysOnTextUpdateConfigurationNeeded(value); }
            remove { remove_OnSendKeysOnTextUpdateConfigurationNeeded(value); }
        }
        
        event _DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler _DmoDbWorkflowBrokerEvents_Event.OnControlNavigationOccurred {
            add { add_OnControlNavigationOccurred(value); }
            remove { remove_OnControlNavigationOccurred(value); }
        }
        
        /// <summary>
        /// Like the other pairs, this one has no logic of its own. A new event needs a source
        /// method, a delegate, an interface event, a pair here and its add_ and remove_ methods.
        /// </summary>
        event _DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler _DmoDbWorkflowBrokerEvents_Event.OnWindowsShortcutsCommandReceived {
            add { add_OnWindowsShortcutsCommandReceived(value); }
            remove { remove_OnWindowsShortcutsCommandReceived(value); }
        }
        
        /// <summary>
        /// Disconnects every subscription at once: under the same lock as the add and remove
        /// methods, each sink still in the list is unadvised, the runtime wrapper's reference to
        /// the connection point is released, and both fields are nulled so a later add runs Init
        /// again. C# has no override of Object.Finalize but a destructor, which Dispose could not
        /// call, so this is a plain method that Dispose calls.
        /// </summary>
#pragma warning disable 465
        public void Finalize() {
#pragma warning restore 465
            // Monitor.Enter sets this flag itself, so the finally block releases the lock only if
            // it was really taken, even when Enter throws.
            bool lockTaken = false;
            try {
                // Locks on the provider object itself. A thread adding or removing a handler
                // meanwhile waits until the teardown ends.
                Monitor.Enter(this, ref lockTaken);
                // A second call finds the field null and has no further effect.
                if ((m_ConnectionPoint != null)) {
                    // The foreach casts each element to _DmoDbWorkflowBrokerEvents_SinkHelper.
                    // m_dwCookie must be the cookie that the connection point gave out for that
                    // sink.
                    foreach (_DmoDbWorkflowBrokerEvents_SinkHelper oSink in m_aEventSinkHelpers) {
                        // If Unadvise throws, the loop stops and the later sinks stay advised.
                        // Both fields keep their values, and the finally block still releases the
                        // lock. An example is CONNECT_E_NOCONNECTION for a cookie the point does
                        // not know.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    // Once the wrapper's count reaches zero, a call through it throws
                    // InvalidComObjectException, which is why the field is nulled next.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Both fields become null in the same locked step.
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
    }
}
