namespace STATMGRLib
{
    using Xunit;

    /// <summary>Drives the event providers as a client does, with the StatMgr stand-in raising the events.</summary>
    public class EventProviderTests
    {
        /// <summary>
        /// xUnit constructs the class anew for each Fact, so every test starts with a server that
        /// has no sinks and no used cookies.
        /// </summary>
        private readonly StatMgr server = new StatMgr();

        private void RaisePrxSuspend()
        {
            server.Raise<_IStatMgrPrxEvents>(sink => sink.PrxSuspend());
        }

        [Fact]
        public void ProxyEventsReachTheirOwnHandlers()
        {
            _IStatMgrPrxEvents_Event prx = server.Events<_IStatMgrPrxEvents_Event>();
            int suspended = 0, resumed = 0;
            prx.PrxSuspend += () => suspended++;
            prx.PrxResume += () => resumed++;

            RaisePrxSuspend();
            // Only PrxSuspend has been raised so far, so the resume counter must still be 0.
            Assert.Equal((1, 0), (suspended, resumed));
            server.Raise<_IStatMgrPrxEvents>(sink => sink.PrxResume());
            Assert.Equal((1, 1), (suspended, resumed));
        }

        [Fact]
        public void ConfigurationEventsPassValuesAndHandBackRefs()
        {
            _IStatMgrCfgEvents_Event cfg = server.Events<_IStatMgrCfgEvents_Event>();
            (uint, ushort, ushort, string) notified = default;
            cfg.Notify += (a, b, c, d) => notified = (a, b, c, d);
            // The handler answers b + c, so the arguments 4 and 2 give 6, the value checked below.
            cfg.ShowUserMsgDlg += (string a, uint b, uint c, ref int d) => d = (int)(b + c);
            // With a = 3 and b = 5 the handler sets c to "Drive3" and d to 5.
            cfg.DlgAddComponent += (int a, int b, ref object c, ref int d) => { c = "Drive" + a; d = b; };

            server.Raise<_IStatMgrCfgEvents>(sink => sink.Notify(7, 1, 2, "changed"));
            Assert.Equal((7u, (ushort)1, (ushort)2, "changed"), notified);
            int answer = 0;
            server.Raise<_IStatMgrCfgEvents>(sink => sink.ShowUserMsgDlg("Save?", 4, 2, ref answer));
            Assert.Equal(6, answer);
            object component = null;
            int added = 0;
            server.Raise<_IStatMgrCfgEvents>(sink => sink.DlgAddComponent(3, 5, ref component, ref added));
            Assert.Equal(("Drive3", 5), (component, added));
        }

        [Fact]
        public void ApplicationEventsReachTheirOwnHandlers()
        {
            _IStatMgrAppEvents_Event app = server.Events<_IStatMgrAppEvents_Event>();
            string calls = "";
            app.AppSuspend += () => calls += "S";
            app.AppResume += () => calls += "R";
            app.AppShutdown += () => calls += "X";

            // Raised as shutdown, suspend, resume, so "XSR" shows each handler ran once, in raise
            // order rather than hook order.
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppShutdown());
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppSuspend());
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppResume());
            Assert.Equal("XSR", calls);
        }

        [Fact]
        public void UnhookedHandlerStopsWhileAnotherOfTheInterfaceRuns()
        {
            _IStatMgrPrxEvents_Event prx = server.Events<_IStatMgrPrxEvents_Event>();
            int first = 0, second = 0;
            _IStatMgrPrxEvents_PrxSuspendEventHandler handler = () => first++;
            prx.PrxSuspend += handler;
            prx.PrxSuspend += () => second++;

            // Removal matches the stored delegate instance. The anonymous second handler stays
            // hooked, which gives (0, 1).
            prx.PrxSuspend -= handler;
            RaisePrxSuspend();
            Assert.Equal((0, 1), (first, second));
        }

        [Fact]
        public void NoHandlerRunsAfterDispose()
        {
            _IStatMgrPrxEvents_Event prx = server.Events<_IStatMgrPrxEvents_Event>();
            _IStatMgrCfgEvents_Event cfg = server.Events<_IStatMgrCfgEvents_Event>();
            _IStatMgrAppEvents_Event app = server.Events<_IStatMgrAppEvents_Event>();
            int calls = 0;
            prx.PrxSuspend += () => calls++;
            prx.PrxResume += () => calls++;
            cfg.Notify += (a, b, c, d) => calls++;
            app.AppShutdown += () => calls++;

            ((System.IDisposable)prx).Dispose();
            ((System.IDisposable)cfg).Dispose();
            ((System.IDisposable)app).Dispose();
            // After Dispose on all three providers, none of the four hooked handlers may run, so
            // calls stays 0.
            RaisePrxSuspend();
            server.Raise<_IStatMgrPrxEvents>(sink => sink.PrxResume());
            server.Raise<_IStatMgrCfgEvents>(sink => sink.Notify(1, 2, 3, "late"));
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppShutdown());
            Assert.Equal(0, calls);
        }

        [Fact]
        public void HandlerHookedTwiceRunsTwiceAndNeedsTwoUnhooks()
        {
            _IStatMgrPrxEvents_Event prx = server.Events<_IStatMgrPrxEvents_Event>();
            int calls = 0;
            _IStatMgrPrxEvents_PrxSuspendEventHandler handler = () => calls++;
            // A PrxResume handler keeps the connection point open, so neither -= below is the last.
            prx.PrxResume += () => { };
            prx.PrxSuspend += handler;
            prx.PrxSuspend += handler;

            // The same delegate hooked twice runs twice per raise, giving 2.
            RaisePrxSuspend();
            Assert.Equal(2, calls);
            // One -= removes one copy, so this raise adds 1 for a total of 3. The second -=
            // removes the last copy, so the total stays 3.
            prx.PrxSuspend -= handler;
            RaisePrxSuspend();
            Assert.Equal(3, calls);
            prx.PrxSuspend -= handler;
            RaisePrxSuspend();
            Assert.Equal(3, calls);
        }

        [Fact]
        public void UnhookingAHandlerNeverHookedChangesNothing()
        {
            _IStatMgrPrxEvents_Event prx = server.Events<_IStatMgrPrxEvents_Event>();
            int calls = 0;
            // A lambda that was never hooked is a different delegate from every hooked one.
            // Removing it before and after the hook changes nothing, so the raise gives 1, not 11.
            prx.PrxSuspend -= () => calls += 10;
            prx.PrxSuspend += () => calls++;

            prx.PrxSuspend -= () => calls += 10;
            RaisePrxSuspend();
            Assert.Equal(1, calls);
        }

        [Fact]
        public void UnhookingTheLastHandlerUnadvisesItsSink()
        {
            _IStatMgrAppEvents_Event app = server.Events<_IStatMgrAppEvents_Event>();
            int calls = 0;
            _IStatMgrAppEvents_AppResumeEventHandler handler = () => calls++;
            app.AppResume += handler;

            // The connection point's release that follows needs COM, and may throw here.
            Record.Exception(() => app.AppResume -= handler);
            // Record.Exception discards any exception from the -=, so the test checks only that
            // this raise no longer reaches the handler.
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppResume());
            Assert.Equal(0, calls);
        }

        [Fact]
        public void NullHandlerIsIgnoredAndLeavesRefsUnchanged()
        {
            _IStatMgrCfgEvents_Event cfg = server.Events<_IStatMgrCfgEvents_Event>();
            // Hooking null must neither throw nor add anything that writes d, so answer keeps its
            // starting value of 5.
            cfg.ShowUserMsgDlg += null;

            int answer = 5;
            server.Raise<_IStatMgrCfgEvents>(sink => sink.ShowUserMsgDlg("Save?", 4, 2, ref answer));
            Assert.Equal(5, answer);
        }
    }
}
