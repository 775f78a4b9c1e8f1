/*
 * Ribbon popup that opens and closes a panel's slide-out in step with its RibbonPanel, and keeps
 * one shared reference to the popup most recently opened. While loaded it listens to the panel's
 * PropertyChanged events: it opens on SlideOutMustOpenNow, closes on SlideOutMustCloseNow and
 * nudges its horizontal offset on RepositionSlideout. On opening it takes over the shared
 * OpenPopup reference, closing the previous popup when that one allows it. It then shifts itself
 * upward when a child placed to the side would run past the bottom of the work area. On closing it
 * clears the shared reference and asks the panel to unpin and close its slide-out, except in
 * HidePanel auto-hide mode without KeepOpen.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Automation.Peers;

using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace EvnoTec.Private.Windows
{
    public class RibbonSlideOutPanelPopup : RibbonPopup
    {
        /// <summary>
        /// Shared across every instance. It holds the popup last opened here, or null once that
        /// popup closes, so that a newly opened popup can close its predecessor.
        /// </summary>
        internal static RibbonPopup OpenPopup
        {
            get;
            private set;
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            var ribbonPanel = RibbonPanel;
            if (ribbonPanel != null)
            {
                // Paired with the removal in OnUnloaded, so the handler runs only while the popup
                // is loaded.
                ribbonPanel.PropertyChanged += OnRibbonPanelPropertyChanged;
            }
        }

        protected override void OnUnloaded()
        {
            var ribbonPanel = RibbonPanel;
            if (ribbonPanel != null)
            {
                ribbonPanel.PropertyChanged -= OnRibbonPanelPropertyChanged;
            }
            base.OnUnloaded();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);

            {
                // Another popup is tracked as open. It is closed only when its CanCloseNow allows,
                // yet this popup becomes the tracked one either way.
                if (OpenPopup != null && this != OpenPopup)
                {
                    if (OpenPopup.CanCloseNow)
                    {
                        OpenPopup.IsOpen = false;
                    }
                }
                OpenPopup = this;
            }

            var child = Child as FrameworkElement;
            var tabButton = PlacementTarget as FrameworkElement;
            // Reset on every open so that an upward shift from an earlier opening doesn't carry
            // over when it is no longer needed.
            VerticalOffset = 0.0f;
            if (child != null && tabButton != null)
            {
                if (Placement == PlacementMode.Left ||
                    Placement == PlacementMode.Right)
                {
                    Point childTopLeftCornerPoint = child.PointToScreen(new Point(0, 0));
                    // PointToScreen gives device pixels while ActualHeight is in
                    // device-independent units, hence the GetDpiScale factor. The test passes when
                    // the button's bottom edge lies above the child's bottom edge on screen.
                    if (PlacementTarget.PointToScreen(new Point(0, tabButton.ActualHeight)).Y < childTopLeftCornerPoint.Y + (child.ActualHeight * EvnoTec.Windows.NativeMethods.GetDpiScale()))
                    {
                        Rect boundsRect = EvnoTec.Windows.NativeMethods.GetCurrentWorkArea(new Rect(
                            childTopLeftCornerPoint.X, childTopLeftCornerPoint.Y,
                            (child.ActualWidth * EvnoTec.Windows.NativeMethods.GetDpiScale()), (child.ActualHeight * EvnoTec.Windows.NativeMethods.GetDpiScale())),
                            false);
                        // The work area is looked up for the child's screen rectangle, and the
                        // popup moves only if the child's bottom runs below it. For a 40-high
                        // button and a 300-high child the offset is -260, which lifts a
                        // side-placed child so its bottom lines up with the button's bottom.
                        if (child.PointToScreen(new Point(0, child.ActualHeight)).Y > boundsRect.Bottom)
                        {
                            // Offset the position by the difference in height for the popup
                            VerticalOffset = tabButton.ActualHeight - child.ActualHeight;
                        }
                    }
                }
            }

            if (PopupRoot != null)
            {
                // If the PanelView is taller than its templated parent, remeasure the popup root
                // so that the vertical scrollbar is recalculated.

                // Find a panelview
                if (RibbonUtil.GetDescendantByType(PopupRoot, typeof(PanelView)) is PanelView panelView)
                {
                    // Check if its height is larger than the actual panel so we know its not at its normal size
                    var panelViewTemplate = (panelView.TemplatedParent as FrameworkElement);
                    if (panelViewTemplate != null
                        && panelView.ActualHeight > panelViewTemplate.ActualHeight)
                    {
                        (PopupRoot as UIElement)?.InvalidateMeasure();
                    }
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Clear the shared reference only if it still points here. When another popup opened
            // in the meantime, that one stays tracked.
            if (OpenPopup == this)
            {
                OpenPopup = null;
            }

            if (RibbonPanel == null)
            {
                return;
            }

            if (!KeepOpen)
            {
                // If we're in pop-panel mode, then we want to keep the panel open
                try
                {
                    // Reading the ribbon control's mode is wrapped so that any exception falls
                    // through to the unpin call below.
                    if (RibbonPanel.RibbonControl != null && RibbonPanel.RibbonControl.AutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel)
                    {
                        return;
                    }
                }
                catch (Exception)
                {

                }
            }

            // Reached when KeepOpen is set, when the mode isn't HidePanel, or when reading the
            // mode threw.
            RibbonPanel.UnpinAndCloseSlideOut();
        }

        /// <summary>
        /// Each branch checks IsOpen first, so a repeated open request on an open popup, or a close
        /// request on a closed one, changes nothing.
        /// </summary>
        void OnRibbonPanelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (TemplatedParent is RibbonPanelControl ribbonPanelControl && !ribbonPanelControl.IsVisible)
            {
                // Our ribbon panel is temporarily unloaded, so ignore events
                return;
            }

            var ribbonPanel = RibbonPanel;
            if (ribbonPanel == null)
            {
                return;
            }

            if (!IsOpen && e.PropertyName == "SlideOutMustOpenNow" && ribbonPanel.SlideOutMustOpenNow)
            {
                IsOpen = true;
                return;
            }

            if (IsOpen && e.PropertyName == "SlideOutMustCloseNow" && ribbonPanel.SlideOutMustCloseNow)
            {
                this.Close();
                return;
            }

            if (IsOpen && e.PropertyName == "RepositionSlideout")
            {
                // HorizontalOffset isn't always causing a redraw for slideouts that move on resize,
                // so force any HorizontalOffset change to make a difference
                this.HorizontalOffset += 1;
                this.HorizontalOffset -= 1;
            }
        }
    }
}
