/*
 * Defines integer codes for the messages passed between the ribbon and its host, grouped in
 * numbered blocks. Each block starts at an explicit value and its later members count on from it.
 * Most blocks are bracketed by _Begin and _End markers, so a message can be placed by comparing
 * its value against them. The markers follow two conventions. Some _End markers equal the block's
 * last message (Msg_LayerInfo_UI_End and Msg_LayerInfo_GetCurrent are both 1004), while others sit
 * one past it (Msg_App2UI_End is 160, after Msg_CollapseButton_Loaded at 159). Because implicit
 * members take the previous value plus one, inserting, removing or reordering a member shifts
 * every later member up to the next explicit value.
 */
namespace ZwRibbonBase
{
    /// <summary>
    ///  消息枚举
    /// </summary>
    public enum MsgType
    {
        #region ============== EnumRibbonMSG ==============

        /// <summary>
        /// Zero is also default(MsgType), so a MsgType field or array element that was never
        /// assigned reads as Msg_App2UI_Begin, not as Msg_None (2020004). The members below take 1
        /// to 13 in order, from EnumRibbonMsg_SysMin at 1 to Msg_Notify_Destroy at 13.
        /// </summary>
        Msg_App2UI_Begin = 0,

        /// <summary>
        /// 最小化
        /// </summary>
        EnumRibbonMsg_SysMin,

        /// <summary>
        /// 最大化
        /// </summary>
        EnumRibbonMsg_SysMax,
        /// <summary>
        /// 正常展示
        /// </summary>
        EnumRibbonMsg_SysNormal,
        /// <summary>
        /// 关闭窗口
        /// </summary>
        EnumRibbonMsg_SysClose,
        /// <summary>
        /// 子窗口最小化
        /// </summary>
        EnumRibbonMsg_MdiSysMin,

        /// <summary>
        /// 子窗口最大化
        /// </summary>
        EnumRibbonMsg_MdiSysMax,

        /// <summary>
        /// 子窗口关闭
        /// </summary>
        EnumRibbonMsg_MdiSysClose,

        /// <summary>
        /// 窗口移动
        /// </summary>
        EnumRibbonMsg_SysWindowMove,

        EnumRibbonMsg_ShowMainMenu,

        /// <summary>
        /// 换肤
        /// </summary>
        EnumRibbonMsg_ChangeSkin,

        /// <summary>
        /// 调整大小
        /// </summary>
        EnumRibbonMsg_ReSize,

        Msg_RibbonReturnFocus,

        /// <summary>
        /// Msg_Notify_Destroy is 13, the last implicit value before the jump to 100. No member uses
        /// 14 to 99, so a member added here does not reach the 100-based run below.
        /// </summary>
        Msg_Notify_Destroy,
        /// <summary>
        /// The explicit 100 restarts the count, so Msg_Undo_Enable through Msg_Redo_Disable are 100
        /// to 103. The run then continues without a break to Msg_CollapseButton_Loaded at 159.
        /// </summary>
        Msg_Undo_Enable = 100,
        Msg_Undo_Disable,
        Msg_Redo_Enable,
        Msg_Redo_Disable,
        Msg_GetResource_String,
        Msg_GetResource_Image,
        Msg_Notify_Collapse,
        Msg_Ribbon_Hide,
        Msg_Ribbon_Visible,
        Msg_DocState_Model,
        Msg_DocState_Paper,
        Msg_Mainframe_State_Is_Stable,
        Msg_Ribbon_Escape,
        Msg_Ribbon_Enable,
        Msg_Ribbon_Disable,
        Msg_RibbonAppMenu_Disable,
        Msg_Ribbon_OpenDocument,
        Msg_Ribbon_ExecuteCommand,
        Msg_Ribbon_Mousegesture,
        Msg_Notify_IsCollapsed,

        /// <summary>
        /// The contextual external-reference messages take 120 to 123. Msg_ExtRef_ON further down
        /// is a separate member at 138.
        /// </summary>
        Msg_Contextual_ExtRef_ON,
        Msg_Contextual_ExtRef_OFF,
        Msg_Contextual_ExtRef_BeginEdit,
        Msg_Contextual_ExtRef_EndEdit,
        Msg_FileDragDrop_IN,
        Msg_ProductType_Check,
        Msg_Contextual_TableCell_ON,
        Msg_Contextual_TableCell_OFF,
        Msg_Contextual_TableCell_Selected,
        Msg_Contextual_TableCell_Alignment,

        /// <summary>
        /// Takes 130, so it is not next to Msg_GetResource_Image (105). The two image requests
        /// cannot be matched as one contiguous pair.
        /// </summary>
        Msg_GetResource_Image32,
        Msg_GetSystemParameters,
        Msg_SyncSettings,
        Msg_ExecCUI,
        Msg_Ribbon_CloseButton_Enable,
        Msg_Info_CUI,

        Msg_RibbonTabHide,

        Msg_RibbonAppHide,

        Msg_ExtRef_ON,

        /// <summary>
        /// The file-comparison notifications from here through Msg_FCMPDIFFTOTAL_CHANGED run
        /// contiguously from 139 to 156.
        /// </summary>
        Msg_FCMPSHOW1_CHANGED,
        Msg_FCMPCOLOR1_CHANGED,
        Msg_FCMPSHOW2_CHANGED,
        Msg_FCMPCOLOR2_CHANGED,

        Msg_FCMPREVCLOUDCOLOR_CHANGED,

        Msg_FCMPSHOWCOMMON_CHANGED,
        Msg_FCMPCOLORCOMMON_CHANGED,
        Msg_FCMPRCSHAPE_CHANGED,
        Msg_FCMPRCMARGIN_CHANGED,
        Msg_FCMPFRONT_CHANGED,
        Msg_FCMPFIRSTPATH_CHANGED,
        Msg_FCMPFIRSTSAVETIME_CHANGED,
        Msg_FCMPFIRSTEDITBY_CHANGED,
        Msg_FCMPSECONDPATH_CHANGED,
        Msg_FCMPSECONDSAVETIME_CHANGED,
        Msg_FCMPSECONDEDITBY_CHANGED,
        Msg_FCMPDIFFINDEX_CHANGED,
        Msg_FCMPDIFFTOTAL_CHANGED,
        Msg_AssocArrayCreationTab_Refresh,
        Msg_AssocArrayContextualTab_Refresh,

        /// <summary>
        /// 更新固定按键显示
        /// </summary>
        Msg_CollapseButton_Loaded,

        /// <summary>
        /// Sits one past Msg_CollapseButton_Loaded (159), so a range test over this block must
        /// exclude it. A member added after Msg_CollapseButton_Loaded would take 160 and compare
        /// equal to this marker.
        /// </summary>
        Msg_App2UI_End = 160,

        #endregion ============== EnumRibbonMSG ==============

        #region ============== EnumUIToAdMSG ==============

        /// <summary>
        /// This block holds no message between its markers: Msg_UI2App_Begin is 300 and
        /// Msg_UI2App_End is 301.
        /// </summary>
        Msg_UI2App_Begin = 300,
        Msg_UI2App_End = 301,
        /// <summary>
        /// Msg_UI2CAD_Begin and Msg_Control_LostFocus share 400. Msg_UI2CAD_End (402) is one past
        /// Msg_CustomZwCombo_OnDropdownClosed (401), unlike the layer and colour request blocks,
        /// whose end marker equals their last message.
        /// </summary>
        Msg_UI2CAD_Begin = 400,
        Msg_Control_LostFocus = 400,
        Msg_CustomZwCombo_OnDropdownClosed = 401,
        Msg_UI2CAD_End = 402,

        #endregion ============== EnumUIToAdMSG ==============

        #region ============== ExeMSG ==============

        /// <summary>
        /// From here the request blocks start 100 apart, at 1000, 1100 and so on up to 1800. In
        /// each, the request shares its block's _Begin value and the following members count on
        /// from it.
        /// </summary>
        Msg_LayerInfo_UI_Begin = 1000,
        Msg_LayerInfo_Request = 1000,
        Msg_LayerInfo_PreStateChange_Request,
        Msg_LayerInfo_StateChange,
        Msg_LayerInfo_Selected,
        Msg_LayerInfo_GetCurrent,
        /// <summary>
        /// Equals Msg_LayerInfo_GetCurrent (1004), so this marker is the last message itself and a
        /// range test must include it.
        /// </summary>
        Msg_LayerInfo_UI_End = 1004,
        Msg_ColorInfo_UI_Begin = 1100,
        Msg_ColorInfo_Request = 1100,
        Msg_ColorInfo_Selected,
        Msg_ColorInfo_SelColor_Request,
        Msg_ColorInfo_GetCurrent,
        /// <summary>
        /// As in the layer block, the marker equals the last message, Msg_ColorInfo_GetCurrent, at
        /// 1103.
        /// </summary>
        Msg_ColorInfo_UI_End = 1103,
        Msg_FontInfo_UI_Begin = 1200,
        Msg_FontInfo_Request = 1200,
        /// <summary>
        /// The font, line type and line weight blocks each hold only a request, with _End one above
        /// it: 1200/1201, 1300/1301 and 1400/1401.
        /// </summary>
        Msg_FontInfo_UI_End = 1201,
        Msg_LineTypeInfo_UI_Begin = 1300,
        Msg_LineTypeInfo_Request = 1300,
        Msg_LineTypeInfo_UI_End = 1301,
        Msg_LineWeight_UI_Begin = 1400,
        Msg_LineWeight_Request = 1400,
        Msg_LineWeight_UI_End = 1401,
        Msg_LayerStateInfo_UI_Begin = 1500,
        Msg_LayerStateInfo_Request = 1500,
        Msg_LayerStateInfo_Selected,
        Msg_LayerStateInfo_GetCurrent,
        Msg_LayerStateInfo_New,
        Msg_LayerStateInfo_Set,
        /// <summary>
        /// Equals Msg_LayerStateInfo_Set (1504), so the range test must include it.
        /// </summary>
        Msg_LayerStateInfo_UI_End = 1504,
        Msg_TextStyleInfo_UI_Begin = 1600,
        Msg_TextStyleInfo_Request = 1600,
        Msg_TextStyleInfo_Selected,
        Msg_TextStyleInfo_GetCurrent,
        Msg_TextStyleInfo_New,
        Msg_TextStyleInfo_Set,
        /// <summary>
        /// Equals Msg_TextStyleInfo_Set (1604), following the same inclusive convention.
        /// </summary>
        Msg_TextStyleInfo_UI_End = 1604,
        Msg_Redo_UI_Begin = 1700,
        Msg_Redo_Command = 1700,
        Msg_Redo_UI_End = 1701,
        Msg_Undo_UI_Begin = 1800,
        Msg_Undo_Command = 1800,
        Msg_Undo_UI_End = 1801,

        /// <summary>
        /// The reply blocks from here start 100 apart, from 100000 to 100800. None is at a fixed
        /// offset from its request block: Msg_FontInfo_Request is 1200, while
        /// Msg_FontInfo_CAD_Begin is 100400.
        /// </summary>
        Msg_LayerInfo_CAD_Begin = 100000,
        Msg_LayerInfo_Respons = 100000,
        Msg_LayerInfo_PreStateChange_Respons,
        Msg_layerInfo_Add,
        Msg_LayerInfo_Update,
        Msg_LayerInfo_Delete,
        Msg_LayerInfo_Clear,
        Msg_LayerInfo_Switch,
        Msg_LayerInfo_Current,
        /// <summary>
        /// Msg_Data_Update and the three document messages after it take 100008 to 100011. They lie
        /// inside the layer reply range, so a test against Msg_LayerInfo_CAD_Begin and
        /// Msg_LayerInfo_CAD_End classes them as layer replies.
        /// </summary>
        Msg_Data_Update,
        Msg_SingleDocument_Close,
        Msg_MultiDocument_CloseCurrent,
        Msg_CurrentDocument_Deactive,
        Msg_LayerInfo_DestroyProxy,
        Msg_LayerInfo_SetCurSel,
        Msg_LayerInfo_GetCurSel,
        Msg_LayerInfo_Enable,
        Msg_LayerInfo_IsEnable,
        Msg_LayerInfo_IsComobDropped,
        Msg_LayerInfo_SetShowDropDown,
        Msg_LayerInfo_InsertItem,
        Msg_LayerInfo_DeleteItem,
        Msg_LayerInfo_IsFocused,
        Msg_LayerInfo_GetLBText,
        Msg_LayerInfo_ReleaseLBText,
        Msg_LayerInfo_SelectString,
        Msg_LayerInfo_GetCount,
        Msg_LayerInfo_ResetContent,
        Msg_LayerInfo_GetDropState,
        Msg_LayerInfo_Invalidate,
        /// <summary>
        /// Msg_LayerInfo_EndMark and Msg_LayerInfo_CAD_End are both 100029. Adding a member before
        /// EndMark would push it to 100030, past the explicit end marker.
        /// </summary>
        Msg_LayerInfo_EndMark,
        Msg_LayerInfo_CAD_End = 100029,
        Msg_ColorInfo_CAD_Begin = 100100,
        Msg_ColorInfo_Respons = 100100,
        Msg_ColorInfo_SelColor_Respons,
        Msg_ColorInfo_Add,
        Msg_ColorInfo_Delete,
        Msg_ColorInfo_Update,
        Msg_ColorInfo_Current,
        Msg_ColorCombo_SyncAllData,
        Msg_ColorCombo_Invalidate,
        Msg_ColorCombo_UpdateColorComboContent,
        Msg_ColorCombo_SetCurSel,
        Msg_ColorCombo_GetCurSel,
        Msg_ColorCombo_Enable,
        Msg_ColorCombo_IsEnable,
        Msg_ColorCombo_InsertItem,
        Msg_ColorCombo_DeleteItem,
        Msg_ColorCombo_IsFocused,
        Msg_ColorCombo_IsSelectOther,
        Msg_ColorCombo_GetCount,
        Msg_ColorCombo_DestoryProxy,
        /// <summary>
        /// Paired as in the layer block: Msg_ColorCombo_EndMark and Msg_ColorInfo_CAD_End are both
        /// 100119.
        /// </summary>
        Msg_ColorCombo_EndMark,
        Msg_ColorInfo_CAD_End = 100119,
        Msg_LayerStateInfo_CAD_Begin = 100200,
        Msg_LayerStateInfo_Respons = 100200,
        Msg_LayerStateInfo_Add,
        Msg_LayerStateInfo_Delete,
        Msg_LayerStateInfo_Update,
        Msg_LayerStateInfo_Current,
        Msg_LayerStateInfo_DestoryProxy,
        Msg_LayerStateInfo_IsEnable,
        Msg_LayerStateInfo_Enable,
        Msg_LayerStateInfo_GetLBText,
        Msg_LayerStateInfo_InsertItem,
        Msg_LayerStateInfo_GetCurSel,
        Msg_LayerStateInfo_SetCurSel,
        Msg_LayerStateInfo_SetShowDropDown,
        Msg_LayerStateInfo_GetCount,
        Msg_LayerStateInfo_IsFocused,
        Msg_LayerStateInfo_ResetContent,
        /// <summary>
        /// Msg_LayerStateInfo_EndMark and Msg_LayerStateInfo_CAD_End are both 100216.
        /// </summary>
        Msg_LayerStateInfo_EndMark,
        Msg_LayerStateInfo_CAD_End = 100216,
        Msg_TextStyleInfo_CAD_Begin = 100300,
        Msg_TextStyleInfo_Respons = 100300,
        Msg_TextStyleInfo_Add,
        Msg_TextStyleInfo_Delete,
        Msg_TextStyleInfo_Update,
        Msg_TextStyleInfo_Current,
        Msg_TextStyleInfo_Invalidate,
        Msg_TextStyleInfo_IsEnable,
        Msg_TextStyleInfo_Enable,
        Msg_TextStyleInfo_GetLBText,
        Msg_TextStyleInfo_InsertItem,
        Msg_TextStyleInfo_GetCurSel,
        Msg_TextStyleInfo_SetCurSel,
        Msg_TextStyleInfo_SelectString,
        Msg_TextStyleInfo_SetShowDropDown,
        Msg_TextStyleInfo_GetCount,
        Msg_TextStyleInfo_IsFocused,
        Msg_TextStyleInfo_ResetContent,
        Msg_TextStyleInfo_DestoryProxy,
        /// <summary>
        /// Msg_TextStyleInfo_EndMark and Msg_TextStyleInfo_CAD_End are both 100318.
        /// </summary>
        Msg_TextStyleInfo_EndMark,
        Msg_TextStyleInfo_CAD_End = 100318,
        Msg_FontInfo_CAD_Begin = 100400,
        Msg_FontInfo_Respons = 100400,
        Msg_FontInfo_DestoryProxy,
        /// <summary>
        /// Implicit, so it takes 100402, one past Msg_FontInfo_DestoryProxy, rather than a fixed
        /// end like the 100599 of the line-type block.
        /// </summary>
        Msg_FontInfo_CAD_End,
        Msg_LineTypeInfo_CAD_Begin = 100500,
        Msg_LineTypeInfo_Respons = 100500,
        Msg_LtypeInfo_Invalidate,
        Msg_LtypeInfo_UpdateLtypeContent,
        Msg_LtypeInfo_Enable,
        Msg_LtypeInfo_DestoryProxy,
        Msg_LtypeInfo_UpdateCurLtype,
        /// <summary>
        /// The fixed end at 100599 leaves 100506 to 100598 free after Msg_LtypeInfo_UpdateCurLtype
        /// (100505). Members can be added there without moving the marker.
        /// </summary>
        Msg_LineTypeInfo_CAD_End = 100599,

        //LineWeight respons
        Msg_LineWeight_CAD_Begin = 100600,
        Msg_LineWeight_Respons = 100600,
        Msg_Lwt_CurSelChanged,
        Msg_Lwt_EnableStatusChanged,
        Msg_Lwt_UpdateContent,
        Msg_Lwt_DestoryProxy,
        /// <summary>
        /// Fixed in the same way at 100699, while the last reply, Msg_Lwt_DestoryProxy, is at
        /// 100604.
        /// </summary>
        Msg_LineWeight_CAD_End = 100699,

        //redo respons
        Msg_Redo_CAD_Begin = 100700,
        Msg_Redo_CommandInfo = 1700,
        Msg_Redo_DestoryProxy,
        Msg_Redo_CAD_End,

        //undo respons
        Msg_Undo_CAD_Begin = 100800,
        Msg_Undo_CommandInfo = 1800,
        Msg_Undo_DestoryProxy,
        Msg_Undo_CAD_End,

        /// <summary>
        /// 标注样式下拉列表  
        /// </summary>
        Msg_DimStyle_UI_Begin = 1700,

        /// <summary>
        /// == Msg_DimStyle_UI_Begin
        /// </summary>
        Msg_DimStyle_Request = 1700,

        /// <summary>
        /// The request blocks from Msg_DimStyle_UI_Begin to Msg_VisiualStyle_UI_End pair with reply
        /// blocks exactly 1000000 higher. For example, 1700 pairs with Msg_DimStyle_CAD_Begin at
        /// 1001700, and 2100 with Msg_VisualStyle_CAD_Begin at 1002100.
        /// </summary>
        Msg_DimStyle_UI_End = 1701,

        /// <summary>
        /// 多重引线样式
        /// </summary>
        Msg_MLeaderStyle_UI_Begin = 1800,

        /// <summary>
        /// = Msg_MLeaderStyle_UI_Begin
        /// </summary>
        Msg_MLeaderStyle_Request = 1800,

        Msg_MLeaderStyle_UI_End = 1801,

        /// <summary>
        /// 表格样式下拉菜单
        /// </summary>
        Msg_TableStyle_UI_Begin = 1900,

        /// <summary>
        /// Msg_TableStyle_UI_Begin
        /// </summary>
        Msg_TableStyle_Request = 1900,

        Msg_TableStyle_UI_End = 1901,

        /// <summary>
        /// 自定义坐标系
        /// </summary>
        Msg_Ucs_UI_Begin = 2000,

        /// <summary>
        /// = Msg_Ucs_UI_Begin
        /// </summary>
        Msg_Ucs_Request = 2000,

        Msg_Ucs_UI_End = 2001,

        /// <summary>
        /// 视觉样式下拉菜单
        /// </summary>
        Msg_VisiualStyle_UI_Begin = 2100,

        /// <summary>
        /// = Msg_VisiualStyle_UI_Begin
        /// </summary>
        Msg_VisiualStyle_Request = 2100,

        /// <summary>
        /// Msg_VisiualStyle_UI_End (2101) is the highest request value here; the next member jumps
        /// to 1001700.
        /// </summary>
        Msg_VisiualStyle_UI_End = 2101,
        //==========================================

        #region ==============Reactor（消息）==============

        #region  ======= DimStyle Respons =======

        /// <summary>
        /// 标注样式
        /// </summary>
        Msg_DimStyle_CAD_Begin = 1001700,

        /// <summary>
        /// == Msg_DimStyle_CAD_Begin
        /// </summary>
        Msg_DimStyle_Respons = 1001700,

        /// <summary>
        /// Takes 1001701, the first value after the shared Msg_DimStyle_Respons. The DimStyle
        /// replies end at 1001704, far below the fixed Msg_DimStyle_CAD_End of 1001799.
        /// </summary>
        Msg_DS_CurSelChanged,

        /// <summary>
        /// 工具条变得释放
        /// </summary>
        Msg_DS_EnableStatusChanged,

        /// <summary>
        /// 更新内容
        /// </summary>
        Msg_DS_UpdateContent,

        /// <summary>
        /// 销毁
        /// </summary>
        Msg_DS_DestroyProxy,

        Msg_DimStyle_CAD_End = 1001799,

        #endregion =======  DimStyle Respons =======

        #region  ======= MLeaderStyle Respons =======

        /// <summary>
        /// 多重引线样式
        /// </summary>
        Msg_MLeaderStyle_CAD_Begin = 1001800,

        /// <summary>
        /// == Msg_MLeaderStyle_CAD_Begin
        /// </summary>
        Msg_MLeaderStyle_Respons = 1001800,
        /// <summary>
        /// The MLeaderStyle replies run from 1001801 to 1001813, and Msg_MLeaderStyle_CAD_End is
        /// implicit at 1001814. Unlike the DimStyle marker, this end marker moves whenever a member
        /// is added in this block.
        /// </summary>
        Msg_MLeaderStyle_Invalidate,
        Msg_MLeaderStyle_IsEnable,
        Msg_MLeaderStyle_Enable,
        Msg_MLeaderStyle_GetLBText,
        Msg_MLeaderStyle_InsertItem,
        Msg_MLeaderStyle_GetCurSel,
        Msg_MLeaderStyle_SetCurSel,
        Msg_MLeaderStyle_SelectString,
        Msg_MLeaderStyle_SetShowDropDown,
        Msg_MLeaderStyle_GetCount,
        Msg_MLeaderStyle_IsFocused,
        Msg_MLeaderStyle_ResetContent,
        Msg_MLeaderStyle_DestoryProxy,
        Msg_MLeaderStyle_CAD_End,

        #endregion =======  MLeaderStyle Respons =======

        #region  ======= TableStyle Respons =======

        /// <summary>
        /// 表格样式
        /// </summary>
        Msg_TableStyle_CAD_Begin = 1001900,

        /// <summary>
        /// == Msg_TableStyle_CAD_Begin
        /// </summary>
        Msg_TableStyle_Respons = 1001900,

        /// <summary>
        /// Laid out like the MLeaderStyle block: the replies run from 1001901 to 1001913, with
        /// Msg_TableStyle_CAD_End implicit at 1001914.
        /// </summary>
        Msg_TableStyle_Invalidate,

        Msg_TableStyle_IsEnable,

        Msg_TableStyle_Enable,

        Msg_TableStyle_GetLBText,

        Msg_TableStyle_InsertItem,

        Msg_TableStyle_GetCurSel,

        Msg_TableStyle_SetCurSel,

        Msg_TableStyle_SelectString,

        Msg_TableStyle_SetShowDropDown,

        Msg_TableStyle_GetCount,

        Msg_TableStyle_IsFocused,

        Msg_TableStyle_ResetContent,

        Msg_TableStyle_DestoryProxy,

        Msg_TableStyle_CAD_End,

        #endregion =======  TableStyle Respons =======

        #region  ======= UCSS Respons =======

        /// <summary>
        /// 自定义坐标系
        /// </summary>
        Msg_Ucs_CAD_Begin = 1002000,

        /// <summary>
        /// == Msg_Ucs_CAD_Begin
        /// </summary>
        Msg_Ucs_Respons = 1002000,

        /// <summary>
        /// 变得可用
        /// </summary>
        kMsg_UCSCombo_EnableStatusChanged,

        /// <summary>
        /// 更新内容
        /// </summary>
        kMsg_UCSCombo_UpdateContent,

        /// <summary>
        /// 更新当前
        /// </summary>
        kMsg_UCSCombo_UpdateCurrent,

        /// <summary>
        /// Implicit at 1002004, one past kMsg_UCSCombo_UpdateCurrent, so the three k-prefixed
        /// replies fall inside this range.
        /// </summary>
        Msg_Ucs_CAD_End,

        #endregion =======  UCSS Respons =======

        #region  ======= VisualStyle Respons =======

        /// <summary>
        /// 视觉样式
        /// </summary>
        Msg_VisualStyle_CAD_Begin = 1002100,

        /// <summary>
        /// == Msg_VisualStyle_CAD_Begin
        /// </summary>
        Msg_VisualStyle_Respons = 1002100,

        Msg_VisualStyle_IsEnable,

        Msg_VisualStyle_Enable,

        Msg_VisualStyle_InsertItem,

        Msg_VisualStyle_GetCurSel,

        Msg_VisualStyle_SetCurSel,

        Msg_VisualStyle_IsFocused,

        Msg_VisualStyle_ResetContent,

        Msg_VisualStyle_UpdAndSetCurSel,

        /// <summary>
        /// Msg_VisualStyle_EndMark is 1002109 and Msg_VisualStyle_CAD_End is 1002110. Here the end
        /// marker is one past EndMark, whereas the layer and colour reply blocks make the two
        /// equal.
        /// </summary>
        Msg_VisualStyle_EndMark,

        Msg_VisualStyle_CAD_End,

        #endregion =======  VisualStyle Respons =======

        #region  ======= TextSize Respons =======

        /// <summary>
        /// No member takes 2200, so this reply block has no request block 1000000 below it, unlike
        /// the blocks from 1001700 to 1002100.
        /// </summary>
        Msg_TextSize_CAD_Begin = 1002200,

        /// <summary>
        /// == Msg_TextSize_CAD_Begin
        /// </summary>
        Msg_TextSize_Respons = 1002200,

        Msg_TextSize_IsEnable,

        Msg_TextSize_Enable,

        Msg_TextSize_InsertItem,

        Msg_TextSize_GetCurSel,

        Msg_TextSize_SetCurSel,

        Msg_TextSize_SetShowDropDown,

        Msg_TextSize_IsFocused,

        /// <summary>
        /// 设置内容为空
        /// </summary>
        Msg_TextSize_ResetContent,

        Msg_TextSize_EndMark,

        /// <summary>
        /// Ends like the VisualStyle block: Msg_TextSize_EndMark is 1002209 and
        /// Msg_TextSize_CAD_End is 1002210.
        /// </summary>
        Msg_TextSize_CAD_End,

        #endregion =======  TextSize Respons =======

        #region  ======= CircleSides Respons =======

        /// <summary>
        /// CircSides
        /// </summary>
        Msg_CircSides_CAD_Begin = 1002300,

        /// <summary>
        /// Msg_CircSides_CAD_Begin has no _Respons alias, so the first message takes Begin plus one
        /// (1002301). Msg_CircSides_CAD_End then lands at 1002307.
        /// </summary>
        Msg_CircSides_SetCircSides,

        Msg_CircSides_GetCircSides,

        Msg_CircSides_Enable,

        Msg_CircSides_IsEnable,

        Msg_CircSides_IsFocused,

        Msg_CircSides_ResetContent,

        Msg_CircSides_CAD_End,

        #endregion =======  circleSides Respons =======

        #region  ======= ViewInfo Respons =======

        /// <summary>
        /// 视图信息
        /// </summary>
        Msg_View_CAD_Begin = 1002400,

        /// <summary>
        /// == Msg_View_CAD_Begin
        /// </summary>
        Msg_View_Respons = 1002400,

        Msg_View_IsEnable,

        Msg_View_Enable,

        Msg_View_InsertItem,

        Msg_View_GetCurSel,

        Msg_View_SetCurSel,

        Msg_View_IsFocused,

        Msg_View_ResetContent,

        Msg_View_UpdAndSetCurSel,

        Msg_View_EndMark,

        /// <summary>
        /// Msg_View_EndMark is 1002409 and Msg_View_CAD_End is 1002410, the same one-past pattern
        /// as VisualStyle and TextSize.
        /// </summary>
        Msg_View_CAD_End,

        #endregion =======  ViewInfo Respons =======

        #region  ======= VeportsList Respons =======

        Msg_VportsList_CAD_Begin = 1002500,

        Msg_VportsList_Respons = 1002500,

        /// <summary>
        /// No explicit value appears from here until Msg_CUI_Begin, so the common-control and
        /// dialog-window blocks run straight on. Msg_CustomControl_Common_Msg_Begin is 1002502 and
        /// Msg_DlgWin_End is 1002513, and adding a member in the VportsList block shifts all of
        /// them.
        /// </summary>
        Msg_VportsList_CAD_End,

        Msg_CustomControl_Common_Msg_Begin,

        /// <summary>
        /// Msg_Document_Switched through Msg_ListBox4Visual_ItemClick take 1002503 to 1002506,
        /// strictly between the common-control markers at 1002502 and 1002507.
        /// </summary>
        Msg_Document_Switched,

        Msg_ListBoxPopup_Open,

        Msg_ListBoxPopup_Close,

        Msg_ListBox4Visual_ItemClick,

        Msg_CustomControl_Common_Msg_End,

        Msg_DlgWin_Begin,

        /// <summary>
        /// Msg_MainRibbon_Load is 1002509 and Msg_Request_MainRibbon_Load is 1002510, the first two
        /// members inside the dialog-window markers at 1002508 and 1002513.
        /// </summary>
        Msg_MainRibbon_Load,

        Msg_Request_MainRibbon_Load,

        Msg_Ribbon_TitleChange,

        Msg_Ribbon_CaptionWindowChange,

        Msg_DlgWin_End,

        #endregion =======  VeportsList Respons =======

        #region ======= CUI Respons(自定义用户配置) =======

        Msg_CUI_Begin = 2001000,

        /// <summary>
        /// Shares 2001000 with Msg_CUI_Begin. The 95 members that follow count on from 2001001 to
        /// 2001095.
        /// </summary>
        Msg_CUI_ImageButtonCheckedChange = 2001000,

        Msg_CUI_GotFocus,

        Msg_CUI_PropertiesShow,

        Msg_CUI_ImageNameChange,

        Msg_CUI_ImageDefault,

        Msg_CUI_TreeViewItemChanged,

        Msg_CUI_TreeViewItemSelected,

        Msg_CUI_TreeViewItemImageUpdate,

        Msg_CUI_GroupItemSelected,

        Msg_CUI_DataIsDirty,

        Msg_CUI_SaveCUIFile,

        Msg_CUI_Notify_TabDeletePanel,

        Msg_CUI_GetBtnImageFromID,

        Msg_CUI_BtnImageFromID,

        Msg_CUI_GetMacroFromID,

        Msg_CUI_MacroFromID,

        Msg_CUI_NewCommand,

        Msg_CUI_ReName,

        Msg_CUI_CommandRenamed,

        Msg_CUI_TreeViewItemRenamed,

        Msg_CUI_Notify_CommandNameChanged,

        Msg_CUI_Notify_PanelNameChanged,

        Msg_CUI_Notify_PanelTextChanged,

        Msg_CUI_Notify_NewTab,

        Msg_CUI_Notify_NewGroup,

        Msg_CUI_Notify_PropertyUpdate,

        Msg_CUI_DefaultWorkspaceChanged,

        Msg_CUI_CurrentWorkspaceChanged,

        Msg_CUI_BegingCustomWorksapce,

        Msg_CUI_EndCustomWorkspace,

        Msg_CUI_WorkspaceNodeSelected,

        Msg_CUI_DeleteFromWorkSpace,

        Msg_CUI_EditWorkSpace,

        Msg_CUI_TabNodeCheck,

        Msg_CUI_QATNodeCheck,

        Msg_CUI_CustomWorkSpaceRefresh,

        Msg_CUI_ExitCustomWorkspace,

        Msg_CUI_WSTreeViewItemSelected,

        Msg_CUI_RibbonAppendCustomControl,

        Msg_CUI_RibbonCommandExecute,

        Msg_CUI_RibbonCommandExecute2,

        Msg_CUI_RibbonNewTab,

        Msg_CUI_DeleteCommand,

        Msg_CUI_CreateWS,

        Msg_CUI_GroupRefresh,

        Msg_CUI_NextCommand,

        Msg_CUI_NextTreeViewItem,

        Msg_CUI_TreeViewItemCreated,

        Msg_CUI_RibbonClassicExchange,

        Msg_CUI_GetAllCommands,

        Msg_CUI_Undo_Enable,

        Msg_CUI_Redo_Enable,

        Msg_CUI_AppendToggleButton,

        Msg_CUI_UpdateToggleButton,

        Msg_CUI_Hatch_Update,

        Msg_CUI_Hatch_UpdateToggleButton,

        Msg_CUI_Hatch_UpdateButton,

        Msg_CUI_PointCloudEx_Update,

        Msg_CUI_BEdit_Update,

        Msg_CUI_DgnUnderLay_Update,

        Msg_CUI_PdfUnderLay_Update,

        Msg_CUI_DwfUnderLay_Update,

        Msg_CUI_Mtext_Update,

        Msg_CUI_Mtext_ClickParagraphDialog,

        Msg_CUI_Mtext_ClickColumnDialog,

        Msg_CUI_Mtext_ClickSpellCheckDialog,

        Msg_CUI_LoadContextTab,

        Msg_CUI_AppendTileModeButton,

        Msg_CUI_UpdateTileModeButton,

        Msg_CUI_AppendSysVarChangedButton,

        Msg_CUI_UpdateSysVarChangedButton,

        Msg_CUI_WorkspaceSetting,

        Msg_CUI_LoadPartCuiFile,

        Msg_CUI_SetCurretnCuiFile,

        Msg_CUI_NotCurrentCuiFile,

        Msg_CUI_PanelRefresh,

        Msg_CUI_TabRefresh,

        Msg_CUI_CopyPaste,

        Msg_CUI_Infomation,

        Msg_CUI_CommandItemSelected,

        Msg_CUI_GetImageFromFile,

        Msg_CUI_CommandIconUpdate,

        Msg_CUI_ReRegistMessage,

        Msg_CUI_CustomControlEnabled,

        Msg_CUI_AppmenuCommandExecute,

        Msg_CUI_UpdateCustomIcon,

        Msg_CUI_AddSeparator,

        Msg_CUI_GetImageFromFile2,

        Msg_CUI_NameUpdated,

        Msg_CUI_CmdNameUpdated,

        Msg_CUI_TextUpdated,

        Msg_CUI_XrefClip,

        Msg_CUI_AcceleratorChanged,

        Msg_CUI_OnPropertyChanged,

        Msg_CUI_OnObjectTypeListChanged,

        Msg_CUI_OnRestoreDefaultSeetings,

        /// <summary>
        /// Implicit at 2001096, so adding a CUI message before it moves it. It stays far below the
        /// explicit 2001900 of the workspace combo block.
        /// </summary>
        Msg_CUI_End,

        /// <summary>
        /// Declared after Msg_CUI_End, so it takes 2001097. That places it outside the
        /// Msg_CUI_Begin to Msg_CUI_End range, and a range test on that block does not match it.
        /// </summary>
        Msg_CUI_TooltipSysvarChange,

        // WorkSpaceComboBox
        Msg_WorkSpaceComboBox_Begin = 2001900,
        /// <summary>
        /// Msg_WorkSpaceComboBox_Update shares 2001900 with its Begin marker; EnableCheck is
        /// 2001901 and End is 2001902.
        /// </summary>
        Msg_WorkSpaceComboBox_Update = 2001900,
        Msg_WorkSpaceComboBox_EnableCheck,
        Msg_WorkSpaceComboBox_End,

        #endregion ======= CUI Respons(自定义用户配置) =======

        #region ======= NET =======

        #region ======= DocNet =======

        /// <summary>
        /// From here the NET blocks' _Begin markers carry no message of their own.
        /// Msg_Net_DocNet_Activate takes 2002001, and Msg_Net_DocNet_End sits one past the last
        /// message, at 2002004.
        /// </summary>
        Msg_Net_DocNet_Begin = 2002000,

        Msg_Net_DocNet_Activate,

        Msg_Net_DocNet_ImpliedSelChanged,

        Msg_Net_DocNet_ObjectInPickfirstModified,

        Msg_Net_DocNet_End,

        #endregion ======= DocNet =======

        #region ======= LayerInfo =======

        /// <summary>
        /// Only 100 above DocNet. The layer messages run from 2002101 to 2002107,
        /// Msg_Net_LayerModelSwitch included, with the end marker at 2002108 and nothing up to
        /// 2002999.
        /// </summary>
        Msg_Net_LayerInfo_Begin = 2002100,

        Msg_Net_LayerInfo_Refresh,

        Msg_Net_LayerInfo_Update,

        Msg_Net_LayerInfo_UpdateCurSel,

        Msg_Net_LayerInfo_UpdateContent,

        Msg_Net_LayerInfo_UpdateSpecific,

        Msg_Net_LayerInfo_RefreshInViewPort,

        Msg_Net_LayerModelSwitch,

        Msg_Net_LayerInfo_End,

        #endregion ======= LayerInfo =======

        #region ======= TableStyleInfo =======

        /// <summary>
        /// From here the NET blocks start on whole thousands, from 2003000 up to 2020000, with no
        /// block at 2009000.
        /// </summary>
        Msg_Net_TableStyleInfo_Begin = 2003000,

        Msg_Net_TableStyleInfo_Initialize,

        Msg_Net_TableStyleInfo_Refresh,

        Msg_Net_TableStyleInfo_Insert,

        Msg_Net_TableStyleInfo_Delete,

        Msg_Net_TableStyleInfo_Update,

        Msg_Net_TableStyleInfo_End,

        #endregion ======= TableStyleInfo =======

        #region ======= MLeaderStyleInfo =======

        Msg_Net_MLeaderStyleInfo_Begin = 2004000,

        Msg_Net_MLeaderStyleInfo_Initialize,

        Msg_Net_MLeaderStyleInfo_Refresh,

        Msg_Net_MLeaderStyleInfo_Insert,

        Msg_Net_MLeaderStyleInfo_Delete,

        Msg_Net_MLeaderStyleInfo_Update,

        Msg_Net_MLeaderStyleInfo_End,

        #endregion ======= MLeaderStyleInfo =======

        #region ======= VisualStyle =======

        Msg_Net_VisualStyle_Begin = 2005000,

        Msg_Net_VisualStyle_Refresh,

        Msg_Net_VisualStyle_Update,

        Msg_Net_VisualStyle_End,

        #endregion ======= VisualStyle =======

        #region ======= UCSInfo =======

        Msg_Net_UCSInfo_Begin = 2006000,

        Msg_Net_UCSInfo_Initialize,

        Msg_Net_UCSInfo_Refresh,

        /// <summary>
        /// Msg_Net_UCSInfo_Previours and the members after it take 2006003 to 2006008, with
        /// Msg_Net_UCSInfo_End at 2006009.
        /// </summary>
        Msg_Net_UCSInfo_Previours,

        Msg_Net_UCSInfo_DeletePre,

        Msg_Net_UCSInfo_UnNamed,

        Msg_Net_UCSInfo_Insert,

        Msg_Net_UCSInfo_Delete,

        Msg_Net_UCSInfo_Update,

        Msg_Net_UCSInfo_End,

        #endregion ======= UCSInfo =======

        #region ======= ViewInfo =======

        Msg_Net_ViewInfo_Begin = 2007000,

        Msg_Net_ViewInfo_Initialize,

        Msg_Net_ViewInfo_Refresh,

        Msg_Net_ViewInfo_Insert,

        /// <summary>
        /// Msg_Net_ViewInfo_ItemClick is 2007004, and the block's end marker is 2007005.
        /// </summary>
        Msg_Net_ViewInfo_ItemClick,

        Msg_Net_ViewInfo_End,

        #endregion ======= ViewInfo =======

        #region ======= ViewportInfo =======

        Msg_Net_ViewportInfo_Begin = 2008000,

        Msg_Net_ViewportInfo_Refresh,

        Msg_Net_ViewportInfo_Update,

        Msg_Net_ViewportInfo_Close,

        Msg_Net_ViewportInfo_End,

        #endregion ======= ViewportInfo =======

        #region ======= TextStyle =======

        Msg_Net_TextStyle_Begin = 2010000,

        Msg_Net_TextStyle_Refresh,

        Msg_Net_TextStyle_Update,

        Msg_Net_TextStyle_Appended,

        Msg_Net_TextStyle_Modified,

        Msg_Net_TextStyle_Erased,

        Msg_Net_TextStyle_End,

        #endregion ======= TextStyle =======

        #region ======= DimStyle =======

        /// <summary>
        /// Laid out like the text-style block: Refresh to Erased take 2011001 to 2011005, and the
        /// end marker is 2011006.
        /// </summary>
        Msg_Net_DimStyle_Begin = 2011000,

        Msg_Net_DimStyle_Refresh,

        Msg_Net_DimStyle_Update,

        Msg_Net_DimStyle_Appended,

        Msg_Net_DimStyle_Modified,

        Msg_Net_DimStyle_Erased,

        Msg_Net_DimStyle_End,

        #endregion ======= DimStyle =======

        #region ======= FontSize =======

        /// <summary>
        /// Holds a single message, Msg_Net_FontSize_Refresh, at 2012001.
        /// </summary>
        Msg_Net_FontSize_Begin = 2012000,

        Msg_Net_FontSize_Refresh,

        Msg_Net_FontSize_End,

        #endregion ======= FontSize =======

        #region ======= Color =======

        Msg_Net_Color_Begin = 2013000,

        Msg_Net_Color_Init,

        Msg_Net_Color_Refresh,

        Msg_Net_Color_Update,

        Msg_Net_Color_ModelSwitch,

        Msg_Net_Color_End,

        #endregion ======= Color =======

        #region ======= LineType =======

        Msg_Net_LineType_Begin = 2014000,

        Msg_Net_LineType_Refresh,

        Msg_Net_LineType_Update,

        Msg_Net_LineType_End,

        #endregion ======= LineType =======

        #region ======= LineWeight =======

        /// <summary>
        /// Init through LWDisplayChanged take 2015001 to 2015005, with the end marker at 2015006.
        /// </summary>
        Msg_Net_LineWeight_Begin = 2015000,

        Msg_Net_LineWeight_Init,

        Msg_Net_LineWeight_Update,

        Msg_Net_LineWeight_UpdateDefault,

        Msg_Net_LineWeight_LWUnitsChanged,

        Msg_Net_LineWeight_LWDisplayChanged,

        Msg_Net_LineWeight_End,

        #endregion ======= LineWeight =======

        #region ======= RedoUndo =======

        /// <summary>
        /// This block holds no message: Msg_Net_RedoUndo_End is Begin plus one, 2016001.
        /// </summary>
        Msg_Net_RedoUndo_Begin = 2016000,

        Msg_Net_RedoUndo_End,

        #endregion ======= RedoUndo =======

        #region ======= Transparency =======

        /// <summary>
        /// Colour and transparency list Init, Refresh, Update and ModelSwitch in the same order, so
        /// their messages sit at the same offsets from Begin. For example, ModelSwitch is 2013004
        /// in one block and 2017004 in the other.
        /// </summary>
        Msg_Net_Transparency_Begin = 2017000,

        Msg_Net_Transparency_Init,

        Msg_Net_Transparency_Refresh,

        Msg_Net_Transparency_Update,

        Msg_Net_Transparency_ModelSwitch,

        Msg_Net_Transparency_End,

        #endregion ======= Transparency =======

        #region ======= Hatch =======

        Msg_Net_Hatch_Begin = 2018000,

        Msg_Net_Hatch_Initialize,

        Msg_Net_Hatch_Update,

        Msg_Net_Hatch_End,

        #endregion ======= Hatch =======

        #region ======= DgnUnderlay =======

        /// <summary>
        /// These two carry no Begin or End markers. They are 2019000 and 2019001, and no marker
        /// pair in this enum brackets them.
        /// </summary>
        Msg_Net_DgnUnderLay_UpdateSingleSlide = 2019000,

        Msg_Net_DgnUnderLay_UpdateMultipleSlide,

        #endregion ======= DgnUnderlay =======

        #region ======= Mtext =======

        Msg_Net_Mtext_Begin = 2020000,

        Msg_Net_Mtext_Refresh,

        Msg_Net_Mtext_Update,

        Msg_Net_Mtext_End,

        #endregion ======= Mtext =======

        #region ======= Null =======

        /// <summary>
        /// Set explicitly one past Msg_Net_Mtext_End (2020003). Adding a member to the Mtext block
        /// would push Msg_Net_Mtext_End to 2020004 and make it equal Msg_None.
        /// </summary>
        Msg_None = 2020004,

        #endregion =======  Null =======

        #endregion ======= NET =======

        #endregion ==============  Reactor（消息） ==============

        #region ============== Ribbon UI messages ==============

        /// <summary>
        /// Messages the ribbon controls exchange through the message centre, from
        /// Msg_RibbonUI_Begin to Msg_RibbonUI_End, clear of every range above. Three groups are
        /// registered as ranges and must stay together: MESSAGE_CUINOTIFY to MESSAGE_DATAUPDATE,
        /// MTypeReWriteXmlCuiEvents to MTypeUpdateMtextState, and MsgType_ConfigModeStateUpdated to
        /// MsgType_UpdateState (ZwWpfMsgID).
        /// </summary>
        Msg_RibbonUI_Begin = 3000000,
        /// <summary>
        /// AddSeparator shares 3000000 with Msg_RibbonUI_Begin, and each later name takes the next
        /// value in order of declaration. Values therefore depend only on position: ExecuteCommand
        /// is 3000028, and inserting a name shifts every value after it.
        /// </summary>
        AddSeparator = 3000000,
        AddTileModeButton,
        AddToggleButton,
        CheckMousePoint,
        ClickMtextColumn,
        ClickMtextParagraph,
        CodeProvoke,
        COMBOCHANGE,
        COMBOCLICK,
        COMBORIGHTBTNCLICK,
        CommandEnded,
        COMPARISON_TYPE_CHANGE,
        Cyvovel_Doc_Activate,
        Cyvovel_PointCloudEx_Param_Changed,
        Cyvovel_Ribbon_Init,
        DBVAR_ACAD_ASSALIGNPATH,
        DBVAR_ACAD_ASSCOLUMNS,
        DBVAR_ACAD_ASSDEPENDENCYPLACEMENT,
        DBVAR_ACAD_ASSROWS,
        DESTROY,
        DRAWING1_FILE_NAME_CHANGED,
        DRAWING2_COMPARISION_ACTION_FINISHED,
        DRAWING2_COMPARISON_TYPE_CHANGE,
        DRAWING2_FILE_NAME_CHANGED,
        DRAWING_COMPARISION_ACTION_FINISHED,
        DRAWING_COMPARISION_UPDATE_DIFFTOTAL,
        EnableCustomControls,
        ExecuteAppMenuCommand,
        ExecuteCommand,
        ExecuteMenuCommand,
        HatchLayerChange,
        HatchLayerPushButton,
        ID_3DGripCursor,
        ID_RIBBON_ASSOCARYTCREATING_END,
        ID_RIBBON_HATCH_INFO_UPDATE,
        ID_RIBBON_HATCH_INIT,
        ID_RIBBON_MSG_APP_INIT_OK,
        ID_RIBBON_TABLECELLSTYLEINFOUPDATE,
        INIT_REQUIRED,
        LoadTempImage,
        ManualChange,
        MENU_ASSISTANT_CUI,
        MENU_ASSISTANT_WORKSPACE_SETTING,
        MENU_PATTERN_SELECTIONCHANGED,
        MessageAfterViewLoad,
        MessageBeforePopup,
        MessageDocActivate,
        MessageDocDeactivate,
        MessageLoadCustomization,
        MessageMenuClose,
        MessageViewCommand,
        /// <summary>
        /// MESSAGE_CUINOTIFY is 3000051 and MESSAGE_DATAUPDATE is 3000052. Because they are
        /// registered as a range, a name placed between them would join that range.
        /// </summary>
        MESSAGE_CUINOTIFY,
        MESSAGE_DATAUPDATE,
        /// <summary>
        /// MsgType_ConfigModeStateUpdated to MsgType_UpdateState span 3000053 to 3000056. The two
        /// document messages between them (3000054 and 3000055) therefore fall inside that
        /// registered range.
        /// </summary>
        MsgType_ConfigModeStateUpdated,
        MsgType_DocumentToBeDestroyed,
        MsgType_NewDocumentCreated,
        MsgType_UpdateState,
        MSG_ADDCOLLAPSEDBTNTOOLTIP,
        MSG_ADDEDITGROUPTOTAB,
        MSG_CHECKEXTREFERENCEGROUP,
        MSG_CHECKTABLECELLGROUP,
        MSG_CHECK_EDITOR,
        MSG_COLLAPSEDSTATUSCHANGE,
        MSG_COLLECT_DATA,
        Msg_Combox_Color,
        Msg_Combox_Layer,
        Msg_Combox_Linetype,
        MSG_COMMON_CLOUD,
        MSG_CUISHEEPCLEAN,
        MSG_DIFFTOTAL,
        MSG_DIFF_COLOR,
        MSG_DIFF_DIM,
        MSG_DIFF_LINETYPE,
        MSG_DIFF_MLAYOUT,
        MSG_DIFF_TEXTSTYLE,
        Msg_Document_Activation,
        Msg_Document_DatabaseChanged,
        MSG_EXTREFERENCEGROUP,
        Msg_Layer_PropertyChange,
        MSG_MAXRECOVER_WINSIZE,
        MSG_MAX_WINSIZE,
        MSG_PARRAYCVN_ARCLENGTH,
        MSG_PARRAYCVN_DIVIDEBY,
        MSG_PARRAYCVN_MEASURE,
        Msg_Prepare_ModalDialog,
        MSG_QUERYCOLLAPSEDSTATUS,
        Msg_QuickAccessToolbar_CanUndo,
        MSG_RCOFFSET_CHANGED,
        MSG_RCSHAPE_SLEECTED,
        MSG_REMOVEEDITGROUPFROMTAB,
        MSG_RESIZE,
        MSG_RIBBONSKIN,
        MSG_RPATHARY_SPECIFY,
        MSG_SETACTIVERBH,
        MSG_SETCELLALIGNMENTBUTTON,
        MSG_SETRIBBONDIALOGBARSIZE,
        MSG_SETSYNCSTATUS,
        MSG_SHOW_BROWSEICON,
        MSG_SN_CURRENTCHANGED,
        MSG_SN_UPDATEFIELDVALUE,
        MSG_SN_UPDATESCURRENTNAME,
        MSG_TABLECELLGROUP,
        MSG_UIS_RIBBONBTN_LOADMENUDATA,
        Msg_Undo_Redo_Command,
        MSG_UPDATETBLESTATUS,
        Msg_Update_ColorData,
        Msg_Update_CurrentColor,
        Msg_Update_LayerData,
        Msg_Update_ViewportChanged,
        MSG_WS_UPDATEFIELDVALUE,
        /// <summary>
        /// MTypeReWriteXmlCuiEvents is 3000110 and MTypeUpdateMtextState is 3000112, with
        /// MTypeUpdateUIState at 3000111 inside the range.
        /// </summary>
        MTypeReWriteXmlCuiEvents,
        MTypeUpdateUIState,
        MTypeUpdateMtextState,
        OnCbDimStyle,
        OnCbDimStyleNew,
        OnCbLineType,
        OnCbLineTypeNew,
        OnCbLineWeight,
        OnCbLineWeightNew,
        OnCbLineWeightOpened,
        OnCbTextSizeNew,
        OnCbTextStyle,
        OnCbTextStyleNew,
        OnDocumentActivated,
        OnDrawTextCleanup,
        OnInitializeFrame,
        OnUpdateLineWeight,
        On_FORMAT_LWEIGHT,
        On_SET_LAYER,
        PointCloudChanged,
        REF_RIBBONTAB,
        ReRegisterMessage,
        RetFCmp1Color,
        RetFCmp1ColorColor,
        RetFCmp2Color,
        RetFCmp2ColorColor,
        RetFCmpCloudColorColor,
        RetFCmpDrawOrderButtonMouseEnter,
        RetXCmpColorColor,
        RetXFCmpDiff,
        RetXFCmpShowContext,
        RIBBONCONTEXTTAB2,
        RibbonVersionChanged,
        RIBBONVISIBLE,
        Ribbon_Element_ToggleBtn,
        RIBBON_PANEL_UPDATE_ALL_SPLIT,
        Ribbon_ViewportScale_Splitbutton,
        ShowOrHiddenRibbon,
        ShowRibbon,
        SHOWTIPS1,
        SHOWTIPS2,
        SwitchRibbonMode,
        SYSVAR_FCMPRCMARGIN,
        SYSVAR_FCMPRCSHAPE,
        TABS_MOVE_FIRST,
        TABS_REMOVE_FROM_TAIL_ONE,
        TABS_RM_FROM_HEAD_ONE,
        TCustomStyleNeutral,
        TCustomStyleRename,
        TextEditor,
        UpdateApplicationMenuState,
        UpdateBEditTab,
        UpdateCollapsedButton,
        UpdateContextualTabElement,
        UpdateDgnTab,
        UpdateDwfTab,
        UpdateHatchTab,
        UpdateMtextTab,
        UpdatePdfTab,
        UpdatePointCloudTab,
        UpdateProductType,
        UpdateRedoState,
        UpdateTileModeButtons,
        UpdateToggleButtons,
        UpdateToolTipSettings,
        UpdateUndoState,
        UPDATE_REQUIRED,
        WizardSection_Switch_EditLastCount,
        ZCRXDEmbed_ExecuteCommand,
        ZeventNames4CurrentMtextStyle,
        ZWCAD_BDI_AUTOHIDE,
        ZW_MSG_RIBBON_MEESAGE,
        /// <summary>
        /// Msg_RibbonUI_End is 3000182, one past ZW_MSG_RIBBON_MEESAGE (3000181). A name added
        /// after ZW_MSG_RIBBON_MEESAGE would take 3000182 and move this marker to 3000183.
        /// </summary>
        Msg_RibbonUI_End,

        /// <summary>
        /// Layout codes the host takes in SetRibbonMinimize, beside 65282 (minimised) and 65283
        /// (classic): the ribbon and the both layouts shown again in full.
        /// </summary>
        ReDisplayRibbonRibbon = 65281,
        /// <summary>
        /// No other member lies between 2101 and 100000, so 65281 and 65284 fall inside none of
        /// this enum's Begin and End ranges. No member takes 65282 or 65283.
        /// </summary>
        ReDisplayRibbonBoth = 65284,

        #endregion ============== Ribbon UI messages ==============
    }

    #endregion ============== UI to CAD消息 ==============
}
