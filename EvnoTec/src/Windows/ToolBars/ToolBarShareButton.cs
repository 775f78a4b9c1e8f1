namespace EvnoTec.Windows.ToolBars;

/// <summary>
/// Used to define a Share Button of toolbar
/// </summary>
public class ToolBarShareButton : RibbonToggleButton
{
    public ToolBarShareButton()
    {
        // Share buttons show their tooltip from the start.
        this.IsToolTipEnabled = true;
    }
}
