/*
 * Suppresses the missing-XML-comment warning for the public members below, then declares three
 * event sink classes and one COM interface. Each sink implements an event interface, and each of
 * its callback methods forwards the same arguments to a public delegate field, doing nothing while
 * that field is null. The caller builds a sink through its internal constructor, which starts
 * every delegate at null and the cookie at zero, and then assigns the handlers it wants.
 * ISetupSupport is an imported dual COM interface, so its calls go to the underlying COM object by
 * vtable slot or DispId, and no managed body exists.
 */
#pragma warning disable 1591

namespace STATMGRLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>Sink helper for the TLB's interface _IStatMgrPrxEvents.</summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IStatMgrPrxEvents_SinkHelper : _IStatMgrPrxEvents
    {
        /// <summary>
        /// Set to zero by the constructor; no method in this class reads or changes it, so any
        /// other value must be assigned from outside.
        /// </summary>
        public int  m_dwCookie;
        /// <summary>
        /// Public and null until a caller assigns a handler; while it is null, PrxSuspend does
        /// nothing.
        /// </summary>
        public _IStatMgrPrxEvents_PrxSuspendEventHandler 
            m_PrxSuspendDelegate;
        public _IStatMgrPrxEvents_PrxResumeEventHandler 
            m_PrxResumeDelegate;
        
        /// <summary>
        /// Has no arguments, so the only thing that reaches the handler is the fact that the event
        /// fired.
        /// </summary>
        public void PrxSuspend()
        {
            // Calling a null delegate would throw NullReferenceException back into the code that
            // raised the event, so an unassigned handler must be skipped.
            if ((this.m_PrxSuspendDelegate != null))
            {
                this.m_PrxSuspendDelegate();
            }
            return;
        }

        /// <summary>
        /// Uses the same guard-then-invoke pattern as PrxSuspend, with its own delegate field.
        /// </summary>
        public void PrxResume()
        {
            if ((this.m_PrxResumeDelegate != null))
            {
                this.m_PrxResumeDelegate();
            }
            return;
        }
        
        /// <summary>
        /// Being internal, the constructor lets only code in this assembly create sinks; each
        /// assignment restates the field's default value.
        /// </summary>
        internal _IStatMgrPrxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PrxSuspendDelegate = null;
            this.m_PrxResumeDelegate = null;
        }
    }

    /// <summary>Sink helper for the TLB's interface _IStatMgrCfgEvents.</summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IStatMgrCfgEvents_SinkHelper : _IStatMgrCfgEvents
    {
        public int  m_dwCookie;
        /// <summary>
        /// Receives the four Notify values unchanged, in the same order.
        /// </summary>
        public _IStatMgrCfgEvents_NotifyEventHandler 
            m_NotifyDelegate;
        public _IStatMgrCfgEvents_ShowUserMsgDlgEventHandler 
            m_ShowUserMsgDlgDelegate;
        public _IStatMgrCfgEvents_DlgAddComponentEventHandler 
            m_DlgAddComponentDelegate;
        
        /// <summary>
        /// If a handler is set, it is called once with a, b, c and d; otherwise the event is
        /// silently dropped.
        /// </summary>
        public void Notify(uint a, ushort b, ushort c, string d)
        {
            if ((this.m_NotifyDelegate != null))
            {
                this.m_NotifyDelegate(a, b, c, d);
            }
            return;
        }

        /// <summary>
        /// The handler gets d by reference, so whatever it stores in d is written back to the
        /// caller's variable. With no handler set, d returns holding the value it came in with.
        /// </summary>
        public void ShowUserMsgDlg(string a, uint b, uint c, ref int d)
        {
            if ((this.m_ShowUserMsgDlgDelegate != null))
            {
                this.m_ShowUserMsgDlgDelegate(a, b, c, ref d);
            }
            return;
        }

        /// <summary>
        /// Both c and d are passed by reference, so the handler can replace either the object or
        /// the integer and the caller sees the change. With no handler set, both come back
        /// unchanged.
        /// </summary>
        public void DlgAddComponent(int a, int b, ref object c, ref int d)
        {
            if ((this.m_DlgAddComponentDelegate != null))
            {
                this.m_DlgAddComponentDelegate(a, b, ref c, ref d);
            }
            return;
        }
        
        /// <summary>
        /// Starts all three delegates at null, so until they are assigned, every callback on this
        /// sink returns without effect.
        /// </summary>
        internal _IStatMgrCfgEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_NotifyDelegate = null;
            this.m_ShowUserMsgDlgDelegate = null;
            this.m_DlgAddComponentDelegate = null;
        }
    }

    /// <summary>Sink helper for the TLB's interface _IStatMgrAppEvents.</summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IStatMgrAppEvents_SinkHelper : _IStatMgrAppEvents
    {
        /// <summary>
        /// Declared ahead of the callback methods while the delegate fields come after them; field
        /// order does not change how any method behaves.
        /// </summary>
        public int  m_dwCookie;
        
        public void AppSuspend()
        {
            if ((this.m_AppSuspendDelegate != null))
            {
                this.m_AppSuspendDelegate();
            }
            return;
        }

        public void AppResume()
        {
            if ((this.m_AppResumeDelegate != null))
            {
                this.m_AppResumeDelegate();
            }
            return;
        }

        /// <summary>
        /// Raises the shutdown handler in the same way as AppSuspend and AppResume, and is skipped
        /// when m_AppShutdownDelegate is null.
        /// </summary>
        public void AppShutdown()
        {
            if ((this.m_AppShutdownDelegate != null))
            {
                this.m_AppShutdownDelegate();
            }
            return;
        }

        /// <summary>
        /// These three handler fields are read by the methods above; C# allows members to be used
        /// before the point where they are declared.
        /// </summary>
        public _IStatMgrAppEvents_AppSuspendEventHandler 
            m_AppSuspendDelegate;
        public _IStatMgrAppEvents_AppResumeEventHandler 
            m_AppResumeDelegate;
        public _IStatMgrAppEvents_AppShutdownEventHandler 
            m_AppShutdownDelegate;
        
        /// <summary>
        /// Gives a new sink a cookie of zero and no handlers, so it ignores all three application
        /// events until delegates are assigned.
        /// </summary>
        internal _IStatMgrAppEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AppSuspendDelegate = null;
            this.m_AppResumeDelegate = null;
            this.m_AppShutdownDelegate = null;
        }
    }
    /// <summary>The class represents the TLB's interface ISetupSupport.</summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("F9BFF222-24D8-11D4-9179-00105AAFF783")]
    public interface ISetupSupport
    {
        /// <summary>Interface ISetupSupport.AddComponent</summary>
        /// <dispid>1</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        void AddComponent([MarshalAs(UnmanagedType.BStr)] string bsCatalogEntry, [MarshalAs(UnmanagedType.BStr)] string bsName, [In, Out] ref int plVmdID, [MarshalAs(UnmanagedType.BStr)] out string pbsName);
        
        /// <summary>Interface ISetupSupport.AddCPComponent</summary>
        /// <dispid>2</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void AddCPComponent([MarshalAs(UnmanagedType.BStr)] string bsCatalogEntry, [MarshalAs(UnmanagedType.BStr)] string bsName, [MarshalAs(UnmanagedType.BStr)] string bsInterfaceParam, [In, Out] ref int plVmdID, [MarshalAs(UnmanagedType.BStr)] out string pbsName);
        
        /// <summary>Interface ISetupSupport.DeleteAllComponents</summary>
        /// <dispid>3</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeleteAllComponents([MarshalAs(UnmanagedType.BStr)] string bsCatalogEntry);
        
        /// <summary>Interface ISetupSupport.DeleteComponent</summary>
        /// <dispid>4</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeleteComponent([MarshalAs(UnmanagedType.BStr)] string bsName);
        
        /// <summary>Interface ISetupSupport.ModifyCPComponent</summary>
        /// <dispid>5</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(5)]
        void ModifyCPComponent([MarshalAs(UnmanagedType.BStr)] string bsName, [MarshalAs(UnmanagedType.BStr)] string bsParam);
        
        /// <summary>Interface ISetupSupport.LogEvent</summary>
        /// <dispid>6</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(6)]
        void LogEvent(short bEntityID, short bErrorNr, short bErrorLevel, uint dwObject);
        
        /// <summary>Interface ISetupSupport.GetData</summary>
        /// <dispid>7</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(7)]
        void GetData([MarshalAs(UnmanagedType.Struct)] out object pVar, uint uType);
        
        /// <summary>Interface ISetupSupport.UpdateCatalog</summary>
        /// <dispid>8</dispid>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(8)]
        void UpdateCatalog();
    }
}

#pragma warning restore 1591
