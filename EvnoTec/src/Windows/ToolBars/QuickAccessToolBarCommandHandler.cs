/*
 * Handles quick-access toolbar menu commands on top of the base toolbar handler. It disables the
 * toolbar-position command when there is no visible horizontal ribbon. After the base execution,
 * it sends the menu bar toggle, item removal and separator insertion to the current quick-access
 * toolbar source.
 */
using System.Windows.Controls;
using EvnoTec.Private.Windows.ToolBars;
using EvnoTec.Windows.Common;

namespace EvnoTec.Windows.ToolBars
{
    internal class QuickAccessToolBarCommandHandler : ToolBarCommandHandler
    {
        public QuickAccessToolBarCommandHandler() { }

        protected override bool OnCanExecute(object parameter)
        {
            // This is false when the parameter is not a RibbonMenuItem or its Id is not the
            // position command, so every other command goes straight to the base check.
            bool showMenuBarDisabled = (parameter as RibbonMenuItem)?.Id.Equals(QuickAccessToolBarSource.PositionQuickAccessToolBarCommandId) ?? false;
            // If there is no ribbon, or the ribbon is hidden or vertical
            bool isDisableRibbonMode = ComponentManager.Ribbon == null ||
                                       ComponentManager.Ribbon != null && (!ComponentManager.Ribbon.IsVisible || 
                                                                           ComponentManager.Ribbon.RibbonOrientation == Orientation.Vertical);
            if (showMenuBarDisabled && isDisableRibbonMode)
                return false;

            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            // The base execution runs first for every parameter. The quick-access actions below
            // run only when a toolbar source exists and the item has an Id.
            base.OnExecute(parameter);

            RibbonMenuItem menuItem = parameter as RibbonMenuItem;
            QuickAccessToolBarSource qatSource = ComponentManager.QuickAccessToolBar;
            if ((qatSource == null) || (menuItem?.Id == null))
                return;

            // The three Ids are checked in turn, and any other Id does nothing here. The menu bar
            // command toggles visibility by passing the inverse of its current state.
            if (menuItem.Id.Equals(
                    QuickAccessToolBarSource.ShowMenuBarCommandId))
                qatSource.ShowMenuBar(menuItem, !qatSource.IsMenuBarVisible);
            else if (menuItem.Id.Equals(QuickAccessToolBarSource.RemoveFromQATMenuPickId))
                qatSource.RemoveTargetItemFromQAT();
            else if (menuItem.Id.Equals(QuickAccessToolBarSource.AddSeparatorMenuPickId))
                qatSource.AddSeparatorAfterTargetItem();
        }
    }
}
