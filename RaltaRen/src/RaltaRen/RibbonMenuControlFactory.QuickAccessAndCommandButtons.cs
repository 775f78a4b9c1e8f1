/*
 * Turns ribbon customization objects into WPF ribbon controls: quick access toolbar buttons, the
 * undo and redo split buttons, command buttons, data-bound drop-downs and separators. Most
 * builders cast the CuiObject to the type they expect and return null when the cast fails. They
 * then create a native control and wrap it in a Zw wrapper tied to the parent element. The button
 * builders also resolve a command and copy its images, tooltip text and F1 help callback onto the
 * wrapper. The inner control becomes the command's parameter and is hooked to the class's click
 * handlers. Some controls are also stored in static CuiRibbon fields so that code outside the
 * builders can reach them after the ribbon is built.
 */
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using EvnoTec.ZaldeLix.ApplicationServices;
using ZwRibbonSupport;
using System;
using ZwRibbonBase;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonControls;
using RalreLix;
using System.Windows.Media;
using System.Windows.Shapes;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// create QAB button
        /// </summary>
        protected IWPFElement createQuickAccessRibbonButton(CuiObject data, IWPFElement parentElm)
        {
            // Stays null until the cast below succeeds, so a CuiObject of any other type yields a
            // null element.
            ZwRibbonButton wpfControl = null;
            QuickAccessToolbarStandardItem item = data as QuickAccessToolbarStandardItem;
            if (item == null)
                return wpfControl;
            string strUid = item.UID;
            string strCuiFile = GetCuiFileNameByObj(item);
            EvnoTec.Controls.ZwRibbon.RibbonButton button = new EvnoTec.Controls.ZwRibbon.RibbonButton();
            wpfControl = new ZwRibbonButton(strUid, parentElm, button);
            wpfControl.Data = data;
            wpfControl.Tag = wpfControl;
            wpfControl.Command = GetElementCommand(item.Id);

            // An item whose Id maps to no command gets no button at all. Null is returned even
            // though the wrapper was already built, so callers must allow a null element.
            if (wpfControl.Command == null)
                return null;
            // Throughout the file, false is passed to GetImageSource together with a small command
            // image and true together with a large one.
            wpfControl.SmallImageSource = GetImageSource(data.Database, strCuiFile, wpfControl.Command.SmallCommandImage, false);
            wpfControl.ToolTipTitle = wpfControl.Command.Tooltip.Title;
            wpfControl.ToolTipDescription = wpfControl.Command.HelpString;
            // The footer title comes from the same localized string resource for every control
            // built here.
            wpfControl.ToolTipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
            // 根据“F1”帮助键时打开不同帮助
            if ( !string.IsNullOrEmpty(wpfControl.Command.Tooltip.HelpTopic) )
            {
                // The callback is created only when the command has a help topic. Its pushHelp and
                // popHelp run as the tooltip opens and closes, and loadFooterInfo runs when the
                // footer loads, with m_sID set to the item Id.
                RibbonMenuHelpEventCallBack callback = new RibbonMenuHelpEventCallBack(wpfControl.Command.Tooltip.HelpTopic);
                wpfControl.ToolTipOpenedEvent = new EventHandler(callback.pushHelp);
                wpfControl.ToolTipClosedEvent = new EventHandler(callback.popHelp);
                callback.m_sID = item.Id;
                wpfControl.ToolTipLoadFooterInfoEvent = new EventHandler(callback.loadFooterInfo);
            }
            // The command receives the inner WPF button, not the wrapper, as its parameter. This
            // is set only after the command was confirmed non-null.
            wpfControl.Command.CommandParameter = button;
            // No handler is subscribed on the early-return paths, so discarded items leave no
            // Click handler behind.
            button.Click += new RoutedEventHandler(rBtn_Click);
            return wpfControl;
        }

        /// <summary>
        /// Builds the quick access undo or redo split button. Only the two undo Ids select the undo
        /// wiring; any other Id gets the redo handlers. A missing command discards the control
        /// exactly as in the plain quick access button.
        /// </summary>
        protected IWPFElement createQuickAccessSplitButton(CuiObject data, IWPFElement parentElm)
        {
            ZwRibbonSplitButton wpfControl = null;
            QuickAccessToolbarStandardItem item = data as QuickAccessToolbarStandardItem;
            if (item == null) return wpfControl;
            String strUid = item.UID;
            string strCuiFile = GetCuiFileNameByObj(item);

            EvnoTec.Controls.ZwRibbon.RibbonSplitButton splitButton = new EvnoTec.Controls.ZwRibbon.RibbonSplitButton();

            wpfControl = new ZwRibbonSplitButton(strUid, EnumControlType.SplitButtonMain, parentElm, splitButton);
            wpfControl.Data = data;
            wpfControl.Tag = wpfControl;
            wpfControl.Command = GetElementCommand(item.Id);
            if (wpfControl.Command == null)
                return null;
            wpfControl.SmallImageSource = GetImageSource(data.Database, strCuiFile, wpfControl.Command.SmallCommandImage, false);
            wpfControl.TooltipTitle = wpfControl.Command.Tooltip.Title;
            wpfControl.TooptipDescription = wpfControl.Command.HelpString;
            wpfControl.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
            // 根据“F1”帮助键时打开不同帮助
            if ( !string.IsNullOrEmpty(wpfControl.Command.Tooltip.HelpTopic) )
            {
                RibbonMenuHelpEventCallBack callback = new RibbonMenuHelpEventCallBack(wpfControl.Command.Tooltip.HelpTopic);
                wpfControl.ToolTipOpenedEvent = new EventHandler(callback.pushHelp);
                wpfControl.ToolTipClosedEvent = new EventHandler(callback.popHelp);
                callback.m_sID = item.Id;
                wpfControl.ToolTipLoadFooterInfoEvent = new EventHandler(callback.loadFooterInfo);
            }
            wpfControl.Command.CommandParameter = splitButton;
            // Starts disabled whatever the command state is, and the matching RedoUndoNet flag is
            // also set to false below when RedoUndoNet exists.
            wpfControl.IsEnabled = false;
            splitButton.Loaded += new RoutedEventHandler(RedoUndo_Loaded);
            // Example: Id "ID_QTUndo" takes this branch and sets CuiRibbon.m_qtUndo. Id
            // "ID_QTRedo", or any unrecognised value, falls to the else branch and becomes the
            // redo button.
            if ("AcQATUndo" == item.Id || "ID_QTUndo" == item.Id)
            {
                // When RedoUndoNet is null only the WPF control is disabled, and the drop-down,
                // click and IsEnabledChanged handlers are still attached.
                if(null != RedoUndoNet)
                {
                    RedoUndoNet.SetUndoEnabled(false);
                }
                splitButton.DropDownOpened += new EventHandler(ID_QTUndo_DropDownOpened);

                splitButton.Click += new RoutedEventHandler(Undo_Click);
                splitButton.IsEnabledChanged += new DependencyPropertyChangedEventHandler(m_qtUndo_IsEnabledChanged);
                // The static field holds the most recently built undo split button. Building
                // another one replaces the reference, while the earlier control keeps its
                // handlers.
                CuiRibbon.m_qtUndo = splitButton;
            }
            else
            {
                if (null != RedoUndoNet)
                {
                    RedoUndoNet.SetRedoEnabled(false);
                }
                splitButton.DropDownOpened += new EventHandler(ID_QTRedo_DropDownOpened);

                splitButton.Click += new RoutedEventHandler(Redo_Click);
                splitButton.IsEnabledChanged += new DependencyPropertyChangedEventHandler(m_qtRedo_IsEnabledChanged);
                CuiRibbon.m_qtRedo = splitButton;
            }

            return wpfControl;
        }

        //普通按钮
        protected IWPFElement createRibbonCommandButton(CuiObject data, IWPFElement parentElm)
        {
            // A control is built only for two kinds of parent. A stack panel or quick access
            // toolbar parent gets a plain button, and a split button parent gets a menu item. Any
            // other parent leaves this null, and null is returned.
            ZwRibbonCommandButton wpfControl = null;

            RibbonCommandButton item = data as RibbonCommandButton;
            if (item == null)
                return wpfControl;
            String strUid = item.UID;
            string strCuiFile = GetCuiFileNameByObj(item);

            //Stack panel的话，就会变成横的，所以不能像命令列表一样布置
            if ((parentElm is ZwStackPanel) || (parentElm is ZwRibbonQuickAccessToolBar))
            {
                EvnoTec.Controls.ZwRibbon.RibbonButton button = new EvnoTec.Controls.ZwRibbon.RibbonButton();
                // The enabled state comes from the CuiObject. For the block visibility Ids further
                // down, it is overwritten.
                button.IsEnabled = data.IsEnabled;
                wpfControl = new ZwRibbonCommandButton(strUid, EnumControlType.NormalButton, parentElm, button);
                wpfControl.Data = data;
                wpfControl.Tag = wpfControl;
                // Command lookup order: a MenuMacroID, when present, wins and is resolved against
                // the item's database. Otherwise a CommandHandler makes the item itself the lookup
                // key, and only when neither exists is the Id used.
                if (string.IsNullOrEmpty(item.MenuMacroID) == true)
                {
                    if (item.CommandHandler == null)
                        wpfControl.Command = GetElementCommand(item.Id);
                    else
                        wpfControl.Command = GetElementCommand(item);
                }
                else
                {
                    wpfControl.Command = GetElementCommand(item.Database, item.MenuMacroID);
                }
                // Unlike the quick access builders, a missing command does not discard the
                // control. The control is still returned without image, tooltip, command parameter
                // or click handlers, though the label and the static references below are still
                // set.
                if (wpfControl.Command != null)
                {
                    if (item.ShowImage)
                    {
                        // Only the five listed styles choose an image. ShowImage with any other
                        // ButtonStyle value leaves both image sources unset.
                        switch (item.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                //先尝试载入自带的大图，如果载入不成功，那么再尝试载入标准图片
                                if (item.LargeImageEx == null)
                                {
                                    wpfControl.LargeImageSource = GetImageSource(data.Database, strCuiFile, wpfControl.Command.LargeCommandImage, true);
                                }
                                else
                                {
                                    wpfControl.LargeImageSource = item.LargeImageEx;
                                }
                                break;
                            case "SmallWithText":
                            case "SmallWithoutText":
                                //先尝试载入自带的小图，如果载入不成功，那么再尝试载入标准图片
                                if (item.ImageEx == null)
                                {
                                    wpfControl.SmallImageSource = GetImageSource(data.Database, strCuiFile, wpfControl.Command.SmallCommandImage, false);
                                }
                                else
                                {
                                    wpfControl.SmallImageSource = item.ImageEx;
                                }
                                break;
                        }
                    }
                    // Tooltip text is taken from the command rather than the item, so buttons
                    // resolving to the same command show the same tooltip.
                    wpfControl.TooltipTitle = wpfControl.Command.Tooltip.Title;
                    wpfControl.TooptipDescription = wpfControl.Command.HelpString;
                    wpfControl.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    // 根据“F1”帮助键时打开不同帮助
                    if ( !string.IsNullOrEmpty(wpfControl.Command.Tooltip.HelpTopic) )
                    {
                        RibbonMenuHelpEventCallBack callback = new RibbonMenuHelpEventCallBack(wpfControl.Command.Tooltip.HelpTopic);
                        wpfControl.ToolTipOpenedEvent = new EventHandler(callback.pushHelp);
                        wpfControl.ToolTipClosedEvent = new EventHandler(callback.popHelp);
                        //有可能当前的命令ID(MenuMacroID)对应的不是当前控件所在的ID(item.Id)
                        //那么要使用MenuMacroID传到Tooltip中对应的ID(主要用于F1调出正确的文档简介)                            
                        callback.m_sID = string.IsNullOrEmpty(item.MenuMacroID) ? item.Id : item.MenuMacroID;
                        wpfControl.ToolTipLoadFooterInfoEvent = new EventHandler(callback.loadFooterInfo);
                    }
                    // As in the quick access builder, the command receives the inner button. Mouse
                    // enter and leave are hooked here too, which the quick access buttons do not
                    // get.
                    wpfControl.Command.CommandParameter = button;
                    button.Click += new RoutedEventHandler(rBtn_Click);
                    button.MouseEnter += new MouseEventHandler(rBtn_MouseEnter);
                    button.MouseLeave += new MouseEventHandler(rBtn_MouseLeave);
                    //为了实现在按钮的代码动态执行
                    if (item.CommandHandler != null)
                    {
                        // The CommandHandler is bound as the WPF Command, with the item's tag as
                        // its parameter. This is in addition to the rBtn_Click subscription above,
                        // so a click raises Click and also executes the bound command.
                        button.Command = item.CommandHandler;
                        button.CommandParameter = item.getTag();
                    }

                    string strMenuMacroID = item.MenuMacroID;
                    // The three viewport macro Ids are compared case-insensitively, so "id_vpclip"
                    // also matches. A null MenuMacroID compares unequal, and no message is sent.
                    if (String.Compare(strMenuMacroID, "ID_Vpclip", true) == 0 ||
                        String.Compare(strMenuMacroID, "ID_VportClip", true) == 0 ||
                        String.Compare(strMenuMacroID, "ID_Vports_J", true) == 0)
                    {
                        // The newly built button travels as the message payload with
                        // MsgType.RIBBON_PANEL_UPDATE_ALL_SPLIT. The sender and the last argument
                        // are null.
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.RIBBON_PANEL_UPDATE_ALL_SPLIT, button, null);
                    }
                }
                // Only these three text styles get a label, and this runs even without a command.
                // With a null command and empty Text, the label stays empty.
                if (item.ButtonStyle == "LargeWithText" || item.ButtonStyle == "SmallWithText" || item.ButtonStyle == "LargeWithHorizontalText")
                {
                    //先取文本 取不到就取Command里面的名字
                    wpfControl.Label = item.Text;
                    if (String.IsNullOrEmpty(wpfControl.Label) && (wpfControl.Command != null))
                        wpfControl.Label = wpfControl.Command.CommandName;
                }
                // These two Ids are compared case-sensitively, unlike the block editor Ids below.
                if (item.Id == "ZwTableCellBorderCommandButton" || item.Id == "AcTableCellBorderCommandButton")
                {
                    CuiRibbon.m_ribbonTableCellBorderCommandButton = button;
                }

#region 块编辑器

				// All eight block visibility Ids match case-insensitively, each with a Zw and an
				// Ac spelling.
				if(   String.Compare(item.Id,"ZwBlockVisibilityHideButton",true) == 0 ||
					  String.Compare(item.Id,"AcBlockVisibilityHideButton",true) == 0 ||
					  String.Compare(item.Id,"ZwBlockVisibilityShowButton",true) == 0 ||
					  String.Compare(item.Id,"AcBlockVisibilityShowButton",true) == 0 ||
					  String.Compare(item.Id,"ZwBlockVisibilityModeButton",true) == 0 ||
					  String.Compare(item.Id,"AcBlockVisibilityModeButton",true) == 0 ||
					  String.Compare(item.Id,"ZwBlockVisibilityStatesButton",true) == 0 ||
					  String.Compare(item.Id,"AcBlockVisibilityStatesButton",true) == 0 )
				{
					VisibilityStateInfo info =  Utilities.GetBEditorVisibilityData();
					// This replaces the data.IsEnabled value assigned when the button was created.
					// The button is enabled only when the block editor data reports a visibility
					// parameter.
					button.IsEnabled = info.m_bHasVisibilityParameter;
					// Each pair stores the button in its own static CuiRibbon field so that other
					// code can reach it after building. A later build with the same Id replaces
					// the reference.
					if(  String.Compare(item.Id,"ZwBlockVisibilityHideButton",true) == 0 ||
						String.Compare(item.Id,"AcBlockVisibilityHideButton",true) == 0 )
					{
						CuiRibbon.m_ribbonBlockVisibilityHideButton =button ;
					}
					if( String.Compare(item.Id,"ZwBlockVisibilityShowButton",true) == 0 ||
						String.Compare(item.Id,"AcBlockVisibilityShowButton",true) == 0 )
					{
						CuiRibbon.m_ribbonBlockVisibilityShowButton =button ;
					}

					if(  String.Compare(item.Id,"ZwBlockVisibilityModeButton",true) == 0 ||
						String.Compare(item.Id,"AcBlockVisibilityModeButton",true) == 0 )
					{
						CuiRibbon.m_ribbonBlockVisibilityModeButton =button ;
					}

					if( String.Compare(item.Id,"ZwBlockVisibilityStatesButton",true) == 0 ||
						String.Compare(item.Id,"AcBlockVisibilityStatesButton",true) == 0 )
					{
						CuiRibbon.m_ribbonBlockVisibilityStatesButton=button ;
					}
				}

#endregion

            }
            else if (parentElm is ZwRibbonSplitButton)
            {
                bool isPathArrayMethodButton = false;
                // Inside a split button the command becomes an application menu item, with the
                // item Text as its header.
                EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem menuItem = new EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem();

                wpfControl = new ZwRibbonCommandButton(strUid, EnumControlType.ApplicationMenu, parentElm, menuItem);
                wpfControl.Data = data;
                wpfControl.Header = item.Text;
                wpfControl.Tag = wpfControl;
                if (string.IsNullOrEmpty(item.MenuMacroID) == true)
                {
                    if (item.CommandHandler == null)
                        wpfControl.Command = GetElementCommand(item.Id);
                    else
                        wpfControl.Command = GetElementCommand(item);
                }
                else
                {
                    wpfControl.Command = GetElementCommand(item.Database, item.MenuMacroID);
                    // The path array check runs only when a MenuMacroID exists. Otherwise the flag
                    // stays false and the ordinary menu click handler is used.
                    isPathArrayMethodButton = IsPathArrayMethodButton(item.MenuMacroID);
                }
                if (wpfControl.Command != null)
                {
                    // This falls back to the command name when Text is null or empty. It relies on
                    // Header having been assigned item.Text above.
                    if (wpfControl.Header == null || string.IsNullOrEmpty(wpfControl.Header.ToString()))
                    {
                        wpfControl.Header = wpfControl.Command.CommandName;
                    }
                    // Menu items always use the large image, whatever ButtonStyle says:
                    // LargeImageEx if set, otherwise the command's LargeCommandImage.
                    if (item.LargeImageEx == null)
                    {
                        wpfControl.ImageSource = GetImageSource(data.Database, strCuiFile, wpfControl.Command.LargeCommandImage, true);
                    }
                    else
                    {
                        wpfControl.ImageSource = item.LargeImageEx;
                    }
                    wpfControl.TooltipTitle = wpfControl.Command.Tooltip.Title;
                    wpfControl.TooptipDescription = wpfControl.Command.HelpString;
                    wpfControl.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                    // 根据“F1”帮助键时打开不同帮助
                    if ( !string.IsNullOrEmpty(wpfControl.Command.Tooltip.HelpTopic) )
                    {
                        RibbonMenuHelpEventCallBack callback = new RibbonMenuHelpEventCallBack(wpfControl.Command.Tooltip.HelpTopic);
                        wpfControl.ToolTipOpenedEvent = new EventHandler(callback.pushHelp);
                        wpfControl.ToolTipClosedEvent = new EventHandler(callback.popHelp);
                        //有可能当前的命令ID(MenuMacroID)对应的不是当前控件所在的ID(item.Id)
                        //那么要使用MenuMacroID传到Tooltip中对应的ID(主要用于F1调出正确的文档简介)                            
                        callback.m_sID = string.IsNullOrEmpty(item.MenuMacroID) ? item.Id : item.MenuMacroID;
                        wpfControl.ToolTipLoadFooterInfoEvent = new EventHandler(callback.loadFooterInfo);
                    }
                    wpfControl.Command.CommandParameter = menuItem;
                    // Right clicks go to rBtn_Right_Click2. Exactly one of the two click handlers
                    // below is attached, chosen by the path array flag.
                    menuItem.MouseRightButtonUp += new MouseButtonEventHandler(rBtn_Right_Click2);

                    if (isPathArrayMethodButton == false)
                    {
                        menuItem.Click += new RoutedEventHandler(rBtn_Click2);
                    }
                    else
                    {
                        menuItem.Click += new RoutedEventHandler(AssocArray_CommandButtonClick);
                    }
                    //为了实现在按钮的代码动态执行

                    if (item.CommandHandler != null)
                    {
                        menuItem.Command = item.CommandHandler;
                        menuItem.CommandParameter = item.getTag();
                    }
                }

                // This runs even when no command was found, so an icon-only list hides the header
                // in both cases. Example: under a parent RibbonSplitButton with ListStyle "Icon",
                // Header ends empty even though Text or the command name was assigned above.
                if (parentElm.Data != null)
                {
                    RibbonSplitButton rsb = parentElm.Data as RibbonSplitButton;
                    if ("Icon" == rsb.ListStyle)
                    {
                        wpfControl.Header = string.Empty;
                    }
                }
            }

            // For parents matching neither branch, this is still null.
            return wpfControl;
        }

        //data bound 下拉
        protected IWPFElement createRibbonDataBoundDropDown(CuiObject data, IWPFElement parentElm)
        {
            // Data-bound drop-downs are built by the split button builder with the same arguments,
            // so both kinds of item produce the same kind of control.
            return createRibbonSplitButton(data, parentElm);
        }

        /// <summary>
        /// Returns null in three cases: for objects that are not separators, for the Spacer style,
        /// and for parents that are neither split buttons, quick access toolbars nor stack panels
        /// whose Data is a RibbonRow.
        /// </summary>
        protected IWPFElement createRibbonSeparator(CuiObject data, IWPFElement parentElm)
        {
            ZwRibbonSeparator wpfControl = null;

            RibbonSeparator item = data as RibbonSeparator;

            if (item == null)
                return wpfControl;
            if (item.SeparatorStyle == "Spacer") return wpfControl;

            String strUid = item.UID;
            CuiObject parent = null;
            // parent stays null when parentElm.Data is null or is not a CuiObject, and that rules
            // out the stack panel case below.
            if (parentElm.Data != null)
            {
                parent = parentElm.Data as CuiObject;
            }
            if (parentElm is ZwRibbonSplitButton)
            {
                // Inside a split button a native ribbon separator is used, and SeparatorStyle is
                // ignored.
                EvnoTec.Controls.ZwRibbon.RibbonSeparator separator = new EvnoTec.Controls.ZwRibbon.RibbonSeparator();
                wpfControl = new ZwRibbonSeparator(strUid, EnumControlType.ApplicationMenuSeparator, parentElm, separator);
            }
            else if ((parentElm is ZwRibbonQuickAccessToolBar) || (parentElm is ZwStackPanel && parent != null && parent is RibbonRow))
            {
                // Only the Line style draws in the menu border colour. Every other non-Spacer
                // style is drawn in the tab pane background colour, so it takes up the same width
                // without a contrasting line.
                System.Windows.Media.Color bkColor;
                if (item.SeparatorStyle == "Line")
                    bkColor = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBorderBkgColor.R, ZwWpfHelp.mRibbonMenuBorderBkgColor.G, ZwWpfHelp.mRibbonMenuBorderBkgColor.B);
                else
                    bkColor = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabPaneBkgColor.R, ZwWpfHelp.mRibbonTabPaneBkgColor.G, ZwWpfHelp.mRibbonTabPaneBkgColor.B);
                wpfControl = createRibbonOwnerDrawSeparator(strUid, parentElm, bkColor);
            }
            // Data is attached only when a control was created. The null paths return without it.
            if (wpfControl != null)
                wpfControl.Data = data;

            return wpfControl;
        }

        /// <summary>
        /// Draws a separator as a filled Rectangle one unit wide, stretched vertically. With a
        /// margin of 2 on each side it takes 1 + 2 + 2 = 5 units of width. It is wrapped with the
        /// ApplicationMenuSeparator type, the same type the native separator gets.
        /// </summary>
        private ZwRibbonSeparator createRibbonOwnerDrawSeparator(String strUID, IWPFElement parentElm, System.Windows.Media.Color color)
        {
            Rectangle element = new Rectangle();
            element.Fill = new SolidColorBrush(color);
            element.Width = 1;
            element.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            element.Margin = new Thickness(2);
            return new ZwRibbonSeparator(strUID, EnumControlType.ApplicationMenuSeparator, parentElm, element);
        }
    }
}
