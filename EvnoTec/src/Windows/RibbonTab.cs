/*
 * Models one ribbon tab: its identity strings, visibility and activation flags, and an ordered
 * Panels collection, with every value held in string-keyed stores inherited from the base class.
 * Panels added to Panels are attached to the tab and to its ribbon control. A second collection,
 * the docked panels, mirrors Panels plus the ribbon's merged contextual panels, minus floating
 * ones, and UpdateDockedPanels rebuilds it whenever panels, the merge list, loading or visibility
 * change. Drag-drop changes in that docked collection are turned back into moves in Panels.
 * IsActive keeps the ribbon's ActiveTab in step, the lifecycle methods raise events, and the tab's
 * state can be written to and read back from an XmlFiler, with cookies addressing the tab or
 * objects inside its panels.
 */
namespace EvnoTec.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;
    using EvnoTec.Internal.Windows;
    using EvnoTec.Private.Windows;

    /// <summary>
    /// Child elements written inside a RibbonTab in XAML are added to Panels.
    /// </summary>
    [ContentProperty("Panels")]
    [PublicApi]
    public class RibbonTab : PanelDataMgd, ICloneable, IRibbonContentUid, INotifyPropertyChanged, IRibbonHighlightable
    {
        //--------------------------------------------------------------------------------
        // Constructors
        //--------------------------------------------------------------------------------

        /// <summary>
        /// Constructor.
        /// </summary>
        public RibbonTab()
		{
            // The change handler is wired as soon as the collection exists, so every add, remove
            // or reset attaches or detaches panels and rebuilds the docked collection.
            ValueForRibbonPanelCollection["Tab_mPanels"] = new RibbonPanelCollection();
            ValueForRibbonPanelCollection["Tab_mPanels"].CollectionChanged += new NotifyCollectionChangedEventHandler(Panels_CollectionChanged);
            // The docked collection is separate from Panels and is filled only by
            // UpdateDockedPanels, apart from drag-drop insertions; it is given a back-reference to
            // this tab.
            ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"] = new RibbonPanelDraggableCollection();
            ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].CollectionChanged += new NotifyCollectionChangedEventHandler(this.DockedPanels_CollectionChanged);
            ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Tab = this;

            // DockedPanelsView exposes the view of this source, so bindings see the docked
            // collection's current contents and order.
            ValueForCollectionViewSource["Tab_mDockedPanelsViewSource"] = new CollectionViewSource { Source = ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"] };

            // Only the three flags whose DefaultValue is true are assigned here; the other flags
            // are never assigned in the constructor.
            ValueForBoolean["Tab_mbIsVisible"] = true;
            ValueForBoolean["Tab_mbIsEnabled"] = true;
            ValueForBoolean["Tab_mbIsPanelEnabled"] = true;
        }

        //--------------------------------------------------------------------------------
        // Public properties and methods
        //--------------------------------------------------------------------------------

        [PublicApi]
        public static readonly string TitlePropertyName = "Title";

        /// <summary>Title.</summary>
        [DefaultValue(null)]
        [PublicApi]
		public string Title
		{
			get { return this.Str["Tab_msTitle"]; }
			set
			{
				// Assigning an equal value does nothing, so no change notification is raised.
				if (this.Str["Tab_msTitle"] != value)
				{
					this.Str["Tab_msTitle"] = value;
                    NotifyPropertyChanged(TitlePropertyName);
                    // AutomationName returns Title unless ForceAutomationIdAsAutomationName is
                    // set, so a Title change only alters the automation name in that case.
                    if (!ComponentManager.ForceAutomationIdAsAutomationName)
                    {
                        this.NotifyPropertyChanged(AutomationNameName);
                    }
				}
			}
		}

        [PublicApi]
        public static readonly string NamePropertyName = "Name";

        /// Name of the tab, used for resource matching.
        [DefaultValue(null)]
        [PublicApi]
		public string Name
		{
			get { return this.Str["Tab_msName"]; }
			set
			{
				if (this.Str["Tab_msName"] != value)
				{
					this.Str["Tab_msName"] = value;
                    NotifyPropertyChanged(NamePropertyName);
				}
			}
		}

        [PublicApi]
        public static readonly string DescriptionPropertyName = "Description";

        /// <summary>Description.</summary>
        [DefaultValue(null)]
        [PublicApi]
		public string Description
		{
			get { return this.Str["Tab_msDescription"]; }
			set
			{
				if (this.Str["Tab_msDescription"] != value)
				{
					this.Str["Tab_msDescription"] = value;
                    NotifyPropertyChanged(DescriptionPropertyName);
				}
			}
		}

        [PublicApi]
        public static readonly string IdPropertyName = "Id";

        /// <summary>Tab unique identifier.</summary>
        [DefaultValue(null)]
        [PublicApi]
		public string Id
		{
			get { return this.Str["Tab_msId"]; }
			set
			{
				if (this.Str["Tab_msId"] != value)
				{
					this.Str["Tab_msId"] = value;
                    NotifyPropertyChanged(IdPropertyName);
                    // The reverse of the Title setter: Id only feeds AutomationName when
                    // ForceAutomationIdAsAutomationName is set.
                    if (ComponentManager.ForceAutomationIdAsAutomationName)
                    {
                        this.NotifyPropertyChanged(AutomationNameName);
                    }
				}
			}
		}

        /// <summary>
        /// If ForceAutomationIdAsAutomationName is set to TRUE the Ribbon automation name is set to the
        /// value of Id
        /// </summary>
        [DefaultValue(null)]
        public string AutomationName
        {
            get
            {
                // Computed on every read, so it follows the current
                // ForceAutomationIdAsAutomationName setting; the Title and Id setters raise its
                // change notification.
                return ComponentManager.ForceAutomationIdAsAutomationName ? Id : Title; 
            }
        }

        [DefaultValue(null)]
        public string UID
        {
            get { return this.Str["Tab_msUid"]; }
            set
            {
                // Unlike the other string properties, this setter has no equality check and raises
                // no change notification.
                this.Str["Tab_msUid"] = value;
            }
        }



        [PublicApi]
        public static readonly string IsVisiblePropertyName = "IsVisible";

        /// <summary>
        /// Determines whether the tab is visible.
        /// </summary>
        [DefaultValue(true)]
        [PublicApi]
		public bool IsVisible
		{
			get { return this.ValueForBoolean["Tab_mbIsVisible"]; }
			set
			{
                // The new value is stored before the branches below run, because CanActivate and
                // UpdateDockedPanels both read IsVisible and would otherwise still see the old
                // value.
                if (value != this.ValueForBoolean["Tab_mbIsVisible"])
                {
                    this.ValueForBoolean["Tab_mbIsVisible"] = value;
                    // Hiding the active tab must hand activation elsewhere: a contextual tab
                    // returns it to the tab that was active when it was prepared, if that tab is
                    // still visible, and any other tab simply deactivates.
                    if (this.IsActive && !this.ValueForBoolean["Tab_mbIsVisible"])
                    {
                        if (this.IsContextualTab && this.ValueForRibbonTab["Tab_mLastActiveTab"] != null && this.ValueForRibbonTab["Tab_mLastActiveTab"].IsVisible)
                        {
                            this.ValueForRibbonTab["Tab_mLastActiveTab"].IsActive = true;
                        }
                        else
                        {
                            this.IsActive = false;
                        }
                        // The recorded tab is used once; it is cleared whether or not it was
                        // reactivated.
                        this.ValueForRibbonTab["Tab_mLastActiveTab"] = null;
                    }
                    else if (this.ValueForBoolean["Tab_mbIsVisible"])
                    {
                        // A tab that becomes visible may need to move between the ribbon's main
                        // and merged contextual lists, so placement is re-evaluated first.
                        this.PrepareTabAsMainOrContextualTab();
                        // If the ribbon has no active tab, the newly shown tab takes activation;
                        // if it was already active, only its docked panels are rebuilt, since they
                        // were skipped while it was hidden.
                        if (this.RibbonControl != null && this.RibbonControl.ActiveTab == null)
                        {
                            this.IsActive = true;
                        }
                        else if (this.IsActive)
                        {
                            this.UpdateDockedPanels();
                        }
                    }

                    // Showing restores each panel's saved floating configuration, and hiding saves
                    // it and docks floating panels.
                    if (this.ValueForBoolean["Tab_mbIsVisible"])
                    {
                        this.ApplyAndShowContextualPanels();
                    }
                    else
                    {
                        this.SaveAndCloseContextualPanels();
                    }
                    NotifyPropertyChanged(IsVisiblePropertyName);
                }
			}
		}

        [PublicApi]
        public static readonly string IsActivePropertyName = "IsActive";

        /// <summary>
        /// Determines whether the tab is in focus.
        /// </summary>
        [DefaultValue(false)]
        [PublicApi]
		public bool IsActive
		{
			get { return this.ValueForBoolean["Tab_mbIsActive"]; }
			set
			{
                // The work only runs on an actual change; an unchanged assignment goes to the else
                // branch below.
                if (this.ValueForBoolean["Tab_mbIsActive"] != value)
                {
                    // Activation is refused without notice when CanActivate is false, that is,
                    // when the tab is hidden or is a merged contextual tab.
                    if (value && !this.CanActivate)
                    {
                        return;
                    }
                    this.ValueForBoolean["Tab_mbIsActive"] = value;
                    // IsActiveInternal sets the ignore flag so that the flag changes here without
                    // writing back to the ribbon's ActiveTab; a tab with no ribbon also only
                    // changes its flag.
                    if (this.RibbonControl != null && !this.ValueForBoolean["Tab_mbIgnoreIsActiveChanged"])
                    {
                        if (value)
                        {
                            this.RibbonControl.ActiveTab = this;
                            this.IsVisited = true; 
                        }
                        else if (this.RibbonControl.ActiveTab == this)
                        {
                            // Deactivation clears ActiveTab only if it still points to this tab,
                            // so it does not erase another tab that has already taken over.
                            this.RibbonControl.ActiveTab = null;
                        }
                    }
                    NotifyPropertyChanged(IsActivePropertyName);
                }
                else
                {
                    // Assigning true to an already active tab still marks it visited, provided it
                    // belongs to a ribbon.
                    if (this.ValueForBoolean["Tab_mbIsActive"] && !this.IsVisited && this.RibbonControl != null)
                    {
                        this.IsVisited = true;
                    }
                }
			}
		}

        public static readonly string IsEnabledPropertyName = "IsEnabled";

        /// <summary>Determines whether the tab is enabled.</summary>
        [DefaultValue(true)]
        public bool IsEnabled
		{
			get { return this.ValueForBoolean["Tab_mbIsEnabled"]; }
			set
			{
				if (this.ValueForBoolean["Tab_mbIsEnabled"] != value)
				{
					this.ValueForBoolean["Tab_mbIsEnabled"] = value;
                    NotifyPropertyChanged(IsEnabledPropertyName);
				}
			}
		}

        public static readonly string IsPanelEnabledPropertyName = "IsPanelEnabled";

        /// <summary>
        /// Determines whether the panels in the tab are enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool IsPanelEnabled
		{
			get { return this.ValueForBoolean["Tab_mbIsPanelEnabled"]; }
            set
            {
                if (this.ValueForBoolean["Tab_mbIsPanelEnabled"] != value)
                {
                    this.ValueForBoolean["Tab_mbIsPanelEnabled"] = value;
                    NotifyPropertyChanged(IsPanelEnabledPropertyName);
                }
            }
        }

        public static readonly string IsAnonymousPropertyName = "IsAnonymous";

        /// <summary>
        /// Determines whether the tab is anonymous.
        /// </summary>
        [DefaultValue(false)]
        public bool IsAnonymous
        {
            get { return this.ValueForBoolean["Tab_mbIsAnonymous"]; }
            set
            {
                if (this.ValueForBoolean["Tab_mbIsAnonymous"] != value)
                {
                    this.ValueForBoolean["Tab_mbIsAnonymous"] = value;
                    NotifyPropertyChanged(IsAnonymousPropertyName);
                }
            }
        }

        public static readonly string IsContextualTabPropertyName = "IsContextualTab";

        /// <summary>
        /// Determines whether the tab is a contextual tab.
        /// </summary>
        [DefaultValue(false)]
        public bool IsContextualTab
		{
			get { return this.ValueForBoolean["Tab_mbIsContextualTab"]; }
			set
			{
				if (this.ValueForBoolean["Tab_mbIsContextualTab"] != value)
				{
					this.ValueForBoolean["Tab_mbIsContextualTab"] = value;
                    // Hidden tabs are not re-prepared here; the IsVisible setter prepares them
                    // when they are shown.
                    if (this.IsVisible)
                    {
                        this.PrepareTabAsMainOrContextualTab();
                    }
                    NotifyPropertyChanged(IsContextualTabPropertyName);
				}
			}
		}

        public static readonly string IsMergedContextualTabPropertyName = "IsMergedContextualTab";

        /// <summary>
        /// Determines whether the contextual tab should be merged into any other contextual tab.
        /// </summary>
        [DefaultValue(false)]
        public bool IsMergedContextualTab
        {
            get { return this.ValueForBoolean["Tab_mbIsMergedContextualTab"]; }
            set
            {
                if (this.ValueForBoolean["Tab_mbIsMergedContextualTab"] != value)
                {
                    this.ValueForBoolean["Tab_mbIsMergedContextualTab"] = value;
                    // Merging only takes effect together with IsContextualTab, as
                    // PrepareTabAsMainOrContextualTab and CanActivate test both flags.
                    if (this.IsVisible)
                    {
                        this.PrepareTabAsMainOrContextualTab();
                    }
                    NotifyPropertyChanged(IsMergedContextualTabPropertyName);
                }
            }
        }

        [PublicApi]
        public static readonly string AllowTearOffContextualPanelsPropertyName = "AllowTearOffContextualPanels";

        /// Determines whether contextual panels are allowed to tear off.
        [PublicApi]
        [DefaultValue(false)]
        public bool AllowTearOffContextualPanels
		{
			get { return this.ValueForBoolean["Tab_mbAllowTearOffContextualPanels"]; }
			set
			{
				if (this.ValueForBoolean["Tab_mbAllowTearOffContextualPanels"] != value)
				{
					this.ValueForBoolean["Tab_mbAllowTearOffContextualPanels"] = value;
                    NotifyPropertyChanged(AllowTearOffContextualPanelsPropertyName);
				}
			}
		}

        /// <summary>The panels in the tab.</summary>
        [PublicApi]
        public RibbonPanelCollection Panels
        {
            // There is no setter; the collection created in the constructor is always the one in
            // use, so its change handler stays attached.
            get { return this.ValueForRibbonPanelCollection["Tab_mPanels"]; }
        }

        private RibbonPanelCollection DockedPanels
		{
			// Private because panels are added through Panels; DockedPanels_CollectionChanged
			// throws if a drag-drop inserts a panel that is not in Panels.
			get { return this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"]; }
		}

        public ICollectionView DockedPanelsView
        {
            get { return this.ValueForCollectionViewSource["Tab_mDockedPanelsViewSource"].View; }
        }

        [PublicApi]
        public static readonly string KeyTipPropertyName = "KeyTip";

        [DefaultValue(null)]
        [PublicApi]
		public string KeyTip
		{
			get { return this.Str["Tab_msKeyTip"]; }
			set
			{
			    // A null assignment is ignored and leaves the previous key tip in place.
			    if (value != null && this.Str["Tab_msKeyTip"] != value)
			    {
                    // Only the first three characters are kept, so "ABCD" is stored as "ABC";
                    // values of three or fewer characters are stored as given.
                    this.Str["Tab_msKeyTip"] = value.Length <= 3 ? value : value.Substring(0, 3);
			        NotifyPropertyChanged(KeyTipPropertyName);
			    }
			}
		}

        /// The tag can be used to store any information relevant to the
        /// item.
        [PublicApi]
        public static readonly string TagPropertyName = "Tag";

        [DefaultValue(null)]
        [PublicApi]
		public object Tag
		{
			get { return this.ValueForObject["Tab_mTag"]; }
			set
			{
				// Comparison is by reference, because both operands are typed as object.
				if (this.ValueForObject["Tab_mTag"] != value)
				{
					this.ValueForObject["Tab_mTag"] = value;
                    NotifyPropertyChanged(TagPropertyName);
				}
			}
		}

        public static readonly string ThemePropertyName = "Theme";

        [TypeConverter(typeof(TabThemeConverter))]
        [DefaultValue(null)]
        public TabTheme Theme
        {
            get { return this.ValueForTabTheme["Tab_mTheme"]; }
            set
            {
                // ThemeInternal is derived from this value, so its change notification is raised
                // as well.
                if (this.ValueForTabTheme["Tab_mTheme"] != value)
                {
                    this.ValueForTabTheme["Tab_mTheme"] = value;
                    this.NotifyPropertyChanged(ThemePropertyName);
                    this.NotifyPropertyChanged("ThemeInternal");
                }
            }
        }

        public TabTheme ThemeInternal
        {
            // A null Theme falls back to the current theme's main-tab theme;
            // PrepareTabAsMainOrContextualTab sets Theme to null for non-contextual tabs, so they
            // follow the current theme.
            get { return this.ValueForTabTheme["Tab_mTheme"] ?? ComponentManager.CurrentTheme.Ribbon.MainTab; }
        }

        public bool IsHighlightedForDrop
        {
            get
            {
                return this.ValueForBoolean["Tab_mbIsHighlightedForDrop"];
            }
            set
            {
                if (this.ValueForBoolean["Tab_mbIsHighlightedForDrop"] != value)
                {
                    this.ValueForBoolean["Tab_mbIsHighlightedForDrop"] = value;
                    // IsDark is notified alongside so bindings that combine the two are
                    // re-evaluated.
                    this.NotifyPropertyChanged("IsHighlightedForDrop");
                    this.NotifyPropertyChanged("IsDark");
                }
            }
        }

        public bool IsDark
        {
            get
            {
                // Reports dark when there is no host service; otherwise the host decides.
                return ComponentManager.HostService == null || ComponentManager.HostService.IsCurRibbonThemeDark();
            }
        }

        [PublicApi]
        public static readonly string HighlightPropertyName = "Highlight";

        [DefaultValue( false )]
        [PublicApi]
        public EvnoTec.Internal.Windows.HighlightMode Highlight
        {
            get { return this.ValueForHighlightMode["Tab_mHighlight"]; }
            set
            {
                if (this.ValueForHighlightMode["Tab_mHighlight"] != value)
                {
                    this.ValueForHighlightMode["Tab_mHighlight"] = value;
                    this.NotifyPropertyChanged(HighlightPropertyName);
                }
            }
        }

        public RibbonControl RibbonControl
        {
            get
            {
                return this.ValueForRibbonControl["Tab_mRibbonControl"];
            }
            internal set
            {
                // Handlers are removed from the previous ribbon before they are added to the new
                // one, so a tab moved between ribbons receives Loaded, HostEvent and merged-panel
                // changes from only one of them.
                if (this.ValueForRibbonControl["Tab_mRibbonControl"] != value)
                {
                    if (this.ValueForRibbonControl["Tab_mRibbonControl"] != null)
                    {
                        this.ValueForRibbonControl["Tab_mRibbonControl"].Loaded -= new RoutedEventHandler(this.RibbonControl_Loaded);

                        this.ValueForRibbonControl["Tab_mRibbonControl"].HostEvent -= new EventHandler<HostEventArgs>(this.RibbonControl_HostEvent);
                        this.ValueForRibbonControl["Tab_mRibbonControl"].MergedContextualPanels.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.MergedContextualPanels_CollectionChanged);
                        // The ComponentManager subscription lasts only while the tab belongs to a
                        // ribbon, and it is removed and added together with the ribbon handlers.
                        ComponentManager.PropertyChanged -= new EventHandler<PropertyChangedEventArgs>(this.ComponentManager_PropertyChanged);
                    }
                    this.ValueForRibbonControl["Tab_mRibbonControl"] = value;
                    if (this.ValueForRibbonControl["Tab_mRibbonControl"] != null)
                    {
                        this.ValueForRibbonControl["Tab_mRibbonControl"].Loaded += new RoutedEventHandler(this.RibbonControl_Loaded);

                        this.ValueForRibbonControl["Tab_mRibbonControl"].HostEvent += new EventHandler<HostEventArgs>(this.RibbonControl_HostEvent);
                        this.ValueForRibbonControl["Tab_mRibbonControl"].MergedContextualPanels.CollectionChanged += new NotifyCollectionChangedEventHandler(this.MergedContextualPanels_CollectionChanged);
                        ComponentManager.PropertyChanged += new EventHandler<PropertyChangedEventArgs>(this.ComponentManager_PropertyChanged);
                    }
                    // Every panel is given the same ribbon, including null when the tab is
                    // detached; panels added later get the ribbon in Panels_CollectionChanged.
                    foreach (RibbonPanel ribbonPanel in this.Panels)
                    {
                        ribbonPanel.RibbonControl = this.ValueForRibbonControl["Tab_mRibbonControl"];
                    }
                }
            }
        }

        /// <summary>
        /// This property indicates whether the RibbonTab has been initialized.
        /// </summary>
        internal bool IsInitialized
        {
            get { return this.ValueForBoolean["Tab_mbIsInitialized"]; }
            // Only Initialize assigns this, and always to true, so once set the flag stays set.
            private set { this.ValueForBoolean["Tab_mbIsInitialized"] = value; }
        }

        /// <summary>
        /// This property indicates whether this RibbonTab has ever been active (shown to the user).
        /// </summary>
        public bool IsVisited
        {
            get { return this.ValueForBoolean["Tab_mbVisited"]; }
            // Set by the IsActive setter the first time the tab is activated while it belongs to a
            // ribbon.
            private set { this.ValueForBoolean["Tab_mbVisited"] = value; }
        }

        public bool IsInToolbox
        {
            get { return this.ValueForBoolean["Tab_mbInToolbox"]; }
            set { this.ValueForBoolean["Tab_mbInToolbox"] = value; }
        }

        internal bool IsActiveInternal
        {
            set
            {
                // The flag is cleared again right after the assignment, so it only affects this
                // single IsActive change.
                this.ValueForBoolean["Tab_mbIgnoreIsActiveChanged"] = true;
                this.IsActive = value;
                this.ValueForBoolean["Tab_mbIgnoreIsActiveChanged"] = false;
            }
        }

        internal bool CanActivate
        {
            get
            {
                // A tab that is hidden can never be activated.
                if (!this.IsVisible)
                {
                    return false;
                }
                // A tab that is both contextual and merged can never be activated; every other
                // visible tab can.
                return (!this.IsContextualTab || !this.IsMergedContextualTab);
            }
        }

        internal string Cookie
        {
            get
            {
                // Recomputed on every read; a cookie from ComponentManager takes precedence, and
                // otherwise one is formatted from the tab's Id, Title and Name.
                string result = ComponentManager.GenerateCookie(this);
                return result ?? RibbonUtil.FormatCookie("Tab", this.Id, this.Title, this.Name);
            }
        }
        #region INotifyPropertyChanged Related

        public event EventHandler Initializing;
        public event EventHandler Activated;
        public event EventHandler Deactivated;
        public event EventHandler<HostEventArgs> HostEvent;

        public event PropertyChangedEventHandler PropertyChanged;
        protected internal void NotifyPropertyChanged(string propertyName)
        {
            // Raised only when at least one handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        #endregion INotifyPropertyChanged Related

		#region public --

        /// <summary>
        /// Returns the first Panel with the specified id.
        /// </summary>
        /// <param name="id">id of the panel to find.</param>
        /// <returns>The first panel with given id or null if not found.</returns>
        [PublicApi]
        public RibbonPanel FindPanel(string id)
        {
            // A null id is rejected rather than treated as "no match".
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            foreach (RibbonPanel panel in this.Panels)
            {
                // Panels without a Source are skipped; the match is ordinal, so it is
                // case-sensitive, and the first match in Panels order is returned.
                if (panel.Source != null && (string.CompareOrdinal(panel.Source.Id, id) == 0))
                {
                    return panel;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds slots, buttons, stacks and comboboxes with the given id in first level children of all panels.
        /// </summary>
        /// <param name="id">Id to search.</param>
        /// <returns>First item found with given id, null if not found.</returns>
        [PublicApi]
        public RibbonItem FindItem(string id)
        {
            // Delegates to the overload with searchSubItems false, which searches only first-level
            // children.
            return FindItem(id, false);
        }

        /// <summary>
        /// Finds slots, buttons, stacks and comboboxes with the given id in all panels.
        /// </summary>
        /// <param name="id">Id of the ribbon item to find.</param>
        /// <param name="searchSubItems">true to search all levels, false to search first level.</param>
        /// <returns>First item found with given id, null if not found.</returns>
        [PublicApi]
        public RibbonItem FindItem(string id, bool searchSubItems)
        {
            RibbonPanel parentPanel;

            // The parent panel is discarded; the four-argument overload does the search.
            return this.FindItem(id, out parentPanel, searchSubItems);
        }

        /// <summary>
        /// Finds slots, buttons, stacks and comboboxes with the given id.
        /// </summary>
        /// <param name="id">Id of the ribbon item to find.</param>
        /// <param name="parentPanel">Panel in which the item is found.</param>
        /// <returns>First item found with given id, null if not found.</returns>
        [PublicApi]
        public RibbonItem FindItem(string id, out RibbonPanel parentPanel)
        {
            // Same search limited to first-level children, also reporting the panel that holds the
            // item.
            return FindItem(id, out parentPanel, false);
        }

        /// <summary>
        /// Finds slots, buttons, stacks and comboboxes with the given id.
        /// </summary>
        /// <param name="id">id of the ribbon item to find.</param>
        /// <param name="parentPanel">panel in which the item is found.</param>
        /// <param name="searchSubItems">True to search all levels, false to search first level.</param>
        /// <returns>First item found with given id, null if not found.</returns>
        [PublicApi]
        public RibbonItem FindItem(string id, out RibbonPanel parentPanel, bool searchSubItems)
        {
            // Cleared first so a search that finds nothing reports a null parent panel.
            parentPanel = null;

            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            foreach (RibbonPanel panel in this.Panels)
            {
                // Each panel runs its own search; panels are asked in Panels order, and the first
                // hit wins.
                RibbonItem item = panel.FindItem(id, searchSubItems);
                if (item != null)
                {
                    parentPanel = panel;
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a clone (deep copy) of the object.
        /// </summary>
        [PublicApi]
        public RibbonTab Clone()
		{
			// Goes through the explicit ICloneable implementation, which creates an instance of
			// the runtime type, so a subclass is cloned as that subclass; Activator.CreateInstance
			// needs a public parameterless constructor for this.
			return (RibbonTab)((ICloneable)this).Clone();
		}

        /// <summary>
        /// Copies this control from the source.
        /// </summary>
        /// <param name="source">Source to copy from.</param>
        [PublicApi]
        public void CopyFrom(RibbonTab source)
        {
            // Only identity strings, key tip, visibility, activation and panels are copied;
            // properties such as Tag, Theme, UID and the contextual flags are not.
            this.Id = source.Id;
            this.Title = source.Title;
            this.Name = source.Name;
            this.Description = source.Description;
            this.KeyTip = source.KeyTip;
            // IsVisible is copied before IsActive, because the IsActive setter refuses activation
            // while CanActivate reports the tab hidden.
            this.IsVisible = source.IsVisible;
            this.IsActive = source.IsActive;
            // The old panels are removed and the source's panels are added as clones, so this tab
            // never shares a panel instance with the source; Panels_CollectionChanged detaches the
            // removed panels and attaches the new ones.
            this.Panels.Clear();
            foreach (RibbonPanel panel in source.Panels)
            {
                ICloneable cloneable = panel;
                if (cloneable != null)
                {
                    this.Panels.Add((RibbonPanel)cloneable.Clone());
                }
            }
        }

		#endregion

		#region internal --

        internal RibbonPanel FindParent(RibbonItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

            // Each panel checks whether it holds the item; the first panel in Panels order that
            // does is returned, and null means no panel holds it.
            foreach (RibbonPanel panel in this.Panels)
            {
                if (panel.Exists(item))
                {
                    return panel;
                }
            }

            return null;
		}

        internal void PrepareTabAsMainOrContextualTab()
        {
            RibbonControl ribbon = this.RibbonControl;
            // Without a ribbon there are no main or merged lists to update, so nothing happens.
            if (ribbon == null)
            {
                return;
            }
            bool isMergedContextualTab = false;
            // Scans the ribbon's merged contextual tab view to learn whether this tab is currently
            // listed there.
            foreach (RibbonTab tab in ribbon.MergedContextualTabs.View)
            {
                if (tab == this)
                {
                    isMergedContextualTab = true;
                    break;
                }
            }

            // Views are refreshed only when the listing disagrees with the flags: the tab is
            // contextual and merged but not listed, or it is listed but no longer both contextual
            // and merged.
            if (!isMergedContextualTab && this.IsContextualTab && this.IsMergedContextualTab
                || (isMergedContextualTab && (!this.IsContextualTab || !this.IsMergedContextualTab)))
            {
                ribbon.MainTabs.View.Refresh();
                ribbon.MergedContextualTabs.View.Refresh();
                // The merged contextual panels are recomputed after both views are refreshed;
                // changes to that collection reach every attached tab through
                // MergedContextualPanels_CollectionChanged.
                ribbon.UpdateMergedContextualPanels();
            }

            if (this.IsContextualTab)
            {
                // Contextual tabs get their theme from the ribbon.
                ribbon.SetContextualTabTheme(this);
                if (this.IsMergedContextualTab && this.IsActive)
                {
                    // A merged contextual tab may not stay active, which matches CanActivate
                    // refusing to activate it.
                    this.IsActive = false;
                }
                // Records the ribbon's active tab at this moment, so that hiding this contextual
                // tab can hand activation back to it.
                this.ValueForRibbonTab["Tab_mLastActiveTab"] = ribbon.ActiveTab;
            }
            else
            {
                // A main tab clears its theme so ThemeInternal falls back to the current main-tab
                // theme, and it keeps no tab to return activation to.
                this.Theme = null;
                this.ValueForRibbonTab["Tab_mLastActiveTab"] = null;
            }
        }

		#endregion

        #region private --

        object ICloneable.Clone()
        {
            // CopyFrom fills in the new instance, so a clone holds exactly what CopyFrom copies.
            RibbonTab result = (RibbonTab)Activator.CreateInstance(this.GetType());
            result.CopyFrom(this);
            return result;
        }

        internal void Activate()
        {
            // The first activation runs Initialize, which raises Initializing and builds the
            // docked panels; later activations only rebuild the docked panels. Activated is raised
            // after either path.
            if (!this.IsInitialized)
            {
                this.Initialize();
            }
            else
            {
                this.UpdateDockedPanels();
            }
            if (this.Activated != null)
            {
                this.Activated(this, EventArgs.Empty);
            }
        }

        internal void Initialize()
        {
            // Initializing is raised at most once per tab, because IsInitialized is only ever set
            // to true here.
            if (!this.IsInitialized)
            {
                if (this.Initializing != null)
                {
                    this.Initializing(this, EventArgs.Empty);
                }
                // The docked rebuild may return early if the ribbon is not loaded yet;
                // RibbonControl_Loaded runs it again once loading finishes.
                this.UpdateDockedPanels();
                this.IsInitialized = true;
            }
        }

        internal void Deactivate()
        {
            // Slide-outs are unpinned and closed before the Deactivated handlers run.
            this.UnpinAndCloseSlideOut();
            if (this.Deactivated != null)
            {
                this.Deactivated(this, EventArgs.Empty);
            }
        }

        internal void UnpinAndCloseSlideOut()
        {
            foreach (RibbonPanel ribbonPanel in this.Panels)
            {
                ribbonPanel.UnpinAndCloseSlideOut();
            }
        }

        internal void ApplyAndShowContextualPanels()
        {
            foreach (RibbonPanel ribbonPanel in this.Panels)
            {
                // Each panel's saved configuration is looked up by that panel's cookie; panels
                // with no saved configuration are left unchanged.
                RibbonPanelConfig config = RibbonPanel.GetContextualPanelConfig(ribbonPanel.GetCookieForObject(ribbonPanel));
                if (config != null)
                {
                    ribbonPanel.IsVisible = config.IsVisible;
                    ribbonPanel.FloatingGroup = config.FloatingGroup;
                    ribbonPanel.FloatingOrder = config.FloatingOrder;
                    ribbonPanel.FloatingOrientation = config.FloatingOrientation;
                    ribbonPanel.InitialFloatingLocation = new Point(config.FloatingLocationX, config.FloatingLocationY);
                    // IsFloating is assigned last, after the group, order, orientation and initial
                    // location it will float with.
                    ribbonPanel.IsFloating = config.IsFloating;
                }
            }
        }

        internal void SaveAndCloseContextualPanels()
        {
            foreach (RibbonPanel ribbonPanel in this.Panels)
            {
                RibbonPanelConfig config = null;
                // Only floating panels produce a configuration, which is recorded as floating;
                // other panels are passed a null config.
                if (ribbonPanel.IsFloating)
                {
                    config = new RibbonPanelConfig(ribbonPanel.IsVisible, ribbonPanel.FloatingGroup, ribbonPanel.FloatingOrder,
                        ribbonPanel.FloatingOrientation, ribbonPanel.InitialFloatingLocation.X, ribbonPanel.InitialFloatingLocation.Y,
                        true);
                    // A floating panel is docked back while its contextual tab is hidden.
                    ribbonPanel.IsFloating = false;
                }
                RibbonPanel.SetContextualPanelConfig(ribbonPanel.GetCookieForObject(ribbonPanel), config);
            }
        }

        private void RibbonControl_Loaded(object sender, RoutedEventArgs e)
        {
            // UpdateDockedPanels does nothing until the ribbon is loaded, so this handler performs
            // the first rebuild once loading completes.
            this.UpdateDockedPanels();
        }

        private void Panels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removed panels come from OldItems; for a reset, which normally carries no old items,
            // they are taken from the ribbon-specific ResetItems when the event args provide them.
            IList<RibbonPanel> oldPanels = e.OldItems as IList<RibbonPanel>;
            if (oldPanels == null)
            {
                RibbonNotifyCollectionChangedEventArgs args = e as RibbonNotifyCollectionChangedEventArgs;
                if (args != null)
                {
                    oldPanels = args.ResetItems as IList<RibbonPanel>;
                }
            }
            if (oldPanels != null)
            {
                foreach (RibbonPanel ribbonPanel in oldPanels)
                {
                    // A removed panel whose Tab already points to another tab is left alone, so
                    // its new owner is not overwritten.
                    if (ribbonPanel.Tab == this)
                    {
                        ribbonPanel.Tab = null;
                        ribbonPanel.RibbonControl = null;
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (RibbonPanel ribbonPanel in e.NewItems)
                {
                    // New panels take this tab and its current ribbon, which may be null.
                    ribbonPanel.Tab = this;
                    ribbonPanel.RibbonControl = this.RibbonControl;
                }
            }

            // Any change to Panels is followed by a rebuild so the docked collection matches the
            // new contents and order.
            this.UpdateDockedPanels();
        }

        private void DockedPanels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Changes made by UpdateDockedPanels itself are ignored.
            if (this.ValueForBoolean["Tab_mbUpdatingDockedPanels"])
            {
                return;
            }
            // Only a running panel drag that was not cancelled is handled, and only when panels
            // were added; all other changes are ignored.
            if (!DragDropManager.PanelDragDropState.IsDragging
                || DragDropManager.PanelDragDropState.DropResult == DragDropResult.DropCanceled
                || e.NewItems == null)
            {
                return;
            }

            foreach (RibbonPanel panel in e.NewItems)
            {
                // Drop indicators and merged contextual panels are not part of Panels, so there is
                // nothing to reorder for them.
                if (panel.IsDropIndicator || panel.IsMergedContextualPanel)
                {
                    continue;
                }
                if (ValueForRibbonPanelCollection["Tab_mPanels"].IndexOf(panel) < 0)
                {
                    // A panel dropped into the docked collection must already be in Panels; the
                    // docked collection cannot be used to add panels.
                    throw new InvalidOperationException("New panel cannot be added to RibbonTab.DockedPanels. Add new panels to RibbonTab.Panels collection.");
                }

                // New panel was added to Tab.Panels by the drag drop action
                int index = this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].IndexOf(panel);
                if (index < 0)
                {
                    throw new InvalidOperationException("Panel not found in mDockedPanels");
                }

                RibbonPanel nextPanel = null;
                // Finds the nearest real neighbour after the dropped panel, skipping drop
                // indicators; for docked [A, indicator, P, B], P at index 2 gets B as its next
                // neighbour.
                for (int i = index + 1; i < this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Count; i++)
                {
                    RibbonPanel tempPanel = this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"][i];
                    if (tempPanel.IsDropIndicator)
                    {
                        continue;
                    }
                    nextPanel = tempPanel;
                    break;
                }
                RibbonPanel prevPanel = null;
                // Same search going backwards; in the example, index 1 is an indicator and is
                // skipped, so A is the previous neighbour.
                for (int i = index - 1; i >= 0; i--)
                {
                    RibbonPanel tempPanel = this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"][i];
                    if (tempPanel.IsDropIndicator)
                    {
                        continue;
                    }
                    prevPanel = tempPanel;
                    break;
                }
                // With no neighbours on either side there is nothing to position against, so
                // Panels is left as it is.
                if (nextPanel == null && prevPanel == null)
                {
                    continue;
                }
                // Translates the docked position into a move in Panels, which then rebuilds the
                // docked collection through Panels_CollectionChanged.
                this.MovePanel(panel, nextPanel, prevPanel);
            }
        }

        private void MergedContextualPanels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.UpdateDockedPanels();
        }

        private void MovePanel(RibbonPanel panel, RibbonPanel moveBefore, RibbonPanel moveAfter)
        {
            if (panel == null)
            {
                throw new InvalidOperationException("panel cannot be null.");
            }
            // At least one reference panel is required to place the panel.
            if (moveBefore == null && moveAfter == null)
            {
                throw new InvalidOperationException("moveBefore or moveAfter should be non-null.");
            }


            int panelIndex = this.Panels.IndexOf(panel);
            if (panelIndex < 0)
            {
                throw new InvalidOperationException("panel passed in MovePanel() is not found in RibbonTab.Panels.");
            }

            int newPanelIndex = -1;
            // Placing before the next neighbour is preferred, unless that neighbour is a merged
            // contextual panel, which is not in Panels; then the code falls back to placing after
            // the previous neighbour.
            if (moveBefore != null && !moveBefore.IsMergedContextualPanel)
            {
                int moveBeforeIndex = this.Panels.IndexOf(moveBefore);
                if (moveBeforeIndex < 0)
                {
                    throw new InvalidOperationException("moveBefore passed in MovePanel is not found in RibbonTab.Panels.");
                }
                // When moving forward, taking the panel out shifts the target left by one: in
                // Panels [P, X, Y, N], P at 0 before N at 3 gives 2, the slot directly before N
                // once P is removed.
                newPanelIndex = (moveBeforeIndex > panelIndex) ? moveBeforeIndex - 1 : moveBeforeIndex;
            }
            if (newPanelIndex < 0 && moveAfter != null)
            {
                int moveAfterIndex = this.Panels.IndexOf(moveAfter);
                if (moveAfterIndex < 0)
                {
                    throw new InvalidOperationException("moveAfter passed in MovePanel is not found in RibbonTab.Panels.");
                }
                // Mirror rule: in [A, B, P], P after A gives 0 + 1 = 1; in [P, A, B], P after B
                // gives 2, which is directly after B once P is removed.
                newPanelIndex = (moveAfterIndex < panelIndex) ? moveAfterIndex + 1 : moveAfterIndex;
            }

            // No move is made if the panel is already in place, or if no target index was found,
            // for example when the only reference is a merged contextual panel.
            if (panelIndex != newPanelIndex && newPanelIndex >= 0)
            {
                this.Panels.Move(panelIndex, newPanelIndex);
            }
        }

        private void RibbonControl_HostEvent(object sender, HostEventArgs e)
        {
            // Events are filtered by target: Visited events need a visited tab, while Active and
            // Visible events both need this tab to be active.
            if ((e.Target == RibbonHostEventTargets.Visited && !this.IsVisited)
                || (e.Target == RibbonHostEventTargets.Active && !this.IsActive)
                || (e.Target == RibbonHostEventTargets.Visible && !this.IsActive))
            {
                return;
            }
            if (this.HostEvent != null)
            {
                // The tab's own handlers run before the panels, and can stop the panels from being
                // reached by handling an event that has StopIfHandled set.
                this.HostEvent(this, e);
                if (e.StopIfHandled && e.Handled)
                {
                    return;
                }
            }

            foreach (RibbonPanel ribbonPanel in this.Panels)
            {
                // Panels receive the event in Panels order, and the loop stops at the first one
                // that handles an event marked StopIfHandled.
                ribbonPanel.RaiseHostEvent(e);
                if (e.StopIfHandled && e.Handled)
                {
                    break;
                }
            }
        }

        internal void UpdateDockedPanels()
        {
            // Guards against re-entry while a rebuild is running.
            if (this.ValueForBoolean["Tab_mbUpdatingDockedPanels"])
            {
                return;
            }

            RibbonControl host = this.RibbonControl;
            // Nothing is rebuilt until the tab has a loaded ribbon whose panel updates are not
            // suspended; the Loaded handler and later triggers run the rebuild again.
            if (host == null || !host.IsLoaded || host.IsPanelUpdateSuspended)
            {
                return;
            }

            // Hidden tabs are skipped; the IsVisible setter and activation rebuild them once they
            // are shown.
            if (!IsVisible)
            {
                return;
            }
            if (this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"] == null)
            {
                throw new ArgumentNullException("Tab_mDockedPanels");
            }

            // Set for the rest of the rebuild so the collection changes below are ignored by
            // DockedPanels_CollectionChanged and by nested calls.
            this.ValueForBoolean["Tab_mbUpdatingDockedPanels"] = true;
            RibbonPanelCollection tempPanels = new RibbonPanelCollection();
            // Add panels in correct order - as they appear on the Ribbon, first all the Tab.Panels then merged contextual panels of the current contextual tab
            foreach (RibbonPanel p in this.Panels)
            {
                tempPanels.Add(p); 
            }

            // The ribbon's merged contextual panels are appended after the tab's own panels on
            // every tab except a merged contextual tab itself.
            if (!this.IsContextualTab || !this.IsMergedContextualTab)
            {
                foreach (RibbonPanel ribbonPanel in host.MergedContextualPanels)
                {
                    tempPanels.Add(ribbonPanel);
                }
            }

            // Remove panels from _mDockedPanels that are not there in tempPanels (because either they are hidden or this tab is not active)
            for (int i = 0; i < this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Count; i++)
            {
                // Removes panels no longer in the target list; the index is decremented after each
                // removal so the next item, now at the same index, is not skipped.
                RibbonPanel panel = this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"][i];
                if (tempPanels.IndexOf(panel) < 0)
                {
                    this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].RemoveAt(i--);
                }
            }

            // Re-order panels in _mDockedPanels so that they match tempPanels ordering.
            for (int tempIndex = 0; tempIndex < tempPanels.Count; tempIndex++)
            {
                // Brings the docked order in line with the target list. For docked [B, A] and
                // target [A, B, C]: A at 1 moves to 0, B is already at 1, and C is missing and its
                // index equals Count, so it is appended, giving [A, B, C].
                RibbonPanel panel = tempPanels[tempIndex];
                int j = this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].IndexOf(panel);
                // After earlier passes, positions before tempIndex already hold the earlier target
                // panels, so a panel found before tempIndex is not expected and throws.
                if (j != tempIndex)
                {
                    if (j < 0)
                    {
                        if (tempIndex < this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Count)
						{
                            this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Insert(tempIndex, panel);
                        }
						else
						{
                            this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Add(panel);
                        }
                    }
                    else if (j > tempIndex)
                    {
                        this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Move(j, tempIndex);
                    }
                    else
                    {
                        throw new InvalidOperationException("Unexpected code reached in RibbonTab.UpdateDockedPanels");
                    }
                }
            }

            // Remove floating panels
            for (int index = 0; index < this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].Count; index++)
            {
                // Floating panels are placed by the reorder pass and then removed, so they stay in
                // Panels but never appear docked; the order of the remaining panels is not
                // changed.
                RibbonPanel panel = this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"][index];
                if (panel.IsFloating)
                {
                    this.ValueForRibbonPanelDraggableCollection["Tab_mDockedPanels"].RemoveAt(index--);
                }
            }
            this.ValueForBoolean["Tab_mbUpdatingDockedPanels"] = false;
        }

        internal void ApplyState(XmlFiler filer)
        {
            bool savedValue = false;
            // ReadBoolean only fills savedValue when the key is present, so missing values leave
            // the current state alone. IsVisible is restored before IsActive because a hidden tab
            // cannot be activated.
            if (filer.ReadBoolean("IsVisible", ref savedValue))
            {
                this.IsVisible = savedValue;
            }
            if (filer.ReadBoolean("IsActive", ref savedValue))
            {
                this.IsActive = savedValue;
            }
            // Pushing the current node lets the child walk move freely; both branches pop it so
            // the filer returns to the tab's node.
            filer.PushCurrentNode();
            if (filer.MoveToFirstChild())
            {
                // Reorder panels here..
                RibbonPanelCollection modifiedPanels = new RibbonPanelCollection();
                do
                {
                    // Each saved child node carries a panel cookie; every panel is asked to
                    // resolve it without stopping at a hit, and only results that are RibbonPanel
                    // instances are used.
                    string panelCookie = filer.CurrentNodeCookie;
                    if (!string.IsNullOrEmpty(panelCookie))
                    {
                        foreach (RibbonPanel panel in this.Panels)
                        {
                            RibbonPanel foundPanel = panel.GetObjectFromCookie(panelCookie) as RibbonPanel;
                            if (foundPanel != null)
                            {
                                foundPanel.ApplyState(filer);
                                // Restored panels are collected in the order their nodes were
                                // saved.
                                modifiedPanels.Add(foundPanel);
                            }
                        }
                    }
                } while (filer.MoveToNextSibling());

                filer.PopCurrentNode();

                if (modifiedPanels.Count > 0)
                {
                    RibbonPanelCollection existingPanels = new RibbonPanelCollection();
                    foreach (RibbonPanel panel in this.Panels)
                    {
                        existingPanels.Add(panel);
                    }
                    // ReorderItems works on a copy of Panels together with the saved order; the
                    // loop below then makes Panels follow the order the copy ends up in.
                    RibbonUtil.ReorderItems(existingPanels, modifiedPanels);
                    int newIndex = 0;
                    // Each misplaced panel is taken out and reinserted at its new index; each step
                    // raises a collection change, so the panel is detached and attached again and
                    // the docked collection is rebuilt.
                    foreach (RibbonPanel panel in existingPanels)
                    {
                        int currentIndex = this.Panels.IndexOf(panel);
                        if (currentIndex >= 0 && currentIndex != newIndex)
                        {
                            this.Panels.RemoveAt(currentIndex);
                            this.Panels.Insert(newIndex, panel);
                        }
                        newIndex++;
                    }
                }
            }
            else
            {
                filer.PopCurrentNode();
            }
        }

        internal void CaptureState(XmlFiler xmlFiler)
        {
            // Uses the same keys that ApplyState reads.
            xmlFiler.WriteBoolean("IsVisible", this.IsVisible);
            xmlFiler.WriteBoolean("IsActive", this.IsActive);
            Collection<System.Xml.XmlNode> panelNodes = new Collection<System.Xml.XmlNode>();
            foreach (RibbonPanel panel in this.Panels)
            {
                // Panels without a cookie get no node and are not saved.
                string panelCookie = panel.GetCookieForObject(null);
                if (panelCookie != null)
                {
                    // Each panel writes its state under its own child node, bracketed by push and
                    // pop so the filer returns to the tab node; the created nodes are collected.
                    xmlFiler.PushCurrentNode();
                    xmlFiler.CreateNode("Panel", panelCookie);
                    panel.CaptureState(xmlFiler);
                    panelNodes.Add(xmlFiler.CurrentNode);
                    xmlFiler.PopCurrentNode();
                }
            }
            if (panelNodes.Count > 0)
            {
                // The collected nodes are passed to SetNodeOrder in Panels order.
                xmlFiler.SetNodeOrder(panelNodes);
            }
        }

        internal string GetCookieForObject(object obj)
        {
            // Asking for the tab itself is treated like passing null, so the result is just the
            // tab cookie.
            if (obj == this)
            {
                obj = null;
            }

            string result = this.Cookie;
            string panelCookie = null;
            if (obj != null)
            {
                bool found = false;
                // A direct panel match gets that panel's own cookie; otherwise each panel is asked
                // to locate the object among its contents.
                foreach (RibbonPanel panel in this.Panels)
                {
                    if (panel == obj)
                    {
                        panelCookie = panel.GetCookieForObject(null);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    foreach (RibbonPanel panel in this.Panels)
                    {
                        panelCookie = panel.GetCookieForObject(obj);
                        if (panelCookie != null)
                        {
                            found = true;
                            break;
                        }
                    }
                }

                // An object found in no panel yields null rather than the bare tab cookie.
                if (panelCookie == null)
                {
                    return null;
                }
            }
            if (!string.IsNullOrEmpty(panelCookie))
            {
                // The result is the tab cookie followed by the separator and the panel cookie; an
                // empty panel cookie leaves just the tab cookie.
                result += RibbonUtil.CookieSeparator + panelCookie;
            }

            return result;
        }

        internal object GetObjectFromCookie(string cookie)
        {
            if (string.IsNullOrEmpty(cookie))
            {
                return null;
            }
            // Split only at the first separator; everything after it, including any further
            // separators, is passed to the panels.
            int index = cookie.IndexOf(RibbonUtil.CookieSeparator);
            string ourCookie = null;
            string panelCookie = null;
            if (index >= 0)
            {
                ourCookie = cookie.Substring(0, index);
                panelCookie = cookie.Substring(index + 1);
            }
            else
            {
                ourCookie = cookie;
            }
            if (ourCookie == null)
            {
                return null;
            }
            // The tab part must match the current Cookie, compared without regard to case using
            // the invariant culture.
            if (string.Compare(this.Cookie, ourCookie, true, CultureInfo.InvariantCulture) != 0)
            {
                return null;
            }
            if (panelCookie == null)
            {
                // A cookie with no panel part refers to the tab itself.
                return this;
            }
            object result = null;
            foreach (RibbonPanel panel in this.Panels)
            {
                // The first panel that resolves the remainder wins, in Panels order.
                object panelObject = panel.GetObjectFromCookie(panelCookie);
                if (panelObject != null)
                {
                    return panelObject;
                }
            }

            return result;
        }

        private void ComponentManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a CurrentTheme change matters here; ThemeInternal can fall back to the current
            // theme, so both theme notifications are raised again.
            if (e.PropertyName == "CurrentTheme")
            {
                this.NotifyPropertyChanged("Theme");
                this.NotifyPropertyChanged("ThemeInternal");
            }
        }

        #endregion

        #region Automation

        /// <summary>
        /// Used by the Title and Id setters to raise the AutomationName change notification.
        /// </summary>
        public static readonly string AutomationNameName = "AutomationName";

        #endregion Automation
    }
}
