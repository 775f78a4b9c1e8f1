namespace ZwRibbonBase
{
    /// <summary>
    /// Kind of ribbon element a wrapper holds. The ribbon builders name the same kinds in several
    /// ways; those names share one value, so a wrapper compares equal whatever name made it.
    /// </summary>
    public enum EnumControlType
    {
        EnumRibbon,
        RibbonTab,
        RibbonPanel,
        StackPanel,
        RibbonButton,
        RibbonApplicationMenuItem,
        RibbonSplitButton,
        RibbonToggleButton,
        RibbonLabel,
        ApplicationMenuSeparator,
        QUICKACCESSTOOLBAR,
        ComboBox,
        ListBox,
        TextBoxControl,
        Grid,
        Image,
        Label,
        BUTTON,

        enumRibbonButton = RibbonButton,
        NormalButton = RibbonButton,
        Large = RibbonButton,
        CTSB_Button = RibbonButton,
        ET_RIBBONCOMMANDBUTTON = RibbonButton,
        enumRibbonApplicationMenuItem = RibbonApplicationMenuItem,
        ApplicationMenu = RibbonApplicationMenuItem,
        CTSB_RibbonApplicationContextMenuItem = RibbonApplicationMenuItem,
        ET_RIBBONITEMSPLITBUTTONITEM = RibbonApplicationMenuItem,
        SplitButton = RibbonSplitButton,
        SplitButtonMain = RibbonSplitButton,
        EnumProSplitBtn = RibbonSplitButton,
        enumRibboSplitButtonCyclic = RibbonSplitButton,
        CTSB_ToolMenuButton = RibbonSplitButton,
        ToggleButton = RibbonToggleButton,
        ET_TEXTBOX = RibbonLabel,
        GRID = Grid,
        LABEL = Label
    }

    /// <summary>
    /// Kind of resource asked for by id: a string, an icon, an image, or an image embedded in the
    /// calling assembly. The callers' other names share these values.
    /// </summary>
    public enum EnumResourceType
    {
        ERT_STRING,
        ERT_ICON,
        ERT_IMAGE,
        EMBEDDED,

        EnumResource_String = ERT_STRING,
        ICON = ERT_ICON,
        EnumResource_Icon = ERT_ICON,
        IMAGE = ERT_IMAGE,
        Image = ERT_IMAGE,
        BITMAP = ERT_IMAGE,
        BitMap = ERT_IMAGE,
        EnumResource_Bitmap = ERT_IMAGE,
        EnumResourceBitmap = ERT_IMAGE,
        EnumResourceType_Img = ERT_IMAGE,
        InCurAsm = EMBEDDED
    }

    /// <summary>
    /// Style of a command button: large or small image, with or without its text.
    /// </summary>
    public enum EnumCmdButtonStyle
    {
        eLargeWithText,
        eLargeWithoutText,
        eSmallWithText,
        eSmallWithoutText
    }

    /// <summary>
    /// Entries of the customization context menus; ZwWpfHelp.G_CmdString_Map gives each its
    /// string id.
    /// </summary>
    public enum EnumContextMenu
    {
        Enum_ContextMenu_ReName,
        Enum_ContextMenu_Delete,
        Enum_ContextMenu_RestoreCAD,
        Enum_ContextMenu_ResetCAD,
        Enum_ContextMenu_Find,
        Enum_ContextMenu_Replace,
        Enum_ContextMenu_NewWS,
        Enum_ContextMenu_Past,
        Enum_ContextMenu_CustomWS,
        Enum_ContextMenu_SetCurrent,
        Enum_ContextMenu_SetDefault,
        Enum_ContextMenu_Duplicate,
        Enum_ContextMenu_Copy,
        Enum_ContextMenu_NewQAT,
        Enum_ContextMenu_InsertSeperator,
        Enum_ContextMenu_NewDropdownMenu,
        Enum_ContextMenu_NewTab,
        Enum_ContextMenu_NewGroup,
        Enum_ContextMenu_NewRow,
        Enum_ContextMenu_DeleteCommand,
        Enum_ContextMenu_NewSubPanel,
        Enum_ContextMenu_NewSeperator,
        Enum_ContextMenu_TransToIterationPanel,
        Enum_ContextMenu_ShowUsing,
        Enum_ContextMenu_NewToolBar,
        Enum_ContextMenu_CopyToRibbon,
        Enum_ContextMenu_NewPopup,
        Enum_ContextMenu_NewMenu,
        Enum_ContextMenu_NewSubMenu,
        Enum_ContextMenu_Reset,
        Enum_ContextMenu_SyMouseTool,
        Enum_ContextMenu_SyShortcut,
        Enum_ContextMenu_NewShortcut,
        Enum_ContextMenu_NewTempalter,
        Enum_ContextMenu_NewDoubleClick,
        Enum_ContextMenu_NewButton,
        Enum_ContextMenu_Clear,
        Enum_ContextMenu_LoadLISP,
        Enum_ContextMenu_LoadPartCUIX,
        Enum_ContextMenu_UnLoadCUIX,
        Enum_ContextMenu_RestorCUIX,
        Enum_ContextMenu_ResetCUIX,
        Enum_ContextMenu_UnKnown,
        Enum_ContextMenu_NewIteratioPanel,
        Enum_ContextMenu_LoadPartCuiFiles,
        Enum_ContextMenu_NewCommand,
        Enum_ContextMenu_DeleteFromWorkSpace,
        Enum_ContextMenu_QuitCostomWorkSapce,
        Enum_ContextMenu_SaveAs,
        Enum_ContextMenu_NewDropdownMenuInQAT,
        Enum_ContextMenu_ImportImage
    }

    /// <summary>
    /// Message range of the controls that follow an object's state: register from
    /// Msg_PropertyChanged to Msg_InitialUpdate to receive every MsgType_* state message.
    /// </summary>
    public static class ZwWpfMsgID
    {
        public const int Msg_PropertyChanged = (int)MsgType.MsgType_ConfigModeStateUpdated;
        public const int Msg_InitialUpdate = (int)MsgType.MsgType_UpdateState;
    }

    /// <summary>
    /// Update delegate an element keeps (IWPFElement.UPDelegate) to refresh its data.
    /// </summary>
    public delegate void DGUpdateData(IWPFElement elm);
}
