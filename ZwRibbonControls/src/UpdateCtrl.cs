/*
 * Static refresh routines that copy drawing state into ribbon controls. They cover file-compare
 * switches, colors and drawing labels read from FCMP system variables, compare-settings values,
 * and associative array toggles read through ZwNetBase.GetAssocArrayPropertity. Each method that
 * takes a control first returns when that control is null or not Visible, so hidden controls keep
 * old values until they are refreshed again. The methods share no state and can be called in any
 * order. The last three take no control and only broadcast messages through ZwWpfHelp.m_MsgCenter,
 * so the refresh happens in whatever handles those messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;

using EvnoTec.ZaldeLix.Colors;
using EvnoTec.Controls.ZwRibbon;
using EvnoTec.ZaldeLix.DatabaseServices;

using ZwRibbonBase;
using ZwRibbonSupport;

namespace ZwRibbonControls
{
    public class UpdateCtrl
    {
        #region 图像比对Tab界面数据更新

        //更新绘图次序ToggleButton
        public static void UpdateDrawOrderToggleButton(RibbonToggleButton ribbonToggleButtonDrawOrder)
        {
            if (ribbonToggleButtonDrawOrder == null || ribbonToggleButtonDrawOrder.Visibility != Visibility.Visible)
            {
                return;
            }

            // The large image is reset to its non-hover draw-order bitmap before the enable check,
            // so it is refreshed even when the button ends up disabled.
            ribbonToggleButtonDrawOrder.LargeImageSource = ZwNetBase.getBitmapImageForDrawOrder(false);
            int nDWG1 = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOW1"));
            int nDWG2 = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOW2"));
            // Draw order only applies while both compared drawings are shown. For example,
            // FCMPSHOW1 = 1 and FCMPSHOW2 = 0 disables the button.
            if (nDWG1 == 0 || nDWG2 == 0)
            {
                ribbonToggleButtonDrawOrder.IsEnabled = false;
                return;
            }
            ribbonToggleButtonDrawOrder.IsEnabled = true;
        }

        //获取可比较的图纸信息
        public static void UpdateDWGLabelControl(ZwLabelControl zwDWGLabel, bool bFirstDrawingInfo, bool bIsNameLabel)
        {
            if (zwDWGLabel == null || zwDWGLabel.Visibility != Visibility.Visible)
            {
                return;
            }

            string strDWG = null;
            string strTips = null;

            List<string> sDrawingInfoList = ZwNetBase.getFCmpDrawingInfo(bFirstDrawingInfo);
            // The list is expected to hold the drawing name followed by three detail strings. Any
            // other count leaves both label and tooltip unchanged.
            if (sDrawingInfoList.Count != 4)
            {
                return;
            }

            // Only name labels get their text replaced, but the tooltip below is refreshed for
            // every label.
            if (bIsNameLabel)
            {
                zwDWGLabel.Text = sDrawingInfoList[0];
            }
            
            strDWG = sDrawingInfoList[0];
            // Each detail is prefixed by a localized caption and separated from the next by a
            // blank line, giving five tooltip lines in all.
            strTips = RibbonControlResUtil.GetString("ID_RB4293") + sDrawingInfoList[1] + "\r\n";
            strTips += "\r\n";
            strTips += RibbonControlResUtil.GetString("ID_RB4294") + sDrawingInfoList[2] + "\r\n";
            strTips += "\r\n";
            strTips += RibbonControlResUtil.GetString("ID_RB4295") + sDrawingInfoList[3];

            // The tooltip is updated in place through its DataContext. A label without a ToolTip,
            // or whose DataContext is not an IWPFToolTip, is left as it is.
            if (strDWG != null && strTips != null && zwDWGLabel.ToolTip != null)
            {
                IWPFToolTip toolTip = null;
                ToolTip tooltip = zwDWGLabel.ToolTip as ToolTip;
                if (tooltip != null && tooltip.DataContext != null)
                {
                    toolTip = tooltip.DataContext as IWPFToolTip;
                }

                if (toolTip != null)
                {
                    toolTip.Title = strDWG;
                    toolTip.Text = strTips;
                }
            }
        }

        //更新新增图元颜色
        public static void UpdateDWGColorRibbonButton(RibbonButton ribbonButtonDWGColor, RibbonToggleButton ribbonToggleButtonDrawOrder, string strDWGColorName)
        {
            if (ribbonButtonDWGColor == null || ribbonButtonDWGColor.Visibility != Visibility.Visible)
            {
                return;
            }

            // The draw-order button is required as well because its large image is rebuilt after
            // the color changes. If it is hidden, the color button is not updated either.
            if (ribbonToggleButtonDrawOrder == null || ribbonToggleButtonDrawOrder.Visibility != Visibility.Visible)
            {
                return;
            }

            if (string.IsNullOrEmpty(strDWGColorName))
            {
                return;
            }

            // strDWGColorName names the system variable that holds the color. A null color changes
            // neither button.
            EvnoTec.ZaldeLix.Colors.Color color = ZwNetBase.getZcCmColorFromSysVar(strDWGColorName);
            if (null != color)
            {
                ribbonButtonDWGColor.SmallImageSource = ZwNetBase.getBitmapImage(color);

                // The rebuilt draw-order image keeps the button's current hover state instead of
                // resetting it to the non-hover form.
                ribbonToggleButtonDrawOrder.LargeImageSource = ZwNetBase.getBitmapImageForDrawOrder(ribbonToggleButtonDrawOrder.IsMouseOver);
            }
        }

        //更新云线颜色
        public static void UpdateCompareRevColorRibbonButton(RibbonButton ribbonBtn)
        {
            if (ribbonBtn == null || ribbonBtn.Visibility != Visibility.Visible)
            {
                return;
            }

            EvnoTec.ZaldeLix.Colors.Color color = ZwNetBase.getCompareRevCloudZcCmColor();
            if (null != color)
            {
                // Hover and pressed state are passed in so the rebuilt large image matches how the
                // button currently looks.
                ribbonBtn.LargeImageSource = ZwNetBase.getBitmapLargeImage(color, ribbonBtn.IsMouseOver, ribbonBtn.IsPressed);
            }
        }

        //更新DWG1,DWG2开关
        public static void UpdateDWGOnRibbonButton(RibbonButton ribbonButtonDWG2On, RibbonButton ribbonButtonDWG1On, RibbonToggleButton ribbonToggleButtonDrawOrder)
        {
            // All three controls must be present and visible; if any one fails, none of them is
            // updated.
            if (ribbonButtonDWG2On == null || ribbonButtonDWG2On.Visibility != Visibility.Visible)
            {
                return;
            }

            if (ribbonButtonDWG1On == null || ribbonButtonDWG1On.Visibility != Visibility.Visible)
            {
                return;
            }

            if (ribbonToggleButtonDrawOrder == null || ribbonToggleButtonDrawOrder.Visibility != Visibility.Visible)
            {
                return;
            }

            int nDWG1 = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOW1"));
            int nDWG2 = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOW2"));
            // Both icons are loaded once as 16x16 bitmaps and shared between the two switch
            // buttons.
            ImageSource sourceOn = RibbonControlResUtil.GetImageSource("ZWRC_FCMP_SWITCH_ON", EnumResourceType.BitMap, new System.Drawing.Size(16, 16));
            ImageSource sourceOff = RibbonControlResUtil.GetImageSource("ZWRC_FCMP_SWITCH_OFF", EnumResourceType.BitMap, new System.Drawing.Size(16, 16));
            
            // Only the value 1 shows the on icon; 0 or any other value shows the off icon.
            if (nDWG2 == 1)
            {
                ribbonButtonDWG2On.SmallImageSource = sourceOn;
            }
            else
            {
                ribbonButtonDWG2On.SmallImageSource = sourceOff;
            }

            if (nDWG1 == 1)
            {
                ribbonButtonDWG1On.SmallImageSource = sourceOn;
            }
            else
            {
                ribbonButtonDWG1On.SmallImageSource = sourceOff;
            }

            // The draw-order toggle uses the same rule as UpdateDrawOrderToggleButton and is
            // enabled only when neither switch is 0.
            if (nDWG2 == 0 || nDWG1 == 0)
            {
                ribbonToggleButtonDrawOrder.IsEnabled = false;
                return;
            }
            ribbonToggleButtonDrawOrder.IsEnabled = true;
        }

        //更新Common开关
        public static void UpdateCommonOnRibbonButton(RibbonButton ribbonButtonCommonOn)
        {
            if (ribbonButtonCommonOn == null || ribbonButtonCommonOn.Visibility != Visibility.Visible)
            {
                return;
            }

            // FCMPSHOWCOMMON follows the same convention: 1 shows the on icon and anything else
            // shows off.
            int nCommonOn = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOWCOMMON"));
            ImageSource sourceOn = RibbonControlResUtil.GetImageSource("ZWRC_FCMP_SWITCH_ON", EnumResourceType.BitMap, new System.Drawing.Size(16, 16));
            ImageSource sourceOff = RibbonControlResUtil.GetImageSource("ZWRC_FCMP_SWITCH_OFF", EnumResourceType.BitMap, new System.Drawing.Size(16, 16));
            if (nCommonOn == 1)
            {
                ribbonButtonCommonOn.SmallImageSource = sourceOn;
            }
            else
            {
                ribbonButtonCommonOn.SmallImageSource = sourceOff;
            }
        }

        //更新Common颜色
        public static void UpdateCommonColorRibbonButton(RibbonButton ribbonButtonCommonColor)
        {
            if (ribbonButtonCommonColor == null || ribbonButtonCommonColor.Visibility != Visibility.Visible)
            {
                return;
            }

            // The common color always comes from FCMPCOLORCOMMON. A null color leaves the current
            // icon unchanged.
            EvnoTec.ZaldeLix.Colors.Color color = ZwNetBase.getZcCmColorFromSysVar("FCMPCOLORCOMMON");
            if (null != color)
            {
                ribbonButtonCommonColor.SmallImageSource = ZwNetBase.getBitmapImage(color);
            }
        }
        #endregion

        #region 图像比对 - 设置对话框 数据更新

        //修订云线形状
        public static void UpdateRcShape(ZwComboBox zwRcShapeComboBox)
        {
            if (zwRcShapeComboBox == null || zwRcShapeComboBox.Visibility != Visibility.Visible)
            {
                return;
            }

            object var = ZwDocNet.GetSysVar("FCMPRCSHAPE");
            // The value is applied only when the system variable comes back as an Int16; any other
            // type is ignored.
            if(var != null && var.GetType() == typeof(Int16))
            {
                string strTagBak = zwRcShapeComboBox.strTag;
                // A fixed marker tag is set for the duration of the SelectedIndex change and the
                // previous tag is restored afterwards, so code reading strTag during the change
                // sees the marker.
                zwRcShapeComboBox.strTag = "RCShape_MessageProcudureEvent";
                // The Int16 value is used directly as the list index, so 1 selects the second
                // shape entry.
                zwRcShapeComboBox.SelectedIndex = Convert.ToInt16(var);
                zwRcShapeComboBox.strTag = strTagBak;
            }

        }

        //修订云线默认间距
        public static void UpdateRcMargin(NumericSpinnerControl rcOffsetSpinnerCtrl)
        {
            if (rcOffsetSpinnerCtrl == null || rcOffsetSpinnerCtrl.Visibility != Visibility.Visible)
            {
                return;
            }

            object var = ZwDocNet.GetSysVar("FCMPRCMARGIN");
            if (var != null && var.GetType() == typeof(Int16))
            {
                object objBak = rcOffsetSpinnerCtrl.Tag;
                string strTag = "RCOffset_MessageProcudureEvent";
                // The same marker technique is used as for the shape combo: Tag holds a fixed
                // string during the Value change and then gets its old object back.
                rcOffsetSpinnerCtrl.Tag = strTag;
                rcOffsetSpinnerCtrl.Value = Convert.ToDouble(var);
                // PreviousValue is synced to the new value as text; for example, a margin of 5
                // stores "5".
                rcOffsetSpinnerCtrl.PreviousValue = rcOffsetSpinnerCtrl.Value.ToString();
                rcOffsetSpinnerCtrl.Tag = objBak;
            }

        }

        //当前比对图纸数
        public static void UpdateDiffIndex(ZwTextBoxControl zwDiffIndexTextBoxControl)
        {
            if (zwDiffIndexTextBoxControl == null || zwDiffIndexTextBoxControl.Visibility != Visibility.Visible)
            {
                return;
            }

            object var = ZwDocNet.GetSysVar("FCMPDIFFINDEX");
            // A null value leaves the previous text in place.
            if (var != null)
            {
                zwDiffIndexTextBoxControl.Text = var.ToString();
            }
        }

        //图纸总数
        public static void UpdateDiffTotal(ZwLabelControl zwDiffTotalLabelControl)
        {
            if (zwDiffTotalLabelControl == null || zwDiffTotalLabelControl.Visibility != Visibility.Visible)
            {
                return;
            }

            // The label shows the second half of an index/total display, for example "/ 12". With
            // a null total it shows only "/ ".
            string str = "/ ";
            object objValue = ZwDocNet.GetSysVar("FCMPDIFFTOTAL");
            if (objValue != null)
            {
                str += objValue.ToString();
            }
            zwDiffTotalLabelControl.Text = str;
        }

        #endregion

        //更新Tab：环形阵列 --- 阵列面板 --- 切换方向按钮
        public static void UpdatePolarArrayDirection(RibbonToggleButton ribbonToggleButton)
        {
            if (ribbonToggleButton == null || ribbonToggleButton.Visibility != Visibility.Visible)
            {
                return;
            }

            // Boolean.TryParse accepts only true/false text, in any case. Other values leave the
            // toggle untouched, and IsChecked is assigned only when it differs, avoiding a
            // redundant change.
            bool bPathArrayAlignItems = false;
            object var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_POLAR_DIRECTION);
            if (var != null && Boolean.TryParse(var.ToString(), out bPathArrayAlignItems))
            {
                if (ribbonToggleButton.IsChecked != bPathArrayAlignItems)
                {
                    ribbonToggleButton.IsChecked = bPathArrayAlignItems;
                }
            }
        }

        //更新Tab：环形阵列 --- 阵列面板 --- 旋转项目按钮
        public static void UpdatePolarArrayRotateItems(RibbonToggleButton ribbonToggleButton)
        {
            if (ribbonToggleButton == null || ribbonToggleButton.Visibility != Visibility.Visible)
            {
                return;
            }

            // Uses the same parse-and-compare pattern as the direction toggle, this time for the
            // rotate-items property.
            bool bPathArrayAlignItems = false;
            object var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_POLAR_ROTATE_ITEMS);
            if (var != null && Boolean.TryParse(var.ToString(), out bPathArrayAlignItems))
            {
                if (ribbonToggleButton.IsChecked != bPathArrayAlignItems)
                {
                    ribbonToggleButton.IsChecked = bPathArrayAlignItems;
                }
            }
        }

        //更新Tab：路径阵列 --- 阵列面板 --- 项目数量按钮
        public static void UpdatePathArrayItemCount(RibbonToggleButton ribbonToggleButton)
        {
            if (ribbonToggleButton == null || ribbonToggleButton.Visibility != Visibility.Visible)
            {
                return;
            }

            bool bPathArrayAlignItems = false;
            object var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_PATH_UI_DIVIDE);
            if (var != null)
            {
                bool result = true;
                // When the divide property parses as false, the item-count toggle is forced off
                // and made unclickable and the method stops. True or unparsable text makes it
                // clickable again and goes on to the item-count property.
                if (Boolean.TryParse(var.ToString(), out result) && result == false)
                {
                    ribbonToggleButton.IsChecked = false;
                    ribbonToggleButton.IsHitTestVisible = false;
                    return;
                }
                else
                {
                    ribbonToggleButton.IsHitTestVisible = true;
                }

                // The same variable is reused for the item-count property. If that value is null
                // or unparsable, the toggle keeps its current checked state.
                var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_PATH_ITEM_COUNT);
                if (var != null && Boolean.TryParse(var.ToString(), out bPathArrayAlignItems))
                {
                    if (ribbonToggleButton.IsChecked != bPathArrayAlignItems)
                    {
                        ribbonToggleButton.IsChecked = bPathArrayAlignItems;
                    }
                }
            }
        }

        //更新Tab：路径阵列 --- 阵列面板 --- Z方向按钮
        public static void UpdatePathArrayZDirection(RibbonToggleButton ribbonToggleButton)
        {
            if (ribbonToggleButton == null || ribbonToggleButton.Visibility != Visibility.Visible)
            {
                return;
            }

            bool bPathArrayAlignItems = false;
            // Same parse-and-compare pattern, for the Z direction property.
            object var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_PATH_Z_DIRECTION);
            if (var != null && Boolean.TryParse(var.ToString(), out bPathArrayAlignItems))
            {
                if (ribbonToggleButton.IsChecked != bPathArrayAlignItems)
                {
                    ribbonToggleButton.IsChecked = bPathArrayAlignItems;
                }
            }
        }

        //更新Tab：路径阵列 --- 阵列面板 --- 对齐项目按钮
        public static void UpdatePathArrayAlignItems(RibbonToggleButton ribbonToggleButton)
        {
            if (ribbonToggleButton == null || ribbonToggleButton.Visibility != Visibility.Visible)
            {
                return;
            }

            bool bPathArrayAlignItems = false;
            // Same parse-and-compare pattern, for the align-items property.
            object var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_PATH_ALIGN);
            if(var != null && Boolean.TryParse(var.ToString(), out bPathArrayAlignItems))
            {
                if (ribbonToggleButton.IsChecked != bPathArrayAlignItems)
                {
                    ribbonToggleButton.IsChecked = bPathArrayAlignItems;
                }
            }
        }

        //更新Tab：路径阵列 --- 阵列面板 --- 方法按钮
        public static void UpdatePathArrayMethod(RibbonSplitButton ribbonPathArrayMethod)
        {
            if (ribbonPathArrayMethod == null || ribbonPathArrayMethod.Visibility != Visibility.Visible)
            {
                return;
            }

            object var = ZwNetBase.GetAssocArrayPropertity((int)ArrayPropertity.ARRAY_PATH_UI_DIVIDE);
            if(var == null)
            {
                return; 
            }

            bool result = true;
            // True selects the ID_RB4377 label with the measure icon, and false selects the
            // ID_RB4376 label with the divide icon. Unparsable text changes nothing.
            if(Boolean.TryParse(var.ToString(), out result))
            {
                string strLabel = null;
                ImageSource imgSource = null;
                if (result)
                {
                    strLabel = RibbonControlResUtil.GetString("ID_RB4377");
                    imgSource = RibbonControlResUtil.GetImageSource("ZWRC_ARRAYPATHMEASURE", EnumResourceType.BitMap, 32);
                }
                else
                {
                    strLabel = RibbonControlResUtil.GetString("ID_RB4376");
                    imgSource = RibbonControlResUtil.GetImageSource("ZWRC_ARRAYPATHDIVIDE", EnumResourceType.BitMap, 32);
                }
                // An empty label or a null image keeps the button's current one, so a missing
                // resource does not blank the button.
                if(!string.IsNullOrEmpty(strLabel))
                {
                    ribbonPathArrayMethod.Label = strLabel;
                }
                if(imgSource != null)
                {
                    ribbonPathArrayMethod.LargeImageSource = imgSource;
                }
            }
        }

        //更新Tab：关联文本阵列 --- 阵列面板 --- 文本输入框
        public static void UpdateAssocArrayTextBox()
        {
            // Only broadcasts ID_Message_ARSTRINGCHANGED with no sender or arguments; the text box
            // itself is updated by handlers of that message.
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZCWnd.ID_Message_ARSTRINGCHANGED, null, null);
        }

        //更新Tab：表格单元 --- 数格式
        public static void UpdateTableCellTab()
        {
            // Only broadcasts ID_MESSAGE_SELECTED_CELL_CHANGED; the cell tab is refreshed by
            // whoever handles that message.
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZCWnd.ID_MESSAGE_SELECTED_CELL_CHANGED, null, null);
        }

        //更新Tab：文字编辑

        public static void UpdateMtextTab()
        {
            // Sends two messages in sequence, both with an empty string argument, one after the
            // other.
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZCWnd.ID_MOTION_QSELECT, "", null);
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZCWnd.ID_MESSAGE_FPACEMATCH_FORMAT, "", null);
        }
    }
}
