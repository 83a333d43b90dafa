// Stand-in for the native COM servers (the utility server and the workflow broker), which
// can't run here. It stands only for their connection points: a managed object that serves
// IConnectionPointContainer with one IConnectionPoint per events interface it is given, keeps
// the advised sinks by cookie, removes them on Unadvise, and raises an event by calling the
// event's method on every advised sink, as the server does.
namespace CynoDor.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class ConnectionPointServer : IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        private readonly Dictionary<Guid, EventConnectionPoint> points = new Dictionary<Guid, EventConnectionPoint>();

        public ConnectionPointServer(params Type[] eventInterfaces)
        {
            foreach (Type eventInterface in eventInterfaces)
            {
                points[eventInterface.GUID] = new EventConnectionPoint(this, eventInterface);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            EventConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>Calls the event's method on every sink advised for TSink, in cookie order.</summary>
        public void Raise<TSink>(Action<TSink> call)
        {
            foreach (object sink in points[typeof(TSink).GUID].Sinks)
            {
                call((TSink)sink);
            }
        }

        /// <summary>How many sinks are advised for TSink.</summary>
        public int AdvisedCount<TSink>()
        {
            return points[typeof(TSink).GUID].Sinks.Count;
        }

        private sealed class EventConnectionPoint : IConnectionPoint
        {
            private readonly ConnectionPointServer container;
            private readonly Type eventInterface;
            private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
            private int lastCookie;

            public EventConnectionPoint(ConnectionPointServer container, Type eventInterface)
            {
                this.container = container;
                this.eventInterface = eventInterface;
            }

            public List<object> Sinks
            {
                get { lock (sinks) { return sinks.Values.ToList(); } }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = eventInterface.GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = container;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!eventInterface.IsInstanceOfType(pUnkSink))
                {
                    throw new COMException("The sink does not implement " + eventInterface.Name, CONNECT_E_CANNOTCONNECT);
                }
                lock (sinks)
                {
                    pdwCookie = ++lastCookie;
                    sinks.Add(pdwCookie, pUnkSink);
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (sinks)
                {
                    if (!sinks.Remove(dwCookie))
                    {
                        throw new COMException("No sink is advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                    }
                }
            }

            public void EnumConnections(out IEnumConnections ppenum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
