/*
 * Implements a WPF ribbon control that owns a collection of tabs, splits them through filtered
 * collection views into main tabs and merged contextual tabs, and keeps at most one tab marked
 * active. Changes to dependency properties such as ActiveTab, Dock, AutoHideMode and LockMode
 * arrive through static callbacks that forward to instance handlers. Those handlers update
 * attached panel settings, raise PropertyChanged for derived read-only properties and close open
 * slide-outs. Floating panels are reconciled in UpdateFloatingPanels, which groups the floating
 * panels of all tabs into RibbonPanelFrame windows by FloatingGroup, creating and closing frames
 * as needed, while SuspendPanelUpdate and ResumePanelUpdate bracket batches of changes. Layout and
 * auto-hide settings are written to and read from an XmlFiler held in State: Unloaded and
 * SaveState capture it, and Loaded and LoadState apply it.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Automation;
using EvnoTec.Internal.Windows;
using EvnoTec.Private.Windows;
using EvnoTec.Windows.ToolBars;
using System.Windows.Data;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Windows.Interop;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.IO.Compression;
using System.Windows.Threading;

namespace EvnoTec.Windows
{
    /// <summary>
    /// Tabs is the XAML content property, so tab elements written inside the control are added to
    /// the tab collection. The plain CLR properties below are backed by fields and announce their
    /// changes through INotifyPropertyChanged rather than the dependency property system.
    /// </summary>
    [ContentProperty("Tabs")]
    [PublicApi]
    public class RibbonControl : System.Windows.Controls.Control, INotifyPropertyChanged, ICommandTarget, IPersistentObjectSource
    {

        #region Private Data
        /// <summary>
        /// Host window supplied from outside. The HostWindow setter subscribes to its Moved and
        /// HostSizeChanged events, whose handlers close slide-outs and nudge the popup panel bar to
        /// follow the host.
        /// </summary>
        private EvnoTec.Internal.Windows.IRibbonControlHostWindow mHostWindow = null;
        private bool mbIsPanelEnabled = true;
        private bool mbIsTabSwitchingEnabled = true;
        /// <summary>
        /// When false, ShowFloatingPanels turns every show request into a hide, so floating frames
        /// stay hidden even while the ribbon itself is visible.
        /// </summary>
        private bool mbAreFloatingPanelsVisible = true;
        /// <summary>
        /// When true, an auto-hide mode switch refreshes MainTabs.View so its items are
        /// regenerated; when false the current view items are kept across the switch.
        /// </summary>
        private bool mbDiscardCacheOnAutoHideModeChange = true;
        /// <summary>
        /// Flat list of every panel currently floating in any tab, kept in step by
        /// UpdateFloatingPanels. FloatingPanelsReadOnly wraps this same list, so readers of
        /// FloatingPanels see later changes without a new wrapper.
        /// </summary>
        internal RibbonPanelCollection FloatingPanelsCollection { get; set; } = new RibbonPanelCollection();
        /// <summary>
        /// Cache for IsHostedInWPFWindow: null until the first lookup walks the logical parents,
        /// then returned as is on every later call.
        /// </summary>
        internal Nullable<bool> mbIsHostedInWPFWindow;
        private bool mbIsTruncated = false;
        /// <summary>
        /// Read by CurrentAutoHideMode; while false a vertical ribbon reports
        /// RibbonAutoHideMode.None whatever AutoHideMode holds. The property setter throws once the
        /// control is loaded.
        /// </summary>
        private bool mbIsAutoHideEnabledInVerticalOrientation = false;
        /// <summary>
        /// Set to true by ResetHeight; no code in this class sets it back to false.
        /// </summary>
        private bool mbNeedToResetHeight;
        private bool mbIsRibbonCollapseBtnDisplayed = true;
        /// <summary>
        /// Rule that decides which modes SwitchToNextAutoHideMode steps through and which menu item
        /// UpdateAutoHideRuleCheckedItem checks; CycleThroughAll visits all four modes.
        /// </summary>
        private EvnoTec.Internal.Windows.RibbonAutoHideRule mRibbonAutoHideRule = EvnoTec.Internal.Windows.RibbonAutoHideRule.CycleThroughAll;
        /// <summary>
        /// Menu button whose items list the auto-hide rules; fetched from a generic resource on
        /// Loaded and kept in step by UpdateAutoHideRuleCheckedItem.
        /// </summary>
        private RibbonMenuButton mMinimizeButtonSource;
        /// <summary>
        /// The three key tips start from ComponentManager resources in the constructor; their
        /// setters ignore null or empty values and cut longer ones to three characters.
        /// </summary>
        private string mOverflowButtonKeyTip;
        private string mMinimizeToggleKeyTip;
        private string mMinimizeFlyoutKeyTip;
        private bool mbLockRibbonHeight;
        /// <summary>
        /// Combined with Dock == Top in DisplayAppMenuButtonInRibbon, so the button is only
        /// reported for a top-docked ribbon.
        /// </summary>
        private bool mbIsApplicationMenuButtonDisplayedInRibbon;
        /// <summary>
        /// Per-ribbon command handler; when null, ICommandTarget.CommandHandlerInternal falls back
        /// to ComponentManager.CommandHandler.
        /// </summary>
        private ICommand mCommandHandler;
        /// <summary>
        /// Template part found in OnApplyTemplate. While it is null, ApplicationMenuButtonRect
        /// returns Rect.Empty.
        /// </summary>
        private ToggleButton AppMenuButton { get; set; }
        #endregion

        #region Internal Data
        /// <summary>
        /// Open floating windows. Frames are added in CreatePanelFrame and removed by
        /// CloseFloatingPanels or by FloatingPanelFrame_Closed when a window closes.
        /// </summary>
        public EvnoTec.Private.Windows.RibbonObservableCollection<EvnoTec.Internal.Windows.RibbonPanelFrame> FloatingPanelFrames { get; } = new EvnoTec.Private.Windows.RibbonObservableCollection<EvnoTec.Internal.Windows.RibbonPanelFrame>();
        internal ReadOnlyCollection<RibbonPanel> FloatingPanelsReadOnly { get; set; }
        /// <summary>
        /// Nesting count for SuspendPanelUpdate; while it is above zero UpdateFloatingPanels
        /// returns at once.
        /// </summary>
        internal int SuspendPanelUpdateNum { get; set; }
        /// <summary>
        /// Guard set for the duration of UpdateFloatingPanels, so collection changes raised while
        /// it runs cannot start a second pass.
        /// </summary>
        internal bool IsUpdatingFloatingPanels { get; set; }
        /// <summary>
        /// Panels of every visible merged contextual tab, rebuilt wholesale by
        /// UpdateMergedContextualPanels; UnpinAndCloseSlideOut also closes their slide-outs.
        /// </summary>
        internal RibbonPanelCollection MergedContextualPanels { get; } = new RibbonPanelCollection();
        /// <summary>
        /// Tab under the mouse when the tab bar context menu opened; reported as the menu's target
        /// tab and set to null when that menu closes.
        /// </summary>
        internal RibbonTab CMenuTargetRibbonTab { get; set; }
        /// <summary>
        /// The MainTabList template part; its ActualHeight is subtracted in
        /// UpdateScrollViewerHeight when the tab bar sits on top of a vertical ribbon.
        /// </summary>
        internal EvnoTec.Private.Windows.RibbonTabList TabBar { get; set; }
        /// <summary>
        /// Last size reported by the host window's HostSizeChanged event; its height feeds
        /// ScrollViewerHeight.
        /// </summary>
        internal Size HostWindowSize { get; set; }
        /// <summary>
        /// Captured layout; null until LoadState or CaptureState creates one, and
        /// DeleteCapturedState drops it again.
        /// </summary>
        internal EvnoTec.Private.Windows.XmlFiler State { get; set; }
        /// <summary>
        /// True between a reported context menu open and its matching close, so
        /// FireContextMenuOpened can report a pending close before announcing a new open.
        /// </summary>
        internal bool mbNeedToRaiseContextMenuClosedEvent { get; set; }
        /// <summary>
        /// Sender and arguments of the last reported open; FireContextMenuClosed compares against
        /// them so only the matching menu raises ContextMenuClosed.
        /// </summary>
        internal object ContextMenuEventSender { get; set; }
        internal RibbonContextMenuEventArgs ContextMenuEventArgs { get; set; }
        /// <summary>
        /// Item style from the current theme: applied on Loaded, replaced when ComponentManager
        /// reports a CurrentTheme change, and filled from the ribbon's attached style values on
        /// Unloaded.
        /// </summary>
        internal EvnoTec.Internal.Windows.RibbonItemStyle InternalItemStyle { get; set; }
        /// <summary>
        /// Created in the constructor with this control; IsBackgroundTabRenderingEnabled,
        /// OnAutoHideModeChanged and StartBackgroundTabRendering all rely on it being non-null.
        /// </summary>
        internal EvnoTec.Private.Windows.RibbonControlBackgroundRenderer BackgroundRenderer { get; set; }
        #endregion

        #region Public Fields
        /// <summary>
        /// Names passed to NotifyPropertyChanged so bindings refresh; each string matches the CLR
        /// property it announces.
        /// </summary>
        public static readonly string CommandHandlerPropertyName = "CommandHandler";
        public static readonly string IsTabSwitchingEnabledPropertyName = "IsTabSwitchingEnabled";
        public static readonly string IsPanelEnabledPropertyName = "IsPanelEnabled";
        public static readonly string IsTruncatedPropertyName = "IsTruncated";
        public static readonly string IsMainRibbonPropertyName = "IsMainRibbon";
        public static readonly string OverflowButtonKeyTipPropertyName = "OverflowButtonKeyTip";
        public static readonly string MinimizeToggleKeyTipPropertyName = "MinimizeToggleKeyTip";
        public static readonly string MinimizeFlyoutKeyTipPropertyName = "MinimizeFlyoutKeyTip";
        public static readonly string DisplayAppMenuButtonInRibbonPropertyName = "DisplayAppMenuButtonInRibbon";
        /// <summary>
        /// Bubbling routed event; the HostEvent CLR event below adds and removes handlers through
        /// AddHandler and RemoveHandler on it.
        /// </summary>
        public static readonly RoutedEvent HostEventEvent = EventManager.RegisterRoutedEvent("HostEvent", RoutingStrategy.Bubble, typeof(EventHandler<HostEventArgs>), typeof(RibbonControl));
        #endregion

        #region Public Events
        public event EventHandler<RibbonContextMenuEventArgs> ContextMenuOpened;
        public event EventHandler<RibbonContextMenuEventArgs> ContextMenuClosed;
        public event EventHandler BackgroundRenderStarting;
        public event EventHandler BackgroundRenderFinished;
        public event EventHandler AutoHideModeChanged;        
        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<HostEventArgs> HostEvent
        {
            add { AddHandler(HostEventEvent, value); }
            remove { RemoveHandler(HostEventEvent, value); }
        }

        #endregion

        #region RoutedCommands
        /// <summary>
        /// Created and bound once in the static constructor; both commands route to static handlers
        /// that forward to the ribbon that received them.
        /// </summary>
        private static readonly RoutedCommand SwitchAutoHideModeCommand;
        private static readonly RoutedCommand SelectAutoHideRuleCommand;

        public static RoutedCommand SwitchAutoHideMode
        {
            get { return SwitchAutoHideModeCommand; }
        }

        public static RoutedCommand SelectAutoHideRule
        {
            get { return SelectAutoHideRuleCommand; }
        }
        #endregion

        #region Primary DependencyProperties

        /// <summary>
        /// Holds the single RibbonTabCollection created in the constructor; MainTabs and
        /// MergedContextualTabs are filtered views over this instance.
        /// </summary>
        public static readonly DependencyProperty TabsProperty = DependencyProperty.Register(
                                        "Tabs",
                                        typeof(RibbonTabCollection),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));
        /// <summary>
        /// Filtered view of Tabs without merged contextual tabs. MainTabsInPanelBar and
        /// MainTabsInPopupPanelBar below point at it one at a time, as chosen by
        /// UpdateMainTabsReferences.
        /// </summary>
        internal static readonly DependencyProperty MainTabsProperty = DependencyProperty.Register(
                                        "MainTabs",
                                        typeof(CollectionViewSource),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));
        internal static readonly DependencyProperty MainTabsInPanelBarProperty = DependencyProperty.Register(
                                        "MainTabsInPanelBar",
                                        typeof(CollectionViewSource),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));
        internal static readonly DependencyProperty MainTabsInPopupPanelBarProperty = DependencyProperty.Register(
                                        "MainTabsInPopupPanelBar",
                                        typeof(CollectionViewSource),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));
        /// <summary>
        /// Filtered view holding only tabs that are both contextual and merged; its
        /// CollectionChanged event drives MergedContextualPanels.
        /// </summary>
        public static readonly DependencyProperty MergedContextualTabsProperty = DependencyProperty.Register(
                                        "MergedContextualTabs",
                                        typeof(CollectionViewSource),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// A change runs OnActiveTabChanged, which flags the active tab on every tab and picks a
        /// neighbor when the value is cleared.
        /// </summary>
        public static readonly DependencyProperty ActiveTabProperty = DependencyProperty.Register(
                                        "ActiveTab",
                                        typeof(RibbonTab),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange,
                                                                            new PropertyChangedCallback(OnActiveTabPropertyChanged)));

        /// <summary>
        /// Changed only through the private setter from OnDockChanged; the callback updates panel
        /// orientation and the derived auto-hide properties.
        /// </summary>
        public static readonly DependencyProperty RibbonOrientationProperty = DependencyProperty.Register(
                                        "RibbonOrientation",
                                        typeof(Orientation),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                                              FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                                              FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                                              FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                                              new PropertyChangedCallback(OnRibbonOrientationPropertyChanged)));

        /// <summary>
        /// The requested mode. Code that must respect orientation reads CurrentAutoHideMode, which
        /// reports None for a vertical ribbon unless vertical auto-hide is enabled.
        /// </summary>
        public static readonly DependencyProperty AutoHideModeProperty = DependencyProperty.Register(
                                        "AutoHideMode",
                                        typeof(EvnoTec.Internal.Windows.RibbonAutoHideMode),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(EvnoTec.Internal.Windows.RibbonAutoHideMode.None, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                            new PropertyChangedCallback(OnAutoHideModePropertyChanged)));

        /// <summary>
        /// A change runs UpdateIsPanelTitleVisible; the horizontal variant also flags a height
        /// reset, the vertical one does not.
        /// </summary>
        public static readonly DependencyProperty ShowPanelTitleInHorizontalRibbonProperty = DependencyProperty.Register(
                                        "ShowPanelTitleInHorizontalRibbon",
                                        typeof(bool),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                            new PropertyChangedCallback(OnShowPanelTitleInHorizontalRibbonPropertyChanged)));

        public static readonly DependencyProperty ShowPanelTitleInVerticalRibbonProperty = DependencyProperty.Register(
                                        "ShowPanelTitleInVerticalRibbon",
                                        typeof(bool),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                            new PropertyChangedCallback(OnShowPanelTitleInVerticalRibbonPropertyChanged)));

        /// <summary>
        /// Dock drives RibbonOrientation, TabBarDockInVerticalOrientation and the collapsed panel
        /// title bar dock through OnDockChanged.
        /// </summary>
        public static readonly DependencyProperty DockProperty = DependencyProperty.Register(
                                        "Dock",
                                        typeof(EvnoTec.Internal.Windows.RibbonDock),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(EvnoTec.Internal.Windows.RibbonDock.Top, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                            new PropertyChangedCallback(OnDockPropertyChanged)));

        /// <summary>
        /// Open flag of the popup panel bar; OnAutoHideModeChanged clears it once the popup bar is
        /// no longer active.
        /// </summary>
        public static readonly DependencyProperty IsPopupPanelBarOpenInHidePanelBarModeProperty = DependencyProperty.Register(
                                        "IsPopupPanelBarOpenInHidePanelBarMode",
                                        typeof(bool),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                             FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                             FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                             FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static readonly DependencyProperty OffsetTabsProperty = DependencyProperty.Register(
                                        "OffsetTabs",
                                        typeof(bool),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                             FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                             FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                             FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// Flag set whose LockFloatingPanels bit hides the return-to-ribbon button on each floating
        /// frame, both on existing frames and on new ones from CreatePanelFrame.
        /// </summary>
        public static readonly DependencyProperty LockModeProperty = DependencyProperty.Register(
                                        "LockMode",
                                        typeof(EvnoTec.Internal.Windows.RibbonLockModes),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(EvnoTec.Internal.Windows.RibbonLockModes.None, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                                                                    FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                                                                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                                                                    FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                                                                                                    new PropertyChangedCallback(OnLockModeChanged)));

        /// <summary>
        /// Content shown when the ribbon has no main tabs; assigned once in the constructor.
        /// </summary>
        public static readonly DependencyProperty EmptyRibbonBannerProperty = DependencyProperty.Register(
                                        "EmptyRibbonBanner",
                                        typeof(object),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));

        internal static readonly DependencyProperty IsModernizedUIProperty = DependencyProperty.Register(
                                        "IsModernizedUI",
                                        typeof(bool),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// True when Tabs holds no non-contextual tab; kept current by UpdateIsEmpty after every
        /// tab collection change.
        /// </summary>
        internal static readonly DependencyProperty IsEmptyProperty = DependencyProperty.Register(
                                        "IsEmpty",
                                        typeof(bool),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public static readonly DependencyProperty DragDropOptionProperty = DependencyProperty.Register(
                                        "DragDropOption",
                                        typeof(EvnoTec.Internal.Windows.RibbonDragDropOptions),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(EvnoTec.Internal.Windows.RibbonDragDropOptions.DisallowPanelDropInTab, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// Set by OnDockChanged for Left, Right and Floating docks; UpdateScrollViewerHeight
        /// subtracts the tab bar height only when this is Top.
        /// </summary>
        public static readonly DependencyProperty TabBarDockInVerticalOrientationProperty = DependencyProperty.Register(
                                        "TabBarDockInVerticalOrientation",
                                        typeof(EvnoTec.Private.Windows.RibbonTabBarDock),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(EvnoTec.Private.Windows.RibbonTabBarDock.Top, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// NaN in horizontal orientation; in vertical orientation it carries the host height minus
        /// a top tab bar, as computed in UpdateScrollViewerHeight.
        /// </summary>
        internal static readonly DependencyProperty ScrollViewerHeightProperty = DependencyProperty.Register(
                                        "ScrollViewerHeight",
                                        typeof(double),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                            FrameworkPropertyMetadataOptions.AffectsParentArrange));
        #endregion

        #region Ribbon New Features

        /// <summary>
        /// Set to -1 and then 0 by the host window handlers; the two writes produce change
        /// notifications even though the value ends where it started.
        /// </summary>
        internal static readonly DependencyProperty PanelBarOffsetProperty = DependencyProperty.Register(
                                            "PanelBarOffset",
                                            typeof(double),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.AffectsMeasure |
                                                                                FrameworkPropertyMetadataOptions.AffectsArrange |
                                                                                FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                                                                                FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <summary>
        /// The application button brushes, images and text below only affect rendering, not layout.
        /// </summary>
        internal static readonly DependencyProperty ApplicationMenuButtonBackgroundBrushProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonBackgroundBrush",
                                            typeof(Brush),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonHoverBackgroundBrushProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonHoverBackgroundBrush",
                                            typeof(Brush),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonPressBackgroundBrushProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonPressBackgroundBrush",
                                            typeof(Brush),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonDisableBackgroundBrushProperty = DependencyProperty.Register(
                                           "ApplicationMenuButtonDisableBackgroundBrush",
                                           typeof(Brush),
                                           typeof(RibbonControl),
                                           new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonBackgroundImageProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonBackgroundImage",
                                            typeof(ImageSource),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonHoverImageProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonHoverImage",
                                            typeof(ImageSource),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonPressImageProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonPressImage",
                                            typeof(ImageSource),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonDisableImageProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonDisableImage",
                                            typeof(ImageSource),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonTextProperty = DependencyProperty.Register(
                                            "ApplicationMenuButtonText",
                                            typeof(string),
                                            typeof(RibbonControl),
                                            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion

        #region ParentRibbonControl Attached Property
        /// <summary>
        /// Inherited value registered on FrameworkElement, so descendants of the ribbon can find it
        /// through GetParentRibbonControl. Floating frames are separate windows, so
        /// CreatePanelFrame sets it on them explicitly.
        /// </summary>
        internal static readonly DependencyProperty ParentRibbonControlProperty = DependencyProperty.Register(
                                        "ParentRibbonControl",
                                        typeof(RibbonControl),
                                        typeof(FrameworkElement),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        internal static readonly DependencyProperty PanelBarMinHeightProperty = DependencyProperty.Register(
                                        "PanelBarMinHeight",
                                        typeof(double),
                                        typeof(RibbonControl),
                                        new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.AffectsMeasure));

        internal static RibbonControl GetParentRibbonControl(DependencyObject obj)
        {
            return (RibbonControl)obj.GetValue(ParentRibbonControlProperty);
        }

        internal static void SetParentRibbonControl(DependencyObject obj, RibbonControl value)
        {
            obj.SetValue(ParentRibbonControlProperty, value);
        }

        /// <summary>
        /// Called when a floating frame closes so it no longer refers to this ribbon.
        /// </summary>
        internal static void ClearParentRibbonControl(DependencyObject obj)
        {
            obj.ClearValue(ParentRibbonControlProperty);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Runs once for the type: points the default style key at RibbonControl so its theme
        /// template applies, creates the two routed commands with class-level bindings so every
        /// RibbonControl handles them, and registers the type as a generic command target.
        /// </summary>
        static RibbonControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonControl), new FrameworkPropertyMetadata(typeof(RibbonControl)));

            SwitchAutoHideModeCommand = new RoutedCommand("SwitchAutoHideMode", typeof(RibbonControl));
            CommandManager.RegisterClassCommandBinding(typeof(RibbonControl), new CommandBinding(SwitchAutoHideModeCommand, new ExecutedRoutedEventHandler(OnSwitchAutoHideModeCommand)));

            SelectAutoHideRuleCommand = new RoutedCommand("SelectAutoHideRule", typeof(RibbonControl));
            CommandManager.RegisterClassCommandBinding(typeof(RibbonControl), new CommandBinding(SelectAutoHideRuleCommand, new ExecutedRoutedEventHandler(OnSelectAutoHideRuleCommand)));

            InternalCommands.RegisterGenericCommandTarget(typeof(RibbonControl));
        }

        /// <summary>
        /// Builds the tab collection before the views, because both CollectionViewSource objects
        /// take Tabs as their source and install filters on their views right away.
        /// </summary>
        public RibbonControl()
        {
            // The ribbon is its own parent ribbon, so lookups on the ribbon itself succeed and its
            // descendants inherit the value.
            SetParentRibbonControl(this, this);
            EvnoTec.Private.Windows.RibbonPanelControl.SetPanelOrientation(this, RibbonOrientation);
            EmptyRibbonBanner = new EmptyBanner();
            Tabs = new RibbonTabCollection();

            // The filter is set on the view that CollectionViewSource created for Tabs, so it
            // applies to every later change of the collection.
            CollectionViewSource mainTabs = new CollectionViewSource { Source = Tabs };
            mainTabs.View.Filter = new Predicate<object>(MainTabsFilter);
            MainTabs = mainTabs;
            // Orientation and auto-hide mode still hold their defaults here, so
            // IsPopupPanelBarActive is false and MainTabs starts in the panel bar slot.
            UpdateMainTabsReferences();

            CollectionViewSource mergedContextualTabs = new CollectionViewSource { Source = Tabs };
            mergedContextualTabs.View.Filter = new Predicate<object>(MergedContextualTabsFilter);
            MergedContextualTabs = mergedContextualTabs;
            // Subscribing to the filtered view rather than Tabs means only tabs passing the merged
            // filter reach this handler.
            MergedContextualTabs.View.CollectionChanged += new NotifyCollectionChangedEventHandler(MergedContextualTabs_CollectionChanged);

            // Wraps the live list, so FloatingPanels reflects every later change
            // UpdateFloatingPanels makes to FloatingPanelsCollection.
            FloatingPanelsReadOnly = new ReadOnlyCollection<RibbonPanel>(FloatingPanelsCollection);

            Loaded += new RoutedEventHandler(RibbonControl_Loaded);
            Unloaded += new RoutedEventHandler(RibbonControl_Unloaded);
            Tabs.CollectionChanged += new NotifyCollectionChangedEventHandler(Tabs_CollectionChanged);
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(RibbonControl_IsVisibleChanged);
            SizeChanged += new SizeChangedEventHandler(RibbonControl_SizeChanged);
            AllowDrop = true;

            // The first non-toolbox ribbon created becomes ComponentManager's main ribbon; Loaded
            // repeats the check in case the slot is free by then.
            if ((ComponentManager.Ribbon == null) && !(this is ToolboxControl))
                ComponentManager.Ribbon = this;

            // Lets InternalItemStyle follow theme switches reported by ComponentManager.
            ComponentManager.PropertyChanged += new EventHandler<PropertyChangedEventArgs>(ComponentManager_PropertyChanged);

            // The resource string is compared ordinally with the placeholder DEFAULTRIBBONFONT;
            // any other string value is used as the font family name.
            string fontFamily = ComponentManager.Resources["DefaultFontFamily"] as string;
            if (string.CompareOrdinal(fontFamily, "DEFAULTRIBBONFONT") != 0)
                FontFamily = new FontFamily(fontFamily);

            // Tabs is still empty here, so IsEmpty starts true.
            UpdateIsEmpty();

            mOverflowButtonKeyTip = ComponentManager.Resources["RibbonControl_OverflowTabKeyTip"] as string;
            mMinimizeToggleKeyTip = ComponentManager.Resources["RibbonControl_MinimizeToggleKeyTip"] as string;
            mMinimizeFlyoutKeyTip = ComponentManager.Resources["RibbonControl_MinimizeFlyoutKeyTip"] as string;

            // Created last; rendering is started only later, from Loaded or from an auto-hide mode
            // change.
            BackgroundRenderer = new EvnoTec.Private.Windows.RibbonControlBackgroundRenderer(this);
        }
        #endregion

        /// <summary>
        /// A function that pushes notifications to menus which are currently displayed
        /// </summary>
        /// <param name="args"></param>
        private void OnActiveTabChanged(DependencyPropertyChangedEventArgs args)
        {
            // Nothing to do when the same tab object arrives as both old and new value.
            if (args.OldValue == args.NewValue)
                return;

            RibbonTab oldActiveTab = args.OldValue as RibbonTab;
            RibbonTab newActiveTab = args.NewValue as RibbonTab;

            // The previous tab is deactivated before any flag changes, and the new one is
            // activated only after every tab's flag has been settled.
            oldActiveTab?.Deactivate();

            if (oldActiveTab != newActiveTab)
            {
                if (oldActiveTab != null)
                    oldActiveTab.IsActiveInternal = false;
                if (newActiveTab != null)
                    newActiveTab.IsActiveInternal = true;
            }

            // Setting the flag on every tab leaves a single active tab even if several were
            // flagged directly; when newActiveTab is null every flag becomes false.
            foreach (RibbonTab tab in Tabs)
                tab.IsActiveInternal = (tab == newActiveTab);

            // A cleared ActiveTab gets a replacement: ValidateActiveTab(null, old) searches after
            // the old tab's index, then before it. Setting ActiveTab here re-enters this handler
            // with the replacement; the outer call then reaches newActiveTab?.Activate() with
            // null, which does nothing. Example: tabs A, B, C with B cleared picks C if it can
            // activate, else A.
            if (newActiveTab == null)
                ActiveTab = ValidateActiveTab(null, oldActiveTab);

            newActiveTab?.Activate();

            // Refreshed last because the vertical scroll height depends on the tab bar, whose
            // height may change with the active tab.
            UpdateScrollViewerHeight();
        }

        /// <summary>
        /// Refreshes everything derived from orientation: panel orientation, title visibility,
        /// which slot holds MainTabs, and the computed auto-hide and popup properties.
        /// </summary>
        private void OnRibbonOrientationChanged(DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                EvnoTec.Private.Windows.RibbonPanelControl.SetPanelOrientation(this, RibbonOrientation);
                UpdateIsPanelTitleVisible();
                UpdateMainTabsReferences();

                // CurrentAutoHideMode, CanRibbonAutoHide, IsPopupPanelBarActive and
                // PopupPanelBarStaysOpen are computed, so their bindings only refresh when
                // announced explicitly.
                NotifyPropertyChanged("CurrentAutoHideMode");
                NotifyPropertyChanged("CanRibbonAutoHide");

                NotifyPropertyChanged_IsPopupPanelBarActive();

                NotifyPropertyChanged("PopupPanelBarStaysOpen");

                UpdateScrollViewerHeight();

                // A vertical ribbon forces the quick access toolbar above the ribbon; turning
                // horizontal again leaves its location as it is.
                if (RibbonOrientation == System.Windows.Controls.Orientation.Vertical)
                    ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.AboveRibbon;
            }
        }

        /// <summary>
        /// In HidePanel mode titles are always marked visible; otherwise orientation picks
        /// ShowPanelTitleInHorizontalRibbon or ShowPanelTitleInVerticalRibbon. The result is set as
        /// an attached value on the ribbon for panels to read. Example: a vertical ribbon in mode
        /// None with ShowPanelTitleInVerticalRibbon false gets hidden titles.
        /// </summary>
        private void UpdateIsPanelTitleVisible()
        {
            UnpinAndCloseSlideOut();

            bool bIsPanelTitleVisible = true;

            if (CurrentAutoHideMode != EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel)
                bIsPanelTitleVisible = (RibbonOrientation == System.Windows.Controls.Orientation.Horizontal) ? ShowPanelTitleInHorizontalRibbon : ShowPanelTitleInVerticalRibbon;

            RibbonPanelControl.SetIsPanelTitleVisible(this, bIsPanelTitleVisible);
        }

        /// <summary>
        /// Order on a mode switch: stop background rendering, close slide-outs, flag a height
        /// reset, close a popup bar that is no longer active, move MainTabs to the right slot,
        /// optionally rebuild the view, update titles, announce the derived properties, raise
        /// AutoHideModeChanged, and finally restart background rendering.
        /// </summary>
        private void OnAutoHideModeChanged(DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                // Rendering is stopped when entering any auto-hide mode and requested again at the
                // end through StartBackgroundTabRendering, which queues work only when the
                // renderer reports it can render.
                if (CurrentAutoHideMode != EvnoTec.Internal.Windows.RibbonAutoHideMode.None && BackgroundRenderer.IsRendering)
                    BackgroundRenderer.StopRendering();

                UnpinAndCloseSlideOut();

                ResetHeight();

                // The popup bar may only stay open while it is active; leaving HidePanelBar on an
                // untruncated ribbon closes it.
                if (IsPopupPanelBarOpenInHidePanelBarMode && !IsPopupPanelBarActive)
                    IsPopupPanelBarOpenInHidePanelBarMode = false;

                UpdateMainTabsReferences();

                // Rebuilds the main tab view so its items are regenerated for the new mode;
                // DiscardCacheOnAutoHideModeChange set to false keeps the cached items instead.
                if (mbDiscardCacheOnAutoHideModeChange)
                    MainTabs.View.Refresh();

                UpdateIsPanelTitleVisible();

                NotifyPropertyChanged("CurrentAutoHideMode");
                NotifyPropertyChanged("CanRibbonAutoHide");

                NotifyPropertyChanged_IsPopupPanelBarActive();

                NotifyPropertyChanged("PopupPanelBarStaysOpen");

                AutoHideModeChanged?.Invoke(this, EventArgs.Empty);

                // With a locked height and no visible docked panel in the active tab, the panel
                // list view is asked to measure again; it is found by a descendant search and may
                // be absent.
                if (mbLockRibbonHeight && !HasPanelsInActiveTab)
                {
                    (EvnoTec.Private.Windows.RibbonUtil.GetDescendantByType(this, typeof(EvnoTec.Private.Windows.PanelSetListView)) as EvnoTec.Private.Windows.PanelSetListView)?.InvalidateMeasure();
                }

                StartBackgroundTabRendering();
            }
        }

        /// <summary>
        /// One of the two slots always holds MainTabs and the other null, so the template shows the
        /// tabs either in the fixed panel bar or in the popup panel bar, never both.
        /// </summary>
        private void UpdateMainTabsReferences()
        {
            if (IsPopupPanelBarActive)
            {
                MainTabsInPanelBar = null;
                MainTabsInPopupPanelBar = MainTabs;
            }
            else
            {
                MainTabsInPanelBar = MainTabs;
                MainTabsInPopupPanelBar = null;
            }
        }

        /// <summary>
        /// Maps Dock to orientation and title bar dock: Top and Bottom are horizontal with titles
        /// at the bottom; Left and Floating are vertical with the tab bar on the left and titles on
        /// the right; Right mirrors that. Top and Bottom leave TabBarDockInVerticalOrientation
        /// unchanged.
        /// </summary>
        private void OnDockChanged(DependencyPropertyChangedEventArgs args)
        {
            EvnoTec.Private.Windows.RibbonUtil.UnreferencedParameter(args);
            
            ResetHeight();
            UnpinAndCloseSlideOut();

            // update collapsed panel dock
            PanelTitleBarDock collapsedPanelTitleBarDock = PanelTitleBarDock.Bottom;
            switch (Dock)
            {
                case RibbonDock.Top:
                    RibbonOrientation = Orientation.Horizontal;
                    collapsedPanelTitleBarDock = PanelTitleBarDock.Bottom;
                    break;
                case RibbonDock.Bottom:
                    RibbonOrientation = Orientation.Horizontal;
                    collapsedPanelTitleBarDock = PanelTitleBarDock.Bottom;
                    break;
                case RibbonDock.Left:
                    RibbonOrientation = Orientation.Vertical;
                    TabBarDockInVerticalOrientation = RibbonTabBarDock.Left;
                    collapsedPanelTitleBarDock = PanelTitleBarDock.Right;
                    break;
                case RibbonDock.Right:
                    RibbonOrientation = Orientation.Vertical;
                    TabBarDockInVerticalOrientation = RibbonTabBarDock.Right;
                    collapsedPanelTitleBarDock = PanelTitleBarDock.Left;
                    break;
                case RibbonDock.Floating:
                    RibbonOrientation = Orientation.Vertical;
                    TabBarDockInVerticalOrientation = RibbonTabBarDock.Left;
                    collapsedPanelTitleBarDock = PanelTitleBarDock.Right;
                    break;
            }
            RibbonPanelControl.SetPanelTitleBarDock(this, collapsedPanelTitleBarDock);
            // DisplayAppMenuButtonInRibbon depends on Dock, so its binding is refreshed here.
            NotifyPropertyChanged(DisplayAppMenuButtonInRibbonPropertyName);
        }

        /// <summary>
        /// Example: a LockMode holding LockFloatingPanels hides the button on every open frame;
        /// clearing that bit shows it again.
        /// </summary>
        private void OnLockModeChanged(DependencyPropertyChangedEventArgs args)
        {
            // update the ReturnToRibbon button for all RibbonPanelFrames based on the
            // LockMode.
            foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame in FloatingPanelFrames)
                panelFrame.IsReturnToRibbonButtonVisible = (((LockMode & EvnoTec.Internal.Windows.RibbonLockModes.LockFloatingPanels) != EvnoTec.Internal.Windows.RibbonLockModes.LockFloatingPanels));
        }

        /// <summary>
        /// Vertical example: host height 800 with a 30 high tab bar docked on top gives 770; with
        /// the tab bar on the left or right the full 800 is used. Horizontal ribbons always get
        /// NaN.
        /// </summary>
        private void UpdateScrollViewerHeight()
        {
            if (RibbonOrientation == Orientation.Vertical)
            {
                double h = HostWindowSize.Height;
                if (TabBar != null && TabBarDockInVerticalOrientation == RibbonTabBarDock.Top)
                    h -= TabBar.ActualHeight;

                // A non-positive result, for instance before the host has reported a size, keeps
                // the previous value.
                if (h > 0)
                    ScrollViewerHeight = h;
            }
            else
                ScrollViewerHeight = double.NaN;
        }

        /// <summary>
        /// Only frames that already own a window handle are shown or hidden; a frame whose window
        /// was never created keeps its visibility. A show request while the ribbon is invisible
        /// does nothing, and AreFloatingPanelsVisible false turns any show request into a hide.
        /// </summary>
        private void ShowFloatingPanels(bool bShow)
        {
            if (bShow && !IsVisible)
                return;

            bShow = bShow && AreFloatingPanelsVisible;

            foreach (EvnoTec.Internal.Windows.RibbonPanelFrame frame in FloatingPanelFrames)
            {
                WindowInteropHelper helper = new WindowInteropHelper(frame);
                if (bShow)
                {
                    if (helper.Handle != IntPtr.Zero)
                        frame.Visibility = Visibility.Visible;
                }
                else
                {
                    if (helper.Handle != IntPtr.Zero)
                        frame.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Covers slide-outs of the active tab and of the merged contextual panels shown with it.
        /// </summary>
        internal void UnpinAndCloseSlideOut()
        {
            ActiveTab?.UnpinAndCloseSlideOut();
            foreach (RibbonPanel panel in MergedContextualPanels)
                panel.UnpinAndCloseSlideOut();
        }
                
        /// <summary>
        /// With isEmptyOnesOnly true only frames without panels close; false closes them all. Each
        /// chosen frame is hidden at once if it has a handle, removed from FloatingPanelFrames, and
        /// closed later at ApplicationIdle priority on its dispatcher.
        /// </summary>
        private void CloseFloatingPanels(bool isEmptyOnesOnly)
        {
            for (int i = 0; i < FloatingPanelFrames.Count; i++)
            {
                EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame = FloatingPanelFrames[i];

                if (!isEmptyOnesOnly || panelFrame.Panels.Count < 1)
                {
                    WindowInteropHelper helper = new WindowInteropHelper(panelFrame);
                    if (helper.Handle != IntPtr.Zero)
                        panelFrame.Visibility = Visibility.Hidden;

                    panelFrame.Dispatcher?.BeginInvoke(DispatcherPriority.ApplicationIdle, new CloseFloatingPanel(panelFrame.Close));

                    if (FloatingPanelFrames.IndexOf(panelFrame) >= 0)
                        FloatingPanelFrames.Remove(panelFrame);

                    // The frame at i was just removed, so the index steps back to visit the
                    // element that slid into its place.
                    i--;
                }
            }
        }

        /// <summary>
        /// Reconciles floating windows with each panel's IsFloating and FloatingGroup: gather every
        /// floating panel, sync FloatingPanelsCollection, drop non-floating panels from frames,
        /// empty frames whose window kind no longer fits their content, place each panel in the
        /// frame of its group or a new frame, then renumber orders, close empty frames and show the
        /// rest. It returns early before load, while suspended, or while already running.
        /// </summary>
        internal virtual void UpdateFloatingPanels()
        {
            if (!IsLoaded || SuspendPanelUpdateNum > 0 || IsUpdatingFloatingPanels)
                return;

            if (FloatingPanelsCollection == null)
                throw new ArgumentNullException("mFloatingPanels cannot be null. Unexpected.");
            if (FloatingPanelFrames == null)
                throw new ArgumentNullException("mFloatingPanelFrames cannot be null. Unexpected.");

            IsUpdatingFloatingPanels = true;

            // Built fresh from all tabs, so a panel counts as floating only when its tab is in
            // Tabs and it reports IsFloating.
            RibbonPanelCollection validFloatingPanels = new RibbonPanelCollection();
            foreach (RibbonTab tab in Tabs)
            {
                foreach (RibbonPanel panel in tab.Panels)
                {
                    if (panel.IsFloating)
                        validFloatingPanels.Add(panel);
                }
            }

            // Process the RibbonControl floating panels collection
            for (int i = 0; i < FloatingPanelsCollection.Count; i++)
            {
                RibbonPanel panel = FloatingPanelsCollection[i];
                if (validFloatingPanels.IndexOf(panel) < 0)
                    FloatingPanelsCollection.RemoveAt(i--);
            }
            foreach (RibbonPanel panel in validFloatingPanels)
            {
                if (FloatingPanelsCollection.IndexOf(panel) < 0)
                    FloatingPanelsCollection.Add(panel);
            }

            // Process each floating panel container. Remove invalid panels
            foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame in FloatingPanelFrames)
            {
                for (int i = 0; i < panelFrame.Panels.Count; i++)
                {
                    RibbonPanel panel = panelFrame.Panels[i];
                    if (validFloatingPanels.IndexOf(panel) < 0)
                        panelFrame.Panels.RemoveAt(i--);
                }
            }

            // Walks GetParent up to the top-level window so new frames are owned by it; without a
            // handle the new frames get no owner.
            IntPtr rootHostWndHandle = HostWindowHandle;
            if (rootHostWndHandle != IntPtr.Zero)
            {
                for (IntPtr parent = NativeMethods.GetParent(rootHostWndHandle); parent != IntPtr.Zero; parent = NativeMethods.GetParent(parent))
                    rootHostWndHandle = parent;
            }

            foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame in FloatingPanelFrames)
            {
                if (!panelFrame.IsClosing)
                {
                    bool hasHostedContentItem = false;
                    foreach (RibbonPanel panel in panelFrame.Panels)
                    {
                        if (panel.Source != null && panel.Source.HasHwndOrWinFormItem())
                        {
                            hasHostedContentItem = true;
                            break;
                        }
                    }

                    // A frame should allow transparency exactly when none of its panels hosts an
                    // HWND or WinForms item. When that does not hold, each panel keeps its
                    // position and orientation, orders are saved, and the frame is emptied with
                    // group -1, so the placement step below gives those panels another frame and
                    // CloseFloatingPanels(true) closes the empty one.
                    if (hasHostedContentItem != !panelFrame.AllowsTransparency)
                    {
                        // contents of panel need to recreate in a window of different type.
                        foreach (RibbonPanel panel in panelFrame.Panels)
                        {
                            panel.InitialFloatingLocation = new Point(panelFrame.Left, panelFrame.Top);
                            panel.FloatingOrientation = panelFrame.Orientation;
                        }

                        SaveFloatingOrder(panelFrame);

                        panelFrame.Panels.Clear(); // contents will be recreated in another window
                        panelFrame.FloatingGroup = -1; // prevents adding panel again
                    }
                }
            }

            foreach (RibbonPanel panel in validFloatingPanels)
            {
                EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame = null;

                // Remove pane from incorrect panel frame
                foreach (EvnoTec.Internal.Windows.RibbonPanelFrame pf in FloatingPanelFrames)
                {
                    if (pf.Panels.IndexOf(panel) >= 0)
                    {
                        panelFrame = pf;

                        // A panel sitting in a frame of another group is taken out here so the
                        // next loop can place it with its own group.
                        if (!panel.IsFloating || panel.FloatingGroup != panelFrame.FloatingGroup)
                        {
                            // hold initial floating point in case this is first time the panel becomes floating
                            if (!panel.IsFloating)
                            {
                                panel.InitialFloatingLocation = new Point(panelFrame.Left, panelFrame.Top);
                                panel.FloatingOrientation = panelFrame.Orientation;
                            }

                            // Add panel to new panel frame (arrange by FloatingGroup)
                            panelFrame.Panels.Remove(panel);
                        }
                    }
                }

                // noPanelFrameFound stays true only when no frame has the panel's FloatingGroup. In
                // that case a new frame is created for it below.
                bool noPanelFrameFound = true;

                // Add Panel to panel frame with matching panel frame
                foreach (EvnoTec.Internal.Windows.RibbonPanelFrame pf in FloatingPanelFrames)
                {
                    if (panel.FloatingGroup == pf.FloatingGroup)
                    {
                        if (pf.Panels.IndexOf(panel) < 0)
                        {
                            // add panel here
                            int i = -1; // insert location; by default it will be appended
                            // Inserts before the first panel with a larger FloatingOrder. Example:
                            // orders 1, 3, 5 and a panel with order 4 gives i = 2, placing it
                            // between 3 and 5; order 6 finds no larger one and is appended.
                            for (int j = 0; j < pf.Panels.Count; j++)
                            {
                                RibbonPanel p = pf.Panels[j];
                                if (panel.FloatingOrder < p.FloatingOrder)
                                {
                                    i = j;
                                    break;
                                }
                            }

                            if (i >= 0)
                                pf.Panels.Insert(i, panel);
                            else
                                pf.Panels.Add(panel);
                        }
                        noPanelFrameFound = false;
                        break;
                    }
                }

                // No matching panel frame, create one
                if (noPanelFrameFound)
                {
                    // CreatePanelFrame adds the frame to FloatingPanelFrames, so later panels of
                    // the same group in this loop join it instead of getting their own window.
                    EvnoTec.Internal.Windows.RibbonPanelFrame newPanelFrame = CreatePanelFrame(panel);
                    // only set these properties if we just created the RibbonPanelFrame (floating panel window)
                    if (newPanelFrame != null)
                    {
                        // The ribbon's explicit text visibility and item size are copied onto the
                        // new frame's content so it matches the docked panels.
                        if (NullableIsItemTextVisible != null)
                            EvnoTec.Internal.Windows.RibbonItemStyle.SetIsItemTextVisible((newPanelFrame.Content as FrameworkElement), NullableIsItemTextVisible);

                        if (ItemSize != null)
                            EvnoTec.Internal.Windows.RibbonItemStyle.SetItemSize((newPanelFrame.Content as FrameworkElement), ItemSize);

                        if (rootHostWndHandle != IntPtr.Zero)
                        {
                            WindowInteropHelper helper = new WindowInteropHelper(newPanelFrame);
                            // Owning the frame by the top-level host keeps it above that window
                            // and ties its lifetime to the owner.
                            helper.Owner = rootHostWndHandle;
                        }
                    }
                }
            }

            // Orders are renumbered after placement so the next insertion compares against settled
            // values.
            foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame in FloatingPanelFrames)
            {
                SaveFloatingOrder(panelFrame);
            }

            // Frames emptied above close now; the rest are shown if the ribbon is visible.
            CloseFloatingPanels(true);

            ShowFloatingPanels(true);

            IsUpdatingFloatingPanels = false;
        }

        /// <summary>
        /// Walks adjacent pairs once, giving unset orders (zero or negative) the value after their
        /// neighbor, swapping the order values of a pair that is out of order, and bumping
        /// duplicates; list positions never change. Example: orders 0, 0, 5 become 1, 2, 5, and 3,
        /// 2 becomes 2, 3. A frame with a single panel keeps its order as it is.
        /// </summary>
        private void SaveFloatingOrder(EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame)
        {
            if (panelFrame == null)
                return;

            int newOrder = 1; // default order starting point
            for (int i = 0; i < panelFrame.Panels.Count - 1; i++)
            {
                RibbonPanel curPanel = panelFrame.Panels[i];
                RibbonPanel nextPanel = panelFrame.Panels[i + 1];

                if (curPanel.FloatingOrder <= 0)
                    curPanel.FloatingOrder = newOrder;

                if (nextPanel.FloatingOrder <= 0)
                    nextPanel.FloatingOrder = curPanel.FloatingOrder + 1;

                if (curPanel.FloatingOrder > nextPanel.FloatingOrder)
                {
                    int temp = curPanel.FloatingOrder; // swap
                    curPanel.FloatingOrder = nextPanel.FloatingOrder;
                    nextPanel.FloatingOrder = temp;
                }
                else if (curPanel.FloatingOrder == nextPanel.FloatingOrder) // might be 2nd+ Panel that started as default=0
                {
                    nextPanel.FloatingOrder = curPanel.FloatingOrder + 1; // increment last panel by 1
                }

                newOrder = nextPanel.FloatingOrder + 1;
            }
        }

        /// <summary>
        /// Calls nest; each should be matched by ResumePanelUpdate, and UpdateFloatingPanels stays
        /// idle until the count is back to zero.
        /// </summary>
        internal void SuspendPanelUpdate()
        {
            SuspendPanelUpdateNum++;
        }

        /// <summary>
        /// Passing true runs an update right away, which still returns early while an outer
        /// suspension is open.
        /// </summary>
        internal void ResumePanelUpdate(bool bUpdateNow)
        {
            SuspendPanelUpdateNum--;

            if (bUpdateNow)
                UpdateFloatingPanels();
        }

        /// <summary>
        /// Builds a frame for the panel's group at its stored location and orientation, adds it to
        /// FloatingPanelFrames before the panel goes in, and hooks Closed so a frame closed from
        /// outside leaves the list. Derived classes may override it to supply another frame.
        /// </summary>
        protected virtual EvnoTec.Internal.Windows.RibbonPanelFrame CreatePanelFrame(RibbonPanel panel)
        {
            EvnoTec.Internal.Windows.RibbonPanelFrame frame = new EvnoTec.Internal.Windows.RibbonPanelFrame();
            if (panel.Source != null)
            {
                // The automation id is the panel source id followed by _FloatingWindow; with
                // ForceAutomationIdAsAutomationName the same text also becomes the automation
                // name.
                AutomationProperties.SetAutomationId(frame, panel.Source.Id + "_FloatingWindow");
                if (ComponentManager.ForceAutomationIdAsAutomationName)
                    AutomationProperties.SetName(frame, AutomationProperties.GetAutomationId(frame));
            }

            FloatingPanelFrames.Add(frame);

            frame.Tab = panel.Tab;
            frame.FloatingGroup = panel.FloatingGroup;
            frame.Orientation = panel.FloatingOrientation;
            frame.Left = panel.InitialFloatingLocation.X;
            frame.Top = panel.InitialFloatingLocation.Y;

            // A panel floating in CollapsePanels mode starts collapsed, so the frame hides its
            // collapse button and shows its uncollapse button.
            if (panel.IsFloating && panel.FloatingPanelCollapsedMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels)
            {
                frame.CollapsePanelsToButton = true;
                foreach (RibbonCommandItem frameButton in frame.FrameButtons)
                {
                    if (frameButton.Id == EvnoTec.Internal.Windows.RibbonPanelFrame.kToggleCollapseId)
                        frameButton.IsVisible = false;
                    else if (frameButton.Id == EvnoTec.Internal.Windows.RibbonPanelFrame.kToggleUncollapseId)
                        frameButton.IsVisible = true;
                }
            }

            frame.Panels.Add(panel);

            // Frames are separate windows outside the ribbon's element tree, so the parent ribbon
            // value has to be set on them directly.
            SetParentRibbonControl(frame, this);
            frame.Closed += new EventHandler(FloatingPanelFrame_Closed);

            frame.IsReturnToRibbonButtonVisible = (((LockMode & EvnoTec.Internal.Windows.RibbonLockModes.LockFloatingPanels) != EvnoTec.Internal.Windows.RibbonLockModes.LockFloatingPanels));

            return frame;
        }

        /// <summary>
        /// Undoes what CreatePanelFrame set up: the frame leaves the list, its parent ribbon value
        /// is cleared and this handler is unhooked.
        /// </summary>
        protected void FloatingPanelFrame_Closed(object sender, EventArgs e)
        {
            EvnoTec.Internal.Windows.RibbonPanelFrame panelFrame = sender as EvnoTec.Internal.Windows.RibbonPanelFrame;
            if (panelFrame != null)
            {
                FloatingPanelFrames.Remove(panelFrame);
                ClearParentRibbonControl(panelFrame);
                panelFrame.Closed -= new EventHandler(FloatingPanelFrame_Closed);
            }
        }

        /// <summary>
        /// Returns the smallest positive group number that no panel in any tab uses. Example:
        /// groups 1, 2 and 4 in use give 3. Each candidate rescans every panel, and 0 comes back
        /// only if no free number is found.
        /// </summary>
        internal int GetNewFloatingGroup()
        {
            for (int i = 1; i < int.MaxValue; i++)
            {
                bool found = false;
                foreach (RibbonTab tab in Tabs)
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        if (panel.FloatingGroup == i)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        break;
                }
                if (!found)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// A ribbon whose tabs are all contextual, visible or not, counts as empty, as does one
        /// with no tabs.
        /// </summary>
        private void UpdateIsEmpty()
        {
            bool bIsEmpty = true;
            foreach (RibbonTab tab in Tabs)
            {
                if (!tab.IsContextualTab)
                {
                    bIsEmpty = false;
                    break;
                }
            }
            IsEmpty = bIsEmpty;
        }

        /// <summary>
        /// Complement of the merged filter: plain tabs and unmerged contextual tabs pass, and so
        /// does any object that is not a RibbonTab.
        /// </summary>
        private bool MainTabsFilter(object obj)
        {
            return !MergedContextualTabsFilter(obj);
        }

        /// <summary>
        /// Only a RibbonTab that is both contextual and merged passes; anything else is rejected.
        /// </summary>
        private bool MergedContextualTabsFilter(object obj)
        {
            RibbonTab tab = obj as RibbonTab;
            if (tab == null)
                return false;

            return (tab.IsContextualTab && tab.IsMergedContextualTab);
        }

        /// <summary>
        /// Prefers the first tab that is both IsActive and IsVisible, else the first visible tab;
        /// with no visible tab ActiveTab becomes null. Tabs after the chosen active one have their
        /// flag cleared here, and OnActiveTabChanged settles the rest.
        /// </summary>
        private void InitializeActiveTab()
        {
            RibbonTab firstAvailableActiveTab = null;
            RibbonTab firstAvailableTab = null;

            foreach (RibbonTab tab in Tabs)
            {
                if (firstAvailableActiveTab != null)
                {
                    // enforce only one active tab
                    tab.IsActiveInternal = false;
                    continue;
                }
                if (tab.IsActive && tab.IsVisible)
                    firstAvailableActiveTab = tab;
                else if (firstAvailableTab == null && tab.IsVisible)
                    firstAvailableTab = tab;
            }

            ActiveTab = (firstAvailableActiveTab != null) ? firstAvailableActiveTab : firstAvailableTab;
        }

        /// <summary>
        /// Keeps the current tab when it is still in the main view and can activate, otherwise
        /// replaces it.
        /// </summary>
        private void ValidateActiveTab()
        {
            ActiveTab = ValidateActiveTab(ActiveTab, null);
        }

        /// <summary>
        /// Search order for a replacement: tabs after the position of newActiveTab, or of
        /// lastActiveTab when newActiveTab is not in Tabs; then tabs before it in reverse; then
        /// lastActiveTab itself. When neither tab is known or found, the first tab that can
        /// activate wins, and null means none can.
        /// </summary>
        private RibbonTab ValidateActiveTab(RibbonTab newActiveTab, RibbonTab lastActiveTab)
        {
            if ((newActiveTab != null) && MainTabs.View.Contains(newActiveTab) && newActiveTab.CanActivate)
                return newActiveTab;

            RibbonTabCollection tabs = new RibbonTabCollection();
            foreach (RibbonTab tab in Tabs)
                tabs.Add(tab);

            if ((newActiveTab != null) || (lastActiveTab != null))
            {
                int index = -1;

                if (newActiveTab != null)
                    index = tabs.IndexOf(newActiveTab);

                if ((index < 0) && (lastActiveTab != null))
                    index = tabs.IndexOf(lastActiveTab);

                // Example: tabs A, B, C, D with C at index 2 no longer able to activate: D is
                // tried first, then B, then A.
                if (index >= 0)
                {
                    for (int i = index + 1; i < tabs.Count; i++)
                    {
                        RibbonTab tab = tabs[i];
                        if (tab.CanActivate)
                            return tab;
                    }

                    for (int i = index - 1; i >= 0; i--)
                    {
                        RibbonTab tab = tabs[i];
                        if (tab.CanActivate)
                            return tab;
                    }

                    if ((lastActiveTab != null) && lastActiveTab.CanActivate)
                        return lastActiveTab;

                    return null;
                }
            }

            foreach (RibbonTab tab in tabs)
            {
                if (tab.CanActivate)
                    return tab;
            }

            return null;
        }

        /// <summary>
        /// Keeps tab back-references and contextual panels in step with Tabs: removed tabs lose
        /// their RibbonControl and, if contextual and visible, save and close their panels; added
        /// tabs get this control and, if contextual and visible, show their panels and are prepared
        /// for display.
        /// </summary>
        private void Tabs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            IList removedTabs = e.OldItems;
            // A reset carries no OldItems, so the removed tabs come from ResetItems when the
            // ribbon's own event args type was used.
            if (removedTabs == null)
            {
                EvnoTec.Private.Windows.RibbonNotifyCollectionChangedEventArgs ribbonArgs = e as EvnoTec.Private.Windows.RibbonNotifyCollectionChangedEventArgs;
                if (ribbonArgs != null)
                    removedTabs = ribbonArgs.ResetItems;
            }

            if (removedTabs != null)
            {
                foreach (RibbonTab tab in removedTabs)
                {
                    tab.RibbonControl = null;
                    if (tab.IsContextualTab && tab.IsVisible)
                        tab.SaveAndCloseContextualPanels();
                }
            }

            if (e.NewItems != null)
            {
                foreach (RibbonTab tab in e.NewItems)
                {
                    tab.RibbonControl = this;

                    if (tab.IsContextualTab && tab.IsVisible)
                    {
                        tab.ApplyAndShowContextualPanels();
                        tab.PrepareTabAsMainOrContextualTab();
                    }
                }
            }

            // Revalidation is skipped before load, where Loaded does it, and while a panel drag is
            // in progress.
            if (IsLoaded && !EvnoTec.Private.Windows.DragDropManager.PanelDragDropState.IsDragging)
                ValidateActiveTab();

            UpdateIsEmpty();
            // Added or removed tabs change which panels float, so frames are reconciled after
            // every change.
            UpdateFloatingPanels();
        }

        /// <summary>
        /// Rebuilt from scratch each time; merged tabs that are hidden contribute no panels.
        /// </summary>
        internal void UpdateMergedContextualPanels()
        {
            MergedContextualPanels.Clear();
            foreach (RibbonTab tab in MergedContextualTabs.View)
            {
                if (tab.IsVisible)
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        MergedContextualPanels.Add(panel);
                    }
                }
            }
        }

        /// <summary>
        /// Tabs entering the merged view get a PropertyChanged hook so showing or hiding them
        /// rebuilds the panel list; tabs leaving it are unhooked.
        /// </summary>
        private void MergedContextualTabs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (RibbonTab tab in e.OldItems)
                {
                    tab.PropertyChanged -= MergedContextualTab_PropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (RibbonTab tab in e.NewItems)
                {
                    tab.PropertyChanged += MergedContextualTab_PropertyChanged;
                }
            }
            UpdateMergedContextualPanels();
        }

        private void MergedContextualTab_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible")
                UpdateMergedContextualPanels();
        }

        /// <summary>
        /// Works only with a menu of exactly five items: positions 0, 1, 2 and 4 stand for
        /// HideToTabs, HideToPanelTitles, HideToPanelButtons and CycleThroughAll, and position 3 is
        /// never checked. Every command item other than the chosen one is unchecked.
        /// </summary>
        private void UpdateAutoHideRuleCheckedItem()
        {
            if (MinimizeButtonSource == null || MinimizeButtonSource.Items.Count != 5)
                return; // bail

            int indexOfCheckedItem = 4; // ID_CycleThroughAll

            switch (mRibbonAutoHideRule)
            {
                case EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToTabs:
                    indexOfCheckedItem = 0;
                    break;
                case EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToPanelTitles:
                    indexOfCheckedItem = 1;
                    break;
                case EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToPanelButtons:
                    indexOfCheckedItem = 2;
                    break;
                case EvnoTec.Internal.Windows.RibbonAutoHideRule.CycleThroughAll:
                    indexOfCheckedItem = 4;
                    break;
            }

            for (int i = 0; i < MinimizeButtonSource.Items.Count; i++)
            {
                RibbonCommandItem item = MinimizeButtonSource.Items[i] as RibbonCommandItem;
                if (item != null)
                    item.IsChecked = (i == indexOfCheckedItem);
            }
        }

        #region ContextMenu HelperFunctions
        /// <summary>
        /// Reports a menu opening with its target tab, panel and item. A previous open still
        /// waiting for its close is closed first, so the pending close is reported before the new
        /// open. Without subscribers or without a menu nothing is recorded.
        /// </summary>
        internal void FireContextMenuOpened(object sender, ContextMenu menu, EvnoTec.Internal.Windows.RibbonContextMenuTarget nTarget, RibbonTab tab, RibbonPanel panel, RibbonItem item)
        {
            if (mbNeedToRaiseContextMenuClosedEvent && ContextMenuEventArgs != null)
            {
                // Track down context menu previous menu that was opened from ribbon.
                FireContextMenuClosed(ContextMenuEventSender, ContextMenuEventArgs.ContextMenu);
            }

            if (ContextMenuOpened == null || menu == null)
                return;

            // When no tab is given, the panel's tab is used, or the active tab for targets other
            // than PanelFrame and None.
            if (tab == null)
            {
                if (panel != null)
                {
                    tab = panel.Tab;
                }
                else if (!(nTarget == EvnoTec.Internal.Windows.RibbonContextMenuTarget.PanelFrame || nTarget == EvnoTec.Internal.Windows.RibbonContextMenuTarget.None))
                {
                    tab = ActiveTab;
                }
            }

            mbNeedToRaiseContextMenuClosedEvent = true;
            ContextMenuEventSender = sender;
            // The stored copy later builds the ContextMenuClosed arguments; subscribers to
            // ContextMenuOpened receive a separate instance.
            ContextMenuEventArgs = new RibbonContextMenuEventArgs(menu, nTarget, tab, panel, item);

            ContextMenuOpened(this, new RibbonContextMenuEventArgs(menu, nTarget, tab, panel, item));
        }

        /// <summary>
        /// Raises ContextMenuClosed only for the sender and menu recorded on open, then clears the
        /// record so a second close for the same menu is ignored.
        /// </summary>
        internal void FireContextMenuClosed(object sender, ContextMenu menu)
        {
            if (mbNeedToRaiseContextMenuClosedEvent && ContextMenuEventArgs != null && ContextMenuEventSender == sender && ContextMenuEventArgs.ContextMenu == menu)
            {
                ContextMenuClosed?.Invoke(this, new RibbonContextMenuEventArgs(ContextMenuEventArgs.ContextMenu, ContextMenuEventArgs.Target, ContextMenuEventArgs.Tab, ContextMenuEventArgs.Panel, ContextMenuEventArgs.Item));

                mbNeedToRaiseContextMenuClosedEvent = false;
                ContextMenuEventSender = null;
                ContextMenuEventArgs = null;
            }
        }

        /// <summary>
        /// Finds the tab under the mouse by hit testing the ribbon and reading the hit element's
        /// DataContext. When nothing is hit the previous target stays; when the DataContext is not
        /// a RibbonTab the target becomes null.
        /// </summary>
        private void TabContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = sender as ContextMenu;
            if (menu == null)
                return;

            object obj = InputHitTest(Mouse.GetPosition(this));
            FrameworkElement fe = obj as FrameworkElement;
            if (fe != null)
            {
                object data = fe.DataContext;
                CMenuTargetRibbonTab = data as RibbonTab;
            }

            FireContextMenuOpened(this, menu, EvnoTec.Internal.Windows.RibbonContextMenuTarget.Tab, CMenuTargetRibbonTab, null, null);
        }

        private void TabContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = sender as ContextMenu;
            if (menu != null)
            {
                FireContextMenuClosed(this, menu);
            }
            CMenuTargetRibbonTab = null;
        }
        #endregion

        #region DependencyProperty Handlers

        /// <summary>
        /// Static callbacks cast the owner and forward to instance handlers; for an owner that is
        /// not a RibbonControl they do nothing.
        /// </summary>
        private static void OnActiveTabPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            ribbon?.OnActiveTabChanged(args);
        }

        private static void OnRibbonOrientationPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            ribbon?.OnRibbonOrientationChanged(args);
        }

        private static void OnAutoHideModePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            ribbon?.OnAutoHideModeChanged(args);
        }

        private static void OnShowPanelTitleInHorizontalRibbonPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            if (ribbon != null)
            {
                ribbon.UpdateIsPanelTitleVisible();
                ribbon.ResetHeight();
            }
        }

        private static void OnShowPanelTitleInVerticalRibbonPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            ribbon?.UpdateIsPanelTitleVisible();
        }

        private static void OnDockPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            ribbon?.OnDockChanged(args);
        }

        private static void OnLockModeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            ribbon?.OnLockModeChanged(args);
        }
        #endregion

        #region Command Handlers
        /// <summary>
        /// Handles the SwitchAutoHideMode command for every RibbonControl through the class binding
        /// set up in the static constructor.
        /// </summary>
        private static void OnSwitchAutoHideModeCommand(object sender, ExecutedRoutedEventArgs args)
        {
            RibbonControl ribbon = sender as RibbonControl;
            ribbon?.SwitchToNextAutoHideMode();
        }

        /// <summary>
        /// Matches UpdateAutoHideRule so it can be queued through the dispatcher with the menu item
        /// as argument.
        /// </summary>
        private delegate void AutoHideRuleDelegate(RibbonMenuItem item);

        /// <summary>
        /// The rule change is queued at ContextIdle on the current dispatcher rather than run
        /// inside the command. A parameter that is not a RibbonMenuItem arrives as null, which
        /// UpdateAutoHideRule ignores.
        /// </summary>
        private static void OnSelectAutoHideRuleCommand(object sender, ExecutedRoutedEventArgs args)
        {
            RibbonControl ribbon = sender as RibbonControl;

            if (ribbon != null)
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new AutoHideRuleDelegate(ribbon.UpdateAutoHideRule), args.Parameter as RibbonMenuItem);
        }
        #endregion

        #region Public Properties

        [DefaultValue(null)]
        public ICommand CommandHandler
        {
            get { return mCommandHandler; }
            set
            {
                if (mCommandHandler != value)
                {
                    mCommandHandler = value;
                    NotifyPropertyChanged(CommandHandlerPropertyName);
                }
            }
        }

        /// <summary>
        /// Explicit interface member: the ribbon's own handler wins, otherwise ComponentManager's
        /// global handler is used.
        /// </summary>
        ICommand ICommandTarget.CommandHandlerInternal
        {
            get
            {
                return mCommandHandler ?? ComponentManager.CommandHandler;
            }
        }

        /// <summary>
        /// Only false is stored; setting true clears the value to null, which the getter reports as
        /// true. Example: setting false then true leaves NullableIsItemTextVisible null, and
        /// floating frames receive null as well.
        /// </summary>
        [DefaultValue(true)]
        public bool IsItemTextVisible
        {
            get
            {
                if (NullableIsItemTextVisible != null)
                {
                    return NullableIsItemTextVisible.Value;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                NullableIsItemTextVisible = value == false ? new Nullable<bool>(value) : new Nullable<bool>();
            }
        }

        [DefaultValue(null)]
        public Nullable<bool> NullableIsItemTextVisible
        {
            get
            {
                return EvnoTec.Internal.Windows.RibbonItemStyle.GetIsItemTextVisible(this);
            }
            // Written to the ribbon and to the content of every open floating frame, since frames
            // are separate windows; UpdateFloatingPanels copies the value onto frames created
            // later.
            set
            {
                EvnoTec.Internal.Windows.RibbonItemStyle.SetIsItemTextVisible(this, value);

                // Change Text visibilities in floating panels as well
                foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panel in FloatingPanelFrames)
                {
                    EvnoTec.Internal.Windows.RibbonItemStyle.SetIsItemTextVisible((panel.Content as FrameworkElement), value);
                }
            }
        }

        [DefaultValue(null)]
        public Nullable<Orientation> ItemOrientation
        {
            get
            {
                return EvnoTec.Internal.Windows.RibbonItemStyle.GetItemOrientation(this);
            }
            // Written to the ribbon and to the content of every floating frame open at this
            // moment.
            set
            {
                EvnoTec.Internal.Windows.RibbonItemStyle.SetItemOrientation(this, value);

                // Change Orientation in floating panels as well
                foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panel in FloatingPanelFrames)
                {
                    EvnoTec.Internal.Windows.RibbonItemStyle.SetItemOrientation((panel.Content as FrameworkElement), value);
                }
            }
        }

        [DefaultValue(null)]
        public Nullable<RibbonItemSize> ItemSize
        {
            get
            {
                return EvnoTec.Internal.Windows.RibbonItemStyle.GetItemSize(this);
            }
            // Written to the ribbon and to the content of every open floating frame;
            // UpdateFloatingPanels copies it onto frames created later.
            set
            {
                EvnoTec.Internal.Windows.RibbonItemStyle.SetItemSize(this, value);

                // Change item size in floating panels as well
                foreach (EvnoTec.Internal.Windows.RibbonPanelFrame panel in FloatingPanelFrames)
                {
                    EvnoTec.Internal.Windows.RibbonItemStyle.SetItemSize((panel.Content as FrameworkElement), value);
                }
            }
        }

        /// <summary>
        /// Enables/Disables tab switching in ribbon.
        /// Default is true
        /// </summary>
        [DefaultValue(true)]
        public bool IsTabSwitchingEnabled
        {
            get { return mbIsTabSwitchingEnabled; }

            set
            {
                if (mbIsTabSwitchingEnabled != value)
                {
                    mbIsTabSwitchingEnabled = value;
                    NotifyPropertyChanged(IsTabSwitchingEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// True only when the flag is set and the ribbon is docked at the top.
        /// </summary>
        public bool DisplayAppMenuButtonInRibbon
        {
            get { return mbIsApplicationMenuButtonDisplayedInRibbon && Dock == RibbonDock.Top; }
        }

        /// <summary>
        /// Also requires the host window to be visible; before a window handle exists the button
        /// counts as visible.
        /// </summary>
        public bool DisplayAppMenuButtonInRibbonVisible
        {
            get
            {
                if (!DisplayAppMenuButtonInRibbon)
                    return false;
                IntPtr hWnd = HostWindowHandle;
                return hWnd == IntPtr.Zero || NativeMethods.IsWindowVisible(hWnd);
            }
        }

        [DefaultValue(true)]
        public bool IsPanelEnabled
        {
            get { return mbIsPanelEnabled; }

            set
            {
                if (mbIsPanelEnabled != value)
                {
                    mbIsPanelEnabled = value;
                    NotifyPropertyChanged(IsPanelEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// This Property is used to Cache tabs when changing the Ribbon State To Maximized or Minimized or when Resizing it in Horizontal or vertical State
        /// </summary>
        [DefaultValue(true)]
        public bool DiscardCacheOnAutoHideModeChange
        {
            get { return mbDiscardCacheOnAutoHideModeChange; }
            set { mbDiscardCacheOnAutoHideModeChange = value; }
        }

        /// <summary>
        /// Read in OnAutoHideModeChanged; a plain field with no change notification.
        /// </summary>
        [DefaultValue(false)]
        public bool LockRibbonHeight
        {
            get { return mbLockRibbonHeight; }
            set { mbLockRibbonHeight = value; }
        }

        [DefaultValue(false)]
        public bool IsBackgroundTabRenderingEnabled
        {
            get
            {
                return BackgroundRenderer.IsEnabled;
            }
            set
            {
                BackgroundRenderer.IsEnabled = value;
            }
        }

        /// <summary>
        /// True when the active tab has at least one visible panel that is docked rather than
        /// floating; false with no active tab.
        /// </summary>
        internal bool HasPanelsInActiveTab
        {
            get
            {
                RibbonTab ribbonTab = ActiveTab;
                if (ribbonTab != null && ribbonTab.Panels.Count > 0)
                {
                    foreach (RibbonPanel ribbonPanel in ribbonTab.Panels)
                    {
                        if (ribbonPanel.IsVisible && !ribbonPanel.IsFloating)
                            return true;
                    }
                }
                return false;
            }
        }

        [PublicApi]
        [DefaultValue(true)]
        public bool AreFloatingPanelsVisible
        {
            get { return mbAreFloatingPanelsVisible; }
            // Showing through this setter still does nothing while the ribbon itself is invisible.
            set
            {
                if (mbAreFloatingPanelsVisible != value)
                {
                    mbAreFloatingPanelsVisible = value;
                    ShowFloatingPanels(mbAreFloatingPanelsVisible);
                }
            }
        }

        internal bool IsPanelUpdateSuspended
        {
            get { return SuspendPanelUpdateNum > 0; }
        }

        [PublicApi]
        public ReadOnlyCollection<RibbonPanel> FloatingPanels
        {
            get { return FloatingPanelsReadOnly; }
        }

        /// <summary>
        /// The KeyTip assigned to the Panel overflow button
        /// </summary>
        [DefaultValue("X1")]
        [PublicApi]
        public string OverflowButtonKeyTip
        {
            get
            {
                return mOverflowButtonKeyTip;
            }
            // Null, empty or unchanged values are ignored; longer values are cut to three
            // characters. Example: ABCD is stored as ABC and announced.
            set
            {
                if (String.Equals(value, mOverflowButtonKeyTip) || String.IsNullOrEmpty(value))
                    return;
                mOverflowButtonKeyTip = (value.Length <= 3) ? value : value.Substring(0, 3);
                NotifyPropertyChanged(OverflowButtonKeyTipPropertyName);
            }
        }

        /// <summary>
        /// The KeyTip assigned to the ribbon collapse button
        /// </summary>
        [DefaultValue("X2")]
        [PublicApi]
        public string MinimizeToggleKeyTip
        {
            get
            {
                return mMinimizeToggleKeyTip;
            }
            // Same rules as OverflowButtonKeyTip: null, empty and unchanged values are ignored and
            // anything longer than three characters is cut to three.
            set
            {
                if (!String.Equals(value, mMinimizeToggleKeyTip) && !String.IsNullOrEmpty(value))
                {
                    mMinimizeToggleKeyTip = (value.Length <= 3) ? value : value.Substring(0, 3);
                    NotifyPropertyChanged(MinimizeToggleKeyTipPropertyName);
                }
            }
        }

        /// <summary>
        /// The KeyTip assigned to the ribbon collapse mode list button displayed in collapsePanels Mode
        /// </summary>
        [DefaultValue("X3")]
        [PublicApi]
        public string MinimizeFlyoutKeyTip
        {
            get
            {
                return mMinimizeFlyoutKeyTip;
            }
            // Same rules as OverflowButtonKeyTip: null, empty and unchanged values are ignored and
            // anything longer than three characters is cut to three.
            set
            {
                if (String.Equals(value, mMinimizeFlyoutKeyTip) || String.IsNullOrEmpty(value))
                    return;
                mMinimizeFlyoutKeyTip = (value.Length <= 3) ? value : value.Substring(0, 3);
                NotifyPropertyChanged(MinimizeFlyoutKeyTipPropertyName);
            }
        }

        /// <summary>
        /// The RibbonOrientation can be horizontal or vertical depending on the Dock DependencyProperty.
        /// This property is publicly read-only.
        /// </summary>
        [DefaultValue(Orientation.Horizontal)]
        public Orientation RibbonOrientation
        {
            get { return (Orientation)GetValue(RibbonOrientationProperty); }
            private set { SetValue(RibbonOrientationProperty, value); }
        }

        [DefaultValue(EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels)]
        [PublicApi]
        public EvnoTec.Internal.Windows.RibbonAutoHideMode AutoHideMode
        {
            get { return (EvnoTec.Internal.Windows.RibbonAutoHideMode)GetValue(AutoHideModeProperty); }
            // After storing the mode, reports it to the host as a number: CollapsePanels 1,
            // HidePanel 2, HidePanelBar 3, and None or any unlisted mode 0.
            // SwitchToAutoHideModeBySysvar maps the same numbers back. Only writes through this
            // CLR setter report; setting AutoHideModeProperty directly does not.
            set
            {
                SetValue(AutoHideModeProperty, value);

                // Report sysvar change
                short val = 0;
                switch (value)
                {
                    case EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels:
                        val = 1;
                        break;
                    case EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel:
                        val = 2;
                        break;
                    case EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar:
                        val = 3;
                        break;
                }
                if (ComponentManager.HostService != null)
                    ComponentManager.HostService.SetSystemVariable("ZWRIBBONTABHIDE", val);
            }
        }

        [DefaultValue(false)]
        public bool IsApplicationMenuButtonDisplayedInRibbon
        {
            get
            {
                return mbIsApplicationMenuButtonDisplayedInRibbon;
            }
            // Announces DisplayAppMenuButtonInRibbon, the derived property that bindings read,
            // instead of this property's own name.
            set
            {
                if (mbIsApplicationMenuButtonDisplayedInRibbon == value)
                    return;
                mbIsApplicationMenuButtonDisplayedInRibbon = value;
                NotifyPropertyChanged(DisplayAppMenuButtonInRibbonPropertyName);
            }
        }

        [DefaultValue(null)]
        public Object ApplicationMenuButtonToolTip { get; set; }

        #region Ribbon New Features
        public Brush ApplicationMenuButtonBackgroundBrush
        {
            get { return GetValue(ApplicationMenuButtonBackgroundBrushProperty) as Brush; }
            set { SetValue(ApplicationMenuButtonBackgroundBrushProperty, value); }
        }

        public Brush ApplicationMenuButtonHoverBackgroundBrush
        {
            get { return GetValue(ApplicationMenuButtonHoverBackgroundBrushProperty) as Brush; }
            set { SetValue(ApplicationMenuButtonHoverBackgroundBrushProperty, value); }
        }

        public Brush ApplicationMenuButtonPressBackgroundBrush
        {
            get { return GetValue(ApplicationMenuButtonPressBackgroundBrushProperty) as Brush; }
            set { SetValue(ApplicationMenuButtonPressBackgroundBrushProperty, value); }
        }

        public Brush ApplicationMenuButtonDisableBackgroundBrush
        {
            get { return GetValue(ApplicationMenuButtonDisableBackgroundBrushProperty) as Brush; }
            set { SetValue(ApplicationMenuButtonDisableBackgroundBrushProperty, value); }
        }

        public ImageSource ApplicationMenuButtonBackgroundImage
        {
            get { return GetValue(ApplicationMenuButtonBackgroundImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonBackgroundImageProperty, value); }
        }

        public ImageSource ApplicationMenuButtonHoverImage
        {
            get { return GetValue(ApplicationMenuButtonHoverImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonHoverImageProperty, value); }
        }

        public ImageSource ApplicationMenuButtonPressImage
        {
            get { return GetValue(ApplicationMenuButtonPressImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonPressImageProperty, value); }
        }

        public ImageSource ApplicationMenuButtonDisableImage
        {
            get { return GetValue(ApplicationMenuButtonDisableImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonDisableImageProperty, value); }
        }


        public string ApplicationMenuButtonText
        {
            get { return (string)GetValue(ApplicationMenuButtonTextProperty); }
            set { SetValue(ApplicationMenuButtonTextProperty, value); }
        }

        /// <summary>
        /// Screen position of the application button divided by the DPI scale, paired with the
        /// button's layout size. Example: a screen point of 300, 150 at scale 1.5 gives 200, 100.
        /// </summary>
        internal Rect ApplicationMenuButtonRect
        {
            get
            {
                if (AppMenuButton == null)
                    return Rect.Empty;
                Point pt = AppMenuButton.PointToScreen(new Point(0, 0));
                double dScale = NativeMethods.GetDpiScale();
                pt.X /= dScale;
                pt.Y /= dScale;
                return new Rect(pt, new Size(AppMenuButton.ActualWidth, AppMenuButton.ActualHeight));
            }
        }
        #endregion

        [DefaultValue(false)]
        [PublicApi]
        public bool IsAutoHideEnabledInVerticalOrientation
        {
            get
            {
                return mbIsAutoHideEnabledInVerticalOrientation;
            }

            // May only be set before load, since it changes what CurrentAutoHideMode reports.
            set
            {
                if (IsLoaded)
                    throw new InvalidOperationException("This property cannot be changed when Ribbon is loaded");
                mbIsAutoHideEnabledInVerticalOrientation = value;
            }
        }

        [DefaultValue(false)]
        public bool IsTruncated
        {
            get { return mbIsTruncated; }
            // Turning truncation on ends active key tips; any change closes slide-outs, moves
            // MainTabs between the panel bar slots, and announces the popup properties that depend
            // on truncation.
            set
            {
                if (mbIsTruncated == value)
                    return;
                if (value && ComponentManager.AreKeyTipsActive)
                    ComponentManager.AreKeyTipsActive = false;
                UnpinAndCloseSlideOut();
                mbIsTruncated = value;
                UpdateMainTabsReferences();

                NotifyPropertyChanged(IsTruncatedPropertyName);

                NotifyPropertyChanged_IsPopupPanelBarActive();

                NotifyPropertyChanged("PopupPanelBarStaysOpen");
            }
        }

        /// <summary>
        /// Unless IsAutoHideEnabledInVerticalOrientation is true, a ribbon that is not
        /// horizontal cannot be auto-hidden.
        /// </summary>
        public EvnoTec.Internal.Windows.RibbonAutoHideMode CurrentAutoHideMode
        {
            get
            {
                if ((!IsAutoHideEnabledInVerticalOrientation) && RibbonOrientation != Orientation.Horizontal)
                    return EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                return AutoHideMode;
            }
        }

        /// <summary>
        /// True in HidePanelBar mode, or for a truncated horizontal ribbon in any mode.
        /// </summary>
        public bool IsPopupPanelBarActive
        {
            get
            {
                return (CurrentAutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar) || (RibbonOrientation == Orientation.Horizontal && IsTruncated);
            }
        }

        public bool IsPopupPanelBarOpenInHidePanelBarMode
        {
            get { return (bool)GetValue(IsPopupPanelBarOpenInHidePanelBarModeProperty); }
            set { SetValue(IsPopupPanelBarOpenInHidePanelBarModeProperty, value); }
        }

        /// <summary>
        /// True only when the popup bar is active because of truncation alone: a truncated
        /// horizontal ribbon outside HidePanelBar mode.
        /// </summary>
        public bool PopupPanelBarStaysOpen
        {
            get
            {
                return CurrentAutoHideMode != EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar &&
                       (RibbonOrientation == Orientation.Horizontal && IsTruncated);
            }
        }

        /// <summary>
        /// RibbonDock.Top and RibbonDock.Bottom set RibbonOrientation to Horizontal;
        /// RibbonDock.Left, RibbonDock.Right and RibbonDock.Floating set it to Vertical.
        /// </summary>
        [DefaultValue(EvnoTec.Internal.Windows.RibbonDock.Top)]
        public EvnoTec.Internal.Windows.RibbonDock Dock
        {
            get { return (EvnoTec.Internal.Windows.RibbonDock)GetValue(DockProperty); }
            set { SetValue(DockProperty, value); }
        }

        /// <summary>
        /// Defaults to true. If False, only the panel bodies will be shown in a docked state.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowPanelTitleInHorizontalRibbon
        {
            get { return (bool)GetValue(ShowPanelTitleInHorizontalRibbonProperty); }
            set { SetValue(ShowPanelTitleInHorizontalRibbonProperty, value); }
        }

        /// <summary>
        /// If False, only the panel bodies will be shown in a docked state.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowPanelTitleInVerticalRibbon
        {
            get { return (bool)GetValue(ShowPanelTitleInVerticalRibbonProperty); }
            set { SetValue(ShowPanelTitleInVerticalRibbonProperty, value); }
        }

        [DefaultValue(false)]
        public bool OffsetTabs
        {
            get { return (bool)GetValue(OffsetTabsProperty); }
            set { SetValue(OffsetTabsProperty, value); }
        }

        [DefaultValue(EvnoTec.Internal.Windows.RibbonLockModes.None)]
        public EvnoTec.Internal.Windows.RibbonLockModes LockMode
        {
            get { return (EvnoTec.Internal.Windows.RibbonLockModes)GetValue(LockModeProperty); }
            set { SetValue(LockModeProperty, value); }
        }

        public object EmptyRibbonBanner
        {
            get
            {
                return GetValue(EmptyRibbonBannerProperty);
            }
            // The private setter keeps the banner assigned in the constructor fixed from outside.
            private set
            {
                SetValue(EmptyRibbonBannerProperty, value);
            }
        }

        public EvnoTec.Internal.Windows.RibbonDragDropOptions DragDropOption
        {
            get { return (EvnoTec.Internal.Windows.RibbonDragDropOptions)GetValue(DragDropOptionProperty); }
            set { SetValue(DragDropOptionProperty, value); }
        }

        /// <summary>
        /// Reads the drag state shared through the static drag-drop manager, so it reports a panel
        /// drag regardless of which ribbon started it.
        /// </summary>
        public bool IsDragging
        {
            get
            {
                return (EvnoTec.Private.Windows.DragDropManager.PanelDragDropState != null && EvnoTec.Private.Windows.DragDropManager.PanelDragDropState.IsDragging);
            }
        }

        public bool IsModernizedUI
        {
            get { return (bool)GetValue(IsModernizedUIProperty); }
            set { SetValue(IsModernizedUIProperty, value); }
        }

        internal bool IsEmpty
        {
            get { return (bool)GetValue(IsEmptyProperty); }
            private set { SetValue(IsEmptyProperty, value); }
        }

        /// <summary>
        /// Defines where the tabbar is stationed in vertical orientation.
        /// </summary>
        public EvnoTec.Private.Windows.RibbonTabBarDock TabBarDockInVerticalOrientation
        {
            get { return (EvnoTec.Private.Windows.RibbonTabBarDock)GetValue(TabBarDockInVerticalOrientationProperty); }
            set { SetValue(TabBarDockInVerticalOrientationProperty, value); }
        }

        internal double ScrollViewerHeight
        {
            get { return (double)GetValue(ScrollViewerHeightProperty); }
            private set { SetValue(ScrollViewerHeightProperty, value); }
        }

        internal double PanelBarOffset
        {
            get { return (double)GetValue(PanelBarOffsetProperty); }
            private set
            {
                SetValue(PanelBarOffsetProperty, value);
            }
        }
        #endregion

        public EvnoTec.Internal.Windows.RibbonAutoHideRule AutoHideRule
        {
            get { return mRibbonAutoHideRule; }
            // Unlike UpdateAutoHideRule, setting the rule leaves AutoHideMode as it is; it
            // re-checks the menu item and notifies, even when the value did not change.
            set
            {
                mRibbonAutoHideRule = value;
                UpdateAutoHideRuleCheckedItem();

                NotifyPropertyChanged("CanRibbonAutoHide");
                NotifyPropertyChanged("AutoHideRule");
            }
        }

        [DefaultValue(0.0)]
        public double PanelBarMinHeight
        {
            get { return (double)GetValue(PanelBarMinHeightProperty); }
            set { SetValue(PanelBarMinHeightProperty, value); }
        }

        /// <summary>
        /// The setter is private; the constructor creates the collection once, and its
        /// CollectionChanged hook and both views depend on that instance.
        /// </summary>
        [PublicApi]
        public RibbonTabCollection Tabs
        {
            get { return (RibbonTabCollection)GetValue(TabsProperty); }
            private set { SetValue(TabsProperty, value); }
        }

        internal CollectionViewSource MainTabs
        {
            get { return (CollectionViewSource)GetValue(MainTabsProperty); }
            private set
            {
                SetValue(MainTabsProperty, value);
            }
        }

        internal CollectionViewSource MainTabsInPanelBar
        {
            get { return (CollectionViewSource)GetValue(MainTabsInPanelBarProperty); }
            set
            {
                SetValue(MainTabsInPanelBarProperty, value);
            }
        }

        internal CollectionViewSource MainTabsInPopupPanelBar
        {
            get { return (CollectionViewSource)GetValue(MainTabsInPopupPanelBarProperty); }
            set
            {
                SetValue(MainTabsInPopupPanelBarProperty, value);
            }
        }

        internal CollectionViewSource MergedContextualTabs
        {
            get { return (CollectionViewSource)GetValue(MergedContextualTabsProperty); }
            private set
            {
                SetValue(MergedContextualTabsProperty, value);
            }
        }

        [DefaultValue(null)]
        [PublicApi]
        public RibbonTab ActiveTab
        {
            get { return (RibbonTab)GetValue(ActiveTabProperty); }
            set { SetValue(ActiveTabProperty, value); }
        }

        /// <summary>
        /// Handle of the HwndSource presenting the ribbon, or zero while the ribbon is not
        /// connected to one.
        /// </summary>
        internal IntPtr HostWindowHandle
        {
            get
            {
                HwndSource wndSrc = PresentationSource.FromVisual(this) as HwndSource;
                if (wndSrc == null)
                    return IntPtr.Zero;
                return wndSrc.Handle;
            }
        }

        /// <summary>
        /// Walks logical parents until a Window is found and caches the answer on the first call;
        /// moving the ribbon to another parent later does not refresh it.
        /// </summary>
        internal bool IsHostedInWPFWindow
        {
            get
            {
                if (mbIsHostedInWPFWindow != null)
                    return mbIsHostedInWPFWindow.Value;
                Window window = null;
                FrameworkElement fe = this.Parent as FrameworkElement;
                while (fe != null)
                {
                    window = fe as Window;
                    if (window != null)
                        break;
                    fe = fe.Parent as FrameworkElement;
                }
                mbIsHostedInWPFWindow = window != null;

                return mbIsHostedInWPFWindow.Value;
            }
        }

        // Description:
        //   When the ribbon is rendered in the popup panel bar, this is the popup that is closing.
        public static Popup ClosingPopup { get; internal set; }

        /// <summary>
        /// This interface is used to get host window related info.
        /// </summary>
        [DefaultValue(null)]
        public EvnoTec.Internal.Windows.IRibbonControlHostWindow HostWindow
        {
            get { return mHostWindow; }
            // Subscribes to the new window's events; passing null only drops the reference.
            set
            {
                mHostWindow = value;
                if (mHostWindow != null)
                {
                    mHostWindow.Moved += new EventHandler(HostWindow_Moved);
                    mHostWindow.HostSizeChanged += new EventHandler<RibbonHostWindowSizeEventArgs>(HostWindow_HostSizeChanged);
                }
            }
        }

        [DefaultValue(false)]
        public bool IsMainRibbon
        {
            get { return (ComponentManager.Ribbon == this); }
            // Setting false clears ComponentManager.Ribbon only when this ribbon holds it, so
            // another ribbon's registration is kept. The notification is raised whether or not
            // anything changed.
            set
            {
                if (value)
                    ComponentManager.Ribbon = this;
                else if (ComponentManager.Ribbon == this)
                    ComponentManager.Ribbon = null;

                NotifyPropertyChanged(IsMainRibbonPropertyName);
            }
        }

        internal bool NeedToResetHeight
        {
            get { return mbNeedToResetHeight; }
            set { mbNeedToResetHeight = value; }
        }

        public RibbonMenuButton MinimizeButtonSource
        {
            get { return mMinimizeButtonSource; }

            set
            {
                if (mMinimizeButtonSource == value)
                    return;
                mMinimizeButtonSource = value;
                NotifyPropertyChanged("MinimizeButtonSource");
            }
        }

        public bool IsRibbonCollapseBtnDisplayed
        {
            get { return mbIsRibbonCollapseBtnDisplayed; }
            set
            {
                if (mbIsRibbonCollapseBtnDisplayed == value)
                    return;
                mbIsRibbonCollapseBtnDisplayed = value;
                NotifyPropertyChanged("IsRibbonCollapseBtnDisplayed");
            }
        }

        /// <summary>
        /// With a single-target rule the ribbon can hide only from None; with CycleThroughAll it
        /// can hide further unless it is already in HidePanelBar, the last step of the cycle.
        /// </summary>
        public bool CanRibbonAutoHide
        {
            get
            {
                if (mRibbonAutoHideRule != EvnoTec.Internal.Windows.RibbonAutoHideRule.CycleThroughAll)
                {
                    return CurrentAutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                }

                return CurrentAutoHideMode != EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar;
            }
        }

        #region Public Methods
        /// <summary>
        /// Stores the new theme's item style; Loaded applies InternalItemStyle to the ribbon.
        /// </summary>
        private void ComponentManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentTheme")
                InternalItemStyle = ComponentManager.CurrentTheme.Ribbon.ItemStyle;
        }

        /// <summary>
        /// Any visibility change ends key tips; hiding also closes slide-outs, and floating frames
        /// are shown or hidden along with the ribbon.
        /// </summary>
        private void RibbonControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ComponentManager.AreKeyTipsActive)
                ComponentManager.AreKeyTipsActive = false;

            if (!(bool)e.NewValue)
                UnpinAndCloseSlideOut();

            ShowFloatingPanels((bool)e.NewValue);
        }

        /// <summary>
        /// Key tips close when the ribbon's length along its orientation changes, and on any resize
        /// of a vertical ribbon with no auto-hide mode in effect.
        /// </summary>
        private void RibbonControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!ComponentManager.AreKeyTipsActive)
                return;

            bool bCloseKeyTips = false;
            if (RibbonOrientation == Orientation.Horizontal && e.WidthChanged)
                bCloseKeyTips = true;
            if (RibbonOrientation == Orientation.Vertical && e.HeightChanged)
                bCloseKeyTips = true;
            if (RibbonOrientation == Orientation.Vertical && CurrentAutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.None)
                bCloseKeyTips = true;

            if (bCloseKeyTips)
                ComponentManager.AreKeyTipsActive = false;
        }

        public void UnpinPanels()
        {
            UnpinAndCloseSlideOut();
        }

        /// <summary>
        /// ShowContextualTab overload.
        /// </summary>
        /// <param name="tab">
        /// RibbonTab to be shown (in contextual mode).
        /// </param>
        /// <param name="mergedTab">
        /// True if merged contextual mode is desired; 
        /// False for un-merged contextual mode.
        /// </param>
        /// <param name="activate">
        /// True if contextual tab is to be activated as well; otherwise it is just added to 
        /// the current context without activation.
        /// </param>
        [PublicApi]
        public void ShowContextualTab(RibbonTab tab, bool mergedTab, bool activate)
        {
            if (tab == null)
                throw new ArgumentNullException("tab");
            tab.IsContextualTab = true;
            tab.IsMergedContextualTab = mergedTab;

            // Reuses the tab if it is already present, or an existing tab with the same Id, so
            // showing a newly built tab object does not add a duplicate.
            RibbonTab contextualTab = null;
            if (Tabs.Contains(tab))
                contextualTab = tab;
            else if (!string.IsNullOrEmpty(tab.Id))
                contextualTab = FindTab(tab.Id);

            // A tab not found is added, which runs Tabs_CollectionChanged, and is then restored
            // from any captured state stored under its cookie.
            if (contextualTab == null)
            {
                Tabs.Add(tab);
                ApplyState(tab);
                contextualTab = tab;
            }

            contextualTab.IsVisible = true;

            if (activate)
                contextualTab.IsActive = true;
        }

        /// <summary>
        /// HideContextualTab overload.
        /// </summary>
        /// <param name="tab"></param>
        [PublicApi]
        public void HideContextualTab(RibbonTab tab)
        {
            tab.IsVisible = false;
        }

        /// <summary>
        /// Keeps an existing theme. Otherwise searches the custom themes when any exist, else the
        /// standard ones, and takes the first theme no other contextual tab uses; failing that, the
        /// first one used only by hidden contextual tabs; failing that, Green. Example: themes T1
        /// and T2 with T1 on a visible tab and T2 on a hidden one give T2.
        /// </summary>
        internal void SetContextualTabTheme(RibbonTab contextualTab)
        {
            if (contextualTab.Theme != null)
                return;

            IEnumerable<EvnoTec.Internal.Windows.TabTheme> tabThemes = EvnoTec.Internal.Windows.TabThemes.StandardThemes.Values;
            if (EvnoTec.Internal.Windows.TabThemes.CustomThemes.Count > 0)
                tabThemes = EvnoTec.Internal.Windows.TabThemes.CustomThemes.Values;

            EvnoTec.Internal.Windows.TabTheme reusedAvailableTheme = null;

            foreach (EvnoTec.Internal.Windows.TabTheme theme in tabThemes)
            {
                bool isThemeUsed = false;
                bool isThemeAvailable = false;

                foreach (RibbonTab tab in Tabs)
                {
                    if (!tab.IsContextualTab || tab == contextualTab)
                        continue;
                    if (theme == tab.Theme)
                    {
                        if (tab.IsVisible)
                            isThemeUsed = true;
                        else
                            isThemeAvailable = true;
                    }
                }

                if (!isThemeUsed && !isThemeAvailable)
                {
                    contextualTab.Theme = theme;
                    break;
                }

                if (!isThemeUsed && isThemeAvailable && reusedAvailableTheme == null)
                    reusedAvailableTheme = theme;
            }

            if (contextualTab.Theme == null)
                contextualTab.Theme = reusedAvailableTheme;

            if (contextualTab.Theme == null)
                contextualTab.Theme = EvnoTec.Internal.Windows.TabThemes.Green;
        }

        /// <summary>
        /// Ordinal, case-sensitive id match; the first match in tab order wins, and a null id
        /// throws.
        /// </summary>
        public RibbonTab FindTab(string id)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            foreach (RibbonTab tab in Tabs)
            {
                if (string.CompareOrdinal(tab.Id, id) == 0)
                    return tab;
            }
            return null;
        }

        /// <summary>
        /// With bSearchActiveTabOnly and no active tab the result is null; otherwise tabs are
        /// searched in order and the first hit wins.
        /// </summary>
        public RibbonPanel FindPanel(string id, bool bSearchActiveTabOnly)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            if (bSearchActiveTabOnly)
                return ActiveTab?.FindPanel(id);

            foreach (RibbonTab tab in Tabs)
            {
                RibbonPanel panel = tab.FindPanel(id);
                if (panel != null)
                    return panel;
            }
            return null;
        }

        public RibbonItem FindItem(string id, bool searchActiveTabOnly)
        {
            return FindItem(id, searchActiveTabOnly, false);
        }
        public RibbonItem FindItem(string id, bool searchActiveTabOnly, bool searchSubItems)
        {
            RibbonPanel parentPanel;
            RibbonTab parentTab;
            return FindItem(id, searchActiveTabOnly, out parentPanel, out parentTab, searchSubItems);
        }

        public RibbonItem FindItem(string id, bool searchActiveTabOnly, out RibbonPanel parentPanel, out RibbonTab parentTab)
        {
            return FindItem(id, searchActiveTabOnly, out parentPanel, out parentTab, false);
        }

        /// <summary>
        /// Searches the active tab only, or every tab in order, returning the first hit together
        /// with the tab it was found in; parentTab stays null when nothing is found.
        /// </summary>
        public RibbonItem FindItem(string id, bool searchActiveTabOnly, out RibbonPanel parentPanel, out RibbonTab parentTab, bool searchSubItems)
        {
            if (id == null)
                throw new ArgumentNullException("id");
            parentPanel = null;
            parentTab = null;

            if (searchActiveTabOnly)
            {
                RibbonItem item = ActiveTab?.FindItem(id, out parentPanel, searchSubItems);
                if (item != null)
                    parentTab = ActiveTab;
                return item;
            }

            foreach (RibbonTab tab in Tabs)
            {
                RibbonItem item = tab.FindItem(id, out parentPanel, searchSubItems);
                if (item != null)
                {
                    parentTab = tab;
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search pattern as FindItem, but for the panel holding a given item; a null item
        /// throws.
        /// </summary>
        public RibbonPanel FindParent(RibbonItem item, bool searchActiveTabOnly, out RibbonTab parentTab)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            parentTab = null;

            if (searchActiveTabOnly)
            {
                RibbonPanel panel = ActiveTab?.FindParent(item);
                if (panel != null)
                    parentTab = ActiveTab;
                return panel;
            }

            foreach (RibbonTab tab in Tabs)
            {
                RibbonPanel panel = tab.FindParent(item);
                if (panel != null)
                {
                    parentTab = tab;
                    return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// Order on load: require a theme item style and apply it, claim the main ribbon slot if
        /// free, attach every tab, restore captured state, pick and validate the active tab, then
        /// build floating frames, which only proceeds now that IsLoaded is true. The auto-hide menu
        /// source is fetched and synced, and background rendering is queued last.
        /// </summary>
        protected void RibbonControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Throws NullReferenceException when the current theme has no ribbon item style, so a
            // theme must be in place before the ribbon loads.
            if (ComponentManager.CurrentTheme == null || ComponentManager.CurrentTheme.Ribbon == null || ComponentManager.CurrentTheme.Ribbon.ItemStyle == null)
                throw new NullReferenceException("No ItemStyle definition found. Can't set Ribbon item style.");

            // A style filled on Unloaded is reused on the next load instead of the theme's style.
            if (InternalItemStyle == null)
                InternalItemStyle = ComponentManager.CurrentTheme.Ribbon.ItemStyle;

            InternalItemStyle.Apply(this);

            if ((ComponentManager.Ribbon == null) && !(this is ToolboxControl))
                ComponentManager.Ribbon = this;

            foreach (RibbonTab tab in Tabs)
                tab.RibbonControl = this;

            ApplyState();
            InitializeActiveTab();
            ValidateActiveTab();
            UpdateFloatingPanels();

            EvnoTec.Private.Windows.UriResolver.ClearUriToResourceDictionaryMap();

            MinimizeButtonSource = EvnoTec.Private.Windows.RibbonUtil.GetGenericResourceStrict("RibbonMiniFlyoutButtonSource") as RibbonMenuButton;
            UpdateAutoHideRuleCheckedItem();

            StartBackgroundTabRendering();
        }

        /// <summary>
        /// This function will initiate rendering of all tabs in background
        /// This is idle process and will start when main thread is idle. 
        /// Calling this while system is not idle will take no effect
        /// </summary>
        public void StartBackgroundTabRendering()
        {
            // Queued at ApplicationIdle on this control's dispatcher; nothing is queued while the
            // renderer reports it cannot render in the background.
            if (BackgroundRenderer.CanRenderInBackground)
                Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(BackgroundRenderer.StartRendering));
        }

        internal void FireBackgroundRenderStarting()
        {
            BackgroundRenderStarting?.Invoke(this, EventArgs.Empty);
        }

        internal void FireBackgroundRenderFinished()
        {
            BackgroundRenderFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Protected so derived ribbons can announce their own properties; subscribers run
        /// synchronously on the calling thread.
        /// </summary>
        protected void NotifyPropertyChanged(String args)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(args));
        }

        /// <summary>
        /// Saves the layout, then copies the attached item style values into InternalItemStyle
        /// before clearing them, so the next Loaded reapplies them. All floating frames close, the
        /// main ribbon slot is released, contextual panels of visible contextual tabs are saved and
        /// closed, and every tab loses its back-reference.
        /// </summary>
        private void RibbonControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Runs first, while floating and contextual panels are still open, so their state is
            // recorded before the steps below close them.
            CaptureState();

            InternalItemStyle.IsItemTextVisible = EvnoTec.Internal.Windows.RibbonItemStyle.GetIsItemTextVisible(this);
            InternalItemStyle.CollapsedSize = EvnoTec.Internal.Windows.RibbonItemStyle.GetCollapsedSize(this);
            InternalItemStyle.IsCollapsed = EvnoTec.Internal.Windows.RibbonItemStyle.GetIsCollapsed(this);
            InternalItemStyle.ItemSize = EvnoTec.Internal.Windows.RibbonItemStyle.GetItemSize(this);
            InternalItemStyle.ItemOrientation = EvnoTec.Internal.Windows.RibbonItemStyle.GetItemOrientation(this);
            InternalItemStyle.ItemStyleProperties = GetValue(EvnoTec.Internal.Windows.RibbonItemStyle.ItemStylePropertiesProperty) as EvnoTec.Internal.Windows.ItemStyleProperties;
            EvnoTec.Internal.Windows.RibbonItemStyle.Clear(this);

            CloseFloatingPanels(false);

            if (IsMainRibbon)
                IsMainRibbon = false;

            foreach (RibbonTab tab in Tabs)
            {
                if (tab.IsContextualTab && tab.IsVisible)
                    tab.SaveAndCloseContextualPanels();
                tab.RibbonControl = null;
            }

            ContextMenuEventSender = null;
            ContextMenuEventArgs = null;
        }

        /// <summary>
        /// Only raises the NeedToResetHeight flag; the height itself is not touched here.
        /// </summary>
        public void ResetHeight()
        {
            NeedToResetHeight = true;
        }

        #region State related

        /// <summary>
        /// Reads the RibbonControl node: auto-hide mode and rule, the two title flags, then each
        /// tab node in stored order, resolving the tab by cookie and letting it restore itself.
        /// Panel updates are suspended during the tab loop and run once afterwards. Tabs are then
        /// moved into the stored order and floating contextual panels restored. Without State or
        /// the node nothing happens.
        /// </summary>
        private void ApplyState()
        {
            if (State == null)
                return;

            State.MoveToRoot();
            if (!State.MoveToNode("RibbonControl", null))
                return;

            object autoHideMode = null;
            if (State.ReadEnum("MinimizeMode", typeof(EvnoTec.Internal.Windows.RibbonAutoHideMode), ref autoHideMode))
                AutoHideMode = (EvnoTec.Internal.Windows.RibbonAutoHideMode)autoHideMode;

            object autoHideRule = null;
            if (State.ReadEnum("MinimizeRule", typeof(EvnoTec.Internal.Windows.RibbonAutoHideRule), ref autoHideRule))
                AutoHideRule = (EvnoTec.Internal.Windows.RibbonAutoHideRule)autoHideRule;

            // One local serves both reads; each property is written only when its own read
            // succeeds.
            bool bShowPanelTitle = false;
            if (State.ReadBoolean("ShowPanelTitleInHorizontalRibbon", ref bShowPanelTitle))
                ShowPanelTitleInHorizontalRibbon = bShowPanelTitle;
            if (State.ReadBoolean("ShowPanelTitleInVerticalRibbon", ref bShowPanelTitle))
                ShowPanelTitleInVerticalRibbon = bShowPanelTitle;

            State.PushCurrentNode();
            State.MoveToNode("Tabs", null);
            if (!State.MoveToFirstChild())
                return;

            SuspendPanelUpdate();
            RibbonTabCollection orderedTabs = new RibbonTabCollection();
            do
            {
                string cookie = State.CurrentNodeCookie;
                if (!string.IsNullOrEmpty(cookie))
                {
                    RibbonTab tab = GetObjectFromCookie(cookie) as RibbonTab;
                    if (tab != null)
                    {
                        tab.ApplyState(State);
                        orderedTabs.Add(tab);
                    }
                }
            } while (State.MoveToNextSibling());
            ResumePanelUpdate(true);

            ActiveTab?.UpdateDockedPanels();
            State.PopCurrentNode();

            // A copy of Tabs is reordered by RibbonUtil.ReorderItems against the stored order,
            // then each tab is moved in the live collection to its index in the copy; the main
            // view is refreshed only if something moved.
            if (orderedTabs.Count > 0)
            {
                RibbonTabCollection tabs = new RibbonTabCollection();
                foreach (RibbonTab tab in Tabs)
                    tabs.Add(tab);

                EvnoTec.Private.Windows.RibbonUtil.ReorderItems<RibbonTab>(tabs, orderedTabs);

                bool bMoved = false;
                int newIndex = 0;
                foreach (RibbonTab tab in tabs)
                {
                    int oldIndex = Tabs.IndexOf(tab);
                    if (oldIndex >= 0 && oldIndex != newIndex)
                    {
                        Tabs.Move(oldIndex, newIndex);
                        bMoved = true;
                    }
                    newIndex++;
                }

                if (bMoved)
                    MainTabs.View.Refresh();
            }

            ApplyFloatingContextualPanelState();
        }

        /// <summary>
        /// Restores a single tab from the Tab node found by its cookie; ShowContextualTab uses it
        /// for tabs added after load.
        /// </summary>
        internal void ApplyState(RibbonTab tab)
        {
            if (tab == null)
                throw new ArgumentNullException("tab cannot be null.");

            if (State == null)
                return;

            State.MoveToRoot();
            if (!State.MoveToNode("RibbonControl", null))
                return;
            State.PushCurrentNode();
            if (!State.MoveToNode("Tab", tab.Cookie))
                return;

            tab.ApplyState(State);

            State.PopCurrentNode();
        }

        /// <summary>
        /// Writes a RibbonControl node with mode, rule and title flags and a Tabs child with one
        /// node per tab that has a cookie, then fixes the node order to match Tabs. State is
        /// created on first use.
        /// </summary>
        private void CaptureState()
        {
            if (State == null)
                State = new EvnoTec.Private.Windows.XmlFiler();

            State.MoveToRoot();
            State.CreateNode("RibbonControl", null);

            State.WriteEnum("MinimizeMode", typeof(EvnoTec.Internal.Windows.RibbonAutoHideMode), AutoHideMode);
            State.WriteEnum("MinimizeRule", typeof(EvnoTec.Internal.Windows.RibbonAutoHideRule), AutoHideRule);
            State.WriteBoolean("ShowPanelTitleInHorizontalRibbon", ShowPanelTitleInHorizontalRibbon);
            State.WriteBoolean("ShowPanelTitleInVerticalRibbon", ShowPanelTitleInVerticalRibbon);

            State.PushCurrentNode();
            State.CreateNode("Tabs", null);

            Collection<XmlNode> tabNodes = new Collection<XmlNode>();

            foreach (RibbonTab tab in Tabs)
            {
                // Tabs that return no cookie are left out of the saved state.
                string cookie = tab.GetCookieForObject(null);
                if (cookie != null)
                {
                    State.PushCurrentNode();
                    State.CreateNode("Tab", cookie);
                    tab.CaptureState(State);
                    tabNodes.Add(State.CurrentNode);   // Save created tab nodes
                    State.PopCurrentNode();
                }
            }

            // Keeps the saved tab nodes in the same order as the live Tabs collection, which
            // ApplyState later restores.
            if (tabNodes.Count > 0)
                State.SetNodeOrder(tabNodes);

            State.PopCurrentNode();
            CaptureFloatingContextualPanelState();
        }

        private void ApplyFloatingContextualPanelState()
        {
            // since floating panel state is Ribbon specific, Context Menu should not participate
            if (ComponentManager.Ribbon == this && State != null)
            {
                State.MoveToNode("RibbonControl", null);
                if (State.MoveToNode("FloatingContextualPanels", null))
                    RibbonPanel.ApplyFloatingContextualPanelConfigs(State);
            }
        }

        /// <summary>
        /// For the main ribbon only: while loaded, visible contextual tabs first save and close
        /// their panels; then the FloatingContextualPanels node is emptied, or created, and
        /// refilled.
        /// </summary>
        private void CaptureFloatingContextualPanelState()
        {
            if (ComponentManager.Ribbon != this)
                return; // since floating panel state is Ribbon specific, Context Menu should not participate

            if (IsLoaded)
            {
                foreach (RibbonTab tab in Tabs)
                {
                    if (tab.IsContextualTab && tab.IsVisible)
                        tab.SaveAndCloseContextualPanels();
                }
            }

            State.MoveToNode("RibbonControl", null);
            if (State.MoveToNode("FloatingContextualPanels", null))
            {
                State.CurrentNode.RemoveAll();
            }
            else
            {
                State.CreateNode("FloatingContextualPanels", null);
            }
            RibbonPanel.CaptureFloatingContextualPanelConfigs(State);
        }
        #endregion

        #region IPersistentObject members
        /// <summary>
        /// Replaces any held state; it is applied now if the ribbon is loaded, otherwise by the
        /// next Loaded.
        /// </summary>
        public void LoadState(string xml)
        {
            State = new EvnoTec.Private.Windows.XmlFiler();
            State.Load(xml);
            if (IsLoaded)
                ApplyState();
        }
        /// <summary>
        /// Captures the current layout first, so the returned string reflects the live ribbon.
        /// </summary>
        public string SaveState()
        {
            CaptureState();
            return State?.Save();
        }
        public void DeleteCapturedState()
        {
            State = null;
        }

        /// <summary>
        /// Asks each tab in turn; the first non-null answer wins.
        /// </summary>
        public object GetObjectFromCookie(string cookie)
        {
            foreach (RibbonTab tab in Tabs)
            {
                object obj = tab.GetObjectFromCookie(cookie);
                if (obj != null)
                    return obj;
            }

            return null;

        }

        /// <summary>
        /// Null and empty answers are both skipped, and null is returned when no tab knows the
        /// object.
        /// </summary>
        public string GetCookieForObject(object obj)
        {
            string cookie = null;
            foreach (RibbonTab tab in Tabs)
            {
                cookie = tab.GetCookieForObject(obj);
                if (!string.IsNullOrEmpty(cookie))
                    return cookie;
            }
            return null;
        }
        #endregion

        #endregion

        #region Event Handlers

        /// <summary>
        /// Moving the host ends key tips and closes slide-outs before the popup bar is nudged.
        /// </summary>
        private void HostWindow_Moved(object sender, EventArgs e)
        {
            if (ComponentManager.AreKeyTipsActive)
                ComponentManager.AreKeyTipsActive = false;

            UnpinAndCloseSlideOut();

            // update PopupPanelBar location to keep the relative location with the ribbon when user moving the window.
            // because popup's location will be always relative to screen but not the parent window. set the location
            // again after reset the offset will work.
            PanelBarOffset = -1;
            // Writing 0 right after -1 yields two real value changes; writing 0 alone while the
            // value is already 0 would notify no one.
            PanelBarOffset = 0;
        }

        /// <summary>
        /// Stores the new size before UpdateScrollViewerHeight, which reads HostWindowSize.
        /// </summary>
        private void HostWindow_HostSizeChanged(object sender, RibbonHostWindowSizeEventArgs e)
        {
            UnpinAndCloseSlideOut();

            HostWindowSize = e.Size;
            UpdateScrollViewerHeight();

            // update PopupPanelBar to keep the height with the ribbon when the hosting window is resizing
            PanelBarOffset = -1;
            PanelBarOffset = 0;
        }

        /// <summary>
        /// Event notification
        /// RibbonControl implements ICommandTarget which could notify user about commands
        /// </summary>
        void ICommandTarget.OnPreviewExecute(object param)
        {
            ComponentManager.OnPreviewExecute(param);
        }

        #region Control Overides
        /// <summary>
        /// Looks up named template parts: double clicks on TabBarBorder switch auto-hide mode, the
        /// main and contextual tab lists get this ribbon, the main context menu reports its opening
        /// and closing, and the application button gets a tooltip. Missing parts are skipped, and
        /// handlers are added again on each template application.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            ControlTemplate template = Template;

            if (template != null)
            {
                UIElement tabBarBorder = template.FindName("TabBarBorder", this) as UIElement;
                if (tabBarBorder != null)
                {
                    tabBarBorder.MouseLeftButtonDown += new MouseButtonEventHandler(TabBar_MouseLeftButtonDown);
                }

                TabBar = template.FindName("MainTabList", this) as EvnoTec.Private.Windows.RibbonTabList;
                if (TabBar != null)
                {
                    TabBar.RibbonControl = this;
                }

                EvnoTec.Private.Windows.RibbonTabList contextualTabBar = template.FindName("mContextualTabs", this) as EvnoTec.Private.Windows.RibbonTabList;
                if (contextualTabBar != null)
                {
                    contextualTabBar.RibbonControl = this;
                }

                ContextMenu menu = template.FindName("PART_MainContextMenu", this) as ContextMenu;
                if (menu != null)
                {
                    menu.Opened += TabContextMenu_Opened;
                    menu.Closed += TabContextMenu_Closed;
                }

                AppMenuButton = template.FindName("mAppilcationButton", this) as ToggleButton;
                if (AppMenuButton != null)
                {
                    // The tooltip content is read once here, so later changes to
                    // ApplicationMenuButtonToolTip do not reach the button until the template is
                    // applied again.
                    EvnoTec.Internal.Windows.ToolTip tooltip = new EvnoTec.Internal.Windows.ToolTip { ContentSource = ApplicationMenuButtonToolTip };
                    AppMenuButton.ToolTip = tooltip;
                }
                // Display text formatting and layout rounding are set only when a template exists.
                TextOptions.SetTextFormattingMode(this, TextFormattingMode.Display);
                UseLayoutRounding = true;
            }
        }
        #endregion
        #region Mouse Eventhandling

        /// <summary>
        /// A double click on the tab bar border steps to the next auto-hide mode, the same action
        /// as the SwitchAutoHideMode command.
        /// </summary>
        private void TabBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                SwitchToNextAutoHideMode();
            }
        }
        #endregion

        /// <summary>
        /// CycleThroughAll steps None, CollapsePanels, HidePanel, HidePanelBar and back to None;
        /// each other rule toggles between None and its single target. Example: HideToPanelTitles
        /// goes from None to HidePanel and from HidePanel back to None. Changes go through the
        /// AutoHideMode setter, so the host is told.
        /// </summary>
        internal void SwitchToNextAutoHideMode()
        {
            switch (mRibbonAutoHideRule)
            {
                case EvnoTec.Internal.Windows.RibbonAutoHideRule.CycleThroughAll:
                    switch (AutoHideMode)
                    {
                        case EvnoTec.Internal.Windows.RibbonAutoHideMode.None:
                            AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels;
                            break;
                        case EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels:
                            AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel;
                            break;
                        case EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel:
                            AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar;
                            break;
                        default:
                            AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                            break;
                    }
                    break;

                case EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToTabs:
                    AutoHideMode = AutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.None
                        ? EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar : EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                    break;

                case EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToPanelTitles:
                    AutoHideMode = AutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.None
                        ? EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel : EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                    break;

                case EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToPanelButtons:
                    AutoHideMode = AutoHideMode == EvnoTec.Internal.Windows.RibbonAutoHideMode.None
                        ? EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels : EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                    break;
            }
            NotifyPropertyChanged("AutoHideRule");
        }

        /// <summary>
        /// Inverse of the number the AutoHideMode setter reports; any value other than 1, 2 or 3
        /// means None. Setting the mode reports the value back to the host again.
        /// </summary>
        public void SwitchToAutoHideModeBySysvar(short val)
        {
            switch (val)
            {
                case 1:
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels;
                    break;
                case 2:
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel;
                    break;
                case 3:
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar;
                    break;
                default:
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.None;
                    break;
            }
            NotifyPropertyChanged("AutoHideRule");
        }

        /// <summary>
        /// Each minimize id sets both mode and rule; ID_CycleThroughAll changes only the rule and
        /// keeps the current mode. Unknown ids change nothing but still raise both notifications.
        /// </summary>
        internal void UpdateAutoHideRule(RibbonMenuItem item)
        {
            if (item == null)
                return; // bail

            switch (item.Id)
            {
                case "ID_MinimizeToTabs":
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanelBar;
                    mRibbonAutoHideRule = EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToTabs;
                    break;
                case "ID_MinimizeToPanelTitles":
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.HidePanel;
                    mRibbonAutoHideRule = EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToPanelTitles;
                    break;
                case "ID_MinimizeToPanelButtons":
                    AutoHideMode = EvnoTec.Internal.Windows.RibbonAutoHideMode.CollapsePanels;
                    mRibbonAutoHideRule = EvnoTec.Internal.Windows.RibbonAutoHideRule.HideToPanelButtons;
                    break;
                case "ID_CycleThroughAll":
                    mRibbonAutoHideRule = EvnoTec.Internal.Windows.RibbonAutoHideRule.CycleThroughAll;
                    break;
            }

            NotifyPropertyChanged("CanRibbonAutoHide");
            NotifyPropertyChanged("AutoHideRule");
        }
        #endregion

        /// <summary>
        /// Only panel drags are handled; the effect comes from the shared drag state, and the event
        /// is marked handled so outer elements do not replace the effect.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!EvnoTec.Private.Windows.DragDropManager.PanelDragDropState.IsDragging)
                return;
            e.Effects = EvnoTec.Private.Windows.DragDropManager.PanelDragDropState.IsDragging ? EvnoTec.Private.Windows.DragDropManager.PanelDragDropState.DropEffect : DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Wheel over the tab strip always switches tabs. Elsewhere it switches only in a
        /// horizontal top-docked ribbon, over the panel list view, and not over a gallery, an
        /// editable combo, a virtualizing panel or a spinner text box, nor while keyboard focus
        /// sits inside one of the last two.
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            base.OnPreviewMouseWheel(e);
            Border tabBarBorder = EvnoTec.Private.Windows.RibbonUtil.FindAncestor<Border>(e.OriginalSource as DependencyObject, "TabBarBorder");

            if (tabBarBorder == null)
            {
                // not in tab strip. in a horizontal ribbon docked on top we need to specifically check that we are not on a combobox / gallery
                if (RibbonOrientation != Orientation.Horizontal || Dock != RibbonDock.Top)
                    return;

                RibbonGallery gallery = (e.OriginalSource as FrameworkElement)?.DataContext as RibbonGallery;
                if (gallery != null)
                    return; // don't switch tab in ribbongallery if we mouse wheel over the scrolled gallery area.

                RibbonCombo combo = (e.OriginalSource as FrameworkElement)?.DataContext as RibbonCombo;
                if (combo != null && combo.IsEditable)
                    return; // don't switch tab if mouse wheel over editable RibbonCombo or RibbonText

                List<Type> cancelTypes = new List<Type>();
                cancelTypes.Add(typeof(VirtualizingPanel));
                cancelTypes.Add(typeof(EvnoTec.Private.Windows.RibbonSpinnerTextBox));
                Visual ancestor = EvnoTec.Private.Windows.RibbonUtil.GetAncestor(e.OriginalSource as FrameworkElement, cancelTypes);
                if (ancestor != null)
                    return;

                UIElement focusedElement = Keyboard.FocusedElement as UIElement;

                if (focusedElement != null)
                {
                    ancestor = EvnoTec.Private.Windows.RibbonUtil.GetAncestor(focusedElement, cancelTypes);

                    if (ancestor != null)
                        return;
                }

                ancestor = EvnoTec.Private.Windows.RibbonUtil.GetAncestor(e.OriginalSource as FrameworkElement, typeof(EvnoTec.Private.Windows.PanelSetListView));

                if (ancestor == null)
                    return; 
            }

            // Wheel down (negative delta) moves right and wheel up moves left, skipping tabs that
            // cannot activate; past either end nothing changes. Nothing happens without an active
            // tab or while key tips are shown. Example: active index 1, delta -120, tab 2 cannot
            // activate and tab 3 can, so tab 3 becomes active.
            int index = CurrentActiveTabIndex();

            if (index == -1 || (e.Delta == 0) || ComponentManager.AreKeyTipsActive)
                return;

            int increment = e.Delta < 0 ? 1 : -1;

            index += increment;
            while (index >= 0 && index < Tabs.Count)
            {
                RibbonTab tab = Tabs[index];
                if (tab.CanActivate)
                {
                    ActiveTab = Tabs[index];
                    return;
                }
                index += increment;
            }
        }

        /// <summary>
        /// Position of ActiveTab in Tabs, or -1 when no tab is active or the active one is not in
        /// the collection.
        /// </summary>
        private int CurrentActiveTabIndex()
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i] == ActiveTab)
                    return i;
            }
            return -1;
        }

        private void NotifyPropertyChanged_IsPopupPanelBarActive()
        {
            // ArithmeticExceptions have been reported from somewhere in the binding infrastructure
            // of the PopupPanelBar control, and there is no way of recovering from them, so they
            // are caught here.
            try
            {
                NotifyPropertyChanged("IsPopupPanelBarActive");
            }
            catch (ArithmeticException ex)
            {
                EvnoTec.Private.Windows.RibbonUtil.UnreferencedParameter(ex);
            }
        }

        /// <summary>
        /// Parameterless signature matching the frame's Close method, so CloseFloatingPanels can
        /// queue it on the frame's dispatcher.
        /// </summary>
        private delegate void CloseFloatingPanel();
    }
}
