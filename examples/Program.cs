namespace STATMGRLib
{
    /// <summary>Hooks the server's events, raises each once, then makes ISetupSupport calls.</summary>
    internal static class Program
    {
        private static void Main()
        {
            StatMgr server = new StatMgr();
            // Each Events call builds a separate provider object, so prx, cfg and app are hooked
            // and disposed independently of one another.
            _IStatMgrPrxEvents_Event prx = server.Events<_IStatMgrPrxEvents_Event>();
            _IStatMgrCfgEvents_Event cfg = server.Events<_IStatMgrCfgEvents_Event>();
            _IStatMgrAppEvents_Event app = server.Events<_IStatMgrAppEvents_Event>();

            // The handler is kept in a variable because the later -= removes it by this same
            // delegate instance.
            _IStatMgrPrxEvents_PrxSuspendEventHandler first = () => System.Console.WriteLine("PrxSuspend: first handler");
            prx.PrxSuspend += first;
            prx.PrxResume += () => System.Console.WriteLine("PrxResume");
            cfg.Notify += (a, b, c, d) => System.Console.WriteLine($"Notify: {a}, {b}, {c}, \"{d}\"");
            // The handler's write to d goes back through the ref parameter, so the caller's
            // variable answer reads 6 after the raise.
            cfg.ShowUserMsgDlg += (string a, uint b, uint c, ref int d) =>
            {
                System.Console.WriteLine($"ShowUserMsgDlg: \"{a}\", {b}, {c}, d = {d}; answers d = 6");
                d = 6;
            };
            cfg.DlgAddComponent += (int a, int b, ref object c, ref int d) =>
            {
                System.Console.WriteLine($"DlgAddComponent: {a}, {b}, c = {c ?? "null"}, d = {d}; answers c = \"Drive3\", d = 1");
                c = "Drive3";
                d = 1;
            };
            app.AppSuspend += () => System.Console.WriteLine("AppSuspend");
            app.AppResume += () => System.Console.WriteLine("AppResume");
            app.AppShutdown += () => System.Console.WriteLine("AppShutdown");

            server.Raise<_IStatMgrPrxEvents>(sink => sink.PrxSuspend());
            server.Raise<_IStatMgrPrxEvents>(sink => sink.PrxResume());
            server.Raise<_IStatMgrCfgEvents>(sink => sink.Notify(7, 1, 2, "configuration changed"));
            int answer = 0;
            server.Raise<_IStatMgrCfgEvents>(sink => sink.ShowUserMsgDlg("Save the configuration?", 4, 0, ref answer));
            System.Console.WriteLine($"  the server got back d = {answer}");
            // Both start empty. After the raise, component holds "Drive3" and added holds 1,
            // because the handler sets them.
            object component = null;
            int added = 0;
            server.Raise<_IStatMgrCfgEvents>(sink => sink.DlgAddComponent(3, 5, ref component, ref added));
            System.Console.WriteLine($"  the server got back c = \"{component}\", d = {added}");
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppSuspend());
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppResume());
            server.Raise<_IStatMgrAppEvents>(sink => sink.AppShutdown());

            prx.PrxSuspend += () => System.Console.WriteLine("PrxSuspend: second handler");
            prx.PrxSuspend -= first;
            System.Console.WriteLine("PrxSuspend again, after the first handler is unhooked:");
            // Only the second handler prints here, since the first was unhooked with the same
            // instance it was hooked with.
            server.Raise<_IStatMgrPrxEvents>(sink => sink.PrxSuspend());

            ((System.IDisposable)prx).Dispose();
            ((System.IDisposable)cfg).Dispose();
            ((System.IDisposable)app).Dispose();

            ISetupSupport setup = server;
            // Each add overwrites vmdID with the server's next id, counting from 1: Drive1 gets 1,
            // Drive2 gets 2 and Panel1 gets 3. The value passed in is never read.
            int vmdID = 0;
            string name;
            setup.AddComponent("Drives", "Drive1", ref vmdID, out name);
            System.Console.WriteLine($"AddComponent: {name} has VMD id {vmdID}");
            setup.AddComponent("Drives", "Drive2", ref vmdID, out name);
            System.Console.WriteLine($"AddComponent: {name} has VMD id {vmdID}");
            setup.AddCPComponent("Panels", "Panel1", "COM1", ref vmdID, out name);
            System.Console.WriteLine($"AddCPComponent: {name} has VMD id {vmdID}");
            // Changes only Panel1's parameter to COM2, which GetData does not show because it
            // returns names alone.
            setup.ModifyCPComponent("Panel1", "COM2");
            setup.DeleteComponent("Drive1");
            object data;
            // With Drive1 deleted, data is a string array of Drive2 and Panel1, printed as
            // "Drive2, Panel1".
            setup.GetData(out data, 0);
            System.Console.WriteLine("GetData after deleting Drive1: " + string.Join(", ", (string[])data));
        }
    }
}
