/*
 * Tab-bar button bound to a RibbonTab: a click activates an inactive tab, and a double-click on
 * the already active tab switches the ribbon to its next auto-hide mode. Key-tip placement for the
 * button is delegated to RibbonUtil's tab-bar helpers.
 */
using System.Windows.Media;

using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    class RibbonTabButton : KeyboardActivatableButton, IKeyTipPlacementTarget
    {
        /// <summary>
        /// True when the last click landed on a tab that was already active, or on a button without
        /// a RibbonTab. False when that click activated the tab.
        /// </summary>
        internal bool IsMouseClickOnActiveTab
        {
            get;
            set;
        }
        public RibbonTabButton()
        {
            Click += OnRibbonTabButtonClick;
            MouseDoubleClick += OnRibbonTabButtonMouseDoubleClick;
            Loaded += OnRibbonTabButtonLoaded;
        }

        private void OnRibbonTabButtonLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (DataContext is RibbonTab ribbonTab && ribbonTab.RibbonControl != null)
            {
                var isVisible = ribbonTab.IsVisible;
            }
        }

        private void OnRibbonTabButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (DataContext is RibbonTab ribbonTab && ribbonTab.IsActive == false)
            {
                ribbonTab.IsActive = true;
                IsMouseClickOnActiveTab = false;
                return;
            }

            IsMouseClickOnActiveTab = true;
        }

        private void OnRibbonTabButtonMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The first click of a double-click arrives as a Click before this event. When that
            // click activated the tab the flag is false and no mode switch happens, so only
            // double-clicking the active tab cycles the mode.
            if (DataContext is RibbonTab ribbonTab && ribbonTab.RibbonControl != null && IsMouseClickOnActiveTab == true)
            {
                ribbonTab.RibbonControl.SwitchToNextAutoHideMode();
            }
        }

        /// <summary>
        /// Both key-tip members pass this button and the given dock to RibbonUtil's tab-bar
        /// helpers.
        /// </summary>
        public System.Windows.Rect AdjustKeyTipLocation(PanelTitleBarDock dock, System.Windows.Rect keyTipRect)
        {
            return RibbonUtil.AdjustKeyTipLocationForButtonInTabBar(dock, keyTipRect, this);
        }

        public System.Windows.Media.Transform GetTransform(PanelTitleBarDock dock)
        {
            return RibbonUtil.GetTransformForButtonInTabBar(dock, this);
        }
    }
}
