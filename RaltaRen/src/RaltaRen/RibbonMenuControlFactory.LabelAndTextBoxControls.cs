/*
 * Builds WPF ribbon elements from CUI data objects. These include a dialog-launcher style for a
 * panel's group, labels, a drawing-comparison tab's command buttons, a combo box, a numeric
 * spinner, a text box and image-with-label or image-label-textbox composites. Most builders follow
 * the same path: reject null or wrongly named data, fetch the tooltip style from the root ribbon
 * control's second merged dictionary, resolve a command by the item's Id, wrap a native control in
 * a ZcRi wrapper, and attach a tooltip. Many controls start from system variables and are then
 * registered with the message center, on their own message list and through a handler, so that
 * later messages can update them. Several native controls are kept in CuiRibbon fields for other
 * code to reach.
 */
using System;
using System.Collections.Generic;

using ZwRibbon = EvnoTec.Controls.ZwRibbon;

using System.Windows;
using System.Windows.Controls;

using ZwRibbonBase;
using ZwRibbonControls;
using ZcRi = RalreLix;

using System.Windows.Input;
using System.Windows.Media;
using EvnoTec.ZaldeLix.Colors;
using ICommand = ZwRibbonBase.ICommand;

namespace RaltaRen
{
	public partial class RibbonMenuControlFactory : IRibbonElementFactory
	{
        ///////////////////////////////////////////////////////////DialogboxLauncher///////////////////////////////////////////////////////////
        #region DialogboxLauncher
        protected IWPFElement createDialogboxLauncher(CuiObject data, IWPFElement parentElm)
        {
            // Every path of this method returns null, so its only effect is restyling the parent
            // panel's ribbon group; no separate launcher element is ever added.
            if (parentElm == null || data == null)
                return null;

            // Both as-casts give null on a type mismatch, and the combined check below then skips
            // all work instead of throwing.
            DialogBoxLauncher dbDataItem = data as DialogBoxLauncher;
            ZcRi.ZwRibbonPanelSource sourcePanel = parentElm as ZcRi.ZwRibbonPanelSource;
            // The command ID is resolved before the null checks; a null or empty ID means the
            // group is left untouched.
            string strCommandId = GetDialogboxLauncherCommandID(dbDataItem, parentElm);
            if (dbDataItem != null && !string.IsNullOrEmpty(strCommandId) && sourcePanel != null)
            {
                // Takes the style keyed RibbonGroupWithDlg from merged dictionary index 1 of the
                // root control, so that dictionary must exist with at least two entries.
                object ribbonStyleFromDLL = (UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonGroupWithDlg"] as Style);
                ZwRibbon.RibbonGroup ribbonGroup = sourcePanel._RibbonGroup;
                ribbonGroup.Style = (Style)ribbonStyleFromDLL;

                //get command
                ICommand commandDlg = GetElementCommand(data.Database, strCommandId);
                // When no command is found, the group keeps the new style but its Tag is left as
                // it was.
                if (commandDlg != null)
                {
                    // The resolved ID overwrites the command's own CommandID before the command is
                    // handed to the group through its Tag.
                    commandDlg.CommandID = strCommandId;
                    ribbonGroup.Tag = commandDlg;
                }
            }
            return null;
        }
        #endregion

        ///////////////////////////////////////////////////////////RibbonPanelBreak///////////////////////////////////////////////////////////
        #region RibbonPanelBreak
        protected IWPFElement createRibbonPanelBreak(CuiObject data, IWPFElement parentElm)
        {
            // Panel breaks produce no element, so nothing is created for them here.
            return null;
        }
        #endregion
        ///////////////////////////////////////////////////////////LabelControl///////////////////////////////////////////////////////////
        #region LabelControl
        protected IWPFElement createLabelControl(CuiObject data, IWPFElement parentElm)
        {
            // A null data object yields no label.
            if (data == null)
                return null;

            string strName = data.Name;
            string strUid = null;
            string strItemId = null;
            string strTextContent = null;
            // Without the root ribbon control no tooltip style can be looked up, so nothing is
            // built.
            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            // UID, Id and Text are read only when the data is named RibbonControl. Otherwise all
            // three stay null, no Id branch below matches, and the label gets only an empty
            // tooltip.
            if (strName == "RibbonControl")
            {
                RibbonControl ic = data as RibbonControl;
                strUid = ic.UID;
                strItemId = ic.Id;
                strTextContent = ic.Text;
            }

            // If the custom tooltip style is missing, the tooltip keeps WPF's default look.
            Style styleToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"] as Style;
            ToolTip ribbonToolTip = new ToolTip();
            if (styleToolTip != null)
            {
                ribbonToolTip.OverridesDefaultStyle = true;
                ribbonToolTip.Style = styleToolTip as Style;
            }

            string toolTipTitleResStr = null;
            string toolTipTextResStr = null;

            //interlayer
            IWPFToolTip wpfToolTip = new ZcRi.ZwTooltip();
            ZwLabelControl labelControl = new ZwLabelControl();
            // The wrapper stores itself in its own Tag and carries the CUI data in Data.
            ZcRi.ZwLabel control = new ZcRi.ZwLabel(strUid, parentElm, labelControl) { };
            control.Data = data;
            control.Tag = control;

            // The Ac and Zw spellings of each Id are handled alike. Plain Label Ids show the CUI
            // text, or "Base :" when it is empty, while NameLabel Ids show entry 0 of the drawing
            // info.
            if ("AcDWG1Label" == strItemId || "ZwDWG1Label" == strItemId || "AcDWG1NameLabel" == strItemId || "ZwDWG1NameLabel" == strItemId)
            {
                // Entries 0 to 3 of this list are read below, so the call must return at least
                // four strings.
                List<string> compareDrawingList = ZwRibbonSupport.ZwNetBase.getFCmpDrawingInfo(true);
                if ("AcDWG1Label" == strItemId || "ZwDWG1Label" == strItemId)
                {
                    control._ZwLabelControl.Text = string.IsNullOrEmpty(strTextContent) ? "Base :" : strTextContent;
                }
                else
                {
                    control._ZwLabelControl.Text = compareDrawingList[0];
                }

                // The title is entry 0. The text joins three resource prefixes with entries 1, 2
                // and 3, separated by blank lines. For entries "a.dwg", "x", "y", "z" it becomes
                // ID_RB4293+"x", a blank line, ID_RB4294+"y", a blank line, then ID_RB4295+"z".
                toolTipTitleResStr = compareDrawingList[0];
                toolTipTextResStr = UiCreatorResUtil.GetString("ID_RB4293") + compareDrawingList[1] + "\r\n";
                toolTipTextResStr += "\r\n";
                toolTipTextResStr += UiCreatorResUtil.GetString("ID_RB4294") + compareDrawingList[2] + "\r\n";
                toolTipTextResStr += "\r\n";
                toolTipTextResStr += UiCreatorResUtil.GetString("ID_RB4295") + compareDrawingList[3];

                // Each message type is registered both with the shared message center and on the
                // label's own list, and then routed to LabelControl_MessageProcudureEvent, which
                // keeps the label's text current.
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.DRAWING_COMPARISION_ACTION_FINISHED);
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.DRAWING1_FILE_NAME_CHANGED);
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.COMPARISON_TYPE_CHANGE);
                labelControl.AddSubMessage(MsgType.DRAWING_COMPARISION_ACTION_FINISHED);
                labelControl.AddSubMessage(MsgType.DRAWING1_FILE_NAME_CHANGED);
                labelControl.AddSubMessage(MsgType.COMPARISON_TYPE_CHANGE);
                labelControl.MessageProcudureEvent += new ZwLabelControl.MessageProcudureHandle(LabelControl_MessageProcudureEvent);
            }
            else if ("AcDWG2Label" == strItemId || "ZwDWG2Label" == strItemId || "AcDWG2NameLabel" == strItemId || "ZwDWG2NameLabel" == strItemId)
            {
                List<string> compareDrawingList = ZwRibbonSupport.ZwNetBase.getFCmpDrawingInfo(false);
                if ("AcDWG2Label" == strItemId || "ZwDWG2Label" == strItemId)
                {
                    control._ZwLabelControl.Text = string.IsNullOrEmpty(strTextContent) ? "Ref :" : strTextContent;
                }
                else
                {
                    control._ZwLabelControl.Text = compareDrawingList[0];
                }

                toolTipTitleResStr = compareDrawingList[0];
                toolTipTextResStr = UiCreatorResUtil.GetString("ID_RB4293") + compareDrawingList[1] + "\r\n";
                toolTipTextResStr += "\r\n";
                toolTipTextResStr += UiCreatorResUtil.GetString("ID_RB4294") + compareDrawingList[2] + "\r\n";
                toolTipTextResStr += "\r\n";
                toolTipTextResStr += UiCreatorResUtil.GetString("ID_RB4295") + compareDrawingList[3];

                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.DRAWING2_COMPARISION_ACTION_FINISHED);
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.DRAWING2_FILE_NAME_CHANGED);
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.DRAWING2_COMPARISON_TYPE_CHANGE);
                labelControl.AddSubMessage(MsgType.DRAWING2_COMPARISION_ACTION_FINISHED);
                labelControl.AddSubMessage(MsgType.DRAWING2_FILE_NAME_CHANGED);
                labelControl.AddSubMessage(MsgType.DRAWING2_COMPARISON_TYPE_CHANGE);
                labelControl.MessageProcudureEvent += new ZwLabelControl.MessageProcudureHandle(LabelControl_MessageProcudureEvent);
            }
            else if ("AcCommonLabel" == strItemId || "ZwCommonLabel" == strItemId)
            {
                control._ZwLabelControl.Text = string.IsNullOrEmpty(strTextContent) ? "Common To Both" : strTextContent;
                toolTipTitleResStr = UiCreatorResUtil.GetString("ID_RB4296");
                toolTipTextResStr = UiCreatorResUtil.GetString("ID_RB4297");
            }
            else if ("AcShowingTotalRCNumTextControl" == strItemId || "ZwShowingTotalRCNumTextControl" == strItemId)
            {
                // The text is "/ " followed by FCMPDIFFTOTAL. A value of 12 shows "/ 12", and a
                // null variable leaves just "/ ".
                string strNumContent = "/ ";

                object strDiffTotal = ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPDIFFTOTAL");
                if (strDiffTotal != null)
                {
                    strNumContent += strDiffTotal.ToString();
                }
                control._ZwLabelControl.Text = strNumContent;
                toolTipTitleResStr = UiCreatorResUtil.GetString("ID_RB4291");
                toolTipTextResStr = UiCreatorResUtil.GetString("ID_RB4292");

                // Only the difference-total update message is routed to this label, through the
                // same handler as the drawing labels.
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(labelControl, MsgType.DRAWING_COMPARISION_UPDATE_DIFFTOTAL);
                labelControl.AddSubMessage(MsgType.DRAWING_COMPARISION_UPDATE_DIFFTOTAL);
                labelControl.MessageProcudureEvent += new ZwLabelControl.MessageProcudureHandle(LabelControl_MessageProcudureEvent);
            }

            // Both strings are set only by the four Id groups above. Any other label keeps a
            // styled but empty tooltip with no DataContext.
            if (toolTipTitleResStr != null && toolTipTextResStr != null)
            {
                wpfToolTip.Title = toolTipTitleResStr;
                wpfToolTip.Text = toolTipTextResStr;
                ribbonToolTip.MinWidth = 300;
                ribbonToolTip.DataContext = wpfToolTip;
            }
            // A tooltip is attached in every case, even when it has no content.
            labelControl.ToolTip = ribbonToolTip;
            return control;
        }
        #endregion

        ///////////////////////////////////////////////////////////RibbonCommandButton///////////////////////////////////////////////////////////
        #region RibbonCommandButton
        protected IWPFElement createRibbonCommandButtonForFCmpContextualTab(CuiObject data, IWPFElement parentElm)
        {
            // A null data object yields no button.
            if (data == null)
                return null;

            ZcRi.ZwRibbonCommandButton control = null;
            // Only RibbonControl and RibbonButton data are accepted; anything else returns null.
            if (!(data is RibbonControl) && !(data is RibbonButton))
                return control;

            string strUid = string.Empty;
            string strItemId = string.Empty;
            RibbonControl ic = data as RibbonControl;
            RibbonButton rb = null;
            // RibbonControl is tried first, so rb stays null for such data. The cloud-color
            // button's label is then null.
            if (ic != null)
            {
                strUid = ic.UID;
                strItemId = ic.Id;
            }
            else
            {
                rb = data as RibbonButton;
                if (rb != null)
                {
                    strUid = rb.UID;
                    strItemId = rb.Id;
                }
            }

            string cuiFileName = GetCuiFileNameByObj(data);
            // A button is built only inside a ZwStackPanel parent; any other parent makes the
            // method return null with no side effects.
            if (parentElm is ZcRi.ZwStackPanel)
            {
                // These two flags pick the image source and the click handler. Color buttons show
                // a generated color swatch, and open buttons get dwgOpen_BtnClick.
                bool flag_ColorBtn = (strItemId == "AcDWG1Color" || strItemId == "ZwDWG1Color" || strItemId == "AcDWG2Color" || strItemId == "ZwDWG2Color" || strItemId == "AcCommonColor" || strItemId == "ZwCommonColor" || strItemId == "ZwCompareCloudColorButton");
                bool flag_OpenBtn = strItemId == "AcDWG1OpenButton" || strItemId == "ZwDWG1OpenButton" || strItemId == "AcDWG2OpenButton" || strItemId == "ZwDWG2OpenButton";

                ZwRibbon.RibbonButton ribbonButton = new ZwRibbon.RibbonButton();
                // Every button here is created with the Large control type, whatever its flags.
                control = new ZcRi.ZwRibbonCommandButton(strUid, EnumControlType.Large, parentElm, ribbonButton);
                control.Data = data;
                control.Tag = control;
                // The cloud-color button resolves its command with the database overload and takes
                // its label from the RibbonButton text; all other Ids use the Id-only overload.
                if (strItemId == "ZwCompareCloudColorButton")
                {
                    control.Command = GetElementCommand(strItemId, data.Database);
                    control.Label = rb == null ? null : rb.Text;
                }
                else
                {
                    control.Command = GetElementCommand(strItemId);
                }

                // With no command the button gets no tooltip, command image or click handler, but
                // its color swatch and CuiRibbon field are still set below.
                if (control.Command != null)
                {
                    // Color buttons skip the command's small image because the swatch set further
                    // down supplies their picture.
                    if (!flag_ColorBtn)
                    {
                        control.SmallImageSource = GetImageSource(data.Database,
                            cuiFileName, control.Command.SmallCommandImage, false);
                    }
                    control.TooltipTitle = control.Command.Tooltip.Title;
                    control.TooptipDescription = control.Command.HelpString;
                    control.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    // Help push and pop callbacks are wired only when the command names a help
                    // topic. The footer loader also receives the item Id through m_sID.
                    if (!string.IsNullOrEmpty(control.Command.Tooltip.HelpTopic))
                    {
                        RibbonMenuHelpEventCallBack helpCallback = new RibbonMenuHelpEventCallBack(control.Command.Tooltip.HelpTopic);
                        control.ToolTipOpenedEvent = new System.EventHandler(helpCallback.pushHelp);
                        control.ToolTipClosedEvent = new System.EventHandler(helpCallback.popHelp);
                        helpCallback.m_sID = strItemId;
                        control.ToolTipLoadFooterInfoEvent = new System.EventHandler(helpCallback.loadFooterInfo);
                    }
                    // The WPF button itself becomes the command parameter, so command handlers
                    // receive the button.
                    control.Command.CommandParameter = ribbonButton;
                    // Exactly one click handler is attached per button: color, open, or the
                    // generic rBtn_Click.
                    if (flag_ColorBtn)
                    {
                        ribbonButton.Click += new RoutedEventHandler(color_BtnClick);
                    }
                    else if (flag_OpenBtn)
                    {
                        ribbonButton.Click += new RoutedEventHandler(dwgOpen_BtnClick);
                    }
                    else
                        ribbonButton.Click += new RoutedEventHandler(rBtn_Click);
                }

                // The swatch color comes from FCMPCOLOR1 for drawing 1, FCMPCOLOR2 for drawing 2,
                // a dedicated getter for the cloud button, and FCMPCOLORCOMMON for the remaining
                // common-color Ids.
                if (flag_ColorBtn)
                {
                    // Update bitmap image for color button.
                    EvnoTec.ZaldeLix.Colors.Color colr = null;
                    if (strItemId == "AcDWG1Color" || strItemId == "ZwDWG1Color")
                    {
                        colr = ZwRibbonSupport.ZwNetBase.getZcCmColorFromSysVar("FCMPCOLOR1");
                    }
                    else if (strItemId == "AcDWG2Color" || strItemId == "ZwDWG2Color")
                    {
                        colr = ZwRibbonSupport.ZwNetBase.getZcCmColorFromSysVar("FCMPCOLOR2");
                    }
                    else if (strItemId == "ZwCompareCloudColorButton")
                    {
                        colr = ZwRibbonSupport.ZwNetBase.getCompareRevCloudZcCmColor();
                        // Only the cloud-color button gets these four mouse handlers.
                        ribbonButton.MouseMove += new System.Windows.Input.MouseEventHandler(ribbonBtnRevColor_MouseMove);
                        ribbonButton.MouseLeave += new System.Windows.Input.MouseEventHandler(ribbonBtnRevColor_MouseLeave);
                        ribbonButton.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(ribbonBtnRevColor_PreviewMouseLeftButtonDown);
                        ribbonButton.PreviewMouseMove += new System.Windows.Input.MouseEventHandler(ribbonBtnRevColor_PreviewMouseMove);
                    }
                    else
                    {
                        colr = ZwRibbonSupport.ZwNetBase.getZcCmColorFromSysVar("FCMPCOLORCOMMON");
                    }
                    // A null color leaves the color button with no image at all, since the command
                    // image was skipped above.
                    if (null != colr)
                    {
                        // The cloud button gets a large swatch image, while the other color
                        // buttons get a small one.
                        if (strItemId == "ZwCompareCloudColorButton")
                        {
                            ribbonButton.LargeImageSource = (ImageSource)ZwRibbonSupport.ZwNetBase.getBitmapLargeImage(colr);
                        }
                        else
                            ribbonButton.SmallImageSource = (ImageSource)ZwRibbonSupport.ZwNetBase.getBitmapImage(colr);
                    }
                }

                // Buttons with known Ids are kept in CuiRibbon fields for later updates. Building
                // another button with the same Id replaces the stored reference, and On buttons
                // fall under the generic click handler.
                if (strItemId == "AcDWG1On" || strItemId == "ZwDWG1On")
                {
                    CuiRibbon.m_ribbonButtonDWG1On = ribbonButton;
                }
                else if (strItemId == "AcDWG1Color" || strItemId == "ZwDWG1Color")
                {
                    CuiRibbon.m_ribbonButtonDWG1Color = ribbonButton;
                }
                else if (strItemId == "AcDWG2On" || strItemId == "ZwDWG2On")
                {
                    CuiRibbon.m_ribbonButtonDWG2On = ribbonButton;
                }
                else if (strItemId == "AcDWG2Color" || strItemId == "ZwDWG2Color")
                {
                    CuiRibbon.m_ribbonButtonDWG2Color = ribbonButton;
                }
                else if (strItemId == "AcCommonOn" || strItemId == "ZwCommonOn")
                {
                    CuiRibbon.m_ribbonButtonCommonOn = ribbonButton;
                }
                else if (strItemId == "AcCommonColor" || strItemId == "ZwCommonColor")
                {
                    CuiRibbon.m_ribbonButtonCommonColor = ribbonButton;
                }
                else if (strItemId == "ZwCompareCloudColorButton")
                {
                    CuiRibbon.m_ribbonButtonCompareCloudColor = ribbonButton;
                }
            }
            return control;
        }
        #endregion

        #region CompareOption
        protected IWPFElement createRCShapeCombo(CuiObject data, IWPFElement parentElm)
        {
            // A null data object yields no combo box.
            if (data == null)
                return null;

            string strName = data.Name;
            string strUid = null;
            string strItemId = null;
            string strMinWidth = null;
            ICommand command = null;
            // Later code casts the data to RibbonControl and dereferences it, relying on this name
            // check.
            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
                return null;

            //ToolTip
            Style styleToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"] as Style;
            System.Windows.Controls.ToolTip ribbonToolTip = new System.Windows.Controls.ToolTip();
            if (styleToolTip != null)
            {
                ribbonToolTip.OverridesDefaultStyle = true;
                ribbonToolTip.Style = styleToolTip as Style;
            }

            RibbonControl itemIC = data as RibbonControl;
            strUid = itemIC.UID;
            strItemId = itemIC.Id;
            strMinWidth = itemIC.MinWidth;
            // The command is created from the item Id alone; a null command just leaves the
            // tooltip without content.
            command = CreateCommand(strItemId);

            //interlayer
            ZwComboBox zwComboBox = new ZwComboBox();
            // Unlike the label, this wrapper's Tag holds the item Id string rather than the
            // wrapper.
            ZcRi.ZwRibbonComboBoxBase control = new ZcRi.ZwRibbonComboBoxBase(strUid, parentElm, zwComboBox) { Data = data, Tag = strItemId };
            // MinWidth is parsed with Convert.ToInt32, so a non-numeric value throws
            // FormatException. An empty value falls back to 150.
            control.Width = string.IsNullOrEmpty(strMinWidth) ? 150 : Convert.ToInt32(strMinWidth);
            control.Height = 22;
            control.Margin = new Thickness(1);

            /////////Command///////////
            control.Command = command;
            if (command != null)
            {
                // The tooltip binds to the command's tooltip object, and help is pushed and popped
                // as it opens and closes.
                ribbonToolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack helpCallback = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    ribbonToolTip.Opened += new RoutedEventHandler(helpCallback.pushHelp);
                    ribbonToolTip.Closed += new RoutedEventHandler(helpCallback.popHelp);
                }
            }
            control.ToolTip = ribbonToolTip;

            // Exactly two entries are listed, so FCMPRCSHAPE selects by index: 0 picks the
            // ID_RB4289 text and 1 picks ID_RB4290.
            zwComboBox.Items.Clear();
            zwComboBox.Items.Add(UiCreatorResUtil.GetString("ID_RB4289"));
            zwComboBox.Items.Add(UiCreatorResUtil.GetString("ID_RB4290"));
            // The selection is set before SelectionChanged is hooked, so loading the initial value
            // never reaches RCShape_SelectionChanged.
            zwComboBox.SelectedIndex = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPRCSHAPE"));

            // SYSVAR_FCMPRCSHAPE messages let RCShape_MessageProcudureEvent follow later changes
            // to the variable.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zwComboBox, MsgType.SYSVAR_FCMPRCSHAPE);
            zwComboBox.AddSubMessage(MsgType.SYSVAR_FCMPRCSHAPE);
            zwComboBox.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(RCShape_MessageProcudureEvent);

            zwComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(RCShape_SelectionChanged);

            // The combo box is usable only while FCMPSHOWRC equals 1.
            zwComboBox.IsEnabled = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPSHOWRC")) == 1;
            //save interlayer cms
            CuiRibbon.m_ribbonRCShapeCb = zwComboBox;
            return control;
        }

        protected IWPFElement createRCOffsetSpinner(CuiObject data, IWPFElement parentElm)
        {
            // A null data object yields no spinner.
            if (data == null)
                return null;

            string strName = data.Name;
            string strUid = null;
            string strItemId = null;
            string strMinWidth = null;
            ICommand command = null;
            // As in the combo box, the name check is what makes the RibbonControl cast below
            // valid.
            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
                return null;

            //ToolTip
            Style styleToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"] as Style;
            System.Windows.Controls.ToolTip ribbonToolTip = new System.Windows.Controls.ToolTip();
            if (styleToolTip != null)
            {
                ribbonToolTip.OverridesDefaultStyle = true;
                ribbonToolTip.Style = styleToolTip as Style;
            }

            RibbonControl itemIC = data as RibbonControl;
            strUid = itemIC.UID;
            strItemId = itemIC.Id;
            strMinWidth = itemIC.MinWidth;
            command = CreateCommand(strItemId);

            string cuiFileName = GetCuiFileNameByObj(data);

            //interlayer
            NumericSpinnerControl zwNumeric = new NumericSpinnerControl();
            ZcRi.ZwRibbonNumericSpinnerControlForRCOffset control = new ZcRi.ZwRibbonNumericSpinnerControlForRCOffset(strUid, parentElm, zwNumeric) { Data = data };
            // A given MinWidth is reduced by 20, so "120" gives 100. The 150 default is used as
            // is.
            control.Width = string.IsNullOrEmpty(strMinWidth) ? 150 : Convert.ToInt32(strMinWidth) - 20;
            control.Height = 24;
            control.Margin = new Thickness(1);
            // The spinner holds whole numbers from 1 to 25, starting at the FCMPRCMARGIN value.
            control.Maximum = 25;
            control.Minimum = 1;
            // The value is set before ValueChanged is hooked below, so the initial load does not
            // reach RCOffset_ValueChanged.
            control.Value = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPRCMARGIN"));
            control.Precision = 0;

            //Command
            control.Command = command;
            if (command != null)
            {
                ribbonToolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack helpCallback = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    ribbonToolTip.Opened += new RoutedEventHandler(helpCallback.pushHelp);
                    ribbonToolTip.Closed += new RoutedEventHandler(helpCallback.popHelp);
                }
            }
            control.ToolTip = ribbonToolTip;

            // The margin variable's message keeps the spinner in step, and the arrow and value
            // handlers carry user changes back.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zwNumeric, MsgType.SYSVAR_FCMPRCMARGIN);
            zwNumeric.AddSubMessage(MsgType.SYSVAR_FCMPRCMARGIN);
            zwNumeric.MessageProcudureEvent += new NumericSpinnerControl.MessageProcudureHandle(RCOffset_MessageProcudureEvent);
            zwNumeric.UpArrowClickEvent += new NumericSpinnerControl.UpArrowClickHandle(RCOffset_UpArrowClickEvent);
            zwNumeric.DownArrowClickEvent += new NumericSpinnerControl.DownArrowClickHandle(RCOffset_DownArrowClickEvent);
            zwNumeric.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(RCOffset_ValueChanged);

            // Like the shape combo box, the spinner is enabled only while FCMPSHOWRC equals 1.
            zwNumeric.IsEnabled = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPSHOWRC")) == 1;
            //save interlayer cms
            CuiRibbon.m_ribbonRCOffsetSpinner = zwNumeric;
            return control;
        }
        #endregion

        ///////////////////////////////////////////////////////////RibbonTextBox///////////////////////////////////////////////////////////
        #region RibbonTextBox
        protected IWPFElement createTextBoxControl(CuiObject data, IWPFElement parentElm)
        {
            // A null data object yields no text box.
            if (data == null)
                return null;

            string strName = data.Name;
            string strUid = null;
            string strItemId = null;
            string strMinWidth = null;
            ICommand command = null;
            // Only data named RibbonControl is handled, which the RibbonControl cast below relies
            // on.
            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
                return null;

            //ToolTip
            Style styleToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"] as Style;
            System.Windows.Controls.ToolTip ribbonToolTip = new System.Windows.Controls.ToolTip();
            if (styleToolTip != null)
            {
                ribbonToolTip.OverridesDefaultStyle = true;
                ribbonToolTip.Style = styleToolTip as Style;
            }

            RibbonControl itemIC = data as RibbonControl;
            strUid = itemIC.UID;
            strItemId = itemIC.Id;
            strMinWidth = itemIC.MinWidth;
            command = CreateCommand(strItemId);

            //interlayer
            ZwTextBoxControl zwTextBox = new ZwTextBoxControl();
            ZcRi.ZwRibbonTextBoxControl control = new ZcRi.ZwRibbonTextBoxControl(strUid, parentElm, zwTextBox) { Data = data };
            // The text box defaults to a narrow width of 40 when MinWidth is empty; a non-numeric
            // MinWidth throws.
            control.Width = string.IsNullOrEmpty(strMinWidth) ? 40 : Convert.ToInt32(strMinWidth);
            control.Height = 22;
            control.Margin = new Thickness(1);

            /////////Command///////////
            control.Command = command;
            if (command != null)
            {
                ribbonToolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack helpCallback = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    ribbonToolTip.Opened += new RoutedEventHandler(helpCallback.pushHelp);
                    ribbonToolTip.Closed += new RoutedEventHandler(helpCallback.popHelp);
                }
            }
            control.ToolTip = ribbonToolTip;

            // The text starts as FCMPDIFFINDEX, and a null variable leaves it empty. No message
            // subscription is made here.
            object diffIndex = ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPDIFFINDEX");
            if (diffIndex != null)
            {
                zwTextBox.Text = diffIndex.ToString();
            }

            // The key, text and focus handlers go on the inner TextBox after the text is seeded,
            // so the initial text does not reach textBox_TextChanged.
            zwTextBox._TextBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
            zwTextBox._TextBox.KeyUp += new KeyEventHandler(textBox_KeyUp);
            zwTextBox._TextBox.TextChanged += new TextChangedEventHandler(textBox_TextChanged);
            zwTextBox._TextBox.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(textBox_IsKeyboardFocusWithinChanged);
            //save interlayer cms
            CuiRibbon.m_ribbonTextBox = zwTextBox;
            return control;
        }
        #endregion

        ///////////////////////////////////////////////////////////ButtonGallery///////////////////////////////////////////////////////////
        #region RibbonControlImageAndLabel
        /// <summary>
        /// 创建阵列类型的图像和标签控件界面元素
        /// </summary>
        /// <param name="data">按钮的CUI级数据对象信息</param>
        /// <param name="parentElm">父级界面元素</param>
        /// <returns>返回该控件的网格界面元素</returns>
        protected IWPFElement createRibbonControlForArrayType(CuiObject data, IWPFElement parentElm)
        {
            // A null data object or a non-RibbonControl object both return null.
            RibbonControl ribbonControl = null;
            if (data != null)
                ribbonControl = data as RibbonControl;
            if (ribbonControl == null)
                return null;

            string strName = data.Name;
            string strUid = null;
            string strItemId = null;
            string strMinWidth = null;
            ICommand command = null;
            // The type check alone is not enough; the data must also be named RibbonControl.
            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
                return null;

            //ToolTip
            Style styleToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"] as Style;
            System.Windows.Controls.ToolTip ribbonToolTip = new System.Windows.Controls.ToolTip();
            if (styleToolTip != null)
            {
                ribbonToolTip.OverridesDefaultStyle = true;
                ribbonToolTip.Style = styleToolTip as Style;
            }

            ////////RibbonControl基本属性///////////
            strUid = ribbonControl.UID;
            strItemId = ribbonControl.Id;
            strMinWidth = ribbonControl.MinWidth;
            // The label text comes from the Id, and a null or empty result becomes an empty
            // string.
            string strLabelContent = GetLabelContent(strItemId);
            command = CreateCommand(strItemId);

            //Image source
            string cuiFileName = GetCuiFileNameByObj(data);

            //interlayer
            ZwLabelControl zwLabel = new ZwLabelControl();
            ZcRi.ZwRibbonControlImageAndLabel control = new ZcRi.ZwRibbonControlImageAndLabel(strUid, parentElm, zwLabel) { Data = data };
            control.Content = string.IsNullOrEmpty(strLabelContent) ? "" : strLabelContent;
            control.LabelHeight = 30;
            // The image name is looked up from the Id, with true as the last argument, where the
            // comparison buttons pass false.
            control.Source = GetImageSource(data.Database,
                cuiFileName, GetImageName(strItemId), true);

            /////////Command///////////
            control.Command = command;
            if (command != null)
            {
                ribbonToolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack helpCallback = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    ribbonToolTip.Opened += new RoutedEventHandler(helpCallback.pushHelp);
                    ribbonToolTip.Closed += new RoutedEventHandler(helpCallback.popHelp);
                }
            }
            // One tooltip instance is shared by the image and the label, and each is attached only
            // when the wrapper created that part.
            if (control.ZwImage != null)
                control.ZwImage.ToolTip = ribbonToolTip;
            if (control.Label != null)
                control.Label.ToolTip = ribbonToolTip;
            // The caller receives the wrapper's grid rather than the wrapper itself.
            return control.ZwGrid;
        }
        #endregion
        #region AssocArray
        protected IWPFElement createRibbonControlComplex(CuiObject data, IWPFElement parentElm)
        {
            // A null data object or a non-RibbonControl object both return null.
            RibbonControl ribbonControl = null;
            if (data != null)
                ribbonControl = data as RibbonControl;
            if (ribbonControl == null)
                return null;

            string strName = data.Name;
            string strUid = null;
            string strItemId = null;
            string strMinWidth = null;
            string strLabelContent = null;
            ICommand command = null;
            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
                return null;

            //ToolTip
            Style styleToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"] as Style;
            System.Windows.Controls.ToolTip ribbonToolTip = new System.Windows.Controls.ToolTip();
            if (styleToolTip != null)
            {
                ribbonToolTip.OverridesDefaultStyle = true;
                ribbonToolTip.Style = styleToolTip as Style;
            }

            ////////RibbonControl基本属性///////////
            strUid = ribbonControl.UID;
            strItemId = ribbonControl.Id;
            strMinWidth = ribbonControl.MinWidth;
            strLabelContent = GetLabelContent(strItemId);
            command = CreateCommand(strItemId);

            //Image source
            string cuiFileName = GetCuiFileNameByObj(data);

            //interlayer
            ZwTextBoxControl zwTextBox = new ZwTextBoxControl();
            ZcRi.ZwRibbonControlImageLabelAndTextbox control = new ZcRi.ZwRibbonControlImageLabelAndTextbox(strUid, parentElm, zwTextBox) { Data = data };
            // The width defaults to 80, while the label has a fixed width of 88.
            control.Width = string.IsNullOrEmpty(strMinWidth) ? 80 : Convert.ToInt32(strMinWidth);
            control.Height = 20;
            control.Content = string.IsNullOrEmpty(strLabelContent) ? "" : strLabelContent;
            control.LabelWidth = 88;
            control.LabelHeight = 24;
            control.Source = GetImageSource(data.Database,
                cuiFileName, GetImageName(strItemId), true);
            control.Margin = new Thickness(1);

            ////display dbvarname and tri-button in ribbonbar
            ((FrameworkElement)zwTextBox).Tag = data;
            if (zwTextBox._TextBox != null)
                zwTextBox._TextBox.Tag = zwTextBox;

            // Four association-array variable messages are registered and then routed to
            // AssocArray_TextBoxMessageProcudureEvent.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zwTextBox, MsgType.DBVAR_ACAD_ASSALIGNPATH);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zwTextBox, MsgType.DBVAR_ACAD_ASSDEPENDENCYPLACEMENT);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zwTextBox, MsgType.DBVAR_ACAD_ASSROWS);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zwTextBox, MsgType.DBVAR_ACAD_ASSCOLUMNS);

            zwTextBox.AddSubMessage(MsgType.DBVAR_ACAD_ASSALIGNPATH);
            zwTextBox.AddSubMessage(MsgType.DBVAR_ACAD_ASSDEPENDENCYPLACEMENT);
            zwTextBox.AddSubMessage(MsgType.DBVAR_ACAD_ASSROWS);
            zwTextBox.AddSubMessage(MsgType.DBVAR_ACAD_ASSCOLUMNS);
            zwTextBox.MessageProcudureEvent += new ZwTextBoxControl.MessageProcudureHandle(AssocArray_TextBoxMessageProcudureEvent);
            // The inner TextBox may be absent, in which case no key or focus handlers are
            // attached.
            if (zwTextBox._TextBox != null)
            {
                zwTextBox._TextBox.KeyUp += new KeyEventHandler(AssocArray_TextBoxKeyUp);
                zwTextBox._TextBox.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(AssocArray_TextBoxIsKeyboardFocusWithinChanged);
            }

            //DBvar Value of DBvarID
            AssocArray_UpdateTextBox(zwTextBox);

            /////////Command///////////
            control.Command = command;
            if (command != null)
            {
                // The tooltip binds to the command's tooltip, with help pushed and popped only
                // when a help topic exists.
                ribbonToolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack helpCallback = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    ribbonToolTip.Opened += new RoutedEventHandler(helpCallback.pushHelp);
                    ribbonToolTip.Closed += new RoutedEventHandler(helpCallback.popHelp);
                }
            }
            // The same tooltip is shared by the image, the label and the text box, each only if
            // present.
            if (control.ZwImage != null)
                control.ZwImage.ToolTip = ribbonToolTip;
            if (control.Label != null)
                control.Label.ToolTip = ribbonToolTip;
            if (control.ZwTextbox != null)
                control.ZwTextbox.ToolTip = ribbonToolTip;
            // Like the image-and-label builder, this returns the wrapper's grid.
            return control.ZwGrid;
        }
        #endregion

    }
}
