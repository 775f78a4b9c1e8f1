/*
 * Builds the ribbon controls for a hatch contextual tab from CUI data objects: a label, textbox
 * and toggle-button composite, command buttons, split buttons with their menu items, a hatch
 * pattern gallery, and two color combo boxes. Each factory method casts the incoming CuiObject to
 * the ribbon type it expects and returns null when the cast fails. It then wraps a new WPF element
 * in a RalreLix wrapper, resolves a command, image and tooltip, and hooks handlers defined
 * elsewhere in the partial class. Many buttons and drop-downs are also stored into static
 * CuiRibbon fields chosen by their Id, so other code can reach them later. The split-button method
 * builds its menu through createHatchSplitButtonItem, and both color combos build their base
 * through createColorComboBox before subscribing to messages.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonControls;
using ZwRibbonBase;
using ZwRibbonSupport;
using System.Windows.Input;

namespace RaltaRen
{
    // 用于创建RibbonElementFactor
    // 这个类只是把Ribbon界面元素控件的创建方法抽取出来，方便管理
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Returns the hosting grid of a label, textbox and toggle-button composite for a
        /// RibbonControl, or null when data is null or is not a RibbonControl. Width comes from
        /// MinWidth: "120" gives 120, and an empty or null value gives 80. The label text is looked
        /// up by Id, and a null or empty result shows as "".
        /// </summary>
        protected IWPFElement createRibbonControlWithToggleButton(CuiObject data, IWPFElement parentElm)
        {
            RibbonControl rb = null;
            if (data != null)
            {
                rb = data as RibbonControl;
            }
            if (rb == null)
            {
                return null;
            }

            string uId = rb.UID;
            string sId = rb.Id;
            string minWidth = rb.MinWidth;
            string cuiFileName = this.GetCuiFileNameByObj(rb);

            string sLabelContent = this.GetLabelContent(sId);
            // Label（Holding）+ TextBox（Holding） + ToggleButton 样式
            EvnoTec.Controls.ZwRibbon.RibbonToggleButton toggleBtn = new EvnoTec.Controls.ZwRibbon.RibbonToggleButton();
            // The toggle button created above is passed into the wrapper, so the Click handler
            // attached near the end lands on the same button the composite displays.
            RalreLix.ZwRibbonControlToggleBtnLabelAndTextbox control = new RalreLix.ZwRibbonControlToggleBtnLabelAndTextbox(data, parentElm, toggleBtn);
            control.Width = string.IsNullOrEmpty(minWidth) ? 80 : Convert.ToInt32(minWidth);
            control.Height = 20;
            control.Content = (string.IsNullOrEmpty(sLabelContent)) ? "" : sLabelContent;
            control.LabelWidth = 86;
            control.LabelHeight = 24;
            //处理小图标
            control.SmallImageSource = this.GetImageSource(data.Database, cuiFileName, GetImageName(sId), true);
            control.Margin = new Thickness(1);

            //给TextBox加上tag
            if (control.textBoxControl != null)
            {
                // This sets up a Tag chain: the textbox control's Tag holds the CUI data, and the
                // inner TextBox's Tag holds the textbox control. Code that receives the inner
                // TextBox can therefore reach the wrapper, and from it the data.
                control.textBoxControl.Tag = data;

                if (control.textBoxControl._TextBox != null)
                {
                    control.textBoxControl._TextBox.Tag = control.textBoxControl;
                }

                //订阅消息，主要是加载数据
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(control.textBoxControl, MsgType.MSG_UIS_RIBBONBTN_LOADMENUDATA);
                // Each of the four message types is registered twice: with the shared message
                // center, and on the textbox control through AddSubMessage below. The messages are
                // then processed by AssocArray_TextBoxMessageProcudureEvent.
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(control.textBoxControl, MsgType.MSG_SN_CURRENTCHANGED);
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(control.textBoxControl, MsgType.MSG_SN_UPDATESCURRENTNAME);
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(control.textBoxControl, MsgType.MSG_SN_UPDATEFIELDVALUE);

                //同时注册以上消息
                control.textBoxControl.AddSubMessage(MsgType.MSG_UIS_RIBBONBTN_LOADMENUDATA);
                control.textBoxControl.AddSubMessage(MsgType.MSG_SN_CURRENTCHANGED);
                control.textBoxControl.AddSubMessage(MsgType.MSG_SN_UPDATESCURRENTNAME);
                control.textBoxControl.AddSubMessage(MsgType.MSG_SN_UPDATEFIELDVALUE);
                control.textBoxControl.MessageProcudureEvent += AssocArray_TextBoxMessageProcudureEvent;

                if (control.textBoxControl._TextBox != null)
                {
                    // Key and focus handlers are attached only when the inner TextBox exists; the
                    // message subscriptions above need only the outer textbox control.
                    control.textBoxControl._TextBox.KeyUp += AssocArray_TextBoxKeyUp;
                    control.textBoxControl._TextBox.IsKeyboardFocusWithinChanged += AssocArray_TextBoxIsKeyboardFocusWithinChanged;
                }
                
            }

            if (control.textBoxControl != null)
            {
                // The initial text is filled in only after every subscription and handler is in
                // place.
                this.AssocArray_UpdateTextBox(control.textBoxControl);
            }

            //创建按钮tooltip
            control.ToggleButton_TooltipTitle = UiCreatorResUtil.GetString("ID_RB4346");
            control.ToggleButton_TooptipDescription = UiCreatorResUtil.GetString("ID_RB4347");
            control.ToggleButton_TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");

            // Requires UiCreator.sRibbonRootCtrl to be set and to have at least two merged
            // dictionaries, because index 1 is read directly. If the key is absent, the indexer
            // yields null and the tooltip keeps its default style.
            object ToolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip ttip = new ToolTip();
            if (ToolTipStyle != null)
            {
                ttip.OverridesDefaultStyle = true;
                ttip.Style = ToolTipStyle as Style;
            }
            // The command is resolved from the control Id. When it exists, its Tooltip becomes the
            // tooltip's DataContext for the style's bindings. A non-empty help topic pushes help
            // when the tooltip opens and pops it when it closes.
            ZwRibbonBase.ICommand cmd = CreateCommand(sId);

            //给它的数据域赋值,Style里面通过数据域绑定了一些数据
            if (cmd != null)
            {
                ttip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack help_event_cb = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    ttip.Opened += new RoutedEventHandler(help_event_cb.pushHelp);
                    ttip.Closed += new RoutedEventHandler(help_event_cb.popHelp);
                }
            }
            if (control.Label != null)
            {
                // One ToolTip instance is shared by the label and the textbox, so both show the
                // same content and help behaviour.
                control.Label.ToolTip = ttip;
            }
            if (control.ZwTextbox != null)
            {
                control.ZwTextbox.ToolTip = ttip;
            }

            //添加按钮事件
            toggleBtn.Click += AssocArray_ToggleButtonClick;

            //给按钮新建一个Tag子项,用来给菜单项设置图标
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.MSG_SHOW_BROWSEICON, toggleBtn, null);

            // Callers receive the grid that hosts the composite, not the wrapper object.
            return control.ZwGrid;

        }

        /// <summary>
        /// Creates a command button only when data is a RibbonButton and the parent is a
        /// ZwStackPanel; in every other case it returns null. The wrapper's Tag points at itself.
        /// </summary>
        protected IWPFElement createRibbonCommandButtonForHatchContextualTab(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            RalreLix.ZwRibbonCommandButton control = null;
            if (!(data is RibbonButton))
            {
                return control;
            }

            string uId = "";
            string sId = "";
            RibbonButton rb = data as RibbonButton;
            if (rb != null)
            {
                uId = rb.UID;
                sId = rb.Id;
            }
            string cuiFileName = this.GetCuiFileNameByObj(data);

            if (parentElm is RalreLix.ZwStackPanel)
            {
                EvnoTec.Controls.ZwRibbon.RibbonButton elm = new EvnoTec.Controls.ZwRibbon.RibbonButton();
                control = new RalreLix.ZwRibbonCommandButton(uId, EnumControlType.CTSB_Button, parentElm, elm);
                control.Data = data;
                control.Tag = control;
                // If no command resolves, the image, tooltip and CommandParameter are all skipped.
                // The Click handler is still attached, and the label can still come from Text.
                control.Command = this.GetElementCommand(sId, rb.Database);

                if (control.Command != null)
                {
                    // The image is chosen by ButtonStyle. Large styles take LargeImageEx,
                    // otherwise the command's large image; small styles take ImageEx, otherwise
                    // the command's small image. Any other style gets no image. For example,
                    // "SmallWithoutText" with ImageEx null loads SmallCommandImage with the flag
                    // false.
                    if (rb.ShowImage == true)
                    {
                        if (rb.ButtonStyle == "LargeWithText" || rb.ButtonStyle == "LargeWithoutText" || rb.ButtonStyle == "LargeWithHorizontalText")
                        {
                            if (rb.LargeImageEx != null)
                            {
                                control.LargeImageSource = rb.LargeImageEx;
                            }
                            else
                            {
                                control.LargeImageSource = this.GetImageSource(data.Database, cuiFileName, control.Command.LargeCommandImage, true);
                            }

                        }
                        else if (rb.ButtonStyle == "SmallWithText" || rb.ButtonStyle == "SmallWithoutText")
                        {
                            if (rb.ImageEx != null)
                            {
                                control.SmallImageSource = rb.ImageEx;
                            }
                            else
                            {
                                control.SmallImageSource = this.GetImageSource(data.Database, cuiFileName, control.Command.SmallCommandImage, false);
                            }
                        }
                    }

                    control.TooltipTitle = control.Command.Tooltip.Title;
                    // The description comes from the command's HelpString rather than its Tooltip,
                    // while the footer is a resource string.
                    control.TooptipDescription = control.Command.HelpString;
                    control.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    //扩展帮助
                    if (!string.IsNullOrEmpty(control.Command.Tooltip.HelpTopic))
                    {
                        RibbonMenuHelpEventCallBack help_event_cb = new RibbonMenuHelpEventCallBack(control.Command.Tooltip.HelpTopic);
                        control.ToolTipOpenedEvent = new EventHandler(help_event_cb.pushHelp);
                        control.ToolTipClosedEvent = new EventHandler(help_event_cb.popHelp);
                    }
                    // The command's parameter is the raw ribbon button element, not the wrapper.
                    control.Command.CommandParameter = elm;
                }
                //添加点击事件
                elm.Click += new RoutedEventHandler(HatchButton_Click);

                // A label is set only for styles that show text, so "LargeWithoutText" and
                // "SmallWithoutText" get none. An empty Text falls back to the command's
                // CommandName when a command exists.
                if (rb.ButtonStyle == "LargeWithText" || rb.ButtonStyle == "SmallWithText" || rb.ButtonStyle == "LargeWithHorizontalText")
                {
                    control.Label = rb.Text;
                    if (string.IsNullOrEmpty(control.Label))
                    {
                        if (control.Command != null)
                        {
                            control.Label = control.Command.CommandName;
                        }
                    }
                }
                // Both the Zw- and Ac-prefixed Ids map to the same static field, so whichever
                // matching button is created last is the one stored. Ids not listed here are not
                // stored.
                if (rb.Id == "ZwHatchPickPointsButton" || rb.Id == "AcHatchPickPointsButton")
                {
                    CuiRibbon.m_ribbonHatchPickPointsButton = elm;
                }
                else if (rb.Id == "ZwHatchSelectObjectsButton" || rb.Id == "AcHatchSelectObjectsButton")
                {
                    CuiRibbon.m_ribbonHatchSelectObjectsButton = elm;
                }
                else if (rb.Id == "ZwHatchRemoveBoundariesButton" || rb.Id == "AcHatchRemoveBoundariesButton")
                {
                    CuiRibbon.m_ribbonHatchRemoveBoundariesButton = elm;
                }
                else if (rb.Id == "ZwHatchRecreateBoundariesButton" || rb.Id == "AcHatchRecreateBoundariesButton")
                {
                    CuiRibbon.m_ribbonHatchRecreateBoundariesButton = elm;
                }
                else if (rb.Id == "ZwHatchRelativeToPaperSpaceButton" || rb.Id == "AcHatchRelativeToPaperSpaceButton")
                {
                    CuiRibbon.m_ribbonHatchRelativeToPaperSpaceButton = elm;
                }
                else if (rb.Id == "ZwHatchSetOriginButton" || rb.Id == "AcHatchSetOriginButton")
                {
                    CuiRibbon.m_ribbonHatchSetOriginButton = elm;
                }
                else if (rb.Id == "ZwHatchSeparateButton" || rb.Id == "AcHatchSeparateButton")
                {
                    CuiRibbon.m_ribbonHatchSeparateButton = elm;
                }
            }
            return control;
        }

        /// <summary>
        /// Builds one menu item of a hatch split button. It returns null unless data is a
        /// RibbonCommandButton and the parent is a ZwRibbonSplitButton. The header starts as the
        /// button's Text.
        /// </summary>
        protected IWPFElement createHatchSplitButtonItem(CuiObject data, IWPFElement parentElm)
        {
            RalreLix.ZwRibbonCommandButton control = null;

            RibbonCommandButton rb = data as RibbonCommandButton;
            if (rb == null)
            {
                return control;
            }

            string sUID = rb.UID;

            string cuiFileName = this.GetCuiFileNameByObj(rb);

            if (parentElm is RalreLix.ZwRibbonSplitButton)
            {
                RibbonApplicationContextMenuItem elm = new RibbonApplicationContextMenuItem();
                control = new RalreLix.ZwRibbonCommandButton(sUID, EnumControlType.CTSB_RibbonApplicationContextMenuItem, parentElm, elm);
                control.Data = data;

                control.Header = rb.Text;
                control.Tag = control;

                // Command lookup order: with no MenuMacroID, look up by Id when there is no
                // CommandHandler, otherwise by the button object; with a MenuMacroID, look up by
                // database and macro ID. The split button below uses the same order for its
                // current item.
                if (String.IsNullOrEmpty(rb.MenuMacroID))
                {
                    if (rb.CommandHandler == null)
                        control.Command = this.GetElementCommand(rb.Id);
                    else
                        control.Command = this.GetElementCommand(rb);
                }
                else
                {
                    control.Command = this.GetElementCommand(rb.Database, rb.MenuMacroID);
                }

                if (control.Command != null)
                {
                    // A null or empty header falls back to the command's name.
                    if (control.Header == null || String.IsNullOrEmpty(control.Header.ToString()))
                        control.Header = control.Command.CommandName;

                    // ImageSource always takes a large image. When the wrapped element is a
                    // RibbonMenuItem, it additionally gets the command's small image.
                    if (rb.LargeImageEx == null)
                    {
                        control.ImageSource = this.GetImageSource(data.Database, cuiFileName, control.Command.LargeCommandImage, true);
                    }
                    else
                    {
                        control.ImageSource = rb.LargeImageEx;
                    }

                    EvnoTec.Controls.ZwRibbon.RibbonMenuItem ribbonMenuItem = control.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonMenuItem;
                    if (ribbonMenuItem != null)
                    {
                        ribbonMenuItem.SmallImageSource = GetImageSource(data.Database, cuiFileName, control.Command.SmallCommandImage, false);
                    }

                    control.TooltipTitle = control.Command.Tooltip.Title;
                    control.TooptipDescription = control.Command.HelpString;
                    control.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    //扩展帮助
                    if (!string.IsNullOrEmpty(control.Command.Tooltip.HelpTopic))
                    {
                        RibbonMenuHelpEventCallBack help_event_cb = new RibbonMenuHelpEventCallBack(control.Command.Tooltip.HelpTopic);
                        control.ToolTipOpenedEvent = new EventHandler(help_event_cb.pushHelp);
                        control.ToolTipClosedEvent = new EventHandler(help_event_cb.popHelp);
                    }
                    control.Command.CommandParameter = elm;
                    // Unlike the stack-panel button, Click is attached only when a command
                    // resolved. A CommandHandler on the data replaces the element's Command, with
                    // getTag() as its parameter.
                    elm.Click += new RoutedEventHandler(HatchButton_Click);
                    if (rb.CommandHandler != null)
                    {
                        elm.Command = rb.CommandHandler;
                        elm.CommandParameter = rb.getTag();
                    }
                }
                // Runs last so that, for the "Icon" list style, it clears any header set from Text
                // or CommandName.
                if (parentElm.Data != null)
                {
                    RibbonSplitButton parentSplitBtnData = parentElm.Data as RibbonSplitButton;
                    if ("Icon" == parentSplitBtnData.ListStyle)
                    {
                        // 如果是Icon的风格，列表是不显示文字的
                        control.Header = string.Empty;
                    }
                }
            }

            return control;
        }

        /// <summary>
        /// Builds a split button whose face reflects the current sub-item, or the first sub-item
        /// when Current is null. Each sub-element is then added as a menu item through
        /// createHatchSplitButtonItem, and the label is set last. It returns null only when data is
        /// not a RibbonSplitButton; the parent type is not checked.
        /// </summary>
        protected IWPFElement createRibbonSplitButtonForHatchContextualTab(CuiObject data, IWPFElement parentElm)
        {
            RalreLix.ZwRibbonSplitButton control = null;

            RibbonSplitButton rb = data as RibbonSplitButton;
            if (rb == null)
            {
                return control;
            }

            CuiObjectContainer SubElms = null;
            if (rb.RibboSplitButtonSubElements != null)
            {
                // SubElms stays null when the sub-elements are not a CuiObjectContainer. In that
                // case no command, Click handler or menu items are set up.
                SubElms = rb.RibboSplitButtonSubElements as CuiObjectContainer;
            }

            string uId = rb.UID;
            string cuiFileName = this.GetCuiFileNameByObj(rb);

            EvnoTec.Controls.ZwRibbon.RibbonSplitButton elm = new EvnoTec.Controls.ZwRibbon.RibbonSplitButton();
            control = new RalreLix.ZwRibbonSplitButton(uId, EnumControlType.CTSB_ToolMenuButton, parentElm, elm);
            control.Data = data;
            control.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            control.Tag = control;
            // Behavior is copied onto the wrapper because the tooltip logic below reads it back
            // from the wrapper.
            control.Behavior = rb.Behavior;

            // Stores the element in a static CuiRibbon field chosen by Id. Hatch Ids accept both
            // Zw and Ac prefixes, while the point-cloud Ids match only their Zw form.
            if (rb.Id == "ZwHatchTransparencyMethodSplitDropDown" || rb.Id == "AcHatchTransparencyMethodSplitDropDown")
            {
                CuiRibbon.m_ribbonHatchTransparencyMethodSplitDropDown = elm;
            }
            else if (rb.Id == "ZwHatchMatchPropertiesMenu" || rb.Id == "AcHatchMatchPropertiesMenu")
            {
                CuiRibbon.m_ribbonHatchMatchPropertiesMenu = elm;
            }
            else if (rb.Id == "ZwHatchIslandDetectionDropDown" || rb.Id == "AcHatchIslandDetectionDropDown")
            {
                CuiRibbon.m_ribbonHatchIslandDetectionDropDown = elm;
            }
            else if (rb.Id == "ZwHatchDrawOrderDropDown" || rb.Id == "AcHatchDrawOrderDropDown")
            {
                CuiRibbon.m_ribbonHatchDrawOrderDropDown = elm;
            }
            else if (rb.Id == "ZwAssocHatchEditDrawOrderDropDown" || rb.Id == "AcAssocHatchEditDrawOrderDropDown")
            {
                CuiRibbon.m_ribbonAssocHatchEditDrawOrderDropDown = elm;
            }
            else if (rb.Id == "ZwNoneAssocHatchEditDrawOrderDropDown" || rb.Id == "AcNoneAssocHatchEditDrawOrderDropDown")
            {
                CuiRibbon.m_ribbonNoneAssocHatchEditDrawOrderDropDown = elm;
            }
            else if (rb.Id == "ZwPointCloudBoundaryDropDown")
            {
                CuiRibbon.m_ribbonPointCloudBoundaryDropDown = elm;
            }
            else if (rb.Id == "ZwPointCloudUncropDropDown")
            {
                CuiRibbon.m_ribbonPointCloudUncropDropDown = elm;
            }
            else if (rb.Id == "ZwPointCloudStylization")
            {
                CuiRibbon.m_ribbonPointCloudColorDropDown = elm;
            }
            else if (rb.Id == "ZwPointCloudCroppingDropDown")
            {
                CuiRibbon.m_ribbonPointCloudCropDropDown = elm;
            }

            // Defaults to 0, so the label falls back to the first added child when Current is null
            // or is never matched.
            int current_index = 0;
            CuiObject currentSubElm = rb.Current as CuiObject;

            if (SubElms != null && SubElms.ChildCount > 0)
            {
                RibbonCommandButton subelm = null;

                //current为null，那么获取SubElms的第一项
                if (currentSubElm == null)
                {
                    subelm = SubElms[0] as RibbonCommandButton;
                }
                else
                {
                    // If Current is not a RibbonCommandButton, subelm becomes null, and the split
                    // button gets no command, image or tooltip.
                    subelm = currentSubElm as RibbonCommandButton;
                }


                if (subelm != null)
                {

                    if (String.IsNullOrEmpty(subelm.MenuMacroID))
                    {
                        if (subelm.CommandHandler == null)
                            control.Command = this.GetElementCommand(subelm.Id);
                        else
                            control.Command = this.GetElementCommand(subelm);
                    }
                    else
                    {
                        control.Command = this.GetElementCommand(rb.Database, subelm.MenuMacroID);
                    }

                    if (control.Command != null)
                    {
                        // The image size follows the split button's ButtonStyle, but the image
                        // itself comes from the sub-item. For example, "LargeWithText" with
                        // subelm.LargeImageEx null loads the command's LargeCommandImage with the
                        // flag true.
                        switch (rb.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                if (subelm.LargeImageEx == null)
                                    control.LargeImageSource = this.GetImageSource(data.Database, cuiFileName, control.Command.LargeCommandImage, true);
                                else
                                    control.LargeImageSource = subelm.LargeImageEx;
                                break;

                            case "SmallWithText":
                            case "SmallWithoutText":
                                if (subelm.ImageEx == null)
                                    control.SmallImageSource = this.GetImageSource(data.Database, cuiFileName, control.Command.SmallCommandImage, false);
                                else
                                    control.SmallImageSource = subelm.ImageEx;
                                break;
                        }

                        control.TooltipTitle = control.Command.Tooltip.Title;
                        control.TooptipDescription = control.Command.HelpString;
                        control.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");

                        // For "DropDownNoFollow", the tooltip describes the split button itself,
                        // not the current item. A non-empty title replaces the command title. A
                        // Description that is present but empty clears the description, while a
                        // null Description keeps the command's HelpString.
                        if ("DropDownNoFollow" == control.Behavior)
                        {
                            if (rb.TooltipTitle != null && !string.IsNullOrEmpty(rb.TooltipTitle.AbcText))
                                control.TooltipTitle = rb.TooltipTitle.AbcText;
                            if(rb.Description != null)
                            {
                                if(!string.IsNullOrEmpty(rb.Description.AbcText))
                                {
                                    control.TooptipDescription = rb.Description.AbcText;
                                }
                                else
                                {
                                    control.TooptipDescription = string.Empty;
                                }
                            }
                            
                        }
                        //扩展帮助
                        if (!string.IsNullOrEmpty(control.Command.Tooltip.HelpTopic))
                        {
                            RibbonMenuHelpEventCallBack help_event_cb = new RibbonMenuHelpEventCallBack(control.Command.Tooltip.HelpTopic);
                            control.ToolTipOpenedEvent = new EventHandler(help_event_cb.pushHelp);
                            control.ToolTipClosedEvent = new EventHandler(help_event_cb.popHelp);
                        }
                        // The command parameter is the split button element. A sub-item's
                        // CommandHandler overrides the element's own Command.
                        control.Command.CommandParameter = elm;
                        if (subelm.CommandHandler != null)
                        {
                            elm.Command = subelm.CommandHandler;
                            elm.CommandParameter = subelm.getTag();
                        }
                    }
                }
                // Attached only when there is at least one sub-element, after the face command is
                // resolved.
                elm.Click += new RoutedEventHandler(HatchSplitBtn_Click);
                // Counts only the children actually added, so it matches the child index inside
                // the control. For example, with children [A fails, B, C current], B gets 0 and C
                // gets 1, so current_index is 1.
                int iSubElm = 0;
                //处理二级子菜单
                foreach (CuiObject subElm in rb.RibboSplitButtonSubElements)
                {
                    CuiObject oSubElm = subElm;

                    //如果是嵌套的SplitButton，需要用它的第一个子项初始化
                    if (subElm != null && subElm.Name == "RibbonSplitButton")
                    {
                        RibbonSplitButton rbsplitbtn = subElm as RibbonSplitButton;
                        CuiObjectContainer subnode_rbsplitbtn = rbsplitbtn.RibboSplitButtonSubElements as CuiObjectContainer;
                        if (subnode_rbsplitbtn != null && subnode_rbsplitbtn.ChildCount > 0)
                        {
                            oSubElm = subnode_rbsplitbtn[0];
                        }
                        else if (subnode_rbsplitbtn != null && subnode_rbsplitbtn.ChildCount == 0)
                        {
                            oSubElm = generateRibbonButton(rbsplitbtn);
                        }

                    }


                    IWPFElement subControl = createHatchSplitButtonItem(oSubElm, control);

                    // Sub-elements for which createHatchSplitButtonItem returns null are skipped
                    // and do not advance iSubElm.
                    if (control != null && subControl != null)
                    {
                        if (currentSubElm != null && oSubElm == currentSubElm)
                        {
                            current_index = iSubElm;
                        }
                        iSubElm++;
                        control.AddChildElement(subControl);
                    }
                }
            }
            // Label rule for text styles: static text is used when Behavior is
            // SplitFollowStaticText, the UID is one of the two listed, SynchronizeOption is
            // StaticItem, or synchronisation is off. Otherwise the label copies the header of the
            // child at current_index.
            if (rb.ButtonStyle == "LargeWithText" || rb.ButtonStyle == "SmallWithText" || rb.ButtonStyle == "LargeWithHorizontalText")
            {
                if (rb.Behavior == "SplitFollowStaticText" || rb.UID == "Id_PlineArray" || rb.UID == "Id_EditAttr" || rb.SynchronizeOption == SynchronizeOption.StaticItem || !rb.IsSynchronizedWithCurrentItem)
                {
                    control.Label = rb.Text;
                }
                else
                {
                    IWPFElement TmpControl = control.GetChildElement(current_index);
                    if (TmpControl != null)
                    {
                        EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem itemElm = TmpControl.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
                        if (itemElm != null)
                        {
                            // With an "Icon" list style, child headers were cleared to empty, so
                            // the label copied here is empty as well.
                            control.Label = itemElm.Header.ToString();
                        }
                    }
                }
            }

            return control;
        }

        /// <summary>
        /// Builds the hatch pattern gallery list box. It returns null when data is null or the
        /// ribbon root control is not set. Only the names "RibbonControl" and
        /// "RibbonGalleryControl" supply an Id, UID and width; for any other name these stay null,
        /// and the command is created from a null Id.
        /// </summary>
        protected IWPFElement createHatchPatternGallery(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }
            string Name = data.Name;
            string sId = null;
            string sUId = null;
            string minWidth = null;
            ZwRibbonBase.ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }

            object ToolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip ttip = new ToolTip();
            if (ToolTipStyle != null)
            {
                ttip.OverridesDefaultStyle = true;
                ttip.Style = ToolTipStyle as Style;
            }

            if (Name == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUId = rc.UID;
                sId = rc.Id;
                minWidth = rc.MinWidth;
            }
            else if (Name == "RibbonGalleryControl")
            {
                RibbonGalleryControl rgc = data as RibbonGalleryControl;
                sUId = rgc.UID;
                sId = rgc.Id;
                minWidth = rgc.MinWidth;
            }

            cmd = CreateCommand(sId);

            ZwListBox4HatchPatternGallery elm = new ZwListBox4HatchPatternGallery();
            RalreLix.ZwRibbonListBoxBase control = new RalreLix.ZwRibbonListBoxBase(sUId, parentElm, elm);
            control.Data = data;

            try
            {
                // Any MinWidth that fails conversion falls back to 150. "200" gives 200, while ""
                // or "abc" give 150.
                control.Width = string.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            }
            catch
            {
                control.Width = 150;
            }

            // The height is fixed at 75 regardless of the data.
            control.Height = 75;
            control.Margin = new Thickness(4);
            control.Command = cmd;

            //给它的数据域赋值,Style里面通过数据域绑定了一些数据
            if (cmd != null)
            {
                ttip.DataContext = cmd.Tooltip;
                //扩展帮助
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack help_event_cb = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    ttip.Opened += new RoutedEventHandler(help_event_cb.pushHelp);
                    ttip.Closed += new RoutedEventHandler(help_event_cb.popHelp);
                }
            }

            control.ToolTip = null;
            
            //注册消息
            ZwWpfHelp.m_MsgCenter.RegistObject(elm, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            elm.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);      
            elm.MessageProcudureEvent += HatchPatternGallery_MessageProcudureEvent;
            //用户点击列表一项时会触发该操作（这时还没选中）
            elm.ItemClickEvent += hatchPatternGallery_ItemClickEvent;

            // The first population happens only after the message and click handlers are wired.
            updateHatchPatternGallery(elm, true);

            // The gallery returns its wrapper, while the color combos return the wrapper's grid.
            return control;
        }

        /// <summary>
        /// Shared base for both color combos. It returns null when data is null or the ribbon root
        /// control is not set. Only a "RibbonControl" name supplies the Id, UID and width. The
        /// element's Tag holds the wrapper, so handlers given the combo can reach it. Width
        /// defaults to 150 when MinWidth is empty, and height is fixed at 22.
        /// </summary>
        private IWPFElement createColorComboBox(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string Name = data.Name;
            string sId = null;
            string sUId = null;
            string minWidth = null;
            ZwRibbonBase.ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }

            object ToolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip ttip = new ToolTip();
            if (ToolTipStyle != null)
            {
                ttip.OverridesDefaultStyle = true;
                ttip.Style = ToolTipStyle as Style;
            }
            if (Name == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUId = rc.UID;
                sId = rc.Id;
                minWidth = rc.MinWidth;
            }


            // The command is resolved with the data's database, unlike the gallery, which uses
            // CreateCommand.
            cmd = GetElementCommand(sId, data.Database);
            ZwComboBox4Color elm = new ZwComboBox4Color();
            RalreLix.ZwRibbonGalleryControl control = new RalreLix.ZwRibbonGalleryControl(sUId, parentElm, elm);
            elm.Tag = control;
            control.Data = data;

            //初始化宽度等参数
            control.Width = string.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            control.Height = 22;
            control.BtnName = UiCreatorResUtil.GetString("ID_RB2105");


            control.Command = cmd;
            //给它的数据域赋值,Style里面通过数据域绑定了一些数据
            if (cmd != null)
            {
                ttip.DataContext = cmd.Tooltip;
                //扩展帮助
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack help_event_cb = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    ttip.Opened += new RoutedEventHandler(help_event_cb.pushHelp);
                    ttip.Closed += new RoutedEventHandler(help_event_cb.popHelp);
                }
            }

            // Unlike the gallery, the color combo keeps the styled tooltip built above.
            control.ToolTip = ttip;
            return control;
        }

        //创建新的控件
        protected IWPFElement createHatchPatternColorCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            RalreLix.ZwRibbonGalleryControl control = createColorComboBox(data, parentElm) as RalreLix.ZwRibbonGalleryControl;
            if (control == null)
            {
                return null;
            }


            ZwComboBox4Color elm = control.FrameworkElm as ZwComboBox4Color;

            string cuiFileName = this.GetCuiFileNameByObj(data);

            // The icon comes from the command's small image. With no command, an empty name is
            // passed.
            control.Source = this.GetImageSource(data.Database, cuiFileName, (control.Command != null) ? control.Command.SmallCommandImage : "", false);

            // Subscribes to field-value updates and registers the hatch message range. Each is
            // recorded both with the center and on the element, matching the gallery's setup.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(elm, MsgType.MSG_WS_UPDATEFIELDVALUE);
            ZwWpfHelp.m_MsgCenter.RegistObject(elm, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            elm.AddSubMessage(MsgType.MSG_WS_UPDATEFIELDVALUE);
            elm.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            // Handlers are attached before the initial update below, so any selection change that
            // update raises reaches hatchColor_SelectionChanged.
            elm.SelectionChanged += hatchColor_SelectionChanged;
            elm.DropDownOpened += hatchColor_DropDownOpened;
            elm.DropDownClosed += hatchColor_DropDownClosed;

            elm.DataUpdateEvent += hatchColor_DataUpdateEvent;

            elm.MessageProcudureEvent += hatchColor_MessageProcudureEvent;
            // Initial fill, with the flag true as for the gallery.
            updateHatchColorComboBox(control, true);
            return control.ZwGrid;
        }

        /// <summary>
        /// Builds the first gradient color combo with the same base, icon, messages and handlers as
        /// the pattern color combo. Inside the shared handlers, only the wrapper's Data and Id
        /// distinguish the two combos.
        /// </summary>
        protected IWPFElement createHatchGradientColor1Combo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            RalreLix.ZwRibbonGalleryControl control = createColorComboBox(data, parentElm) as RalreLix.ZwRibbonGalleryControl;
            if (control == null)
            {
                return null;
            }


            ZwComboBox4Color elm = control.FrameworkElm as ZwComboBox4Color;

            string cuiFileName = this.GetCuiFileNameByObj(data);
            control.Source = this.GetImageSource(data.Database, cuiFileName, (control.Command != null) ? control.Command.SmallCommandImage : "", false);

            ZwWpfHelp.m_MsgCenter.SubscribeMsg(elm, MsgType.MSG_WS_UPDATEFIELDVALUE);
            ZwWpfHelp.m_MsgCenter.RegistObject(elm, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            elm.AddSubMessage(MsgType.MSG_WS_UPDATEFIELDVALUE);
            elm.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            elm.SelectionChanged += hatchColor_SelectionChanged;
            elm.DropDownOpened += hatchColor_DropDownOpened;
            elm.DropDownClosed += hatchColor_DropDownClosed;

            elm.DataUpdateEvent += hatchColor_DataUpdateEvent;

            elm.MessageProcudureEvent += hatchColor_MessageProcudureEvent;
            // The update runs last, after every subscription and handler is in place, and the
            // method returns the hosting grid.
            updateHatchColorComboBox(control, true);
            return control.ZwGrid;
        }
    }
}
