/*
 * Connects .NET event subscriptions on the broker's event interface to a COM connection point.
 * Each add_ accessor first looks up the connection point for the event interface, but only when
 * none is held. It then advises a new sink helper that carries the one handler delegate, and
 * records that helper and its cookie in a list shared by every event kind. Each remove_ accessor
 * finds the first helper whose delegate for that event equals the handler and unadvises it by
 * cookie. If that helper was the only one in the list, it also releases the connection point and
 * drops the list, so the next add starts over through Init. All accessors serialize on a lock
 * taken on the provider instance itself.
 */
#pragma warning disable 1591

namespace OBTAFEN.CynoDor.WorkflowBroker {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal sealed partial class _DmoDbWorkflowBrokerEvents_EventProvider : _DmoDbWorkflowBrokerEvents_Event, IDisposable {
        
        /// <summary>
        /// Holds the container given to the constructor without keeping it reachable. Init reads
        /// Target each time it runs, which is whenever m_ConnectionPoint is null, so the container
        /// must still be alive at every such first add.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One list for all event kinds, with one helper per add call; each helper holds a single
        /// delegate and its cookie. It is null before the first Init and again after the last
        /// helper is removed. Its total count, not a per-event count, decides when the connection
        /// point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// A null value here means the connection point is not initialized, and every add_ accessor
        /// checks it. It is set in Init and cleared in the remove_ accessors together with
        /// m_aEventSinkHelpers, so the two fields stay paired.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from the add_ accessors, under the instance lock, and only when no connection
        /// point is held. It resolves the connection point and starts an empty helper list.
        /// </summary>
        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            // IID of the event interface passed to FindConnectionPoint. If it does not name an
            // interface the container offers, the lookup fails and the add_ call throws. If the
            // weak reference's Target is already null, the cast yields null and the call throws a
            // NullReferenceException before anything is stored.
            Guid IID__DmoDbWorkflowBrokerEvents = new Guid(new byte[] {
                        19,
                        173,
                        246,
                        67,
                        203,
                        165,
                        13,
                        76,
                        131,
                        238,
                        232,
                        9,
                        162,
                        116,
                        115,
                        124});
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref IID__DmoDbWorkflowBrokerEvents, out tmpConnectionPoint);
            // Assigned only after FindConnectionPoint returns. If the lookup throws,
            // m_ConnectionPoint stays null, and the next add_ call retries Init from scratch.
            m_ConnectionPoint = tmpConnectionPoint;
            // Any list that existed before was nulled by a remove_ accessor together with the
            // connection point, so replacing it here drops no advised helper.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. It initializes the connection point lazily, advises a fresh sink
        /// helper, stores the returned cookie and the delegate on that helper, and appends the
        /// helper to the shared list. Calling it twice with the same handler advises two helpers,
        /// so the handler runs twice per event until it is removed twice.
        /// </summary>
        public void add_OnMicStateChanged(_DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            // Monitor.Enter sets lockTaken to true only once the lock is actually held. The
            // finally block therefore exits the monitor only in that case, even if Enter itself is
            // interrupted.
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    // Lazy lookup: the first add of any event kind, or the first after the list
                    // has been emptied, goes through Init. Later adds reuse the held connection
                    // point.
                    Init();
                }
                // Each subscription gets its own helper object rather than sharing one, so each
                // has a separate cookie and can be unadvised on its own.
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                // The zero is only an initial value; Advise overwrites it through the out
                // parameter.
                cookie = 0;
                // Registers the helper with the COM source and receives the cookie that identifies
                // this registration. If Advise throws, the helper is never stored in the list, and
                // the finally block still releases the lock.
                m_ConnectionPoint.Advise(oSink, out cookie);
                // The cookie is kept on the helper because Unadvise in the remove_ accessor needs
                // exactly this value to cancel this one registration.
                oSink.m_dwCookie = cookie;
                // Only this event's delegate field is set on the helper, and that is the field
                // remove_OnMicStateChanged compares against.
                oSink.m_OnMicStateChangedDelegate = handler;
                // The helper is appended only after Advise succeeded, so every entry in the list
                // is an advised sink with a valid cookie.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one handler. It scans the shared list in add order, unadvises the first
        /// helper whose OnMicStateChanged delegate equals the handler, and stops. A handler that
        /// matches nothing leaves all state unchanged and raises no error.
        /// </summary>
        public void remove_OnMicStateChanged (_DmoDbWorkflowBrokerEvents_OnMicStateChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing has been added yet, or the last helper was already
                // removed, so there is nothing to unadvise.
                if ((m_aEventSinkHelpers != null)) {
                    // The count is captured once before the loop. This holds up because the loop
                    // breaks immediately after RemoveAt, so the stale count is never used to index
                    // the shortened list.
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        // The null check skips helpers that hold no delegate for this event,
                        // including helpers added for other events. Delegate Equals compares
                        // method and target, so a different delegate instance for the same method
                        // on the same object still matches. A handler added as null can never be
                        // matched here.
                        if (((oSink.m_OnMicStateChangedDelegate != null) 
                                    && oSink.m_OnMicStateChangedDelegate.Equals(handler
                                    ))) {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the helper is already gone from the list and the lock is still
                            // released by the finally block.
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            // Cancels this one registration using the cookie that was stored when
                            // the helper was advised.
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            // The count was taken before removal. Example: with 3 helpers,
                            // removing one sees 3 > 1 and keeps the connection point. With one
                            // helper left, removal sees 1, so it releases the connection point.
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                // Releases the runtime wrapper's reference to the connection
                                // point. The field is nulled right after, so the released wrapper
                                // is not used again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list with the connection point restores the initial
                                // state. The next add_ call of any event kind sees a null
                                // m_ConnectionPoint and runs Init again.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnMicStickyChanged. A helper made here is separate from any
        /// helper made for another event, even for the same target object, because each add creates
        /// its own sink and cookie.
        /// </summary>
        public void add_OnMicStickyChanged (_DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // Checking the connection point rather than the list is enough, because the two
                // are set in Init and cleared in the remove_ accessors together.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnMicStickyChangedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Matches only on the OnMicStickyChanged field, so a delegate registered for another event
        /// never matches here, even when it is the same delegate object.
        /// </summary>
        public void remove_OnMicStickyChanged (_DmoDbWorkflowBrokerEvents_OnMicStickyChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnMicStickyChangedDelegate != null) 
                                    && oSink.m_OnMicStickyChangedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            // The count covers helpers of every event kind. Example: one
                            // OnMicStickyChanged helper and one OnError helper give a count of 2,
                            // so removing the first keeps the connection point. Removing the
                            // OnError one later sees a count of 1 and releases it.
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnMicLevelChanged. The lock is taken on the provider
        /// instance, so any other code that locks on this same object waits behind these accessors,
        /// and they wait behind it.
        /// </summary>
        public void add_OnMicLevelChanged (_DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnMicLevelChangedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnMicLevelChanged by the same first-match scan. Passing null removes
        /// nothing, because a helper's field must be non-null to be compared at all.
        /// </summary>
        public void remove_OnMicLevelChanged (_DmoDbWorkflowBrokerEvents_OnMicLevelChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        // The cast expects every list entry to be a sink helper, which holds
                        // because only the add_ accessors append to the list.
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnMicLevelChangedDelegate != null) 
                                    && oSink.m_OnMicLevelChangedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnBusyStateChanged. A null handler is not rejected: the
        /// helper is still advised and listed, with a null delegate field.
        /// </summary>
        public void add_OnBusyStateChanged (_DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                // The delegate is set after Advise returns, and both steps happen while the lock
                // is held.
                oSink.m_OnBusyStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnBusyStateChanged. If no helper matches, the loop runs to the cached
        /// count and exits with the list, the connection point and the cookies unchanged.
        /// </summary>
        public void remove_OnBusyStateChanged (_DmoDbWorkflowBrokerEvents_OnBusyStateChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnBusyStateChangedDelegate != null) 
                                    && oSink.m_OnBusyStateChangedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnNetworkStateChanged. Init runs before the helper is
        /// created, so a failed lookup throws before any helper exists.
        /// </summary>
        public void add_OnNetworkStateChanged (_DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnNetworkStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnNetworkStateChanged. Example: the same handler added twice sits at
        /// indexes 0 and 2. The first call removes index 0 and breaks, and a second call is needed
        /// to remove the other copy.
        /// </summary>
        public void remove_OnNetworkStateChanged (_DmoDbWorkflowBrokerEvents_OnNetworkStateChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnNetworkStateChangedDelegate != null) 
                                    && oSink.m_OnNetworkStateChangedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                // Leaving the loop here matters: after RemoveAt the later entries
                                // have shifted down by one, so continuing with the same index and
                                // the cached count would skip an entry or run past the end.
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnDictationContextStateChanged. After every helper has been
        /// removed, this call finds m_ConnectionPoint null and looks the connection point up again
        /// through Init.
        /// </summary>
        public void add_OnDictationContextStateChanged (_DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnDictationContextStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnDictationContextStateChanged with the same first-match scan and the
        /// same release once the list held a single helper.
        /// </summary>
        public void remove_OnDictationContextStateChanged (_DmoDbWorkflowBrokerEvents_OnDictationContextStateChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnDictationContextStateChangedDelegate != null) 
                                    && oSink.m_OnDictationContextStateChangedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            // Unadvise is called on the connection point that is still held. A
                            // non-null list implies it is non-null, because both are assigned in
                            // Init and cleared together below.
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnError. Each call advises its own sink, so the COM source
        /// keeps one registration for each subscribed handler.
        /// </summary>
        public void add_OnError (_DmoDbWorkflowBrokerEvents_OnErrorEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                // Only the OnError field is set, so this helper is reachable only through
                // remove_OnError.
                oSink.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnError. When this removes the last helper of any kind, the connection
        /// point is released and the list is dropped in the same locked step.
        /// </summary>
        public void remove_OnError (_DmoDbWorkflowBrokerEvents_OnErrorEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnErrorDelegate != null) 
                                    && oSink.m_OnErrorDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnStepByStepCommandReceived, serialized with every other
        /// add_ and remove_ accessor by the shared instance lock.
        /// </summary>
        public void add_OnStepByStepCommandReceived (_DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnStepByStepCommandReceivedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnStepByStepCommandReceived. Only the first helper that matches is
        /// removed per call.
        /// </summary>
        public void remove_OnStepByStepCommandReceived (_DmoDbWorkflowBrokerEvents_OnStepByStepCommandReceivedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnStepByStepCommandReceivedDelegate != null) 
                                    && oSink.m_OnStepByStepCommandReceivedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Setting the field to null here is what makes the next add_ call
                                // run Init again.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnCloseCorrections. The stored cookie is the only link
        /// between this helper and its registration at the connection point.
        /// </summary>
        public void add_OnCloseCorrections (_DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnCloseCorrectionsDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnCloseCorrections, unadvising with that helper's own cookie so that
        /// other registrations stay in place.
        /// </summary>
        public void remove_OnCloseCorrections (_DmoDbWorkflowBrokerEvents_OnCloseCorrectionsEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnCloseCorrectionsDelegate != null) 
                                    && oSink.m_OnCloseCorrectionsDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnControlConfiguredForBasicTextControlOperation.
        /// </summary>
        public void add_OnControlConfiguredForBasicTextControlOperation(_DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnControlConfiguredForBasicTextControlOperationDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnControlConfiguredForBasicTextControlOperation using the same
        /// first-match scan and single-helper release rule.
        /// </summary>
        public void remove_OnControlConfiguredForBasicTextControlOperation (_DmoDbWorkflowBrokerEvents_OnControlConfiguredForBasicTextControlOperationEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnControlConfiguredForBasicTextControlOperationDelegate != null) 
                                    && oSink.m_OnControlConfiguredForBasicTextControlOperationDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnGetBasicTextControlForUnsupportedControlSetting. Helpers
        /// for every event kind are appended to the one shared list.
        /// </summary>
        public void add_OnGetBasicTextControlForUnsupportedControlSetting (_DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnGetBasicTextControlForUnsupportedControlSettingDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnGetBasicTextControlForUnsupportedControlSetting. Helpers from other
        /// event kinds that come before the match are checked and skipped.
        /// </summary>
        public void remove_OnGetBasicTextControlForUnsupportedControlSetting (_DmoDbWorkflowBrokerEvents_OnGetBasicTextControlForUnsupportedControlSettingEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnGetBasicTextControlForUnsupportedControlSettingDelegate != null) 
                                    && oSink.m_OnGetBasicTextControlForUnsupportedControlSettingDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnNatTextChanged.
        /// </summary>
        public void add_OnNatTextChanged (_DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnNatTextChangedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnNatTextChanged. The list shrinks by exactly one entry when a match
        /// is found, and not at all otherwise.
        /// </summary>
        public void remove_OnNatTextChanged (_DmoDbWorkflowBrokerEvents_OnNatTextChangedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnNatTextChangedDelegate != null) 
                                    && oSink.m_OnNatTextChangedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnIsUiaWhitelistedControl.
        /// </summary>
        public void add_OnIsUiaWhitelistedControl (_DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnIsUiaWhitelistedControlDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnIsUiaWhitelistedControl by delegate equality against the helper's
        /// OnIsUiaWhitelistedControl field.
        /// </summary>
        public void remove_OnIsUiaWhitelistedControl (_DmoDbWorkflowBrokerEvents_OnIsUiaWhitelistedControlEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnIsUiaWhitelistedControlDelegate != null) 
                                    && oSink.m_OnIsUiaWhitelistedControlDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnIsDisabledTextControlModule.
        /// </summary>
        public void add_OnIsDisabledTextControlModule (_DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnIsDisabledTextControlModuleDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnIsDisabledTextControlModule. A null list, for example after
        /// everything was already removed, makes the call a no-op.
        /// </summary>
        public void remove_OnIsDisabledTextControlModule (_DmoDbWorkflowBrokerEvents_OnIsDisabledTextControlModuleEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnIsDisabledTextControlModuleDelegate != null) 
                                    && oSink.m_OnIsDisabledTextControlModuleDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnSendKeysOnTextUpdateConfigurationNeeded.
        /// </summary>
        public void add_OnSendKeysOnTextUpdateConfigurationNeeded (_DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnSendKeysOnTextUpdateConfigurationNeededDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnSendKeysOnTextUpdateConfigurationNeeded with the same scan, Unadvise
        /// and release logic.
        /// </summary>
        public void remove_OnSendKeysOnTextUpdateConfigurationNeeded (_DmoDbWorkflowBrokerEvents_OnSendKeysOnTextUpdateConfigurationNeededEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnSendKeysOnTextUpdateConfigurationNeededDelegate != null) 
                                    && oSink.m_OnSendKeysOnTextUpdateConfigurationNeededDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnControlNavigationOccurred.
        /// </summary>
        public void add_OnControlNavigationOccurred (_DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnControlNavigationOccurredDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnControlNavigationOccurred. A release happens only when the list held
        /// exactly one helper before this removal.
        /// </summary>
        public void remove_OnControlNavigationOccurred (_DmoDbWorkflowBrokerEvents_OnControlNavigationOccurredEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnControlNavigationOccurredDelegate != null) 
                                    && oSink.m_OnControlNavigationOccurredDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same subscription steps for OnWindowsShortcutsCommandReceived.
        /// </summary>
        public void add_OnWindowsShortcutsCommandReceived (_DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler handler
                    )  {
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            int cookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                oSink = new _DmoDbWorkflowBrokerEvents_SinkHelper();
                cookie = 0;
                m_ConnectionPoint.Advise(oSink, out cookie);
                oSink.m_dwCookie = cookie;
                oSink.m_OnWindowsShortcutsCommandReceivedDelegate = handler;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from OnWindowsShortcutsCommandReceived. Once the last helper is removed,
        /// the next add_ call of any event kind looks the connection point up again.
        /// </summary>
        public void remove_OnWindowsShortcutsCommandReceived (_DmoDbWorkflowBrokerEvents_OnWindowsShortcutsCommandReceivedEventHandler handler
                    )  {
            int iSinkHelper;
            int iSinkHelperCount;
            _DmoDbWorkflowBrokerEvents_SinkHelper oSink;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    iSinkHelperCount = m_aEventSinkHelpers.Count;
                    for (iSinkHelper = 0; (iSinkHelper < iSinkHelperCount); iSinkHelper = (iSinkHelper + 1)) {
                        oSink = ((_DmoDbWorkflowBrokerEvents_SinkHelper)(m_aEventSinkHelpers[iSinkHelper]));
                        if (((oSink.m_OnWindowsShortcutsCommandReceivedDelegate != null) 
                                    && oSink.m_OnWindowsShortcutsCommandReceivedDelegate.Equals(handler
                                    ))) {
                            m_aEventSinkHelpers.RemoveAt(iSinkHelper);
                            m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                            if ((iSinkHelperCount > 1)) {
                                break;
                            }
                            else {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only stores a weak reference to the container. No connection point is looked up until
        /// the first add_ call.
        /// </summary>
        public _DmoDbWorkflowBrokerEvents_EventProvider(object container) {
            // The cast throws InvalidCastException right away if the container does not implement
            // IConnectionPointContainer. Passing false means the reference does not track the
            // container after finalization.
            m_wkConnectionPointContainer = new WeakReference(((IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Runs Finalize, the provider's own cleanup method (a plain method, since C# can't call a
        /// destructor), which unadvises every sink; the object has no cleanup left to finalize.
        /// </summary>
        public void Dispose() {
            // Finalize is called here as an ordinary method on this class. It runs the cleanup
            // directly, outside the finalizer thread.
            Finalize();
            // Tells the runtime not to call this object's finalizer later, since the cleanup has
            // just run.
            GC.SuppressFinalize(this);
        }
    
    }
}
#pragma warning restore 1591
