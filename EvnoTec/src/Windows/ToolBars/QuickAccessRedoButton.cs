/*
 * Sets up a toolbar history button for the standard Redo quick-access command, giving it localized
 * messages for one stacked entry and for several.
 */
using System.Windows.Controls;
using EvnoTec.Windows.Common;

namespace EvnoTec.Windows.ToolBars
{
    public class QuickAccessRedoButton : ToolBarHistoryButton
    {
        public QuickAccessRedoButton()
            : base(QuickAccessToolBarSource.StandardCommandId(QuickAccessStandardCommands.Redo))
        {            
            SingularStackMessage = LocalizeRibbonText.Instance["ID_RB4992"];
            PluralStackMessage = LocalizeRibbonText.Instance["ID_RB4993"];
        }
    }
}
