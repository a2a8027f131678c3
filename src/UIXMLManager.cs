/*
 * Connects .NET delegates to the events of COM objects, with one sealed provider class for each of
 * three event interfaces, each exposing add_ and remove_ methods for that interface's events. The
 * constructor stores only a weak reference to the COM connection point container. The first add
 * call runs Init, which looks up the connection point and creates the helper list. Each add
 * advises a new sink helper that carries one delegate, and each remove unadvises the first helper
 * holding an equal delegate. When the last helper goes, the connection point is released, so the
 * next add starts again from Init, with every step run under a lock on the provider.
 */
#pragma warning disable 1591

namespace STATMGRLib
{
        #region _IStatMgrPrxEvents_EventProvider

        
        
        
        internal sealed partial class _IStatMgrPrxEvents_EventProvider : 
            _IStatMgrPrxEvents_Event, 
                System.IDisposable
        {
    
            #region connection point member variables
    
            // The set of event sinks.
            private System.WeakReference m_wkConnectionPointContainer;
            /// <summary>
            /// Holds one sink helper per successful add call, for every event of this provider in a
            /// single list. It is null before the first add and again after the last helper has
            /// been removed.
            /// </summary>
            private System.Collections.ArrayList m_aEventSinkHelpers;
            /// <summary>
            /// Shared by all events of this provider. Add methods treat null here as "not
            /// initialized yet" and call Init. Init sets it together with the list, and the
            /// last-helper branch of the remove methods clears it together with the list.
            /// </summary>
            private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
               
            #endregion
    
            #region private functions region
    
            /// <summary>
            /// Reached only from the add methods, with the lock held and m_ConnectionPoint null. It
            /// reads the container through the weak reference's Target and casts it without a
            /// check, so the container must still be reachable when the first handler is added.
            /// </summary>
            private void Init()
            {
            // FindConnectionPoint takes the interface id by reference, so it has to be held in a
            // local variable rather than passed as an expression.
            System.Guid MY_GUID = new System.Guid(new byte[] {50, 223, 191, 161, 210, 244, 211, 17, 145, 64, 0, 16, 90, 175, 247, 131});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref MY_GUID, out m_ConnectionPoint);
            // The list is created only after the lookup has returned, so a lookup that throws
            // leaves no new list behind.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
         }
            #endregion
    
            #region public functions region
    
            /// <summary>
            /// Adding the same handler twice advises two separate helpers with two cookies. Each
            /// remove call takes out only one of them, so two removes are needed.
            /// </summary>
            public void add_PrxSuspend(_IStatMgrPrxEvents_PrxSuspendEventHandler handler)
            {
            _IStatMgrPrxEvents_SinkHelper helper = default(_IStatMgrPrxEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                // The ref overload sets lockTaken only once the lock is actually held. That lets
                // the finally block decide whether to exit.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    // Runs on the first subscription and again after a remove has torn everything
                    // down. An exception here propagates before any helper exists.
                    Init();
                }
                helper = new _IStatMgrPrxEvents_SinkHelper();
                // Advise runs before the helper is stored, so the list only ever holds helpers
                // with a cookie. If Advise throws, nothing is recorded and the lock is still
                // released.
                // Unadvise accepts only this cookie, so it has to travel with the helper until
                // removal.
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // Only this event's delegate field is set, and the helper's other delegate fields
                // stay null. The remove methods for other events test their own field against
                // null, so they pass over this helper.
                helper.m_PrxSuspendDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                // Without this check, Exit would throw SynchronizationLockException whenever Enter
                // had failed before taking the lock.
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Does a linear search for the first helper whose PrxSuspend delegate equals the
            /// handler. At most one helper is removed per call, and a handler that is not found
            /// leaves everything unchanged.
            /// </summary>
            public void remove_PrxSuspend(_IStatMgrPrxEvents_PrxSuspendEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrPrxEvents_SinkHelper helper = default(_IStatMgrPrxEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means no handler has been added yet, or the last one was already
                // removed, so there is nothing to search.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal. It serves both as the loop bound and
                    // as the test for whether the helper being removed is the only one.
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrPrxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Delegate.Equals compares the invocation target and method. A freshly
                            // created delegate for the same method on the same instance therefore
                            // matches the stored one.
                            if ((helper.m_PrxSuspendDelegate != null) && (helper.m_PrxSuspendDelegate.Equals(handler) == true))
                            {
                                // The helper leaves the list before Unadvise is called. If
                                // Unadvise throws, the helper is already gone from the list, while
                                // the lock is still released by the finally block.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count above 1 means other helpers remain, possibly for
                                // PrxResume. The shared connection point must then stay open for
                                // them.
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    // Here the removed helper was the only one. For example, with
                                    // a list of one PrxSuspend helper, nCount is 1, the helper is
                                    // unadvised, and the runtime callable wrapper is released.
                                    // Both fields are nulled, so the next add calls Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                // The index moves only when there is no match. A match always
                                // breaks out of the loop, so the RemoveAt shift never skips an
                                // element.
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Follows the same steps as add_PrxSuspend but stores the handler in the PrxResume
            /// slot of a helper of the same type. Both events therefore share one helper list and
            /// one connection point.
            /// </summary>
            public void add_PrxResume(_IStatMgrPrxEvents_PrxResumeEventHandler handler)
            {
            _IStatMgrPrxEvents_SinkHelper helper = default(_IStatMgrPrxEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrPrxEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // The cookie is already stored in the helper by Advise. Only the delegate slot for
                // this event is filled.
                helper.m_PrxResumeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Example: the list holds [A (PrxSuspend), B (PrxResume)] and B's handler is removed.
            /// nCount is 2, index 0 fails the null test, and index 1 matches. B is removed and
            /// unadvised, and because 2 &gt; 1 the connection point stays open for A.
            /// </summary>
            public void remove_PrxResume(_IStatMgrPrxEvents_PrxResumeEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrPrxEvents_SinkHelper helper = default(_IStatMgrPrxEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrPrxEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers created by add_PrxSuspend have a null PrxResume delegate.
                            // The null test skips them before Equals is called.
                            if ((helper.m_PrxResumeDelegate != null) && (helper.m_PrxResumeDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    // The count snapshot was 1, so no helper of either event
                                    // remains. Releasing here drops the connection point that both
                                    // events were using.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    
            #endregion
    

           // Constructor
            public _IStatMgrPrxEvents_EventProvider(object connectionPointContainer)
            {
            // The weak reference lets the provider exist without keeping the COM object alive.
            // Passing false makes it a short weak reference that does not track resurrection. The
            // cast throws InvalidCastException at construction if the argument does not implement
            // IConnectionPointContainer.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
         }
      
           /// <summary>
           /// Runs the finalization logic directly and then suppresses the finalizer, so the
           /// garbage collector does not run that logic a second time for this instance.
           /// </summary>
           public void Dispose()    
            {
                Finalize();
            System.GC.SuppressFinalize(this);
        }
        }
        #endregion
        #region _IStatMgrCfgEvents_EventProvider

        
        
        
        internal sealed partial class _IStatMgrCfgEvents_EventProvider : 
            _IStatMgrCfgEvents_Event, 
                System.IDisposable
        {
    
            #region connection point member variables
    
            // The set of event sinks.
            private System.WeakReference m_wkConnectionPointContainer;
            /// <summary>
            /// One list serves the Notify, ShowUserMsgDlg and DlgAddComponent subscriptions alike,
            /// and each entry carries exactly one non-null delegate.
            /// </summary>
            private System.Collections.ArrayList m_aEventSinkHelpers;
            /// <summary>
            /// Its null state decides whether an add must call Init first.
            /// </summary>
            private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
               
            #endregion
    
            #region private functions region
    
            /// <summary>
            /// Matches the Init of the other providers, apart from the interface id it asks the
            /// container for.
            /// </summary>
            private void Init()
            {
            // The id is built from a fixed 16-byte array that selects this provider's event
            // interface on the container.
            System.Guid MY_GUID = new System.Guid(new byte[] {173, 147, 30, 239, 183, 237, 211, 17, 145, 47, 0, 16, 90, 175, 247, 131});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref MY_GUID, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
         }
            #endregion
    
            #region public functions region
    
            /// <summary>
            /// Takes the lock, initializes on demand, advises a new helper and records it. An
            /// exception from Advise leaves the list as it was.
            /// </summary>
            public void add_Notify(_IStatMgrCfgEvents_NotifyEventHandler handler)
            {
            _IStatMgrCfgEvents_SinkHelper helper = default(_IStatMgrCfgEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrCfgEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // Only m_NotifyDelegate is set. A later remove_Notify call finds this helper
                // through this field.
                helper.m_NotifyDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Searches the shared list for the first helper with a Notify delegate equal to
            /// handler. It removes and unadvises that helper and, when it was the only helper,
            /// releases the connection point.
            /// </summary>
            public void remove_Notify(_IStatMgrCfgEvents_NotifyEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrCfgEvents_SinkHelper helper = default(_IStatMgrCfgEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrCfgEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers for ShowUserMsgDlg or DlgAddComponent have a null Notify
                            // delegate and are skipped here.
                            if ((helper.m_NotifyDelegate != null) && (helper.m_NotifyDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only when the snapshot count was 1. The next add of
                                    // any of the three events will look the connection point up
                                    // again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// A new helper and cookie are created for each call. No existing helper is reused,
            /// even one already holding the same handler.
            /// </summary>
            public void add_ShowUserMsgDlg(_IStatMgrCfgEvents_ShowUserMsgDlgEventHandler handler)
            {
            _IStatMgrCfgEvents_SinkHelper helper = default(_IStatMgrCfgEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrCfgEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // The handler is attached after Advise has returned, so the delegate is set only
                // on a helper that is actually connected.
                helper.m_ShowUserMsgDlgDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// When the handler is not in the list, the loop runs until i reaches nCount and exits
            /// without change.
            /// </summary>
            public void remove_ShowUserMsgDlg(_IStatMgrCfgEvents_ShowUserMsgDlgEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrCfgEvents_SinkHelper helper = default(_IStatMgrCfgEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrCfgEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // The comparison uses Equals rather than reference identity, so a
                            // delegate recreated from the same method group still matches.
                            if ((helper.m_ShowUserMsgDlgDelegate != null) && (helper.m_ShowUserMsgDlgDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Behaves like add_Notify, but fills the DlgAddComponent slot.
            /// </summary>
            public void add_DlgAddComponent(_IStatMgrCfgEvents_DlgAddComponentEventHandler handler)
            {
            _IStatMgrCfgEvents_SinkHelper helper = default(_IStatMgrCfgEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrCfgEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // Filling only this slot keeps the one-delegate-per-helper rule that the remove
                // methods depend on.
                helper.m_DlgAddComponentDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// If the list is null, because nothing was added or everything was removed, the method
            /// returns without touching the connection point.
            /// </summary>
            public void remove_DlgAddComponent(_IStatMgrCfgEvents_DlgAddComponentEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrCfgEvents_SinkHelper helper = default(_IStatMgrCfgEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrCfgEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // The first matching helper wins. With two identical handlers added,
                            // the earlier one is removed first.
                            if ((helper.m_DlgAddComponentDelegate != null) && (helper.m_DlgAddComponentDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    
            #endregion
    

           // Constructor
            public _IStatMgrCfgEvents_EventProvider(object connectionPointContainer)
            {
            // The container is cast on entry, but the connection point itself is not looked up
            // until the first handler is added.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
         }
      
           /// <summary>
           /// GC.SuppressFinalize comes after the direct finalization call, so even a second
           /// Dispose call does not re-register the object for finalization.
           /// </summary>
           public void Dispose()    
            {
                Finalize();
            System.GC.SuppressFinalize(this);
        }
        }
        #endregion
        #region _IStatMgrAppEvents_EventProvider

        
        
        
        internal sealed partial class _IStatMgrAppEvents_EventProvider : 
            _IStatMgrAppEvents_Event, 
                System.IDisposable
        {
    
            #region connection point member variables
    
            // The set of event sinks.
            private System.WeakReference m_wkConnectionPointContainer;
            /// <summary>
            /// Shared by the AppSuspend, AppResume and AppShutdown subscriptions.
            /// </summary>
            private System.Collections.ArrayList m_aEventSinkHelpers;
            /// <summary>
            /// Cleared to null only in the last-helper branch of a remove method, together with the
            /// list.
            /// </summary>
            private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
               
            #endregion
    
            #region private functions region
    
            /// <summary>
            /// Runs under the caller's lock. The connection point is looked up before the list is
            /// created.
            /// </summary>
            private void Init()
            {
            // This fixed byte array identifies the event interface for this provider only. It
            // differs from the arrays of the other two providers.
            System.Guid MY_GUID = new System.Guid(new byte[] {176, 11, 153, 209, 149, 133, 212, 17, 145, 230, 0, 16, 90, 175, 247, 131});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref MY_GUID, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
         }
            #endregion
    
            #region public functions region
    
            /// <summary>
            /// Requires the COM container still to be alive the first time it is called, because
            /// Init reads it through the weak reference.
            /// </summary>
            public void add_AppSuspend(_IStatMgrAppEvents_AppSuspendEventHandler handler)
            {
            _IStatMgrAppEvents_SinkHelper helper = default(_IStatMgrAppEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // AppSuspend uses this slot and no other, so this helper is invisible to
                // remove_AppResume and remove_AppShutdown.
                helper.m_AppSuspendDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Example: the list is [S (AppSuspend)] and S's handler is removed. nCount is 1, index
            /// 0 matches, and S is unadvised. The connection point is released and both fields
            /// become null.
            /// </summary>
            public void remove_AppSuspend(_IStatMgrAppEvents_AppSuspendEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrAppEvents_SinkHelper helper = default(_IStatMgrAppEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrAppEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // The null test comes first, so Equals is never called on a missing
                            // delegate.
                            if ((helper.m_AppSuspendDelegate != null) && (helper.m_AppSuspendDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    // After this, remove calls find a null list and return, and
                                    // the next add triggers Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Shares the helper list and connection point with the other two application events.
            /// </summary>
            public void add_AppResume(_IStatMgrAppEvents_AppResumeEventHandler handler)
            {
            _IStatMgrAppEvents_SinkHelper helper = default(_IStatMgrAppEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // A null handler is stored as null, like any other value; nothing here checks it.
                helper.m_AppResumeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Only the first matching AppResume helper is unadvised. Helpers for the other events
            /// keep their cookies.
            /// </summary>
            public void remove_AppResume(_IStatMgrAppEvents_AppResumeEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrAppEvents_SinkHelper helper = default(_IStatMgrAppEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrAppEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers for AppSuspend and AppShutdown are skipped by this null
                            // test.
                            if ((helper.m_AppResumeDelegate != null) && (helper.m_AppResumeDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// Like the other add methods, Advise runs before the helper is added to the list. A
            /// failed Advise therefore leaves no entry behind.
            /// </summary>
            public void add_AppShutdown(_IStatMgrAppEvents_AppShutdownEventHandler handler)
            {
            _IStatMgrAppEvents_SinkHelper helper = default(_IStatMgrAppEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IStatMgrAppEvents_SinkHelper();
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);

                // Only the AppShutdown slot is filled.
                helper.m_AppShutdownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

            /// <summary>
            /// The break after each match ensures that one call never removes more than one helper.
            /// </summary>
            public void remove_AppShutdown(_IStatMgrAppEvents_AppShutdownEventHandler handler)
            {
            int nCount = 0;
            int i = 0;
            _IStatMgrAppEvents_SinkHelper helper = default(_IStatMgrAppEvents_SinkHelper);
            bool lockTaken = false;

            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    i = 0;
                    if (i < nCount)
                    {
                        do
                        {
                            helper = ((_IStatMgrAppEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Equal delegates on different helpers are removed in list order, one
                            // per call.
                            if ((helper.m_AppShutdownDelegate != null) && (helper.m_AppShutdownDelegate.Equals(handler) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (nCount > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    // Releases the wrapper only when the helper just removed was
                                    // the last one for all three events.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            else
                            {
                                i++;
                            }

                        }
                        while (!(i == nCount));
                    }
                }
            }

            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
    
            #endregion
    

           // Constructor
            public _IStatMgrAppEvents_EventProvider(object connectionPointContainer)
            {
            // The provider keeps no strong reference to the container. Once the container is
            // collected, Target becomes null.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
         }
      
           /// <summary>
           /// Also implements IDisposable for this provider. The finalizer is suppressed once the
           /// direct call has run.
           /// </summary>
           public void Dispose()    
            {
                Finalize();
            System.GC.SuppressFinalize(this);
        }
        }
        #endregion
}
#pragma warning restore 1591
