namespace ZwRibbonControls
{
    /// <summary>
    /// The dialog launcher of a ribbon panel: the command its button runs with its parameter, and
    /// the button's tooltip.
    /// </summary>
    public class ZwLauncherCommand
    {
        public System.Windows.Input.ICommand Command { get; set; }
        public object Parameter { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipDescription { get; set; }
    }
}
