/*
 * Builds ribbon elements for several controls and handles their events: the workspace combo on the
 * quick access toolbar, the split button in the table cell tab, the table cell style combo and the
 * cell background color combo. Each creator turns a CUI data object into a wrapper element that
 * carries Data, a Command and a styled tooltip, then wires the inner control's events to the
 * handlers in this file. The handlers go the other way: from the sender's Tag to the wrapper
 * element, to its CUI data object, to the runtime ribbon object that object's getTag() returns,
 * and then report to RibbonControlManager. The creators that read UiCreator.sRibbonRootCtrl return
 * null until it is set, and the combos subscribe to the shared ZwWpfHelp.m_MsgCenter.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using System.Windows.Controls.Primitives;
using System.Windows.Media;
using EvnoTec.Windows;
using EvnoTec.Internal.Windows;
using System.Windows.Input;

using EvnoTec.ZaldeLix.ApplicationServices;

using System.ComponentModel;

using System.Windows.Markup;
using EvnoTec.ZaldeLix.DatabaseServices;
using System.Xml.Serialization;
using System.Xml.XPath;
using ZwRibbonBase;
using ICommand = ZwRibbonBase.ICommand;

namespace RaltaRen
{
    /// <summary> @brief RibbonMenu控件工厂类.
    ///  
    /// 继承于IRibbonElementFactory接口.
    /// 功能包括:
    /// <para> 1.创建RibbonMenu快速菜单控件相关的容器对象(IWPFElement). </para>
    /// <para> 2.创建相关容器对象的内部元素. </para>
    /// <para> 3.转化消息处理过程. </para>
    /// <para> 4.触发消息. </para>
    /// <para> 等功能接口. </para>
    /// </summary>
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        #region 适配器接口实现区

        /// <summary> 块可见性状态下拉框消息响应函数.
        /// 
        /// @parm 消息触发者.
        /// @parm 消息参数.
        /// @return void.
        /// 根据可见性状态按钮更新下拉框的可用状态和内容.
        /// </summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void BEdit_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            // Returns early when ShouldProcessMessage rejects this sender and these arguments, and
            // then the combo is left exactly as it was.
            if (!ShouldProcessMessage(sender, e))
                return;

            // The sender is expected to be the block visibility combo; the enabled state below
            // mirrors the static visibility states ribbon button, and the combo is disabled when
            // that button is null or disabled.
            ZwRibbonControls.ZwComboBox4MtextAutoHeight zxCmbs = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if ((ZwRibbonControls.CuiRibbon.m_ribbonBlockVisibilityStatesButton != null)
            && (ZwRibbonControls.CuiRibbon.m_ribbonBlockVisibilityStatesButton.IsEnabled == true))
            {
                zxCmbs.IsEnabled = true;
            }
            else
            {
                zxCmbs.IsEnabled = false;
            }

            // The combo's items are rebuilt here only when the editor reports no visibility
            // states; if there are states, the items set elsewhere are kept.
            VisibilityStateInfo visibilityInfo = Utilities.GetBEditorVisibilityData();
            if (visibilityInfo.m_listStates == null || visibilityInfo.m_listStates.Count == 0)
            {
                // The items are cleared and replaced by a single resource string at index 0 while
                // CanSendMsg is off. The flag is set back to true afterwards, whatever its value
                // was before.
                zxCmbs.CanSendMsg = false;
                zxCmbs.Items.Clear();
                zxCmbs.Items.Add(UiCreatorResUtil.GetString("ID_RB4264"));
                zxCmbs.SelectedIndex = 0;
                zxCmbs.CanSendMsg = true;
            }
        }

        #endregion

        #region 快速访问工具栏对象创建

        /// <summary> 创建QuickAccessToolbarStandardItem类型控件.
        /// 
        /// 创建QuickAccess Cus容器.
        /// </summary>
        ///<param name="data"></param>
        ///<param name="parentElm"></param>
        protected IWPFElement CreateQuickAccessCusCtrl(CuiObject data, IWPFElement parentElm)
        {
            // Stays null unless the item id is one of the two workspace ids, so every other quick
            // access item gets a null element from this creator.
            IWPFElement element = null;

            ToolTip tip = new ToolTip();

            // Non-standard-item data and a missing ribbon root both end in null before any control
            // is built.
            QuickAccessToolbarStandardItem qaTbSItem = data as QuickAccessToolbarStandardItem;
            if (qaTbSItem == null)
            {
                return null;
            }

            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }
            //auto-height
            System.Object ttTemplateKey = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            if (ttTemplateKey != null)
            {
                tip.OverridesDefaultStyle = true;
                tip.Style = ttTemplateKey as Style;
            }

            string uid = qaTbSItem.UID;
            string id = qaTbSItem.Id;

            // The command is created from the item id before the id check, so it is also built for
            // items that go on to return null.
            ICommand command = CreateCommand(id);

            // Either id, the one with the Ac prefix or the one with the ID prefix, produces the
            // workspace combo.
            if (id == "AcQATWorkspace" || id == "ID_QTWorkspace")
            {
                //create workspace combo control
                ZwRibbonControls.ZwComboBoxWorkSpace cmbws = new ZwRibbonControls.ZwComboBoxWorkSpace();
                // The expand wrapper hosts the workspace combo at a fixed width of 150 and keeps
                // the CUI item as its Data.
                RalreLix.ZwRibbonExpandComboBox wPanel = new RalreLix.ZwRibbonExpandComboBox(uid, parentElm, cmbws)
                {
                    Data = data,
                    Width = 150
                };

                // The wrapper stores itself in Tag, so the handlers can get it back from the
                // control.
                wPanel.Tag = (object)wPanel;

                wPanel.Command = command;
                // Without a command the tooltip has no DataContext and no help hooks, but it is
                // still attached to the wrapper.
                if (command != null)
                {
                    tip.DataContext = command.Tooltip;
                    if (String.IsNullOrEmpty(command.Tooltip.HelpTopic) == false)
                    {
                        ZwRibbonControls.RibbonMenuHelpEventCallBack HelpObj = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                        tip.Opened += new RoutedEventHandler(HelpObj.pushHelp);
                        tip.Closed += new RoutedEventHandler(HelpObj.popHelp);
                        // The id is set on the help callback before the footer loader is added.
                        // The Opened handlers run in the order they were added, pushHelp first and
                        // loadFooterInfo second.
                        HelpObj.m_sID = id;
                        tip.Opened += new RoutedEventHandler(HelpObj.loadFooterInfo);
                    }
                }
                wPanel.ToolTip = tip;

                // The combo is registered with the message center and told about the same
                // Begin..End message range on its own side. Cmbws_MessageProcudureEvent then
                // receives the messages in that range.
                ZwWpfHelp.m_MsgCenter.RegistObject(cmbws, (int)MsgType.Msg_WorkSpaceComboBox_Begin, (int)MsgType.Msg_WorkSpaceComboBox_End);
                cmbws.SetRegMessage((int)MsgType.Msg_WorkSpaceComboBox_Begin, (int)MsgType.Msg_WorkSpaceComboBox_End);
                cmbws.MessageProcudureEvent += Cmbws_MessageProcudureEvent;
                cmbws.SelectionChanged += Cmbws_SelectionChanged;

                element = wPanel;
            }
            // Null for non-workspace items, otherwise the expand wrapper, not the inner combo.
            return element;
        }

        #endregion

        #region 表格样式控件创建区

        #region CTableSplitterGripperButton

        /// <summary>
        /// create the ribbon control element for RibbonSplitButton control in TableCell
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parentElm"></param>
        /// <returns></returns>
        private IWPFElement createRibbonSplitButtonForTableCellContextualTab(CuiObject data, IWPFElement parentElm)
        {
            RalreLix.ZwRibbonSplitButton element = null;
            // Returns null when the data is not a RibbonSplitButton.
            RibbonSplitButton btn = data as RibbonSplitButton;
            if (btn == null)
                return element;

            // container stays null when there are no sub elements. In that case no command, image
            // or tooltip is set and no children are built, but the label step at the end still
            // runs.
            CuiObjectContainer container = null;
            if (btn.RibboSplitButtonSubElements != null)
            {
                container = btn.RibboSplitButtonSubElements as CuiObjectContainer;
            }

            string uid = btn.UID;
            // The CUI file name found for the button is used below to resolve command images when
            // the item has none of its own.
            string fileName = GetCuiFileNameByObj(btn);

            EvnoTec.Controls.ZwRibbon.RibbonSplitButton wpfBtn = new EvnoTec.Controls.ZwRibbon.RibbonSplitButton();
            // The wrapper points to itself through Tag, which is how rBtn_MouseEnter,
            // rBtn_MouseLeave and splitButton_DropDownOpened get back to it from the WPF button.
            element = new RalreLix.ZwRibbonSplitButton(uid, EnumControlType.SplitButton, parentElm, wpfBtn);
            {
                element.Data = data;
                element.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                element.Tag = element;
            }

            element.Behavior = btn.Behavior;

            int index = 0;
            // The list button's Current item decides both which child drives the button's command
            // and image and, through index, where the label comes from.
            CuiObject current = (btn as RibbonListButton).Current as CuiObject;


            // we need to set the command and smallimagesource based on current or default item
            if (container != null && container.ChildCount > 0)
            {
                // The source item is Current when it is set, otherwise the first child. Example:
                // children [Copy, Move] with Current null gives Copy; with Current set to Move it
                // gives Move. A source that is not a RibbonCommandButton gives null and is
                // skipped.
                RibbonCommandButton item = null;
                if (current == null)
                {
                    item = container[0] as RibbonCommandButton;
                }
                else
                {
                    item = current as RibbonCommandButton;
                }

                if (item != null)
                {
                    // get the command first

                    if (String.IsNullOrEmpty(item.MenuMacroID))
                    {
                        // no command specified, use the command from Id property for both LargeImageEx and SmilImageEx
                        if (item.CommandHandler == null)
                            element.Command = GetElementCommand(item.Id);
                        else
                            element.Command = GetElementCommand(item);
                    }
                    else
                    {
                        // command specified
                        element.Command = GetElementCommand(btn.Database, item.MenuMacroID);
                    }

                    // Image, tooltip, command parameter and event wiring are all set only when a
                    // command was resolved; with a null command the button is left without them.
                    if (element.Command != null)
                    {
                        // get the image based on ImageExType
                        if (btn.ButtonStyle == "LargeWithText" || btn.ButtonStyle == "LargeWithoutText" || btn.ButtonStyle == "LargeWithHorizontalText")
                        {
                            // Large styles fill only LargeImageSource and small styles only
                            // SmallImageSource. An image stored on the item is preferred over the
                            // command's image resolved through the database and file name, and any
                            // other ButtonStyle gets no image here.
                            if (item.LargeImageEx == null)
                            {
                                element.LargeImageSource = GetImageSource(data.Database, fileName, element.Command.LargeCommandImage, true);
                            }
                            else
                            {
                                element.LargeImageSource = (ImageSource)item.LargeImageEx;
                            }
                        }
                        else if (btn.ButtonStyle == "SmallWithText" || btn.ButtonStyle == "SmallWithoutText")
                        {
                            if (item.ImageEx == null)
                            {
                                element.SmallImageSource = GetImageSource(data.Database, fileName, element.Command.SmallCommandImage, false);
                            }
                            else
                            {
                                element.SmallImageSource = (ImageSource)item.ImageEx;
                            }
                        }


                        // The tooltip starts from the command: the title from its Tooltip, the
                        // description from HelpString and a fixed footer title from a resource
                        // string.
                        element.TooltipTitle = element.Command.Tooltip.Title;
                        element.TooptipDescription = element.Command.HelpString;
                        element.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");

                        // Help push and pop run on tooltip open and close only when the command
                        // names a help topic.
                        if (!string.IsNullOrEmpty(element.Command.Tooltip.HelpTopic))
                        {
                            ZwRibbonControls.RibbonMenuHelpEventCallBack HelpObj = new ZwRibbonControls.RibbonMenuHelpEventCallBack(element.Command.Tooltip.HelpTopic);
                            element.ToolTipOpenedEvent = new EventHandler(HelpObj.pushHelp);
                            element.ToolTipClosedEvent = new EventHandler(HelpObj.popHelp);
                        }

                        // The WPF split button itself is passed as the command parameter.
                        element.Command.CommandParameter = (object)wpfBtn;

                        // The mouse and drop-down handlers below are attached only inside this
                        // command-present branch.
                        wpfBtn.MouseEnter += new MouseEventHandler(rBtn_MouseEnter);
                        wpfBtn.MouseLeave += new MouseEventHandler(rBtn_MouseLeave);
                        wpfBtn.DropDownOpened += new EventHandler(splitButton_DropDownOpened);
                        wpfBtn.DropDownClosed += new EventHandler(splitButton_DropDownClosed);

                        // An item with its own CommandHandler binds it straight to the WPF button,
                        // with the item's tag as the parameter. rBtn_Click and rBtn_Click2 return
                        // early for such items instead of running the wrapper command.
                        if (item.CommandHandler != null)
                        {
                            wpfBtn.Command = item.CommandHandler;
                            wpfBtn.CommandParameter = item.getTag();
                        }

                        // If the Behavior is DropDownNoFollow,The Label property and Tooltip text are both from attributes in Ui file
                        if ("DropDownNoFollow" == element.Behavior)
                        {
                            // For DropDownNoFollow the button's own title and description replace
                            // the command's text. A Description object with empty text clears the
                            // description, while a null Description keeps the command's text.
                            if ((btn.TooltipTitle != null) && (!string.IsNullOrEmpty(btn.TooltipTitle.AbcText)))
                            {
                                element.TooltipTitle = btn.TooltipTitle.AbcText;
                            }

                            if (btn.Description != null)
                            {
                                if (!string.IsNullOrEmpty(btn.Description.AbcText))
                                {
                                    element.TooptipDescription = btn.Description.AbcText;
                                }
                                else
                                {
                                    element.TooptipDescription = string.Empty;
                                }
                            }


                            // If set the command will show customized tip from Ui file,this is the standard behavior;
                            // However,the expand button will show tip from commandId in dbx file because the expand button action is just popup a submenu.
                            // This is TS defect, so we only can fix this defect on low level.
                            // element.Command 为空表示不显示从cme文件中读取的扩展按钮自身的tips，方便之后从ui文件中读取的tips赋值，以正确表达它自己真正的作用。

                            element.Command = null;
                        }
                    }
                }

                // childIndex counts only the children that produced an element, so it matches the
                // child's position in the wrapper's child list.
                int childIndex = 0;
                foreach (CuiObject child in btn.RibboSplitButtonSubElements)
                {
                    CuiObject childObj = child;
                    // A nested split button is not built as a split button. It is replaced by its
                    // first child, or by a generated button when its sub list exists but is empty;
                    // if the sub list is null, the nested button itself is passed on.
                    if (child != null && child.Name == "RibbonSplitButton")
                    {
                        RibbonSplitButton subBtn = child as RibbonSplitButton;
                        CuiObjectContainer subContainer = subBtn.RibboSplitButtonSubElements as CuiObjectContainer;
                        if (subContainer != null && subContainer.ChildCount > 0)
                        {
                            childObj = subContainer[0];
                        }
                        else if (subContainer != null && subContainer.ChildCount == 0)
                        {
                            // if not specified in the child RibbonSplitButton, we need to create a default RibbonButton and use it
                            childObj = generateRibbonButton(subBtn) as CuiObject;
                        }
                    }


                    // Each child is built through the general createElement dispatcher with this
                    // split button as parent, so nested creators can reach it through Parent.
                    IWPFElement childElm = createElement(childObj, element);
                    if (element != null && childElm != null)
                    {
                        //set index to find btn
                        if (current != null && childObj == current)
                        {
                            // Example: children A, B, C where B yields no element and Current is
                            // C. A gets 0, B is skipped, C gets 1, so index = 1, which is where C
                            // sits among the added children.
                            index = childIndex;
                        }

                        childIndex++;
                        (element as RalreLix.ZwRibbonSplitButton).AddChildElement(childElm);
                    }
                }
            }

            // Add the new behavior parameter                                                                             
            if (btn.ButtonStyle == "LargeWithText" || btn.ButtonStyle == "SmallWithText" || btn.ButtonStyle == "LargeWithHorizontalText")
            {
                // The three text styles get a label. It is the button's own Text for static or
                // non-following behaviors, for the two listed UIDs, for the Text synchronize
                // option, or when the button is not synchronized with its current item. In every
                // other case it is the header of the child at index. Styles without text get no
                // label here.
                if (btn.Behavior == "SplitFollowStaticText" ||
                    btn.Behavior == "DropDownNoFollow" || btn.UID == "Id_PlineArray" ||
                    btn.UID == "Id_EditAttr" || btn.SynchronizeOption == SynchronizeOption.Text ||
                    !btn.IsSynchronizedWithCurrentItem)
                {
                    element.Label = (btn as ItemCuiObject).Text;
                }
                else
                {
                    // When the child at index is missing or is not an application menu item, the
                    // label is left unset.
                    IWPFElement childElm = element.GetChildElement(index);
                    if (childElm != null)
                    {
                        EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem applicationMenuItem = childElm.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
                        if (applicationMenuItem != null)
                        {
                            element.Label = applicationMenuItem.Header.ToString();
                        }
                    }
                }
            }
            // The wrapper is returned even when it has no children or command.
            return element;
        }

        #endregion


        #region Table

        /// <summary>
        /// create the ribbon control element for Style combo box in table
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parentElm"></param>
        /// <returns></returns>
        protected IWPFElement createTableCellStyleCombo(CuiObject data, IWPFElement parentElm)
        {
            // Null data or a missing ribbon root gives null before any control is made.
            if (data == null)
                return null;

            // The data's Name picks how the UID and MinWidth are read. For any other Name, id and
            // minWidth stay null, and the width falls back to 150.
            string type = data.Name;
            string id = null;
            string minWidth = null;
            ICommand command = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            //auto-height
            System.Object ttTemplateKey = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tip = new ToolTip();
            if (ttTemplateKey != null)
            {
                tip.OverridesDefaultStyle = true;
                tip.Style = ttTemplateKey as Style;
            }

            if (type == "RibbonControl")
            {
                RibbonControl btn = data as RibbonControl;
                id = btn.UID;
                string _id = btn.Id;
                minWidth = btn.MinWidth;
            }
            else if (type == "RibbonGalleryControl")
            {
                RibbonGalleryControl gallery = data as RibbonGalleryControl;
                id = gallery.UID;
                string _id = gallery.Id;
                minWidth = gallery.MinWidth;
            }

            // The command comes from a fixed macro id looked up in the data's database, not from
            // the data's own id.
            command = GetElementCommand(data.Database, "ID_TBED_CellStyle");

            //////////////////////////////////////////////////////////////////////////
            // create the combo box for table cell style
            ZwRibbonControls.ZwComboBox4TableCellStyle zxCmbs = new ZwRibbonControls.ZwComboBox4TableCellStyle();
            RalreLix.ZwRibbonGalleryCtrlBase parent = new RalreLix.ZwRibbonGalleryCtrlBase(id, parentElm, zxCmbs);
            {
                parent.Data = data;
            }
            // An empty MinWidth gives 150 and "180" gives 180. Any text that Convert.ToInt32
            // cannot parse throws here.
            parent.Width = string.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            // Fixed height of 21 with a margin of 1 on every side.
            parent.Height = 21;
            parent.Margin = new Thickness(1.0);
            // The two button captions of the combo come from resource strings.
            zxCmbs.BtnName = UiCreatorResUtil.GetString("ID_RB4385");
            zxCmbs.BtnName2 = UiCreatorResUtil.GetString("ID_RB4386");
            parent.Command = command;

            // As with the other combos, help hooks are added only when the command has a help
            // topic.
            if (command != null)
            {
                tip.DataContext = command.Tooltip;
                if (String.IsNullOrEmpty(command.Tooltip.HelpTopic) == false)
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack HelpObj = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    tip.Opened += new RoutedEventHandler(HelpObj.pushHelp);
                    tip.Closed += new RoutedEventHandler(HelpObj.popHelp);
                }
            }
            parent.ToolTip = tip;

            // The same two messages are subscribed in the message center and added as sub messages
            // on the combo itself. Both registrations are made so that
            // tableCellStyleCombo_MessageProcudureEvent can receive them.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zxCmbs, MsgType.TCustomStyleNeutral);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zxCmbs, MsgType.TCustomStyleRename);

            zxCmbs.AddSubMessage(MsgType.TCustomStyleNeutral);
            zxCmbs.AddSubMessage(MsgType.TCustomStyleRename);

            // The handlers cover the whole life of the combo, from messages, drop-down and
            // selection to data update, management and destroy.
            zxCmbs.MessageProcudureEvent += tableCellStyleCombo_MessageProcudureEvent;
            zxCmbs.DropDownOpened += tableCellStyleCombo_DropDownOpened;
            zxCmbs.DropDownClosed += tableCellStyleCombo_DropDownClosed;
            zxCmbs.SelectionChanged += tableCellStyleCombo_SelectionChanged;
            zxCmbs.DataUpdateEvent += tableCellStyleCombo_DataUpdateEvent;
            zxCmbs.DataManageEvent += tableCellStyleCombo_DataManagedEvent;
            zxCmbs.DestroyEvent += tableCellStyleCombo_DestroyEvent;

            // The combo is filled once at creation; the true argument is passed on creation only.
            updateTableCellStyleCombo(zxCmbs, true);

            // The gallery wrapper is returned, not the inner combo.
            return parent;
        }

        #endregion




        #region 背景色选择器创建

        /// <summary> 创建背景色选择器.
        ///  
        /// create the ribbon control element for color combo box in table cell.
        /// 
        /// @parm data.
        /// @parm parentElm，parent element.
        /// @return IWPFElement 背景色选择器.
        /// 创建背景色选择器.
        /// </summary>
        ///<param name="data"></param>
        ///<param name="parentElm"></param>
        private IWPFElement createTableCellColorComboBox(CuiObject data, IWPFElement parentElm)
        {
            // Builds only the color combo and its tooltip. The message and event wiring is added
            // by createBackgroundColorCombo, so calling this on its own gives a combo with no
            // handlers.
            if (data == null)
                return null;

            string type = data.Name;
            string id = null;
            string minWidth = null;
            ICommand command = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            //auto-height
            System.Object ttTemplateKey = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tip = new ToolTip();
            if (ttTemplateKey != null)
            {
                tip.OverridesDefaultStyle = true;
                tip.Style = ttTemplateKey as Style;
            }

            if (type == "RibbonControl")
            {
                RibbonControl btn = data as RibbonControl;
                id = btn.UID;
                string _id = btn.Id;
                minWidth = btn.MinWidth;
            }
            else if (type == "RibbonGalleryControl")
            {
                RibbonGalleryControl gallery = data as RibbonGalleryControl;
                id = gallery.UID;
                string _id = gallery.Id;
                minWidth = gallery.MinWidth;
            }

            // The command comes from a fixed background color macro id looked up in the data's
            // database.
            command = GetElementCommand(data.Database, "ID_TBED_CellBgdColor");
            //////////////////////////////////////////////////////////////////////////
            // create the combo box for table cell background color
            ZwRibbonControls.ZwComboBox4Color zxCmbs = new ZwRibbonControls.ZwComboBox4Color();
            RalreLix.ZwRibbonGalleryControl parent = new RalreLix.ZwRibbonGalleryControl(id, parentElm, zxCmbs);
            // The combo's Tag points to its gallery wrapper, so code holding the combo can reach
            // the wrapper.
            zxCmbs.Tag = parent;

            parent.Data = data;
            // Width rule as in the style combo: 150 when MinWidth is empty, otherwise its integer
            // value.
            parent.Width = string.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            parent.Height = 21;
            // The caption is set on the wrapper here, while the style combo sets its captions on
            // the inner combo.
            parent.BtnName = UiCreatorResUtil.GetString("ID_RB2105");

            parent.Command = command;
            if (command != null)
            {
                tip.DataContext = command.Tooltip;
                if (String.IsNullOrEmpty(command.Tooltip.HelpTopic) == false)
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack HelpObj = new ZwRibbonControls.RibbonMenuHelpEventCallBack(command.Tooltip.HelpTopic);
                    tip.Opened += new RoutedEventHandler(HelpObj.pushHelp);
                    tip.Closed += new RoutedEventHandler(HelpObj.popHelp);
                }
            }
            parent.ToolTip = tip;

            // Returns the wrapper. createBackgroundColorCombo relies on it being a
            // ZwRibbonGalleryControl whose FrameworkElm is the color combo.
            return parent;
        }

        /// <summary> 创建背景色选择器.
        ///  
        /// create color combo box in table.
        /// 
        /// @parm data.
        /// @parm parentElm，parent element.
        /// @return IWPFElement 背景色选择器.
        /// 创建背景色选择器.
        /// </summary>
        ///<param name="data"></param>
        ///<param name="parentElm"></param>
        protected IWPFElement createBackgroundColorCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            // Null data, or any failure in the inner creator, ends in null.
            RalreLix.ZwRibbonGalleryControl parent = createTableCellColorComboBox(data, parentElm) as RalreLix.ZwRibbonGalleryControl;
            if (parent == null)
                return null;

            // The inner color combo is taken back from the wrapper so its events and messages can
            // be wired.
            ZwRibbonControls.ZwComboBox4Color zxCmbs = parent.FrameworkElm as ZwRibbonControls.ZwComboBox4Color;

            // The wrapper's image is hidden before the combo is wired.
            parent.hiddenImage();

            // The two messages are subscribed in the message center and also added on the combo,
            // the same pair the style combo uses.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zxCmbs, MsgType.TCustomStyleNeutral);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(zxCmbs, MsgType.TCustomStyleRename);

            zxCmbs.AddSubMessage(MsgType.TCustomStyleNeutral);
            zxCmbs.AddSubMessage(MsgType.TCustomStyleRename);

            // The color handlers are attached before the first update, so the update already runs
            // with them wired.
            zxCmbs.SelectionChanged += tableCellColor_SelectionChanged;
            zxCmbs.DropDownOpened += tableCellColor_DropDownOpened;
            zxCmbs.DropDownClosed += tableCellColor_DropDownClosed;
            zxCmbs.DataUpdateEvent += tableCellColor_DataUpdateEvent;
            zxCmbs.MessageProcudureEvent += tableCellColor_MessageProcudureEvent;
            
            // The first fill of the colors, with true passed as on the creation of the style
            // combo.
            updateBackgroundColorCombo(parent, true);

            // Unlike the other creators, this returns the wrapper's ZwGrid and not the wrapper
            // itself.
            return parent.ZwGrid;
        }

        #endregion

        #endregion

        #region 消息处理过程区

        #region 大菜单控件相应鼠标事件功能

        /// <summary>
        /// Implement the behavior for DropDownNoFollow button(Not sync data with ribbonlistbutton).
        /// 1. Take whole left part as a single button 
        ///    Notice: Keep UI style same with old CUI ,but drop down menu with no follow behavior
        /// 2. Left side Button is smarter and process mouse event as a standalone button
        /// 3. Right side Button only use to popup menus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn_Click(object sender, RoutedEventArgs e)
        {
            // Gets the wrapper element back from the sender's Tag; without one the click is not
            // marked handled.
            RalreLix.ZwWpfElement zwElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwElement == null)
                return;

            // The command item comes from the data: for a split button it is the first sub
            // element, otherwise the data itself.
            if (zwElement.Data != null)
            {
                CommandItemCuiObject command = null;
                RibbonSplitButton splitBtn = zwElement.Data as RibbonSplitButton;
                if (splitBtn != null)
                {
                    if (splitBtn.RibboSplitButtonSubElements != null)
                    {
                        CuiObjectContainer container = splitBtn.RibboSplitButtonSubElements as CuiObjectContainer;
                        if (container != null && container.ChildCount > 0)
                        {
                            command = container[0] as CommandItemCuiObject;
                        }
                    }
                }
                else
                {
                    // For a toggle or command button whose tag is a runtime toggle button, the
                    // click flips CheckState on that button.
                    command = zwElement.Data as CommandItemCuiObject;
                    if (command != null)
                    {
                        if (command is RibbonToggleButton || command is RibbonCommandButton)
                        {
                            EvnoTec.Windows.RibbonToggleButton rt = command.getTag() as EvnoTec.Windows.RibbonToggleButton;
                            if (rt != null)
                            {
                                // FromInternal is true only around the CheckState flip and set
                                // back to false right after, so only that one change happens with
                                // it raised.
                                EvnoTec.Internal.Windows.RibbonControlManager.FromInternal = true;
                                rt.CheckState = !rt.CheckState;
                                EvnoTec.Internal.Windows.RibbonControlManager.FromInternal = false;
                            }
                        }
                    }
                }

                // Items with their own CommandHandler return here without running the wrapper
                // command and without setting Handled; that handler was bound straight to the WPF
                // control.
                if (command != null && command.CommandHandler != null)
                {
                    return;
                }
            }

            ICommand zwCommand = zwElement.Command;
            if (zwCommand != null)
            {
                // CommandText is saved before Execute and written back after it, so any change
                // Execute makes to the text does not stay.
                string commandText = zwCommand.CommandText;
                zwCommand.Execute();
                zwCommand.CommandText = commandText;
            }
            // Handled is set even when there is no command to run.
            e.Handled = true;
        }

        /// <summary>
        /// Implement the behavior for button(sync data with ribbonlistbutton)
        /// SplitFollow
        /// DropDownNoFollow
        /// SplitFollowStaticText
        /// 1. Left side Button is smarter and process mouse event as a standalone button
        /// 2. Right side Button only use to popup menus and change left side button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn_Right_Click2(object sender, MouseButtonEventArgs e)
        {
            // Only marks the right click as handled; nothing else happens on it.
            e.Handled = true;
        }

        /// <summary>
        /// Implement the behavior for button(sync data with ribbonlistbutton)
        /// DropDownFollow
        /// 1. Larger than the SplitFollow,synchronize LargeImageSource,Label and Tooltip with ribbonlistbutton
        /// 2. Left side Button is smarter and process mouse event as a standalone button
        /// 3. Right side Button only use to popup menus and change left side button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn_Click2(object sender, RoutedEventArgs e)
        {
            // forward the tooltip info from menu button to splitbutton
            EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem item = sender as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
            // The clicked menu item's tooltip fields, help events and Tag are copied to its parent
            // split button, so the split button now shows the last chosen item. This copy runs
            // before any of the checks below.
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton parentBtn = item.Parent as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
            parentBtn.ToolTipTitle = item.ToolTipTitle;
            parentBtn.ToolTipDescription = item.ToolTipDescription;
            parentBtn.ToolTipFooterTitle = item.ToolTipFooterTitle;
            parentBtn.ToolTipOpenedEvent = item.ToolTipOpenedEvent;
            parentBtn.ToolTipClosedEvent = item.ToolTipClosedEvent;
            parentBtn.ToolTipLoadFooterInfoEvent = item.ToolTipLoadFooterInfoEvent;
            parentBtn.ToolTipFooterDescription = item.ToolTipFooterDescription;
            parentBtn.ToolTipFooterImageSource = item.ToolTipFooterImageSource;
            parentBtn.Tag = item.Tag;

            // The wrapper comes from the item's Tag, and its Parent must carry RibbonSplitButton
            // data, or the click ends here unhandled.
            RalreLix.ZwWpfElement zwElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwElement == null)
                return;

            IWPFElement parentElm = (zwElement.Parent);
            if (parentElm == null)
                return;

            RibbonSplitButton splitBtn = parentElm.Data as RibbonSplitButton;
            if (splitBtn == null)
                return;

            // in RibbonMenu, peer.Data is not a RibbonSplitButton, so we use peer.Parent.Data instead              
            CommandItemCuiObject command = zwElement.Data as CommandItemCuiObject;
            // Both the command item and the wrapper command are read before the sync step. The
            // item's CommandHandler decides later whether the wrapper command runs.
            ICommand zwCommand = zwElement.Command;

            // The behavior is read from the split button's dependency property, and every compare
            // below ignores case, so "splitfollow" matches SplitFollow.
            string behavior = parentBtn.GetValue(RalreLix.ZwDependencyProperty.BehaviorProperty) as string;

            // Label and image sync happen only when the CUI split button follows its current item
            // and the behavior is one of the three follow kinds.
            if (splitBtn.IsSynchronizedWithCurrentItem)
            {
                if (string.Compare(behavior, "DropDownFollow", true) == 0 ||
                    string.Compare(behavior, "SplitFollow", true) == 0 ||
                    string.Compare(behavior, "SplitFollowStaticText", true) == 0)
                {
                    // synchronize the text property
                    if (splitBtn.SynchronizeOption != SynchronizeOption.Text && string.Compare(behavior, "SplitFollowStaticText", true) != 0)
                    {
                        // We only sync text when sync option is not Text-only
                        // TS don't works properly when only text is specified,
                        // we have to manually set the text/label
                        if (parentBtn.Label != null)
                        {
                            // Carriage returns are removed from the header before it becomes the
                            // label, so "Line1\r\nLine2" becomes "Line1\nLine2". The label is
                            // updated only when it already had a value.
                            string label = item.Header as string;
                            label = label.Replace("\r", "");
                            parentBtn.Label = label;
                        }
                    }

                    // The image syncs for every option except Label.
                    if (splitBtn.SynchronizeOption != SynchronizeOption.Label)
                    {
                        // if LargeImageSource is not set, that means we need to use SmallImageSource instead
                        if (parentBtn.LargeImageSource != null)
                        {
                            // we have LargeImageSource, use the selected RibbonApplicationMenuItem to change image
                            parentBtn.LargeImageSource = item.ImageSource;
                        }
                        else
                        {
                            // TS don't works properly when only SmallImageSource is specified,
                            // we have to manually set the image
                            string fileName = null;
                            // The file name is found from the clicked item's own CUI object. The
                            // small image is the item's stored image when it has one, otherwise
                            // the command's small image resolved in that object's database.
                            CuiObject cuiObj = zwElement.Data as CuiObject;
                            if (cuiObj != null)
                            {
                                fileName = GetCuiFileNameByObj(cuiObj);
                            }

                            if (command.ImageEx != null)
                            {
                                parentBtn.SmallImageSource = (ImageSource)command.ImageEx;
                            }
                            else
                            {
                                parentBtn.SmallImageSource = GetImageSource(cuiObj.Database, fileName, zwCommand.SmallCommandImage, false);
                            }
                        }
                    }
                }
            }


            // If the command just is a submenu command, we don't need execute it twice
            // here is just open the dropdown list of the other navigation button again(EX: UnitBigButton)
            // we also not execute ribbonbutton in dropdown list of RibbonListButton(EX: DimStyleList in UnitBigButton)
            if (command != null && command.CommandHandler != null)
            {
                // A submenu or list item with a CommandHandler returns before the command runs and
                // leaves the event unhandled.
                return;
            }

            // execute the command
            if (zwCommand != null)
                zwCommand.Execute();
            // Marks the click handled whether or not a command ran.
            e.Handled = true;
        }

        /// <summary>
        /// all Ribbonbutton and RibbonToggleButton will processed by this function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn_MouseEnter(object sender, MouseEventArgs e)
        {
            // Goes from the sender's Tag to the wrapper, to its CUI data, to the runtime
            // RibbonButton in that data's tag. Any missing link returns without marking the event
            // handled.
            RalreLix.ZwWpfElement zwElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwElement == null)
                return;

            CuiObject data = zwElement.Data as CuiObject;
            if (data == null)
                return;

            EvnoTec.Windows.RibbonButton btn = data.getTag() as EvnoTec.Windows.RibbonButton;
            if (btn == null)
                return;

            // Reports the mouse entering the runtime button to RibbonControlManager.
            EvnoTec.Internal.Windows.RibbonControlManager.RaiseMouseEnterEvent(btn);
            e.Handled = true;
        }

        /// <summary>
        /// all Ribbonbutton and RibbonToggleButton will processed by this function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtn_MouseLeave(object sender, MouseEventArgs e)
        {
            // Same lookup chain as rBtn_MouseEnter.
            RalreLix.ZwWpfElement zwElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwElement == null)
                return;

            CuiObject data = zwElement.Data as CuiObject;
            if (data == null)
                return;

            EvnoTec.Windows.RibbonButton btn = data.getTag() as EvnoTec.Windows.RibbonButton;
            if (btn == null)
                return;

            // Reports the mouse leaving the runtime button to RibbonControlManager.
            EvnoTec.Internal.Windows.RibbonControlManager.RaiseMouseLeaveEvent(btn);
            e.Handled = true;
        }

        private void combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every missing link returns quietly: no combo, no selection, no DataCombo, or a
            // selection that is not a CommonComboInfo or does not wrap a RibbonButton.
            ZwRibbonControls.ZwCommonCombo zxCmbs = sender as ZwRibbonControls.ZwCommonCombo;
            if (zxCmbs == null ||
                zxCmbs.SelectedItem == null ||
                zxCmbs.DataCombo == null)
                return;

            // get the selected object
            CommonComboInfo info = zxCmbs.SelectedItem as CommonComboInfo;
            if (info == null)
                return;

            RibbonButton btn = info.mItem as RibbonButton;
            if (btn == null)
                return;

            // get the combo object
            RibbonList ribbonCombo = zxCmbs.DataCombo as RibbonList;
            if (ribbonCombo == null)
                return;

            // The runtime RibbonList is the tag of the combo's CUI RibbonList; without it nothing
            // is updated.
            EvnoTec.Windows.RibbonList cmd = (ribbonCombo as CuiObject).getTag() as EvnoTec.Windows.RibbonList;
            if (cmd == null)
                return;

            // update the data to RibbonList
            // if there is visual object in the selected RibbonButton, use it; otherwise, use the RibbonButton
            EvnoTec.Internal.Windows.RibbonControlManager.SetCurrentInternal(cmd, cmd.Current, (btn as CuiObject).getTag());
        }

        private void combo_DropDownClosed(object sender, EventArgs e)
        {
            // Needs the same combo, selection and DataCombo as combo_SelectionChanged, but only
            // checks that the selection is a CommonComboInfo and never reads its item.
            ZwRibbonControls.ZwCommonCombo zxCmbs = sender as ZwRibbonControls.ZwCommonCombo;
            if (zxCmbs == null ||
                zxCmbs.SelectedItem == null ||
                zxCmbs.DataCombo == null)
                return;

            // With no CommonComboInfo selected, no close is reported, so opened and closed reports
            // may come in unequal numbers.
            if (!(zxCmbs.SelectedItem is CommonComboInfo))
                return;


            // get the combo object
            RibbonList ribbonCombo = zxCmbs.DataCombo as RibbonList;
            if (ribbonCombo == null)
                return;

            // The close is reported on the runtime RibbonList taken from the CUI list's tag.
            EvnoTec.Windows.RibbonList cmd = (ribbonCombo as CuiObject).getTag() as EvnoTec.Windows.RibbonList;
            if (cmd == null)
                return;

            // notify the RibbonList that the drop down is closed
            EvnoTec.Internal.Windows.RibbonControlManager.FireDropDownClosed(cmd);
        }

        private void combo_DropDownOpened(object sender, EventArgs e)
        {
            // Same checks as combo_DropDownClosed. A combo with nothing selected reports no open.
            ZwRibbonControls.ZwCommonCombo zxCmbs = sender as ZwRibbonControls.ZwCommonCombo;
            if (zxCmbs == null ||
                zxCmbs.SelectedItem == null ||
                zxCmbs.DataCombo == null)
                return;

            if (!(zxCmbs.SelectedItem is CommonComboInfo))
                return;

            // get the combo object
            RibbonList ribbonCombo = zxCmbs.DataCombo as RibbonList;
            if (ribbonCombo == null)
                return;

            EvnoTec.Windows.RibbonList cmd = (ribbonCombo as CuiObject).getTag() as EvnoTec.Windows.RibbonList;
            if (cmd == null)
                return;

            // notify the RibbonList that the drop down is opened
            EvnoTec.Internal.Windows.RibbonControlManager.FireDropDownOpened(cmd);
        }

        #endregion

        #region 大菜单RibbonSplitButton鼠标响应事件

        /// <summary>
        /// Forward the drop down opened notification of the split button to its RibbonListButton.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitButton_DropDownOpened(object sender, EventArgs e)
        {
            // Gets the wrapper from the sender's Tag. The split button data is looked up first on
            // the wrapper itself and then on its parent.
            RalreLix.ZwWpfElement zwElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwElement == null)
                return;

            RibbonSplitButton cuiSplitBtn = zwElement.Data as RibbonSplitButton;
            if (cuiSplitBtn == null)
            {
                // The fallback to the parent covers wrappers whose own Data is not a
                // RibbonSplitButton. If neither level has one, nothing is reported.
                IWPFElement parent = zwElement.Parent;
                if (parent == null || parent.Data == null)
                    return;

                cuiSplitBtn = parent.Data as RibbonSplitButton;
                if (cuiSplitBtn == null)
                    return;
            }

            // The open is reported on the runtime RibbonListButton kept in the split button's tag,
            // not on the WPF control.
            EvnoTec.Windows.RibbonListButton list = cuiSplitBtn.getTag() as EvnoTec.Windows.RibbonListButton;
            if (list == null)
                return;

            EvnoTec.Internal.Windows.RibbonControlManager.FireDropDownOpened(list);
        }
        #endregion

        #endregion
    }
}
