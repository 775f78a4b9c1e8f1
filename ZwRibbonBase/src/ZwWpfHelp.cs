/*
 * Holds process-wide shared data for the ribbon and the interface-customization screens, plus
 * helpers that read it. Nearly everything is static: constant captions, IDs and file names;
 * writable colors, paths and flags that other code sets; and lookup tables that map
 * EnumContextMenu values to ID_RB string IDs, constant names to caption text, menu macros to ZWRC_
 * image names, and macro IDs to tooltip string IDs and images. getExtTipString and
 * getExtTipImgName scan G_ZwCadExtTip row by row, String2ButtonStyle turns a style word into an
 * EnumCmdButtonStyle, and the FindVisual helpers walk the WPF visual tree by type. Static
 * initializers run once, in declaration order, on first use of the class, so an exception in any
 * of them, such as a repeated dictionary key, makes every later access to its static fields and
 * methods throw TypeInitializationException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using DrawingPoint = System.Drawing.Point;
using DrawingSize = System.Drawing.Size;
using Windows = System.Windows;

namespace ZwRibbonBase
{
    /// <summary>
    /// SP6相关的Help类
    /// </summary>
    public class ZwWpfHelp
    {
        /// <summary>
        /// 上下文菜单字符太对照表
        /// </summary>
        /// 
        #region 静态变量

        public const string RibbonContextMenu_AddToQAT = "_Add to Quick Access Toolbar";
        /// <summary>
        /// Captions that contain an underscore are WPF access-key text: the letter after the
        /// underscore becomes the keyboard key and is drawn underlined, and the underscore itself
        /// is not shown. Here the key is A, as in the caption above; when several items in one menu
        /// share an access key, WPF moves focus between them instead of invoking one. A literal
        /// underscore in such a caption has to be written twice.
        /// </summary>
        public const string RibbonContextMenu_AddGalleryToQAT = "_Add gallery to Quick Access Toolbar";
        /// <summary>
        /// Access key R. Moving the underscore to another letter changes the key without changing
        /// the visible words.
        /// </summary>
        public const string RibbonContextMenu_RemoveFromQAT = "_Remove from Quick Access Toolbar";
        /// <summary>
        /// Access key S; the caption below also starts with _S, so when both appear in the same
        /// menu the S key moves focus between them rather than running either.
        /// </summary>
        public const string RibbonContextMenu_ShowQATAbove = "_Show Quick Access Toolbar above the Ribbon";
        public const string RibbonContextMenu_ShowQATBelow = "_Show Quick Access Toolbar below the Ribbon";
        /// <summary>
        /// The underscore sits inside the word, so the access key is n here and x on the next line;
        /// the key does not have to be the first letter of the caption.
        /// </summary>
        public const string RibbonContextMenu_MinimizeTheRibbon = "Mi_nimize the Ribbon";
        public const string RibbonContextMenu_MaximizeTheRibbon = "Ma_ximize the Ribbon";
        /// <summary>
        /// Plain tooltip text rather than a menu header, so it carries no access-key underscore.
        /// </summary>
        public const string RibbonQuickAccessToolBar_OverflowButtonToolTip = "More controls";
        /// <summary>
        /// Used as an identifier rather than shown text, so its exact spelling and case are what
        /// matter, not its wording.
        /// </summary>
        public const string RibbonApplicationMenuImageID = "ApplicationMenu";
        #endregion

        /// <summary>
        /// 两个静态变量
        /// </summary>
        #region

        public static CWpfMessageCenter m_MsgCenter = new CWpfMessageCenter();
        /// <summary>
        /// Reads ZwResourceCenter.Instance once, during type initialization, and keeps that
        /// reference. Like m_MsgCenter above, which is created at the same point, the field is
        /// public and writable, so readers see whatever was stored last rather than a fresh read of
        /// Instance.
        /// </summary>
        public static ZwResourceCenter m_ResCenter = ZwResourceCenter.Instance;

        #endregion
        /// <summary>
        /// Ribbon发生的Key
        /// </summary>
        public const string RibbonCurTabIDKey = "RibbonCurrentTabID";

        /// <summary>
        /// 对于橙色按钮哦的两个定义
        /// </summary>
        public const string RibbonOEMLogo = "IDI_ZWCAD_OEM_RIBBON_APPMENU_LOGO";
        /// <summary>
        /// Paired with RibbonOEMLogo above as plain text; nothing in this class loads either one.
        /// Every const member here is compiled into the assemblies that use it, so changing a value
        /// means rebuilding those callers as well, while static fields such as the ones further
        /// down are read at run time and take effect at once.
        /// </summary>
        public const string RibbonOEMRes = "ZwCustomRes.dll";

        /// <summary>
        /// 定义的字符串
        /// </summary>
        public static string m_sDefaultClassicWS = String.Empty;

        /// <summary>
        /// 定义的合并字符常量
        /// </summary>
        public const string CPPResFileExtName = ".DLL";
        /// <summary>
        /// Both extensions keep the leading dot, the same form Path.GetExtension returns, and are
        /// upper case. An ordinal comparison therefore matches only extensions that were
        /// upper-cased first: "a.dll" yields ".dll", which equals CPPResFileExtName only under a
        /// case-insensitive comparison such as StringComparison.OrdinalIgnoreCase.
        /// </summary>
        public const string NETResFileExtName = ".RESOURCES";

        /// <summary>
        /// 当前语言的简称，如"CN"
        /// </summary>
        public static string m_sCurLanguageShortName = String.Empty;

        /// <summary>
        /// 当前运行目录
        /// </summary>
        public static string m_sCyvovelProgramPath = String.Empty;

        /// <summary>
        /// 是否有打开的文档
        /// </summary>
        public static bool m_RibbonHasDoc=true;

        /// <summary>
        /// 保存扩展命令的文件字典
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, IWPFToolTip> m_ExtendTooltips = 
            new System.Collections.Generic.Dictionary<string, IWPFToolTip>();

        /// <summary>
        /// 写字版临时图片导出路径，临时方案，采用拷贝的方式产生。
        /// </summary>
        public const int IDS_ZWCAD_OEM_3DOPEN_BLANK = 5071;
        /// <summary>
        /// The path, image holder and two counters from here down are public mutable statics shared
        /// by the whole process, and nothing in this class reads or writes them after
        /// initialization. The path text is only the starting value; an assignment replaces it for
        /// every reader at once.
        /// </summary>
        public static string G_ACADExportTempPath = "D:\\temptest";
        /// <summary>
        /// Typed object and null at start, so a reader has to test for null and cast to the image
        /// type it expects; an as cast gives null on a type mismatch instead of throwing.
        /// </summary>
        public static Object G_TempImage = null;
        /// <summary>
        /// G_Num starts at 1 and G_CuiFileIndex at 10. As plain int fields they carry no bounds of
        /// their own, so any range a caller relies on has to be kept by that caller.
        /// </summary>
        public static int G_Num = 1;
        public static int G_CuiFileIndex = 10;

        #region ZCAD颜色

        /// <summary>
        /// 以下为控件颜色
        /// </summary>
        #region
        public static System.Drawing.Color mRibbonTitleForgColor;
        /// <summary>
        /// Every color field in this region is a System.Drawing.Color struct with no initializer,
        /// so it holds default(Color), which equals Color.Empty: IsEmpty is true and all four
        /// channels are zero. Until some other code assigns a real color, anything that turns these
        /// values into a brush gets a fully transparent black.
        /// </summary>
        public static System.Drawing.Color mRibbonTitleBkgColor;
        /// <summary>
        /// From here to the end of the region the names follow one scheme per control: one Forg
        /// field, then Bkg and Border fields each in a plain, Hover and Select variant, seven
        /// fields per control. The tab caption group is the single exception with an extra field.
        /// </summary>
        public static System.Drawing.Color mRibbonListCtrlForgColor;
        public static System.Drawing.Color mRibbonListCtrlBkgColor;
        public static System.Drawing.Color mRibbonListCtrlBkgHoverColor;
        public static System.Drawing.Color mRibbonListCtrlBkgSelectColor;
        public static System.Drawing.Color mRibbonListCtrlBorderColor;
        public static System.Drawing.Color mRibbonListCtrlBorderHoverColor;
        public static System.Drawing.Color mRibbonListCtrlBorderSelectColor;
        /// <summary>
        /// The Item fields describe entries inside the list control and are separate from the list
        /// control's own fields above, so the list and its rows can take different colors.
        /// </summary>
        public static System.Drawing.Color mRibbonListCtrlItemForgColor;
        public static System.Drawing.Color mRibbonListCtrlItemBkgColor;
        public static System.Drawing.Color mRibbonListCtrlItemBkgHoverColor;
        public static System.Drawing.Color mRibbonListCtrlItemBkgSelectColor;
        public static System.Drawing.Color mRibbonListCtrlItemBorderColor;
        public static System.Drawing.Color mRibbonListCtrlItemBorderHoverColor;
        public static System.Drawing.Color mRibbonListCtrlItemBorderSelectColor;
        /// <summary>
        /// Same seven-field pattern for the application icon. In this region the state suffix is
        /// spelled Select; the menu, button and drop-down regions below spell it Selected, so a
        /// search by suffix has to try both spellings.
        /// </summary>
        public static System.Drawing.Color mRibbonAppIconForgColor;
        public static System.Drawing.Color mRibbonAppIconBkgColor;
        public static System.Drawing.Color mRibbonAppIconBkgHoverColor;
        public static System.Drawing.Color mRibbonAppIconBkgSelectColor;
        public static System.Drawing.Color mRibbonAppIconBorderColor;
        public static System.Drawing.Color mRibbonAppIconBorderHoverColor;
        public static System.Drawing.Color mRibbonAppIconBorderSelectColor;
        /// <summary>
        /// The prefix is ComboCtr, without the l used by ListCtrl and EditCtrl; code that looks
        /// fields up by name, for example through reflection, must use this exact spelling.
        /// </summary>
        public static System.Drawing.Color mRibbonComboCtrForgColor;
        public static System.Drawing.Color mRibbonComboCtrBkgColor;
        public static System.Drawing.Color mRibbonComboCtrBkgHoverColor;
        public static System.Drawing.Color mRibbonComboCtrBkgSelectColor;
        public static System.Drawing.Color mRibbonComboCtrBorderColor;
        public static System.Drawing.Color mRibbonComboCtrBorderHoverColor;
        public static System.Drawing.Color mRibbonComboCtrBorderSelectColor;
        /// <summary>
        /// Combo items get their own group, apart from the ComboCtr group above and the
        /// ComboDropDown group below, so three separate seven-field groups share the Combo prefix.
        /// </summary>
        public static System.Drawing.Color mRibbonComboItemForgColor;
        public static System.Drawing.Color mRibbonComboItemBkgColor;
        public static System.Drawing.Color mRibbonComboItemBkgHoverColor;
        public static System.Drawing.Color mRibbonComboItemBkgSelectColor;
        public static System.Drawing.Color mRibbonComboItemBorderColor;
        public static System.Drawing.Color mRibbonComboItemBorderHoverColor;
        public static System.Drawing.Color mRibbonComboItemBorderSelectColor;
        /// <summary>
        /// These ComboDropDown fields are distinct from the mRibbonDropDown fields in the drop-down
        /// region further down; the two sets share no values unless some code copies one into the
        /// other.
        /// </summary>
        public static System.Drawing.Color mRibbonComboDropDownForgColor;
        public static System.Drawing.Color mRibbonComboDropDownBkgColor;
        public static System.Drawing.Color mRibbonComboDropDownBkgHoverColor;
        public static System.Drawing.Color mRibbonComboDropDownBkgSelectColor;
        public static System.Drawing.Color mRibbonComboDropDownBorderColor;
        public static System.Drawing.Color mRibbonComboDropDownBorderHoverColor;
        public static System.Drawing.Color mRibbonComboDropDownBorderSelectColor;
        /// <summary>
        /// The edit control group has no disabled-state entry; mRibbonTextboxDisableBkgColor at the
        /// end of the color region is the only field named for a disabled state.
        /// </summary>
        public static System.Drawing.Color mRibbonEditCtrlForgColor;
        public static System.Drawing.Color mRibbonEditCtrlBkgColor;
        public static System.Drawing.Color mRibbonEditCtrlBkgHoverColor;
        public static System.Drawing.Color mRibbonEditCtrlBkgSelectColor;
        public static System.Drawing.Color mRibbonEditCtrlBorderColor;
        public static System.Drawing.Color mRibbonEditCtrlBorderHoverColor;
        public static System.Drawing.Color mRibbonEditCtrlBorderSelectColor;
        public static System.Drawing.Color mRibbonTabCaptionForgColor;
        /// <summary>
        /// The tab caption is the only control in this region with a ForgSelected field, which
        /// makes eight fields instead of seven. Code that walks the groups by name pattern has to
        /// allow for this extra field.
        /// </summary>
        public static System.Drawing.Color mRibbonTabCaptionForgSelectedColor;
        public static System.Drawing.Color mRibbonTabCaptionBkgColor;
        public static System.Drawing.Color mRibbonTabCaptionBkgHoverColor;
        public static System.Drawing.Color mRibbonTabCaptionBkgSelectColor;
        public static System.Drawing.Color mRibbonTabCaptionBorderColor;
        public static System.Drawing.Color mRibbonTabCaptionBorderHoverColor;
        public static System.Drawing.Color mRibbonTabCaptionBorderSelectColor;
        /// <summary>
        /// The tab pane group returns to the seven-field pattern, with no ForgSelected counterpart
        /// to the caption group above.
        /// </summary>
        public static System.Drawing.Color mRibbonTabPaneForgColor;
        public static System.Drawing.Color mRibbonTabPaneBkgColor;
        public static System.Drawing.Color mRibbonTabPaneBkgHoverColor;
        public static System.Drawing.Color mRibbonTabPaneBkgSelectColor;
        public static System.Drawing.Color mRibbonTabPaneBorderColor;
        public static System.Drawing.Color mRibbonTabPaneBorderHoverColor;
        public static System.Drawing.Color mRibbonTabPaneBorderSelectColor;
        public static System.Drawing.Color mRibbonTabColumnBottomForgColor;
        public static System.Drawing.Color mRibbonTabColumnBottomBkgColor;
        public static System.Drawing.Color mRibbonTabColumnBottomBkgHoverColor;
        public static System.Drawing.Color mRibbonTabColumnBottomBkgSelectColor;
        public static System.Drawing.Color mRibbonTabColumnBottomBorderColor;
        public static System.Drawing.Color mRibbonTabColumnBottomBorderHoverColor;
        public static System.Drawing.Color mRibbonTabColumnBottomBorderSelectColor;
        /// <summary>
        /// PaneIconBtn fields are separate from the mRibbonButton fields in the tool-button region
        /// below; assigning one set leaves the other at Color.Empty.
        /// </summary>
        public static System.Drawing.Color mRibbonPaneIconBtnForgColor;
        public static System.Drawing.Color mRibbonPaneIconBtnBkgColor;
        public static System.Drawing.Color mRibbonPaneIconBtnBkgHoverColor;
        public static System.Drawing.Color mRibbonPaneIconBtnBkgSelectColor;
        public static System.Drawing.Color mRibbonPaneIconBtnBorderColor;
        public static System.Drawing.Color mRibbonPaneIconBtnBorderHoverColor;
        public static System.Drawing.Color mRibbonPaneIconBtnBorderSelectColor;
        /// <summary>
        /// The title bar's min/max pair and its close button get separate groups, so the close
        /// button can take different hover and select colors from the min/max buttons.
        /// </summary>
        public static System.Drawing.Color mRibbonTitleMinMaxBtnForgColor;
        public static System.Drawing.Color mRibbonTitleMinMaxBtnBkgColor;
        public static System.Drawing.Color mRibbonTitleMinMaxBtnBkgHoverColor;
        public static System.Drawing.Color mRibbonTitleMinMaxBtnBkgSelectColor;
        public static System.Drawing.Color mRibbonTitleMinMaxBtnBorderColor;
        public static System.Drawing.Color mRibbonTitleMinMaxBtnBorderHoverColor;
        public static System.Drawing.Color mRibbonTitleMinMaxBtnBorderSelectColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnForgColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnBkgColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnBkgHoverColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnBkgSelectColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnBorderColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnBorderHoverColor;
        public static System.Drawing.Color mRibbonTitleCloseBtnBorderSelectColor;
       #endregion

        /// <summary>
        /// 以下为菜单栏颜色
        /// </summary>
        #region
        public static System.Drawing.Color mRibbonMenuBkgColor;
        /// <summary>
        /// The menu, tool-button and drop-down regions use another naming pattern than the control
        /// region: Selected and HoverHL instead of Select and Hover, each with a Bkg and a Forg
        /// field. Only the menu has a Gray variant of its fill, which makes ten menu fields.
        /// </summary>
        public static System.Drawing.Color mRibbonMenuBkgGrayColor;
        public static System.Drawing.Color mRibbonMenuForgColor;
        public static System.Drawing.Color mRibbonMenuSelectedBkgColor;
        public static System.Drawing.Color mRibbonMenuSelectedForgColor;
        /// <summary>
        /// HoverHL pairs a Bkg and a Forg field, so hover text can take its own color here; the
        /// control region above has no hover field for Forg, only for Bkg and Border.
        /// </summary>
        public static System.Drawing.Color mRibbonMenuHoverHLBkgColor;
        public static System.Drawing.Color mRibbonMenuHoverHLForgColor;
        /// <summary>
        /// The border fields here also carry the Bkg suffix, BorderBkg, BorderSelectedBkg and
        /// BorderHoverHLBkg, and none of them carries Forg.
        /// </summary>
        public static System.Drawing.Color mRibbonMenuBorderBkgColor;
        public static System.Drawing.Color mRibbonMenuBorderSelectedBkgColor;
        public static System.Drawing.Color mRibbonMenuBorderHoverHLBkgColor;
        #endregion
        /// <summary>
        /// 工具按钮
        /// </summary>
        #region
        public static System.Drawing.Color mRibbonButtonBkgColor;
        /// <summary>
        /// The tool-button group copies the menu pattern without the Gray variant, nine fields
        /// instead of ten.
        /// </summary>
        public static System.Drawing.Color mRibbonButtonForgColor;
        public static System.Drawing.Color mRibbonButtonSelectedBkgColor;
        public static System.Drawing.Color mRibbonButtonSelectedForgColor;
        public static System.Drawing.Color mRibbonButtonHoverHLBkgColor;
        public static System.Drawing.Color mRibbonButtonHoverHLForgColor;
        public static System.Drawing.Color mRibbonButtonBorderBkgColor;
        public static System.Drawing.Color mRibbonButtonBorderSelectedBkgColor;
        public static System.Drawing.Color mRibbonButtonBorderHoverHLBkgColor;
        #endregion

        /// <summary>
        /// 下拉菜单
        /// </summary>
        #region
        public static System.Drawing.Color mRibbonDropDownBkgColor;
        /// <summary>
        /// The drop-down group has the six fill and text fields but no Border fields at all.
        /// </summary>
        public static System.Drawing.Color mRibbonDropDownForgColor;
        public static System.Drawing.Color mRibbonDropDownSelectedBkgColor;
        public static System.Drawing.Color mRibbonDropDownSelectedForgColor;
        public static System.Drawing.Color mRibbonDropDownHoverHLBkgColor;
        public static System.Drawing.Color mRibbonDropDownHoverHLForgColor;

        #endregion
        ///ApplicationButton
        #region
        public static System.Drawing.Color mRibbonApplicationButtonBkgColor;
        /// <summary>
        /// The application button gets only a fill and a border, with no text, hover or selected
        /// colors.
        /// </summary>
        public static System.Drawing.Color mRibbonApplicationButtonBorderBkgColor;
        #endregion
        /// <summary>
        /// Declared after the ApplicationButton region closes but still inside the color region;
        /// like every color field here it stays Color.Empty until assigned.
        /// </summary>
        public static System.Drawing.Color mRibbonTextboxDisableBkgColor;
        #endregion

        #region  CAD等资源文件相关的静态字符串
        /// <summary>
        /// CAD等资源文件相关的静态字符串
        /// </summary>
        public const string ACAD_QAT = "QuickAccessToolbarRoot.cui";
        /// <summary>
        /// File names kept as plain strings. An ordinal comparison in code is case-sensitive even
        /// though Windows file names are not, so "ribbonroot.cui" does not equal ACAD_RIBBON unless
        /// the comparison ignores case.
        /// </summary>
        public const string ACAD_MENUGROUP = "MenuGroup.cui";
        public const string ACAD_RIBBON = "RibbonRoot.cui";
        public const string ACAD_WORKSPACE = "WorkspaceRoot.cui";
        public const string ACAD_ACCELERATOR = "AcceleratorRoot.cui";
        public const string ACAD_POPMENU = "PopMenuRoot.cui";
        public const string ACAD_TOOLBAR = "ToolbarRoot.cui";
        /// <summary>
        /// Each ZWCAD_ name is the ACAD_ name of the same suffix with a Zw prefix; that pairing
        /// holds for all seven roots, and ZWCAD_TEMPCUIX below has no ACAD_ partner.
        /// </summary>
        public const string ZWCAD_QAT = "ZwQuickAccessToolbarRoot.cui";
        public const string ZWCAD_MENUGROUP = "ZwMenuGroup.cui";
        public const string ZWCAD_RIBBON = "ZwRibbonRoot.cui";
        public const string ZWCAD_WORKSPACE = "ZwWorkspaceRoot.cui";
        public const string ZWCAD_ACCELERATOR = "ZwAcceleratorRoot.cui";
        public const string ZWCAD_POPMENU = "ZwPopMenuRoot.cui";
        public const string ZWCAD_TOOLBAR = "ZwToolbarRoot.cui";
        /// <summary>
        /// The only name in this group with a .CUIX extension, written in upper case, unlike the
        /// lower-case .cui names above.
        /// </summary>
        public const string ZWCAD_TEMPCUIX = "ZwCadTempCUI.CUIX";

        /// <summary>
        /// CAD在配置界面中使用的
        /// </summary>
        public const string G_String_ZWCAD = "ZWCAD";
        /// <summary>
        /// These captions mix English and Chinese text and are used as given; being constants, none
        /// of them is looked up from a resource at run time, so a different display language needs
        /// either an edited constant or a lookup elsewhere.
        /// </summary>
        public const string G_String_WorkSpace = "Workspace";
        /// <summary>
        /// The identifiers say Tab and Group while the texts are the plural "Tabs" and "Panels";
        /// callers use the identifier and the user sees the text.
        /// </summary>
        public const string G_String_Ribbon = "Ribbon";
        public const string G_String_Tab = "Tabs";
        public const string G_String_Group = "Panels";
        public const string G_String_ConTabState = "上下文选项卡状态";
        public const string G_String_DLgLaunch = "Panel Dialog Box Launcher";
        /// <summary>
        /// A composite format string with one placeholder: string.Format(G_String_Row, 2) gives
        /// "Row 2". Row numbers start wherever the caller's count starts; nothing here adds one.
        /// </summary>
        public const string G_String_Row = "Row {0}";
        /// <summary>
        /// Unlike its neighbours this is a marker in angle brackets, not a caption with
        /// placeholders; matching it needs the exact text including the brackets and case.
        /// </summary>
        public const string G_String_RowBreak = "<SLIDEOUT>";
        /// <summary>
        /// Also a format string: string.Format(G_String_SubPanel, 3) gives "Sub-Panel 3". The
        /// placeholder needs one argument, and calling string.Format with none throws
        /// FormatException.
        /// </summary>
        public const string G_String_SubPanel = "Sub-Panel {0}";
        public const string G_String_ID = "Id";
        public const string G_String_Text = "Text";
        /// <summary>
        /// An ID string in the same ID_RB form used by the values of G_CmdString_Map and by column
        /// 1 of G_ZwCadExtTip; it is stored as text and nothing in this class resolves it.
        /// </summary>
        public const string G_String_HelpID = "ID_RB1043";
        #endregion

        /// <summary>
        /// Cui使用的字符串
        /// </summary>
        public const string G_String_ExtendCommand = "EXTENDCOMMAND";
        /// <summary>
        /// Holds the same text as G_String_ZWCAD, yet the two are separate constants: changing one
        /// leaves the other as it is, and a string equal to either cannot show which constant
        /// produced it.
        /// </summary>
        public const string G_String_ZwCadCommand = "ZWCAD";

        #region  界面中的静态字符码
        /// <summary>
        /// 类型ID
        /// </summary>
        public const string G_String_Menu = "Menu";
       /// <summary>
       /// 右键菜单
       /// </summary>
        public const string G_String_ReName = "Rename";
        /// <summary>
        /// The text is "Remove", while G_CmdStringRes_Map stores its own literal "Delete" under the
        /// key "G_String_Delete". The two are maintained separately, so changing this constant does
        /// not change that map entry.
        /// </summary>
        public const string G_String_Delete = "Remove";
        public const string G_String_RestoreCAD = "恢复ZWCAD.CUIX文件";
        /// <summary>
        /// RestoreCAD and ResetCAD carry Chinese text, and their G_CmdStringRes_Map entries refer
        /// to these constants, so an edit here reaches the map on the next build of this assembly.
        /// </summary>
        public const string G_String_ResetCAD = "重置ZWCAD.CUIX文件";
        /// <summary>
        /// The trailing ellipsis is part of the text. The G_CmdStringRes_Map entry for
        /// "G_String_Find" holds "Find" without it, and the same holds for Replace below, so the
        /// constant and the map value are not equal strings.
        /// </summary>
        public const string G_String_Find = "Find...";
        public const string G_String_Replace = "Replace...";
        public const string G_String_NewWS = "New Workspace";
        /// <summary>
        /// The identifier is spelled Past while the text is "Paste"; code reaches it only through
        /// the identifier as spelled, and the map key "G_String_Past" uses the same spelling.
        /// </summary>
        public const string G_String_Past = "Paste";
        public const string G_String_CustomWS = "Customize Workspace";
        public const string G_String_SetCurrent = "Set Current";
        public const string G_String_SetDefault = "Set Default";
        /// <summary>
        /// The identifier says Repeat while the text is "Duplicate". G_CmdStringRes_Map reaches
        /// this constant under the key "G_String_Duplicate", so keys there are lookup names, not
        /// always copies of identifiers.
        /// </summary>
        public const string G_String_Repeat = "Duplicate";
        public const string G_String_Copy  = "Copy";
        public const string G_String_NewQAT = "New Quick Access Toolbar"; 
        /// <summary>
        /// "Insert Separator" here and "Add Separator" for G_String_NewSeperator further down are
        /// two different captions; both identifiers keep the Seperator spelling, which callers must
        /// use as written.
        /// </summary>
        public const string G_String_InsertSeperator = "Insert Separator";
        /// <summary>
        /// The text is "New Drop-down", while the map stores "New Drop-Down" under
        /// "G_String_NewDropdownMenu" and again under "G_string_NewDropdownMenuInQAT"; the strings
        /// differ in case, so an ordinal comparison treats them as different.
        /// </summary>
        public const string G_String_NewDropdownMenu = "New Drop-down";
        public const string G_String_NewTab = "New Tab";
        /// <summary>
        /// New Tab, New Panel and New Row follow the identifier names Tab, Group and Row; the Group
        /// identifier again carries the text "Panel".
        /// </summary>
        public const string G_String_NewGroup = "New Panel";
        public const string G_String_NewRow = "New Row";
        /// <summary>
        /// "Remove Command" here, "Delete Command" in G_CmdStringRes_Map under
        /// "G_String_DeleteCommand"; the constant and the map entry do not share text.
        /// </summary>
        public const string G_String_DeleteCommand = "Remove Command";
        public const string G_String_NewSubPanel = "New Sub-Panel";
        public const string G_String_NewSeperator = "Add Separator";
        /// <summary>
        /// Chinese captions such as this one sit among English ones. The map entry of the same name
        /// refers to this constant, so both always hold the same text.
        /// </summary>
        public const string G_String_TransToIterationPanel = "转换为折叠面板";
        public const string G_String_ShowUsing = "仅显示正在使用的项目";
        public const string G_String_NewToolBar = "New Toolbar";
        /// <summary>
        /// The map entry "G_String_CopyToRibbon" holds "Copy To Ribbon Panels" with a capital T, a
        /// literal separate from this constant.
        /// </summary>
        public const string G_String_CopyToRibbon = "Copy to Ribbon Panels";
        /// <summary>
        /// The identifier says Popup while the text says Flyout.
        /// </summary>
        public const string G_String_NewPopup = "New Flyout";
        public const string G_String_NewMenu = "New Menu";
        public const string G_String_NewSubMenu = "New Sub-menu";
        /// <summary>
        /// The text here is Chinese while the map stores "Reset Default" under "G_String_Reset";
        /// the same split holds for G_String_NewShortcut, G_String_NewButton and G_String_SaveAs
        /// below, where one side is English and the other Chinese, so which language a caller shows
        /// depends on whether it reads the constant or the map.
        /// </summary>
        public const string G_String_Reset = "恢复默认设置";
        public const string G_String_SyMouseTool = "与鼠标悬停工具同步";
        public const string G_String_SyShortcut = "于快捷特性同步";
        public const string G_String_NewShortcut = "New Shortcut Menu";
        public const string G_String_NewTempalter = "新建临时替代";
        public const string G_String_NewDoubleClick = "新的双击动作";
        public const string G_String_NewButton = "新建按钮";
        public const string G_String_Clear = "清除指定";
        public const string G_String_LoadLISP = "加载LISP";
        public const string G_String_LoadPartCUIX = "加载部分自定义文件";
        public const string G_String_UnLoadCUIX = "卸载指定自定义文件";
        public const string G_String_SaveAs = "另存为";
        public const string G_String_RestorCUIX = "恢复指定自定义文件";
        public const string G_String_ResetCUIX = "重置指定自定义文件";
        /// <summary>
        /// No G_CmdStringRes_Map entry has this constant's name as key. The map holds only the keys
        /// written in its initializer; its indexer throws KeyNotFoundException for a missing key,
        /// while TryGetValue returns false.
        /// </summary>
        public const string G_String_QuickAccessToolbar = "Quick Access Toolbar";
        #endregion

        #region 类型名称

        /// <summary>
        /// The RibbonTab identifier holds just "Tab"; the neighbouring Default and Current strings
        /// are plain words with no format placeholders.
        /// </summary>
        public const string G_String_RibbonTab = "Tab";
        public const string G_String_Default = "Default";
        public const string G_String_Current = "Current";
        /// <summary>
        /// G_String_NewCommand holds "Command", but the G_CmdStringRes_Map key
        /// "G_String_NewCommand" maps to "New Command"; reading the constant and reading through
        /// the map give different text.
        /// </summary>
        public const string G_String_NewCommand = "Command";
        public const string G_String_CustomCommand = "Custom Command";
        public const string G_String_CustomUserInterface = "Customize User Interface";
        /// <summary>
        /// A whole question sentence stored with no placeholder, so the name of an element cannot
        /// be inserted without changing this text into a format string.
        /// </summary>
        public const string G_String_DeleteNote = "Do you really want to Delete the element?";
        /// <summary>
        /// The trailing ellipsis on this and the next two captions is part of the text itself.
        /// </summary>
        public const string G_String_WsSaveAs = "Current Workspace SaveAs...";
        public const string G_String_WsSet = "Workspace Setting...";
        public const string G_String_CUI = "Customizing...";
        /// <summary>
        /// The identifier starts with lower-case G_string. The map has a key spelled the same way
        /// whose text, "Load Partial Customization Files", differs from this constant's "Partial
        /// Customization Files".
        /// </summary>
        public const string G_string_PartCuiFiles = "Partial Customization Files";
        #endregion
        
        #region 临时静态变量
        /// <summary>
        /// 命令份静态变量
        /// </summary>
        public const string G_String_CopyOf = "Copy of ";
        /// <summary>
        /// A fixed marker text rather than a caption; a comparison against it must match exactly,
        /// including case.
        /// </summary>
        public const string G_String_AcRibbonSeparator = "AcRibbonSeparator";
        /// <summary>
        /// The text is "Test", while G_CmdStringRes_Map maps the key "G_String_UnKnown" to other
        /// text; G_CmdString_Map also has an entry for Enum_ContextMenu_UnKnown.
        /// </summary>
        public const string G_String_UnKnown = "Test";
        #endregion

        #region 字符串获取
        /// <summary>
        /// 字符串资源
        /// </summary>
        /// <param name="sID">字符串ID</param>
        /// <returns>字符串</returns>
        public string GetStringRes(string sID)
        {
            return null;
        }
        
        /// <summary>
        /// 获取图像资源
        /// </summary>
        /// <param name="sID">图像ID</param>
        /// <returns></returns>
        public object GetImageRes(string sID)
        {
            return null;
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 将样式字符串转换为按钮样式
        /// </summary>
        /// <param name="sStyle">样式字符串</param>
        /// <returns>按钮样式，默认为大图标带文字</returns>
        public static EnumCmdButtonStyle String2ButtonStyle(string sStyle)
        {
            // The large-with-text style is the starting value and is returned unchanged for null,
            // empty, and every text that reaches none of the three branches below, including
            // "LargeWithText" itself.
            EnumCmdButtonStyle eStyle = EnumCmdButtonStyle.eLargeWithText;
            if (string.IsNullOrEmpty(sStyle))
            {
                // This early exit keeps null away from ToUpper below. A whitespace-only string
                // passes the check, matches no keyword and ends at the same default anyway.
                return eStyle;
            }

            // Upper-casing once makes the four Contains tests below case-insensitive:
            // "smallWithoutText" and "SMALLWITHOUTTEXT" both give eSmallWithoutText. ToUpper
            // follows the current culture.
            string sUpperStyle = sStyle.ToUpper();
            // These are substring tests, not whole-word matches, so a keyword counts anywhere in
            // the text. "WITHOUTTEXT" does not contain "WITHTEXT", because "OUT" sits between
            // "WITH" and "TEXT", so the two text flags never both come from one occurrence of that
            // word.
            bool bLarge = sUpperStyle.Contains("LARGE");
            bool bSmall = sUpperStyle.Contains("SMALL");
            bool bWithText = sUpperStyle.Contains("WITHTEXT");
            bool bWithoutText = sUpperStyle.Contains("WITHOUTTEXT");

            // Branch order settles conflicts: a text that holds LARGE and SMALL plus WITHOUTTEXT
            // takes this first branch and comes out large.
            if (bLarge && bWithoutText)
            {
                // Only LARGE together with WITHOUTTEXT leads here. LARGE alone, or LARGE with
                // WITHTEXT, keeps the starting value, which is why the large-with-text style needs
                // no branch of its own.
                eStyle = EnumCmdButtonStyle.eLargeWithoutText;
            }
            else if (bSmall && bWithText)
            {
                // "SmallWithText" sets SMALL and WITHTEXT and lands here. "Small" alone sets
                // neither text flag, matches no branch and returns large with text.
                eStyle = EnumCmdButtonStyle.eSmallWithText;
            }
            else if (bSmall && bWithoutText)
            {
                // Reached when SMALL and WITHOUTTEXT are present, LARGE is absent and WITHTEXT is
                // absent, since a text holding both text words with SMALL stops at the branch
                // above.
                eStyle = EnumCmdButtonStyle.eSmallWithoutText;
            }
            // A single exit, so every path returns one of the four EnumCmdButtonStyle values named
            // in this method and never null.
            return eStyle;
        }

        /// <summary>
        /// 在可视树中递归查找第一个指定类型的子元素
        /// </summary>
        /// <typeparam name="childItem">子元素类型</typeparam>
        /// <param name="obj">父元素</param>
        /// <returns>找到的子元素，没有则为null</returns>
        public static childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // Counts visual children only. A templated control whose template has not been applied
            // yet reports none, so a search that runs before the element is loaded can return
            // null.
            int nCount = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < nCount; i++)
            {
                // Each child is tested before its own subtree is searched, and obj itself is never
                // tested, so passing an element of the requested type does not return it.
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                childItem found = child as childItem;
                if (found != null)
                {
                    // The first match in depth-first order ends the search; siblings after it are
                    // not visited.
                    return found;
                }

                // Depth-first: the whole subtree of child i is searched before child i+1. With
                // children A, a Border holding a TextBlock, and B, a TextBlock,
                // FindVisualChild<TextBlock> returns the TextBlock inside A, not B. Recursion
                // depth equals the depth of the tree below obj.
                childItem descendant = FindVisualChild<childItem>(child);
                if (descendant != null)
                {
                    // A match anywhere below child i is returned before child i+1 is looked at; a
                    // null from the recursive call means that subtree had none, and the loop moves
                    // on.
                    return descendant;
                }
            }
            // Reached only after every child and every subtree came back without a match.
            return null;
        }

        /// <summary>
        /// 查找可视树中直接的指定类型子元素
        /// </summary>
        /// <typeparam name="childItem">子元素类型</typeparam>
        /// <param name="obj">父元素</param>
        /// <returns>子元素列表</returns>
        public static System.Collections.Generic.List<childItem> FindVisualChildren<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // The method always returns a list, empty rather than null when nothing matches, so
            // callers can iterate the result directly.
            System.Collections.Generic.List<childItem> children = new System.Collections.Generic.List<childItem>();
            // Only the direct children are examined. Unlike FindVisualChild there is no recursion,
            // so grandchildren of the requested type are not included.
            int nCount = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < nCount; i++)
            {
                // The as cast yields null for children of other types, and the check below skips
                // those.
                childItem child = VisualTreeHelper.GetChild(obj, i) as childItem;
                if (child != null)
                {
                    // Add keeps the order of the visual child indexes, so item 0 of the result is
                    // the first matching child, not necessarily child 0.
                    children.Add(child);
                }
            }
            return children;
        }

        /// <summary>
        /// 在可视树中向上查找指定类型的父元素
        /// </summary>
        /// <typeparam name="parentItem">父元素类型</typeparam>
        /// <param name="obj">子元素</param>
        /// <returns>找到的父元素，没有则为null</returns>
        public static parentItem FindVisualParent<parentItem>(DependencyObject obj) where parentItem : DependencyObject
        {
            // The search starts at the parent, so obj itself is never returned even when it has
            // the requested type.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);
            if (parent == null)
            {
                // A null parent means obj is the root of its visual tree or is not attached to
                // one; the search then ends with null.
                return null;
            }

            // The nearest ancestor of the type wins: for a TextBlock inside a Grid inside another
            // Grid, FindVisualParent<Grid> returns the inner Grid.
            parentItem found = parent as parentItem;
            if (found != null)
            {
                return found;
            }
            // Each call moves one level up, so the recursion depth equals the distance to the
            // match or to the root.
            return FindVisualParent<parentItem>(parent);
        }

        /// <summary>
        /// 获取扩展提示的字符串ID
        /// </summary>
        /// <param name="sMenuMacroID">菜单宏ID</param>
        /// <returns>字符串ID，没有则为空</returns>
        public static string getExtTipString(string sMenuMacroID)
        {
            // GetLength(0) is the row count of the rectangular table; every row has the same four
            // columns.
            int nRows = G_ZwCadExtTip.GetLength(0);
            for (int i = 0; i < nRows; i++)
            {
                // String == is ordinal and case-sensitive on column 0. Rows are scanned top to
                // bottom and the first match returns, so when an ID appears in more than one row
                // only the earliest row is read.
                if (G_ZwCadExtTip[i, 0] == sMenuMacroID)
                {
                    // Column 1 holds the ID_RB string: getExtTipString("ID_Line") returns
                    // "ID_RB4700".
                    return G_ZwCadExtTip[i, 1];
                }
            }
            // An unknown ID, or null, which equals no cell in column 0, falls through to an empty
            // string rather than null, so callers can test the result with string.IsNullOrEmpty.
            return "";
        }

        /// <summary>
        /// 获取扩展提示的图片名称
        /// </summary>
        /// <param name="sMenuMacroID">菜单宏ID</param>
        /// <param name="bLight">是否为浅色主题</param>
        /// <returns>图片名称，没有则为空</returns>
        public static string getExtTipImgName(string sMenuMacroID, bool bLight)
        {
            // bLight picks column 3, otherwise column 2: for "ID_Line", true gives
            // "ZWRC_LINE_TIP_LIGHT" and false gives "ZWRC_LINE_TIP".
            int nColumn = bLight ? 3 : 2;
            int nRows = G_ZwCadExtTip.GetLength(0);
            for (int i = 0; i < nRows; i++)
            {
                // The same first-match, case-sensitive scan as getExtTipString, so both methods
                // read the same row for a given ID.
                if (G_ZwCadExtTip[i, 0] == sMenuMacroID)
                {
                    // Rows whose image cells are empty, such as "ID_Pedit", return "" here
                    // although the ID is present. An empty result therefore does not tell a
                    // missing row from a row without images; getExtTipString, whose column 1 is
                    // filled in every row, tells the two apart.
                    return G_ZwCadExtTip[i, nColumn];
                }
            }
            // Not found gives an empty string, never null, matching getExtTipString.
            return "";
        }
        #endregion
 
        #region 资源名称到字典的对照表
        /// <summary>
        /// 资源和值得对照关系
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> G_CmdStringRes_Map =
                              new System.Collections.Generic.Dictionary<string, string>()
        {
            {"G_String_ReName", ZwWpfHelp.G_String_ReName},
			{"G_String_Delete", "Delete"},
			{"G_String_RestoreCAD", ZwWpfHelp.G_String_RestoreCAD},
			{"G_String_ResetCAD", ZwWpfHelp.G_String_ResetCAD},
			{"G_String_Find", "Find"},
			{"G_String_Replace", "Replace"},
			{"G_String_NewWS", ZwWpfHelp.G_String_NewWS },
			{"G_String_Past", ZwWpfHelp.G_String_Past},
			{"G_String_CustomWS", ZwWpfHelp.G_String_CustomWS},
			{"G_String_SetCurrent", ZwWpfHelp.G_String_SetCurrent},
			{"G_String_SetDefault", ZwWpfHelp.G_String_SetDefault},
			{"G_String_Duplicate", ZwWpfHelp.G_String_Repeat},
			{"G_String_Copy", ZwWpfHelp.G_String_Copy},
			{"G_String_NewQAT", ZwWpfHelp.G_String_NewQAT},
			{"G_String_InsertSeperator", ZwWpfHelp.G_String_InsertSeperator},
			{"G_String_NewDropdownMenu", "New Drop-Down"},   
			{"G_String_NewTab", ZwWpfHelp.G_String_NewTab},
			{"G_String_NewGroup", ZwWpfHelp.G_String_NewGroup},
			{"G_String_NewRow", ZwWpfHelp.G_String_NewRow},
			{"G_String_DeleteCommand", "Delete Command"},
			{"G_String_NewSubPanel", ZwWpfHelp.G_String_NewSubPanel},
			{"G_String_NewSeperator", ZwWpfHelp.G_String_NewSeperator},
			{"G_String_TransToIterationPanel", ZwWpfHelp.G_String_TransToIterationPanel},
			{"G_String_ShowUsing", ZwWpfHelp.G_String_ShowUsing},
			{"G_String_NewToolBar", ZwWpfHelp.G_String_NewToolBar},
			{"G_String_CopyToRibbon", "Copy To Ribbon Panels"},
			{"G_String_NewPopup", ZwWpfHelp.G_String_NewPopup},
			{"G_String_NewMenu", ZwWpfHelp.G_String_NewMenu},
			{"G_String_NewSubMenu", ZwWpfHelp.G_String_NewSubMenu},
			{"G_String_Reset", "Reset Default"},
			{"G_String_SyMouseTool", ZwWpfHelp.G_String_SyMouseTool},
			{"G_String_SyShortcut", ZwWpfHelp.G_String_SyShortcut},
			{"G_String_NewShortcut", "新建快捷菜单"},
			{"G_String_NewTempalter", ZwWpfHelp.G_String_NewTempalter},  
			{"G_String_NewDoubleClick", ZwWpfHelp.G_String_NewDoubleClick},
			{"G_String_NewButton", "New Button"},
			{"G_String_Clear", ZwWpfHelp.G_String_Clear},
			{"G_String_LoadLISP", ZwWpfHelp.G_String_LoadLISP},
			{"G_String_LoadPartCUIX", ZwWpfHelp.G_String_LoadPartCUIX},
			{"G_String_UnLoadCUIX", ZwWpfHelp.G_String_UnLoadCUIX},
			{"G_String_SaveAs", "SaveAs"},
			{"G_String_RestorCUIX", ZwWpfHelp.G_String_RestorCUIX},
			{"G_String_ResetCUIX", ZwWpfHelp.G_String_ResetCUIX},
			{"G_String_NewCommand", "New Command"},
		    {"G_String_UnKnown", "测试"},
            {"G_String_NewIteratioPanel","新建折叠面板"},
            {"G_String_DeleteFromWorkSpace","从工作空间删除"},
            {"G_String_QuitCustomWorkSpace","Exit Customize Workspace Mode"},
            {"G_string_PartCuiFiles","Load Partial Customization Files"},
            {"G_string_NewDropdownMenuInQAT","New Drop-Down"},
        };
		
        /// <summary>
        /// ZWCAD命令
        /// </summary>
        public static System.Collections.Generic.Dictionary<EnumContextMenu,string> G_CmdString_Map = 
                     new System.Collections.Generic.Dictionary<EnumContextMenu,string>()
        {
            {EnumContextMenu.Enum_ContextMenu_ReName,"ID_RB3403"},
			{EnumContextMenu.Enum_ContextMenu_Delete,"ID_RB3404"},
			{EnumContextMenu.Enum_ContextMenu_RestoreCAD,"ID_RB3525"},
			{EnumContextMenu.Enum_ContextMenu_ResetCAD,"ID_RB3526"},
			{EnumContextMenu.Enum_ContextMenu_Find,"ID_RB3405"},
			{EnumContextMenu.Enum_ContextMenu_Replace,"ID_RB3406"},
			{EnumContextMenu.Enum_ContextMenu_NewWS,"ID_RB3402"},
			{EnumContextMenu.Enum_ContextMenu_Past,"ID_RB3173"},
			{EnumContextMenu.Enum_ContextMenu_CustomWS,"ID_RB3407"},
			{EnumContextMenu.Enum_ContextMenu_SetCurrent,"ID_RB3408"},
			{EnumContextMenu.Enum_ContextMenu_SetDefault,"ID_RB3409"},
			{EnumContextMenu.Enum_ContextMenu_Duplicate,"ID_RB3410"},  
			{EnumContextMenu.Enum_ContextMenu_Copy,"ID_RB3110"},  
			{EnumContextMenu.Enum_ContextMenu_NewQAT,"ID_RB3411"},
			{EnumContextMenu.Enum_ContextMenu_InsertSeperator,"ID_RB3412"},
			{EnumContextMenu.Enum_ContextMenu_NewDropdownMenu,"ID_RB3418"},  
			{EnumContextMenu.Enum_ContextMenu_NewTab,"ID_RB3413"},
			{EnumContextMenu.Enum_ContextMenu_NewGroup,"ID_RB3414"},
			{EnumContextMenu.Enum_ContextMenu_NewRow,"ID_RB3415"},
			{EnumContextMenu.Enum_ContextMenu_DeleteCommand,"ID_RB3416"},
			{EnumContextMenu.Enum_ContextMenu_NewSubPanel,"ID_RB3417"},
			{EnumContextMenu.Enum_ContextMenu_NewSeperator,"ID_RB3419"},
			{EnumContextMenu.Enum_ContextMenu_TransToIterationPanel,"ID_RB3523"},
			{EnumContextMenu.Enum_ContextMenu_ShowUsing,"ID_RB3524"},
			{EnumContextMenu.Enum_ContextMenu_NewToolBar,"ID_RB3529"},
			{EnumContextMenu.Enum_ContextMenu_CopyToRibbon,"ID_RB3530"},
			{EnumContextMenu.Enum_ContextMenu_NewPopup,"ID_RB3590"},
			{EnumContextMenu.Enum_ContextMenu_NewMenu,"ID_RB3531"},
			{EnumContextMenu.Enum_ContextMenu_NewSubMenu,"ID_RB3545"},
			{EnumContextMenu.Enum_ContextMenu_Reset,"ID_RB3542"},
			{EnumContextMenu.Enum_ContextMenu_SyMouseTool,"ID_RB3543"},
			{EnumContextMenu.Enum_ContextMenu_SyShortcut,"ID_RB3544"},
			{EnumContextMenu.Enum_ContextMenu_NewShortcut,"ID_RB3545"},
			{EnumContextMenu.Enum_ContextMenu_NewTempalter,"ID_RB3546"},  
			{EnumContextMenu.Enum_ContextMenu_NewDoubleClick,"ID_RB3539"},
			{EnumContextMenu.Enum_ContextMenu_NewButton,"ID_RB3537"},
			{EnumContextMenu.Enum_ContextMenu_Clear,"ID_RB3538"},
			{EnumContextMenu.Enum_ContextMenu_LoadLISP,"ID_RB3536"},
			{EnumContextMenu.Enum_ContextMenu_LoadPartCUIX,"ID_RB3534"},
			{EnumContextMenu.Enum_ContextMenu_UnLoadCUIX,"ID_RB3535"},
			{EnumContextMenu.Enum_ContextMenu_RestorCUIX,"ID_RB3532"},
			{EnumContextMenu.Enum_ContextMenu_ResetCUIX,"ID_RB3533"},
            {EnumContextMenu.Enum_ContextMenu_UnKnown,"ID_RB3596"},
            {EnumContextMenu.Enum_ContextMenu_NewIteratioPanel,"ID_RB3589"},
            {EnumContextMenu.Enum_ContextMenu_LoadPartCuiFiles,"ID_RB3586"},
            {EnumContextMenu.Enum_ContextMenu_NewCommand,"ID_RB3452"},
            {EnumContextMenu.Enum_ContextMenu_DeleteFromWorkSpace,"ID_RB3495"},
            {EnumContextMenu.Enum_ContextMenu_QuitCostomWorkSapce,"ID_RB3425"},
            {EnumContextMenu.Enum_ContextMenu_SaveAs,"ID_RB3010"},  
            {EnumContextMenu.Enum_ContextMenu_NewDropdownMenuInQAT,"ID_RB3418"},
            {EnumContextMenu.Enum_ContextMenu_ImportImage,"ID_RB3810"},
        };

        /// <summary>
        /// Menu macro strings kept in a List, so a membership test with Contains is a linear scan
        /// using ordinal, case-sensitive equality: "^C^C_VBA" matches but "^C^C_vba" does not. The
        /// list is public and mutable, so entries can be added or removed at run time and every
        /// reader sees the change.
        /// </summary>
        public static System.Collections.Generic.List<string> G_MenuInProfession = new System.Collections.Generic.List<string>()
        {
            "^C^C_VBA",
            "^C^C_VBAIDE",
            "^C^C_VBALOAD",
            "^C^C_VBAMAN",
            "^C^C_VBALOAD",
            "^C^C_VBARUN",
            "^C^C_VBARUN",
            "^C^C_VBAUNLOAD",
            "^C^C_REGION",
            "^C^C_ACISIN",
            "^C^C_ACISOUT",
            "^C^C_INTERFERE",
            "^C^C_INTERSECT",
            "^C^C_UNION",
            "^C^C_SUBTRACT",
            "^C^C_EXTRUDE",
            "^C^C_REVOLVE",
            "^C^C_SOLIDEDIT",
            "^C^C_SOLPROF",
            "^C^C_SECTION",
            "^C^C_SLICE",
            "^C^C_BOX",
            "^C^C_CYLINDER",
            "^C^C_SPHERE",
            "^C^C_WEDGE",
            "^C^C_CONE",
            "^C^C_TORUS"
        }; 

        #region 临时图片地址
            /// <summary>
            /// Image resource names, almost all in the ZWRC_ form that the G_ZwCadCommandMap values
            /// also use. A List keeps insertion order, so an entry's index depends on every entry
            /// above it, and adding names at the end leaves existing indexes as they were. Contains
            /// and IndexOf compare ordinally with case, so "ZWRC_txtexp" is matched only by that
            /// exact casing.
            /// </summary>
            public static System.Collections.Generic.List<string> G_ImageNames = new System.Collections.Generic.List<string> ()
                {
                    "ZWRC_3DFACE" ,
                    "ZWRC_3DMESH" ,
                    "ZWRC_3DPOLY" ,
                    "ZWRC_ARC3PT" ,
                    "ZWRC_ARCCON" ,
                    "ZWRC_ARCCSA" ,
                    "ZWRC_ARCCSE" ,
                    "ZWRC_ARCCSL" ,
                    "ZWRC_ARCSCA" ,
                    "ZWRC_ARCSCE" ,
                    "ZWRC_ARCSCL" ,
                    "ZWRC_ARCSEA" ,
                    "ZWRC_ARCSED" ,
                    "ZWRC_ARCSER" ,
                    "ZWRC_AREA" ,
                    "ZWRC_ARRAYCLASSIC" ,
                    "ZWRC_ATTDEF" ,
                    "ZWRC_ATTEDI" ,
                    "ZWRC_BHATCH" ,
                    "ZWRC_BLOCK" ,
                    "ZWRC_BN2FNT" ,
                    "ZWRC_BNGFWD" ,
                    "ZWRC_BOX" ,
                    "ZWRC_BRE2PT" ,
                    "ZWRC_CHAMFE" ,
                    "ZWRC_CHECK" ,
                    "ZWRC_CIR2PT" ,
                    "ZWRC_CIR3PT" ,
                    "ZWRC_CIRDIA" ,
                    "ZWRC_CIRRAD" ,
                    "ZWRC_CIRTTR" ,
                    "ZWRC_CLEAN" ,
                    "ZWRC_COLOREDGE" ,
                    "ZWRC_COLORFACE" ,
                    "ZWRC_CONE" ,
                    "ZWRC_COPY" ,
                    "ZWRC_COPYEDGE" ,
                    "ZWRC_COPYFACE" ,
                    "ZWRC_COPYOB" ,
                    "ZWRC_CUT" ,
                    "ZWRC_CYLIND" ,
                    "ZWRC_DDUCS" ,
                    "ZWRC_DDVIEW" ,
                    "ZWRC_DELFACE" ,
                    "ZWRC_DIMALI" ,
                    "ZWRC_DIMANG" ,
                    "ZWRC_DIMBAS" ,
                    "ZWRC_DIMCEN" ,
                    "ZWRC_DIMCON" ,
                    "ZWRC_DIMDIA" ,
                    "ZWRC_DIMLIN" ,
                    "ZWRC_DIMNEW" ,
                    "ZWRC_DIMORD" ,
                    "ZWRC_DIMOVE" ,
                    "ZWRC_DIMRAD" ,
                    "ZWRC_DIMRED" ,
                    "ZWRC_DIMSTY" ,
                    "ZWRC_DINSER" ,
                    "ZWRC_DIST" ,
                    "ZWRC_DIVIDE" ,
                    "ZWRC_DONUT" ,
                    "ZWRC_EDGE" ,
    "ZWRC_EDGESU" ,
    "ZWRC_ELLAE" ,
    "ZWRC_ELLARC" ,
    "ZWRC_ELLCEN" ,
    "ZWRC_ERASE" ,
    "ZWRC_EXPLOD" ,
    "ZWRC_EXTEND" ,
    "ZWRC_EXTRUD" ,
    "ZWRC_FILLET" ,
    "ZWRC_GROUP" ,
    "ZWRC_HATEDI" ,
    "ZWRC_HELP" ,
    "ZWRC_HIDE" ,
    "ZWRC_ID" ,
    "ZWRC_IMPRINT" ,
    "ZWRC_INTERF" ,
    "ZWRC_INTERS" ,
    "ZWRC_LAYERS" ,
    "ZWRC_LENGTH" ,
    "ZWRC_LIGHT" ,
    "ZWRC_LINE" ,
    "ZWRC_LIST" ,
    "ZWRC_MASSPR" ,
    "ZWRC_MATLIB" ,
    "ZWRC_MIRROR" ,
    "ZWRC_MODIFY" ,
    "ZWRC_MOVE" ,
    "ZWRC_MOVEFACE" ,
    "ZWRC_MTEXT" ,
    "ZWRC_NEW" ,
    "ZWRC_OFFSET" ,
    "ZWRC_OFFSETFACE" ,
    "ZWRC_OPTCONTENTX" ,
    "ZWRC_OPEN" ,
    "ZWRC_OSNAP" ,
    "ZWRC_OSNTMP" ,
    "ZWRC_OSNAPP" ,
    "ZWRC_OSNEXT" ,
    "ZWRC_OSNCEN" ,
    "ZWRC_OSNEND" ,
    "ZWRC_OSNFRO" ,
    "ZWRC_OSNINS" ,
    "ZWRC_OSNINT" ,
    "ZWRC_OSNMID" ,
    "ZWRC_OSNNEA" ,
    "ZWRC_OSNNOD" ,
    "ZWRC_OSNNON" ,
    "ZWRC_OSNPER" ,
    "ZWRC_OSNPAR" ,
    "ZWRC_OSNQUA" ,
    "ZWRC_OSNTAN" ,
    "ZWRC_PASTE" ,
    "ZWRC_PEDIT" ,
    "ZWRC_PLINE" ,
    "ZWRC_POINT" ,
    "ZWRC_POLYGO" ,
    "ZWRC_PRINT" ,
    "ZWRC_PURGE" ,
    "ZWRC_RAY" ,
    "ZWRC_RECTAN" ,
    "ZWRC_REDO" ,
    "ZWRC_REDRAW" ,
    "ZWRC_REGION" ,
    "ZWRC_RENDER" ,
    "ZWRC_REVCLOUD" ,
    "ZWRC_REVOLV" ,
    "ZWRC_REVSUR" ,
    "ZWRC_RMAT" ,
    "ZWRC_ROTATE" ,
    "ZWRC_ROTATEFACE" ,
    "ZWRC_RPREF" ,
    "ZWRC_RULESU" ,
    "ZWRC_SAVE" ,
    "ZWRC_SCALE" ,
    "ZWRC_SECTIO" ,
    "ZWRC_SELALL" ,
    "ZWRC_SEPARATE" ,
    "ZWRC_SHELL" ,
    "ZWRC_SLICE" ,
    "ZWRC_SN2BCK" ,
    "ZWRC_SNDBCK" ,
    "ZWRC_SOLID" ,
    "ZWRC_SPHERE" ,
    "ZWRC_SPLEDI" ,
    "ZWRC_SPLINE" ,
    "ZWRC_STATS" ,
    "ZWRC_STRETC" ,
    "ZWRC_SUBTRA" ,
    "ZWRC_SURBOX" ,
    "ZWRC_SURCON" ,
    "ZWRC_SURDIS" ,
    "ZWRC_SURDOM" ,
    "ZWRC_SURPYR" ,
    "ZWRC_SURSPH" ,
    "ZWRC_SURTOR" ,
    "ZWRC_SURWED" ,
    "ZWRC_TABSUR" ,
    "ZWRC_TAPER" ,
    "ZWRC_TEXEDI" ,
    "ZWRC_TEXTFIND" ,
    "ZWRC_TOLERA" ,
    "ZWRC_TORUS" ,
    "ZWRC_TPALETTE" ,
    "ZWRC_TRIM" ,
    "ZWRC_UCS" ,
    "ZWRC_UCS3PT" ,
    "ZWRC_UCSAPPLY" ,
    "ZWRC_UCSFACE" ,
    "ZWRC_UCSMOVE" ,
    "ZWRC_UCSOBJ" ,
    "ZWRC_UCSORI" ,
    "ZWRC_UCSPRE" ,
    "ZWRC_UCSVIE" ,
    "ZWRC_UCSW" ,
    "ZWRC_UCSXAR" ,
    "ZWRC_UCSYAR" ,
    "ZWRC_UCSZAR" ,
    "ZWRC_UCSZAV" ,
    "ZWRC_UNDO" ,
    "ZWRC_UNION" ,
    "ZWRC_VIEBAC" ,
    "ZWRC_VIEBOT" ,
    "ZWRC_VIEFRO" ,
    "ZWRC_VIELEF" ,
    "ZWRC_VIENEI" ,
    "ZWRC_VIENWI" ,
    "ZWRC_VIERIG" ,
    "ZWRC_VIESEI" ,
    "ZWRC_VIESWI" ,
    "ZWRC_VIETOP" ,
    "ZWRC_WEDGE" ,
    "ZWRC_XBIND" ,
    "ZWRC_XLINE" ,
    "ZWRC_XREATT" ,
    "ZWRC_XRECLI" ,
    "ZWRC_ZOOALL" ,
    "ZWRC_ZOOCEN" ,
    "ZWRC_ZOODYN" ,
    "ZWRC_ZOOEXT" ,
    "ZWRC_ZOOIN" ,
    "ZWRC_ZOOOUT" ,
    "ZWRC_ZOOPRE" ,
    "ZWRC_ZOOSCA" ,
    "ZWRC_ZOOWIN" ,
    "ZWRC_ZOOOBJ" ,
    "ZWRC_DIMUPD" ,
    "ZWRC_DRWORD" ,
    "ZWRC_IMAGE" ,
    "ZWRC_IMGADJ" ,
    "ZWRC_IMGCLP" ,
    "ZWRC_IMPORT" ,
    "ZWRC_INSOLE" ,
    "ZWRC_MATCH" ,
    "ZWRC_MOLC" ,
    "ZWRC_RTPAN" ,
    "ZWRC_RTZOOM" ,
    "ZWRC_SOLDR" ,
    "ZWRC_SOLVW" ,
    "ZWRC_TRACK" ,
    "ZWRC_TRANSP" ,
    "ZWRC_PREVIEW" ,
    "ZWRC_BACKGR" ,
    "ZWRC_FOG" ,
    "ZWRC_LSNEW" ,
    "ZWRC_LSEDIT" ,
    "ZWRC_LSLIB" ,
    "ZWRC_IMGQUA" ,
    "ZWRC_XCLIPFRAME" ,
    "ZWRC_IMGFRAME" ,
    "ZWRC_IMGATT" ,
    "ZWRC_XATTAC" ,
    "ZWRC_3DORBIT" ,
    "ZWRC_3DCORBIT" ,
    "ZWRC_3DPAN" ,
    "ZWRC_3DZOOM" ,
    "ZWRC_3DSWIVEL" ,
    "ZWRC_3DCLIP" ,
    "ZWRC_3DCLIPFR" ,
    "ZWRC_3DCLIPBK" ,
    "ZWRC_3DDISTANCE" ,
    "ZWRC_CAMERA" ,
    "ZWRC_LAYNEW" ,
    "ZWRC_LAYTEM" ,
    "ZWRC_PLTSET" ,
    "ZWRC_VPONE" ,
    "ZWRC_VPPOLY" ,
    "ZWRC_VPOBJ" ,
    "ZWRC_VPCLIP" ,
    "ZWRC_VPDLG" ,
    "ZWRC_2DOPTIM" ,
    "ZWRC_WIREFRAME" ,
    "ZWRC_HIDDEN" ,
    "ZWRC_FLAT" ,
    "ZWRC_GOURAUD" ,
    "ZWRC_FLATEDGES" ,
    "ZWRC_GOUREDGES" ,
    "ZWRC_HLNK_BACK" ,
    "ZWRC_HLNK_FWD" ,
    "ZWRC_HLNK_STOP" ,
    "ZWRC_REFED_EDIT" ,
    "ZWRC_REFED_DISC" ,
    "ZWRC_REFED_ADD" ,
    "ZWRC_REFED_RMV" ,
    "ZWRC_REFED_SAVE" ,
    "ZWRC_QDIM" ,
    "ZWRC_QLEADER" ,
    "ZWRC_ETRANSMIT" ,
    "ZWRC_BREAKATPT" ,
    "ZWRC_SINGLE_DTEXT" ,
    "ZWRC_JUSTIFYTXT" ,
    "ZWRC_SCALETXT" ,
    "ZWRC_TXTSTYLE" ,
    "ZWRC_ATTSYNC" ,
    "ZWRC_BATTMAN" ,
    "ZWRC_EATTEXT" ,
    "ZWRC_LAYERP" ,
    "ZWRC_LAYTRANS" ,
    "ZWRC_WINCAS" ,
    "ZWRC_WINHOR" ,
    "ZWRC_WINVRT" ,
    "ZWRC_PUBL" ,
    "ZWRC_TABLE" ,
    "ZWRC_TABLESTYLE" ,
    "ZWRC_LAYMAN" ,
    "ZWRC_MCHLAY" ,
    "ZWRC_CURLAY" ,
    "ZWRC_LAYISO" ,
    "ZWRC_COPYTO" ,
    "ZWRC_LAYWLK" ,
    "ZWRC_LAYFRZ" ,
    "ZWRC_LAYOFF" ,
    "ZWRC_LAYLCK" ,
    "ZWRC_LAYULK" ,
    "ZWRC_TXTFIT" ,
    "ZWRC_TXTMSK" ,
    "ZWRC_txtexp" ,
    "ZWRC_ARCTXT" ,
    "ZWRC_BURST" ,
    "ZWRC_BREAKL" ,
    "ZWPALETTE_LAYER",
    "ZWPALETTE_LAYOUT",
    "ZWPALETTE_REFERENCE",
                    // for acad image 20180926
    "ZWRC_3DALIGN",
"ZWRC_3DARRAY",
"ZWRC_3DFORBIT",
"ZWRC_3DMIRROR",
"ZWRC_3DMOVE",
"ZWRC_3DROTATE",
"ZWRC_3DSCALE",
"ZWRC_ABOUT",
"ZWRC_ACISIN",
"ZWRC_ACISOUT",
"ZWRC_ADCENTER",
"ZWRC_AISELALL",
"ZWRC_ALIGN",
"ZWRC_APPLOAD",
"ZWRC_ATTACH",
"ZWRC_ATTIPEDIT",
"ZWRC_AUDIT",
"ZWRC_BASE",
"ZWRC_BMPOUT",
"ZWRC_BOUND",
"ZWRC_CIRTTT",
"ZWRC_CLIP",
"ZWRC_CLOSE",
"ZWRC_COLOR",
"ZWRC_COLORS",
"ZWRC_COMMANDLINE",
"ZWRC_CONVERTCTB",
"ZWRC_COPYBASE",
"ZWRC_COPYCLIP",
"ZWRC_CUI",
"ZWRC_CUIEXPORT",
"ZWRC_CUIIMPORT",
"ZWRC_CUSTOMIZE",
"ZWRC_DDPTYPE",
"ZWRC_DGNATTACH",
"ZWRC_DIMARC",
"ZWRC_DIMDISASSOCIATE",
"ZWRC_DIMEDTO",
"ZWRC_DIMINS",
"ZWRC_DIMJOG",
"ZWRC_DIMJOGL",
"ZWRC_DIMREASSOCIATE",
"ZWRC_DIMTEDIT",
"ZWRC_DIMSPACE",
"ZWRC_DISPALLATT",
"ZWRC_DSETTINGS",
"ZWRC_DWFATTACH.png",
"ZWRC_DWGPROPS",
"ZWRC_EATTEDIT",
"ZWRC_EDGEOFFSET",
"ZWRC_EXPORT",
"ZWRC_FACEEXTRUDE",
"ZWRC_FIELD",
"ZWRC_FIELDDISPLAY",
"ZWRC_FIELDETRTUPDATE",
"ZWRC_FIELDEVAL",
"ZWRC_FIELDNOUPDATE",
"ZWRC_FIELDOPENUPDATE",
"ZWRC_FIELDPRINTUPDATE",
"ZWRC_FIELDREGENUPDATE",
"ZWRC_FIELDSAVEUPDATE",
"ZWRC_TEXTUNKNOWN",
"ZWRC_GRADIENT",
"ZWRC_HATCH",
"ZWRC_HIDEALLATT",
"ZWRC_HYPERLINK",
"ZWRC_IMAGECLIPDEL",
"ZWRC_ISOPLANE",
"ZWRC_JOIN",
"ZWRC_KEEPALLATT",
"ZWRC_LAYON",
"ZWRC_LAYOUT",
"ZWRC_LAYOUTWIZARD",
"ZWRC_LAYTHW",
"ZWRC_LAYUNISO",
"ZWRC_LEADER",
"ZWRC_LIMITS",
"ZWRC_LINESTYLE",
"ZWRC_LINETYPE",
"ZWRC_LOAD",
"ZWRC_LOFT",
"ZWRC_LTSCALE",
"ZWRC_LWEIGHT",
"ZWRC_MATCHCELL",
"ZWRC_MATCHPROP",
"ZWRC_MEASURE",
"ZWRC_MENU",
"ZWRC_MESHBOX",
"ZWRC_MESHCONE",
"ZWRC_MESHCYLIND",
"ZWRC_MESHPYRAM",
"ZWRC_MESHSPHERE",
"ZWRC_MESHTORUS",
"ZWRC_MESHWEDGE",
"ZWRC_MINSERT",
"ZWRC_MLEADER",
"ZWRC_MLEADERADD",
"ZWRC_MLEADEREDIT",
"ZWRC_MLEADERERASE",
"ZWRC_MLEADSTYLE",
"ZWRC_MLEDIT",
"ZWRC_MLINE",
"ZWRC_MLSTYLE",
"ZWRC_MODEL",
"ZWRC_MSPACE",
"ZWRC_MTEDIT",
"ZWRC_MVIEW",
"ZWRC_OLELINKS",
"ZWRC_OPTIONS",
"ZWRC_PANPICK",
"ZWRC_PASTEBLK",
"ZWRC_PASTELINK",
"ZWRC_PASTEORIG",
"ZWRC_PASTESPEC",
"ZWRC_PDFATTACH",
"ZWRC_PFACE",
"ZWRC_PLAN",
"ZWRC_PLOTSTAMP",
"ZWRC_PLOTSTYLE",
"ZWRC_PLOTTERMANAGER",
"ZWRC_PSPACE",
"ZWRC_QNEW",
"ZWRC_QSAVE",
"ZWRC_QSELECT",
"ZWRC_QUICKCALC",
"ZWRC_QUIT",
"ZWRC_RECOVER",
"ZWRC_REDRAWALL",
"ZWRC_REFCLOSE",
"ZWRC_REFSET",
"ZWRC_REGEN",
"ZWRC_REGENALL",
"ZWRC_REGENAUTO",
"ZWRC_RENAME",
"ZWRC_RSCRIPT",
"ZWRC_SAVEAS",
"ZWRC_SCRIPT",
"ZWRC_SHADEMODE",
"ZWRC_SHAPE",
"ZWRC_SKETCH",
"ZWRC_SOLIDEDIT",
"ZWRC_SOLPROF",
"ZWRC_STYLESMANAGER",
"ZWRC_SWEEP",
"ZWRC_SWITCHWIN",
"ZWRC_TABLEDIT",
"ZWRC_TABLEEXPORT",
"ZWRC_TABLEINDICATOR",
"ZWRC_TOOLBAR",
"ZWRC_UCSICON",
"ZWRC_UCSICONHIDE",
"ZWRC_UCSICONON",
"ZWRC_UCSICONORI",
"ZWRC_UNGROUP",
"ZWRC_UNITS",
"ZWRC_UPDATEFIELD",
"ZWRC_VBAIDE",
"ZWRC_VBALOAD",
"ZWRC_VBAMAN",
"ZWRC_VBARUN",
"ZWRC_VBAUNLOAD",
"ZWRC_VIEW",
"ZWRC_VIEWRES",
"ZWRC_VPJOIN",
"ZWRC_VPLAYER",
"ZWRC_VPOINT",
"ZWRC_VPORTS-",
"ZWRC_VPORTS",
"ZWRC_VPRECT",
"ZWRC_VSCURRENT",
"ZWRC_WBLOCK",
"ZWRC_WIPEOUT",
"ZWRC_WMFOUT",
"ZWRC_XPLODE",
"ZWRC_CLOSEALL",
//对应于Show3DMenu
"ZWRC_LINEWEIGHT",
"ZWRC_SKINCHANGE",
"ZWRC_SKINBLACK",
"ZWRC_SKINLIGHTBLUE",
"ZWRC_SKINSILVER",
"ZWRC_MAINMENU",
"ZWRC_VPDOUBLEV",
"ZWRC_VPDOUBLEH",
"ZWRC_VPTHREER",
"ZWRC_VPTHREEL",
"ZWRC_VPTHREET",
"ZWRC_VPTHREEB",
"ZWRC_VPTHREEV",
"ZWRC_VPTHREEH",
"ZWRC_VPFOUREQ",
"ZWRC_VPFOURR",
"ZWRC_VPFOURL",
"ZWRC_MAXSIZE",
"ZWRC_MINSIZE",
"ZWRC_CLOSEWINDOWH",
"ZWRC_RESTORE",
"ZWRC_MOUSEGESTURE",
"ZWRC_MOUSEGESTURESET",
//Extcmd
"ZWRC_ANGDIV",
"ZWRC_ARCCMP",
"ZWRC_ARCSUM",
"ZWRC_AREASUM",
"ZWRC_ATTIN",
"ZWRC_ATTOUT",
"ZWRC_BLKREPLACE",
"ZWRC_BLKTOXREF",
"ZWRC_BLOCKSUM",
"ZWRC_CHGBLKANGLE",
"ZWRC_CHGBLKCOLOR",
"ZWRC_CHGBLKLAY",
"ZWRC_CHGBLKTEXTH",
"ZWRC_CHGBLKTEXTW",
"ZWRC_CHGTHEI",
"ZWRC_CON2DASH",
"ZWRC_COPYM",
"ZWRC_CURDIMST",
"ZWRC_CURSTYLE",
"ZWRC_DELDIM",
"ZWRC_DELDUPL",
"ZWRC_DELHATCH",
"ZWRC_DELSL",
"ZWRC_DELULINE",
"ZWRC_DIMASBX",
"ZWRC_DIMCHGVAL",
"ZWRC_DIMEX",
"ZWRC_DIMMERGE",
"ZWRC_DIMREASSOC",
"ZWRC_DIMREPLACE",
"ZWRC_DIMTXTCOL",
"ZWRC_DIMTXTREV",
"ZWRC_EXCEL",
"ZWRC_EXOFFSET",
"ZWRC_EXSCALE",
"ZWRC_EXTRIM",
"ZWRC_GETSEL",
"ZWRC_INTBRK",
"ZWRC_JOINL",
"ZWRC_LAYDEL",
"ZWRC_LAYMERGE",
"ZWRC_LINESUM",
"ZWRC_MAHATCH",
"ZWRC_MATHEI",
"ZWRC_MIRRORL",
"ZWRC_MLINE2PLINE",
"ZWRC_MTEXP",
"ZWRC_NOTEPAD",
"ZWRC_PLT2DWG",
"ZWRC_QLATTACH",
"ZWRC_QLATTACHSET",
"ZWRC_QLDETACHSET",
"ZWRC_SPLINE2LINE",
"ZWRC_SYSVDLG",
"ZWRC_TCASE",
"ZWRC_TCIRCLE",
"ZWRC_TCOUNT",
"ZWRC_TEXTUNMASK",
"ZWRC_TJUST",
"ZWRC_TORIENT",
"ZWRC_TXT2MTXT",
"ZWRC_TXTALIGN",
"ZWRC_TXTULINE",
"ZWRC_WORD",
"ZWRC_XDATA",
"ZWRC_ZVALTO0",
"ZWRC_REFOPEN",
"ZWRC_XCLIPADD",       
"ZWRC_XCLIPREM",      

"ZWRC_TBED_BOTTOMCENTER",
"ZWRC_TBED_BOTTOMINSERT",
"ZWRC_TBED_BOTTOMLEFT"  ,
"ZWRC_TBED_BOTTOMRIGHT" ,
"ZWRC_TBED_CELLBORDER" ,
"ZWRC_TBED_COLUMNDELETE" ,
"ZWRC_TBED_LEFTINSERT" ,
"ZWRC_TBED_MATCHCELL" ,
"ZWRC_TBED_MERGECELL"   ,
"ZWRC_TBED_MERGECELL_BYCOLUMN" ,
"ZWRC_TBED_MERGECELL_BYROW" ,
"ZWRC_TBED_MIDDLECENTER" ,
"ZWRC_TBED_MIDDLELEFT" ,
"ZWRC_TBED_MIDDLERIGHT" ,
"ZWRC_TBED_RIGHTINSERT" ,
"ZWRC_TBED_ROWDELETE" ,
"ZWRC_TBED_TOPCENTER" ,
"ZWRC_TBED_TOPINSERT" ,
"ZWRC_TBED_TOPLEFT" ,
"ZWRC_TBED_TOPRIGHT" ,
"ZWRC_TBED_UNMERGECELL",
"ZWRC_TBED_CELLALIGN",

"ZWRC_LAYERSTATESAVE",
"ZWRC_LAYERSTATE",
"ZWRC_CHSPACE",
"ZWRC_DWGUTILITIES",
"ZWRC_EXPLAN",
"ZWRC_XDLIST",
//Krx 
"ZWRC_DIMIM",
"ZWRC_FCMP",
"ZWRC_MKLTYPE",
"ZWRC_ET_LOCKUP",
"ZWRC_ET_OVERKILL",
"ZWRC_ET_PGPEDIT",
"ZWRC_ET_SCALELISTEDIT",
"ZWRC_ET_SUPERHATCH",
"ZWRC_ET_UNLOCK",
"ZWRC_ET_SPELL",
"ZWRC_ET_NCOPY",
"ZWRC_FLATTEN",
//Cloudloader
"ZWRC_DRAWINGRECOVERY",
//帮助
"ZWRC_GATTE",
"ZWRC_UPDATESET",
"ZWRC_UPDATEONLINE",
"ZWRC_UPDATECHECK",
//智能语音 
"ZWRC_SMARTVOICE",
"ZWRC_VOICEMAN",
"ZWRC_VOICESHOW",
//动态块 
"ZWRC_DYNBLK",
"ZWRC_BLOCKREPLACE",
"ZWRC_DSDFILE",
"ZWRC_LAYERBROWSER",
//在线设计 
"ZWRC_ONLINEOPTIONS",
"ZWRC_ONLINESYNC",
"ZWRC_ONLINESYNCSETTINGS",
"ZWRC_PLTPLOT",
"ZWRC_SAVETOCLOUD",
"ZWRC_SMARTSELECT",
"ZWRC_UPLOADMULTIPLE",
"ZWRC_FULLSCREEN"
        };
        /// <summary>
        /// Maps a menu macro to a ZWRC_ image name by exact key match with the default ordinal,
        /// case-sensitive comparer, so "^C^C_layUniso" and "^C^C_layuniso" are separate keys, and
        /// spaces and semicolons must match too. In the keys ^C cancels a running command, a
        /// leading apostrophe runs a command transparently, a backslash pauses for input, ; is
        /// Enter and $M= starts a DIESEL expression; "\\" in source is one backslash in the key.
        /// Several keys share one image. Adding a key already present makes Add throw during class
        /// initialization.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string,string> G_ZwCadCommandMap =
                new System.Collections.Generic.Dictionary<string,string>()
        {
            {"^C^C_new","ZWRC_NEW"}, 
            {"^C^C_open","ZWRC_OPEN"},
            {"^C^C_qsave","ZWRC_SAVE"}, 
            {"^C^C_u","ZWRC_UNDO"}, 
            {"^C^C_mredo 1","ZWRC_REDO"},
            {"^C^C_saveas","ZWRC_SAVEAS"}, 
            {"^C^C_plot","ZWRC_PRINT"},  
            {"^C^C_preview","ZWRC_PREVIEW"}, 
            {"'_help","ZWRC_HELP"},  
            {"^C^C_close","ZWRC_CLOSE"},
            {"^C^C_closeall","ZWRC_CLOSEALL"}, 
            {"^C^C_quit","ZWRC_QUIT"},          
            {"^C^C_line","ZWRC_LINE"},
            {"^C^C_ray","ZWRC_RAY"}, 
            {"^C^C_xline","ZWRC_XLINE"}, 
            {"^C^C_pline","ZWRC_PLINE"},  
            {"^C^C_rectang","ZWRC_RECTAN"}, 
            {"^C^C_polygon","ZWRC_POLYGO"},  
            {"^C^C_3dpoly","ZWRC_3DPOLY"},
            {"^C^C_circle","ZWRC_CIRRAD"},  
            {"^C^C_circle \\_d","ZWRC_CIRDIA"}, 
            {"^C^C_circle _2p","ZWRC_CIR2PT"}, 
            {"^C^C_circle _3p","ZWRC_CIR3PT"}, 
            {"^C^C_circle _ttr","ZWRC_CIRTTR"}, 
            {"^C^C_circle _3p _tan \\_tan \\_tan \\","ZWRC_CIRTTT"}, 
            {"^C^C_arc","ZWRC_ARC3PT"}, 
            {"^C^C_arc \\_c","ZWRC_ARCSCE"},
            {"^C^C_arc \\_c \\_a","ZWRC_ARCSCA"},  
            {"^C^C_arc \\_c \\_l","ZWRC_ARCSCL"},
            {"^C^C_arc \\_e \\_a","ZWRC_ARCSEA"},
            {"^C^C_arc \\_e \\_d","ZWRC_ARCSED"},
            {"^C^C_arc \\_e \\_r","ZWRC_ARCSER"},   
            {"^C^C_arc _c","ZWRC_ARCCSE"},
            {"^C^C_arc _c \\\\_a","ZWRC_ARCCSA"},
            {"^C^C_arc _c \\\\_l","ZWRC_ARCCSL"},     
            {"^C^C_arc ;","ZWRC_ARCCON"}, 
            {"^C^C_ellipse _c","ZWRC_ELLCEN"}, 
            {"^C^C_ellipse","ZWRC_ELLAE"},  
            {"^C^C_ellipse _a","ZWRC_ELLARC"},  
            {"*^C^C_point","ZWRC_POINT"},
            {"^C^C_measure","ZWRC_MEASURE"},  
            {"^C^C_divide","ZWRC_DIVIDE"},   
            {"^C^C_bhatch","ZWRC_HATCH"},  
            {"^C^C_gradient","ZWRC_GRADIENT"}, 
            {"^C^C_boundary","ZWRC_BOUND"},
            {"^C^C_spline","ZWRC_SPLINE"},  
            {"^c^c_sketch","ZWRC_SKETCH"},
            {"^C^C_revcloud","ZWRC_REVCLOUD"}, 
            {"^C^C_region","ZWRC_REGION"}, 
            {"^C^C_wipeout","ZWRC_WIPEOUT"}, 
            {"^C^C_donut","ZWRC_DONUT"},
            {"$M=$(if,$(eq,$(substr,$(getvar,cmdnames),1,4),grip),_move,^C^C_move)","ZWRC_MOVE"},  
            {"$M=$(if,$(eq,$(substr,$(getvar,cmdnames),1,4),grip),_rotate,^C^C_rotate)","ZWRC_ROTATE"}, 
            {"$M=$(if,$(eq,$(substr,$(getvar,cmdnames),1,4),grip),_copy,^C^C_copy)","ZWRC_COPYOB"},  
            {"$M=$(if,$(eq,$(substr,$(getvar,cmdnames),1,4),grip),_mirror,^C^C_mirror)","ZWRC_MIRROR"}, 
            {"^C^C_array","ZWRC_ARRREC"}, 
            {"$M=$(if,$(eq,$(substr,$(getvar,cmdnames),1,4),GRIP),_stretch,^C^C_stretch)","ZWRC_STRETC"}, 
            {"$M=$(if,$(eq,$(substr,$(getvar,cmdnames),1,4),grip),_scale,^C^C_scale)","ZWRC_SCALE"}, 
            {"^C^C_lengthen","ZWRC_LENGTH"},
            {"^C^C_fillet","ZWRC_FILLET"}, 
            {"^C^C_chamfer","ZWRC_CHAMFE"},  
            {"^C^C_trim","ZWRC_TRIM"},  
            {"^C^C_extend","ZWRC_EXTEND"},  
            {"^C^C_break","ZWRC_BRE2PT"},   
            {"^C^C_break \\_f \\@","ZWRC_BREAKATPT"},
            {"^C^C_join","ZWRC_JOIN"},  
            {"^C^C_ai_draworder _Front","ZWRC_BN2FNT"},   
            {"^C^C_ai_draworder _Back","ZWRC_SN2BCK"},
            {"^C^C_ai_draworder _Above","ZWRC_BNGFWD"},    
            {"^C^C_ai_draworder _Under","ZWRC_SNDBCK"},
            {"^C^C_offset","ZWRC_OFFSET"}, 
            {"^C^C_align","ZWRC_ALIGN"}, 
            {"^C^C_explode","ZWRC_EXPLOD"}, 
            {"^C^C_pedit","ZWRC_PEDIT"},  
            {"^C^C_splinedit","ZWRC_SPLEDI"}, 
            {"^C^C_hatchedit","ZWRC_HATEDI"},
            {"^C^C_erase","ZWRC_ERASE"}, 
            {"^C^C_mtext","ZWRC_MTEXT"},
            {"^C^C_dtext","ZWRC_SINGLE_DTEXT"},  
            {"^C^C_dimlinear","ZWRC_DIMLIN"}, 
            {"^C^C_dimaligned","ZWRC_DIMALI"}, 
            {"^C^C_dimangular","ZWRC_DIMANG"}, 
            {"^C^C_dimarc","ZWRC_DIMARC"}, 
            {"^C^C_dimradius","ZWRC_DIMRAD"},
            {"^C^C_dimdiameter","ZWRC_DIMDIA"}, 
            {"^C^C_dimordinate","ZWRC_DIMORD"}, 
            {"^C^C_qleader","ZWRC_QLEADER"}, 
            {"^C^C_mleader","ZWRC_MLEADER"},
            {"^C^C^P_AIMLEADEREDITADD ^P","ZWRC_MLEADERADD"},
            {"^C^C^P_AIMLEADEREDITREMOVE ^P","ZWRC_MLEADERERASE"}, 
            {"^C^C_table","ZWRC_TABLE"},
            {"^C^C_Field","ZWRC_FIELD"}, 
            {"^C^C_layer","ZWRC_LAYERS"},  
            {"^C^C_layiso","ZWRC_LAYISO"},
            {"^C^C_layUniso","ZWRC_LAYUNISO"}, 
            {"^C^C_layoff","ZWRC_LAYOFF"},
            {"^C^C_layfrz","ZWRC_LAYFRZ"},
            {"^C^C_laylck","ZWRC_LAYLCK"},
            {"^C^C_layulk","ZWRC_LAYULK"},
            {"^C^C_layon","ZWRC_LAYON"}, 
            {"^C^C_laythw","ZWRC_LAYTHW"}, 
            {"^C^C_insert","ZWRC_DINSER"},  
            {"^C^C_block","ZWRC_BLOCK"}, 
            {"^C^C_refedit","ZWRC_REFED_EDIT"}, 
            {"^C^C_attdef","ZWRC_ATTDEF"},
            {"^C^C_pasteclip","ZWRC_PASTE"}, 
            {"^C^C_pasteblock","ZWRC_PASTEBLK"},
            {"^C^C_pasteashyperlink","ZWRC_PASTELINK"},
            {"^C^C_pasteorig","ZWRC_PASTEORIG"},
            {"^C^C_pastespec","ZWRC_PASTESPEC"},
            {"^C^C_cutclip","ZWRC_CUT"}, 
            {"^C^C_copyclip","ZWRC_COPYCLIP"}, 
            {"'_matchprop","ZWRC_MATCH"},                   
            {"^C^C_box","ZWRC_BOX"}, 
            {"^C^C_cylinder","ZWRC_CYLIND"},  
            {"^C^C_sphere","ZWRC_SPHERE"},
            {"^C^C_wedge","ZWRC_WEDGE"}, 
            {"^C^C_cone","ZWRC_CONE"},   
            {"^C^C_torus","ZWRC_TORUS"}, 
            {"^C^C_extrude","ZWRC_EXTRUD"}, 
            {"^C^C_revolve","ZWRC_REVOLV"},    
            {"^C^C_sweep","ZWRC_SWEEP"},
            {"^C^C_union","ZWRC_UNION"}, 
            {"^C^C_subtract","ZWRC_SUBTRA"}, 
            {"^C^C_intersect","ZWRC_INTERS"}, 
            {"^C^C_solidedit _body _shell","ZWRC_SHELL"},    
            {"^C^C_solidedit _body _separate","ZWRC_SEPARATE"},
            {"^C^C_solidedit _body _imprint","ZWRC_IMPRINT"}, 
            {"^C^C_solidedit _body _check","ZWRC_CHECK"}, 
            {"^C^C_solidedit _body _clean","ZWRC_CLEAN"}, 
        {"^C^C_slice","ZWRC_SLICE"},    
            {"^C^C_solidedit _face _move","ZWRC_MOVEFACE"}, 
            {"^C^C_solidedit _face _taper","ZWRC_TAPER"},  
            {"^C^C_solidedit _face _extrude","ZWRC_EXTRUD"},  
            {"^C^C_solidedit _face _copy","ZWRC_COPYFACE"}, 
            {"^C^C_solidedit _face _offset","ZWRC_OFFSETFACE"}, 
            {"^C^C_solidedit _face _rotate","ZWRC_ROTATEFACE"}, 
            {"^C^C_solidedit _face _color","ZWRC_COLORFACE"}, 
            {"^C^C_solidedit _face _delete","ZWRC_DELFACE"},
            {"^C^C_solidedit _edge _copy","ZWRC_COPYEDGE"}, 
            {"^C^C_solidedit _edge _color","ZWRC_COLOREDGE"}, 
            {"^C^C_solidedit _edge _offset","ZWRC_EDGEOFFSET"}, 
            {"^C^C_3dmove","ZWRC_3DMOVE"},   
            {"^C^C_rotate3d","ZWRC_3DROTATE"}, 
            {"^C^C_3dscale","ZWRC_3DSCALE"}, 
            {"^C^C_3dalign","ZWRC_3DALIGN"}, 
            {"^C^C_3darray","ZWRC_3DARRAY"},  
            {"^C^C_mirror3d","ZWRC_3DMIRROR"},
            {"^C^C_solid","ZWRC_SOLID"}, 
            {"^C^C_3dface","ZWRC_3DFACE"},
            {"^C^C_mesh _box","ZWRC_MESHBOX"},
            {"^C^C_mesh _cylinder","ZWRC_MESHCYLIND"},  
            {"^C^C_mesh _sphere","ZWRC_MESHSPHERE"}, 
            {"^C^C_mesh _wedge","ZWRC_MESHWEDGE"},
            {"^C^C_mesh _cone","ZWRC_MESHCONE"},  
            {"^C^C_mesh _torus","ZWRC_MESHTORUS"},
            {"^C^C_mesh _pyramid","ZWRC_MESHPYRAM"}, 
            {"^C^C_3dmesh","ZWRC_3DMESH"}, 
            {"^C^C_rulesurf","ZWRC_RULESU"},
            {"^C^C_revsurf","ZWRC_REVSUR"},
            {"^C^C_tabsurf","ZWRC_TABSUR"},
            {"^C^C_edgesurf","ZWRC_EDGESU"},
            {"^C^C_3dForbit","ZWRC_3DFORBIT"}, 
            {"'_3dorbit","ZWRC_3DORBIT"},    
            {"^C^C_qdim","ZWRC_QDIM"}, 
            {"^C^C_dimcontinue","ZWRC_DIMCON"},
            {"^C^C_dimbaseline","ZWRC_DIMBAS"},  
            {"^C^C_tolerance","ZWRC_TOLERA"},  
            {"^C^C_dimcenter","ZWRC_DIMCEN"},
            {"^C^C_diminspect","ZWRC_DIMINS"},  
            {"^C^C_dimoverride","ZWRC_DIMOVE"},  
            {"^C^C_dimedit _o","ZWRC_DIMEDTO"}, 
            {"^C^C_dimedit","ZWRC_DIMNEW"},  
            {"^C^C_dimtedit","ZWRC_DIMTEDIT"},
            {"^C^C_tableexport","ZWRC_TABLEEXPORT"},   
            {"^C^C_tableindicator","ZWRC_TABLEINDICATOR"},  
            {"^C^C_updatefield","ZWRC_UPDATEFIELD"},
            {"$M=$(if,$(=,$(getvar,fielddisplay),0),$(eval,_fielddisplay 1),$(eval,_fielddisplay 0))","ZWRC_FIELDDISPLAY"},
            {"^C^C_fieldeval 31","ZWRC_FIELDEVAL"},  
            {"^C^C_fieldeval 0","ZWRC_FIELDNOUPDATE"},  
            {"^C^C_fieldeval 1","ZWRC_FIELDOPENUPDATE"},  
            {"^C^C_fieldeval 2","ZWRC_FIELDSAVEUPDATE"},   
            {"^C^C_fieldeval 4","ZWRC_FIELDPRINTUPDATE"},  
            {"^C^C_fieldeval 8","ZWRC_FIELDETRTUPDATE"}, 
            {"^C^C_fieldeval 16","ZWRC_FIELDREGENUPDATE"},  
            {"^C^C_attach","ZWRC_ATTACH"},
            {"^C^C_clip","ZWRC_CLIP"},
            {"^C^C_wblock","ZWRC_WBLOCK"}, 
            {"^C^C_eattedit","ZWRC_EATTEDIT"}, 
            {"^C^C-attedit","ZWRC_ATTEDI"},
            {"'_attdisp _n","ZWRC_KEEPALLATT"},
            {"'_attdisp _on","ZWRC_DISPALLATT"},
            {"'_attdisp _off","ZWRC_HIDEALLATT"},
            {"^C^C_acisin","ZWRC_ACISIN"}, 
            {"^C^C_insertobj","ZWRC_INSOLE"},
            {"^C^C_hyperlink","ZWRC_HYPERLINK"} ,
            {"^C^C_imageattach","ZWRC_IMGATT"}, 
            {"^C^C_imageadjust","ZWRC_IMGADJ"},  
            {"^C^C_imageclip _n","ZWRC_IMGCLP"},
            {"^C^C_imageclip _d","ZWRC_IMAGECLIPDEL"},
            {"^C^C_imageclip","ZWRC_IMGCLP"},
            {"^C^C_regen","ZWRC_REGEN"},  
            {"^C^C_regenall","ZWRC_REGENALL"},
            {"'_redrawall","ZWRC_REDRAWALL"},
            {"'_pan","ZWRC_RTPAN"},    
            {"'_-pan","ZWRC_PANPICK"},
            {"'_zoom _e","ZWRC_ZOOEXT"},
            {"'_zoom _w","ZWRC_ZOOWIN"},  
            {"'_zoom _p","ZWRC_ZOOPRE"}, 
            {"'_zoom ;","ZWRC_RTZOOM"}, 
            {"'_zoom _all","ZWRC_ZOOALL"}, 
            {"'_zoom _d","ZWRC_ZOODYN"},  
            {"'_zoom _s","ZWRC_ZOOSCA"}, 
            {"'_zoom _c","ZWRC_ZOOCEN"},  
            {"'_zoom _o","ZWRC_ZOOOBJ"},  
            {"'_zoom 2x","ZWRC_ZOOIN"}, 
            {"'_zoom .5x","ZWRC_ZOOOUT"}, 
            {"^C^C_ucs _x","ZWRC_UCSXAR"}, 
            {"^C^C_ucs _y","ZWRC_UCSYAR"},  
            {"^C^C_ucs _z","ZWRC_UCSZAR"}, 
            {"^C^C_ucsicon _p","ZWRC_UCSICON"}, 
            {"^C^C_UCSMAN","ZWRC_DDUCS"},
            {"^C^C_SETVAR;UCSICON;3","ZWRC_UCSICONORI"},
            {"$M=$(if,$(and,$(getvar,ucsicon),1),^C^C_ucsicon _off,^C^C_ucsicon _on)","ZWRC_UCSICONON"},
            {"^C^C_SETVAR;UCSICON;0","ZWRC_UCSICONHIDE"}, 
            {"^C^C_ucs","ZWRC_UCS"},  
            {"^C^C_ucs _o","ZWRC_UCSORI"},
            {"^C^C_ucs _p","ZWRC_UCSPRE"},
            {"^C^C_ucs _w","ZWRC_UCSW"},
            {"^C^C_ucs _zaxis","ZWRC_UCSZAV"}, 
            {"^C^C_ucs _3","ZWRC_UCS3PT"}, 
            {"^C^C_ucs _g _b","ZWRC_UCSW"},
            {"^C^C_ucs _g _t","ZWRC_VIETOP"}, 
            {"^C^C_ucs _g _l","ZWRC_VIELEF"}, 
            {"^C^C_ucs _g _r","ZWRC_VIERIG"}, 
            {"^C^C_ucs _g _f","ZWRC_VIEFRO"}, 
            {"^C^C_ucs _g _ba","ZWRC_VIEBAC"}, 
            {"^C^C_hide","ZWRC_HIDE"}, 
            {"^C^C_render","ZWRC_RENDER"}, 
            {"^C^C_-vports","ZWRC_VPRECT"}, 
            {"^C^C_vports","ZWRC_VPORTS"},
            {"^C^C_vpclip","ZWRC_VPCLIP"}, 
            {"^C^C_-vports _j","ZWRC_VPJOIN"},
            {"^C^C_syswindows;_hor","ZWRC_WINHOR"}, 
            {"^C^C_syswindows;_vert","ZWRC_WINVRT"},
            {"^C^C_syswindows;_cascade","ZWRC_WINCAS"},
            {"^C^C_groupunname","ZWRC_GROUP"},  
            {"^C^C_ungroup","ZWRC_UNGROUP"}, 
            {"'_dist","ZWRC_DIST"},
            {"^C^C_area","ZWRC_AREA"}, 
            {"^C^C_massprop","ZWRC_MASSPR"}, 
            {"^C^C_list","ZWRC_LIST"}, 
            {"'_id","ZWRC_ID"}, 
            {"^C^C_qselect","ZWRC_QSELECT"}, 
            {"^C^C_ai_selall","ZWRC_AISELALL"},  
            {"$M=$(if,$(and,$(>,$(getvar,opmstate),0)),_propertiesclose,_properties)","ZWRC_MODIFY"},  
            {"$M=$(if,$(and,$(getvar,adcstate),1),'_adcclose,'_adcenter)","ZWRC_ADCENTER"},  
            {"$M=$(if,$(and,$(getvar,tpstate),1),'_ToolPalettesClose,'_ToolPalettes)","ZWRC_TPALETTE"},  
            {"$M=$(if,$(and,$(getvar,layermanagerstate),1),'_LayerClose,'_Layer)","ZWRC_LAYERS"}, 
            {"^C^C_commandline","ZWRC_COMMANDLINE"},  
            {"^C^C_quickcalc","ZWRC_QUICKCALC"},  
            {"'_style","ZWRC_TXTSTYLE"},  
            {"^c^c_tablestyle","ZWRC_TABLESTYLE"},
            {"^C^C_dimstyle","ZWRC_DIMRED"},  
            {"^C^C_mleaderstyle","ZWRC_MLEADSTYLE"}, 
            {"^C^C_mlstyle","ZWRC_MLSTYLE"}, 
            {"'_ddptype","ZWRC_DDPTYPE"}, 
            {"^C^C_cui","ZWRC_CUI"},      
            {"^C^C_cuiimport","ZWRC_CUIIMPORT"},  
            {"^C^C_cuiexport","ZWRC_CUIEXPORT"}, 
            {"^C^C_customize","ZWRC_CUSTOMIZE"},
            {"^C^C_appload","ZWRC_APPLOAD"},  
            {"'_script","ZWRC_SCRIPT"}, 
            {"^C^C_vbaload","ZWRC_VBALOAD"},  
            {"^C^C_vbarun","ZWRC_VBARUN"}, 
            {"^C^C_vbaide","ZWRC_VBAIDE"}, 
            {"^C^C_vbaman","ZWRC_VBAMAN"},  
            {"^C^C_dimjogline","ZWRC_DIMJOGL"}, 
            {"^C^C_dimjogged","ZWRC_DIMJOG"},      
            {"^C^C_dimreassociate","ZWRC_DIMREASSOCIATE"},  
            {"'_base","ZWRC_BASE"},
            {"^C^C_import","ZWRC_IMPORT"}, 
            {"^C^C_LayTrans","ZWRC_LAYTRANS"},  
            {"^C^C_publish","ZWRC_PUBL"}, 
            {"^C^C_pagesetup","ZWRC_PLTSET"},  
            {"^C^C_stylesmanager","ZWRC_STYLESMANAGER"},   
            {"^C^C_plottermanager","ZWRC_PLOTTERMANAGER"},
            {"^C^C_export","ZWRC_EXPORT"},  
            {"ShowMainMenu","ZWRC_MainMenu"},  
            {"LightBlue","ZWRC_SkinLightBlue"},  
            {"Silver","ZWRC_SkinSilver"}, 
            {"Black","ZWRC_SkinBlack"},
            {"^C^C_find","ZWRC_TEXTFIND"},  
            {"^C^C_loft","ZWRC_LOFT"},  
            {"^C^C_options","ZWRC_OPTIONS"},  
            {"^C^C_-VPORTS _P","ZWRC_VPPOLY"},  
            {"^C^C_-VPORTS _O","ZWRC_VPOBJ"},  
            {"^C^C_VPORTS","ZWRC_VPORTS"},  
            {"^C^C_xattach","ZWRC_XATTAC"},   
            {"^C^C_xclip","ZWRC_XRECLI"},  
            {"^C^C_xref","ZWRC_XREATT"}, 
            {"^C^C_smartmouse","ZWRC_MOUSEGESTURE"},  
            {"^C^C_smartmouseconfig","ZWRC_MOUSEGESTURESET"}, 
            {"^C^C_xopen","ZWRC_REFOPEN"},
            {"^C^Cattout","ZWRC_ATTOUT"},
            {"^C^C_ATTIN","ZWRC_ATTIN"},  
            {"^C^C_CHGBANG","ZWRC_CHGBLKANGLE"},  
            {"^C^C_CHGBHEI","ZWRC_CHGBLKTEXTH"},
            {"^C^C_CHGBLAY","ZWRC_CHGBLKLAY"},
            {"^C^C_CHGBWID","ZWRC_CHGBLKTEXTW"},
            {"^C^Ctxt2mtxt","ZWRC_TXT2MTXT"},
            {"^C^C_TJUST","ZWRC_JUSTIFYTXT"},
            {"^C^C_TORIENT","ZWRC_TORIENT"}, 
            {"^C^C_TCIRCLE","ZWRC_TCIRCLE"},
            {"^C^C_TCOUNT","ZWRC_TCOUNT"},
            {"^C^C_TCASE","ZWRC_TCASE"},
            {"^C^C_CURSTYLE","ZWRC_CURSTYLE"},
            {"^C^C_CHGTHEI","ZWRC_CHGTHEI"},
            {"^C^C_MATHEI","ZWRC_MATHEI"},
            {"^C^C_TXTALIGN","ZWRC_TXTALIGN"},
            {"^C^C_MTEXP","ZWRC_MTEXP"},
            {"^C^C_TXTULINE","ZWRC_TXTULINE"},
            {"^C^C_DELULINE","ZWRC_DELULINE"},
            {"^C^C_DIMEX","ZWRC_DIMEX"},
            {"^C^C_DIMREASSOC","ZWRC_DIMREASSOC"},
            {"^C^C_DIMTXTREV","ZWRC_DIMTXTREV"},
            {"^C^C_DIMTXTCOL","ZWRC_DIMTXTCOL"},
            {"^C^C_DIMASBX","ZWRC_DIMASBX"},
            {"^C^C_DELDIM","ZWRC_DELDIM"},
            {"^C^C_COPYM","ZWRC_COPYM"},
            {"^C^C_EXOFFSET","ZWRC_EXOFFSET"},
            {"^C^C_EXTRIM","ZWRC_EXTRIM"},
            {"^C^C_XDATA","ZWRC_XDATA"},
            {"^C^C_DELHATCH","ZWRC_DELHATCH"},
            {"^C^C_LINESUM","ZWRC_LINESUM"},
            {"^C^C_ARCSUM","ZWRC_ARCSUM"},
            {"^C^C_AREASUM","ZWRC_AREASUM"},
            {"^C^C_BLOCKSUM","ZWRC_BLOCKSUM"},
            {"^C^C_ZVALTO0","ZWRC_ZVALTO0"},
            {"^C^C_WORD","ZWRC_WORD"},
            {"^C^C_EXCEL","ZWRC_EXCEL"},
            {"^C^C_NOTEPAD","ZWRC_NOTEPAD"},
            {"^C^C_etransmit","ZWRC_ETRANSMIT"},
            {"^C^C_solprof","ZWRC_SOLPROF"},
            {"^C^C_SYSVDLG","ZWRC_SYSVDLG"},
            {"^C^C_ai_box","ZWRC_SURBOX"},
            {"^C^C_ai_wedge","ZWRC_SURWED"},
            {"^C^C_ai_pyramid","ZWRC_SURPYR"},
            {"^C^C_ai_cone","ZWRC_SURCON"},
            {"^C^C_ai_sphere","ZWRC_SURSPH"},
            {"^C^C_ai_dome","ZWRC_SURDOM"},
            {"^C^C_ai_dish","ZWRC_SURDIS"},
            {"^C^C_ai_torus","ZWRC_SURTOR"},
            {"^C^C_dimspace","ZWRC_DIMSPACE"},
            {"^C^C_LAYERSTATE","ZWRC_LAYMAN"},
            {"^C^C_LAYERSTATESAVE","ZWRC_LAYERSTATESAVE"},
            {"^C^C_EditTableCell _Format _ALignment _BC _Quit","ZWRC_TBED_BOTTOMCENTER"},
            {"^C^C_EditTableCell _O _BE _Q","ZWRC_TBED_BOTTOMINSERT"},
            {"^C^C_EditTableCell _Format _ALignment _BL _Quit","ZWRC_TBED_BOTTOMLEFT"},
            {"^C^C_EditTableCell _Format _ALignment _BR _Quit","ZWRC_TBED_BOTTOMRIGHT"},
            {"^C^C_EditTableCell _O _BO _Q","ZWRC_TBED_CELLBORDER"},
            {"^C^C_EditTableCell _O _CO _Q","ZWRC_TBED_COLUMNDELETE"},
            {"^C^C_EditTableCell _O _LE _Q","ZWRC_TBED_LEFTINSERT"},
            {"^C^C_MATCHCELL","ZWRC_TBED_MATCHCELL"},
            {"^C^C_EditTableCell _Operation _Merge _All _Quit","ZWRC_TBED_MERGECELL"},
            {"^C^C_EditTableCell _Operation _Merge _Vertical _Quit","ZWRC_TBED_MERGECELL_BYCOLUMN"},
            {"^C^C_EditTableCell _Operation _Merge _Horizontal _Quit","ZWRC_TBED_MERGECELL_BYROW"},
            {"^C^C_EditTableCell _Format _ALignment _MC _Quit","ZWRC_TBED_MIDDLECENTER"},
            {"^C^C_EditTableCell _Format _ALignment _ML _Quit","ZWRC_TBED_MIDDLELEFT"},
            {"^C^C_EditTableCell _Format _ALignment _MR _Quit","ZWRC_TBED_MIDDLERIGHT"},
            {"^C^C_EditTableCell _O _RI _Q","ZWRC_TBED_RIGHTINSERT"},
            {"^C^C_EditTableCell _O _RO _Q","ZWRC_TBED_ROWDELETE"},
            {"^C^C_EditTableCell _Format _ALignment _TC _Quit","ZWRC_TBED_TOPCENTER"},
            {"^C^C_EditTableCell _O _AB _Q","ZWRC_TBED_TOPINSERT"},
            {"^C^C_EditTableCell _Format _ALignment _TL _Quit","ZWRC_TBED_TOPLEFT"},
            {"_EditTableCell _Format _ALignment _TR _Quit","ZWRC_TBED_TOPRIGHT"},
            {"^C^C_EditTableCell _O _U _Q","ZWRC_TBED_UNMERGECELL"},  
            {"^C^C_DWGPROPS","ZWRC_DWGPROPS"},  
            {"'_units","ZWRC_UNITS"},  
            {"^C^C_audit","ZWRC_AUDIT"},
            {"^C^C_purge","ZWRC_PURGE"},
            {"^C^C_recover","ZWRC_RECOVER"},
            {"^C^C_laymcur","ZWRC_MOLC"},
            {"^C^C_laycur","ZWRC_CURLAY"},
            {"^C^C_LayerP","ZWRC_LAYERP"},
            {"^C^C_copytolayer","ZWRC_COPYTO"},
            {"^C^C_laymrg","ZWRC_LAYMERGE"},
            {"^C^C_laymch","ZWRC_MCHLAY"},
            {"^C^C_imagequality","ZWRC_IMGQUA"},
            {"^C^C_transparency","ZWRC_TRANSP"},
            {"^C^C_image","ZWRC_IMAGE"},
            {"^C^C_ucs _fa","ZWRC_UCSFACE"},
            {"^C^C_ucs _ob","ZWRC_UCSOBJ"},  
            {"^C^C_burst","ZWRC_BURST"},
            {"^C^C_textfit","ZWRC_TXTFIT"},
            {"^C^C_mkltype","ZWRC_MKLTYPE"},
            {"^C^C_fcmp","ZWRC_FCMP"},
            {"^C^C_imageframe","ZWRC_IMGFRAME"},
            {"^C^C_DIMIM","ZWRC_DIMIM"},
            {"^C^C_laywalk","ZWRC_LAYWLK"},  
            {"^C^C_lockup","ZWRC_ET_LOCKUP"},
            {"^C^C_unlock","ZWRC_ET_UNLOCK"},
            {"^C^C_OVERKILL","ZWRC_ET_OVERKILL"},
            {"^C^C_aliasedit","ZWRC_ET_PGPEDIT"},
            {"^C^Cscalelistedit","ZWRC_ET_SCALELISTEDIT"},
            {"^C^C_ARCTEXT","ZWRC_ARCTXT"},
            {"^C^C_angdiv","ZWRC_ANGDIV"},
            {"^C^C_arccmp","ZWRC_ARCCMP"},
            {"^C^C_deldupl","ZWRC_DELDUPL"},
            {"^C^C_joinl","ZWRC_JOINL"},
            {"^C^C_EXSCALE","ZWRC_EXSCALE"},
            {"^C^C_spell","ZWRC_ET_SPELL"},
            {"^C^C_eattext","ZWRC_EATTEXT"},        
            {"WinSwitch","ZWRC_SWITCHWIN"},
            {"_tt","ZWRC_OSNTMP"},
            {"_from","ZWRC_OSNFRO"},
            {"_endp","ZWRC_OSNEND"},
            {"_mid","ZWRC_OSNMID"},
            {"_int","ZWRC_OSNINT"},
            {"_appint","ZWRC_OSNAPP"},
            {"_ext","ZWRC_OSNEXT"},
            {"_cen","ZWRC_OSNCEN"},
            {"_qua","ZWRC_OSNQUA"},
            {"_tan","ZWRC_OSNTAN"},
            {"_per","ZWRC_OSNPER"},
            {"_par","ZWRC_OSNPAR"},
            {"_nod","ZWRC_OSNNOD"},
            {"_ins","ZWRC_OSNINS"},
            {"_nea","ZWRC_OSNNEA"},
            {"_non","ZWRC_OSNNON"},
            {"'_+dsettings 1","ZWRC_OSNAP"},
            {"^C^C_view","ZWRC_DDVIEW"},
            {"^C^C_-view _top","ZWRC_VIETOP"},
            {"^C^C_-view _bottom","ZWRC_VIEBOT"},
            {"^C^C_-view _left","ZWRC_VIELEF"},
            {"^C^C_-view _right","ZWRC_VIERIG"},
            {"^C^C_-view _front","ZWRC_VIEFRO"},
            {"^C^C_-view _back","ZWRC_VIEBAC"},
            {"^C^C_-view _swiso","ZWRC_VIESWI"},
            {"^C^C_-view _seiso","ZWRC_VIESEI"},
            {"^C^C_-view _neiso","ZWRC_VIENEI"},
            {"^C^C_-view _nwiso","ZWRC_VIENWI"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _2)","ZWRC_2DOPTIM"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _3)","ZWRC_WIREFRAME"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _h)","ZWRC_HIDDEN"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _f)","ZWRC_FLAT"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _g)","ZWRC_GOURAUD"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _l)","ZWRC_FLATEDGES"},
            {"$M=$(if,$(and,$(eq,$(getvar,tilemode),0),$(eq,$(getvar,cvport),1)),^C^C_shademode,^C^C_shademode _o)","ZWRC_GOUREDGES"},
            {"'_dimstyle","ZWRC_DIMSTY"},
            {"^c^c_mleaderstyle","ZWRC_MLEADSTYLE"},
            {"$M=$(if,$(and,$(getvar,tpstate),1),^C^C_ToolPalettesClose,^C^C_ToolPalettes)","ZWRC_TPALETTE"},
            {"$M=$(if,$(and,$(getvar,layermanagerstate),1),^C^C_LayerClose,^C^C_Layer)","ZWRC_LAYERS"},
            {"^C^C_+ucsman 0","ZWRC_DDUCS"},
            {"^C^C_ucs _move","ZWRC_UCSMOVE"},
            {"^C^C_ucs _v","ZWRC_UCSVIE"},
            {"^C^C_ucs _apply","ZWRC_UCSAPPLY"},
            {"^C^C_section","ZWRC_SECTIO"},
            {"^C^C_interfere","ZWRC_INTERF"},
            {"^C^C_layerstate","ZWRC_LAYERSTATE"},
            {"^C^C_layuniso","ZWRC_LAYUNISO"},
            {"^C^C_laydel","ZWRC_LAYDEL"},
            {"^C^C_ATTOUT","ZWRC_ATTOUT"},
            {"^C^C_CHGBCOL","ZWRC_CHGBLKCOLOR"},
            {"^C^C_TXT2MTXT","ZWRC_TXT2MTXT"},
            {"^C^C_xdlist","ZWRC_XDLIST"},
            {"^C^C_explan","ZWRC_EXPLAN"},                 
            {"$M=$(if,$(and,$(>,$(getvar,opmstate),0)),^C^C_propertiesclose,^C^C_properties)","ZWRC_MODIFY"},                      
            {"^C^C_ddedit","ZWRC_TEXEDI"},              
            {"^C^C_-dimstyle _apply","ZWRC_DIMUPD"},
            {"^C^C_layout _n","ZWRC_LAYNEW"},
            {"^C^C_layout _t","ZWRC_LAYTEM"},    
            {"^C^C_draworder","ZWRC_DRWORD"},
            {"^C^C_battman","ZWRC_BATTMAN"},
            {"^C^C_AttSync","ZWRC_ATTSYNC"},
            {"^C^C_chspace","ZWRC_CHSPACE"},
            {"^C^C_refedit;","ZWRC_REFED_EDIT"}, 
            {"$M=$(if,$(eq,$(getvar,refeditname),\"),^C^C^P(ai_refedit_alert);^P,$(if,$(and,$(=,$(getvar,tilemode),0),$(=,$(getvar,cvport),1)),^C^C_refset;,^C^C_refset _add;))^Z","ZWRC_REFED_ADD"},
            {"$M=$(if,$(eq,$(getvar,refeditname),\"),^C^C^P(ai_refedit_alert);^P,$(if,$(and,$(=,$(getvar,tilemode),0),$(=,$(getvar,cvport),1)),^C^C_refset;,^C^C_refset _rem;))^Z","ZWRC_REFED_RMV"},
            {"$M=$(if,$(eq,$(getvar,refeditname),\"),^C^C^P(ai_refedit_alert)^P,^C^C_refclose _disc)","ZWRC_REFED_DISC"},
            {"$M=$(if,$(eq,$(getvar,refeditname),\"),^C^C^P(ai_refedit_alert)^P,^C^C_refclose _sav)","ZWRC_REFED_SAVE"},   
            {"^C^C_qnew","ZWRC_NEW"},  
            {"$M=$(if,$(eq,$(getvar,vpmaximizedstate),1),^C^C_-vports,$(if,$(eq,$(getvar,tilemode),1),^C^C_-vports _si,^C^C_-vports))","ZWRC_VPONE"}, 
            {"$M=$(if,$(eq,$(getvar,vpmaximizedstate),1),^C^C_-vports,$(if,$(eq,$(getvar,tilemode),0),^C^C_-vports _p,^C^C^P(zw_viewports_alert)^P))","ZWRC_VPPOLY"}, 
            {"$M=$(if,$(eq,$(getvar,vpmaximizedstate),1),^C^C_-vports,$(if,$(eq,$(getvar,tilemode),0),^C^C_-vports _o,^C^C^P(zw_viewports_alert)^P))","ZWRC_VPOBJ"}, 
        };
        #endregion

        #endregion
        #region 扩充黑名单

        /// <summary>
        /// Keys are upper-case variable names and every value starts false. The default comparer is
        /// case-sensitive, so "hpname" misses while "HPNAME" hits. The dictionary is public and
        /// mutable, so values can change at run time, and a key written twice in this initializer
        /// makes Add throw during class initialization.
        /// </summary>
        public static  System.Collections.Generic.Dictionary<string, bool> 
                       G_ZwHatchSysvarsMap = new System.Collections.Generic.Dictionary<string,bool> ()
        {
            {"HATCHCHANGEBOUNDARY",false},
            {"GFNAME",false},
            {"HPNAME",false},
            {"HATCHTYPE",false},
            {"HPSEPARATE",false},
            {"HPINHERIT",false},
            {"HPISLANDDETECTIONMODE",false},
            {"HPISLANDDETECTION",false},
            {"HPGAPTOL",false},
            {"HPBOUND",false},
            {"HPLAYER",false},
            {"HPASSOC",false},
            {"HPANNOTATIVE",false},
            {"HPDRAWORDER",false},
            {"GFCLRSTATE",false},
            {"GFSHIFT",false},
            {"HPORIGINMODE",false},
            {"HPSPACE",false},
            {"HPANG",false},
            {"HPSCALE",false},
            {"HPCOLOR",false},
            {"HPBACKGROUNDCOLOR",false},
            {"HPORIGIN",false},
            {"HPLINETYPE",false},
            {"HPTRANSPARENCY",false},
            {"HPBOUNDRETAIN",false},
            {"GFCLR1",false},
            {"GFCLR2",false},
            {"GFCLRLUM",false},
            {"GFANG",false},
            {"HATCHCREATION",false},
            {"HPPICKMODE",false},
            {"HPLASTPATTERN",false}
        };

        #endregion
        /// <summary>
        /// Rectangular table read by getExtTipString and getExtTipImgName: column 0 is the lookup
        /// ID, column 1 the ID_RB string, column 2 the image name used when bLight is false and
        /// column 3 the one used when it is true. As a string[,], every row must list exactly four
        /// values or the code does not compile; the trailing comma inside a row is allowed. Rows
        /// are scanned from the top, so row order decides which of several rows with the same ID is
        /// returned.
        /// </summary>
        public static string[,]  G_ZwCadExtTip = new string[,]
        {
            {"ID_Line","ID_RB4700","ZWRC_LINE_TIP","ZWRC_LINE_TIP_LIGHT",},
            {"ID_Ray","ID_RB4701","ZWRC_RAY_TIP","ZWRC_RAY_TIP_LIGHT",},
            {"ID_Xline","ID_RB4702","ZWRC_XLINE_TIP","ZWRC_XLINE_TIP_LIGHT",},
            {"ID_Pline","ID_RB4703","ZWRC_PLINE_TIP","ZWRC_PLINE_TIP_LIGHT",},
            {"ID_Rectang","ID_RB4704","ZWRC_RECTANG_TIP","ZWRC_RECTANG_TIP_LIGHT",},
            {"ID_Polygon","ID_RB4705","ZWRC_POLYGON_TIP","ZWRC_POLYGON_TIP_LIGHT",},
            {"ID_3dpoly","ID_RB4706","ZWRC_3DPOLY_TIP","ZWRC_3DPOLY_TIP_LIGHT",},
            {"ID_CircleRad","ID_RB4707","ZWRC_CIRCLERAD_TIP","ZWRC_CIRCLERAD_TIP_LIGHT",},
            {"ID_CircleDia","ID_RB4708","ZWRC_CIRCLEDIA_TIP","ZWRC_CIRCLEDIA_TIP_LIGHT",},
            {"ID_Circle_2P","ID_RB4709","ZWRC_CIRCLE2P_TIP","ZWRC_CIRCLE2P_TIP_LIGHT",},
            {"ID_Circle_3P","ID_RB4710","ZWRC_CIRCLE3P_TIP","ZWRC_CIRCLE3P_TIP_LIGHT",},
            {"ID_Circle_TTR","ID_RB4711","ZWRC_CIRCLETTR_TIP","ZWRC_CIRCLETTR_TIP_LIGHT",},
            {"ID_Circle_3P_TTT","ID_RB4712","ZWRC_CIRCLE3PTTT_TIP","ZWRC_CIRCLE3PTTT_TIP_LIGHT",},
            {"ID_Arc","ID_RB4713","ZWRC_ARC_TIP","ZWRC_ARC_TIP_LIGHT",},
            {"ID_ArcStCeEn","ID_RB4714","ZWRC_ARCSTCEEN_TIP","ZWRC_ARCSTCEEN_TIP_LIGHT",},
            {"ID_ArcStCeAn","ID_RB4715","ZWRC_ARCSTCEAN_TIP","ZWRC_ARCSTCEAN_TIP_LIGHT",},
            {"ID_ArcStCeLe","ID_RB4716","ZWRC_ARCSTCELE_TIP","ZWRC_ARCSTCELE_TIP_LIGHT",},
            {"ID_ArcStEnAg","ID_RB4717","ZWRC_ARCSTENAG_TIP","ZWRC_ARCSTENAG_TIP_LIGHT",},
            {"ID_ArcStEnDi","ID_RB4718","ZWRC_ARCSTENDI_TIP","ZWRC_ARCSTENDI_TIP_LIGHT",},
            {"ID_ArcStEnRa","ID_RB4719","ZWRC_ARCSTENRA_TIP","ZWRC_ARCSTENRA_TIP_LIGHT",},
            {"ID_ArcCeStEn","ID_RB4720","ZWRC_ARCCESTEN_TIP","ZWRC_ARCCESTEN_TIP_LIGHT",},
            {"ID_ArcCeStAn","ID_RB4721","ZWRC_ARCCESTAN_TIP","ZWRC_ARCCESTAN_TIP_LIGHT",},
            {"ID_ArcCeStLe","ID_RB4722","ZWRC_ARCCESTLE_TIP","ZWRC_ARCCESTLE_TIP_LIGHT",},
            {"ID_ArcContin","ID_RB4723","ZWRC_ARCCONTIN_TIP","ZWRC_ARCCONTIN_TIP_LIGHT",},
            {"ID_Ellipse_C","ID_RB4724","ZWRC_ELLIPSEC_TIP","ZWRC_ELLIPSEC_TIP_LIGHT",},
            {"ID_Ellipse","ID_RB4725","ZWRC_ELLIPSE_TIP","ZWRC_ELLIPSE_TIP_LIGHT",},
            {"ID_Ellipse_A","ID_RB4726","ZWRC_ELLIPSEA_TIP","ZWRC_ELLIPSEA_TIP_LIGHT",},
            {"ID_Point_M","ID_RB4727","ZWRC_POINTM_TIP","ZWRC_POINTM_TIP_LIGHT",},
            {"ID_Measure","ID_RB4728","ZWRC_MEASURE_TIP","ZWRC_MEASURE_TIP_LIGHT",},
            {"ID_Divide","ID_RB4729","ZWRC_DIVIDE_TIP","ZWRC_DIVIDE_TIP_LIGHT",},
            {"ID_Hatch","ID_RB4730","ZWRC_HATCH_TIP","ZWRC_HATCH_TIP_LIGHT",},
            {"ID_Gradient","ID_RB4731","ZWRC_GRADIENT_TIP","ZWRC_GRADIENT_TIP_LIGHT",},
            {"ID_Boundary","ID_RB4732","ZWRC_BOUNDARY_TIP","ZWRC_BOUNDARY_TIP_LIGHT",},
            {"ID_Spline","ID_RB4733","ZWRC_SPLINE_TIP","ZWRC_SPLINE_TIP_LIGHT",},
            {"ID_Sketch","ID_RB4734","ZWRC_SKETCH_TIP","ZWRC_SKETCH_TIP_LIGHT",},
            {"ID_Revcloud_Rectangle","ID_RB4915","ZWRC_REVCLOUD_RECTANGLE_TIP","ZWRC_REVCLOUD_RECTANGLE_TIP_LIGHT",},
            {"ID_Revcloud_Polygon","ID_RB4915","ZWRC_REVCLOUD_POLYGON_TIP","ZWRC_REVCLOUD_POLYGON_TIP_LIGHT",},
            {"ID_Revcloud","ID_RB4916","ZWRC_REVCLOUD_TIP","ZWRC_REVCLOUD_TIP_LIGHT",},
            {"ID_Region","ID_RB4736","ZWRC_REGION_TIP","ZWRC_REGION_TIP_LIGHT",},
            {"ID_Wipeout","ID_RB4737","ZWRC_WIPEOUT_TIP","ZWRC_WIPEOUT_TIP_LIGHT",},
            {"ID_Donut","ID_RB4738","ZWRC_DONUT_TIP","ZWRC_DONUT_TIP_LIGHT",},
            {"ID_Move","ID_RB4739","ZWRC_MOVE_TIP","ZWRC_MOVE_TIP_LIGHT",},
            {"ID_Rotate","ID_RB4740","ZWRC_ROTATE_TIP","ZWRC_ROTATE_TIP_LIGHT",},
            {"ID_Copy","ID_RB4741","ZWRC_COPY_TIP","ZWRC_COPY_TIP_LIGHT",},
            {"ID_Mirror","ID_RB4742","ZWRC_MIRROR_TIP","ZWRC_MIRROR_TIP_LIGHT",},
            {"ID_Stretch","ID_RB4743","ZWRC_STRETCH_TIP","ZWRC_STRETCH_TIP_LIGHT",},
            {"ID_Scale","ID_RB4744","ZWRC_SCALE_TIP","ZWRC_SCALE_TIP_LIGHT",},
            {"ID_Lengthen","ID_RB4745","ZWRC_LENGTHEN_TIP","ZWRC_LENGTHEN_TIP_LIGHT",},
            {"ID_Fillet","ID_RB4746","ZWRC_FILLET_TIP","ZWRC_FILLET_TIP_LIGHT",},
            {"ID_Chamfer","ID_RB4747","ZWRC_CHAMFER_TIP","ZWRC_CHAMFER_TIP_LIGHT",},
            {"ID_RectangularArray","ID_RB4748","ZWRC_RECTANGULARARRAY_TIP","ZWRC_RECTANGULARARRAY_TIP_LIGHT",},
            {"ID_PathArray","ID_RB4749","ZWRC_PATHARRAY_TIP","ZWRC_PATHARRAY_TIP_LIGHT",},
            {"ID_PolarArray","ID_RB4750","ZWRC_POLARARRAY_TIP","ZWRC_POLARARRAY_TIP_LIGHT",},
            {"ID_Trim","ID_RB4751","ZWRC_TRIM_TIP","ZWRC_TRIM_TIP_LIGHT",},
            {"ID_Extend","ID_RB4752","ZWRC_EXTEND_TIP","ZWRC_EXTEND_TIP_LIGHT",},
            {"ID_Break","ID_RB4753","ZWRC_BREAK_TIP","ZWRC_BREAK_TIP_LIGHT",},
            {"ID_Break_F","ID_RB4754","ZWRC_BREAKF_TIP","ZWRC_BREAKF_TIP_LIGHT",},
            {"ID_Join","ID_RB4755","ZWRC_JOIN_TIP","ZWRC_JOIN_TIP_LIGHT",},
            {"ID_Draworder_F","ID_RB4756","",""},
            {"ID_Draworder_B","ID_RB4757","",""},
            {"ID_Draworder_A","ID_RB4758","",""},
            {"ID_Draworder_U","ID_RB4759","",""},
            {"ID_Offset","ID_RB4760","ZWRC_OFFSET_TIP","ZWRC_OFFSET_TIP_LIGHT",},
            {"ID_Align","ID_RB4761","ZWRC_ALIGN_TIP","ZWRC_ALIGN_TIP_LIGHT",},
            {"ID_Explode","ID_RB4762","ZWRC_EXPLODE_TIP","ZWRC_EXPLODE_TIP_LIGHT",},
            {"ID_Pedit","ID_RB4763","",""},
            {"ID_Splinedit","ID_RB4764","",""},
            {"ID_Hatchedit","ID_RB4765","",""},
            {"ID_Erase","ID_RB4766","ZWRC_ERASE_TIP","ZWRC_ERASE_TIP_LIGHT",},
            {"ID_Mtext","ID_RB4767","",""},
            {"ID_Text","ID_RB4768","",""},
            {"ID_Dimlinear","ID_RB4769","ZWRC_DIMLINEAR_TIP","ZWRC_DIMLINEAR_TIP_LIGHT",},
            {"ID_Dimaligned","ID_RB4770","ZWRC_DIMALIGNED_TIP","ZWRC_DIMALIGNED_TIP_LIGHT",},
            {"ID_Dimangular","ID_RB4771","ZWRC_DIMANGULAR_TIP","ZWRC_DIMANGULAR_TIP_LIGHT",},
            {"ID_Dimarc","ID_RB4772","ZWRC_DIMARC_TIP","ZWRC_DIMARC_TIP_LIGHT",},
            {"ID_Dimradius","ID_RB4773","ZWRC_DIMRADIUS_TIP","ZWRC_DIMRADIUS_TIP_LIGHT",},
            {"ID_Dimdiameter","ID_RB4774","ZWRC_DIMDIAMETER_TIP","ZWRC_DIMDIAMETER_TIP_LIGHT",},
            {"ID_Dimordinate","ID_RB4775","ZWRC_DIMORDINATE_TIP","ZWRC_DIMORDINATE_TIP_LIGHT",},
            {"ID_Mleader","ID_RB4776","ZWRC_MLEADER_TIP","ZWRC_MLEADER_TIP_LIGHT",},
            {"ID_Aimleadereditadd","ID_RB4777","ZWRC_AIMLEADEREDITADD_TIP","ZWRC_AIMLEADEREDITADD_TIP_LIGHT",},
            {"ID_Aimleadereditremove","ID_RB4778","ZWRC_AIMLEADEREDITREMOVE_TIP","ZWRC_AIMLEADEREDITREMOVE_TIP_LIGHT",},
            {"ID_Mleader_Align","ID_RB4779","ZWRC_MLEADERALIGN_TIP","ZWRC_MLEADERALIGN_TIP_LIGHT",},
            {"ID_Table","ID_RB4780","ZWRC_TABLE_TIP","ZWRC_TABLE_TIP_LIGHT",},
            {"ID_Field","ID_RB4781","ZWRC_FIELD_TIP","ZWRC_FIELD_TIP_LIGHT",},
            {"ZwLayerManagerToggleButton","ID_RB4782","",""},
            {"ID_ET_Layiso","ID_RB4783","",""},
            {"ID_ET_Layuniso","ID_RB4784","",""},
            {"ID_ET_Layoff","ID_RB4785","",""},
            {"ID_ET_Layfrz","ID_RB4786","",""},
            {"ID_ET_Laylck","ID_RB4787","",""},
            {"ID_ET_Layulk","ID_RB4788","",""},
            {"ID_ET_Layon","ID_RB4789","",""},
            {"ID_ET_Lythw","ID_RB4790","",""},
            {"ID_ET_Layerbrowser","ID_RB4791","",""},
            {"ID_ET_Layerstate","ID_RB4792","",""},
            {"ID_ET_Laywalk","ID_RB4793","",""},
            {"ID_ET_Laymcur","ID_RB4794","",""},
            {"ID_ET_Laycur","ID_RB4795","",""},
            {"ID_Layerp","ID_RB4796","",""},
            {"ID_ET_Copytolayer","ID_RB4797","",""},
            {"ID_ET_Laymrg","ID_RB4798","",""},
            {"ID_ET_Laymch","ID_RB4799","",""},
            {"ID_ET_Laydel","ID_RB4800","",""},
            {"ID_Insert","ID_RB4801","",""},
            {"ID_Block","ID_RB4802","",""},
            {"ID_Refedit","ID_RB4803","",""},
            {"ID_Attdef","ID_RB4804","",""},
            {"ID_Properties","ID_RB4805","",""},
            {"ID_Pasteclip","ID_RB4806","",""},
            {"ID_Pastebloc","ID_RB4807","",""},
            {"ID_Pasteorig","ID_RB4808","",""},
            {"ID_Pastespec","ID_RB4809","",""},
            {"ID_Cutclip","ID_RB4810","",""},
            {"ID_Copyclip","ID_RB4811","",""},
            {"ID_Matchprop","ID_RB4812","",""},
            {"ID_Box","ID_RB4813","ZWRC_BOX_TIP","ZWRC_BOX_TIP_LIGHT",},
            {"ID_Cylinder","ID_RB4814","ZWRC_CYLINDER_TIP","ZWRC_CYLINDER_TIP_LIGHT",},
            {"ID_Sphere","ID_RB4815","ZWRC_SPHERE_TIP","ZWRC_SPHERE_TIP_LIGHT",},
            {"ID_Wedge","ID_RB4816","ZWRC_WEDGE_TIP","ZWRC_WEDGE_TIP_LIGHT",},
            {"ID_Cone","ID_RB4817","ZWRC_CONE_TIP","ZWRC_CONE_TIP_LIGHT",},
            {"ID_Torus","ID_RB4818","ZWRC_TORUS_TIP","ZWRC_TORUS_TIP_LIGHT",},
            {"ID_Extrude","ID_RB4819","ZWRC_EXTRUDE_TIP","ZWRC_EXTRUDE_TIP_LIGHT",},
            {"ID_Revolve","ID_RB4820","ZWRC_REVOLVE_TIP","ZWRC_REVOLVE_TIP_LIGHT",},
            {"ID_Sweep","ID_RB4821","ZWRC_SWEEP_TIP","ZWRC_SWEEP_TIP_LIGHT",},
            {"ID_Loft","ID_RB4822","ZWRC_LOFT_TIP","ZWRC_LOFT_TIP_LIGHT",},
            {"ID_Union","ID_RB4823","ZWRC_UNION_TIP","ZWRC_UNION_TIP_LIGHT",},
            {"ID_Subtract","ID_RB4824","ZWRC_SUBTRACT_TIP","ZWRC_SUBTRACT_TIP_LIGHT",},
            {"ID_Intersect","ID_RB4825","ZWRC_INTERSECT_TIP","ZWRC_INTERSECT_TIP_LIGHT",},
            {"ID_Render","ID_RB4826","",""},
            {"ID_Light","ID_RB4827","",""},
            {"ID_Material","ID_RB4828","",""},
            {"ID_Solidedit_B_S","ID_RB4829","ZWRC_SOLIDEDITBS_TIP","ZWRC_SOLIDEDITBS_TIP_LIGHT",},
            {"ID_Solidedit_B_P","ID_RB4830","ZWRC_SOLIDEDITBP_TIP","ZWRC_SOLIDEDITBP_TIP_LIGHT",},
            {"ID_Solidedit_B_I","ID_RB4831","ZWRC_SOLIDEDITBI_TIP","ZWRC_SOLIDEDITBI_TIP_LIGHT",},
            {"ID_Solidedit_B_C","ID_RB4832","",""},
            {"ID_Solidedit_B_L","ID_RB4833","ZWRC_SOLIDEDITBL_TIP","ZWRC_SOLIDEDITBL_TIP_LIGHT",},
            {"ID_Slice","ID_RB4834","ZWRC_SLICE_TIP","ZWRC_SLICE_TIP_LIGHT",},
            {"ID_Solidedit_F_M","ID_RB4835","ZWRC_SOLIDEDITFM_TIP","ZWRC_SOLIDEDITFM_TIP_LIGHT",},
            {"ID_Solidedit_F_T","ID_RB4836","ZWRC_SOLIDEDITFT_TIP","ZWRC_SOLIDEDITFT_TIP_LIGHT",},
            {"ID_Solidedit_F_E","ID_RB4837","ZWRC_SOLIDEDITFE_TIP","ZWRC_SOLIDEDITFE_TIP_LIGHT",},
            {"ID_Solidedit_F_C","ID_RB4838","ZWRC_SOLIDEDITFC_TIP","ZWRC_SOLIDEDITFC_TIP_LIGHT",},
            {"ID_Solidedit_F_O","ID_RB4839","ZWRC_SOLIDEDITFO_TIP","ZWRC_SOLIDEDITFO_TIP_LIGHT",},
            {"ID_Solidedit_F_R","ID_RB4840","ZWRC_SOLIDEDITFR_TIP","ZWRC_SOLIDEDITFR_TIP_LIGHT",},
            {"ID_Solidedit_F_L","ID_RB4841","ZWRC_SOLIDEDITFL_TIP","ZWRC_SOLIDEDITFL_TIP_LIGHT",},
            {"ID_Solidedit_F_D","ID_RB4842","ZWRC_SOLIDEDITFD_TIP","ZWRC_SOLIDEDITFD_TIP_LIGHT",},
            {"ID_Solidedit_E_C","ID_RB4843","ZWRC_SOLIDEDITEC_TIP","ZWRC_SOLIDEDITEC_TIP_LIGHT",},
            {"ID_Solidedit_E_L","ID_RB4844","ZWRC_SOLIDEDITEL_TIP","ZWRC_SOLIDEDITEL_TIP_LIGHT",},
            {"ID_Rotate3d","ID_RB4845","ZWRC_ROTATE3D_TIP","ZWRC_ROTATE3D_TIP_LIGHT",},
            {"ID_3dArray","ID_RB4846","ZWRC_3DARRAY_TIP","ZWRC_3DARRAY_TIP_LIGHT",},
            {"ID_Mirror3d","ID_RB4847","ZWRC_MIRROR3D_TIP","ZWRC_MIRROR3D_TIP_LIGHT",},
            {"ID_Solid","ID_RB4848","ZWRC_SOLID_TIP","ZWRC_SOLID_TIP_LIGHT",},
            {"ID_3dFace","ID_RB4849","ZWRC_3DFACE_TIP","ZWRC_3DFACE_TIP_LIGHT",},
            {"ID_Ai_box","ID_RB4850","ZWRC_AIBOX_TIP","ZWRC_AIBOX_TIP_LIGHT",},
            {"ID_Ai_wedge","ID_RB4851","ZWRC_AIWEDGE_TIP","ZWRC_AIWEDGE_TIP_LIGHT",},
            {"ID_Ai_pyrami","ID_RB4852","ZWRC_AIPYRAMI_TIP","ZWRC_AIPYRAMI_TIP_LIGHT",},
            {"ID_Ai_cone","ID_RB4853","ZWRC_AICONE_TIP","ZWRC_AICONE_TIP_LIGHT",},
            {"ID_Ai_sphere","ID_RB4854","ZWRC_AISPHERE_TIP","ZWRC_AISPHERE_TIP_LIGHT",},
            {"ID_Ai_dome","ID_RB4855","ZWRC_AIDOME_TIP","ZWRC_AIDOME_TIP_LIGHT",},
            {"ID_Ai_dish","ID_RB4856","ZWRC_AIDISH_TIP","ZWRC_AIDISH_TIP_LIGHT",},
            {"ID_Ai_torus","ID_RB4857","ZWRC_AITORUS_TIP","ZWRC_AITORUS_TIP_LIGHT",},
            {"ID_3dMesh","ID_RB4858","ZWRC_3DMESH_TIP","ZWRC_3DMESH_TIP_LIGHT",},
            {"ID_Rulesurf","ID_RB4859","ZWRC_RULESURF_TIP","ZWRC_RULESURF_TIP_LIGHT",},
            {"ID_Revsurf","ID_RB4860","ZWRC_REVSURF_TIP","ZWRC_REVSURF_TIP_LIGHT",},
            {"ID_Tabsurf","ID_RB4861","ZWRC_TABSURF_TIP","ZWRC_TABSURF_TIP_LIGHT",},
            {"ID_Edgesurf","ID_RB4862","ZWRC_EDGESURF_TIP","ZWRC_EDGESURF_TIP_LIGHT",},
            {"ID_3dOrbit","ID_RB4863","",""},
            {"ID_PCEX_ORBIT","ID_RB4863","",""},
            {"ID_Mtext","ID_RB4864","",""},
            {"ID_Text","ID_RB4865","",""},
            {"ID_Spell","ID_RB4866","",""},
            {"ID_Style","ID_RB4867","",""},
            {"ID_Qdim","ID_RB4868","",""},
            {"ID_Dimlinear","ID_RB4869","ZWRC_DIMLINEAR_TIP","ZWRC_DIMLINEAR_TIP_LIGHT",},
            {"ID_Dimaligned","ID_RB4870","ZWRC_DIMALIGNED_TIP","ZWRC_DIMALIGNED_TIP_LIGHT",},
            {"ID_Dimangular","ID_RB4871","ZWRC_DIMANGULAR_TIP","ZWRC_DIMANGULAR_TIP_LIGHT",},
            {"ID_Dimarc","ID_RB4872","ZWRC_DIMARC_TIP","ZWRC_DIMARC_TIP_LIGHT",},
            {"ID_Dimradius","ID_RB4873","ZWRC_DIMRADIUS_TIP","ZWRC_DIMRADIUS_TIP_LIGHT",},
            {"ID_Dimdiameter","ID_RB4874","ZWRC_DIMDIAMETER_TIP","ZWRC_DIMDIAMETER_TIP_LIGHT",},
            {"ID_Dimordinate","ID_RB4875","ZWRC_DIMORDINATE_TIP","ZWRC_DIMORDINATE_TIP_LIGHT",},
            {"ID_Dimcontinue","ID_RB4876","ZWRC_DIMCONTINUE_TIP","ZWRC_DIMCONTINUE_TIP_LIGHT",},
            {"ID_Dimbaseline","ID_RB4877","ZWRC_DIMBASELINE_TIP","ZWRC_DIMBASELINE_TIP_LIGHT",},
            {"ID_Dimjogline","ID_RB4878","ZWRC_DIMJOGLINE_TIP","ZWRC_DIMJOGLINE_TIP_LIGHT",},
            {"ID_Dimjogged","ID_RB4879","ZWRC_DIMJOGGED_TIP","ZWRC_DIMJOGGED_TIP_LIGHT",},
            {"ID_Tolerance","ID_RB4880","ZWRC_TOLERANCE_TIP","ZWRC_TOLERANCE_TIP_LIGHT",},
            {"ID_Dimreassociate","ID_RB4881","",""},
            {"ID_Dimcenter","ID_RB4882","ZWRC_DIMCENTER_TIP","ZWRC_DIMCENTER_TIP_LIGHT",},
            {"ID_Dimoverride","ID_RB4883","",""},
            {"ID_Diminspect","ID_RB4884","ZWRC_DIMINSPECT_TIP","ZWRC_DIMINSPECT_TIP_LIGHT",},
            {"ID_Dimspace","ID_RB4885","ZWRC_DIMSPACE_TIP","ZWRC_DIMSPACE_TIP_LIGHT",},
            {"ID_Dimstyle_A","ID_RB4886","",""},
            {"ID_Dimedit","ID_RB4887","",""},
            {"ID_Dimtedit","ID_RB4888","",""},
            {"ID_Dimbreak","ID_RB4889","",""},
            {"ID_Dimstyle","ID_RB4890","",""},
            {"ID_Mleader","ID_RB4891","ZWRC_MLEADER_TIP","ZWRC_MLEADER_TIP_LIGHT",},
            {"ID_Aimleadereditadd","ID_RB4892","ZWRC_AIMLEADEREDITADD_TIP","ZWRC_AIMLEADEREDITADD_TIP_LIGHT",},
            {"ID_Aimleadereditremove","ID_RB4893","ZWRC_AIMLEADEREDITREMOVE_TIP","ZWRC_AIMLEADEREDITREMOVE_TIP_LIGHT",},
            {"ID_Mleader_Align","ID_RB4894","ZWRC_MLEADERALIGN_TIP","ZWRC_MLEADERALIGN_TIP_LIGHT",},
            {"ID_Mleadstyle","ID_RB4895","",""},
            {"ID_Table","ID_RB4896","ZWRC_TABLE_TIP","ZWRC_TABLE_TIP_LIGHT",},
            {"ID_Tableexport","ID_RB4897","ZWRC_TABLEEXPORT_TIP","ZWRC_TABLEEXPORT_TIP_LIGHT",},
            {"ID_Tablestyle","ID_RB4898","",""},
            {"ID_Field","ID_RB4899","ZWRC_FIELD_TIP","ZWRC_FIELD_TIP_LIGHT",},
            {"ID_Updatefield","ID_RB4900","",""},
            {"ZwFielddisplayToggleButton","ID_RB4901","ZWRC_FIELDDISPLAY_TIP","ZWRC_FIELDDISPLAY_TIP_LIGHT",},
            {"ID_Fieldeval","ID_RB4902","",""},
            {"ID_Aiobjectscaleadd","ID_RB4903","",""},
            {"ID_Aiobjectscaleremove","ID_RB4904","",""},
            {"ID_Scalelistedit","ID_RB4905","",""},
            {"ID_Objectscale","ID_RB4906","",""},
            {"ID_Xref","ID_RB4907","",""},
            {"ID_Image","ID_RB4908","",""},
            {"ID_Battman","ID_RB4909","",""},
            {"ID_Arrayclassic","ID_RB4910","ZWRC_ARRAYCLASSIC_TIP","ZWRC_ARRAYCLASSIC_TIP_LIGHT",},
            {"ID_Helix","ID_RB4911","ZWRC_HELIX_TIP","ZWRC_HELIX_TIP_LIGHT",},
            {"ID_Solprof","ID_RB4912","",""},
            {"ID_Flatshot","ID_RB4913","ZWRC_FLATSHOT_TIP","ZWRC_FLATSHOT_TIP_LIGHT",},
            {"ID_Mleader_Collect","ID_RB4914","ZWRC_MLEADERCOLLECT_TIP","ZWRC_MLEADERCOLLECT_TIP_LIGHT",},
            {"ID_3dFOrbit","ID_RB4917","",""},
            {"ID_3dCOrbit","ID_RB4918","",""},
            {"ID_3dWalk","ID_RB4919","",""},
            {"ID_3dFly","ID_RB4920","",""},
            {"ID_3dSwivel","ID_RB4921","",""}
           
        };
    }
}
