/*
 * Handles ribbon events for this partial factory class: closing split-button drop-downs, the
 * right-click menu that adds a control to the quick access toolbar or removes it, the undo and
 * redo split buttons with their history lists and snapshot tooltips, and the layer and color combo
 * boxes. A toolbar edit changes the current quick access toolbar, then rebuilds it and broadcasts
 * update messages through the message center. Undo and redo lists are rebuilt from history each
 * time a drop-down opens, and each item's Tag holds its position, which becomes the step count of
 * the command sent. The layer and color handlers share the NeedSetValue flags of LayerNet and
 * ColorNet. Each programmatic selection change clears the flag first, so the matching
 * SelectionChanged handler does not write that selection back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;


using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;

using ZwRibbonBase;
using ZwRibbonControls;
using ZwRibbonSupport;

using ZcRi = RalreLix;
using RibbonMenuItem = EvnoTec.Controls.ZwRibbon.RibbonMenuItem;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Finds the split button behind the closed drop-down. The sender's Tag must be a
        /// ZcRi.ZwWpfElement. If that element's Data is not itself a RibbonSplitButton, the parent
        /// element's Data is tried instead. Every failed lookup returns without doing anything.
        /// </summary>
        void splitButton_DropDownClosed(object sender, EventArgs e)
        {
            ZcRi.ZwWpfElement mWpfElement = (sender as FrameworkElement).Tag as ZcRi.ZwWpfElement;
            if (mWpfElement == null || mWpfElement.Data == null)
            {
                return;
            }

            RibbonSplitButton splitMenu = mWpfElement.Data as RibbonSplitButton;

            if (null == splitMenu)
            {
                IWPFElement parent = mWpfElement.Parent;
                if ((null == parent) || (null == parent.Data))
                {
                    return;
                }
                splitMenu = parent.Data as RibbonSplitButton;
                if (null == splitMenu)
                {
                    return;
                }
            }

            // Records the split button's tag and the closed element's own tag as the current pair.
            // The close is forwarded only when the split button's tag is a RibbonListButton.
            RibbonControlManager.SetCurrentInternal(splitMenu.getTag(), (mWpfElement.Data as CuiObject).getTag());
            EvnoTec.Windows.RibbonListButton listItem = splitMenu.getTag() as EvnoTec.Windows.RibbonListButton;
            if (null == listItem)
            {
                return;
            }
            RibbonControlManager.FireDropDownClosed(listItem);
        }

        #region QuickAccessToolbar right context menu operation
        /// <summary>
        /// Rebuilds the quick access toolbar on the ribbon root from the database's current
        /// workspace, using a fresh UiCreator and factory. Nothing happens when the root control is
        /// not a CuiRibbon or there is no current workspace.
        /// </summary>
        private void refreshQuickAccessToolbar(Database db)
        {
            CuiRibbon ribbon = UiCreator.sRibbonRootCtrl as CuiRibbon;
            if (null != ribbon)
            {
                Workspace current = db.GetCurrentWorkSpace();
                if (null == current)
                {
                    return;
                }
                UiCreator creator = new UiCreator(db.DatabaseSetContext);
                creator.ControlFactory = new RibbonMenuControlFactory();
                creator.CreateQAToolBar(current, ribbon._ribbon);
                // Sends six messages in turn, for undo availability, undo/redo commands, layer
                // data, and the layer, color and linetype combos. Each returned message overwrites
                // the last and none is read.
                ZwWpfMessage mWmsg2 = ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_QuickAccessToolbar_CanUndo, null, null);
                mWmsg2 = ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Msg_Undo_Redo_Command, null, null);
                mWmsg2 = ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZwRibbonBase.MsgType.Msg_Update_LayerData, null, null);
                mWmsg2 = ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZwRibbonBase.MsgType.Msg_Combox_Layer, null, null);
                mWmsg2 = ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZwRibbonBase.MsgType.Msg_Combox_Color, null, null);
                mWmsg2 = ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZwRibbonBase.MsgType.Msg_Combox_Linetype, null, null);
            }
        }


        /// <summary>
        /// Adds the command stored in the clicked menu item's Tag to the current quick access
        /// toolbar. The toolbar is looked up on the first database of the command's database set
        /// context, not on the command's own database. That same first database is then passed to
        /// the refresh.
        /// </summary>
        private void item_AddQuickAccessToolbar_Click(object sender, RoutedEventArgs e)
        {
            RibbonMenuItem item = sender as RibbonMenuItem;
            if (null == item)
            {
                return;
            }

            if (item.Tag != null)
            {
                CuiObject cmdInterface = (item.Tag as CuiObject);
                if (null != cmdInterface)
                {
                    Database db = cmdInterface.Database;
                    if ((db == null) || (db.DatabaseSetContext == null))
                    {
                        return;
                    }

                    Database databaseSetContext = db.DatabaseSetContext.FirstDatabase;
                    if (null == databaseSetContext)
                    {
                        return;
                    }

                    QuickAccessToolbar toolbar = databaseSetContext.GetCurrentQuickAccessToolbar();
                    if (null != toolbar)
                    {
                        // -1 is passed as the position argument. The refresh runs only when a
                        // current toolbar was found.
                        toolbar.AddSubElement(cmdInterface, -1);
                        refreshQuickAccessToolbar(databaseSetContext);
                    }
                }
            }
            // Reached whenever the sender is a RibbonMenuItem, even if nothing was added. The
            // early returns above leave the event unhandled.
            e.Handled = true;
        }


        /// <summary>
        /// Works like the add handler, but removes the tagged command from the current toolbar of
        /// the first database in the set context and then refreshes it. It has the same null
        /// checks, and its early returns also skip marking the event handled.
        /// </summary>
        private void item_RemoveQuickAccessToolbar_Click(object sender, RoutedEventArgs e)
        {
            RibbonMenuItem item = sender as RibbonMenuItem;
            if (null == item)
            {
                return;
            }

            if (item.Tag != null)
            {
                CuiObject cmdInterface = (item.Tag as CuiObject);
                if (null != cmdInterface)
                {
                    Database db = cmdInterface.Database;
                    if ((db == null) || (db.DatabaseSetContext == null))
                    {
                        return;
                    }

                    Database databaseSetContext = db.DatabaseSetContext.FirstDatabase;
                    if (null == databaseSetContext)
                    {
                        return;
                    }

                    QuickAccessToolbar toolbar = databaseSetContext.GetCurrentQuickAccessToolbar();
                    if (null != toolbar)
                    {
                        toolbar.RemoveSubElement(cmdInterface);
                        refreshQuickAccessToolbar(databaseSetContext);
                    }
                }
            }
            e.Handled = true;
        }


        /// <summary>
        /// Builds and opens a one-item context menu for a ribbon control when the mouse button is
        /// released. The element's parent decides which item is offered. Under a parent of type
        /// EnumProSplitBtn, the item removes the control from the quick access toolbar; anywhere
        /// else, it adds it.
        /// </summary>
        private void rBtn_Up(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement item = sender as FrameworkElement;
            if (null == item)
            {
                return;
            }

            ZcRi.ZwWpfElement mWpfElement = item.Tag as ZcRi.ZwWpfElement;
            if (mWpfElement == null)
            {
                return;
            }

            bool bIsSplitMenu = true;
            ZcRi.ZwWpfElement mWpfParent = mWpfElement.Parent as ZcRi.ZwWpfElement;
            if ((mWpfParent != null) && (mWpfParent.ControlType == EnumControlType.EnumProSplitBtn))
            {
                bIsSplitMenu = false;
            }

            // The previous context menu is dropped and a new one is created, so repeated clicks
            // never pile up items.
            if (item.ContextMenu != null)
            {
                item.ContextMenu = null;
            }
            item.ContextMenu = new ContextMenu();
            RibbonMenuItem container = new RibbonMenuItem();
            // The item's hover background and border brushes are built from the list-control hover
            // colors, taking only their RGB channels.
            SolidColorBrush myBrushHL = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.B));
            container.MouseOverBackground = myBrushHL;
            SolidColorBrush myBrushBorderHL = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.B));
            container.MouseOverBorderBrush = myBrushBorderHL;
            if (bIsSplitMenu)
            {
                container.Tag = mWpfElement.Data;
                container.Header = RibbonControlResUtil.GetString("ID_RB2154");
                container.Click += new RoutedEventHandler(item_AddQuickAccessToolbar_Click);

                // The add item is disabled when the current toolbar already holds an item with
                // this control's UID. The UID is read through a cast chosen by the control's Name.
                // A Name outside the six handled ones leaves strID null, and null is still passed
                // to the lookup.
                CuiObject cmdInterface = (mWpfElement.Data as CuiObject);
                if ((cmdInterface != null) && cmdInterface.Name != null)
                {
                    string strID = null;
                    if (cmdInterface.Name == "RibbonButton")
                    {
                        RibbonButton btn = (cmdInterface as RibbonButton);
                        if (null != btn)
                        {
                            strID = btn.UID;
                        }
                    }
                    else if (cmdInterface.Name == "RibbonSplitButton")
                    {
                        RibbonSplitButton btn = (cmdInterface as RibbonSplitButton);
                        if (null != btn)
                        {
                            strID = btn.UID;
                        }
                    }
                    else if (cmdInterface.Name == "RibbonToggleButton")
                    {
                        RibbonToggleButton btn = (cmdInterface as RibbonToggleButton);
                        if (null != btn)
                        {
                            strID = btn.UID;
                        }
                    }
                    else if (cmdInterface.Name == "RibbonCommandButton")
                    {
                        RibbonCommandButton btn = (cmdInterface as RibbonCommandButton);
                        if (null != btn)
                        {
                            strID = btn.UID;
                        }
                    }
                    else if (cmdInterface.Name == "RibbonControl")
                    {
                        RibbonControl btn = (cmdInterface as RibbonControl);
                        if (null != btn)
                        {
                            strID = btn.UID;
                        }
                    }
                    else if (cmdInterface.Name == "RibbonGalleryControl")
                    {
                        RibbonGalleryControl btn = (cmdInterface as RibbonGalleryControl);
                        if (null != btn)
                        {
                            strID = btn.UID;
                        }
                    }

                    // When the command has no database, IsEnabled keeps its default value.
                    Database db = cmdInterface.Database;
                    if (null != db)
                    {
                        QuickAccessToolbar toolbar = db.GetCurrentQuickAccessToolbar();
                        if (null != toolbar && null != toolbar.GetQuickAccessToolbarItemById(strID))
                        {
                            container.IsEnabled = false;
                        }
                        else
                        {
                            container.IsEnabled = true;
                        }
                    }
                }
            }
            else
            {
                container.Tag = mWpfElement.Data;
                container.Header = RibbonControlResUtil.GetString("ID_RB2156");
                container.Click += new RoutedEventHandler(item_RemoveQuickAccessToolbar_Click);
            }

            // The menu opens immediately, and the release is marked handled.
            item.ContextMenu.Items.Add(container);
            item.ContextMenu.IsOpen = true;

            e.Handled = true;
        }

        #endregion

        #region Redo/Undo command menu operation

        /// <summary>
        /// Gives hover feedback in the undo/redo history list. Every item whose Tag index is below
        /// the hovered item's index gets the select color; every other item gets the normal
        /// background. For example, hovering the item at index 3 paints items 0, 1 and 2 and resets
        /// items 3 onward.
        /// </summary>
        private void item_MouseEnter(object sender, MouseEventArgs e)
        {
            RibbonMenuItem item = sender as RibbonMenuItem;

            // get clicked position
            int iCurIdx = System.Convert.ToInt32(item.Tag);

            // do clicked item isHighlighted?
            if (item.IsHighlighted)
            {
                SolidColorBrush myBrushHL = new SolidColorBrush();

                // get target color
                Color myColorHL = Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.B);

                // set color
                myBrushHL.Color = myColorHL;

                SolidColorBrush myBrushBackground = new SolidColorBrush();
                Color myColorBackground = Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgColor.B);
                myBrushBackground.Color = myColorBackground;

                // The parent is expected to be the split button that holds the list. Each of its
                // items must be a RibbonMenuItem whose Tag converts to an integer.
                EvnoTec.Controls.ZwRibbon.RibbonSplitButton parent = item.Parent as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
                foreach (RibbonMenuItem menu in parent.Items)
                {
                    // get the tag
                    int iTag = System.Convert.ToInt32(menu.Tag);

                    // lighten items
                    if (iTag < iCurIdx)
                    {
                        menu.BorderBrush = myBrushHL;
                        menu.Background = myBrushHL;
                    }
                    else
                    {
                        menu.BorderBrush = myBrushBackground;
                        menu.Background = myBrushBackground;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes several steps at once. The Tag holds the item's 0-based position in the history
        /// list, and one more than that is stored back and sent as the count. Clicking the item at
        /// index 2 stores 3 in Tag and runs _.undo 3.
        /// </summary>
        private void ID_QTUndo_Click(object sender, RoutedEventArgs e)
        {
            RibbonMenuItem item = sender as RibbonMenuItem;
            if (null != item)
            {
                int nRepeatCount = (Int32)item.Tag;
                item.Tag = nRepeatCount + 1;
                CuiRibbon.wrapperObj.ExecuteCommand(@"^C^C_.undo " + item.Tag.ToString(), -1);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Works like the undo click but runs _.mredo with the count, so the item at index 0 redoes
        /// one step.
        /// </summary>
        private void ID_QTRedo_Click(object sender, RoutedEventArgs e)
        {
            RibbonMenuItem item = sender as RibbonMenuItem;
            if (null != item)
            {
                int nRepeatCount = (Int32)item.Tag;
                item.Tag = nRepeatCount + 1;
                CuiRibbon.wrapperObj.ExecuteCommand(@"^C^C_.mredo " + item.Tag.ToString(), -1);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Fills an undo or redo item's tooltip image the first time the tooltip opens. Add2Undo
        /// and Add2Redo give the item an empty BitmapImage placeholder with no StreamSource. The
        /// check below therefore lets the first opening through and skips later ones once a stream
        /// is attached.
        /// </summary>
        void OnUndoItemTooltipOpening(Object obj, ToolTipEventArgs args)
        {
            RibbonMenuItem item = obj as RibbonMenuItem;
            CommandInfo info = item.Header as CommandInfo;
            if ((null != item.ToolTipImageSource) && 
                (typeof(BitmapImage) == item.ToolTipImageSource.GetType()) && 
                ((item.ToolTipImageSource as BitmapImage).StreamSource != null))
            {
                // image data loaded.
                return;
            }

            BitmapImage bitmapImage = new BitmapImage();
            // Requests a native snapshot for the command's snapshot id, with the fixed arguments
            // 480 and 300. If the handle is zero, the placeholder stays in place, so the next
            // opening tries again.
            IntPtr snapshotPtr = Utilities.CreateUndoCommandSnapshot(info.iSnapshotId, 480, 300);
            if (System.IntPtr.Zero == snapshotPtr)
            {
                return;
            }

            // The HBITMAP is copied into a System.Drawing.Bitmap and encoded as BMP into a memory
            // stream, so WPF can decode it without keeping the native handle. The stream is
            // rewound before decoding.
            System.Drawing.Bitmap bitmap = System.Drawing.Bitmap.FromHbitmap(snapshotPtr);
            Stream stream = new MemoryStream();
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            stream.Position = 0;
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = stream;
            bitmapImage.EndInit();
            item.ToolTipImageSource = bitmapImage;

            // The native snapshot is released only after its pixels have been copied into the
            // managed bitmap and the stream.
            Utilities.ReleaseUndoCommandSnapshot(snapshotPtr);
        }

        /// <summary>
        /// Appends one undo history entry to the split button passed as sender. The style comes
        /// from the second merged dictionary of the ribbon root's resources, under a fixed key. Tag
        /// keeps the history index that the click and hover handlers read.
        /// </summary>
        private void Add2Undo(CommandInfo cmd, object sender, int undoIndex)
        {
            RibbonMenuItem rMenu = new RibbonMenuItem();
            object o = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonMenuItem4RedoUndo"];
            rMenu.OverridesDefaultStyle = true;
            rMenu.Style = o as Style;
            rMenu.MouseEnter += new MouseEventHandler(item_MouseEnter);
            rMenu.Click += new RoutedEventHandler(ID_QTUndo_Click);
            rMenu.Header = cmd;
            rMenu.Tag = undoIndex;
            // A snapshot tooltip is wired only when the entry's snapshot id is not -1 and undo
            // snapshots are switched on. Other entries get no tooltip image.
            if (-1 != cmd.iSnapshotId && Utilities.IsUndoSnapshotOn())
            {
                rMenu.ToolTipImageSource = new BitmapImage();
                rMenu.ToolTipOpening += new ToolTipEventHandler(OnUndoItemTooltipOpening);
            }
            rMenu.Margin = new Thickness(0);

            (sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton).Items.Add(rMenu);
        }
        /// <summary>
        /// Built the same way as Add2Undo but wired to the redo click. Here the margin is set
        /// before the tooltip wiring, which changes nothing about the result.
        /// </summary>
        private void Add2Redo(CommandInfo cmd, object sender, int redoIndex)
        {
            RibbonMenuItem rMenu = new RibbonMenuItem();
            object o = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonMenuItem4RedoUndo"];
            rMenu.OverridesDefaultStyle = true;
            rMenu.Style = o as Style;
            rMenu.MouseEnter += new MouseEventHandler(item_MouseEnter);
            rMenu.Click += new RoutedEventHandler(ID_QTRedo_Click);
            rMenu.Header = cmd;
            rMenu.Tag = redoIndex;
            rMenu.Margin = new Thickness(0); 

            if (-1 != cmd.iSnapshotId && Utilities.IsUndoSnapshotOn())
            {
                rMenu.ToolTipImageSource = new BitmapImage();
                rMenu.ToolTipOpening += new ToolTipEventHandler(OnUndoItemTooltipOpening);               
            }

            (sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton).Items.Add(rMenu);
            
        }

        /// <summary>
        /// On load, caps the split button's drop-down popup at a MaxHeight of 200 and sets the text
        /// color from the ribbon title foreground color. The popup is found by its template part
        /// name; if the template lacks that part, only the color is set.
        /// </summary>
        private void RedoUndo_Loaded(object sender, RoutedEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton button = sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;

            System.Windows.Controls.Primitives.Popup popup = button.Template.FindName("PART_Popup", button) as System.Windows.Controls.Primitives.Popup;
            if (null != popup)
            {
                popup.MaxHeight = 200;
            }

            button.Foreground = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonTitleForgColor.R, ZwWpfHelp.mRibbonTitleForgColor.G, ZwWpfHelp.mRibbonTitleForgColor.B));
        }

        /// <summary>
        /// Rebuilds the undo list from the current history every time the drop-down opens. This
        /// keeps item indices matched to the history order that the click handler turns into step
        /// counts. An empty history leaves the list empty.
        /// </summary>
        private void ID_QTUndo_DropDownOpened(object sender, EventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton button = sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
            button.Items.Clear();
            List<MgdUndoCommandInfo> mUndoCmdInfoList = RedoUndoNet.GetUndoHistory();
            for (int i = 0; i < mUndoCmdInfoList.Count; ++i)
            {
                CommandInfo temp = new CommandInfo(
                    mUndoCmdInfoList[i].globalName,
                    mUndoCmdInfoList[i].localName,
                    mUndoCmdInfoList[i].snapshotId); 
                Add2Undo(temp, button, i);
            }
        }

        /// <summary>
        /// The main part of the button undoes a single step.
        /// </summary>
        private void Undo_Click(object sender, RoutedEventArgs e)
        {
            CuiRibbon.wrapperObj.ExecuteCommand(@"^C^C_.undo 1", -1);
            e.Handled = true;
        }

        private void Redo_Click(object sender, RoutedEventArgs e)
        {
            CuiRibbon.wrapperObj.ExecuteCommand(@"^C^C_.mredo 1", -1);
            e.Handled = true;
        }

        /// <summary>
        /// Passes the undo button's enabled state to RedoUndoNet each time it changes.
        /// </summary>
        private void m_qtUndo_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton item = sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
            if (null != item)
            {
                RedoUndoNet.SetUndoEnabled(item.IsEnabled);
            }
        }
        private void m_qtRedo_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton item = sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
            if (null != item)
            {
                RedoUndoNet.SetRedoEnabled(item.IsEnabled);
            }
        }

        /// <summary>
        /// Redo counterpart of ID_QTUndo_DropDownOpened, filled from the redo history instead.
        /// </summary>
        private void ID_QTRedo_DropDownOpened(object sender, EventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton button = sender as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
            button.Items.Clear();
            List<MgdUndoCommandInfo> mUndoCmdInfoList = RedoUndoNet.GetRedoHistory();
            for (int i = 0; i < mUndoCmdInfoList.Count; ++i)
            {
                CommandInfo temp = new CommandInfo(
                    mUndoCmdInfoList[i].globalName,
                    mUndoCmdInfoList[i].localName,
                    mUndoCmdInfoList[i].snapshotId);
                Add2Redo(temp, button, i);
            }
        }

        #endregion

        #region Layer operation
        /// <summary>
        /// Keeps the layer combo in step with document messages. While the drop-down is closed the
        /// combo holds only the display layer, so the activation, data-change and property paths
        /// clear it and add that single entry. The selection is set with LayerNet.NeedSetValue
        /// cleared, so layer_SelectionChanged does not write it back.
        /// </summary>
        private void layer_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4Layer layer = sender as ZwRibbonControls.ZwComboBox4Layer;
            ZwRibbonBase.MsgType type = (e.Data as ZwWpfMessage).type;
            if (ZwRibbonBase.MsgType.Msg_Document_Activation == type
                || ZwRibbonBase.MsgType.Msg_Document_DatabaseChanged == type)
            {
                // update layer list
                layer.Items.Clear();

                ZwRibbonBase.LayerInfo mLayerInfo = LayerNet.GetDisplayLayerInfo();
                if (mLayerInfo != null)
                {
                    (sender as ZwRibbonControls.ZwComboBox4Layer).Items.Add(mLayerInfo);
                }

                // IndexOf finds the entry just added and gives 0. It gives -1 when there is no
                // display layer, which clears the selection.
                int nIndex = (mLayerInfo == null) ? -1 : (sender as ZwRibbonControls.ZwComboBox4Layer).Items.IndexOf(mLayerInfo);
                LayerNet.NeedSetValue = false;
                layer.SelectedIndex = nIndex;
                LayerNet.NeedSetValue = true;
                // Only the activation and database-change paths set NeedUpdateContent.
                LayerNet.NeedUpdateContent = true;
            }
            else if (ZwRibbonBase.MsgType.Msg_Layer_PropertyChange == type
            || ZwRibbonBase.MsgType.Msg_Prepare_ModalDialog == type
            || ZwRibbonBase.MsgType.Msg_Update_LayerData == type )
            {
                // Property and data updates are ignored while the list is open, so the full list
                // built by layer_DropDownOpened is not replaced while the user is choosing.
                if (layer.IsDropDownOpen)
                {
                    return;
                }

                // update layer
                ZwRibbonBase.LayerInfo mLayerInfo = LayerNet.GetDisplayLayerInfo();

                // empty list
                layer.Items.Clear();

                // add
                int nIndex = (mLayerInfo == null) ? -1 : layer.Items.Add(mLayerInfo);

                // avoid setting
                LayerNet.NeedSetValue = false;

                // set selected
                layer.SelectedIndex = nIndex;

                // active setting...
                LayerNet.NeedSetValue = true;
            }
            else if (ZwRibbonBase.MsgType.Msg_Update_ViewportChanged == type)
            {
                // refresh
                layer.Switch(ZwDocNet.GetTileMode());
            }
        }
        /// <summary>
        /// Applies a layer the user picked. Programmatic selections arrive with NeedSetValue false
        /// and are ignored here.
        /// </summary>
        private void layer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // get layer name
            ZwComboBox4Layer item = sender as ZwComboBox4Layer;
            if (item.SelectedItem == null)
            {
                return;
            }
            LayerInfo layerInfo = item.SelectedItem as LayerInfo;

            // do we need setting?
            if ((null != layerInfo) && LayerNet.NeedSetValue)
            {
                bool bRet = false;
                // While the combo reports a layer state change in progress, SetLayer is skipped
                // and bRet stays false. The combo then falls back to the display layer below.
                if (!item.LayerStateBeChanging)
                {
                    bRet = LayerNet.SetLayer(layerInfo);
                }
                // When the layer could not be set, the list collapses back to the display layer.
                // The guard flag is cleared during this, so the resulting selection change does
                // not call SetLayer again.
                if (!bRet)
                {
                    // empty list
                    LayerNet.NeedSetValue = false;
                    LayerInfo mLayerInfo = LayerNet.GetDisplayLayerInfo();
                    item.Items.Clear();
                    int nIndex = (mLayerInfo == null) ? -1 : item.Items.Add(mLayerInfo);
                    item.SelectedIndex = nIndex;
                    LayerNet.NeedSetValue = true;
                }
            }
        }

        /// <summary>
        /// Before the combo changes a layer state, LayerNet.ModifyLayer is called with that layer.
        /// Its result tells the combo whether the change may go ahead.
        /// </summary>
        private void layer_PreLayerStateChangeEvent(object sender, ZwWpfEventArgs e)
        {
            (sender as ZwComboBox4Layer).LayerStateCanBeChanged = LayerNet.ModifyLayer(e.Data as LayerInfo);
        }

        /// <summary>
        /// Replaces the single entry whose state changed, matched by layer name, and restores the
        /// selection that was current before. The items stay unchanged when the combo is empty, the
        /// LayerInfo is missing, nIndex is -1, or the name is not in the list.
        /// </summary>
        private void layer_LayerStateChangeEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4Layer layerCombox = sender as ZwRibbonControls.ZwComboBox4Layer;
            if (layerCombox.Items.Count <= 0)
            {
                return;
            }
            int nCurIndex = (sender as ZwRibbonControls.ZwComboBox4Layer).SelectedIndex;

            // Freeze or Thaw in current layout状态需要设置图层状态
            LayerInfo mLayerInfo = e.Data as LayerInfo;
            if (null == mLayerInfo)
            {
                return;
            }
            // Only an nIndex of 4 is passed to ModifyLayer from this handler.
            if (4 == mLayerInfo.nIndex)
            {
                LayerNet.ModifyLayer(mLayerInfo);
            }

            // update
            if (-1 != mLayerInfo.nIndex)
            {
                int index = layerCombox.GetItemIndexFromName(mLayerInfo.LayerName);
                if (index < 0)
                {
                    return;
                }
                // Removing and reinserting at the same position replaces the item so the combo
                // shows its new state. The selection index captured earlier is then re-applied
                // under the guard.
                layerCombox.Items.RemoveAt(index);
                layerCombox.Items.Insert(index, mLayerInfo);

                LayerNet.NeedSetValue = false;
                layerCombox.SelectedIndex = nCurIndex;
                LayerNet.NeedSetValue = true;
            }
        }

        /// <summary>
        /// When the list opens, fills the combo with every layer of the current database and
        /// selects the display layer by name. With no layers the combo stays empty. With no display
        /// layer the selection becomes -1.
        /// </summary>
        private void layer_DropDownOpened(object sender, EventArgs e)
        {
            ZwComboBox4Layer layerBox = sender as ZwComboBox4Layer;

            // empty list
            layerBox.Items.Clear();

            // from current document...
            List<LayerInfo> layinfoList = LayerNet.GetAllLayersFromDb();
            if (null == layinfoList || layinfoList.Count <= 0)
                return;

            LayerInfo displayLayerInfo = LayerNet.GetDisplayLayerInfo();

            // go through current layers and fill the layer combobox
            foreach (ZwRibbonBase.LayerInfo info in layinfoList)
                layerBox.Items.Add(info);

            if (0 >= layerBox.Items.Count)
            {
                return;
            }

            // position in list
            int posIndex = (displayLayerInfo == null) ? -1 : layerBox.GetItemIndexFromName(displayLayerInfo.LayerName);

            // avoid setting
            LayerNet.NeedSetValue = false;

            // set selected
            layerBox.SelectedIndex = posIndex;

            // active setting...
            LayerNet.NeedSetValue = true;
        }

        /// <summary>
        /// When the list closes, collapses the combo back to the single display layer. Focus then
        /// returns to the drawing view, even when the sender is not a layer combo.
        /// </summary>
        private void layer_DropDownClosed(object sender, EventArgs e)
        {
            ZwComboBox4Layer layer = sender as ZwComboBox4Layer;
            if ((layer != null) && (LayerNet != null))
            {
                LayerInfo mDisplayLayerInfo = LayerNet.GetDisplayLayerInfo();
                layer.Items.Clear();
                int nIndex = (mDisplayLayerInfo == null) ? -1 : layer.Items.Add(mDisplayLayerInfo);

                LayerNet.NeedSetValue = false;
                layer.SelectedIndex = nIndex;
                LayerNet.NeedSetValue = true;
            }
            Utils.SetFocusToDwgView();
        }

        #endregion

        #region Color operation

        /// <summary>
        /// Keeps the color combo in step with document, layer and color messages. The initial color
        /// list is loaded only while the combo is empty. After that, each message replaces entry 0
        /// with the current by-layer color info when there is any. It then selects the display
        /// color, adding it first if no entry has its name.
        /// </summary>
        private void color_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4Color color = sender as ZwRibbonControls.ZwComboBox4Color;
            ZwRibbonBase.MsgType type = (e.Data as ZwWpfMessage).type;
            if (type == ZwRibbonBase.MsgType.Msg_Document_Activation
                || type == ZwRibbonBase.MsgType.Msg_Layer_PropertyChange
                || type == ZwRibbonBase.MsgType.Msg_Document_DatabaseChanged
                || type == ZwRibbonBase.MsgType.Msg_Update_CurrentColor
                || type == ZwRibbonBase.MsgType.Msg_Update_ColorData)
            {
                // colors list
                if (color.Items.Count <= 0)
                {
                    foreach (var listColor in ColorNet.GetInitColorInfoList())
                    {
                        color.Items.Add(listColor);
                    }
                }

                // display color
                if (color.Items.Count > 0)
                {
                    LayerMetaInfo layerColorInfo = ColorNet.GetDisplayColorInfo();
                    LayerMetaInfo layerByInfo = ColorNet.GetByLayerColorInfo();
                    if (null != layerByInfo)
                    {
                        if (color.Items.Count > 0)
                        {
                            color.Items.RemoveAt(0);
                        }
                        color.Items.Insert(0, layerByInfo);
                    }
                    int nIndex = -1;
                    if (null != layerColorInfo)
                    {
                        bool bIsColorExist = false;
                        foreach (LayerMetaInfo info in color.Items)
                        {
                            // Names are compared ignoring case, and the first match wins.
                            if (0 == string.Compare(info.ColorName, layerColorInfo.ColorName, true))
                            {
                                bIsColorExist = true;
                                nIndex = color.Items.IndexOf(info);
                                break;
                            }
                        }
                        if (!bIsColorExist)
                        {
                            // A display color with a ColorIndex above 256 is appended at the end.
                            // A lower index is inserted in ColorIndex order, searching from
                            // position 7 onward. If positions 7 to 9 hold 10, 30 and 50 and the
                            // new index is 40, the loop stops at 9 and inserts there; for 60 it
                            // reaches Count and appends.
                            if (layerColorInfo.ColorIndex > 256)
                            {
                                color.Items.Add(layerColorInfo);
                            }
                            else
                            {
                                int index = 7;
                                while ((index < color.Items.Count) && 
                                    layerColorInfo.ColorIndex > ((color.Items[index]) as LayerMetaInfo).ColorIndex)
                                {
                                    index++;
                                }

                                if (index < color.Items.Count)
                                {
                                    color.Items.Insert(index, layerColorInfo);
                                }
                                else
                                {
                                    color.Items.Add(layerColorInfo);
                                }
                            }
                            // The position is read after insertion, so it reflects where the color
                            // actually landed.
                            nIndex = color.Items.IndexOf(layerColorInfo);
                        }
                    }
                    // The selection is set with ColorNet.NeedSetValue cleared, so
                    // color_SelectionChanged does not send it back as a color change. A null
                    // display color leaves the index at -1, which clears the selection.
                    ColorNet.NeedSetValue = false;
                    color.SelectedIndex = nIndex;
                    ColorNet.NeedSetValue = true;
                }
            }
        }

        /// <summary>
        /// Sends a color the user picked to ColorNet. Selections made by
        /// color_MessageProcudureEvent are skipped, because the flag is false while they happen.
        /// </summary>
        private void color_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox4Color item = sender as ZwComboBox4Color;
            if (item.SelectedItem == null)
            {
                return;
            }
            LayerMetaInfo layColorinfo = item.SelectedItem as LayerMetaInfo;

            // do we need setting?
            if (ColorNet.NeedSetValue)
            {
                ColorNet.SetColor(layColorinfo);
            }
        }
        #endregion
    }
}
