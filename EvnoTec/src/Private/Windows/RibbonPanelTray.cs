/*
 * Hosts a set of ribbon panels in its own draggable collection, created once per instance, and
 * pushes its Orientation to the panel controls inside it. The constructor requires the current
 * theme's ribbon item style and applies it immediately. On Loaded, it finds the RibbonPanelList in
 * its template. Inside a ribbon, it takes that list's context menu and reports its opening and
 * closing to the RibbonControl; outside a ribbon, it removes the menu.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /**************************************************************************/
    /// <summary>
    /// A list view for panels in RibbonPanelTray
    /// </summary>
    public class RibbonPanelTray : Control
    {
        #region Public fields

        /// <summary>
        /// Only the private setter writes this value, and only in the constructor, so each tray
        /// owns a separate collection.
        /// </summary>
        internal static readonly DependencyProperty PanelsProperty =
                                DependencyProperty.Register("Panels", typeof(RibbonPanelDraggableCollection),
                                                            typeof(RibbonPanelTray),
                                                            new FrameworkPropertyMetadata((RibbonPanelDraggableCollection)null,
                                                                FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Defaults to Vertical. A change triggers measure on the tray and its parent, and the
        /// callback passes the new value on to the panel controls.
        /// </summary>
        internal static readonly DependencyProperty OrientationProperty =
                                DependencyProperty.Register("Orientation", typeof(Orientation), typeof(RibbonPanelTray),
                                                            new FrameworkPropertyMetadata(Orientation.Vertical, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                                          FrameworkPropertyMetadataOptions.AffectsParentMeasure,
                                                                                          OnOrientationChanged));
        #endregion

        #region Properties

        /**********************************************************************/
        /// <summary>
        /// The orientation of the RibbonPanelTray.
        /// Change from "Horizontal" to "Vertical" or Invert change from "Vertical" to "Horizontal"
        /// will reverse the order of the panels if the PanelTray occupy more than one row.
        /// </summary>
        public Orientation Orientation
        {
            get
            {
                return (Orientation)GetValue(OrientationProperty);
            }
            set
            {
                SetValue(OrientationProperty, value);
            }
        }

        public RibbonControl RibbonControl
        {
            // Resolved from the tree on each access, so it is null until the tray sits under a
            // ribbon control.
            get { return RibbonControl.GetParentRibbonControl(this); }
        }

        internal RibbonPanelDraggableCollection Panels
        {
            get
            {
                return (RibbonPanelDraggableCollection)GetValue(PanelsProperty);
            }
            private set { SetValue(PanelsProperty, value); }
        }
        #endregion

        #region Public methods

        /**********************************************************************/
        /// <summary>
        /// Constructor
        /// </summary>
        public RibbonPanelTray()
        {
            Panels = new RibbonPanelDraggableCollection();

            // A tray cannot be constructed unless the current theme, its Ribbon part and the
            // ItemStyle all exist; otherwise the constructor throws.
            if (ComponentManager.CurrentTheme == null || ComponentManager.CurrentTheme.Ribbon == null ||
                ComponentManager.CurrentTheme.Ribbon.ItemStyle == null)
            {
                throw new System.NullReferenceException("No ItemStyle definition found. Can't set Ribbon item style.");
            }
            ComponentManager.CurrentTheme.Ribbon.ItemStyle.Apply(this);
            // The change callback fires only when the value changes, so the default Vertical has
            // to be pushed here once.
            RibbonPanelControl.SetPanelOrientation(this, Orientation);
            
            // The RibbonPanelList comes from the template, so it can only be found once the tray
            // has loaded.
            Loaded += OnRibbonPanelTrayLoaded;
        }

        private void OnRibbonPanelTrayLoaded(object sender, RoutedEventArgs e)
        {
            RibbonPanelList rpl = RibbonUtil.GetDescendantByType(this, typeof(RibbonPanelList)) as RibbonPanelList;
            if (rpl == null)
            {
                return;
            }

            // Under a ribbon, the tray uses the list's context menu as its own, so its open and
            // close events can be reported to the RibbonControl.
            if (RibbonControl != null)
            {
                ContextMenu = rpl.ContextMenu;
                if (ContextMenu != null)
                {
                    ContextMenu.Opened += OnContextMenuOpened;
                    ContextMenu.Closed += OnContextMenuClosed;
                }
            }
            else
            {
                // Outside a ribbon, no open or close events are reported, so the list's menu is
                // removed.
                rpl.ContextMenu = null;
            }
        }

        #endregion

        #region Others

        static RibbonPanelTray()
        {
            // Makes the default style keyed on RibbonPanelTray apply to this control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonPanelTray),
                                    new FrameworkPropertyMetadata(typeof(RibbonPanelTray)));
        }

        private static void OnOrientationChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonPanelTray ribPanelTray = obj as RibbonPanelTray;
            if (ribPanelTray != null)
            {
                ribPanelTray.OnOrientationChanged(args);
            }
        }

        private void OnOrientationChanged(DependencyPropertyChangedEventArgs args)
        {
            // The new value is read from the property itself, so the event arguments are not
            // needed.
            RibbonUtil.UnreferencedParameter(args);

            RibbonPanelControl.SetPanelOrientation(this, Orientation);
        }

        private void OnContextMenuOpened(object sender, RoutedEventArgs e)
        {
            ContextMenu cm = sender as ContextMenu;
            if (cm != null && RibbonControl != null)
            {
                // The menu is reported with target PanelFrame and no further item context.
                RibbonControl.FireContextMenuOpened(this, cm, RibbonContextMenuTarget.PanelFrame, null, null, null);
            }
        }

        private void OnContextMenuClosed(object sender, RoutedEventArgs e)
        {
            ContextMenu cm = sender as ContextMenu;
            if (cm != null && RibbonControl != null)
            {
                RibbonControl.FireContextMenuClosed(this, cm);
            }
        }
        #endregion
    }
}
