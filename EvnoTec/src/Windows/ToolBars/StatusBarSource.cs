using System.ComponentModel;
using EvnoTec.Internal.Windows.ToolBars;

namespace EvnoTec.Windows.ToolBars;

/// <summary>
/// A class that provides the functionality for a status bar in the application, by
/// setting the customize and overflow menu settings.
/// </summary>
/// <exdoc:example>
/// <para>The following example shows how the custom UI uses the StatusBarSource
/// class : </para><code lang="cs">
/// source.HasCustomizeCommand = true;
/// source.AreCustomizeVisibilityItemPositionsFixed = true;
/// source.Items.Add(new ToolBarToggleButton("ID_GridStatus", "The Grid. Toggles the display of the grid.", "GridSetting"));
/// </code></exdoc:example>
[PublicApi()]
public class StatusBarSource : ToolBarSource
{
    /// <summary>
    /// Both popup placements are fixed to Top; the overrides ignore any stored value, so setting
    /// them has no effect on a status bar.
    /// </summary>
    [PublicApi(), DefaultValue(ToolBarPopupPlacementMode.Top)]
    public override ToolBarPopupPlacementMode OverflowPopupPlacement => ToolBarPopupPlacementMode.Top;

    [PublicApi(), DefaultValue(ToolBarPopupPlacementMode.Top)]
    public override ToolBarPopupPlacementMode CustomizeMenuPlacement => ToolBarPopupPlacementMode.Top;

    /// <summary>
    /// Initializes a new instance of the StatusBarSource class with default values.
    /// </summary>
    [PublicApi()]
    public StatusBarSource()
    {
        // Status bar defaults: item positions stay fixed in the customize list, no customize
        // command is offered, and the bar is 24 units high.
        this.AreCustomizeVisibilityItemPositionsFixed = true;
        this.HasCustomizeCommand = false;
        this.Height = 24.0;
    }
}
