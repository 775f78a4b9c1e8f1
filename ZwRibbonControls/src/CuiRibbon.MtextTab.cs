/*
 * Copies the current state of the multiline text editor, read through static MtextNet queries,
 * onto the fields that hold this ribbon's text-tab controls. UpdateMtextSplitButton refreshes the
 * drop-down menus: it hides each menu's first item, marks the active choice with the shared
 * m_imageDot image and sets enablement. UpdateMtextTabButton sets only IsEnabled on plain buttons,
 * and UpdateMtextTabToggleButton sets IsChecked and often IsEnabled on toggles. Every control is
 * null-checked before use. Most menus are touched only when their item count matches a fixed
 * number, because their items are addressed by position.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using EvnoTec.Controls.ZwRibbon;

namespace ZwRibbonControls
{
    public partial class CuiRibbon : UserControl, ZwRibbonBase.IRibbonUI, ZwRibbonBase.IZwWpfMsg
    {
        // Mtext
        private void UpdateMtextSplitButton()
        {
            // 大小写转换
            if (m_ribbonMtextCaseConversionDropDown != null)
            {
                // The first item is hidden only when the menu holds exactly three items; with any
                // other count the items are left as they are.
                if (m_ribbonMtextCaseConversionDropDown.Items.Count == 3)
                {
                    RibbonMenuItem menuName = m_ribbonMtextCaseConversionDropDown.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                }
                // This sits outside the count check, so the menu's enablement tracks whether text
                // is selected even when the item count differs.
                m_ribbonMtextCaseConversionDropDown.IsEnabled = MtextNet.IsSelected();
            }

            // Adjust Text
            if (m_ribbonMtextAdjustMenu != null && m_ribbonMtextAdjustMenu.Items.Count == 10)
            {
                RibbonMenuItem menuName = m_ribbonMtextAdjustMenu.Items[0] as RibbonMenuItem;
                if (menuName != null)
                {
                    menuName.Visibility = Visibility.Collapsed;
                }
                int nCurrentAttachment = MtextNet.getCurrentAttachmentType();
                // There is no range check, so the attachment type must lie in 0 to 9; a type of 0
                // would pick the item that was just collapsed.
                RibbonMenuItem menuItem = m_ribbonMtextAdjustMenu.Items[nCurrentAttachment] as RibbonMenuItem;
                // The menu and the chosen item are passed to UpdateHatchSplitButtonCurrentValue.
                // The item's Header is then cast to string for the button label, so these items
                // must carry text headers.
                UpdateHatchSplitButtonCurrentValue(m_ribbonMtextAdjustMenu, menuItem);
                m_ribbonMtextAdjustMenu.Label = (string)menuItem.Header;
                // When the chosen item has no image, the button keeps whatever large image it
                // showed before.
                if (menuItem.ImageSource != null)
                {
                    m_ribbonMtextAdjustMenu.LargeImageSource = menuItem.ImageSource;
                }
            }

            // 行距
            if (m_ribbonMtextRowSpacingDropDown != null)
            {
                if (m_ribbonMtextRowSpacingDropDown.Items.Count == 7)
                {
                    RibbonMenuItem menuName = m_ribbonMtextRowSpacingDropDown.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                    // Every item's dot is cleared first, the hidden one included, so at most one
                    // dot remains after the lookup below; the cast expects all seven items to be
                    // RibbonMenuItem.
                    for (int i = 0; i < m_ribbonMtextRowSpacingDropDown.Items.Count; i++)
                    {
                        (m_ribbonMtextRowSpacingDropDown.Items[i] as RibbonMenuItem).ImageSource = null;
                    }
                    // When line spacing is not in use, the dots stay cleared and no item is
                    // marked.
                    if (MtextNet.isUseLineSpacing())
                    {
                        double currentLineSpacing = MtextNet.getCurrentLineSpacing();
                        // An exact double comparison maps the spacing to an item: 1.0 to 1, 1.5 to
                        // 2, 2.0 to 3 and 2.5 to 4. Any other value, such as 1.25 or 3.0, leaves
                        // nIndex at -1 and marks nothing, and items 5 and 6 never receive a dot
                        // here.
                        int nIndex = -1;
                        if (currentLineSpacing.Equals(1.0))
                        {
                            nIndex = 1;
                        }
                        else if (currentLineSpacing.Equals(1.5))
                        {
                            nIndex = 2;
                        }
                        else if (currentLineSpacing.Equals(2.0))
                        {
                            nIndex = 3;
                        }
                        else if (currentLineSpacing.Equals(2.5))
                        {
                            nIndex = 4;
                        }
                        if (nIndex > 0)
                        {
                            (m_ribbonMtextRowSpacingDropDown.Items[nIndex] as RibbonMenuItem).ImageSource = m_imageDot;
                        }
                    }
                    // Enablement is set only inside the count check and follows isSimpleMtext, not
                    // the selection.
                    m_ribbonMtextRowSpacingDropDown.IsEnabled = MtextNet.isSimpleMtext();
                }
            }

            // 编号和项目符号
            if (m_ribbonMtextNumberMenu != null)
            {
                // The nine items are used by position: 0 is hidden, 1 to 5 take the dot for the
                // current numbering state, and 6 to 8 each carry an independent on/off dot.
                if (m_ribbonMtextNumberMenu.Items.Count == 9)
                {
                    RibbonMenuItem menuName = m_ribbonMtextNumberMenu.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                    // bNumberingEnabled starts true and is read back from item 8's freshly set
                    // image. If item 8 is not a RibbonMenuItem, numbering counts as enabled and
                    // every other item stays enabled.
                    bool bNumberingEnabled = true;
                    RibbonMenuItem menuItemNumber = m_ribbonMtextNumberMenu.Items[8] as RibbonMenuItem;
                    if (menuItemNumber != null)
                    {
                        menuItemNumber.ImageSource = MtextNet.isNumberingEnabled() ? m_imageDot : null;
                        bNumberingEnabled = (menuItemNumber.ImageSource != null);

                    }
                    // Items 6 and 7 show their own flags but are greyed out whenever numbering is
                    // off.
                    RibbonMenuItem menuAutolist = m_ribbonMtextNumberMenu.Items[6] as RibbonMenuItem;
                    if (menuAutolist != null)
                    {
                        menuAutolist.ImageSource = MtextNet.isAutolistEnabled() ? m_imageDot : null;
                        menuAutolist.IsEnabled = bNumberingEnabled;
                    }
                    RibbonMenuItem menuDetectSpace = m_ribbonMtextNumberMenu.Items[7] as RibbonMenuItem;
                    if (menuDetectSpace != null)
                    {
                        menuDetectSpace.ImageSource = MtextNet.isDetectSpaceEnabled() ? m_imageDot : null;
                        menuDetectSpace.IsEnabled = bNumberingEnabled;
                    }
                    // 进行所有菜单刷新
                    for (int i = 1; i < m_ribbonMtextNumberMenu.Items.Count - 3; i++)
                    {
                        // The loop runs i from 1 to Count minus 4, which is 1 to 5 with nine
                        // items. It resets only the state items, leaving the dots just set on 6, 7
                        // and 8 intact, and enables each according to bNumberingEnabled before one
                        // is marked again below.
                        RibbonMenuItem menuItem = m_ribbonMtextNumberMenu.Items[i] as RibbonMenuItem;
                        if (menuItem != null)
                        {
                            menuItem.ImageSource = null;
                            menuItem.IsEnabled = bNumberingEnabled;
                        }
                    }
                    // A closed state takes priority and dots item 1 without reading the type.
                    // Otherwise the type is read only when isNumberUnless is false; when it is
                    // true, items 1 to 5 all stay undotted.
                    if (MtextNet.isNumberingClosed())
                    {
                        RibbonMenuItem menuClosed = m_ribbonMtextNumberMenu.Items[1] as RibbonMenuItem;
                        if (menuClosed != null)
                        {
                            menuClosed.ImageSource = m_imageDot;
                        }
                    }
                    else if (!MtextNet.isNumberUnless())
                    {
                        // Several types share one item: 0 goes to item 4, 1 or 2 to item 2, 3 to 6
                        // to item 3, and 7 or 8 to item 5. For example, type 5 dots Items[3], and
                        // a type outside 0 to 8 matches no case and leaves no dot.
                        int nNumberType = MtextNet.getNumberType();
                        switch (nNumberType)
                        {
                            case 0: // 无
                                RibbonMenuItem menuNone = m_ribbonMtextNumberMenu.Items[4] as RibbonMenuItem;
                                if (menuNone != null)
                                {
                                    menuNone.ImageSource = m_imageDot;
                                }
                                break;
                            case 1: // 数字
                            case 2: // 字母
                                RibbonMenuItem menuLetter = m_ribbonMtextNumberMenu.Items[2] as RibbonMenuItem;
                                if (menuLetter != null)
                                {
                                    menuLetter.ImageSource = m_imageDot;
                                }
                                break;
                            case 3: // 圈1
                            case 4: // 圈2
                            case 5: // 方括号
                            case 6: // 圆括号
                                RibbonMenuItem menuCircle = m_ribbonMtextNumberMenu.Items[3] as RibbonMenuItem;
                                if (menuCircle != null)
                                {
                                    menuCircle.ImageSource = m_imageDot;
                                }
                                break;
                            case 7: // 点
                            case 8: // 破折号
                                RibbonMenuItem menuPoint = m_ribbonMtextNumberMenu.Items[5] as RibbonMenuItem;
                                if (menuPoint != null)
                                {
                                    menuPoint.ImageSource = m_imageDot;
                                }
                                break;
                        }
                    }
                    // The menu itself follows isSimpleMtext; bNumberingEnabled affects only its
                    // items.
                    m_ribbonMtextNumberMenu.IsEnabled = MtextNet.isSimpleMtext();
                }
            }

            // 分栏
            if (m_ribbonMtextColumnarMenu != null)
            {
                // With four items the index is 3 minus the column type: type 0 picks Items[3],
                // type 1 picks Items[2] and type 2 picks Items[1], so the items sit in reverse
                // order of type. Type 3 would land on the hidden Items[0].
                if (m_ribbonMtextColumnarMenu.Items.Count == 4)
                {
                    RibbonMenuItem menuName = m_ribbonMtextColumnarMenu.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                    int nCount = m_ribbonMtextColumnarMenu.Items.Count;
                    int nColumnType = MtextNet.getColumnType();
                    RibbonMenuItem menuItem = m_ribbonMtextColumnarMenu.Items[nCount - nColumnType - 1] as RibbonMenuItem;
                    // The same hand-off as for the adjust menu: the label comes from the item's
                    // string header, and the large image changes only when the item has one.
                    UpdateHatchSplitButtonCurrentValue(m_ribbonMtextColumnarMenu, menuItem);
                    m_ribbonMtextColumnarMenu.Label = (string)menuItem.Header;
                    if (menuItem.ImageSource != null)
                    {
                        m_ribbonMtextColumnarMenu.LargeImageSource = menuItem.ImageSource;
                    }
                    // The menu stays enabled unless IsForbitColumn reports true.
                    m_ribbonMtextColumnarMenu.IsEnabled = !MtextNet.IsForbitColumn();
                }
            }

            // 格式刷
            if (m_ribbonMtextFormatPasteMenu != null)
            {
                // For the format paste menu and the symbol menu below, only the first item is
                // hidden; no editor state is read.
                if (m_ribbonMtextFormatPasteMenu.Items.Count == 5)
                {
                    RibbonMenuItem menuName = m_ribbonMtextFormatPasteMenu.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                }
            }
            // 全部清除格式
            if (m_ribbonMtextDeleteAllFormatDropDown != null)
            {
                // Unlike the case-conversion menu, this one has its enablement updated only when
                // it holds exactly three items.
                if (m_ribbonMtextDeleteAllFormatDropDown.Items.Count == 3)
                {
                    m_ribbonMtextDeleteAllFormatDropDown.IsEnabled = MtextNet.IsSelected();
                }
            }
            // 符号
            if (m_ribbonMtextSymbolMenu != null)
            {
                if (m_ribbonMtextSymbolMenu.Items.Count == 23)
                {
                    RibbonMenuItem menuName = m_ribbonMtextSymbolMenu.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                }
            }

            // 设置>编辑器
            if (m_ribbonMtextEditorDropDown != null)
            {
                // Items 1 to 5 each show a dot for one independent editor flag; item 6 is not
                // touched here.
                if (m_ribbonMtextEditorDropDown.Items.Count == 7)
                {
                    RibbonMenuItem menuName = m_ribbonMtextEditorDropDown.Items[0] as RibbonMenuItem;
                    if (menuName != null)
                    {
                        menuName.Visibility = Visibility.Collapsed;
                    }
                    RibbonMenuItem menuWYSIWYG = m_ribbonMtextEditorDropDown.Items[1] as RibbonMenuItem;
                    if (menuWYSIWYG != null)
                    {
                        menuWYSIWYG.ImageSource = MtextNet.isShowWYSIWYG() ? m_imageDot : null;
                    }
                    RibbonMenuItem menuToolbar = m_ribbonMtextEditorDropDown.Items[2] as RibbonMenuItem;
                    if (menuToolbar != null)
                    {
                        menuToolbar.ImageSource = MtextNet.isShowToolbar() ? m_imageDot : null;
                    }
                    RibbonMenuItem menuOption = m_ribbonMtextEditorDropDown.Items[3] as RibbonMenuItem;
                    if (menuOption != null)
                    {
                        menuOption.ImageSource = MtextNet.isShowOption() ? m_imageDot : null;
                        // The option item keeps a dot for its own flag but is greyed out whenever
                        // the toolbar flag is off.
                        menuOption.IsEnabled = MtextNet.isShowToolbar();
                    }
                    RibbonMenuItem menuMtextWAI = m_ribbonMtextEditorDropDown.Items[4] as RibbonMenuItem;
                    if (menuMtextWAI != null)
                    {
                        menuMtextWAI.ImageSource = MtextNet.isShowMtextWAI() ? m_imageDot : null;
                    }
                    RibbonMenuItem menuExitWAI = m_ribbonMtextEditorDropDown.Items[5] as RibbonMenuItem;
                    if (menuExitWAI != null)
                    {
                        menuExitWAI.ImageSource = MtextNet.isShowExitWAI() ? m_imageDot : null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets only IsEnabled on plain buttons, each from one or two MtextNet queries. Merging
        /// paragraphs needs both multiple paragraphs and a selection. Restart and continue
        /// numbering both follow isNumberingEnabled, cut and copy follow the selection, and both
        /// indent buttons follow isSimpleMtext.
        /// </summary>
        private void UpdateMtextTabButton()
        {
            // 此段落合并段
            if (m_ribbonMtextMergeParagraphButton != null)
            {
                m_ribbonMtextMergeParagraphButton.IsEnabled = MtextNet.getIsMultipleParagraphs() && MtextNet.IsSelected();
            }
            // 重新编号为1
            if (m_ribbonMtextRestartNumberingButton != null)
            {
                m_ribbonMtextRestartNumberingButton.IsEnabled = MtextNet.isNumberingEnabled();
            }
            // 继续
            if (m_ribbonMtextContinueNumberingButton != null)
            {
                m_ribbonMtextContinueNumberingButton.IsEnabled = MtextNet.isNumberingEnabled();
            }
            // 插入分栏符
            if (m_ribbonMtextInsertColumnBreakButton != null)
            {
                // A column break is allowed for any nonzero column type, the same value that picks
                // the columnar menu item above.
                m_ribbonMtextInsertColumnBreakButton.IsEnabled = (MtextNet.getColumnType() != 0);
            }
            // 撤销
            if (m_ribbonMtextUndoTextButton != null)
            {
                m_ribbonMtextUndoTextButton.IsEnabled = MtextNet.canUndo();
            }
            // 重做
            if (m_ribbonMtextRedoTextButton != null)
            {
                m_ribbonMtextRedoTextButton.IsEnabled = MtextNet.canRedo();
            }
            // 剪切
            if (m_ribbonMtextCutTextButton != null)
            {
                m_ribbonMtextCutTextButton.IsEnabled = MtextNet.IsSelected();
            }
            // 复制
            if (m_ribbonMtextCopyTextButton != null)
            {
                m_ribbonMtextCopyTextButton.IsEnabled = MtextNet.IsSelected();
            }
            // 背景遮罩
            if (m_ribbonMtextBackgroundMaskButton != null)
            {
                m_ribbonMtextBackgroundMaskButton.IsEnabled = MtextNet.isNotDimOrTableType();
            }
            // 减少缩进
            if (m_ribbonMtextDecreaseIndentButton != null)
            {
                m_ribbonMtextDecreaseIndentButton.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 增加缩进
            if (m_ribbonMtextIncreaseIndentButton != null)
            {
                m_ribbonMtextIncreaseIndentButton.IsEnabled = MtextNet.isSimpleMtext();
            }
        }

        /// <summary>
        /// Several toggles pair a flag with an "Unless" query. Bold, for example, is checked only
        /// when isBold is true and isFontBoldUnless is false, so either condition alone leaves it
        /// unchecked.
        /// </summary>
        private void UpdateMtextTabToggleButton()
        {
            // 注释性
            if (m_ribbonMtextAnnotativeToggle != null)
            {
                // The check also requires simple mtext, so for other text the toggle shows as
                // unchecked as well as disabled.
                m_ribbonMtextAnnotativeToggle.IsChecked = (MtextNet.isAnnotative() && MtextNet.isSimpleMtext());
                m_ribbonMtextAnnotativeToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 粗体
            if (m_ribbonMtextBoldToggle != null)
            {
                // Checked and enabled are set first, then both are forced to false when
                // isFontUnless holds or the current font name is reported as SHX. The override
                // must come second, or the first assignments would undo it.
                m_ribbonMtextBoldToggle.IsChecked = (MtextNet.isBold() && !MtextNet.isFontBoldUnless());
                m_ribbonMtextBoldToggle.IsEnabled = true;
                if (MtextNet.isFontUnless() || MtextNet.isFontOfSHX(MtextNet.getFontName()))
                {
                    m_ribbonMtextBoldToggle.IsChecked = false;
                    m_ribbonMtextBoldToggle.IsEnabled = false;
                }
            }
            // 斜体
            if (m_ribbonMtextItalicToggle != null)
            {
                // Italic follows the same two-step pattern as bold, with the same font override.
                m_ribbonMtextItalicToggle.IsChecked = (MtextNet.isItalic() && !MtextNet.isFontItalicUnless());
                m_ribbonMtextItalicToggle.IsEnabled = true;
                if (MtextNet.isFontUnless() || MtextNet.isFontOfSHX(MtextNet.getFontName()))
                {
                    m_ribbonMtextItalicToggle.IsChecked = false;
                    m_ribbonMtextItalicToggle.IsEnabled = false;
                }
            }
            // 堆叠
            if (m_ribbonMtextStackingToggle != null)
            {
                // The toggle is enabled when the selection can be stacked or unstacked.
                m_ribbonMtextStackingToggle.IsEnabled = MtextNet.IsCanStack() || MtextNet.IsCanUnStack();
                // With no sub- or superscript active and text selected, the toggle is unchecked if
                // the text can be stacked and checked if it can be unstacked. It is also unchecked
                // if sub- or superscript is possible, and if none of these hold it keeps its
                // previous state. With no selection it is unchecked.
                if (!MtextNet.isSubscript() && !MtextNet.isSuperscript())
                {
                    if (MtextNet.IsSelected())
                    {
                        if (MtextNet.IsCanStack())
                        {
                            m_ribbonMtextStackingToggle.IsChecked = false;
                        }
                        else if (MtextNet.IsCanUnStack())
                        {
                            m_ribbonMtextStackingToggle.IsChecked = true;
                        }
                        else if (MtextNet.canSuperscriptOrSubscript())
                        {
                            m_ribbonMtextStackingToggle.IsChecked = false;
                        }
                    }
                    else
                    {
                        m_ribbonMtextStackingToggle.IsChecked = false;
                    }
                }
                else
                {
                    // This branch is reached only when one of the two flags is true, so it always
                    // checks the toggle.
                    m_ribbonMtextStackingToggle.IsChecked = MtextNet.isSubscript() || MtextNet.isSuperscript();
                }
            }
            // 上划线
            if (m_ribbonMtextOverlineToggle != null)
            {
                // Overline, underline and strikethrough set only IsChecked, each cleared by its
                // own "Unless" query; their enablement is left as it was.
                m_ribbonMtextOverlineToggle.IsChecked = (MtextNet.isOverlined() && !MtextNet.isOverlinedUnless());
            }
            // 下划线
            if (m_ribbonMtextUnderlineToggle != null)
            {
                m_ribbonMtextUnderlineToggle.IsChecked = (MtextNet.isUnderlined() && !MtextNet.isUnderlinedUnless());
            }
            // 删除线
            if (m_ribbonMtextStrikethroughToggle != null)
            {
                m_ribbonMtextStrikethroughToggle.IsChecked = (MtextNet.isStrikeThough() && !MtextNet.isStrikeThroughUnless());
            }
            // 上标
            if (m_ribbonMtextSuperscriptToggle != null)
            {
                // Superscript and subscript share the same enablement, and each shows its own flag
                // even while disabled.
                m_ribbonMtextSuperscriptToggle.IsEnabled = MtextNet.canSuperscriptOrSubscript();
                m_ribbonMtextSuperscriptToggle.IsChecked = MtextNet.isSuperscript();
            }
            // 下标
            if (m_ribbonMtextSubscriptToggle != null)
            {
                m_ribbonMtextSubscriptToggle.IsEnabled = MtextNet.canSuperscriptOrSubscript();
                m_ribbonMtextSubscriptToggle.IsChecked = MtextNet.isSubscript();
            }
            // 左对齐
            if (m_ribbonMtextAlignLeftToggle != null)
            {
                // getAlignType values 1 to 5 check the left, center, right, justify and distribute
                // toggles in that order, so at most one is checked. Any other value, or a true
                // isParagraphIndentUnless, leaves all five unchecked; all five are enabled only
                // for simple mtext.
                m_ribbonMtextAlignLeftToggle.IsChecked = (1 == MtextNet.getAlignType() && !MtextNet.isParagraphIndentUnless());
                m_ribbonMtextAlignLeftToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 居中对齐
            if (m_ribbonMtextAlignCenterToggle != null)
            {
                m_ribbonMtextAlignCenterToggle.IsChecked = (2 == MtextNet.getAlignType() && !MtextNet.isParagraphIndentUnless());
                m_ribbonMtextAlignCenterToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 右对齐
            if (m_ribbonMtextAlignRightToggle != null)
            {
                m_ribbonMtextAlignRightToggle.IsChecked = (3 == MtextNet.getAlignType() && !MtextNet.isParagraphIndentUnless());
                m_ribbonMtextAlignRightToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 对正
            if (m_ribbonMtextAlignJustifyToggle != null)
            {
                m_ribbonMtextAlignJustifyToggle.IsChecked = (4 == MtextNet.getAlignType() && !MtextNet.isParagraphIndentUnless());
                m_ribbonMtextAlignJustifyToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 分散对齐
            if (m_ribbonMtextAlignDistributeToggle != null)
            {
                m_ribbonMtextAlignDistributeToggle.IsChecked = (5 == MtextNet.getAlignType() && !MtextNet.isParagraphIndentUnless());
                m_ribbonMtextAlignDistributeToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
            // 格式刷
            if (m_ribbonMtextFormatBrushToggle != null)
            {
                // Format brush, spelling check and auto caps set only IsChecked from one query
                // each; their enablement is never changed here.
                m_ribbonMtextFormatBrushToggle.IsChecked = MtextNet.isMatching();
            }
            // 拼写检查
            if (m_ribbonMtextSpellExamineToggle != null)
            {
                m_ribbonMtextSpellExamineToggle.IsChecked = MtextNet.GetSpellingCheckOn();
            }
            // 始终大写
            if (m_ribbonMtextAutoCapsToggle != null)
            {
                m_ribbonMtextAutoCapsToggle.IsChecked = MtextNet.getAutoCaps();
            }
            // 标尺
            if (m_ribbonMtextRulerToggle != null)
            {
                // The ruler follows the annotative pattern: it is unchecked and disabled unless
                // the text is simple mtext.
                m_ribbonMtextRulerToggle.IsChecked = MtextNet.getRulerStatus() && MtextNet.isSimpleMtext();
                m_ribbonMtextRulerToggle.IsEnabled = MtextNet.isSimpleMtext();
            }
        }
    }
}
