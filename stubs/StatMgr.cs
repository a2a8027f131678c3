// Stand-in for the StatMgr COM server, which can't be had here (no COM, no Windows). It serves the
// three event interfaces through connection points, raises their events on the advised sinks, and
// keeps a table of components for ISetupSupport. Compiled into the example and the tests only.

namespace STATMGRLib
{
    public sealed class StatMgr : System.Runtime.InteropServices.ComTypes.IConnectionPointContainer, ISetupSupport
    {
        private sealed class ConnectionPoint : System.Runtime.InteropServices.ComTypes.IConnectionPoint
        {
            internal readonly System.Collections.Generic.SortedDictionary<int, object> m_Sinks = new System.Collections.Generic.SortedDictionary<int, object>();
            private int m_nLastCookie;

            /// <summary>
            /// This stub accepts any object as a sink. A COM connection point instead fails with
            /// CONNECT_E_CANNOTCONNECT when the sink lacks the source interface.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++m_nLastCookie;
                m_Sinks.Add(pdwCookie, pUnkSink);
            }

            /// <summary>
            /// An unknown cookie is silently ignored here, whereas under the COM contract Unadvise
            /// fails with CONNECT_E_NOCONNECTION, which interop turns into a COMException.
            /// </summary>
            public void Unadvise(int dwCookie)
            {
                m_Sinks.Remove(dwCookie);
            }

            /// <summary>
            /// These three throw NotSupportedException. A COM connection point returns its
            /// interface ID, its container and an enumerator of its connections.
            /// </summary>
            public void GetConnectionInterface(out System.Guid pIID) { throw new System.NotSupportedException(); }
            public void GetConnectionPointContainer(out System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC) { throw new System.NotSupportedException(); }
            public void EnumConnections(out System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum) { throw new System.NotSupportedException(); }
        }

        private sealed class Component
        {
            public string m_CatalogEntry;
            public string m_Name;
            public string m_Param;
        }

        private readonly System.Collections.Generic.Dictionary<System.Guid, ConnectionPoint> m_ConnectionPoints = new System.Collections.Generic.Dictionary<System.Guid, ConnectionPoint>
        {
            { typeof(_IStatMgrPrxEvents).GUID, new ConnectionPoint() },
            { typeof(_IStatMgrCfgEvents).GUID, new ConnectionPoint() },
            { typeof(_IStatMgrAppEvents).GUID, new ConnectionPoint() },
        };
        private readonly System.Collections.Generic.List<Component> m_Components = new System.Collections.Generic.List<Component>();
        private int m_lLastVmdID;

        public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP)
        {
            ConnectionPoint connectionPoint;
            if (!m_ConnectionPoints.TryGetValue(riid, out connectionPoint))
            {
                // CONNECT_E_NOCONNECTION, as a COM server answers for an interface it doesn't serve.
                throw new System.Runtime.InteropServices.COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            ppCP = connectionPoint;
        }

        /// <summary>
        /// Throws here, whereas a COM connection point container returns an enumerator of its
        /// connection points.
        /// </summary>
        public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints ppEnum) { throw new System.NotSupportedException(); }

        /// <summary>Fires an event: calls every sink advised on TSink's connection point.</summary>
        public void Raise<TSink>(System.Action<TSink> call)
        {
            foreach (object sink in new System.Collections.Generic.List<object>(m_ConnectionPoints[typeof(TSink).GUID].m_Sinks.Values))
            {
                call((TSink)sink);
            }
        }

        /// <summary>
        /// The runtime's part: makes the event provider that TEvent's ComEventInterface attribute
        /// names, with this server as its connection point container.
        /// </summary>
        public TEvent Events<TEvent>()
        {
            System.Runtime.InteropServices.ComEventInterfaceAttribute attribute = (System.Runtime.InteropServices.ComEventInterfaceAttribute)System.Attribute.GetCustomAttribute(typeof(TEvent), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute));
            return (TEvent)System.Activator.CreateInstance(attribute.EventProvider, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        public void AddComponent(string bsCatalogEntry, string bsName, ref int plVmdID, out string pbsName)
        {
            AddCPComponent(bsCatalogEntry, bsName, null, ref plVmdID, out pbsName);
        }

        public void AddCPComponent(string bsCatalogEntry, string bsName, string bsInterfaceParam, ref int plVmdID, out string pbsName)
        {
            m_Components.Add(new Component { m_CatalogEntry = bsCatalogEntry, m_Name = bsName, m_Param = bsInterfaceParam });
            plVmdID = ++m_lLastVmdID;
            pbsName = bsName;
        }

        public void DeleteAllComponents(string bsCatalogEntry)
        {
            m_Components.RemoveAll(component => component.m_CatalogEntry == bsCatalogEntry);
        }

        public void DeleteComponent(string bsName)
        {
            m_Components.RemoveAll(component => component.m_Name == bsName);
        }

        public void ModifyCPComponent(string bsName, string bsParam)
        {
            foreach (Component component in m_Components)
            {
                if (component.m_Name == bsName)
                {
                    component.m_Param = bsParam;
                }
            }
        }

        public void LogEvent(short bEntityID, short bErrorNr, short bErrorLevel, uint dwObject)
        {
            System.Console.WriteLine("StatMgr log: entity " + bEntityID + ", error " + bErrorNr + ", level " + bErrorLevel + ", object " + dwObject);
        }

        public void GetData(out object pVar, uint uType)
        {
            pVar = m_Components.ConvertAll(component => component.m_Name).ToArray();
        }

        public void UpdateCatalog()
        {
            System.Console.WriteLine("StatMgr: catalog updated");
        }
    }
}
