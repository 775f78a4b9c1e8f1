/*
 * Declares COM interop types for an ActiveX picture-viewer control and for its events. Calls on
 * the class reach the control's native code through the dispatch interface, matched by dispatch
 * ID. The event provider takes an object that must expose connection points. Its Init method then
 * finds the connection point for the events interface and creates the list that holds sink
 * helpers. Init must run before either of those fields is read, since both stay null until then.
 */
namespace BelveTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;
    
    /// <summary>
    /// Members of this interface are reached through IDispatch by their DispId values, not by their
    /// order in the vtable.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("2BE14B5B-A69F-469C-8C31-27E1EA131C1C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DWelmedorPicView
    {
        
        /// <summary>
        /// -552 is the standard dispatch ID for an ActiveX About box.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        
        /// <summary>
        /// The file path crosses to the control as a BSTR and is passed in only.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowPicFile([In()] [MarshalAs(UnmanagedType.BStr)] string strPicFile);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearPicFile();
    }
    
    [ComImport()]
    [ComSourceInterfaces("BelveTia._DWelmedorPicViewEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1E21728E-3622-4A93-9063-0D35F817E35F")]
    public class WelmedorPicViewClass : _DWelmedorPicView, WelmedorPicView, _DWelmedorPicViewEvents_Event
    {
        
        /// <summary>
        /// Each dispatch ID here must match the one on _DWelmedorPicView.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowPicFile([In()] [MarshalAs(UnmanagedType.BStr)] string strPicFile);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearPicFile();
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DWelmedorPicViewEvents_SinkHelper : _DWelmedorPicViewEvents
    {
        
        /// <summary>
        /// Connection cookie for this sink, set to zero when the helper is created.
        /// </summary>
        public int m_dwCookie;
        
        internal _DWelmedorPicViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _DWelmedorPicViewEvents_EventProvider : _DWelmedorPicViewEvents_Event, IDisposable
    {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint connectionPoint;
            Guid eventsInterfaceId;
            byte[] eventsInterfaceIdBytes = new byte[16];

            // These bytes make up the events interface ID in the order that Guid(byte[]) reads
            // them. Changing any byte makes the lookup below ask for a different interface.
            eventsInterfaceIdBytes[0] = 209;
            eventsInterfaceIdBytes[1] = 216;
            eventsInterfaceIdBytes[2] = 165;
            eventsInterfaceIdBytes[3] = 201;
            eventsInterfaceIdBytes[4] = 60;
            eventsInterfaceIdBytes[5] = 48;
            eventsInterfaceIdBytes[6] = 91;
            eventsInterfaceIdBytes[7] = 71;
            eventsInterfaceIdBytes[8] = 169;
            eventsInterfaceIdBytes[9] = 190;
            eventsInterfaceIdBytes[10] = 165;
            eventsInterfaceIdBytes[11] = 231;
            eventsInterfaceIdBytes[12] = 172;
            eventsInterfaceIdBytes[13] = 208;
            eventsInterfaceIdBytes[14] = 150;
            eventsInterfaceIdBytes[15] = 140;

            eventsInterfaceId = new Guid(eventsInterfaceIdBytes);
            // A failure HRESULT from the container is raised as an exception, so a control that
            // lacks this connection point fails here.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        public _DWelmedorPicViewEvents_EventProvider(object obj)
        {
            // The cast throws if the object is not a connection-point container, and Init is not
            // called here.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(obj));
        }
        
        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches virtually, so this object's
            // finalizer runs now. SuppressFinalize then stops the collector from running it a
            // second time.
            typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
