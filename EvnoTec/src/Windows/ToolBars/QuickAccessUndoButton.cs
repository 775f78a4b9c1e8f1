/*
 * Undo history button for the quick access toolbar: passes the standard Undo command id to the
 * base and loads singular and plural stack messages from localized text.
 */
using EvnoTec.Internal.Windows.ToolBars;
using EvnoTec.Windows.Common;

#nullable disable
namespace EvnoTec.Windows.ToolBars;

public class QuickAccessUndoButton : ToolBarHistoryButton
{
    public QuickAccessUndoButton()
      : base(QuickAccessToolBarSource.StandardCommandId(QuickAccessStandardCommands.Undo))
    {
        this.SingularStackMessage = LocalizeRibbonText.Instance["ID_RB4988"];
        this.PluralStackMessage = LocalizeRibbonText.Instance["ID_RB4989"];
    }
}
