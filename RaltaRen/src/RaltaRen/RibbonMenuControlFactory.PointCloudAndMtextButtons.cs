/*
 * Builds ribbon controls for point-cloud settings and for the multiline-text (Mtext) contextual
 * tab from CUI data objects. Each builder wraps a WPF control in an IWPFElement wrapper that
 * carries the data object, a command looked up by id, a tooltip and help callbacks. The
 * point-cloud slider and crop-state combo subscribe to Msg_CUI_PointCloudEx_Update, route messages
 * and user events to handlers of this class, and are then filled once by an update call. Mtext
 * buttons and split buttons with known ids store their framework controls in static CuiRibbon
 * fields so other code can reach them. Split buttons build one menu item per child through
 * createMtextSplitButtonItem. The style gallery listens to the Mtext message range and to
 * implied-selection changes.
 */
using System;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RalreLix;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonBase;
using ZwRibbonControls;
namespace RaltaRen
{
    /// <summary>
    /// Ribbon测试用工厂类，通过菜单创造WPF控件所对应的类
    /// </summary>
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// 创建点外观透明度滑块 CreatePointCloudTransparencySlider
        /// </summary>
        /// <param name="data">控件数据</param>
        /// <param name="parentElm">父窗口</param>
        /// <returns></returns>
        protected IWPFElement createPointCloudTransparencySlider(CuiObject data, IWPFElement parentElm)
        {
            // Null data yields no control, and a null from createSlider is passed through the same
            // way, so callers must accept null.
            if (data == null)
                return null;

            IWPFElement rzCtrl = null;
            rzCtrl = createSlider(data, parentElm);
            if (rzCtrl == null)
                return null;

            // The cast expects createSlider to have wrapped a ZwSliderControl; the 0 to 90 range
            // set here bounds every value pointCloudExSlider_ValueChanged can receive from the
            // inner slider.
            ZwSliderControl zSlider = rzCtrl.FrameworkElm as ZwSliderControl;
            zSlider.Width = 150;
            zSlider.m_slider.Minimum = 0;
            zSlider.m_slider.Maximum = 90;
            zSlider.Text = UiCreatorResUtil.GetString("ID_RB4410");

            // The message center subscription and the slider's own sub-message registration use
            // the same message type and are made as a pair; the crop-state combo below repeats the
            // same pairing.
            ZwRibbonBase.ZwWpfHelp.m_MsgCenter.SubscribeMsg(zSlider, MsgType.Msg_CUI_PointCloudEx_Update);
            zSlider.AddSubMessage(MsgType.Msg_CUI_PointCloudEx_Update);

            // ValueChanged fires on any change of the inner slider's value, including changes made
            // in code, while MessageProcudureEvent carries messages delivered for the subscribed
            // type.
            zSlider.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(pointCloudExSlider_ValueChanged);
            zSlider.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(pointCloudExSlider_MessageProcudureEvent);

            // Runs after both handlers are attached, so any value change it makes also reaches
            // pointCloudExSlider_ValueChanged.
            updatePointCloudExSlider(rzCtrl);
            return rzCtrl;
        }

        /// <summary>
        /// 创建点裁剪状态组合框 CreatePointCloudCropStateCombo
        /// </summary>
        /// <param name="data">控件数据</param>
        /// <param name="parentElm">父窗口</param>
        /// <returns></returns>
        protected IWPFElement createPointCloudCropStateCombo(CuiObject data, IWPFElement parentElm)
        {
            // Null data yields null, so the caller adds no combo.
            if (data == null)
                return null;

            string type = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ZwRibbonBase.ICommand command = null;

            // Without the root ribbon control there is no resource dictionary to take the tooltip
            // style from, so no combo is built.
            if (UiCreator.sRibbonRootCtrl == null)
                return null;
            //RibbonToolTipCustom update tooltip style for combobox
            object COMBOBOX_TOOLTIP_STYLE = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (COMBOBOX_TOOLTIP_STYLE != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = COMBOBOX_TOOLTIP_STYLE as Style;
            }

            // Only RibbonControl and RibbonGalleryControl data supply uid, id and minimum width;
            // any other type leaves all three null, so GetElementCommand receives a null id and
            // the width falls back to 150.
            if ("RibbonControl" == type)
            {
                RibbonControl rb = data as RibbonControl;
                uid = rb.UID;
                id = rb.Id;
                minWidth = rb.MinWidth;
            }
            else if ("RibbonGalleryControl" == type)
            {
                RibbonGalleryControl rb = data as RibbonGalleryControl;
                uid = rb.UID;
                id = rb.Id;
                minWidth = rb.MinWidth;
            }

            command = GetElementCommand(id, data.Database);
            ZwComboBox4PointCloudExCropState zCombo = new ZwComboBox4PointCloudExCropState();
            ZwRibbonGalleryCtrlBase rzCtrl= new ZwRibbonGalleryCtrlBase(uid, parentElm, zCombo)
            {
                Data = data,
            };

            // MinWidth is text: null or empty gives 150, and "200" converts to 200; the height is
            // fixed at 21 whatever the data says.
            rzCtrl.Width = string.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            rzCtrl.Height = 21;
            rzCtrl.Margin = new Thickness(1);

            // The combo's two button captions come from resource strings rather than the data
            // object.
            zCombo.PointCloudCropStateBtnName1 = UiCreatorResUtil.GetString("ID_RB4406");
            zCombo.PointCloudCropStateBtnName2 = UiCreatorResUtil.GetString("ID_RB4407");

            rzCtrl.Command = command;

            // When no command is found the tooltip is still attached below, but without a
            // DataContext or help callbacks.
            if (command != null)
            {
                // pushHelp on Opened and popHelp on Closed tie the help topic to the time the
                // tooltip is visible.
                toolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    toolTip.Opened += callBack.pushHelp;
                    toolTip.Closed += callBack.popHelp;
                }
            }

            rzCtrl.ToolTip = toolTip;

            // Same message subscription pairing as the slider; delivered messages arrive through
            // MessageProcudureEvent.
            ZwRibbonBase.ZwWpfHelp.m_MsgCenter.SubscribeMsg(zCombo, MsgType.Msg_CUI_PointCloudEx_Update);
            zCombo.AddSubMessage(MsgType.Msg_CUI_PointCloudEx_Update);

            // Message, drop-down open and close, and selection events are wired first, then the
            // data update, crop management and destroy callbacks, all before the first fill.
            zCombo.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(pointCloudExCropStateCombo_MessageProcudureEvent);
            zCombo.DropDownOpened += new EventHandler(pointCloudExCropStateCombo_DropDownOpened);
            zCombo.DropDownClosed += new EventHandler(pointCloudExCropStateCombo_DropDownClosed);
            zCombo.SelectionChanged += new SelectionChangedEventHandler(pointCloudExCropStateCombo_SelectionChanged);

            zCombo.DataUpdateEvent += new ComboBoxBase.DataUpdateHandle(pointCloudExCropStateCombo_NewCropStateEvent);
            zCombo.DataManageEvent += new ComboBoxBase.DataManageHandle(pointCloudExCropStateCombo_CropManagedEvent);
            zCombo.DestroyEvent += new ComboBoxBase.DestroyHandle(pointCloudExCropStateCombo_DestroyEvent);

            // Fills the combo once, after every handler is attached, so changes made during the
            // fill can already reach them.
            updatePointCloudExCropStateCombo(zCombo, true);

            return rzCtrl;
        }

        /// <summary>
        /// Builds a command button for the Mtext contextual tab, but only when data is a
        /// RibbonButton and the parent is a ZwStackPanel; otherwise it returns null. The button
        /// gets its command, an image chosen by ButtonStyle, tooltip texts, a label for text styles
        /// and the MtextButton_Click handler, and buttons with known ids are also stored in static
        /// CuiRibbon fields.
        /// </summary>
        protected IWPFElement createRibbonCommandButtonForMtextContextualTab(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            ZwRibbonCommandButton rzCtrl = null;
            // Any data that is not a RibbonButton returns null before any control is made.
            if (data is RibbonButton == false)
                return rzCtrl;

            string id = string.Empty;
            string uid = string.Empty;
            RibbonButton rb = data as RibbonButton;
            if (rb != null)
            {
                uid = rb.UID;
                id = rb.Id;
            }
            // The CUI file name is needed to load command images when the button has no image of
            // its own.
            string cuiFileName = GetCuiFileNameByObj(data);

            // Under any other parent no control is made and null is returned at the end.
            if (parentElm is ZwStackPanel)
            {
                EvnoTec.Controls.ZwRibbon.RibbonButton fwCtrl = new EvnoTec.Controls.ZwRibbon.RibbonButton();
                rzCtrl = new ZwRibbonCommandButton(uid, EnumControlType.enumRibbonButton, parentElm, fwCtrl);

                rzCtrl.Data = data;
                rzCtrl.Tag = rzCtrl;
                rzCtrl.Command = GetElementCommand(id, rb.Database);
                // Image, tooltip and command parameter are only set when a command was found; the
                // label and click handler below are set either way.
                if (rzCtrl.Command != null)
                {
                    // Large styles use LargeImageEx or, when it is null, the command's large image
                    // loaded from the CUI file; small styles do the same with ImageEx and the
                    // small image; any other style sets no image.
                    if (rb.ShowImage)
                    {
                        switch (rb.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                if (rb.LargeImageEx == null)
                                    rzCtrl.LargeImageSource = GetImageSource(data.Database, cuiFileName, rzCtrl.Command.LargeCommandImage, true);
                                else
                                    rzCtrl.LargeImageSource = rb.LargeImageEx;
                                break;
                            case "SmallWithText":
                            case "SmallWithoutText":
                                if (rb.ImageEx == null)
                                    rzCtrl.SmallImageSource = GetImageSource(data.Database, cuiFileName, rzCtrl.Command.SmallCommandImage, false);
                                else
                                    rzCtrl.SmallImageSource = rb.ImageEx;
                                break;
                        }
                    }

                    // The footer title is a fixed resource string, shared with the split-button
                    // builders below.
                    rzCtrl.TooltipTitle = rzCtrl.Command.Tooltip.Title;
                    rzCtrl.TooptipDescription = rzCtrl.Command.HelpString;
                    rzCtrl.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    if (!string.IsNullOrEmpty(rzCtrl.Command.Tooltip.HelpTopic))
                    {
                        RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(rzCtrl.Command.Tooltip.HelpTopic);
                        rzCtrl.ToolTipOpenedEvent = callBack.pushHelp;
                        rzCtrl.ToolTipClosedEvent = callBack.popHelp;
                    }
                    // The framework button is the command parameter, so the command receives the
                    // control it was raised from.
                    rzCtrl.Command.CommandParameter = fwCtrl;
                }
                // The click handler is attached whether or not a command was found.
                fwCtrl.Click += new RoutedEventHandler(MtextButton_Click);
                // Only styles that show text get a label: rb.Text first, and when it is empty the
                // command name, e.g. empty Text with a command named "Copy" gives the label
                // "Copy"; with no command the label stays empty.
                if (rb.ButtonStyle == "LargeWithText" || rb.ButtonStyle == "SmallWithText" || rb.ButtonStyle == "LargeWithHorizontalText")
                {
                    rzCtrl.Label = rb.Text;
                    if (string.IsNullOrEmpty(rzCtrl.Label))
                    {
                        if (rzCtrl.Command != null)
                        {
                            rzCtrl.Label = rzCtrl.Command.CommandName;
                        }
                    }
                }

                //存储按钮控件
                if (rb.Id == "ZwMtextBackgroundMaskButton") //背景蒙版
                {
                    // Each listed id stores the framework button in its own static CuiRibbon
                    // field, replacing any reference from an earlier build; buttons with ids not
                    // in the list are stored nowhere.
                    CuiRibbon.m_ribbonMtextBackgroundMaskButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextMergeParagraphButton") //分段合并
                {
                    CuiRibbon.m_ribbonMtextMergeParagraphButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextRestartNumberingButton") //重起编号
                {
                    CuiRibbon.m_ribbonMtextRestartNumberingButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextContinueNumberingButton") //继续编号
                {
                    CuiRibbon.m_ribbonMtextContinueNumberingButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextInsertColumnBreakButton") //分栏符
                {
                    CuiRibbon.m_ribbonMtextInsertColumnBreakButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextEditDictionaryButton") //辞典编辑
                {
                    CuiRibbon.m_ribbonMtextEditDictionaryButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextUndoTextButton") //撤销
                {
                    CuiRibbon.m_ribbonMtextUndoTextButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextRedoTextButton") //重做
                {
                    CuiRibbon.m_ribbonMtextRedoTextButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextInsertFieldButton") //插入域
                {
                    CuiRibbon.m_ribbonMtextInsertFieldButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextInsertTextButton") //插入文本
                {
                    CuiRibbon.m_ribbonMtextInsertTextButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextFindAndReplaceButton") //查找与替换
                {
                    CuiRibbon.m_ribbonMtextFindAndReplaceButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextTextOKButton") //关闭
                {
                    CuiRibbon.m_ribbonMtextTextOKButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextCopyTextButton") //复制
                {
                    CuiRibbon.m_ribbonMtextCopyTextButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextCutTextButton") //剪切
                {
                    CuiRibbon.m_ribbonMtextCutTextButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextDecreaseIndentButton") //减少缩进
                {
                    CuiRibbon.m_ribbonMtextDecreaseIndentButton = fwCtrl;
                }
                else if (rb.Id == "ZwMtextIncreaseIndentButton") //增加缩进
                {
                    CuiRibbon.m_ribbonMtextIncreaseIndentButton = fwCtrl;
                }
            }

            // Null here means the parent was not a ZwStackPanel.
            return rzCtrl;
        }

        /// <summary>
        /// 创建文本编辑界面拆分按钮的菜单项
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parentElm"></param>
        /// <returns></returns>
        protected IWPFElement createMtextSplitButtonItem(CuiObject data, IWPFElement parentElm)
        {
            // Builds one menu item of an Mtext split button; called by
            // createRibbonSplitButtonForMtextContextualTab for each child.
            ZwRibbonCommandButton rzCtrl = null;

            // Only RibbonCommandButton data is accepted; anything else, including null, yields
            // null.
            RibbonCommandButton rb = data as RibbonCommandButton;
            if (rb == null)
            {
                return rzCtrl;
            }

            string uid = rb.UID;
            string cuiFileName = GetCuiFileNameByObj(rb);

            //根据类型生成菜单项
            if (parentElm is ZwRibbonSplitButton)
            {
                // Items are only made under a ZwRibbonSplitButton parent; under any other parent
                // null is returned.
                RibbonApplicationContextMenuItem fwCtrl = new RibbonApplicationContextMenuItem();
                rzCtrl = new ZwRibbonCommandButton(uid, EnumControlType.enumRibbonApplicationMenuItem, parentElm, fwCtrl);
                rzCtrl.Data = data;
                rzCtrl.Header = rb.Text;
                rzCtrl.Tag = rzCtrl;
                // Command lookup order: a non-empty MenuMacroID looks up by database and macro id;
                // otherwise a null CommandHandler looks up by Id, and a set CommandHandler passes
                // the whole button.
                if (string.IsNullOrEmpty(rb.MenuMacroID) == true)
                {
                    if (rb.CommandHandler == null)
                    {
                        rzCtrl.Command = GetElementCommand(rb.Id);
                    }
                    else
                    {
                        rzCtrl.Command = GetElementCommand(rb);
                    }
                }
                else
                {
                    rzCtrl.Command = GetElementCommand(rb.Database, rb.MenuMacroID);
                }

                if (rzCtrl.Command != null)
                {
                    // A null or empty header falls back to the command name.
                    if (rzCtrl.Header == null || string.IsNullOrEmpty(rzCtrl.Header.ToString()) == true)
                        rzCtrl.Header = rzCtrl.Command.CommandName;
                    // The item's main image is always a large one: LargeImageEx, or the command's
                    // large image from the CUI file.
                    if (rb.LargeImageEx == null)
                    {
                        rzCtrl.ImageSource = GetImageSource(data.Database, cuiFileName, rzCtrl.Command.LargeCommandImage, true);
                    }
                    else
                    {
                        rzCtrl.ImageSource = rb.LargeImageEx;
                    }

                    //以下代码为定制增加对菜单项的小图片设置
                    RibbonMenuItem rcMenuItemCtrl = rzCtrl.FrameworkElm as RibbonMenuItem;
                    // A small image is added only when the framework element is a RibbonMenuItem.
                    if (rcMenuItemCtrl != null)
                    {
                        rcMenuItemCtrl.SmallImageSource = GetImageSource(data.Database, cuiFileName, rzCtrl.Command.SmallCommandImage, false);
                    }
                    rzCtrl.TooltipTitle = rzCtrl.Command.Tooltip.Title;
                    rzCtrl.TooptipDescription = rzCtrl.Command.HelpString;
                    rzCtrl.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    if (string.IsNullOrEmpty(rzCtrl.Command.Tooltip.HelpTopic) == false)
                    {
                        RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(rzCtrl.Command.Tooltip.HelpTopic);
                        rzCtrl.ToolTipOpenedEvent = callBack.pushHelp;
                        rzCtrl.ToolTipClosedEvent = callBack.popHelp;
                    }
                    // The ribbon command receives the menu item itself, while the framework
                    // command set below receives rb.getTag().
                    rzCtrl.Command.CommandParameter = fwCtrl;

                    // 处理Click事件
                    fwCtrl.Click += new RoutedEventHandler(MtextButton_Click);
                    //命令的设置要放在Click之后，确保如果有命令，则会先执行命令再执行Click绑定的事件
                    if (rb.CommandHandler != null)
                    {
                        // Only buttons with their own CommandHandler get a framework command; the
                        // others act through the ribbon command and the click handler.
                        fwCtrl.Command = rb.CommandHandler;
                        fwCtrl.CommandParameter = rb.getTag();
                    }
                }

                // In the "Icon" list style the header is cleared so the item shows only its image;
                // this runs whether or not a command was found.
                if (parentElm.Data != null)
                {
                    RibbonSplitButton parentSplitButton = parentElm.Data as RibbonSplitButton;
                    if ("Icon" == parentSplitButton.ListStyle)
                    {
                        rzCtrl.Header = string.Empty;
                    }
                }
            }

            return rzCtrl;
        }

        /// <summary>
        /// Builds a cyclic split button for the Mtext contextual tab. The current item, or the
        /// first child when none is current, gives the button its command, image and tooltip. Each
        /// child becomes a menu item through createMtextSplitButtonItem, with nested split buttons
        /// replaced by their first child or a generated button. The label is either the split
        /// button's own text or the header of the current item.
        /// </summary>
        protected IWPFElement createRibbonSplitButtonForMtextContextualTab(CuiObject data, IWPFElement parentElm)
        {
            ZwRibbonSplitButton rzCtrl = null;
            RibbonSplitButton rb = data as RibbonSplitButton;
            if (rb == null)
            {
                return rzCtrl;
            }
            CuiObjectContainer container = null;
            // container stays null when the sub-elements are not a CuiObjectContainer, and then no
            // command, image or menu items are set.
            if (rb.RibboSplitButtonSubElements != null)
            {
                container = rb.RibboSplitButtonSubElements as CuiObjectContainer;
            }
            string uid = rb.UID;
            string cuiFileName = GetCuiFileNameByObj(rb);

            EvnoTec.Controls.ZwRibbon.RibbonSplitButton fwCtrl = new EvnoTec.Controls.ZwRibbon.RibbonSplitButton();
            rzCtrl = new ZwRibbonSplitButton(uid, EnumControlType.enumRibboSplitButtonCyclic, parentElm, fwCtrl);



            rzCtrl.Data = data;
            rzCtrl.VerticalAlignment = VerticalAlignment.Center;
            rzCtrl.Tag = rzCtrl;
            // Behavior is copied to the control and also checked below, where "DropDownNoFollow"
            // changes the tooltip source.
            rzCtrl.Behavior = rb.Behavior;

            //存储分割按钮控件
            if (rb.Id == "ZwMtextCaseConversionDropDown" || rb.Id == "ZwMtextCaseConversionDropDown") //大小写转化
            {
                // Known ids store the framework split button in static CuiRibbon fields, replacing
                // earlier references.
                CuiRibbon.m_ribbonMtextCaseConversionDropDown = fwCtrl;
            }
            else if (rb.Id == "ZwMtextAdjustMenu") //调整
            {
                CuiRibbon.m_ribbonMtextAdjustMenu = fwCtrl;
            }
            else if (rb.Id == "ZwMtextRowSpacingDropDown") //行间距
            {
                CuiRibbon.m_ribbonMtextRowSpacingDropDown = fwCtrl;
            }
            else if (rb.Id == "ZwMtextNumberMenu") //编号
            {
                CuiRibbon.m_ribbonMtextNumberMenu = fwCtrl;
            }
            else if (rb.Id == "ZwMtextColumnarMenu") //分栏
            {
                CuiRibbon.m_ribbonMtextColumnarMenu = fwCtrl;
            }
            else if (rb.Id == "ZwMtextFormatPasteMenu") //格式刷
            {
                CuiRibbon.m_ribbonMtextFormatPasteMenu = fwCtrl;
            }
            else if (rb.Id == "ZwMtextDeleteAllFormatDropDown") //删除格式
            {
                CuiRibbon.m_ribbonMtextDeleteAllFormatDropDown = fwCtrl;
            }
            else if (rb.Id == "ZwMtextSymbolMenu") //符号
            {
                CuiRibbon.m_ribbonMtextSymbolMenu = fwCtrl;
            }
            else if (rb.Id == "ZwMtextEditorDropDown") //编辑模式
            {
                CuiRibbon.m_ribbonMtextEditorDropDown = fwCtrl;
            }
            else if (rb.Id == "ZwMtextCharacterSetDropDown") //字符集切换
            {
                CuiRibbon.m_ribbonMtextCharacterSetDropDown = fwCtrl;
                // The handler is added to each newly built character-set drop-down; it reads the
                // static field, so it always acts on the latest one.
                CuiRibbon.m_ribbonMtextCharacterSetDropDown.DropDownOpened += new EventHandler(mtextCharacterSetDropDown_DropDownOpened);
            }

            // index is the position of the current item among the added children; it stays 0 when
            // there is no current item or no match, so the label then comes from the first child.
            int index = 0;
            // A null current item means the first child stands in for it.
            CuiObject current = (rb as RibbonListButton).Current as CuiObject;
            //若子菜单容器里包含了子菜单项
            if (container != null && container.ChildCount > 0)
            {
                RibbonCommandButton currentRibbonCommandButton = null;
                if (current == null)
                {
                    currentRibbonCommandButton = container[0] as RibbonCommandButton;
                }
                else
                {
                    currentRibbonCommandButton = current as RibbonCommandButton;
                }
                if (currentRibbonCommandButton != null)
                {
                    // Same command lookup order as createMtextSplitButtonItem, but the macro
                    // lookup uses the split button's database.
                    if (string.IsNullOrEmpty(currentRibbonCommandButton.MenuMacroID) == true)
                    {
                        if (currentRibbonCommandButton.CommandHandler == null)
                        {
                            rzCtrl.Command = GetElementCommand(currentRibbonCommandButton.Id);
                        }
                        else
                        {
                            rzCtrl.Command = GetElementCommand(currentRibbonCommandButton);
                        }
                    }
                    else
                    {
                        rzCtrl.Command = GetElementCommand(rb.Database, currentRibbonCommandButton.MenuMacroID);
                    }

                    if (rzCtrl.Command != null)
                    {
                        // ButtonStyle comes from the split button while the images come from the
                        // current item, e.g. "SmallWithText" with a current item that has ImageEx
                        // shows that ImageEx.
                        switch (rb.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                if (currentRibbonCommandButton.LargeImageEx == null)
                                    rzCtrl.LargeImageSource = GetImageSource(data.Database, cuiFileName, rzCtrl.Command.LargeCommandImage, true);
                                else
                                    rzCtrl.LargeImageSource = currentRibbonCommandButton.LargeImageEx;
                                break;
                            case "SmallWithText":
                            case "SmallWithoutText":
                                if (currentRibbonCommandButton.ImageEx == null)
                                    rzCtrl.SmallImageSource = GetImageSource(data.Database, cuiFileName, rzCtrl.Command.SmallCommandImage, false);
                                else
                                    rzCtrl.SmallImageSource = currentRibbonCommandButton.ImageEx;
                                break;
                        }

                        rzCtrl.TooltipTitle = rzCtrl.Command.Tooltip.Title;
                        rzCtrl.TooptipDescription = rzCtrl.Command.HelpString;
                        rzCtrl.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");

                        // With "DropDownNoFollow" the split button's own tooltip title wins when
                        // non-empty; a Description with empty text clears the description, and a
                        // null Description keeps the command's help string.
                        if (rb.Behavior == "DropDownNoFollow")
                        {
                            if (rb.TooltipTitle != null && string.IsNullOrEmpty(rb.TooltipTitle.AbcText) == false)
                                rzCtrl.TooltipTitle = rb.TooltipTitle.AbcText;

                            if (rb.Description != null)
                            {
                                if (string.IsNullOrEmpty(rb.Description.AbcText) == false)
                                    rzCtrl.TooptipDescription = rb.Description.AbcText;
                                else
                                    rzCtrl.TooptipDescription = string.Empty;
                            }
                        }

                        if (string.IsNullOrEmpty(rzCtrl.Command.Tooltip.HelpTopic) == false)
                        {
                            RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(rzCtrl.Command.Tooltip.HelpTopic);
                            rzCtrl.ToolTipOpenedEvent = callBack.pushHelp;
                            rzCtrl.ToolTipClosedEvent = callBack.popHelp;
                        }
                        rzCtrl.Command.CommandParameter = fwCtrl;
                        // As in the menu items, a CommandHandler on the current item becomes the
                        // framework command with the item's tag as parameter.
                        if (currentRibbonCommandButton.CommandHandler != null)
                        {
                            fwCtrl.Command = currentRibbonCommandButton.CommandHandler;
                            fwCtrl.CommandParameter = currentRibbonCommandButton.getTag();
                        }
                    }
                }

                //分割按钮绑定统一的Click事件
                fwCtrl.Click += new RoutedEventHandler(MtextSplitBtn_Click);

                // curIndex counts only children for which an item was added, so it matches the
                // child index used by GetChildElement, e.g. children A, B (no item made) and
                // current C give index 1.
                int curIndex = 0;

                foreach (CuiObject curData in rb.RibboSplitButtonSubElements)
                {
                    CuiObject currentData = curData;

                    // A nested split button is replaced by its first sub-element, or, when it has
                    // none, by a button from generateRibbonButton; when its sub-elements are not a
                    // container it is passed on unchanged.
                    if (curData != null && curData.Name == "RibbonSplitButton")
                    {
                        RibbonSplitButton rbSplit = curData as RibbonSplitButton;

                        CuiObjectContainer subContainer = rbSplit.RibboSplitButtonSubElements as CuiObjectContainer;
                        if (subContainer != null && subContainer.ChildCount > 0)
                        {
                            currentData = subContainer[0];
                        }
                        else if (subContainer != null && subContainer.ChildCount == 0)
                        {
                            currentData = generateRibbonButton(rbSplit);
                        }
                    }


                    IWPFElement curIElm = createMtextSplitButtonItem(currentData, rzCtrl);
                    if (rzCtrl != null && curIElm != null)
                    {
                        // The match uses the substituted data, so for a nested split button its
                        // first child is what gets compared with current.
                        if (current != null && currentData == current)
                        {
                            index = curIndex;
                        }
                        curIndex++;

                        rzCtrl.AddChildElement(curIElm);
                    }
                }
            }
            // Only text styles get a label; other styles leave it unset.
            if (rb.ButtonStyle == "LargeWithText" || rb.ButtonStyle == "SmallWithText" || rb.ButtonStyle == "LargeWithHorizontalText")
            {
                // Static text is used for "SplitFollowStaticText", the two listed UIDs, the
                // static-item synchronize option, or when synchronization with the current item is
                // off; otherwise the current item's header.
                if (rb.Behavior == "SplitFollowStaticText" || rb.UID == "Id_PlineArray" || rb.UID == "Id_EditAttr" || rb.SynchronizeOption == SynchronizeOption.StaticItem || rb.IsSynchronizedWithCurrentItem == false)
                {
                    rzCtrl.Label = rb.Text;
                }
                else
                {
                    //以当前选中项的标题作为标签
                    IWPFElement curElm = rzCtrl.GetChildElement(index);
                    if (curElm != null)
                    {
                        // The header is only read when the child's framework element is a
                        // RibbonApplicationMenuItem; otherwise the label is left unset.
                        RibbonApplicationMenuItem rbam = curElm.FrameworkElm as RibbonApplicationMenuItem;
                        if (rbam != null)
                        {
                            rzCtrl.Label = rbam.Header.ToString();
                        }
                    }
                }


            }
            return rzCtrl;
        }
        /// <summary>
        /// Runs on each opening of the character-set drop-down: clears every item's image, hides
        /// the first item, and marks the item for the current charset with CuiRibbon.m_imageDot.
        /// The charset value is used directly as an item index, e.g. 3 marks the fourth item;
        /// negative values use the fixed index below.
        /// </summary>
        private void mtextCharacterSetDropDown_DropDownOpened(object sender, EventArgs e)
        {
            foreach (object o in CuiRibbon.m_ribbonMtextCharacterSetDropDown.Items)
            {
                RibbonMenuItem rbmi = o as RibbonMenuItem;
                if (rbmi != null)
                {
                    rbmi.ImageSource = null;
                }
            }

            // The first item is collapsed again on every opening, so it stays hidden.
            RibbonMenuItem autoSwitchItem = CuiRibbon.m_ribbonMtextCharacterSetDropDown.Items[0] as RibbonMenuItem;
            if (autoSwitchItem != null)
            {
                autoSwitchItem.Visibility = System.Windows.Visibility.Collapsed;
            }
            // The charset is read fresh on each opening, so the dot follows changes made while the
            // drop-down was closed.
            int charset = CuiRibbon.MtextNet.getCurrentCharsetType();
            RibbonMenuItem rmi;
            // 因为在Mtext里会把AutoSwitch【-1】转成GB2312【11】
            // 所以如果当前类型是-1,设成GB2312【11】
            if (charset >= 0)
            {
                // The charset value must be a valid index into Items.
                rmi = CuiRibbon.m_ribbonMtextCharacterSetDropDown.Items[charset] as RibbonMenuItem;
            }
            else
            {
                rmi = CuiRibbon.m_ribbonMtextCharacterSetDropDown.Items[11] as RibbonMenuItem;
            }
            rmi.ImageSource = CuiRibbon.m_imageDot;
        }


        /// <summary>
        /// 创建文本编辑界面右键菜单格式设置表格
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parentElm"></param>
        /// <returns></returns>
        protected IWPFElement createMtextStyleGallery(CuiObject data, IWPFElement parentElm)
        {
            // Null data yields no gallery.
            if (data == null)
                return null;

            string type = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ZwRibbonBase.ICommand command = null;
            //RibbonToolTipCustom update ToolTip style for ComboBoxEl
            if (UiCreator.sRibbonRootCtrl == null)
                return null;
            // Same tooltip style lookup as the other builders; without the root control no gallery
            // is built.
            object COMBOBOX_TOOLTIP_STYLE = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (COMBOBOX_TOOLTIP_STYLE != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = COMBOBOX_TOOLTIP_STYLE as Style;
            }

            // As in the crop-state combo, other data types leave uid, id and width unset.
            if (type == "RibbonControl")
            {
                RibbonControl rb = data as RibbonControl;
                uid = rb.UID;
                id = rb.Id;
                minWidth = rb.MinWidth;
            }
            else if (type == "RibbonGalleryControl")
            {
                RibbonGalleryControl rb = data as RibbonGalleryControl;
                uid = rb.UID;
                id = rb.Id;
                minWidth = rb.MinWidth;
            }

            // The command is created from the id alone, without the database used by the other
            // builders.
            command = CreateCommand(id);
            ZwListBox4MtextStyleGallery zCombo = new ZwListBox4MtextStyleGallery();
            ZwRibbonListBoxBase rzCtrl= new ZwRibbonListBoxBase(uid, parentElm, zCombo);
            rzCtrl.Data = data;
            // Unlike the crop-state combo, a MinWidth that does not convert, e.g. "abc", falls
            // back to 150 instead of failing.
            try
            {
                rzCtrl.Width = string.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            }
            catch
            {
                rzCtrl.Width = 150;
            }
            // The height is fixed at 75 and the margin at 0.
            rzCtrl.Height = 75;
            rzCtrl.Margin = new Thickness(0);

            rzCtrl.Command = command;
            if (command != null)
            {
                toolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    toolTip.Opened += callBack.pushHelp;
                    toolTip.Closed += callBack.popHelp;
                }
            }
            //在popup中显示，tooltip显示不出来
            rzCtrl.ToolTip = null;

            // Registers for the whole Mtext message range from begin to end and subscribes
            // implied-selection changes separately; both kinds of message arrive at
            // MtextStyleGallery_MessageProcudureEvent.
            ZwRibbonBase.ZwWpfHelp.m_MsgCenter.RegistObject(zCombo, (int)MsgType.Msg_Net_Mtext_Begin, (int)MsgType.Msg_Net_Mtext_End);
            zCombo.SetRegMessage((int)MsgType.Msg_Net_Mtext_Begin, (int)MsgType.Msg_Net_Mtext_End);
            ZwRibbonBase.ZwWpfHelp.m_MsgCenter.SubscribeMsg(zCombo, MsgType.Msg_Net_DocNet_ImpliedSelChanged);
            zCombo.AddSubMessage(MsgType.Msg_Net_DocNet_ImpliedSelChanged);

            zCombo.MessageProcudureEvent += new ListBoxBase.MessageProcudureHandle(MtextStyleGallery_MessageProcudureEvent);

            // Item clicks go to mtextStyleGallery_ItemClickEvent and destruction to
            // cbTextStyle_DestroyEvent.
            zCombo.ItemClickEvent += new ZwListBox4MtextStyleGallery.ItemClickHandle(mtextStyleGallery_ItemClickEvent);

            zCombo.DestroyEvent += new ListBoxBase.DestroyHandle(cbTextStyle_DestroyEvent);

            //组合框内容初始化
            updateMtextStyleGallery(zCombo);
            // The gallery is returned already filled by updateMtextStyleGallery.
            return rzCtrl;
        }

        /// <summary>
        /// 创建数值输入框 
        /// </summary>
        /// <param name="data">控件数据</param>
        /// <param name="parentElm">父窗口</param>
        /// <returns></returns>
        private IWPFElement createMtextSpinner(CuiObject data, IWPFElement parentElm)
        {

            // Null data yields no spinner.
            if (data == null)
                return null;

            string type = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ZwRibbonBase.ICommand command = null;
            //RibbonToolTipCustom update ToolTip style for ComboBoxEl
            if (UiCreator.sRibbonRootCtrl == null)
                return null;
            // Same tooltip style lookup; without the root control no spinner is built.
            object COMBOBOX_TOOLTIP_STYLE = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (COMBOBOX_TOOLTIP_STYLE != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = COMBOBOX_TOOLTIP_STYLE as Style;
            }

            // Only RibbonControl data supplies uid and id; any other type leaves both null and the
            // command lookup gets a null id.
            if (type == "RibbonControl")
            {
                RibbonControl rb = data as RibbonControl;
                uid = rb.UID;
                id = rb.Id;
                minWidth = rb.MinWidth;
            }

            command = GetElementCommand(id, data.Database);
            string cuiFileName = GetCuiFileNameByObj(data);

            NumericSpinnerControl rcCtrl = new NumericSpinnerControl();
            ZwRibbonNumericSpinnerControl rzCtrl = new ZwRibbonNumericSpinnerControl(uid, parentElm, rcCtrl, true);
            // The spinner's Tag links it back to its wrapper.
            rcCtrl.Tag = rzCtrl;
            rzCtrl.Data = data;
            // Size is fixed at 120 by 22; MinWidth is read but not used for the width.
            rzCtrl.Width = 120;
            rzCtrl.Height = 22;
            rzCtrl.Margin = new Thickness(0);
            rzCtrl.Precision = 0;
            // The small command image is used only when a command was found; otherwise no image is
            // shown.
            rzCtrl.Source = command != null ? GetImageSource(data.Database, cuiFileName, command.SmallCommandImage, false) : null;
            rzCtrl.Command = command;
            if (command != null)
            {
                toolTip.DataContext = command.Tooltip;
                if (!string.IsNullOrEmpty(command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    toolTip.Opened += callBack.pushHelp;
                    toolTip.Closed += callBack.popHelp;
                }
            }

            // Unlike the style gallery, the tooltip is attached to the control.
            rzCtrl.ToolTip = toolTip;

            // No message subscription or event handler is attached here, unlike the point-cloud
            // and gallery builders.
            return rzCtrl;
        }

    }
}
