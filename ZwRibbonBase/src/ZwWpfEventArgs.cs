using System;

namespace ZwRibbonBase
{
    /// <summary>
    /// Event data of the ribbon controls: the object the event carries (a ZwWpfMessage for
    /// message events) and a flag a handler sets once it has dealt with the event.
    /// </summary>
    public class ZwWpfEventArgs : EventArgs
    {
        public ZwWpfEventArgs(object data)
        {
            Data = data;
        }

        public object Data { get; set; }

        public bool Handle { get; set; }
    }

    /// <summary>
    /// Key of a child element: its UID together with its control. Two keys are equal when both
    /// UIDs are equal and both refer to the same control, so children may share a UID as long as
    /// their controls differ.
    /// </summary>
    public class MyDictionaryKey
    {
        public MyDictionaryKey(string uid, object frameworkElm)
        {
            UID = uid;
            FrameworkElm = frameworkElm;
        }

        public string UID { get; private set; }

        public object FrameworkElm { get; private set; }

        public override bool Equals(object obj)
        {
            MyDictionaryKey other = obj as MyDictionaryKey;
            return other != null && UID == other.UID && ReferenceEquals(FrameworkElm, other.FrameworkElm);
        }

        public override int GetHashCode()
        {
            return UID == null ? 0 : UID.GetHashCode();
        }
    }

    /// <summary>
    /// A customization (CUI) menu file, the form a menu file converts to (IMnuFile.ChangeToCUIFile).
    /// </summary>
    public interface ICUIMenuFile : IZwFile
    {
    }
}
