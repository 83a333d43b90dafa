/*
 * Tests the event provider that turns .NET handlers on the workflow broker events into connection
 * point sinks. Each added handler is advised as its own sink, raising an event calls every advised
 * sink in turn, and removing a handler unadvises only the sink that holds it. The server and the
 * list of handler calls belong to one test instance, so counts start from zero in each test.
 */
namespace CynoDor.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using CynoDor.Stubs;
    using OBTAFEN.CynoDor.WorkflowBroker;
    using Xunit;

    public class WorkflowBrokerEventsTests
    {
        private readonly ConnectionPointServer server = new ConnectionPointServer(typeof(_DmoDbWorkflowBrokerEvents));
        private readonly List<string> calls = new List<string>();

        private bool First(string command) { calls.Add("first " + command); return true; }

        private bool Second(string command) { calls.Add("second " + command); return false; }

        private List<bool> RaiseStepByStep(string command)
        {
            var results = new List<bool>();
            // Raise calls the event on each advised sink in order, so the list holds one result
            // per sink.
            server.Raise<_DmoDbWorkflowBrokerEvents>(s => results.Add(s.OnStepByStepCommandReceived(command)));
            return results;
        }

        [Fact]
        public void HandlersAreAdvisedOneSinkEachAndRemovedOneAtATime()
        {
            _DmoDbWorkflowBrokerEvents_Event events = new _DmoDbWorkflowBrokerEvents_EventProvider(server);
            events.OnStepByStepCommandReceived += First;
            events.OnStepByStepCommandReceived += Second;
            events.OnSendKeysOnTextUpdateConfigurationNeeded += (a, b) => a + "+" + b;

            string keys = null;
            // Sinks that only handle another event return null here, and ?? keeps the first
            // non-null result.
            server.Raise<_DmoDbWorkflowBrokerEvents>(s => keys = keys ?? s.OnSendKeysOnTextUpdateConfigurationNeeded("ctrl", "v"));
            // The third result comes from the sink holding the key handler, which has no
            // step-by-step handler and so returns false.
            Assert.Equal(new[] { true, false, false }, RaiseStepByStep("next"));
            Assert.Equal(new[] { "first next", "second next" }, calls);
            Assert.Equal("ctrl+v", keys);

            // A new delegate that was never added matches no sink, so removing it changes nothing
            // and does not throw.
            events.OnMicStickyChanged -= a => { };
            events.OnStepByStepCommandReceived -= First;
            calls.Clear();
            Assert.Equal(new[] { false, false }, RaiseStepByStep("back"));
            Assert.Equal(new[] { "second back" }, calls);
            Assert.Equal(2, server.AdvisedCount<_DmoDbWorkflowBrokerEvents>());
        }

        [Fact]
        public void DisposeUnadvisesEverySinkStillAdvised()
        {
            var provider = new _DmoDbWorkflowBrokerEvents_EventProvider(server);
            _DmoDbWorkflowBrokerEvents_Event events = provider;
            events.OnStepByStepCommandReceived += First;
            events.OnMicStateChanged += state => calls.Add(state.ToString());

            // Releasing the connection point needs a real COM object, so only the unadvise can complete here.
            Assert.Throws<ArgumentException>(() => provider.Dispose());

            Assert.Equal(0, server.AdvisedCount<_DmoDbWorkflowBrokerEvents>());
        }

        [Fact]
        public void SinkWithoutAHandlerForAnEventReturnsItsDefault()
        {
            _DmoDbWorkflowBrokerEvents_Event events = new _DmoDbWorkflowBrokerEvents_EventProvider(server);
            events.OnMicStateChanged += state => calls.Add(state.ToString());
            object[] results = null;

            server.Raise<_DmoDbWorkflowBrokerEvents>(s =>
            {
                s.OnMicStateChanged(DMicState.dmsOn);
                s.OnError(DErrorSeverity.desError, "ignored");
                results = new object[] { s.OnWindowsShortcutsCommandReceived("copy"), s.OnGetBasicTextControlForUnsupportedControlSetting(), s.OnSendKeysOnTextUpdateConfigurationNeeded("a", "b") };
            });

            // The enum value prints as its member name, and OnError, having no handler, adds
            // nothing.
            Assert.Equal(new[] { "dmsOn" }, calls);
            Assert.Equal(new object[] { false, 0, null }, results);
        }

        [Fact]
        public void AddThrowsWhenTheServerHasNoConnectionPointForTheEvents()
        {
            // A server built with no event interface offers no connection point, so adding the
            // first handler, which looks the point up, throws.
            _DmoDbWorkflowBrokerEvents_Event events = new _DmoDbWorkflowBrokerEvents_EventProvider(new ConnectionPointServer());

            Assert.Throws<COMException>(() => events.OnCloseCorrections += () => { });
        }
    }
}
