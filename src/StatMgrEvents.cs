#pragma warning disable 1591, 0465

namespace STATMGRLib
{
    using System.Runtime.InteropServices;

    /// <summary>The class represents the TLB's event interface _IStatMgrPrxEvents.</summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A1BFDF32-F4D2-11D3-9140-00105AAFF783")]
    public interface _IStatMgrPrxEvents
    {
        /// <summary>
        /// Dispatch IDs are what a caller passes to IDispatch::Invoke to pick a method. They
        /// restart at 1 in each interface, so they identify a method only together with that
        /// interface's GUID.
        /// </summary>
        [DispId(1)]
        void PrxSuspend();

        [DispId(2)]
        void PrxResume();
    }

    /// <summary>The class represents the TLB's event interface _IStatMgrCfgEvents.</summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("EF1E93AD-EDB7-11D3-912F-00105AAFF783")]
    public interface _IStatMgrCfgEvents
    {
        [DispId(1)]
        void Notify(uint a, ushort b, ushort c, string d);

        /// <summary>
        /// d is passed by reference, so a value a handler writes is what the raiser sees after the
        /// call; Program's handler answers 6.
        /// </summary>
        [DispId(2)]
        void ShowUserMsgDlg(string a, uint b, uint c, ref int d);

        /// <summary>
        /// c and d are both by reference, so a handler can hand back an object of any type and a
        /// number, such as "Drive3" and 1 in Program.
        /// </summary>
        [DispId(3)]
        void DlgAddComponent(int a, int b, ref object c, ref int d);
    }

    /// <summary>The class represents the TLB's event interface _IStatMgrAppEvents.</summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D1990BB0-8595-11D4-91E6-00105AAFF783")]
    public interface _IStatMgrAppEvents
    {
        /// <summary>
        /// AppSuspend, AppResume and AppShutdown take dispatch IDs 1 to 3, independent of the IDs
        /// in the other two interfaces.
        /// </summary>
        [DispId(1)]
        void AppSuspend();

        [DispId(2)]
        void AppResume();

        [DispId(3)]
        void AppShutdown();
    }

    /// <summary>
    /// Each delegate has the exact parameter list of the source method it is named after, ref
    /// modifiers included. A handler therefore receives the server's arguments unchanged, and any
    /// ref it writes can reach the server.
    /// </summary>
    public delegate void _IStatMgrPrxEvents_PrxSuspendEventHandler();
    public delegate void _IStatMgrPrxEvents_PrxResumeEventHandler();
    public delegate void _IStatMgrCfgEvents_NotifyEventHandler(uint a, ushort b, ushort c, string d);
    public delegate void _IStatMgrCfgEvents_ShowUserMsgDlgEventHandler(string a, uint b, uint c, ref int d);
    public delegate void _IStatMgrCfgEvents_DlgAddComponentEventHandler(int a, int b, ref object c, ref int d);
    public delegate void _IStatMgrAppEvents_AppSuspendEventHandler();
    public delegate void _IStatMgrAppEvents_AppResumeEventHandler();
    public delegate void _IStatMgrAppEvents_AppShutdownEventHandler();

    /// <summary>
    /// Events of _IStatMgrPrxEvents; the runtime hooks them through a new
    /// _IStatMgrPrxEvents_EventProvider on the server object.
    /// </summary>
    [ComEventInterface(typeof(_IStatMgrPrxEvents), typeof(_IStatMgrPrxEvents_EventProvider))]
    public interface _IStatMgrPrxEvents_Event
    {
        event _IStatMgrPrxEvents_PrxSuspendEventHandler PrxSuspend;
        event _IStatMgrPrxEvents_PrxResumeEventHandler PrxResume;
    }

    /// <summary>Events of _IStatMgrCfgEvents, hooked through _IStatMgrCfgEvents_EventProvider.</summary>
    [ComEventInterface(typeof(_IStatMgrCfgEvents), typeof(_IStatMgrCfgEvents_EventProvider))]
    public interface _IStatMgrCfgEvents_Event
    {
        /// <summary>
        /// ShowUserMsgDlg and DlgAddComponent handlers can answer the server through their ref
        /// parameters; Notify handlers only receive values.
        /// </summary>
        event _IStatMgrCfgEvents_NotifyEventHandler Notify;
        event _IStatMgrCfgEvents_ShowUserMsgDlgEventHandler ShowUserMsgDlg;
        event _IStatMgrCfgEvents_DlgAddComponentEventHandler DlgAddComponent;
    }

    /// <summary>Events of _IStatMgrAppEvents, hooked through _IStatMgrAppEvents_EventProvider.</summary>
    [ComEventInterface(typeof(_IStatMgrAppEvents), typeof(_IStatMgrAppEvents_EventProvider))]
    public interface _IStatMgrAppEvents_Event
    {
        event _IStatMgrAppEvents_AppSuspendEventHandler AppSuspend;
        event _IStatMgrAppEvents_AppResumeEventHandler AppResume;
        event _IStatMgrAppEvents_AppShutdownEventHandler AppShutdown;
    }

    internal sealed partial class _IStatMgrPrxEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementation makes these events reachable only through a
        /// _IStatMgrPrxEvents_Event reference, as Program and the tests use them. Each accessor
        /// passes the delegate unchanged to add_PrxSuspend or remove_PrxSuspend, so the handling of
        /// duplicate, null and last-handler removal is decided there, not here.
        /// </summary>
        event _IStatMgrPrxEvents_PrxSuspendEventHandler _IStatMgrPrxEvents_Event.PrxSuspend
        {
            add { add_PrxSuspend(value); }
            remove { remove_PrxSuspend(value); }
        }

        event _IStatMgrPrxEvents_PrxResumeEventHandler _IStatMgrPrxEvents_Event.PrxResume
        {
            add { add_PrxResume(value); }
            remove { remove_PrxResume(value); }
        }

        /// <summary>
        /// Finalizer cleanup: unadvises every listed sink and releases the connection point under
        /// the add/remove lock, and throws nothing.
        /// </summary>
        private void Finalize()
        {
            // lockTaken stays false unless Monitor.Enter actually acquires the lock. The finally
            // block then exits the monitor only when it was entered, even if Enter itself throws.
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // When m_ConnectionPoint is null there is nothing to unadvise or release, so the
                // method only takes and drops the lock.
                if (m_ConnectionPoint != null)
                {
                    // Each helper's m_dwCookie is unadvised before the connection point is
                    // released, because every Unadvise call goes through it. If one Unadvise
                    // throws, the empty catch swallows the exception, the remaining helpers are
                    // skipped and ReleaseComObject is not reached.
                    foreach (_IStatMgrPrxEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }

    internal sealed partial class _IStatMgrCfgEvents_EventProvider
    {
        /// <summary>
        /// Same forwarding as the proxy provider, for the three configuration events.
        /// </summary>
        event _IStatMgrCfgEvents_NotifyEventHandler _IStatMgrCfgEvents_Event.Notify
        {
            add { add_Notify(value); }
            remove { remove_Notify(value); }
        }

        event _IStatMgrCfgEvents_ShowUserMsgDlgEventHandler _IStatMgrCfgEvents_Event.ShowUserMsgDlg
        {
            add { add_ShowUserMsgDlg(value); }
            remove { remove_ShowUserMsgDlg(value); }
        }

        event _IStatMgrCfgEvents_DlgAddComponentEventHandler _IStatMgrCfgEvents_Event.DlgAddComponent
        {
            add { add_DlgAddComponent(value); }
            remove { remove_DlgAddComponent(value); }
        }

        /// <summary>Finalizer cleanup, as in _IStatMgrPrxEvents_EventProvider.</summary>
        private void Finalize()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint != null)
                {
                    // Same steps as the proxy provider, with _IStatMgrCfgEvents_SinkHelper
                    // cookies.
                    foreach (_IStatMgrCfgEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }

    internal sealed partial class _IStatMgrAppEvents_EventProvider
    {
        /// <summary>
        /// Same forwarding as the proxy provider, for the three application events.
        /// </summary>
        event _IStatMgrAppEvents_AppSuspendEventHandler _IStatMgrAppEvents_Event.AppSuspend
        {
            add { add_AppSuspend(value); }
            remove { remove_AppSuspend(value); }
        }

        event _IStatMgrAppEvents_AppResumeEventHandler _IStatMgrAppEvents_Event.AppResume
        {
            add { add_AppResume(value); }
            remove { remove_AppResume(value); }
        }

        event _IStatMgrAppEvents_AppShutdownEventHandler _IStatMgrAppEvents_Event.AppShutdown
        {
            add { add_AppShutdown(value); }
            remove { remove_AppShutdown(value); }
        }

        /// <summary>Finalizer cleanup, as in _IStatMgrPrxEvents_EventProvider.</summary>
        private void Finalize()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint != null)
                {
                    // Same steps as the proxy provider, with _IStatMgrAppEvents_SinkHelper
                    // cookies; a throwing Unadvise likewise ends the cleanup early.
                    foreach (_IStatMgrAppEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    }
}

#pragma warning restore 1591, 0465
