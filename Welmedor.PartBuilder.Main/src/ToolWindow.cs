using WeifenLuo.WinFormsUI.Docking;

namespace Welmedor.PartBuilder.Main
{
    /// <summary>
    /// A window that docks beside the documents.
    /// </summary>
    public class ToolWindow : DockContent
    {
    }

    /// <summary>
    /// The other tool windows a saved layout may name; each is restored as it was docked.
    /// </summary>
    public class DummyPropertyWindow : ToolWindow
    {
    }

    public class DummyToolbox : ToolWindow
    {
    }

    public class DummyOutputWindow : ToolWindow
    {
    }

    public class DummyTaskList : ToolWindow
    {
    }

    /// <summary>
    /// A document window; a layout stores it as "type,FileName,Text".
    /// </summary>
    public class DummyDoc : DockContent
    {
        public string FileName { get; set; } = string.Empty;

        protected override string GetPersistString()
        {
            return GetType().ToString() + "," + FileName + "," + Text;
        }
    }
}
