/*
 * Implements the templated WPF control that draws one ribbon panel. It looks up and caches named
 * parts of its template, holds collapse, title and first-image state as dependency properties, and
 * hosts the panel's slide-out popup. Presses on the outer border outside the panel view raise a
 * bubbling BeginDrag once the system drag distance is passed. Hovering the title bar or the
 * collapsed toggle starts an 800 ms timer that opens the slide-out if the cursor is still inside.
 * A right press builds a context menu on first use, and the right button release sets its Add to
 * QAT entries from the clicked item's data context. OnApplyTemplate must run first, because it
 * wires the hover and drag handlers and finds the popup and collapsed toggle button.
 */
namespace EvnoTec.Private.Windows
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Threading;
    using EvnoTec.Internal.Windows;
    using EvnoTec.Windows;
    using EvnoTec.Windows.Common;
    using EvnoTec.Windows.ToolBars;
    /// <summary>
    /// The code checks each of these named parts for null after looking it up, so a template that
    /// leaves one out turns off the feature tied to it instead of failing. SlideoutTitleBar is
    /// reached through the cached PanelTitleBar property, MainPanelViewBorder is both the drag
    /// source and the host of the context menu, and PanelSlideoutPopup and
    /// CollapsedPanelToggleButton are found again each time a template is applied.
    /// </summary>
    [TemplatePart(Name = "SlideoutTitleBar", Type = typeof(PanelTitleBar))]
    [TemplatePart(Name = "MainRadioButtonPanel", Type = typeof(RibbonRadioButtonGroupControl))]
    [TemplatePart(Name = "CollapsedPanelToggleButton", Type = typeof(ToggleButton))]
    [TemplatePart(Name = "PanelSlideoutPopup", Type = typeof(Popup))]
    [TemplatePart(Name = "PanelContextMenu", Type = typeof(ContextMenu))]
    [TemplatePart(Name = "MainPanelViewBorder", Type = typeof(Border))]
    public class RibbonPanelControl : Control, INotifyPropertyChanged, ICommandTarget
    {
        #region Routed event
        /// <summary>
        /// Bubbles up from this control when a press on the drag source has moved past the system
        /// drag distance. Its arguments carry the point where the button went down, relative to
        /// this control, rather than the current mouse position.
        /// </summary>
        public static readonly RoutedEvent BeginDragEvent = EventManager.RegisterRoutedEvent(
            "BeginDrag", RoutingStrategy.Bubble, typeof (EventHandler<BeginDragEventArgs>),
            typeof (RibbonPanelControl));

        /// <summary>
        /// Changing the panel remeasures this control and its parent and, through
        /// OnPanelPropertyChanged, recomputes FirstItemImage from the new panel's items.
        /// </summary>
        public static readonly DependencyProperty PanelProperty = DependencyProperty.Register("Panel",
            typeof (RibbonPanel), typeof (RibbonPanelControl),
            new FrameworkPropertyMetadata(null,
                                          FrameworkPropertyMetadataOptions.AffectsMeasure |
                                          FrameworkPropertyMetadataOptions.AffectsArrange |
                                          FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                          FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                          OnPanelPropertyChanged));


        /// <summary>
        /// Only stored here, with a remeasure of this control and its parent on change. Nothing in
        /// this class reads or writes it except its CLR wrapper.
        /// </summary>
        internal static readonly DependencyProperty IsCollapsedByResizingProperty =
            DependencyProperty.Register("IsCollapsedByResizing", typeof (bool), typeof (RibbonPanelControl),
                                        new FrameworkPropertyMetadata(false,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure));

        /// <summary>
        /// Unlike IsCollapsedByResizing, this has a change callback: switching to true closes a
        /// pinned slide-out and picks an image for the collapsed button.
        /// </summary>
        internal static readonly DependencyProperty IsCollapsedNowProperty =
            DependencyProperty.Register("IsCollapsedNow", typeof (bool), typeof (RibbonPanelControl),
                                        new FrameworkPropertyMetadata(false,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure,
                                                                      OnIsCollasedNowChanged));

        internal static readonly DependencyProperty IsHiddenToPanelTitleProperty =
            DependencyProperty.Register("IsHiddenToPanelTitle", typeof (bool), typeof (RibbonPanelControl),
                                        new FrameworkPropertyMetadata(false,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure));

        /// <summary>
        /// Registered with the nullable bool type and a default of false, while its CLR wrapper
        /// reads and writes it as a plain bool.
        /// </summary>
        internal static readonly DependencyProperty CanCollapseProperty =
            DependencyProperty.Register("CanCollapse", typeof (bool?), typeof (RibbonPanelControl),
                                        new FrameworkPropertyMetadata(false,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure));

        /// <summary>
        /// Registered with FrameworkElement as owner and marked Inherits, so a value set on a panel
        /// control flows down to every element in its subtree. GetPanelOrientation and
        /// SetPanelOrientation serve as the attached-property accessors.
        /// </summary>
        internal static readonly DependencyProperty PanelOrientationProperty =
            DependencyProperty.Register("PanelOrientation", typeof (Orientation), typeof (FrameworkElement),
                                        new FrameworkPropertyMetadata(Orientation.Horizontal,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure |
                                                                      FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Also an inherited FrameworkElement-owned value, so template elements deep inside the
        /// panel can read where the title bar is docked. It defaults to the bottom edge.
        /// </summary>
        internal static readonly DependencyProperty PanelTitleBarDockProperty =
            DependencyProperty.Register("PanelTitleBarDock", typeof (PanelTitleBarDock), typeof (FrameworkElement),
                                        new FrameworkPropertyMetadata(PanelTitleBarDock.Bottom,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure |
                                                                      FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Inherited like the two properties above it, and defaults to true, so the title shows
        /// unless an ancestor sets it to false.
        /// </summary>
        internal static readonly DependencyProperty IsPanelTitleVisibleProperty =
            DependencyProperty.Register("IsPanelTitleVisible", typeof (bool), typeof (FrameworkElement),
                                        new FrameworkPropertyMetadata(true,
                                                                      FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                      FrameworkPropertyMetadataOptions.
                                                                          AffectsParentMeasure |
                                                                      FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Plain state with no layout flags. The control itself only declares it, and the value is
        /// expected to be set from outside, since nothing here assigns it.
        /// </summary>
        internal static readonly DependencyProperty IsFirstVisiblePanelProperty =
            DependencyProperty.Register("IsFirstVisiblePanel", typeof (bool), typeof (RibbonPanelControl),
                                        new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Filled by UpdateFirstItemImage from the panel's items. Changing it only triggers a
        /// re-render, not a new layout pass.
        /// </summary>
        internal static readonly DependencyProperty FirstItemImageProperty =
            DependencyProperty.Register("FirstItemImage", typeof (ImageSource), typeof (RibbonPanelControl),
                                        new FrameworkPropertyMetadata(null,
                                                                      FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion

        #region Constructors

        static RibbonPanelControl()
        {
            // Points the control at the default style keyed by its own type, so its look comes
            // from the generic theme resources.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (RibbonPanelControl),
                                                     new FrameworkPropertyMetadata(typeof (RibbonPanelControl)));
            // Lets the shared command infrastructure treat every instance of this type as a
            // command target. The instance members at the bottom of the class forward those calls
            // to the owning RibbonControl.
            InternalCommands.RegisterGenericCommandTarget(typeof (RibbonPanelControl));
        }

        public RibbonPanelControl()
        {
            // Reads the brush from the shared component resources at construction time. A later
            // change to that resource entry does not reach controls that already exist.
            Background = (Brush) ComponentManager.Resources["RibbonPanelBackgroundBrush"];
            IsEnabledChanged += OnRibbonPanelControlIsEnabledChanged;
            IsVisibleChanged += OnRibbonPanelControlIsVisibleChanged;

            // Unloading stops the hover timer, so a pending slide-out cannot open on a control
            // that has left the tree.
            Unloaded += OnRibbonPanelControlUnloaded;
        }

        #endregion

        #region Public event

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public members

        /// <summary>
        /// The panel model this control renders. Most behaviour here returns early while it is
        /// null, including the template wiring in OnApplyTemplate.
        /// </summary>
        public RibbonPanel Panel
        {
            get { return (RibbonPanel) GetValue(PanelProperty); }
            set { SetValue(PanelProperty, value); }
        }

        internal PanelTitleBar PanelTitleBar
        {
            get
            {
                // Each template child is looked up once per applied template and cached. A null result is not cached,
                // so the lookup is retried on the next access.
                return CurPanelTitleBar ??
                       (CurPanelTitleBar =
                        RibbonUtil.GetTemplatedChildByName(this, "SlideoutTitleBar") as PanelTitleBar);
            }
        }

        /// <summary>
        /// Searched inside the title bar's own template rather than this control's, so it depends
        /// on PanelTitleBar having been resolved first.
        /// </summary>
        internal FrameworkElement PanelTitleBarTextDockPanel
        {
            get
            {
                return CurPanelTitleBarTextDockPanel ??
                       (CurPanelTitleBarTextDockPanel =
                        RibbonUtil.GetTemplatedChildByName(PanelTitleBar, "PanelTitleBarDockPanel"));
            }
        }

        /// <summary>
        /// Like the dock panel above, this is a part of the title bar's template, cached until the
        /// next OnApplyTemplate clears it.
        /// </summary>
        internal TextBlock PanelTitleBarTextBlock
        {
            get
            {
                return CurPanelTitleBarTextBlock ??
                       (CurPanelTitleBarTextBlock =
                        RibbonUtil.GetTemplatedChildByName(PanelTitleBar, "PanelTitleBarText") as TextBlock);
            }
        }

        internal FrameworkElement PanelViewOuterBorder
        {
            get
            {
                return CurPanelViewOuterBorder ??
                       (CurPanelViewOuterBorder = RibbonUtil.GetTemplatedChildByName(this, "MainPanelViewBorder"));
            }
        }

        /// <summary>
        /// Found by searching descendants for the first element of type PanelView instead of by
        /// name. The drag handlers use it to ignore presses that land on panel content.
        /// </summary>
        internal PanelView PanelView
        {
            get
            {
                return CurPanelView ??
                       (CurPanelView = RibbonUtil.GetDescendantByType(this, typeof (PanelView)) as PanelView);
            }
        }

        /// <summary>
        /// Returns null while no panel is assigned, and otherwise the panel's own tab, which can
        /// still be null.
        /// </summary>
        public RibbonTab Tab
        {
            get
            {
                if (Panel == null)
                {
                    return null;
                }
                return Panel.Tab;
            }
        }

        /// <summary>
        /// Private CLR wrapper over the routed event, so only code in this class can attach
        /// handlers through it. Outside listeners subscribe with AddHandler on BeginDragEvent.
        /// </summary>
        private event RoutedEventHandler BeginDrag
        {
            add { AddHandler(BeginDragEvent, value); }
            remove { RemoveHandler(BeginDragEvent, value); }
        }
        #endregion

        #region Private properties

        /// <summary>
        /// The point where the left button went down on the drag source. A value of (0,0) means no
        /// press is recorded, and only a point with a positive X or Y arms drag detection.
        /// </summary>
        internal Point LButtonDownPoint { get; private set; }
        /// <summary>
        /// Backing caches for the template-part properties above. OnApplyTemplate resets them all
        /// to null so that parts of an old template are never reused.
        /// </summary>
        internal PanelTitleBar CurPanelTitleBar { get; private set; }
        internal FrameworkElement CurPanelViewOuterBorder { get; private set; }
        internal FrameworkElement CurPanelTitleBarTextDockPanel { get; private set; }
        internal TextBlock CurPanelTitleBarTextBlock { get; private set; }
        internal PanelView CurPanelView { get; private set; }

        #endregion

        #region Override methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Cleared before the Panel null check, so the caches are reset even when the rest of
            // the template wiring is skipped.
            CurPanelTitleBar = null;
            CurPanelTitleBarTextDockPanel = null;
            CurPanelTitleBarTextBlock = null;
            CurPanelViewOuterBorder = null;
            CurPanelView = null;

            if (Panel == null)
            {
                return;
            }

            // A new template drops any slide-out state tied to the old visuals, so the panel is
            // unpinned and its popup closed before anything is wired again.
            Panel.UnpinAndCloseSlideOut();

            if (Panel.Source != null)
            {
                Panel.Source.UpdateGroupLocation();
            }

            ControlTemplate template = Template;
            if (template == null)
            {
                return;
            }

            // Only the outer border gets the drag handlers, and the handlers themselves ignore
            // presses over the panel view or the popup.
            AddDragSource("MainPanelViewBorder");

            PanelPopup = template.FindName("PanelSlideoutPopup", this) as Popup;
            CollapsedPanelButton = template.FindName("CollapsedPanelToggleButton", this) as ToggleButton;

            // Hover-to-open is wired only for panels docked in a ribbon. Floating panels, and
            // controls with no RibbonControl ancestor, never open the slide-out from a hover.
            if (RibbonControl != null && !Panel.IsFloating)
            {
                // Prefers the slide-out toggle inside the title bar and falls back to the title
                // bar's main border. Whichever is found starts the hover timer when the mouse
                // enters it.
                FrameworkElement inner = RibbonUtil.GetTemplatedChildByName(PanelTitleBar, "SlideOutToggleButton");

                if (inner == null)
                {
                    inner = RibbonUtil.GetTemplatedChildByName(PanelTitleBar, "MainBorder") as Border;
                }
                if (inner != null)
                {
                    inner.MouseEnter += OnMainPanelTitleBarMouseEnter;
                }

                if (CollapsedPanelButton != null)
                {
                    CollapsedPanelButton.MouseEnter += OnCollapsedPanelButtonMouseEnter;
                    CollapsedPanelButton.MouseLeave += OnCollapsedPanelButtonMouseLeave;
                }
            }
        }

        /// <summary>
        /// Exposes the control to UI Automation through the ribbon-specific peer type.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new RibbonControlAutomationPeer(this);
        }

        /// <summary>
        /// When the panel is pinned and its slide-out is open, a click on the panel raises the
        /// popup's native window to the top of the z-order. The popup window's handle is taken from
        /// the HwndSource that hosts the popup content.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            if (Panel != null)
            {
                if (Panel.IsPinned)
                {
                    if (PanelPopup != null && PanelPopup.IsOpen)
                    {
                        var hwnd = PresentationSource.FromVisual(PanelPopup.Child) as HwndSource;
                        if (hwnd != null)
                        {
                            NativeMethods.BringWindowToTop(hwnd.Handle);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets up the context menu for the element that was right-clicked. It records what was hit
        /// and shows or hides the two Add to QAT entries, and the menu itself is built earlier in
        /// OnPreviewMouseRightButtonDown.
        /// </summary>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);

            if (RibbonPanelContextMenu == null)
            {
                return;
            }

            // Clears the targets left over from the previous click first, so that a click on empty
            // panel space cannot act on an item chosen earlier.
            ContextMenuTargetItem = null;
            ContextMenuGroupTargetItem = null;
            
            RibbonPanelContextMenuTarget = RibbonContextMenuTarget.None;

            if (RibbonControl == null)
            {
                return;
            }
            RibbonPanelContextMenuTarget = RibbonContextMenuTarget.Panel;
            

            FrameworkElement source = e.OriginalSource as FrameworkElement;            
            // The item under the pointer is taken from the DataContext of the element that got the
            // original click. Any element whose data context is not a RibbonItem counts as a click
            // on the panel itself.
            ContextMenuTargetItem = source != null ? source.DataContext as RibbonItem : null;

            if (ContextMenuTargetItem != null)
            {
                RibbonPanelContextMenuTarget = RibbonContextMenuTarget.Item;

                if (AddToQatMenuItem == null)
                {
                    return;
                }

                QuickAccessToolBarSource toolbar = ComponentManager.QuickAccessToolBar;

                // The item entry is hidden unless every condition holds: the host is the main
                // ribbon, the item supports the toolbar host, the panel and its source exist, the
                // item is not the panel's dialog launcher, and the quick access toolbar exists and
                // is visible.
                AddToQatMenuItem.Visibility = (RibbonPanelContextMenuTarget != RibbonContextMenuTarget.Item || !RibbonControl.IsMainRibbon ||
                                              !ContextMenuTargetItem.SupportedHostControls.HasFlag(RibbonItemHostControls.ToolBar)||
                                              (Panel == null) || (Panel.Source == null) || ContextMenuTargetItem == Panel.Source.DialogLauncher ||
                                              (toolbar == null) || (!toolbar.IsVisible))
                                                  ? Visibility.Collapsed
                                                  : Visibility.Visible;

                bool hasTool = false;
                if (toolbar != null && toolbar.Items.IndexOf(ContextMenuTargetItem) >= 0)
                {
                    hasTool = true;
                }
                // Visibility and enablement are decided separately. An item already on the
                // toolbar, or one that does not allow toolbar placement, still shows the entry but
                // disabled.
                AddToQatMenuItem.IsEnabled = ContextMenuTargetItem.AllowInToolBar && !hasTool;

                // If the click landed inside a radio button group, that group becomes a second
                // target so it can be added to the toolbar as a whole. Otherwise the group entry
                // is hidden.
                var radioGroupPanel = RibbonUtil.GetAncestor(source, typeof(RadioButtonGroupPanel)) as RadioButtonGroupPanel;
                if (radioGroupPanel != null)
                {
                    ContextMenuGroupTargetItem = radioGroupPanel.DataContext as RibbonRadioButtonGroup;
                }
                else if (AddGroupToQatMenuItem != null)
                {
                    AddGroupToQatMenuItem.Visibility = Visibility.Collapsed;
                }

                if (ContextMenuGroupTargetItem != null && AddGroupToQatMenuItem != null)
                {
                    // Same conditions as for the single item, minus the dialog-launcher test,
                    // applied to the enclosing radio group.
                    AddGroupToQatMenuItem.Visibility = (RibbonPanelContextMenuTarget != RibbonContextMenuTarget.Item ||
                                                        !RibbonControl.IsMainRibbon ||
                                                        !ContextMenuGroupTargetItem.SupportedHostControls.HasFlag(RibbonItemHostControls.ToolBar) ||
                                                        (Panel == null) || (Panel.Source == null) || (toolbar == null) ||
                                                        (!toolbar.IsVisible))
                                                           ? Visibility.Collapsed
                                                           : Visibility.Visible;

                    hasTool = false;
                    if (toolbar != null && toolbar.Items.IndexOf(ContextMenuGroupTargetItem) >= 0)
                    {
                        hasTool = true;
                    }
                    AddGroupToQatMenuItem.IsEnabled = ContextMenuGroupTargetItem.AllowInToolBar && !hasTool;
                }
            }
            else
            {
                // A click that hits no RibbonItem hides both entries, so only the submenus stay
                // visible.
                if (AddToQatMenuItem != null)
                {
                    AddToQatMenuItem.Visibility = Visibility.Collapsed;
                }

                if (AddGroupToQatMenuItem != null)
                {
                    AddGroupToQatMenuItem.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Builds a new menu on every call. It is called only when the border has no context menu
        /// yet, so each control normally builds its menu once and keeps it.
        /// </summary>
        private void GenerateContextMenu()
        {
            RibbonPanelContextMenu = new ContextMenu();
            RibbonPanelContextMenu.Style = RibbonUtil.GetGenericResourceStrict("ContextMenu_S") as Style;
            RibbonPanelContextMenu.ItemContainerStyleSelector = RibbonUtil.GetGenericResourceStrict("RibbonContextMenuItemStyleSelector") as StyleSelector;
            
            // The entry starts collapsed and becomes visible only when OnMouseRightButtonUp finds
            // a suitable item. The group entry below follows the same rule.
            AddToQatMenuItem = new MenuItem();
            AddToQatMenuItem.Header = LocalizeRibbonText.Instance["ID_RB4987"];
            AddToQatMenuItem.Visibility = Visibility.Collapsed;
            AddToQatMenuItem.CommandParameter = "ID_AddToQAT";
            AddToQatMenuItem.Click += OnAddToQatMenuItemClick;

            AddGroupToQatMenuItem = new MenuItem();
            AddGroupToQatMenuItem.Header = "Add Group to QAT";
            AddGroupToQatMenuItem.Visibility = Visibility.Collapsed;
            AddGroupToQatMenuItem.CommandParameter = "ID_AddGroupToQAT";
            AddGroupToQatMenuItem.Click += OnAddGroupToQatMenuItemClick;

            // Controls hosted in a ToolboxControl leave out the Tabs submenu, so their menu has
            // only the two Add to QAT entries and Panels.
            if (!(RibbonControl is ToolboxControl)) {
                //create sub tab item menu
                var tabItem = new MenuItem();
                tabItem.Header = LocalizeRibbonText.Instance["ID_RB4974"]; // Tabs
                tabItem.CommandParameter = "ID_Tabs";
                tabItem.Template = RibbonUtil.GetGenericResourceStrict("SubmenuHeader_T") as ControlTemplate;
                tabItem.ItemTemplate = RibbonUtil.GetGenericResourceStrict("TabMenuItem_T") as DataTemplate;
                tabItem.ItemContainerStyle = RibbonUtil.GetGenericResourceStrict("MenuItemTab_S") as Style;
                // The Tabs submenu lists the ribbon's MainTabs view through a binding, so it
                // reflects the tab collection when the menu opens rather than a copy taken now.
                var tabBinding = new Binding("MainTabs.View") { Source = RibbonControl };
                tabItem.SetBinding(ItemsControl.ItemsSourceProperty, tabBinding);
                tabItem.MinWidth = 150;
                RibbonPanelContextMenu.Items.Add(tabItem);
            }

            //create sub panel item menu
            var panelItem = new MenuItem();
            panelItem.Header = LocalizeRibbonText.Instance["ID_RB4975"]; // Panels
            panelItem.CommandParameter = "ID_Panels";
            panelItem.Template = RibbonUtil.GetGenericResourceStrict("SubmenuHeader_T") as ControlTemplate;
            panelItem.ItemTemplate = RibbonUtil.GetGenericResourceStrict("PanelMenuItem_T") as DataTemplate;
            panelItem.ItemContainerStyle =  RibbonUtil.GetGenericResourceStrict("RibbonMenuItemPanel_S") as Style;
            // Lists the Panels of the RibbonControl's ActiveTab, using the panel menu item
            // template and style.
            var panelBinding = new Binding("Panels") { Source = RibbonControl.ActiveTab };
            panelItem.SetBinding(ItemsControl.ItemsSourceProperty, panelBinding);
            panelItem.MinWidth = 150;

            // create main menu
            RibbonPanelContextMenu.Items.Add(AddToQatMenuItem);
            RibbonPanelContextMenu.Items.Add(AddGroupToQatMenuItem);
            RibbonPanelContextMenu.Items.Add(panelItem);

            
        }

        /// <summary>
        /// Runs before the right-button press reaches child elements, so the context menu exists
        /// and is attached to the border before WPF looks for a menu to open.
        /// </summary>
        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonDown(e);

            if (PanelViewOuterBorder == null)
            {
                return;
            }

            // Without a RibbonControl ancestor the border's menu is removed, so panels in other
            // hosts show no context menu.
            if (RibbonControl == null && PanelViewOuterBorder != null)
            {
                //Disable context menu for Toolbox and other control...
                PanelViewOuterBorder.ContextMenu = null;

                return;
            }

            // A border that already carries a menu is left alone. That keeps the menu, its Opened
            // and Closed handlers, and its entries from being created a second time.
            if (RibbonControl != null && PanelViewOuterBorder.ContextMenu == null)
            {
                GenerateContextMenu();
                if (RibbonPanelContextMenu != null)
                {
                    RibbonPanelContextMenu.Opened += OnContextMenuOpened;
                    RibbonPanelContextMenu.Closed += OnContextMenuClosed;

                    PanelViewOuterBorder.ContextMenu = RibbonPanelContextMenu;
                }
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Nudges the open popup's HorizontalOffset to -1 and back to 0. The two value changes make
        /// the popup recompute its position against its placement target, which setting the same
        /// value once would not do.
        /// </summary>
        internal void UpdatePopupPositions()
        {
            if (PanelPopup != null && PanelPopup.IsOpen)
            {
                PanelPopup.HorizontalOffset = -1;
                PanelPopup.HorizontalOffset = 0;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Static dependency-property callback that forwards to the instance method when the owner
        /// is a RibbonPanelControl.
        /// </summary>
        private static void OnIsCollasedNowChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var panelControl = obj as RibbonPanelControl;
            if (panelControl != null)
            {
                panelControl.OnIsCollasedNowChanged(args);
            }
        }

        /// <summary>
        /// Acts only on a change to true. A panel that becomes collapsed must not keep a pinned
        /// slide-out, and it needs an image for its collapsed button, so both are handled here.
        /// </summary>
        private void OnIsCollasedNowChanged(DependencyPropertyChangedEventArgs args)
        {
            object newValue = args.NewValue;
            if (newValue is bool && ((bool) newValue))
            {
                if (Panel != null && Panel.IsPinned)
                {
                    Panel.UnpinAndCloseSlideOut();
                }

                UpdateFirstItemImage();
            }
        }

        /// <summary>
        /// Walks the panel's items recursively and stops at the first one that yields an image.
        /// Example: for items A with no images, B with only Image, and C with LargeImage, the loop
        /// binds to B's Image and never reaches C. When nothing matches, the previous
        /// FirstItemImage is kept.
        /// </summary>
        private void UpdateFirstItemImage()
        {
            if (Panel == null || Panel.Source == null)
            {
                return;
            }

            foreach (RibbonItem item in Panel.Source.ItemsRecursive)
            {
                if (item.LargeImage != null)
                {
                    // A binding instead of a copied value, so the image follows the item's
                    // LargeImage as long as the binding engine sees its changes.
                    BindingOperations.SetBinding(this, FirstItemImageProperty,
                                                 new Binding("LargeImage") {Source = item});

                    break;
                }
                if(item.Image!=null)
                {
                    BindingOperations.SetBinding(this, FirstItemImageProperty,
                                                 new Binding("Image") { Source = item });

                    break;
                }
                // For a split button with no image of its own, the first child's LargeImage is
                // copied once as a local value rather than bound. This replaces any binding set
                // earlier on the property.
                var splitButton = item as RibbonSplitButton;
                if (splitButton != null && splitButton.Items.Count > 0)
                {
                    RibbonItem subItem = splitButton.Items[0];
                    if (subItem != null && subItem.LargeImage != null)
                    {
                        FirstItemImage = subItem.LargeImage;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the three preview handlers that make up drag detection to the named template
        /// element, if it exists.
        /// </summary>
        private void AddDragSource(string sName)
        {
            ControlTemplate template = Template;
            if (template != null)
            {
                var inner = template.FindName(sName, this) as FrameworkElement;
                if (inner != null)
                {
                    inner.PreviewMouseLeftButtonDown += OnDragSourcePreviewMouseLeftButtonDown;
                    inner.PreviewMouseLeftButtonUp += OnDragSourcePreviewMouseLeftButtonUp;
                    inner.PreviewMouseMove += OnDragSourcePreviewMouseMove;
                }
            }
        }

        /// <summary>
        /// Passes the target kind, the panel and the clicked item, as recorded on the right button
        /// release, to the owning RibbonControl so it can report the opening.
        /// </summary>
        private void OnContextMenuOpened(object sender, RoutedEventArgs e)
        {
            ContextMenu contextMenu = sender as ContextMenu;

            if (contextMenu != null && RibbonControl != null)
            {
                RibbonControl.FireContextMenuOpened(this, contextMenu, RibbonPanelContextMenuTarget, null, Panel, ContextMenuTargetItem);
            }
        }

        private void OnContextMenuClosed(object sender, RoutedEventArgs e)
        {
            ContextMenu contextMenu = sender as ContextMenu;
            if (contextMenu != null && RibbonControl != null)
            {
                RibbonControl.FireContextMenuClosed(this, contextMenu);
            }

            // After the close is reported the recorded targets are cleared, so the next opening
            // starts from RibbonContextMenuTarget.None.
            ContextMenuTargetItem = null;
            ContextMenuGroupTargetItem = null;

            RibbonPanelContextMenuTarget = RibbonContextMenuTarget.None;
        }

        /// <summary>
        /// Both click handlers act on the target recorded by OnMouseRightButtonUp. The group
        /// variant passes the radio group as a RibbonItem.
        /// </summary>
        private void OnAddToQatMenuItemClick(object sender, RoutedEventArgs e)
        {
            AddRibbonItemToQat(ContextMenuTargetItem);
        }

        private void OnAddGroupToQatMenuItemClick(object sender, RoutedEventArgs e)
        {
            AddRibbonItemToQat(ContextMenuGroupTargetItem);
        }

        /// <summary>
        /// Does nothing for a null item, an item that does not allow toolbar placement, a missing
        /// toolbar, or an item already in the toolbar, so repeated clicks never add duplicates. The
        /// added notification is raised only after Add succeeds.
        /// </summary>
        private void AddRibbonItemToQat(RibbonItem item)
        {
            if (item == null || !item.AllowInToolBar)
            {
                return;
            }

            QuickAccessToolBarSource toolbar = ComponentManager.QuickAccessToolBar;
            if (toolbar != null && toolbar.Items.IndexOf(item) < 0)
            {
                try
                {
                    toolbar.Items.Add(item);
                    ComponentManager.FireItemAddedToQuickAccessToolBar(RibbonItemHost.Ribbon, item, Panel, Tab);
                }
                catch (ArgumentException ex)
                {
                    // An ArgumentException from the toolbar's collection is shown to the user
                    // instead of propagating. The item is then not added and no notification is
                    // raised.
                    MessageBox.Show(ex.Message, "Invalid Operation", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        private void OnRibbonPanelControlUnloaded(object sender, RoutedEventArgs e)
        {
            if (PopMainPanelTimer != null)
            {
                PopMainPanelTimer.Stop();
            }
        }

        /// <summary>
        /// Copies the new enabled state onto the popup's content, so the slide-out is disabled
        /// together with the panel.
        /// </summary>
        private void OnRibbonPanelControlIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool newValue = (bool) e.NewValue;
            if (PanelPopup != null && PanelPopup.Child != null)
            {
                PanelPopup.Child.IsEnabled = newValue;
            }
        }

        private void OnRibbonPanelControlIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (Panel == null)
            {
                return;
            }

            // A pinned slide-out is hidden and shown together with the panel, so it does not stay
            // on screen after its panel disappears.
            bool newValue = (bool) e.NewValue;
            if (PanelPopup != null && Panel.IsPinned)
            {
                PanelPopup.Child.Visibility = !newValue
                                                  ? Visibility.Collapsed
                                                  : Visibility.Visible;
            }

            // Visibility changes can move which panel counts as first in the list, so the
            // enclosing RibbonPanelList recomputes it.
            var panelList = RibbonUtil.GetAncestor(this, typeof(RibbonPanelList)) as RibbonPanelList;
            if (panelList != null)
            {
                panelList.UpdateFirstVisiblePanel();
            }
        }

        /// <summary>
        /// Records the press point only for presses outside the panel view and the slide-out popup,
        /// so clicks on panel content never arm a drag.
        /// </summary>
        private void OnDragSourcePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.PanelView == null || !this.PanelView.IsMouseOver)
            {
                if (PanelPopup == null || !PanelPopup.IsMouseOver)
                {
                    LButtonDownPoint = e.GetPosition(this);
                }
            }
        }

        /// <summary>
        /// Releasing the button without a drag disarms detection by resetting the point to (0,0).
        /// </summary>
        private void OnDragSourcePreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.PanelView == null || !this.PanelView.IsMouseOver)
            {
                if (PanelPopup == null || !PanelPopup.IsMouseOver)
                {
                    ResetLButtonDownPoint();
                }
            }
        }

        private void OnDragSourcePreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (this.PanelView == null || !this.PanelView.IsMouseOver)
            {
                if (PanelPopup == null || !PanelPopup.IsMouseOver)
                {
                    // Needs the left button still down and an armed press point. The drag starts
                    // once either axis passes the system minimum drag distance. Example: a press
                    // at (10,5) and a move to (16,5) give a horizontal distance of 6, which starts
                    // a drag if the horizontal threshold is 4.
                    if ((e.LeftButton == MouseButtonState.Pressed))
                    {
                        if ((LButtonDownPoint.X > 0) || (LButtonDownPoint.Y > 0))
                        {
                            Point p = e.GetPosition(this);
                            //detect drag action
                            if (!IsDragging)
                            {
                                if ((Math.Abs(p.X - LButtonDownPoint.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                                    (Math.Abs(p.Y - LButtonDownPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
                                {
                                    // IsDragging is held true while the event is raised, so a
                                    // mouse move handled during the BeginDrag handlers cannot
                                    // start a second drag.
                                    IsDragging = true;

                                    var args = new BeginDragEventArgs(BeginDragEvent, this, LButtonDownPoint);
                                    RaiseEvent(args);

                                    IsDragging = false;
                                    // The press point is reset afterwards, so the next drag needs
                                    // a new press.
                                    ResetLButtonDownPoint();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ResetLButtonDownPoint()
        {
            LButtonDownPoint = new Point(0, 0);
        }

        /// <summary>
        /// Hit-tests this control at the given point and returns the hit element's DataContext as a
        /// RibbonItem, or null when nothing is hit or the data context is not a RibbonItem.
        /// </summary>
        private RibbonItem GetItemAtPoint(Point point)
        {
            RibbonItem targetItem = null;
            object hitObject = InputHitTest(point);
            if (hitObject != null)
            {
                var control = hitObject as FrameworkElement;
                if (control != null)
                {
                    object targetObject = control.DataContext;
                    targetItem = targetObject as RibbonItem;
                }
            }
            return targetItem;
        }

        /// <summary>
        /// The title bar opens the slide-out on hover only while the ribbon's auto-hide mode is
        /// HidePanel.
        /// </summary>
        private void OnMainPanelTitleBarMouseEnter(object sender, MouseEventArgs e)
        {
            if ((RibbonControl != null) && (RibbonControl.CurrentAutoHideMode == RibbonAutoHideMode.HidePanel))
            {
                if (Panel != null)
                {
                    PrepareToPopMainPanel();
                }
            }
        }

        private void OnCollapsedPanelButtonMouseEnter(object sender, MouseEventArgs e)
        {
            if (RibbonControl != null)
            {
                // The collapsed button opens on hover either in CollapsePanels auto-hide mode or
                // when this panel is collapsed now.
                if (RibbonControl.CurrentAutoHideMode == RibbonAutoHideMode.CollapsePanels || IsCollapsedNow)
                {
                    if (Panel != null)
                    {
                        PrepareToPopMainPanel();
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the button before the timer fires cancels the pending opening.
        /// </summary>
        private void OnCollapsedPanelButtonMouseLeave(object sender, MouseEventArgs e)
        {
            if (PopMainPanelTimer != null)
            {
                if (PopMainPanelTimer.IsEnabled)
                {
                    PopMainPanelTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Returns without doing anything when there is no panel or when NativeMethods.GetFocus
        /// reports IntPtr.Zero.
        /// </summary>
        private void PrepareToPopMainPanel()
        {
            if (Panel == null || NativeMethods.GetFocus() == IntPtr.Zero)
            {
                return;
            }

            // When another slide-out is already open there is no delay: this one opens at once if
            // that one can close now, and otherwise nothing happens and no timer is started.
            if (RibbonSlideOutPanelPopup.OpenPopup != null)
            {
                //Pop only when slideoutpopup is able to close.
                if (RibbonSlideOutPanelPopup.OpenPopup.CanCloseNow)
                {
                    OpenPanelPopup();
                }
                return;
            }
            //PopMainPanelTimer is used to trigger the popup after mouse rest in one place for a while.
            if (PopMainPanelTimer == null)
            {
                // Created on first use and reused afterwards. The tick handler stops it, so it
                // fires once for each Start.
                PopMainPanelTimer = new DispatcherTimer();
                int delay = 800;
                PopMainPanelTimer.Interval = new TimeSpan(0, 0, 0, 0, delay);
                PopMainPanelTimer.Tick += PopMainPanelTimer_Tick;
            }
            PopMainPanelTimer.Start();
        }

        private void PopMainPanelTimer_Tick(object sender, EventArgs e)
        {
            // Opens before stopping. OpenPanelPopup checks the cursor again, so a pointer that
            // left during the 800 ms delay prevents the opening.
            OpenPanelPopup();

            if (PopMainPanelTimer != null)
            {
                PopMainPanelTimer.Stop();
            }
        }

        /// <summary>
        /// Only opens while the cursor position is inside this control's bounds. Another open
        /// slide-out is closed first when it reports it can close now, and this popup opens even if
        /// that one stays open.
        /// </summary>
        private void OpenPanelPopup()
        {
            if (IsCursorInside())
            {
                if (PanelPopup != null)
                {
                    if (RibbonSlideOutPanelPopup.OpenPopup != null)
                    {
                        if (RibbonSlideOutPanelPopup.OpenPopup != PanelPopup)
                        {
                            if (RibbonSlideOutPanelPopup.OpenPopup.CanCloseNow)
                            {
                                RibbonSlideOutPanelPopup.OpenPopup.IsOpen = false;
                            }
                        }
                    }

                    // The control takes focus before its popup opens.
                    Focus();
                    PanelPopup.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Compares the current cursor position from RibbonUtil against this control's area.
        /// </summary>
        private bool IsCursorInside()
        {
            return RibbonUtil.Contains(this, RibbonUtil.GetCursorPosition());
        }

        #endregion

        /// <summary>
        /// Raises PropertyChanged for the given name when there are subscribers.
        /// </summary>
        protected internal void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Static dependency-property callback that forwards to the instance method when the owner
        /// is a RibbonPanelControl.
        /// </summary>
        private static void OnPanelPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var panelControl = obj as RibbonPanelControl;
            if (panelControl != null)
            {
                panelControl.OnPanelChanged();
            }
        }

        /// <summary>
        /// A new panel brings new items, so the collapsed-button image is chosen again from them.
        /// </summary>
        private void OnPanelChanged()
        {
            UpdateFirstItemImage();
        }

        // Internal properties
        internal Orientation PanelOrientation
        {
            // Reads the inherited attached value on this control, which may have been set on an
            // ancestor.
            get { return GetPanelOrientation(this); }
        }

        /// <summary>
        /// Set from the template in OnApplyTemplate. It is null when the template has no such
        /// toggle button, and then the collapsed hover handlers are not attached.
        /// </summary>
        internal ToggleButton CollapsedPanelButton { get; set; }
        
        #region Context menu part
        /// <summary>
        /// The slide-out popup from the template. Pinning, visibility, enablement and hover-open
        /// all act on it and do nothing while it is null.
        /// </summary>
        internal Popup PanelPopup { get; set; }

        internal ContextMenu RibbonPanelContextMenu { get; set; }
        
        /// <summary>
        /// Records what the last right-click hit: None, the panel, or an item. It is reported when
        /// the menu opens and reset when it closes.
        /// </summary>
        internal RibbonContextMenuTarget RibbonPanelContextMenuTarget { get; set; }

        internal RibbonRadioButtonGroup ContextMenuGroupTargetItem { get; set; }

        internal MenuItem AddGroupToQatMenuItem { get; set; }

        internal RibbonItem ContextMenuTargetItem { get; set; }

        internal MenuItem AddToQatMenuItem { get; set; }
        #endregion
        /// <summary>
        /// True only while BeginDrag is being raised.
        /// </summary>
        internal bool IsDragging { get; set; }
        internal DispatcherTimer PopMainPanelTimer { get; set; }

        /// <summary>
        /// Not cached: each access searches for the parent ribbon again, so a method that reads it
        /// several times does several searches, and the result can differ after the control is
        /// moved.
        /// </summary>
        public RibbonControl RibbonControl
        {
            get { return RibbonControl.GetParentRibbonControl(this); }
        }

        #region Attach properties
        /// <summary>
        /// Static accessors for the inherited orientation, title-dock and title-visibility values,
        /// usable on any FrameworkElement in the panel's subtree.
        /// </summary>
        internal static Orientation GetPanelOrientation(FrameworkElement elem)
        {
            return (Orientation)elem.GetValue(PanelOrientationProperty);
        }

        internal static void SetPanelOrientation(FrameworkElement elem, Orientation value)
        {
            elem.SetValue(PanelOrientationProperty, value);
        }

        internal static PanelTitleBarDock GetPanelTitleBarDock(FrameworkElement elem)
        {
            return (PanelTitleBarDock)elem.GetValue(PanelTitleBarDockProperty);
        }

        internal static void SetPanelTitleBarDock(FrameworkElement elem, PanelTitleBarDock value)
        {
            elem.SetValue(PanelTitleBarDockProperty, value);
        }

        internal static bool GetIsPanelTitleVisible(FrameworkElement elem)
        {
            return (bool)elem.GetValue(IsPanelTitleVisibleProperty);
        }

        internal static void SetIsPanelTitleVisible(FrameworkElement elem, bool value)
        {
            elem.SetValue(IsPanelTitleVisibleProperty, value);
        }

        public bool IsCollapsedByResizing
        {
            get { return (bool)GetValue(IsCollapsedByResizingProperty); }
            set { SetValue(IsCollapsedByResizingProperty, value); }
        }
        public bool IsCollapsedNow
        {
            get { return (bool)GetValue(IsCollapsedNowProperty); }
            set { SetValue(IsCollapsedNowProperty, value); }
        }

        public bool IsFirstVisiblePanel
        {
            get { return (bool)GetValue(IsFirstVisiblePanelProperty); }
            set { SetValue(IsFirstVisiblePanelProperty, value); }
        }
        public bool IsHiddenToPanelTitle
        {
            get { return (bool)GetValue(IsHiddenToPanelTitleProperty); }
            set { SetValue(IsHiddenToPanelTitleProperty, value); }
        }
        /// <summary>
        /// Casts the stored bool? to bool.
        /// </summary>
        public bool CanCollapse
        {
            get { return (bool)GetValue(CanCollapseProperty); }
            set { SetValue(CanCollapseProperty, value); }
        }

        public ImageSource FirstItemImage
        {
            get { return (ImageSource)GetValue(FirstItemImageProperty); }
            set { SetValue(FirstItemImageProperty, value); }
        }
        #endregion

        #region ICommandTarget Members

        /// <summary>
        /// Command handling is delegated to the owning RibbonControl. Without one, or when it is
        /// not an ICommandTarget, the handler is null.
        /// </summary>
        ICommand ICommandTarget.CommandHandlerInternal
        {
            get
            {
                var target = RibbonControl as ICommandTarget;
                return target != null ? target.CommandHandlerInternal : null;
            }
        }

        /// <summary>
        /// Forwards the pre-execute notification to the owning RibbonControl when it is a command
        /// target, and otherwise ignores it.
        /// </summary>
        void ICommandTarget.OnPreviewExecute(object param)
        {
            var target = RibbonControl as ICommandTarget;
            if (target != null)
            {
                target.OnPreviewExecute(param);
            }
        }

        #endregion
    }
}
