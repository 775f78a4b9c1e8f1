namespace BelveTia
{
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("2BE14B5B-A69F-469C-8C31-27E1EA131C1C")]
    [CoClass(typeof(WelmedorPicViewClass))]
    public interface WelmedorPicView : _DWelmedorPicView, _DWelmedorPicViewEvents_Event
    {
    }

    /// <summary>
    /// The control's event interface, the one its connection point is looked up by; it declares no events.
    /// </summary>
    [ComImport()]
    [Guid("C9A5D8D1-303C-475B-A9BE-A5E7ACD0968C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DWelmedorPicViewEvents
    {
    }

    [ComEventInterface(typeof(_DWelmedorPicViewEvents), typeof(_DWelmedorPicViewEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DWelmedorPicViewEvents_Event
    {
    }
}
