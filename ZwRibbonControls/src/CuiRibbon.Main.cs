/*
 * Builds the ribbon control, lets other code collect the ribbon's own controls, and saves and
 * restores the selected tab. The constructor sets up resources, images, the application menu and
 * the background, then subscribes the control to the shared message centre. GetCustomControls
 * walks every tab recursively. It returns the controls whose types come from this assembly and
 * sorts them into the combo-box, list and other lists that the rest of CuiRibbon keeps.
 * ShowCurTabID and SaveCurTab share one profile key under the registry root, so a tab stored by
 * one is found by the other.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvnoTec.Controls.ZwRibbon;
using RaltaRen;
using ZwRibbonBase;
using ZwRibbonSupport;
using RibbonTab = EvnoTec.Controls.ZwRibbon.RibbonTab;
using RibbonToggleButton = EvnoTec.Controls.ZwRibbon.RibbonToggleButton;

namespace ZwRibbonControls
{
    /// <summary>
    /// The ribbon user control: the ribbon, its application menu and the state the other parts of
    /// CuiRibbon share.
    /// </summary>
    public partial class CuiRibbon : UserControl, IRibbonUI, IZwWpfMsg
    {
        /// <summary>
        /// This is the same shared centre instance that ComboBoxBase and ListBoxBase use, so all of
        /// them see each other's messages.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        private string m_sMainTitle = string.Empty;
        private string m_sTempTitle = string.Empty;
        private int m_iTickCount = 0;
        private int m_TabCount = 0;
        private int m_nIncreasedHeight = 0;
        private bool m_bIsRibbon = true;
        private bool m_bIsCustomControlsEnabled = true;
        private bool m_b3dOpenDisable = false;
        private bool m_bAppIconCustomized = false;
        private RibbonTab m_pCurTab = null;

        private ImageSource m_applicationMenu48 = null;
        private ImageSource m_applicationMenu32 = null;
        private ImageSource m_applicationMenuCustom48 = null;
        private ImageSource m_applicationMenuCustom32 = null;

        /// <summary>
        /// These three lists are refilled on every GetCustomControls call, so they hold only what
        /// the latest walk found.
        /// </summary>
        private List<ComboBoxBase> m_ComboBoxControls = new List<ComboBoxBase>();
        private List<ListBoxBase> m_ListControls = new List<ListBoxBase>();
        private List<Control> m_OtherCustomControls = new List<Control>();
        private List<RibbonToggleButton> m_toggleButtons = null;
        private List<object> m_tilemodeButtons = null;

        private RibbonTab m_TabExreference = null;
        private RibbonContextualTabGroup m_RefGroup = null;
        private RibbonContextualTabGroup m_TableGroup = null;
        private RibbonToggleButton m_syncBtn = null;

        /// <summary>
        /// One row per application menu entry: element name, text id, image id, command, tooltip
        /// title, description and footer ids. Rows 9 and 10 are blank; an entry given a blank row
        /// gets no tooltip and no click handler from it.
        /// </summary>
        private readonly string[,] m_priMenuConfig = new string[,]
        {
            { "ID_New", "ID_New", "ZWRC_NEW", "^C^C_new", "ID_New", "ID_New", "ID_RB1043" },
            { "ID_Open", "ID_Open", "ZWRC_OPEN", "^C^C_open", "ID_Open", "ID_Open", "ID_RB1043" },
            { "ID_Save", "ID_Save", "ZWRC_SAVE", "^C^C_qsave", "ID_Save", "ID_Save", "ID_RB1043" },
            { "ID_Saveas", "ID_Saveas", "ZWRC_SAVEAS", "^C^C_saveas", "ID_Saveas", "ID_Saveas", "ID_RB1043" },
            { "ID_Print", "ID_Print", "ZWRC_PRINT", "^C^C_plot", "ID_Print", "ID_Print", "ID_RB1043" },
            { "ID_Preview", "ID_Preview", "ZWRC_PREVIEW", "^C^C_preview", "ID_Preview", "ID_Preview", "ID_RB1043" },
            { "ID_Close", "ID_Close", "ZWRC_CLOSE", "", "", "", "" },
            { "ID_DWG_CLOSE", "ID_DWG_CLOSE", "ZWRC_CLOSE", "^C^C_close", "ID_DWG_CLOSE", "ID_DWG_CLOSE", "ID_RB1043" },
            { "ID_WINDOW_CLOSEALL", "ID_WINDOW_CLOSEALL", "ZWRC_CLOSEALL", "^C^C_closeall", "ID_WINDOW_CLOSEALL", "ID_WINDOW_CLOSEALL", "ID_RB1043" },
            { "", "", "", "", "", "", "" },
            { "", "", "", "", "", "", "" },
            { "ID_ETRANSMIT", "ID_ETRANSMIT", "ZWRC_ETRANSMIT", "^C^C_etransmit", "ID_ETRANSMIT", "ID_ETRANSMIT", "ID_RB1043" },
            { "ID_DrawingUtilities", "ID_DrawingUtilities", "ZWRC_DRAWINGUTILITIES", "", "", "", "" },
            { "ID_Dwgprops", "ID_Dwgprops", "ZWRC_DWGPROPS", "^C^C_dwgprops", "ID_Dwgprops", "ID_Dwgprops", "ID_RB1043" },
            { "ID_Units", "ID_Units", "ZWRC_UNITS", "^C^C_units", "ID_Units", "ID_Units", "ID_RB1043" },
            { "ID_Audit", "ID_Audit", "ZWRC_AUDIT", "^C^C_audit", "ID_Audit", "ID_Audit", "ID_RB1043" },
            { "ID_Purge", "ID_Purge", "ZWRC_PURGE", "^C^C_purge", "ID_Purge", "ID_Purge", "ID_RB1043" },
            { "ID_Recover", "ID_Recover", "ZWRC_RECOVER", "^C^C_recover", "ID_Recover", "ID_Recover", "ID_RB1043" },
            { "ID_OPTIONS", "ID_OPTIONS", "ZWRC_OPTIONS", "^C^C_options", "ID_OPTIONS", "ID_OPTIONS", "ID_RB1043" },
            { "ID_Quit", "ID_Quit", "ZWRC_QUIT", "^C^C_quit", "ID_Quit", "ID_Quit", "ID_RB1043" },
            { "ID_DrawingRecover", "ID_DrawingRecover", "ZWRC_DRAWINGRECOVER", "^C^C_drawingrecovery", "ID_DrawingRecover", "ID_DrawingRecover", "ID_RB1043" },
            { "ID_3DOPEN", "ID_3DOPEN", "ZWRC_3DOPEN", "^C^C_3dopen", "ID_3DOPEN", "ID_3DOPEN", "ID_RB1043" },
            { "ID_Fcmp", "ID_Fcmp", "ZWRC_FCMP", "^C^C_fcmp", "ID_Fcmp", "ID_Fcmp", "ID_RB1043" },
            { "ID_Saveall", "ID_Saveall", "ZWRC_SAVEALL", "^C^C_saveall", "ID_Saveall", "ID_Saveall", "ID_RB1043" },
            { "ID_NewDrawing", "ID_NewDrawing", "ZWRC_NEW", "^C^C_new", "ID_NewDrawing", "ID_NewDrawing", "ID_RB1043" },
            { "ID_NewSheetSet", "ID_NewSheetSet", "ZWRC_NEWSHEETSET", "^C^C_newsheetset", "ID_NewSheetSet", "ID_NewSheetSet", "ID_RB1043" },
            { "ID_OpenDrawing", "ID_OpenDrawing", "ZWRC_OPEN", "^C^C_open", "ID_OpenDrawing", "ID_OpenDrawing", "ID_RB1043" },
            { "ID_OpenSheetSet", "ID_OpenSheetSet", "ZWRC_OPENSHEETSET", "^C^C_opensheetset", "ID_OpenSheetSet", "ID_OpenSheetSet", "ID_RB1043" },
            { "ID_Email", "ID_Email", "ZWRC_EMAIL", "^C^C_send", "ID_Email", "ID_Email", "ID_RB1043" },
        };

        public CuiRibbon()
        {
            // InitializeComponent runs first so the elements declared in markup exist before any
            // later step uses them.
            InitializeComponent();
            cuiRibbon = this;
            mRbCtrlResDll = new RibbonControlResUtil(ZwWpfHelp.m_sCurLanguageShortName);
            DocNet = new ZwDocNet();
            LoadImage();
            InitApplicationMenu();
            InitProductExcludeItemINI();
            InitBackground();
            // This handler is called for unhandled exceptions on any thread of the current
            // application domain, not just this control's.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // Each subscription is by message type. The centre then delivers messages of that type
            // to this control through IZwWpfMsg.
            m_MsgCenter.SubscribeMsg(this, MsgType.RibbonVersionChanged);
            // Commands the ribbon's parts run (ExecuteCmd) or the command search picks come here to
            // be handed to the program; the collapse button's click comes here to collapse or expand.
            m_MsgCenter.SubscribeMsg(this, MsgType.ExecuteCommand);
            m_MsgCenter.SubscribeMsg(this, MsgType.ZCRXDEmbed_ExecuteCommand);
            m_MsgCenter.SubscribeMsg(this, MsgType.ZWCAD_BDI_AUTOHIDE);
        }

        /// <summary>
        /// The ribbon's own controls (combo boxes, lists, spinners, sliders, text boxes) on all
        /// tabs. The lists the message registration works on are refreshed on the way.
        /// </summary>
        public List<Control> GetCustomControls()
        {
            // Clearing first keeps a second call from adding the same controls twice.
            m_ComboBoxControls.Clear();
            m_ListControls.Clear();
            m_OtherCustomControls.Clear();
            // The returned list mixes all three kinds in walk order: tab by tab, depth first.
            List<Control> controls = new List<Control>();
            foreach (object tab in Ribbon.Items)
            {
                // A tab item that is not a FrameworkElement becomes null here and is skipped by
                // the null check.
                CollectCustomControls(tab as FrameworkElement, controls);
            }
            return controls;
        }

        private void CollectCustomControls(FrameworkElement element, List<Control> controls)
        {
            // Null also arrives for items or content that are plain data rather than elements, so
            // those branches end here.
            if (element == null)
                return;
            Control control = element as Control;
            // Only types declared in the same assembly as CuiRibbon match. For example, a
            // ComboBoxBase subclass matches, but a RibbonTab from EvnoTec.Controls.ZwRibbon does
            // not, so the walk goes on into the tab.
            if (control != null && control.GetType().Assembly == typeof(CuiRibbon).Assembly)
            {
                controls.Add(control);
                // ComboBoxBase derives from ComboBox and ListBoxBase from ListBox, so a control
                // lands in exactly one of the three lists.
                if (control is ComboBoxBase)
                    m_ComboBoxControls.Add(control as ComboBoxBase);
                else if (control is ListBoxBase)
                    m_ListControls.Add(control as ListBoxBase);
                else
                    m_OtherCustomControls.Add(control);
                // A matched control's own children are not visited, so items inside a custom combo
                // box or list are never collected.
                return;
            }
            if (element is ItemsControl)
            {
                // This walks the logical Items, not the generated containers, so data items that
                // are not elements are dropped.
                foreach (object item in (element as ItemsControl).Items)
                    CollectCustomControls(item as FrameworkElement, controls);
            }
            else if (element is Panel)
            {
                foreach (object child in (element as Panel).Children)
                    CollectCustomControls(child as FrameworkElement, controls);
            }
            else if (element is ContentControl)
            {
                // A content control has a single child, its Content, which is followed only if it
                // is a FrameworkElement.
                CollectCustomControls((element as ContentControl).Content as FrameworkElement, controls);
            }
        }

        /// <summary>
        /// Selects the tab saved by SaveCurTab, or the first normal tab when there is none or it
        /// is gone.
        /// </summary>
        public void ShowCurTabID()
        {
            // The stored value is the UID of a tab's RibbonTabSource, written by SaveCurTab under
            // the same key.
            string sTabID = GetConfigStringValue(GetProfilesKey(), ZwWpfHelp.RibbonCurTabIDKey);
            RibbonTab curTab = null;
            if (!string.IsNullOrEmpty(sTabID))
            {
                // Find returns the first tab whose Tag is a RibbonTabSource with a matching UID,
                // or null. The compare ignores case, so a stored "Home" matches a tab whose UID is
                // "HOME".
                curTab = GetTabs(_ribbon).Find(t => t.Tag is RibbonTabSource && string.Compare((t.Tag as RibbonTabSource).UID, sTabID, true) == 0);
            }
            if (curTab == null)
            {
                // The fallback is used both when no id is stored and when no tab carries the
                // stored id.
                curTab = GetCurrentTabInSaved();
            }
            if (curTab != null)
            {
                curTab.IsSelected = true;
                // Passing the selected tab on means the tab in use is always the one just shown.
                SaveCurrentTab(curTab);
            }
        }

        /// <summary>
        /// Keeps the selected normal tab and stores its id in the current profile, for ShowCurTabID.
        /// </summary>
        public void SaveCurTab()
        {
            // SelectedItem may be null or not a RibbonTab, and in either case nothing is saved.
            RibbonTab tab = _ribbon.SelectedItem as RibbonTab;
            // Contextual tabs have a group header, so showing one briefly does not overwrite the
            // remembered normal tab.
            if (tab == null || tab.ContextualTabGroupHeader != null)
                return;
            SaveCurrentTab(tab);
            RibbonTabSource source = tab.Tag as RibbonTabSource;
            // A tab without a source or with an empty UID leaves the previously stored id
            // unchanged.
            if (source != null && !string.IsNullOrEmpty(source.UID))
            {
                SetCommonSettingsStringValue(GetProfilesKey(), ZwWpfHelp.RibbonCurTabIDKey, source.UID);
            }
        }

        private static string GetProfilesKey()
        {
            // Both the reader and the writer build the key the same way: a registry root R gives
            // "R\Profiles".
            return EvnoTec.ZaldeLix.ApplicationServices.Utilities.getRegistryRootKey() + "\\Profiles";
        }
    }
}
