/*
 * Checks the sink helper for the utility server's event interface. A connection point server is
 * asked for the point that matches the interface's GUID, a sink helper is advised there, and the
 * server then calls the interface on every advised sink. The tests expect each event to forward to
 * the sink's delegate field when one is set and otherwise to return the type's default.
 */
namespace CynoDor.Tests
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    using CynoDor.Stubs;
    using OBTAFEN.CynoDor.UtilityServices;
    using Xunit;

    public class UtilityServerEventsTests
    {
        private static _DmoDbUtilityServerEvents_SinkHelper Advise(ConnectionPointServer server)
        {
            Guid iid = typeof(_DmoDbUtilityServerEvents).GUID;
            IConnectionPoint point;
            ((IConnectionPointContainer)server).FindConnectionPoint(ref iid, out point);
            var sink = new _DmoDbUtilityServerEvents_SinkHelper();
            // Advise writes the connection cookie straight into the sink's m_dwCookie field, which
            // a nonzero value later confirms.
            point.Advise(sink, out sink.m_dwCookie);
            return sink;
        }

        [Fact]
        public void AdvisedSinkCallsEachSetDelegateWithTheEventsValuesAndReturnsItsResult()
        {
            var server = new ConnectionPointServer(typeof(_DmoDbUtilityServerEvents));
            var sink = Advise(server);
            string seen = null;
            sink.m_OnControlConfiguredForBasicTextControlOperationDelegate = (a, b, c) => { seen = a + b + c; return 7; };
            // The handle is passed by ref, so the delegate's change, 41 plus 1 giving 42, reaches
            // the caller's copy.
            sink.m_OnIsThisProcessWindowDelegate = (ref _RemotableHandle h) => { h.u.hInproc = h.fContext + 1; return true; };

            int configured = 0;
            bool isThisProcess = false;
            var handle = new _RemotableHandle { fContext = 41 };
            server.Raise<_DmoDbUtilityServerEvents>(s => configured = s.OnControlConfiguredForBasicTextControlOperation("app", "class", "control"));
            server.Raise<_DmoDbUtilityServerEvents>(s => isThisProcess = s.OnIsThisProcessWindow(ref handle));

            Assert.NotEqual(0, sink.m_dwCookie);
            Assert.Equal("appclasscontrol", seen);
            Assert.Equal(7, configured);
            Assert.True(isThisProcess);
            Assert.Equal(42, handle.u.hInproc);
        }

        [Fact]
        public void EventsWithNoDelegateReturnTheirDefaults()
        {
            var server = new ConnectionPointServer(typeof(_DmoDbUtilityServerEvents));
            Advise(server);
            // Each starting value differs from its type's default, so the assertions show the call
            // overwrote it: -1 becomes 0, an empty string null, and true false.
            int unsupported = -1;
            string keys = "";
            bool whitelisted = true;
            var handle = new _RemotableHandle();

            server.Raise<_DmoDbUtilityServerEvents>(s =>
            {
                s.OnFocusChanged();
                unsupported = s.OnGetBasicTextControlForUnsupportedControlSetting();
                keys = s.OnSendKeysOnTextUpdateConfigurationNeeded("a", "b");
                // The first call returns false, so || also evaluates the second, and both must
                // return false.
                whitelisted = s.OnIsUiaWhitelistedControl("a", "b") || s.OnIsGetDMAGetFullTextSupported(ref handle);
            });

            Assert.Equal(0, unsupported);
            Assert.Null(keys);
            Assert.False(whitelisted);
        }
    }
}
