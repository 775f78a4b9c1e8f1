/*
 * Builds a WPF ribbon for a named workspace from the data in a CUI database set. createWorkspace
 * finds the workspace record in the first database and wraps a new CuiRibbon in a ZwRibbonMenu. It
 * then builds the quick access toolbar, then the tabs and their panel shells, and only then fills
 * each queued panel with its items. createRibbonTab and createRibbonPanel make the tab and group
 * shells; CreatePanels, createRibbonElement and createStackPanel make the panel contents and hand
 * leaf items to ControlFactory, which must be assigned before any build. Several pieces of state
 * are shared: IsSetCurTab is raised while tabs are made, rbRootFramework feeds the selection
 * handler, and the static sRibbonRootCtrl must be published before createRibbonPanel needs its
 * styles.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;

using ZwRibbonBase;
using ZwRibbonControls;
using EvnoTec.Controls.ZwRibbon;
using EvnoTec.Windows;
using EvnoTec.Windows.ToolBars;
using RibbonTab = EvnoTec.Controls.ZwRibbon.RibbonTab;

namespace RaltaRen
{
    /// <summary>
    /// Outcome codes of the build methods; a non-Good result from a sub-step stops createWorkspace
    /// at that point.
    /// </summary>
    public enum CreateResult
    {
        Good,
        InvalidArgument,
        NoDatabase,
        WorkpaceNotFound,
    }


    /// <summary>
    /// UI Create. Creat a UI tree.
    /// </summary>
    public class UiCreator
    {
        /// <summary>
        /// Set of CUI databases that every lookup goes through; when it is null, createWorkspace
        /// and CreateQAToolBar return NoDatabase before building anything.
        /// </summary>
        protected IDatabaseSet mCuixDatabaseSet = null;
        /// <summary>
        /// Factory that turns leaf CUI items into WPF wrappers; it is called without a null check,
        /// so it must be set before createWorkspace, CreatePanels or CreateContextTab run.
        /// </summary>
        protected IRibbonElementFactory mCtrolFactory = null;
        /// <summary>
        /// Root ribbon control from the last createWorkspace; Ribbon_SelectionChanged reads its
        /// SelectedItem and its Tag.
        /// </summary>
        protected Ribbon rbRootFramework = null;
        /// <summary>
        /// Raised by createRibbonTab when a tab source is active; createWorkspace calls
        /// ShowCurTabID only while it is still false after all tabs are built.
        /// </summary>
        protected bool mbSetCurTab = false;

        public bool IsSetCurTab
        {
            get { return mbSetCurTab; }
            set { mbSetCurTab = value; }
        }

        public IRibbonElementFactory ControlFactory
        {
            get { return mCtrolFactory; }
            set { mCtrolFactory = value; }
        }

        /// <summary>
        /// Only stores the set; a null set is accepted here and reported as NoDatabase when a build
        /// is attempted.
        /// </summary>
        public UiCreator(IDatabaseSet cuixDb)
        {
            mCuixDatabaseSet = cuixDb;
        }


        /// <summary>
        /// Returns InvalidArgument for a null ws and NoDatabase for a missing database set. A name
        /// with no workspace record still yields an empty ribbon with a null menu id and no toolbar
        /// items or tabs. Any exception, or any early non-Good return, leaves ws.RibbonMenu
        /// unassigned. Otherwise the result is Good and the menu is handed to ws as the last step.
        /// </summary>
        public CreateResult createWorkspace(string szWsName, ICUIWorkSpace ws)
        {
            if ((null == ws))
            {
                return CreateResult.InvalidArgument;
            }

            if (null == mCuixDatabaseSet)
            {
                return CreateResult.NoDatabase;
            }

            // Stays null when the first database has no workspace of that name, and the menu root
            // is then created with a null id.
            string szWsUiUID = null;

            Workspace wsDb = mCuixDatabaseSet.FirstDatabase.GetWorkspace(szWsName);
            if (null != wsDb)
            {
                szWsUiUID = wsDb.UID;
            }

            CreateResult ret = CreateResult.Good;


            try
            {
                CuiRibbon pRibbon = new CuiRibbon();
                // Create the ribbon menu root
                IRibbonMenu pRibbonMenu = new RalreLix.ZwRibbonMenu(szWsUiUID, null, pRibbon);

                // A constructor call never yields null, so in practice this branch is not taken;
                // the real guard is the _ribbon check below.
                if (null == pRibbonMenu)
                {
                    return CreateResult.InvalidArgument;
                }

                // CreateContextTab and CreateContexTabGroup later read this Data back as a
                // Database, to look up panel sources for context tabs.
                pRibbonMenu.Data = mCuixDatabaseSet.FirstDatabase;
                // The ribbon carries the whole database set in its Tag, not just the first
                // database.
                pRibbon.Tag = mCuixDatabaseSet;

                // Published statically before any panel is created, because createRibbonPanel
                // reads a dialog launcher style from this element's merged dictionaries.
                sRibbonRootCtrl = pRibbonMenu.FrameworkElm;

                if (null == pRibbon._ribbon)
                {
                    return CreateResult.InvalidArgument;
                }

                rbRootFramework = pRibbon._ribbon;

                // The handler is added on every call, so building again with the same instance
                // subscribes again on the new ribbon.
                rbRootFramework.SelectionChanged += new SelectionChangedEventHandler(Ribbon_SelectionChanged);

                // Ribbon_SelectionChanged casts this Tag back to ZwRibbonMenu to reach the cached
                // tab handles and processContextTab.
                rbRootFramework.Tag = pRibbonMenu;

                if (null != wsDb)
                {
                    // CreateTabs collects the panels here, so their contents are created only
                    // after every tab and panel shell exists.
                    List<PanelData> panelArray = new List<PanelData>();
                    // The toolbar is built before the tabs; a failure here means no tabs are
                    // created.
                    if (CreateResult.Good != (ret = CreateQAToolBar(wsDb, pRibbon._ribbon)))
                    {
                        return ret;
                    }

                    if (CreateResult.Good != (ret = CreateTabs(pRibbonMenu, wsDb, panelArray)))
                    {
                        return ret;
                    }

                    //panel and contextTab
                    if (panelArray.Count > 0)
                    {
                        // An exception from one panel is swallowed so the remaining panels are
                        // still filled, but a non-Good result aborts the whole build and skips the
                        // ws assignment.
                        foreach (PanelData panel in panelArray)
                        {
                            try
                            {
                                if (CreateResult.Good != (ret = CreatePanels(panel.mPanelElm, panel.mPanelSrc)))
                                {
                                    return ret;
                                }
                            }
                            catch
                            { }
                        }
                    }
                }

                //if cui defined current tab, use it, otherwise find selected tab and show content
                if (!IsSetCurTab)
                {
                    // Selects a tab only when no tab source was marked active while the tabs were
                    // built.
                    pRibbon.ShowCurTabID();
                }

                //ws init
                ws.RibbonMenu = pRibbonMenu;
            }
            catch
            {
                ret = CreateResult.InvalidArgument;
            }

            return ret;
        }

        /// <summary>
        /// Always attaches a fresh, empty quick access toolbar first, so the ribbon has one even
        /// when the workspace defines none. It returns Good when the workspace has no toolbar root
        /// or no toolbar reference. It returns InvalidArgument when the referenced menu group
        /// database is missing. Otherwise it fills the toolbar from the first toolbar whose UID
        /// equals the reference's ToolbarId.
        /// </summary>
        public CreateResult CreateQAToolBar(Workspace wsDb, Ribbon ribbon)
        {
            // Create the toolbar objects
            // First read the 'Qick Access',etc. Only 'Qick Access' is used now.
            // The properties 'Qick Access' will be read from the db.
            CreateResult ret = CreateResult.Good;
            if ((null == wsDb) || (null == ribbon))
            {
                return CreateResult.InvalidArgument;
            }

            if (null == mCuixDatabaseSet)
            {
                return CreateResult.NoDatabase;
            }

            // The wrapper gets a new random id on each call, so the toolbar wrapper id is not
            // stable between builds.
            RalreLix.ZwRibbonQuickAccessToolBar pRBQAWpfElem = new RalreLix.ZwRibbonQuickAccessToolBar(Guid.NewGuid().ToString(), null, new RibbonQuickAccessToolBar());
            // The native toolbar is attached to the ribbon before any items exist; items added
            // later appear in it.
            ribbon.QuickAccessToolBar = pRBQAWpfElem._RibbonQuickAccessToolBar;

            WSQuickAccessToolbarRoot wsqata = wsDb.WSQuickAccessToolbarRoot;
            if (null != wsqata)
            {
                WSQuickAccessToolbarReference wsarRef = wsqata.WSQuickAccessToolbarReference;
                if (null == wsarRef)
                {
                    // The workspace has no toolbar reference: the empty toolbar stays and this
                    // still counts as success.
                    return CreateResult.Good;
                }

                IDatabaseSet cuix = mCuixDatabaseSet;
                if (null == cuix)
                {
                    return CreateResult.InvalidArgument;
                }

                // The reference names its database by menu group, which may differ from the first
                // database the workspace came from.
                Database db_ThatMenuGroup = cuix.getDatabaseByName(wsarRef.MenuGroup);
                if (null == db_ThatMenuGroup)
                {
                    return CreateResult.InvalidArgument;
                }

                QuickAccessToolbarRoot qatb = db_ThatMenuGroup.QuickAccessToolbarRoot;
                if ((null != wsarRef) && (null != wsarRef.ToolbarId) && (null != qatb.QuickAccessToolbars))
                {
                    QuickAccessToolbar cuiSourceQa = null;
                    // The first match wins; later toolbars with the same UID are ignored.
                    foreach (QuickAccessToolbar qat in qatb.QuickAccessToolbars)
                    {
                        if ((null != qat) && (qat.UID == wsarRef.ToolbarId))
                        {
                            cuiSourceQa = qat;
                            break;
                        }
                    }

                    if ((null != cuiSourceQa) && (null != cuiSourceQa.QuickAccessToolbarStandardItemsForDisplay))
                    {
                        // The enabled state is copied before the visibility check, so an invisible
                        // source still leaves its enabled state on the empty toolbar.
                        QuickAccessToolBarSource QatSource = cuiSourceQa.getTag() as QuickAccessToolBarSource;
                        if (null != QatSource)
                        {
                            ribbon.QuickAccessToolBar.IsEnabled = QatSource.IsEnabled;
                            if (!QatSource.IsVisible)
                            {
                                return ret;
                            }
                        }

                        // Each displayed item goes through the factory with the toolbar wrapper as
                        // parent; items the factory cannot build are skipped.
                        foreach (CuiObject cuiData in cuiSourceQa.QuickAccessToolbarStandardItemsForDisplay)
                        {
                            if (null == cuiData)
                                continue;

                            IWPFElement subElm = null;
                            subElm = ControlFactory.createElement(cuiData, pRBQAWpfElem);

                            if (null == subElm)
                                continue;

                            //Цуи элементы фильтруются ранее
                            pRBQAWpfElem.AddChildElement(subElm);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a tab and its ZwRibbonTabSource wrapper, or returns null for null data. When the
        /// source's tag is a core tab with a RibbonControl, the flags combine. Example: rc enabled,
        /// rc panel-enabled false and source panel-enabled true gives a disabled tab; switching
        /// needs both rc.IsTabSwitchingEnabled and relData.IsEnabled. When the tag is not a core
        /// tab, only IsEnabled is set and switching keeps its default. When the core tab has no
        /// control, both come from the source alone.
        /// </summary>
        protected IWPFElement createRibbonTab(RibbonTabSource relData, IWPFElement parentElm)
        {
            if ((null == relData))
            {
                return null;
            }

            // Create the ribbon tab
            RibbonTab rbTab = new RibbonTab();

            if (null == rbTab)
            {
                return null;
            }

            // General tab routines such as set tab visibility or enable/disable entire tab
            if (relData.IsActive)
            {
                // Selecting the tab here is what lets createWorkspace skip ShowCurTabID; with
                // several active sources, each of them is marked selected in turn.
                rbTab.IsSelected = true;
                //The current tab has been defined
                IsSetCurTab = true;
            }

            EvnoTec.Windows.RibbonTab rTabTag = relData.getTag() as EvnoTec.Windows.RibbonTab;
            if (null == rTabTag)
            {
                rbTab.IsEnabled = relData.IsPanelEnabled;
            }
            else
            {
                EvnoTec.Windows.RibbonControl rc = rTabTag.RibbonControl;
                if (null == rc)
                {
                    rbTab.IsEnabled = relData.IsPanelEnabled;
                    rbTab.IsTabSwitchingEnabled = relData.IsEnabled;
                }
                else
                {
                    if ((rc.IsEnabled) && (rc.IsPanelEnabled) && (relData.IsPanelEnabled))
                    {
                        rbTab.IsEnabled = true;
                    }
                    else
                    {
                        rbTab.IsEnabled = false;
                    }

                    if ((rc.IsTabSwitchingEnabled) && (relData.IsEnabled))
                    {
                        rbTab.IsTabSwitchingEnabled = true;
                    }
                    else
                    {
                        rbTab.IsTabSwitchingEnabled = false;
                    }
                }
            }

            RalreLix.ZwRibbonTabSource tabWpfElem = new RalreLix.ZwRibbonTabSource(relData.UID, parentElm, rbTab, relData.Text);

            if (null != tabWpfElem)
            {
                // Ribbon_SelectionChanged reads this Tag to get the tab's hash handle and its core
                // tab.
                rbTab.Tag = relData;
                tabWpfElem.Data = relData;
                // The comparison ignores case, so "merged" or "MERGED" also turn on merged
                // display.
                if (0 == String.Compare(relData.DisplayType, "Merged", true))
                {
                    tabWpfElem.isMergedDisplay = true;
                }
                else
                {
                    tabWpfElem.isMergedDisplay = false;
                }
            }
            return tabWpfElem;
        }

        /// <summary>
        /// Makes a RibbonGroup and its ZwRibbonPanelSource wrapper, or returns null for null data.
        /// The wrapper is keyed by refUID, the reference's UID, not the source's. When the source's
        /// external dialog launcher is a RibbonCommandItem, it is wrapped in a ZwLauncherCommand
        /// stored in the group's Tag, and the group gets the launcher style.
        /// </summary>
        protected IWPFElement createRibbonPanel(string refUID, RibbonPanelSource realData, IWPFElement parentElm)
        {
            if ((null == realData))
            {
                return null;
            }

            // Create the ribbon group
            RibbonGroup rbGroup = new RibbonGroup();
            if (null == rbGroup)
            {
                return null;
            }

            // Only the source's IsEnabled is used here, unlike tabs, which also combine in the
            // core control's flags.
            rbGroup.IsEnabled = realData.IsEnabled;
            RalreLix.ZwRibbonPanelSource panelWpfElem = new RalreLix.ZwRibbonPanelSource(refUID, parentElm, rbGroup, realData.Text);
            if (null != panelWpfElem)
            {
                panelWpfElem.Data = realData;
            }

            object tag = realData.DialogLauncherExternal;
            // The is test already rejects null; other launcher types leave the default group style
            // and no Tag.
            if ((null != tag) && (tag is EvnoTec.Windows.RibbonCommandItem))
            {
                EvnoTec.Windows.RibbonCommandItem rbCommand = tag as EvnoTec.Windows.RibbonCommandItem;
                ZwLauncherCommand zwComand = new ZwLauncherCommand();
                zwComand.Command = rbCommand.CommandHandler;
                zwComand.Parameter = rbCommand;
                zwComand.ToolTipDescription = rbCommand.Description;
                zwComand.ToolTipTitle = rbCommand.Text;
                // Needs sRibbonRootCtrl to be published and to have at least two merged
                // dictionaries; the key is looked up in the second one, index 1.
                object firedStyle = sRibbonRootCtrl.Resources.MergedDictionaries[1][@"RibbonGroupWithDlg"];
                rbGroup.Style = firedStyle as Style;
                rbGroup.Tag = zwComand;
            }

            return panelWpfElem;
        }

        /// <summary>
        /// 实际创建
        /// </summary>
        protected CreateResult CreateTabs(IRibbonMenu rm, Workspace wsDb, List<PanelData> panelArray)
        {
            // Walks the workspace's tab references in order. It skips null references,
            // ContextNever references, references with an empty menu group, and references whose
            // database, ribbon root or tab source cannot be found. For each tab built, it adds
            // first the workspace's own panel references, then the tab source's panel references
            // not already covered. Every path returns Good, and panels are only queued here, not
            // filled.
            CreateResult ret = CreateResult.Good;

            // Assumes the workspace has a RibbonRoot; a null root throws and createWorkspace turns
            // that into InvalidArgument.
            foreach (WSRibbonTabSourceReference wsRbTabRef in wsDb.RibbonRoot.WSRibbonTabSourceReferences)
            {
                if ((null == wsRbTabRef))
                    continue;

                // Tabs that are never shown in context are not built at all here.
                if (wsRbTabRef.AttShow == eRibbonTabDisplay.ContextNever)
                    continue;

                string strMgpName = wsRbTabRef.MenuGroup;
                if (string.IsNullOrEmpty(strMgpName))
                    continue;

                IDatabaseSet ds = mCuixDatabaseSet;

                if (null == ds)
                    continue;

                Database dbTabRef = ds.getDatabaseByName(strMgpName);
                if ((null == dbTabRef) || (null == dbTabRef.RibbonRoot))
                    continue;

                // The reference's tag is passed along with the id, so the lookup can use it to
                // resolve the tab source.
                RibbonTabSource rbTabSrc = dbTabRef.RibbonRoot.GetTabSourceById(wsRbTabRef.TabId, wsRbTabRef.getTag());
                if (null == rbTabSrc)
                    continue;

                IWPFElement rbTab = createRibbonTab(rbTabSrc, rm);
                if (null == rbTab)
                    continue;
                rbTab.Data = rbTabSrc; //новый создаваемый элемент указывает на старый источник
                // The tab is added to the menu before its panels, so the panels are attached to a
                // tab that is already in the ribbon.
                rm.AddTab(rbTab);

                //Из экземпляра вкладки для рабочего пространства
                if (null != wsRbTabRef.WSRibbonPanelSourceReferences)
                {
                    // Workspace panel references come first, so they take the leading positions on
                    // the tab.
                    foreach (WSRibbonPanelSourceReference wsRPSRef in wsRbTabRef.WSRibbonPanelSourceReferences)
                    {
                        if ((null == wsRPSRef))
                            continue;

                        if (string.IsNullOrEmpty(wsRPSRef.PanelId))
                            continue;
                        if (wsRPSRef.AttShow == eRibbonTabDisplay.ContextNever)
                            continue;

                        bool isOwnPanel = false;
                        string mgp = null;
                        string panelId = wsRPSRef.PanelId;

                        //Строка //Result: _9d09ee05-2231-4d01-a706-b1936b68fac7.Панель
                        //Там меню группы 9d09ee05-2231-4d01-a706-b1936b68fac7
                        //Дальше идентификатор панели Панель

                        int idx = -1;

                        // Splits at the first dot: the prefix names the menu group database and
                        // the rest is the panel id. For example "abc.Home" gives mgp "abc" and
                        // panelId "Home". ".Home" gives an empty mgp and falls back to the first
                        // database. An id with no dot is looked up in the first database.
                        idx = panelId.IndexOf('.');
                        if (-1 != idx)
                        {
                            isOwnPanel = true;
                            mgp = panelId.Substring(0, idx);
                            panelId = panelId.Substring(idx + 1, panelId.Length - (idx + 1));
                        }

                        IDatabaseSet cuix = mCuixDatabaseSet;
                        if (null == cuix)
                            continue;

                        Database db_WSPanelRef = null;
                        if (isOwnPanel && !string.IsNullOrEmpty(mgp))
                        {
                            db_WSPanelRef = cuix.getDatabaseByName(mgp);
                        }
                        else
                        {
                            db_WSPanelRef = cuix.FirstDatabase;   //直接找第一个数据库
                        }

                        if (null == db_WSPanelRef)
                            continue;

                        // The reference's tag is passed with the id, as for tabs, to resolve the
                        // panel source.
                        RibbonPanelSource rbPanelSource = db_WSPanelRef.GetRibbonPanelSource(panelId, wsRPSRef.getTag());

                        if (null == rbPanelSource)
                            continue;

                        // The panel wrapper takes the workspace reference's UID, so the same
                        // source used twice gets two distinct ids.
                        IWPFElement rbPanel = createRibbonPanel(wsRPSRef.UID, rbPanelSource, rbTab);
                        if (null == rbPanel)
                            continue;

                        rbPanel.Data = rbPanelSource;//новый создаваемый элемент указывает на старый источник

                        rbTab.AddChildElement(rbPanel);

                        // Only references displayed as Panel are queued for filling; with other
                        // display modes the panel shell is added to the tab but createWorkspace
                        // never creates its items.
                        if (null != panelArray && (wsRPSRef.AttShow == eRibbonTabDisplay.Panel))
                        {
                            panelArray.Add(new PanelData(rbPanel, rbPanelSource));
                        }
                    }
                }

                // These are the panels the tab source defines itself, added after the workspace's
                // own.
                if (null != rbTabSrc.RibbonPanelSourceReferences)
                {
                    //NOTE! Panel source reference this realized by database
                    CuiObjectContainer coc = rbTabSrc.RibbonPanelSourceReferences as CuiObjectContainer;

                    if (null != coc)
                    {
                        foreach (RibbonPanelSourceReference psRef in coc)
                        {
                            if (null == psRef)
                                continue;

                            //NOTE Здесь получить любой source, в том числе и чужой используя панель идентификатор
                            RibbonPanelSource rbPanelSource = dbTabRef.GetRibbonPanelSource(psRef.PanelId, psRef.getTag());
                            if (null == rbPanelSource)
                                continue;

                            //Из instance
                            //здесь обработка из рабочего места Tab вкладки, свой источнкк
                            int idx = rbTabSrc.FindPanelIdIndexFromZero(psRef.UID, psRef.PanelId);
                            // Skips panels the workspace already added. The index is the
                            // reference's position among same-id panels. The id gets the menu
                            // group prefix when the tab's database is not the first. Example: tab
                            // from database "Ext", PanelId "Draw", idx 0 looks up "Ext.Draw" at
                            // index 0; a match means it is already built, so continue.
                            if (idx >= 0)
                            {
                                string str = psRef.PanelId;

                                if (ds.FirstDatabase != dbTabRef)
                                {
                                    str = strMgpName + "." + str;
                                }

                                WSRibbonPanelSourceReference wsrpSSRef = wsRbTabRef.getWSRPanelSourRefByPanelIdAndIndex(str, idx);
                                if (null != wsrpSSRef)
                                {
                                    continue;
                                }
                            }


                            IWPFElement rbPanel = createRibbonPanel(psRef.UID, rbPanelSource, rbTab);
                            if (null == rbPanel)
                                continue;
                            rbPanel.Data = rbPanelSource;//новый создаваемый элемент указывает на старый источник

                            rbTab.AddChildElement(rbPanel);

                            // Unlike workspace references, every source panel built here is queued
                            // for filling, whatever its display mode.
                            if (null != panelArray)
                            {
                                panelArray.Add(new PanelData(rbPanel, rbPanelSource));
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns Good when the source or its children are null, and then adds nothing and sets no
        /// icon. Otherwise each child is built through createRibbonElement and added in order;
        /// children that fail to build are dropped without error. The group's large icon is taken
        /// from its first item afterwards.
        /// </summary>
        public CreateResult CreatePanels(IWPFElement panelElement, RibbonPanelSource panelData)
        {
            if ((null == panelData) || (null == panelData.Children))
            {
                return CreateResult.Good;
            }

            foreach (CuiObject cuiData in panelData.Children)
            {
                if (null == cuiData)
                    continue;

                ItemCuiObject item = cuiData as ItemCuiObject;
                // Non-item CUI objects are always built; items are built only when marked visible.
                if ((null == item) || (item.IsVisible))
                {
                    IWPFElement subElm = null;
                    subElm = createRibbonElement(cuiData, panelElement);

                    if (null == subElm)
                        continue;

                    panelElement.AddChildElement(subElm);
                }
            }

            // Runs after the children are added, because the icon is taken from the built items;
            // non-group wrappers get no icon.
            if (panelElement.FrameworkElm is RibbonGroup)
            {
                RibbonGroup pRibbonGroup = panelElement.FrameworkElm as RibbonGroup;
                //左上角图标只从第一项获取
                pRibbonGroup.LargeImageSource = RalreLix.ZwRibbonMenu.GetIconFromFirstItem(pRibbonGroup);
            }

            return CreateResult.Good;
        }

        /// <summary>
        /// Builds one context tab on demand with rm as its parent. Every path returns Good, so
        /// success is shown by the out value. It is null for null inputs, for menu Data that is
        /// null, or for a wrapper of another type. An active source also selects the tab and raises
        /// IsSetCurTab.
        /// </summary>
        public CreateResult CreateContextTab(IRibbonMenu rm, RibbonTabSource relData, out RalreLix.ZwRibbonTabSource rbTabSrcWpfElem)
        {
            rbTabSrcWpfElem = null;

            if ((null == rm) || (null == relData))
            {
                return CreateResult.Good;
            }

            if (null == rm.Data)
            {
                return CreateResult.Good;
            }

            IWPFElement rbTab = createRibbonTab(relData, rm);
            if (null == rbTab)
            {
                return CreateResult.Good;
            }

            rbTabSrcWpfElem = rbTab as RalreLix.ZwRibbonTabSource;
            if (null == rbTabSrcWpfElem)
            {
                return CreateResult.Good;
            }

            // The wrapper is marked as a context tab before it is added, so the menu sees the flag
            // when the tab arrives.
            rbTabSrcWpfElem.Data = relData;
            rbTabSrcWpfElem.isContextTab = true;
            rm.AddTab(rbTabSrcWpfElem);

            // The panels are built and filled right away, unlike createWorkspace, which queues
            // them.
            CreateContexTabGroup(rm, rbTabSrcWpfElem, relData);

            // Styles are updated only after the panels and their items exist, so each panel's
            // update sees its full contents.
            foreach (IWPFElement wpfelm in rbTab.ChildElements)
            {
                if (null == wpfelm)
                    continue;

                wpfelm.UpdateUIStyle();
            }

            return CreateResult.Good;
        }

        /// <summary>
        /// Builds and fills the panels of a context tab. It looks them up only in the menu's Data
        /// database with a null tag; ids are used as they are, with no menu group prefix. Every
        /// path returns Good, including a null rm, null data, or Data that is not a Database.
        /// </summary>
        public CreateResult CreateContexTabGroup(IRibbonMenu rm, RalreLix.ZwRibbonTabSource rbTabSrcWpfElem, RibbonTabSource relData)
        {
            if ((null == rm) || (null == relData))
            {
                return CreateResult.Good;
            }

            if (null == rm.Data)
            {
                return CreateResult.Good;
            }

            Database db = rm.Data as Database;
            if (null == db)
            {
                return CreateResult.Good;
            }

            List<PanelData> panelArray = new List<PanelData>();

            if (null != relData.RibbonPanelSourceReferences)
            {
                foreach (RibbonPanelSourceReference psRef in relData.RibbonPanelSourceReferences)
                {
                    if (null == psRef)
                        continue;

                    RibbonPanelSource rbPanelSource = null;

                    if (null != db)
                    {
                        // A null tag is passed here, unlike CreateTabs, which passes each
                        // reference's tag.
                        rbPanelSource = db.GetRibbonPanelSource(psRef.PanelId, null);
                    }

                    if (null == rbPanelSource)
                        continue;

                    IWPFElement rbPanel = createRibbonPanel(psRef.UID, rbPanelSource, rbTabSrcWpfElem);
                    if (null == rbPanel)
                        continue;

                    // createRibbonPanel returns a ZwRibbonPanelSource whenever it returns
                    // non-null, so this cast succeeds after the null check.
                    RalreLix.ZwRibbonPanelSource panWrap = rbPanel as RalreLix.ZwRibbonPanelSource;

                    // Case-insensitive, as for tabs; panels of a tab that is not merged keep the
                    // wrapper's default.
                    if (0 == String.Compare(relData.DisplayType, "Merged", true))
                    {
                        panWrap.isMergedDisplay = true;
                    }

                    rbPanel.Data = rbPanelSource;//новый создаваемый элемент указывает на старый источник

                    rbTabSrcWpfElem.AddChildElement(rbPanel);

                    if (null != panelArray)
                    {
                        panelArray.Add(new PanelData(rbPanel, rbPanelSource));
                    }
                }
            }

            // Panels are filled only after all shells are on the tab; their results are not
            // checked.
            if (panelArray.Count > 0)
            {
                foreach (PanelData panel in panelArray)
                {
                    if ((null != panel.mPanelElm) && (null != panel.mPanelSrc))
                    {
                        CreatePanels(panel.mPanelElm, panel.mPanelSrc);
                    }
                }
            }

            return CreateResult.Good;
        }

        //rowPanel
        protected IWPFElement createStackPanel(CuiObject data, IWPFElement parentElm)
        {
            // Chooses the layout by the CUI object's Name: RibbonRow is horizontal, RibbonRowPanel
            // vertical and RibbonFoldPanel horizontal. Rows and row panels recurse into nested
            // rows, row panels and fold panels. Fold panel children always go to the factory.
            // Invisible items are skipped at every level.
            RalreLix.ZwStackPanel ret = null;

            StackPanel stackPanel = new StackPanel();
            // Centered by default; switched to Top below when the stack ends with more than one
            // child.
            stackPanel.VerticalAlignment = VerticalAlignment.Center;
            string name = data.Name;
            if (name == "RibbonRow")
            {
                ret = new RalreLix.ZwStackPanel((data as RibbonRow).UID, EnumControlType.StackPanel, parentElm, stackPanel);
                ret.Data = data;
                // Only the RibbonRow branch stores the data on the wrapper.
                ret.Orientation = Orientation.Horizontal;

                if ((data as RibbonRow).RibbonRowSubElements != null)
                {
                    foreach (CuiObject cuiData in (data as RibbonRow).RibbonRowSubElements)
                    {
                        ItemCuiObject item = cuiData as ItemCuiObject;
                        if ((null == item) || (item.IsVisible))
                        {
                            IWPFElement subElm = null;
                            // Nested containers recurse with this stack as their parent, so deep
                            // rows build depth-first.
                            if ((cuiData is RibbonRow) || (cuiData is RibbonRowPanel) || (cuiData is RibbonFoldPanel))
                            {
                                subElm = createStackPanel(cuiData, ret);
                            }
                            else
                            {
                                subElm = ControlFactory.createElement(cuiData, ret);
                            }
                            if (null != subElm)
                            {
                                ret.AddChildElement(subElm);
                            }
                        }
                    }
                }
            }
            else if (name == "RibbonRowPanel")
            {
                ret = new RalreLix.ZwStackPanel((data as RibbonRowPanel).UID, EnumControlType.StackPanel, parentElm, stackPanel);

                // A row panel stacks its rows one above the other, while rows lay their items side
                // by side.
                ret.Orientation = Orientation.Vertical;

                if ((data as RibbonRowPanel).RibbonRows != null)
                {
                    foreach (CuiObject cuiData in (data as RibbonRowPanel).RibbonRows)
                    {
                        ItemCuiObject item = cuiData as ItemCuiObject;
                        if ((null == item) || (item.IsVisible))
                        {
                            IWPFElement subElm = null;
                            if ((cuiData is RibbonRow) || (cuiData is RibbonRowPanel) || (cuiData is RibbonFoldPanel))
                            {
                                subElm = createStackPanel(cuiData, ret);
                            }
                            else
                            {
                                subElm = ControlFactory.createElement(cuiData, ret);
                            }
                            if (null != subElm)
                            {
                                ret.AddChildElement(subElm);
                            }
                        }
                    }
                }
            }
            else if (name == "RibbonFoldPanel")
            {
                ret = new RalreLix.ZwStackPanel((data as RibbonFoldPanel).UID, EnumControlType.StackPanel, parentElm, stackPanel);
                ret.Orientation = Orientation.Horizontal;

                if ((data as RibbonFoldPanel).RibboFoldPanelSubElements != null)
                {
                    foreach (CuiObject cuiData in (data as RibbonFoldPanel).RibboFoldPanelSubElements)
                    {
                        ItemCuiObject item = cuiData as ItemCuiObject;
                        if ((null == item) || (item.IsVisible))
                        {
                            IWPFElement subElm = null;
                            subElm = ControlFactory.createElement(cuiData, ret);

                            if (null != subElm)
                            {
                                ret.AddChildElement(subElm);
                            }
                        }
                    }
                }
            }

            // Example: a row holding one button stays centered; a row with two or more children
            // aligns to the top.
            if (ret._StackPanel.Children.Count > 1)
            {
                ret._StackPanel.VerticalAlignment = VerticalAlignment.Top;
            }

            return ret;
        }

        protected IWPFElement createRibbonElement(CuiObject data, IWPFElement parentElm)
        {
            // Only rows and row panels become stacks at panel level; a fold panel placed directly
            // in a panel goes to the factory. The Name test is exact and case-sensitive.
            IWPFElement result = null;

            string name = data.Name;
            if ((name == "RibbonRow") || (name == "RibbonRowPanel"))
            {
                result = createStackPanel(data, parentElm);

            }
            else
            {
                result = ControlFactory.createElement(data, parentElm);
            }

            return result;
        }

        // Ribbon
        private void Ribbon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the context tab logic in step with WPF tab selection. The handle of the new
            // tab is the hash code of its CUI tag, or 0 when it has none. It is compared with the
            // cached context tab handle when that is valid, and otherwise with the cached regular
            // tab handle. On a change it calls processContextTab, updates the cache, and moves the
            // core control's active tab to match.
            if (null == rbRootFramework)
            {
                return;
            }

            // Selections that are not ribbon tabs are ignored and change no cached state.
            if ((null != rbRootFramework.SelectedItem) && (rbRootFramework.SelectedItem is RibbonTab))
            {
                int curTabHandle = 0;

                RibbonTab rbCurTab = rbRootFramework.SelectedItem as RibbonTab;
                if (null == rbCurTab)
                {
                    return;
                }


                if (null != rbCurTab.Tag)
                {
                    CuiObject rbTabData = rbCurTab.Tag as CuiObject;
                    if (null != rbTabData)
                    {
                        // The hash code serves as the tab's handle, so the menu's caches and
                        // processContextTab identify tabs by this value.
                        curTabHandle = rbTabData.GetHashCode();
                    }
                }

                //NOTE!От сюда вызываетсмя processContexTab
                int prevTabHandle = 0;
                RalreLix.ZwRibbonMenu rMenu = rbRootFramework.Tag as RalreLix.ZwRibbonMenu;
                if (null == rMenu)
                {
                    return;
                }

                // check/init variables if different
                prevTabHandle = rMenu.CurContextTabHandleValid ? rMenu.CurContextTabHandleCached : rMenu.CurTabHandleCached;
                // Example: regular handle 5 cached, context cache invalid, tab 9 selected gives
                // processContextTab(5, 9). If 9 is not a context tab, the regular cache becomes 9
                // and context becomes invalid; reselecting 9 then does nothing.
                if (prevTabHandle != curTabHandle)
                {
                    rMenu.processContextTab(prevTabHandle, curTabHandle);
                    if (!rMenu.isContextTab(curTabHandle))
                    {
                        rMenu.CurTabHandleCached = curTabHandle;
                        rMenu.CurContextTabHandleValid = false;
                    }
                    else
                    {
                        rMenu.CurContextTabHandleCached = curTabHandle;
                        rMenu.CurContextTabHandleValid = true;
                    }

                    CuiObject tabSrc = rbCurTab.Tag as CuiObject;
                    if (null != tabSrc)
                    {
                        // The core tab is reached through the CUI source's tag, the same object
                        // createRibbonTab used for its enabled flags.
                        EvnoTec.Windows.RibbonTab rCoreTab = tabSrc.getTag() as EvnoTec.Windows.RibbonTab;
                        if (null != rCoreTab)
                        {
                            EvnoTec.Windows.RibbonControl rCoreCtrl = rCoreTab.RibbonControl;
                            // The core control is only updated when its active tab differs, so
                            // this sync does not echo a change the core control made itself.
                            if ((null != rCoreCtrl) && (rCoreCtrl.ActiveTab != rCoreTab))
                            {
                                // The flag is set to stop event Ribbon.CurrentTabChanged()
                                EvnoTec.Internal.Windows.RibbonControlManager.FromInternalModified = true;
                                rCoreCtrl.ActiveTab = rCoreTab;
                                // Cleared right after the assignment, so later tab changes from
                                // the core control raise their event normally.
                                EvnoTec.Internal.Windows.RibbonControlManager.FromInternalModified = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Static, so it is shared by every UiCreator; the most recent createWorkspace decides
        /// which root createRibbonPanel reads styles from.
        /// </summary>
        public static FrameworkElement sRibbonRootCtrl = null;

        // new resource stuffs
        protected static UiCreatorResUtil mUiCreatorResDll = new UiCreatorResUtil(ZwWpfHelp.m_sCurLanguageShortName);
    }
}
