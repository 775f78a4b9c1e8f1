/*
 * Turns ribbon element identifiers into command objects for this ribbon element factory, and
 * prepares related ribbon data. GetElementCommand(string, Database) compares the element ID
 * against known hatch, point-cloud, underlay and multiline-text control names and hands the
 * matching internal command ID to the two-argument overload. Anything left unresolved goes to the
 * one-argument overload. GetDialogboxLauncherCommandID rewrites a launcher's command ID from its
 * parent tab and its own name. The other helpers build a tooltip-only command from a CUI item and
 * turn a split button into a plain RibbonButton with the same settings.
 */
using System;

using ZwRb = ZwRibbonBase;
using ZcRi = RalreLix;
using System.Windows;
using System.Windows.Input;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using ZScg = EvnoTec.ZaldeLix.Colors;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : ZwRb.IRibbonElementFactory
    {
        /// <summary>
        /// Runs a single if/else-if chain, so only the first branch that matches is taken. The ==
        /// comparison on strings is exact and case-sensitive, so "zwhatchpickpointsbutton" matches
        /// nothing here. The hatch and underlay controls accept both the Zw and the Ac form of each
        /// name, while the point-cloud and multiline-text controls accept only the Zw form. A null
        /// strId matches no branch and falls through to the one-argument overload.
        /// </summary>
        public ZwRb.ICommand GetElementCommand(string strId, Database db)
        {
            // Starting at null matters, because the check before the return treats null as "not
            // resolved here" and then asks the one-argument overload.
            ZwRb.ICommand res = null;
            // Example: both "ZwHatchPickPointsButton" and "AcHatchPickPointsButton" reach this
            // branch and ask for "ID_HATCH_PICKPOINTS", so the two naming schemes share one
            // command.
            if (strId == "ZwHatchPickPointsButton" || strId == "AcHatchPickPointsButton")//添加拾取内部点
            {
                res = GetElementCommand(db, "ID_HATCH_PICKPOINTS");             
            }          
            else if (strId == "ZwHatchSelectObjectsButton" || strId == "AcHatchSelectObjectsButton")//添加选择边界对象
            {
                res = GetElementCommand(db, "ID_HATCH_SELECTOBJECTS");    
            }            
            else if (strId == "ZwHatchRemoveBoundariesButton" || strId == "AcHatchRemoveBoundariesButton")//添加删除边界对象
            {
                res = GetElementCommand(db, "ID_HATCH_REMOVEBOUNDARIES");
            }            
            else if (strId == "ZwHatchRecreateBoundariesButton" || strId == "AcHatchRecreateBoundariesButton")//添加重新创建边界对象
            {
                res = GetElementCommand(db, "ID_HATCH_RECREATEBOUNDARIES");                
            }           
            else if (strId == "ZwHatchRelativeToPaperSpaceButton" || strId == "AcHatchRelativeToPaperSpaceButton")//添加视口内生成
            {
                res = GetElementCommand(db, "ID_HATCH_RELATIVETOPAPERSPACE");
            }            
            else if (strId == "ZwHatchSetOriginButton" || strId == "AcHatchSetOriginButton")//添加设置原点
            {
                res = GetElementCommand(db, "ID_HATCH_SETORIGIN");                
            }            
            else if (strId == "ZwHatchSeparateButton" || strId == "AcHatchSeparateButton")
            {
                res = GetElementCommand(db, "ID_HATCH_SEPARATE");
            }            
            else if (strId == "ZwHatchGradientColorStateToggle1" || strId == "AcHatchGradientColorStateToggle1")
            {
                // Because the match is exact, "ZwHatchGradientColorStateToggle1" and
                // "ZwHatchGradientColorStateToggle" never collide, whatever order their branches
                // are in.
                res = GetElementCommand(db, "ID_HATCH_GRADIENTCOLORSTATETOGGLE1");
            }            
            else if (strId == "ZwHatchGradientColorStateToggle" || strId == "AcHatchGradientColorStateToggle")
            {
                res = GetElementCommand(db, "ID_HATCH_GRADIENTCOLORSTATETOGGLE");
            }            
            else if (strId == "ZwHatchRelativeToPaperSpaceToggle" || strId == "AcHatchRelativeToPaperSpaceToggle")
            {
                res = GetElementCommand(db, "ID_HATCH_RELATIVETOPAPERSPACETOGGLE");
            }           
            else if (strId == "ZwHatchUserDefinedDoubleToggle" || strId == "AcHatchUserDefinedDoubleToggle")
            {
                // The command ID here does not simply copy the element name; it drops the TOGGLE
                // suffix. New entries must use the exact command ID string, not one built from the
                // element name.
                res = GetElementCommand(db, "ID_HATCH_USERDEFINEDDOUBLE");
            }          
            else if (strId == "ZwHatchGradientShiftToggle" || strId == "AcHatchGradientShiftToggle")
            {
                res = GetElementCommand(db, "ID_HATCH_GRADIENTSHIFTTOGGLE");
            }            
            else if (strId == "ZwHatchAssociativeToggle" || strId == "AcHatchAssociativeToggle")
            {
                res = GetElementCommand(db, "ID_HATCH_ASSOCIATIVETOGGLE");
            }            
            else if (strId == "ZwHatchAnnotativeToggle" || strId == "AcHatchAnnotativeToggle")
            {
                res = GetElementCommand(db, "ID_HATCH_ANNOTATIVETOGGLE");
            }            
            else if (strId == "ZwHatchSeparateToggle" || strId == "AcHatchSeparateToggle")
            {
                res = GetElementCommand(db, "ID_HATCH_SEPARATETOGGLE");
            }

            //ComboBox
            else if (strId == "ZwHatchTypeCombo" || strId == "AcHatchTypeCombo")
            {
                // Combo boxes are resolved the same way. The element ID only chooses the command
                // ID, and the overload builds the command itself.
                res = GetElementCommand(db, "ID_HATCH_TYPE");
            }
            else if (strId == "ZwHatchPatternColorCombo" || strId == "AcHatchPatternColorCombo")
            {
                res = GetElementCommand(db, "ID_HATCH_PATTERNCOLOR");
            }
            else if (strId == "ZwHatchPatternBGColorCombo" || strId == "AcHatchPatternBGColorCombo")
            {
                res = GetElementCommand(db, "ID_HATCH_PATTERNBGCOLOR");
            }
            else if (strId == "ZwHatchGradientColor1Combo" || strId == "AcHatchGradientColor1Combo")
            {
                res = GetElementCommand(db, "ID_HATCH_GRADIENTCOLOR1");
            }
            else if (strId == "ZwHatchGradientColor2Combo" || strId == "AcHatchGradientColor2Combo")
            {
                res = GetElementCommand(db, "ID_HATCH_GRADIENTCOLOR2");
            }

            else if (strId == "ZwHatchTransparencySlider" || strId == "AcHatchTransparencySlider")//滑块
            {
                // Sliders and spinners follow the same mapping. Each one gets its own command ID,
                // even where two controls edit related values such as the pattern angle and the
                // user angle.
                res = GetElementCommand(db, "ID_HATCH_TRANSPARENCYSLIDER");
            }           
            else if (strId == "ZwHatchPatternAngleSlider" || strId == "AcHatchPatternAngleSlider")//填充角度
            {
                res = GetElementCommand(db, "ID_HATCH_PATTERNANGLESLIDER");
            }           
            else if (strId == "ZwHatchUserAngleSlider" || strId == "AcHatchUserAngleSlider")
            {
                res = GetElementCommand(db, "ID_HATCH_USERANGLESLIDER");
            }            
            else if (strId == "ZwHatchGradientAngleSlider" || strId == "AcHatchGradientAngleSlider")
            {
                res = GetElementCommand(db, "ID_HATCH_GRADIENTANGLESLIDER");
            }            
            else if (strId == "ZwHatchScaleSpinner" || strId == "AcHatchScaleSpinner")
            {
                res = GetElementCommand(db, "ID_HATCH_SCALESPINNER");
            }
            else if(strId == "ZwHatchSpaceSpinner" || strId == "AcHatchSpaceSpinner")
            {
                res = GetElementCommand(db, "ID_HATCH_SPACESPINNER");
            }
            else if (strId == "ZwHatchGradientTintSlider" || strId == "AcHatchGradientTintSlider" )
            {
                res = GetElementCommand(db, "ID_HATCH_GRADIENTTINTSLIDER");
            }

            else if (strId == "ZwHatchLayerCombo" || strId == "AcHatchLayerCombo")
            {
                // The layer combo is the last hatch entry that accepts both the Zw and the Ac
                // form.
                res = GetElementCommand(db, "ID_HATCH_LAYER");
            }
            //红云创建
            else if (strId == "ZwCompareCloudColorButton")
            {
                // Only the Zw-prefixed name is recognised for this button. An Ac form falls
                // through to the one-argument overload.
                res = GetElementCommand(db, "ID_FCMP_Revcloud");
            }

            /*--begin  点云属性面板相关命令 -------------------*/
            else if ("ZwPointCloudLODSlider" == strId)
            {
                // The point-cloud slider element IDs map to command IDs named as spinners. The
                // constant-first comparison behaves the same as the strId-first form used above.
                res = GetElementCommand(db, "ID_PCEX_LODSpinner");
            }
            else if ("ZwPointCloudPointSizeSlider" == strId)
            {
                res = GetElementCommand(db, "ID_PCEX_PointSizeSpinner");
            }
            else if ("ZwPointCloudVisibleToggleButton" == strId)
            {
                res = GetElementCommand(db, "ID_PCEX_VISIBLETOGGLEBUTTON");
            }
            else if ("ZwPointCloudTransparencySlider" == strId)
            {
                // Like the other point-cloud entries, this accepts only the Zw-prefixed name.
                res = GetElementCommand(db, "ID_PCEX_TRANSPARENCYSPINNER");
            }
            else if ("ZwPointCloudCropStateCombo" == strId)
            {
                res = GetElementCommand(db, "ID_PCEX_CropStateCombo");
            }
            else if ("ZwPointCloudCropShowHideToggleButton" == strId)
            {
                // The crop show/hide and crop-invert toggles each get their own command ID,
                // separate from the visibility toggle above.
                res = GetElementCommand(db, "ID_PCEX_CropShowHide");
            }
            else if ("ZwPointCloudCropInverToggleButton" == strId)
            {
                res = GetElementCommand(db, "ID_PCEX_CropInver");
            }
            else if ("ZwPointCloudManagerToggleButton" == strId)
            {
                res = GetElementCommand(db, "ID_PCEX_ManagerToggleButton");
            }
            /*--end   点云属性面板相关命令-------------------*/

          

            // dgn编辑器
            else if ("ZwDgnUnderlayContrastSlider" == strId || "AcDgnUnderlayContrastSlider" == strId
                || "ZwPdfUnderlayContrastSlider" == strId || "AcPdfUnderlayContrastSlider" == strId
                || "ZwDwfUnderlayContrastSlider" == strId || "AcDwfUnderlayContrastSlider" == strId)
                res = GetElementCommand(db, "ID_DGN_CONTRASTSLIDER");
            else if("ZwDgnUnderlayFadeSlider" == strId || "AcDgnUnderlayFadeSlider" == strId
                || "ZwPdfUnderlayFadeSlider" == strId || "AcPdfUnderlayFadeSlider" == strId
                || "ZwDwfUnderlayFadeSlider" == strId || "AcDwfUnderlayFadeSlider" == strId)
                res = GetElementCommand(db, "ID_DGN_FADESLIDER");
            else if("ZwDgnUnderlayMonochromeToggleButton" == strId || "AcDgnUnderlayMonochromeToggleButton" == strId
                || "ZwPdfUnderlayMonochromeToggleButton" == strId || "AcPdfUnderlayMonochromeToggleButton" == strId
                || "ZwDwfUnderlayMonochromeToggleButton" == strId || "AcDwfUnderlayMonochromeToggleButton" == strId)
                res = GetElementCommand(db, "ID_DGN_GRAYDISPLAYTOGGLE");
            else if("ZwDgnUnderlayShowToggleButton" == strId || "AcDgnUnderlayShowToggleButton" == strId)
                res = GetElementCommand(db, "ID_DGN_SHOWUNDERLAYTOGGLE");
            else if ("ZwDgnUnderlayOsnapToggleButton" == strId || "AcDgnUnderlayOsnapToggleButton" == strId)
                res = GetElementCommand(db, "ID_DGNOSNAP");
            /***** 多行文字编辑器 ******/
            else if ("ZwMtextAnnotativeToggle" == strId) // 切换文字注释性
                res = GetElementCommand(db, "ID_MTEXT_ANNOTATIVE");
            else if ("ZwMtextBackgroundMaskButton" == strId) // 文字背景遮挡
                res = GetElementCommand(db, "ID_MTEXT_BACKGROUNDMASK");
            else if ("ZwMtextBoldToggle" == strId) // 粗体
                res = GetElementCommand(db, "ID_MTEXT_BOLD");
            else if ("ZwMtextObliqueToggle" == strId) // 斜体
                res = GetElementCommand(db, "ID_MTEXT_OBLIQUE");
            else if ("ZwMtextStackingToggle" == strId) // 文字堆叠
                res = GetElementCommand(db, "ID_MTEXT_STACKING");
            else if ("ZwMtextOverscribeToggle" == strId) // 文字上划线
                res = GetElementCommand(db, "ID_MTEXT_OVERSCRIBE");
            else if ("ZwMtextUnderlineToggle" == strId) // 文字下划线
                res = GetElementCommand(db, "ID_MTEXT_UNDERLINE");
            else if ("ZwMtextStrikethroughToggle" == strId) // 文字删除线
                res = GetElementCommand(db, "ID_MTEXT_STRIKETHROUGH");
            else if ("ZwMtextSuperscriptToggle" == strId) // 上标文字
                res = GetElementCommand(db, "ID_MTEXT_SUPERSCRIPT");
            else if ("ZwMtextSubscriptToggle" == strId) // 下标文字
                res = GetElementCommand(db, "ID_MTEXT_SUBSCRIPTBUTTON");
            // 下拉滑块控件
            else if (strId == ("ZwMtextObliqueScaleSpinner"))
            {//倾斜角度
                // The multiline-text spinner controls map to their own command IDs. The
                // parenthesised string literal is an ordinary exact comparison.
                res = GetElementCommand(db, "ID_MTEXT_OBLIQUESCALESPINNER");
            }
            else if (strId == ("ZwMtextTrackingSpinner"))
            {//字体间距
                res = GetElementCommand(db, "ID_MTEXT_TRACKINGSPINNER");
            }
            else if (strId == ("ZwMtextWidthRatioSpinner"))
            {//宽度比例
                res = GetElementCommand(db, "ID_MTEXT_WIDTHRATIOSPINNER");
            }
            // 下拉列表控件
            else if (strId == ("ZwMtextFontStyleCombo"))
            {//文字样式 
                // The font-style, colour and size combos each resolve to a separate command ID.
                res = GetElementCommand(db, "ID_MTEXT_FONTSTYLE");
            }
            else if (strId == ("ZwMtextFontColorCombo"))
            {//字体颜色 
                res = GetElementCommand(db, "ID_MTEXT_FONTCOLOR");
            }
            else if (strId == ("ZwMtextFontSizeCombo"))
            {//字体大小 
                // From here on, the multiline-text branches have no braces. Each one assigns res
                // and nothing else, so new entries can follow either form.
                res = GetElementCommand(db, "ID_MTEXT_FONTSIZE");
            }
            else if ("ZwMtextMergeParagraphButton" == strId) // 合并段落
                res = GetElementCommand(db, "ID_MTEXT_MERGEPARAGRAPH");
            // 段落和对齐菜单
            else if ("ZwMtextAlignLeftToggle" == strId) // 左对齐
                res = GetElementCommand(db, "ID_MTEXT_ALIGNLEFT");
            else if ("ZwMtextAlignCenterToggle" == strId) // 居中
                res = GetElementCommand(db, "ID_MTEXT_ALIGNCENTER");
            else if ("ZwMtextAlignRightToggle" == strId) // 右对齐
                res = GetElementCommand(db, "ID_MTEXT_ALIGNRIGHT");
            else if ("ZwMtextAlignDistributeToggle" == strId) // 对正
                res = GetElementCommand(db, "ID_MTEXT_ALIGNDISTRIBUTE");
            else if ("ZwMtextAlignJustifyToggle" == strId) // 两端对齐
                res = GetElementCommand(db, "ID_MTEXT_ALIGNJUSTIFY");
            else if ("ZwMtextCaseCombo" == strId) // 英文字母大小写切换
                res = GetElementCommand(db, "ID_MTEXT_CASE");
            // 项目符号和列表菜单
            else if ("ZwMtextRestartNumberingButton" == strId) // 重新启动编号
                res = GetElementCommand(db, "ID_MTEXT_RESTARTNUMBERING");
            else if ("ZwMtextContinueNumberingButton" == strId) // 继续编号
                res = GetElementCommand(db, "ID_MTEXT_CONTINUENUMBERING");
            // 多行文字编辑器菜单栏位
            else if ("ZwMtextHeightModeCombo" == strId) // 高度模式
                res = GetElementCommand(db, "ID_MTEXT_HEIGHTMODE");
            else if ("ZwMtextColumnSpinner" == strId) // 栏数
                res = GetElementCommand(db, "ID_MTEXT_COLUMNNUMBER");
            else if ("ZwMtextInsertColumnBreakButton" == strId) // 插入分栏符
                res = GetElementCommand(db, "ID_MTEXT_INSERTCOLUMNBREAK");
            else if ("ZwMtextFormatBrushToggle" == strId) // 格式刷
                res = GetElementCommand(db, "ID_MTEXT_FORMATBRUSH");
            else if ("ZwMtextCopyTextButton" == strId) // 复制文本
                res = GetElementCommand(db, "ID_MTEXT_COPYTEXT");
            else if ("ZwMtextCutTextButton" == strId) // 剪切文本
                res = GetElementCommand(db, "ID_MTEXT_CUTTEXT");
            else if ("ZwMtextUndoTextButton" == strId) // 撤销文本
                res = GetElementCommand(db, "ID_MTEXT_RECALLTEXT");
            else if ("ZwMtextRedoTextButton" == strId) // 重做文本
                res = GetElementCommand(db, "ID_MTEXT_REDOTEXT");
            else if ("ZwMtextSpellExamineToggle" == strId) // 拼写检查
                res = GetElementCommand(db, "ID_MTEXT_SPELLEXAMINE");
            else if ("ZwMtextEditDictionaryButton" == strId) // 词典库
                res = GetElementCommand(db, "ID_MTEXT_EDITDICTIONARY");
            else if ("ZwMtextAutoCapsToggle" == strId) // 所有大写
                res = GetElementCommand(db, "ID_MTEXT_ALLUPPERCASE");
            else if ("ZwMtextInsertFieldButton" == strId) // 插入字段
                res = GetElementCommand(db, "ID_MTEXT_FIELD");
            else if ("ZwMtextInsertTextButton" == strId)
                res = GetElementCommand(db, "ID_MTEXT_TEXT");
            else if (strId == "ZwMtextFindAndReplaceButton") // 查找和替换
            {
                // The find-and-replace button is the only braced entry in this group. It behaves
                // the same as the unbraced ones around it.
                res = GetElementCommand(db, "ID_MTEXT_FINDANDREPLACE");
            }
            else if ("ZwMtextRulerToggle" == strId) // 标尺
                res = GetElementCommand(db, "ID_MTEXT_RULER");
            else if ("ZwMtextTransparencyCombo" == strId) // 边框的不透明度
                res = GetElementCommand(db, "ID_MTEXT_TRANSPARENCY");
            else if ("ZwMtextTextOKButton" == strId) // 文字编辑器确定
                res = GetElementCommand(db, "ID_MTEXT_CREATE_PANEL_CLOSE");
            else if ("ZwMtextDecreaseIndentButton" == strId)
                res = GetElementCommand(db, "ID_MTEXT_DECREASEINDENT");
            else if ("ZwMtextIncreaseIndentButton" == strId)
                res = GetElementCommand(db, "ID_MTEXT_INCREASEINDENT");
            /****  多行文字编辑器结束  *****/

            if (res == null)
            {
                // 根据标识id获取接口
                res = GetElementCommand(strId);
            }

            // The result is either the command built from a matched internal ID or whatever the
            // one-argument overload returned for the raw element ID.
            return res;
        }

        /// <summary>
        /// Returns null when either argument is null. Otherwise it starts from data.CommandID and
        /// rewrites it only when CommandType equals "RibbonCommand", ignoring case. Any other
        /// command type gets its CommandID back unchanged. Example: CommandID "zwmtextcolumndialog"
        /// with CommandType "ribboncommand" is not on a hatch tab, so it becomes
        /// "ID_MTEXT_COLUMN_DIALOGBOXLAUNCHER".
        /// </summary>
        protected string GetDialogboxLauncherCommandID(DialogBoxLauncher data, ZwRb.IWPFElement parentElm)
        {
            if (data == null || parentElm == null)
                return null;

            string strId = data.CommandID;
            if (String.Compare(data.CommandType, "RibbonCommand", true) == 0)
            {
                // The "as" cast gives null when the parent element is not a ribbon tab source, and
                // then the tab-based rewrite is skipped.
                ZcRi.ZwRibbonTabSource tabSource = parentElm.Parent as ZcRi.ZwRibbonTabSource;
                if (tabSource != null)
                {
                    // The switch on the tab UID is case-sensitive. A launcher on any other tab
                    // keeps its CommandID here.
                    switch (tabSource.UID)
                    {
                        case "ID_HatchCreate":
                            // On the hatch-creation tab, the tab alone decides the launcher ID,
                            // whatever CommandID the launcher carried.
                            strId = "ID_HATCH_CREATE_DIALOGBOXLAUNCHER";
                            break;
                        case "ID_HatchSelected":
                            strId = "ID_HATCH_EDITOR_DIALOGBOXLAUNCHER";
                            break;
                    }
                }

                // This check runs after the tab rewrite, so a launcher already mapped to a hatch
                // ID no longer matches any multiline-text name. String.Compare with ignoreCase
                // true also works for a null strId: it returns a non-zero value rather than
                // throwing.
                if (0 == String.Compare(strId, "ZwMtextParagraphDialog", true))
                {
                    strId = "ID_MTEXT_PARAGRAPH_DIALOGBOXLAUNCHER";
                }
                else if (0 == String.Compare(strId, "ZwMtextColumnDialog", true))
                {
                    strId = "ID_MTEXT_COLUMN_DIALOGBOXLAUNCHER";
                }
                else if (0 == String.Compare(strId, "ZwMtextSpellCheckSettingDialog", true))
                {
                    strId = "ID_MTEXT_SPELLCHECKSETTING_DIALOGBOXLAUNCHER";
                }
            }

            // The ID returned is the rewritten one, or the original CommandID when no rule
            // applied.
            return strId;
        }

        /// <summary>
        /// Builds a new ZwCommand on each call. It sets only a tooltip, whose title is the CUI
        /// item's Text, and a help string from DescriptionEx. Because cuiObj is used without a
        /// check, a null argument throws NullReferenceException.
        /// </summary>
        public ZwRb.ICommand GetElementCommand(ItemCuiObject cuiObj)
        {
            // A fresh command on each call means callers never share the tooltip object between
            // elements.
            ZwRb.ZwCommand zwCommand = new ZwRb.ZwCommand();
            zwCommand.Tooltip = new ZcRi.ZwTooltip();
            zwCommand.Tooltip.Title = cuiObj.Text;
            zwCommand.HelpString = cuiObj.DescriptionEx;
            return zwCommand;
        }

        /// <summary>
        /// Returns null for a null split button. Otherwise it makes a standalone RibbonButton that
        /// copies the split button's identity, appearance, state and command wiring, so the button
        /// looks and acts like the split button it comes from.
        /// </summary>
        protected RibbonButton generateRibbonButton(RibbonSplitButton splitButton)
        {
            if (splitButton == null)
                return null;
            // The new button is built against the split button's Database, so it belongs to the
            // same drawing context.
            RibbonButton btn = new RibbonButton(splitButton.Database);
            // Keeping the same UID lets lookups by UID, such as the tab-based launcher mapping,
            // treat the new button like the split button.
            btn.UID = splitButton.UID;
            btn.ShowImage = splitButton.ShowImage;
            btn.ShowText = splitButton.ShowText;
            btn.Size = splitButton.Size;
            btn.DescriptionEx = splitButton.DescriptionEx;
            btn.GroupNameEx = splitButton.GroupNameEx;
            btn.ImageEx = splitButton.ImageEx;
            btn.LargeImageEx = splitButton.LargeImageEx;
            btn.IsEnabled = splitButton.IsEnabled;
            btn.IsVisible = splitButton.IsVisible;
            btn.KeyTip = splitButton.KeyTip;
            btn.TagEx = splitButton.TagEx;
            btn.NameEx = splitButton.NameEx;
            btn.Text = splitButton.Text;
            btn.IsToolTipEnabled = splitButton.IsToolTipEnabled;
            // IsInitialized is copied along with the display properties, so the new button reports
            // the same initialisation state as its source.
            btn.IsInitialized = splitButton.IsInitialized;

            // Carrying over the checkable, checked and active flags keeps a toggle-style split
            // button showing the same state after the conversion.
            btn.IsCheckable = splitButton.IsCheckable;
            btn.IsChecked = splitButton.IsChecked;
            btn.IsActive = splitButton.IsActive;
            // The handler and parameter come from the split button, so clicking the new button
            // starts the same command with the same argument.
            btn.CommandHandler = splitButton.CommandHandler;
            btn.CommandParameter = splitButton.CommandParameter;

            // Button style and orientation are copied last among the properties, so the layout
            // matches the split button's.
            btn.ButtonStyle = splitButton.ButtonStyle;
            btn.Orientation = splitButton.Orientation;

            // The tag is copied through setTag/getTag as well as through TagEx above, so both tag
            // paths carry over.
            btn.setTag(splitButton.getTag());

            // The split button itself is left unchanged, and the caller gets the new button.
            return btn;
        }
    }

}
