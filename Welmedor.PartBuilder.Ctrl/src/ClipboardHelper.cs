/*
 * Copies data within this process: SetData keeps the object in a static field and places only a
 * marker format on the system clipboard, and GetData returns that field while the marker remains.
 */
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl
{
    public static class ClipboardHelper
    {
        public static MyClipData myClipData;
        public const string MyFormat = "68B9EE06-2A69-4391-8D21-E0DEBCF67338";

        // 复制前先清空剪切板再把数据复制过去
        public static void SetData(MyClipData mydata)
        {
            Clipboard.Clear();
            var dataObject = new DataObject();
            dataObject.SetData(ClipboardHelper.MyFormat, ClipboardHelper.MyFormat);
            myClipData = mydata;
            Clipboard.SetDataObject(dataObject, true);
        }

        public static MyClipData GetData()
        {
            MyClipData clipData = null;
            var dataObject = Clipboard.GetDataObject() as DataObject;
            if (dataObject != null && dataObject.GetDataPresent(ClipboardHelper.MyFormat))
            {
                // Once anything else replaces the clipboard, null comes back even though the field
                // keeps the old data.
                clipData = myClipData;
            }
            return clipData;
        }
    }
}
