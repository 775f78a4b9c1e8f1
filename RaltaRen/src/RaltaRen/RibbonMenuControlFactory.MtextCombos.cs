/*
 * Builds the ribbon combo boxes for Mtext editing (a font list, a color list, a two-choice case
 * combo and a two-choice height-mode combo) and handles their events, plus the handlers of a
 * transparency combo. Each create method reads the UID, Id and MinWidth from a RibbonControl or
 * RibbonGalleryControl record, looks up the command, styles a tooltip from the root control's
 * resources and wraps the WPF combo in a ribbon element. The combos register with
 * ZwWpfHelp.m_MsgCenter for CUINOTIFY and DATAUPDATE messages. On DATAUPDATE the message handlers
 * pull the current state from CuiRibbon.MtextNet and set the selection, while SelectionChanged
 * handlers push user choices back into MtextNet setters. The shared MtextNet.NeedSetValue flag
 * keeps programmatic selection changes from being written back. For the case and transparency
 * combos, SelectionChanged is also attached only while the drop-down is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.ApplicationServices;

using ZwRibbonBase;
using RalreLix;
using ZwRibbonSupport;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Builds the font combo. It returns null when data is null or when
        /// UiCreator.sRibbonRootCtrl is not set yet. Otherwise it returns a ZwRibbonComboBoxBase
        /// wrapping a ZwComboBox4MtextFontStyle that is filled from MtextNet.getFontsList and wired
        /// to the message center and to the drop-down handlers.
        /// </summary>
        protected IWPFElement createMtextFontStyleCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string strType = data.Name;

            string strName = null;
            string strID = null;
            string controlWidth = null;
            ICommand comd = null;
            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }
            // Indexes the second merged dictionary, so the root control must hold at least two. A
            // missing key gives null and the tooltip keeps its default style; a resource that is
            // not a Style leaves Style null through the as cast.
            object tipContainer = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];

            var RibbonToolTipCustom = new ToolTip();
            if (tipContainer != null)
            {
                RibbonToolTipCustom.OverridesDefaultStyle = true;
                RibbonToolTipCustom.Style = tipContainer as Style;
            }

            // Only these two record types supply the ids and width. For any other Name, all three
            // strings stay null and GetElementCommand is called with a null name.
            if (strType == "RibbonControl")
            {
                RibbonControl btn = data as RibbonControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }
            else if (strType == "RibbonGalleryControl")
            {
                RibbonGalleryControl btn = data as RibbonGalleryControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }

            
            comd = GetElementCommand(strName, data.Database);

            var c = new ZwRibbonControls.ZwComboBox4MtextFontStyle();
            string fileFullName = GetCuiFileNameByObj(data);

            // A null or empty list leaves the combo without items. Otherwise the items are added
            // in list order, so index 0 below is the first font returned.
            List<string> list = ZwRibbonControls.CuiRibbon.MtextNet.getFontsList();
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    c.Items.Add(list.ElementAt(i));
                }
            }
            c.SelectedIndex = 0;

            var item = new ZwRibbonComboBoxBase(strID, parentElm, c);
            item.Data = data;
            item.Tag = strName;
            // An empty or null MinWidth gives 120. Otherwise the text is parsed, so "150" gives
            // 150, and a non-numeric value throws FormatException from Convert.ToInt32.
            item.Width = string.IsNullOrEmpty(controlWidth) ? 120 : Convert.ToInt32(controlWidth); ;
            // Height is half the RibbonControlHeight resource; for example, a resource value of 44
            // gives 22.
            item.Height = ZwRibbonControls.RibbonControlResUtil.FindResource<double>("RibbonControlHeight") / 2;
            item.Margin = new Thickness(1);
            item.Command = comd;
            // Without a command, the tooltip gets no data context and no help hooks. With a help
            // topic, opening the tooltip runs pushHelp and then loadFooterInfo, because WPF
            // invokes handlers in subscription order, and closing it runs popHelp; m_sID carries
            // the command name for them.
            if (comd != null)
            {
                RibbonToolTipCustom.DataContext = comd.Tooltip;
                if (!string.IsNullOrEmpty(comd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack ct = new ZwRibbonControls.RibbonMenuHelpEventCallBack(comd.Tooltip.HelpTopic);
                    RibbonToolTipCustom.Opened += ct.pushHelp;
                    RibbonToolTipCustom.Closed += ct.popHelp;
                    ct.m_sID = strName;
                    RibbonToolTipCustom.Opened += ct.loadFooterInfo;
                }
            }

            item.ToolTip = RibbonToolTipCustom;

            // Registers the inner combo, not the wrapper, for CUINOTIFY and DATAUPDATE and records
            // the same pair on the combo itself. Incoming messages then reach
            // mtextFontstyle_MessageProcudureEvent.
            ZwWpfHelp.m_MsgCenter.RegistObject(c, (int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);
            c.SetRegMessage((int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            c.MessageProcudureEvent += new ZwRibbonControls.ComboBoxBase.MessageProcudureHandle(mtextFontstyle_MessageProcudureEvent);
            c.DropDownOpened += new EventHandler(mtextfontstyle_DropDownOpened);
            c.DropDownClosed += new EventHandler(mtextfontstyle_DropDownClosed);

            c.MouseRightButtonUp += rBtn_Up;

            // The combo's Tag points back at its wrapper, so code that gets only the combo as
            // sender, such as rBtn_Up, can reach the ribbon element.
            c.Tag = item;
            return item;
        }

        /// <summary>
        /// Builds the color combo. It has the same null checks, id reading and tooltip setup as the
        /// font combo, but wraps a ZwComboBox4Color in a ZwRibbonGalleryControl with its image
        /// hidden. It also listens to SelectionChanged and DataUpdateEvent in addition to messages
        /// and drop-down events.
        /// </summary>
        private IWPFElement createMtextObjectColorCombo(CuiObject data, IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }

            string strType = data.Name;

            string strName = null;
            string strID = null;
            string controlWidth = null;
            ICommand comd = null;
            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }
            object tipContainer = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];

            var RibbonToolTipCustom = new ToolTip();
            if (tipContainer != null)
            {
                RibbonToolTipCustom.OverridesDefaultStyle = true;
                RibbonToolTipCustom.Style = tipContainer as Style;
            }

            if (strType == "RibbonControl")
            {
                RibbonControl btn = data as RibbonControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }
            else if (strType == "RibbonGalleryControl")
            {
                RibbonGalleryControl btn = data as RibbonGalleryControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }

            comd = GetElementCommand(strName, data.Database);
            string fileFullName = GetCuiFileNameByObj(data);

            var c = new ZwRibbonControls.ZwComboBox4Color();
            // The gallery control wraps the color combo, and its ZwGrid, not the control itself,
            // is what this method returns to the ribbon.
            var comboBox = new RalreLix.ZwRibbonGalleryControl(strID, parentElm, c);
            c.SelectedIndex = 0;
            // Seeds the list with ColorNet's initial colors. updateMtextObjectColor reseeds from
            // the same source whenever the list is found empty.
            foreach (LayerMetaInfo info in ColorNet.GetInitColorInfoList())
            {
                c.Items.Add(info);
            }
            comboBox.Data = data;
            // Same width rule as the font combo: an empty MinWidth gives 120, otherwise the parsed
            // number is used.
            comboBox.Width = string.IsNullOrEmpty(controlWidth) ? 120 : Convert.ToInt32(controlWidth);
            comboBox.Height = ZwRibbonControls.RibbonControlResUtil.FindResource<double>("RibbonControlHeight") / 2;
            comboBox.hiddenImage();
            
            comboBox.BtnName = UiCreatorResUtil.GetString("ID_RB2105");
            comboBox.Command = comd;
            if (comd != null)
            {
                RibbonToolTipCustom.DataContext = comd.Tooltip;
                if (!string.IsNullOrEmpty(comd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack ct = new ZwRibbonControls.RibbonMenuHelpEventCallBack(comd.Tooltip.HelpTopic);
                    RibbonToolTipCustom.Opened += ct.pushHelp;
                    RibbonToolTipCustom.Closed += ct.popHelp;
                    ct.m_sID = strName;
                    RibbonToolTipCustom.Opened += ct.loadFooterInfo;
                }
            }

            comboBox.ToolTip = RibbonToolTipCustom;

            ZwWpfHelp.m_MsgCenter.RegistObject(c, (int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            // SelectionChanged stays attached for the life of the combo, so NeedSetValue is the
            // only thing that separates user picks from programmatic selection. DataUpdateEvent
            // leads to the color dialog path in mtextColor_DataUpdateEvent.
            c.MessageProcudureEvent += new ZwRibbonControls.ComboBoxBase.MessageProcudureHandle(mtextColor_MessageProcudureEvent);
            c.SelectionChanged += new SelectionChangedEventHandler(mtextColor_SelectionChanged);
            c.DropDownOpened += new EventHandler(color_DropDownOpened);
            c.DropDownClosed += new EventHandler(color_DropDownClosed);
            c.DataUpdateEvent += new ZwRibbonControls.ComboBoxBase.DataUpdateHandle(mtextColor_DataUpdateEvent);
            
            return comboBox.ZwGrid;
            
        }

        /// <summary>
        /// Applies a color chosen in MtextNet's color dialog. The color is added to the list and
        /// selected if its name is not already present, and in every non-null case it is sent to
        /// setTextColor.
        /// </summary>
        private void mtextColor_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4Color c = sender as ZwRibbonControls.ZwComboBox4Color;
            if (null == c)
            {
                return;
            }

            // A null result leaves both the list and the text color unchanged.
            LayerMetaInfo newcolor = ZwRibbonControls.CuiRibbon.MtextNet.SetColorFromColorDialog();

            if (null == newcolor)
            {
                return;
            }

            // Names compare case-insensitively, so a dialog color whose name differs from a listed
            // item only in case is not added again.
            bool exist = false;
            foreach (LayerMetaInfo item in c.Items)
            {
                if (string.Compare(item.ColorName, newcolor.ColorName, true) == 0)
                {
                    exist = true;
                    break;
                }
            }

            // NeedSetValue is cleared around the add and select, so mtextColor_SelectionChanged
            // ignores this change and setTextColor runs exactly once, below. An already listed
            // color is applied without moving the selection.
            if (!exist)
            {
                ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue = false;
                c.Items.Add(newcolor);
                c.SelectedIndex = c.Items.IndexOf(newcolor);
                ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue = true;
            }

            ZwRibbonControls.CuiRibbon.MtextNet.setTextColor(newcolor);
        }

        /// <summary>
        /// Re-syncs the color combo with the current text color. It resolves the color string,
        /// finds a matching item or inserts a new one, and then selects it with NeedSetValue off.
        /// </summary>
        protected void updateMtextObjectColor(object sender)
        {
            ZwRibbonControls.ZwComboBox4Color c = sender as ZwRibbonControls.ZwComboBox4Color;
            if (null == c)
            {
                return;
            }
            if (c.Items.Count <= 0)
            {
                foreach (LayerMetaInfo info in ColorNet.GetInitColorInfoList())
                {
                    c.Items.Add(info);
                }
            }
            string layerColor = ZwRibbonControls.CuiRibbon.MtextNet.getTextColor();
            string layerColorBookName = ZwRibbonControls.CuiRibbon.MtextNet.getTextColorBookName();

            // StringToZcCmColorEx is tried first. Only when it yields null for a non-empty string
            // is the name resolved together with its color book name through Color.FromNames.
            EvnoTec.ZaldeLix.Colors.Color color = Utilities.StringToZcCmColorEx(layerColor);

            if (color == null && !string.IsNullOrEmpty(layerColor))
            {
                color = EvnoTec.ZaldeLix.Colors.Color.FromNames(layerColor, layerColorBookName);
            }

            LayerMetaInfo info2 = ZwColorNet.GetColorInfoFromCyvovelColor(color);

            // BYLAYER and BYBLOCK are matched by display name instead of the raw string. BYLAYER
            // takes info2's name, and BYBLOCK takes the name of color index 0.
            if (string.Compare("BYLAYER", layerColor, true) == 0)
            {
                layerColor = info2.ColorName;
            }
            else if (string.Compare("BYBLOCK", layerColor, true) == 0)
            {
                layerColor = ZwColorNet.GetColorInfoFromIndex(0).ColorName;
            }

            int selectedId = -1;
            if (info2 != null)
            {
                bool exist = false;
                // Looks for an item whose name equals layerColor ignoring case, or one whose name
                // contains both the ID_RB2165 resource text and layerColor. The first hit sets
                // selectedId and ends the search.
                for (int i = 0; i < c.Items.Count; i++)
                {
                    object item = c.Items[i];
                    LayerMetaInfo t_item = item as LayerMetaInfo;

                    if (string.Compare(t_item.ColorName, layerColor, true) == 0)
                    {
                        exist = true;
                        selectedId = c.Items.IndexOf(t_item);
                        break;
                    }
                    else if (t_item.ColorName.Contains(UiCreatorResUtil.GetString("ID_RB2165")) && t_item.ColorName.Contains(layerColor))
                    {
                        exist = true;
                        selectedId = c.Items.IndexOf(t_item);
                        break;
                    }
                    else
                    {
                        // While the list holds more than 24 items, each non-matching item visited
                        // removes the entry at position 9, so the list shrinks during the search.
                        if (c.Items.Count > 24)
                        {
                            c.Items.RemoveAt(9);
                            selectedId--;
                        }
                       
                    }
                }

                if (!exist)
                {
                    // Colors with a ColorIndex above 256 go to the end. The others are placed in
                    // ascending ColorIndex order among the items from position 7 onward, leaving
                    // the first seven untouched. For example, if positions 7, 8 and 9 hold indices
                    // 1, 2 and 5, a color with index 3 stops at position 9 and is inserted there.
                    if (info2.ColorIndex > 256)
                    {
                        c.Items.Add(info2);
                    }
                    else 
                    { 
                        int index = 7;
                        while (index < c.Items.Count && info2.ColorIndex > (c.Items[index] as LayerMetaInfo).ColorIndex)
                        {
                            index++;
                        }

                        if (index < c.Items.Count)
                        {
                            c.Items.Insert(index, info2);
                        }
                        else 
                        {
                            c.Items.Add(info2);
                        }
                    }

                    selectedId = c.Items.IndexOf(info2);
                }
            }
            // The selection is set with NeedSetValue off so that the color just read from the text
            // is not written back to it. When info2 is null, selectedId stays -1 and the selection
            // is cleared.
            ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue = false;
            c.SelectedIndex = selectedId;
            ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue = true;
        }

        /// <summary>
        /// Handles message-center traffic for the color combo. Only DATAUPDATE acts: it clears the
        /// selection when MtextNet.isTextColorUnless is true and otherwise resyncs the list through
        /// updateMtextObjectColor.
        /// </summary>
        private void mtextColor_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4Color c = sender as ZwRibbonControls.ZwComboBox4Color;
            if (null == c)
            {
                return;
            }

            // NeedSetValue is switched on first. Clearing the selection while it is on does not
            // write anything, because mtextColor_SelectionChanged returns when SelectedItem is
            // null.
            ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue = true;

            // e.Data must be a ZwWpfMessage; otherwise the direct cast throws
            // InvalidCastException.
            MsgType m = ((ZwWpfMessage)(e.Data)).type;
            if (m == MsgType.MESSAGE_DATAUPDATE)
            {
                if (ZwRibbonControls.CuiRibbon.MtextNet.isTextColorUnless())
                {
                    c.SelectedIndex = -1;
                    return;
                }
                updateMtextObjectColor(c);

            }
        }

        /// <summary>
        /// Writes a color the user picked to the text. It is skipped while NeedSetValue is false or
        /// when the selection was cleared; otherwise it stores the color name in textColorName
        /// before applying the item through setTextColor.
        /// </summary>
        private void mtextColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue)
            {
                return;
            }

            ZwRibbonControls.ZwComboBox4Color c = sender as ZwRibbonControls.ZwComboBox4Color;
            if (null == c.SelectedItem)
            {
                return;
            }

            LayerMetaInfo t_selItem = c.SelectedItem as LayerMetaInfo;
            ZwRibbonControls.CuiRibbon.MtextNet.textColorName = t_selItem.ColorName;
            ZwRibbonControls.CuiRibbon.MtextNet.setTextColor(t_selItem);

        }

        /// <summary>
        /// Builds the two-item case combo from the ID_RB4422 and ID_RB4423 strings. It is sized to
        /// its text rather than to MinWidth, which is read here but not used for the width.
        /// </summary>
        protected IWPFElement createMtextCaseCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string strType = data.Name;

            string strName = null;
            string strID = null;
            string controlWidth = null;
            ICommand comd = null;
            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }
            object tipContainer = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];

            var RibbonToolTipCustom = new ToolTip();
            if (tipContainer != null)
            {
                RibbonToolTipCustom.OverridesDefaultStyle = true;
                RibbonToolTipCustom.Style = tipContainer as Style;
            }

            if (strType == "RibbonControl")
            {
                RibbonControl btn = data as RibbonControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }
            else if (strType == "RibbonGalleryControl")
            {
                RibbonGalleryControl btn = data as RibbonGalleryControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }

            
            comd = GetElementCommand(strName, data.Database);

            var c = new ZwRibbonControls.ZwComboBox4MtextAutoHeight();
            c.Items.Clear();

            string numItem = UiCreatorResUtil.GetString("ID_RB4422");
            string xItem = UiCreatorResUtil.GetString("ID_RB4423");

            c.Items.Add(numItem);
            c.Items.Add(xItem);
            c.SelectedIndex = 0;

            var item = new ZwRibbonComboBoxBase(strID, parentElm, c);
            string fileFullName = GetCuiFileNameByObj(data);
            item.Data = data;
            // Both item texts are measured in the combo's own font at the current DPI scale, using
            // en-US culture for both, so the wider of the two sets the width.
            double dpiScale = ZwRibbonControls.RibbonControlResUtil.GetDpiScale();
            FormattedText formattedTextEn = new FormattedText(numItem,
                                                    System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                                                    FlowDirection.LeftToRight,
                                                    new Typeface(c.FontFamily, c.FontStyle, c.FontWeight, c.FontStretch),
                                                    c.FontSize,
                                                     Brushes.Black,dpiScale);

            FormattedText formattedTextCn = new FormattedText(xItem,
                                                    System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                                                    FlowDirection.LeftToRight,
                                                    new Typeface(c.FontFamily, c.FontStyle, c.FontWeight, c.FontStretch),
                                                    c.FontSize,
                                                     Brushes.Black, dpiScale);
            // Width is the wider text times 1.35, with a floor of 100. For example, texts of 40
            // and 60 units give 60 × 1.35 = 81, which is raised to 100.
            item.Width = formattedTextEn.WidthIncludingTrailingWhitespace > formattedTextCn.WidthIncludingTrailingWhitespace ? formattedTextEn.WidthIncludingTrailingWhitespace : formattedTextCn.WidthIncludingTrailingWhitespace;
            item.Width *= 1.35;

            item.Width = item.Width > 100 ? item.Width : 100;
            item.Height = ZwRibbonControls.RibbonControlResUtil.FindResource<double>("RibbonControlHeight") / 2;
            item.Margin = new Thickness(1);

            item.Command = comd;
            
            if (comd != null)
            {
                RibbonToolTipCustom.DataContext = comd.Tooltip;
                if (!string.IsNullOrEmpty(comd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack ct = new ZwRibbonControls.RibbonMenuHelpEventCallBack(comd.Tooltip.HelpTopic);
                    RibbonToolTipCustom.Opened += ct.pushHelp;
                    RibbonToolTipCustom.Closed += ct.popHelp;
                    ct.m_sID = strName;
                    RibbonToolTipCustom.Opened += ct.loadFooterInfo;
                }
            }

            item.ToolTip = RibbonToolTipCustom;

            ZwWpfHelp.m_MsgCenter.RegistObject(c, (int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            c.SetRegMessage((int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            c.MessageProcudureEvent += new ZwRibbonControls.ComboBoxBase.MessageProcudureHandle(mtextCaseMessageProcudureEvent);
            c.DropDownOpened += new EventHandler(mtextCase_DropDownOpened);
            c.DropDownClosed += new EventHandler(mtextCase_DropDownClosed);

            c.MouseRightButtonUp += rBtn_Up;

            c.Tag = item;
            return item;
        }

        /// <summary>
        /// Detaching on close pairs with the attach in mtextCase_DropDownOpened, so only selections
        /// made while the list is open reach MtextNet. Closing also calls SetFocusToDwgView.
        /// </summary>
        private void mtextCase_DropDownClosed(object sender, EventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            c.SelectionChanged -= new SelectionChangedEventHandler(mtextCase_SelectionChanged);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// SelectionChanged is attached only while the drop-down is open. As a result, the
        /// SelectedIndex set in mtextCaseMessageProcudureEvent never calls setNumberCapital.
        /// </summary>
        private void mtextCase_DropDownOpened(object sender, EventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            c.SelectionChanged += new SelectionChangedEventHandler(mtextCase_SelectionChanged);
        }

        /// <summary>
        /// Index 0 passes true to setNumberCapital; any other index, including -1, passes false.
        /// </summary>
        private void mtextCase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            if (0 == c.SelectedIndex)
            {
                ZwRibbonControls.CuiRibbon.MtextNet.setNumberCapital(true);
                return;
            }

            ZwRibbonControls.CuiRibbon.MtextNet.setNumberCapital(false);
        }

        private void mtextCaseMessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            MsgType m = ((ZwWpfMessage)(e.Data)).type;
            if (m == MsgType.MESSAGE_DATAUPDATE)
            {
                int nType = ZwRibbonControls.CuiRibbon.MtextNet.getNumberType();
                // The combo is enabled only when numbering is not closed and getNumberType returns
                // 3 or more, so a type of 2 disables it. The selection mirrors isNumberCapital:
                // index 0 when true, 1 when false.
                c.IsEnabled = (ZwRibbonControls.CuiRibbon.MtextNet.isNumberingClosed() || nType < 3) ? false : true;
                c.SelectedIndex = ZwRibbonControls.CuiRibbon.MtextNet.isNumberCapital() ? 0 : 1;
            }
        }

        /// <summary>
        /// Applies the chosen font by its string form unless NeedSetValue is off or nothing is
        /// selected. The items are strings from getFontsList, so Convert.ToString returns the font
        /// name as listed.
        /// </summary>
        private void mtextfontstyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue)
            {
                return;
            }
            ZwRibbonControls.ZwComboBox4MtextFontStyle c = sender as ZwRibbonControls.ZwComboBox4MtextFontStyle;

            if (null == c.SelectedItem)
            {
                return;
            }

            string fontName = Convert.ToString(c.SelectedItem);

            ZwRibbonControls.CuiRibbon.MtextNet.setFont(fontName);
        }

        /// <summary>
        /// Builds the height-mode combo the same way as the case combo. The differences are that it
        /// wraps the combo in a ZwRibbonGalleryCtrlBase, uses the ID_RB4424 and ID_RB4425 strings
        /// and has a width floor of 80.
        /// </summary>
        protected IWPFElement createMtextHeightModeCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string strType = data.Name;

            string strName = null;
            string strID = null;
            string controlWidth = null;
            ICommand comd = null;
            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }
            object tipContainer = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];

            var RibbonToolTipCustom = new ToolTip();
            if (tipContainer != null)
            {
                RibbonToolTipCustom.OverridesDefaultStyle = true;
                RibbonToolTipCustom.Style = tipContainer as Style;
            }

            if (strType == "RibbonControl")
            {
                RibbonControl btn = data as RibbonControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }
            else if (strType == "RibbonGalleryControl")
            {
                RibbonGalleryControl btn = data as RibbonGalleryControl;
                strID = btn.UID;
                strName = btn.Id;
                controlWidth = btn.MinWidth;
            }


            comd = GetElementCommand(strName, data.Database);

            var modeCombox = new ZwRibbonControls.ZwComboBox4MtextAutoHeight();

            string innerTxt = UiCreatorResUtil.GetString("ID_RB4424");
            string outterTxt = UiCreatorResUtil.GetString("ID_RB4425");

            modeCombox.Items.Add(innerTxt);
            modeCombox.Items.Add(outterTxt);
            modeCombox.SelectedIndex = 0;

            var item = new ZwRibbonGalleryCtrlBase(strID, parentElm, modeCombox);
            string fileFullName = GetCuiFileNameByObj(data);
            item.Data = data;

            double dpiScale = ZwRibbonControls.RibbonControlResUtil.GetDpiScale();
            FormattedText formattedTextCn = new FormattedText(outterTxt,
                                                    System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                                                    FlowDirection.LeftToRight,
                                                    new Typeface(modeCombox.FontFamily, modeCombox.FontStyle, modeCombox.FontWeight, modeCombox.FontStretch),
                                                    modeCombox.FontSize,
                                                     Brushes.Black, dpiScale);
            FormattedText formattedTextEn = new FormattedText(innerTxt,
                                                    System.Globalization.CultureInfo.GetCultureInfo("en-us"),
                                                    FlowDirection.LeftToRight,
                                                    new Typeface(modeCombox.FontFamily, modeCombox.FontStyle, modeCombox.FontWeight, modeCombox.FontStretch),
                                                    modeCombox.FontSize,
                                                     Brushes.Black, dpiScale);
            // Takes the wider measured text times 1.35, with a floor of 80. For example, texts of
            // 50 and 70 units give 70 × 1.35 = 94.5, which stays 94.5.
            item.Width = formattedTextCn.WidthIncludingTrailingWhitespace > formattedTextEn.WidthIncludingTrailingWhitespace? formattedTextCn.WidthIncludingTrailingWhitespace : formattedTextEn.WidthIncludingTrailingWhitespace;
            item.Width *= 1.35;

            item.Width = item.Width > 80 ? item.Width : 80;
            item.Height = ZwRibbonControls.RibbonControlResUtil.FindResource<double>("RibbonControlHeight") / 2;
            item.Margin = new Thickness(1);

            item.Command = comd;

            if (comd != null)
            {
                RibbonToolTipCustom.DataContext = comd.Tooltip;
                if (!string.IsNullOrEmpty(comd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack ct = new ZwRibbonControls.RibbonMenuHelpEventCallBack(comd.Tooltip.HelpTopic);
                    RibbonToolTipCustom.Opened += ct.pushHelp;
                    RibbonToolTipCustom.Closed += ct.popHelp;
                    ct.m_sID = strName;
                    RibbonToolTipCustom.Opened += ct.loadFooterInfo;
                }
            }

            item.ToolTip = RibbonToolTipCustom;

            // As with the case combo, the inner combo is registered for CUINOTIFY and DATAUPDATE,
            // and its messages go to mtextHeightMode_MessageProcudureEvent.
            ZwWpfHelp.m_MsgCenter.RegistObject(modeCombox, (int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            modeCombox.SetRegMessage((int)MsgType.MESSAGE_CUINOTIFY, (int)MsgType.MESSAGE_DATAUPDATE);

            modeCombox.MessageProcudureEvent += new ZwRibbonControls.ComboBoxBase.MessageProcudureHandle(mtextHeightMode_MessageProcudureEvent);
            modeCombox.DropDownOpened += new EventHandler(mtextHeightMode_DropDownOpened);
            modeCombox.DropDownClosed += new EventHandler(mtextHeightMode_DropDownClosed);

            modeCombox.MouseRightButtonUp += rBtn_Up;

            modeCombox.Tag = item;
            return item;
        }

        /// <summary>
        /// Detaches the selection handler when the transparency list closes and calls
        /// SetFocusToDwgView. This keeps the later programmatic selections made by
        /// mtextTransparency_MessageProcudureEvent from reaching setTransparency.
        /// </summary>
        private void mtextTransparency_DropDownClosed(object sender, EventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            c.SelectionChanged -= new SelectionChangedEventHandler(mtextTransparency_SelectionChanged);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// Attaches the selection handler only for the time the list is open, pairing with the
        /// detach in mtextTransparency_DropDownClosed.
        /// </summary>
        private void mtextTransparency_DropDownOpened(object sender, EventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            c.SelectionChanged += new SelectionChangedEventHandler(mtextTransparency_SelectionChanged);
        }

        /// <summary>
        /// Sends the chosen transparency type to MtextNet. It is guarded both by NeedSetValue and
        /// by a non-null selection.
        /// </summary>
        private void mtextTransparency_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ZwRibbonControls.CuiRibbon.MtextNet.NeedSetValue)
            {
                return;
            }

            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            if (null == c.SelectedItem)
            {
                return;
            }

            // In the two-item list the middle type is missing, so an index above 0 maps to the
            // type one higher, matching the mapping below.
            int nType = c.SelectedIndex;
            // For example, in the two-item list index 0 sends 0 and index 1 sends 2; the
            // three-item list sends the index unchanged.
            if (c.Items.Count != 3 && nType > 0)
            {
                nType++;
            }
            ZwRibbonControls.CuiRibbon.MtextNet.setTransparency(nType);
        }


        /// <summary>
        /// On DATAUPDATE, matches the transparency list to MtextNet's render mode, sets the enabled
        /// state and selects the current transparency type.
        /// </summary>
        private void mtextTransparency_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.ZwComboBox4MtextAutoHeight c = sender as ZwRibbonControls.ZwComboBox4MtextAutoHeight;
            if (null == c)
            {
                return;
            }

            MsgType m = ((ZwWpfMessage)(e.Data)).type;
            if (m == MsgType.MESSAGE_DATAUPDATE)
            {
                // The list is rebuilt only when its size disagrees with the render mode. Mode 0
                // needs the three items, and any other mode needs two: ID_RB4426 and ID_RB4428,
                // without ID_RB4427. Clearing resets the selection before it is set again below.
                if (ZwRibbonControls.CuiRibbon.MtextNet.CurrentRenderMode() != 0 && c.Items.Count == 3)
                {
                    c.Items.Clear();
                    c.Items.Add(UiCreatorResUtil.GetString("ID_RB4426"));
                    c.Items.Add(UiCreatorResUtil.GetString("ID_RB4428"));
                }
                else if(ZwRibbonControls.CuiRibbon.MtextNet.CurrentRenderMode() == 0 && c.Items.Count != 3)
                {
                    c.Items.Clear();
                    c.Items.Add(UiCreatorResUtil.GetString("ID_RB4426"));
                    c.Items.Add(UiCreatorResUtil.GetString("ID_RB4427"));
                    c.Items.Add(UiCreatorResUtil.GetString("ID_RB4428"));
                }
                // The enabled state follows isSimpleMtext, whichever list is shown.
                c.IsEnabled = ZwRibbonControls.CuiRibbon.MtextNet.isSimpleMtext();
                if (c.Items.Count == 3)
                {
                    c.SelectedIndex = ZwRibbonControls.CuiRibbon.MtextNet.getTransparencyType();
                }
                else
                {
                    // The two-item list lacks the middle entry, so types above 1 shift down by
                    // one: type 2 selects index 1, while types 0 and 1 select their own index.
                    int nValue = ZwRibbonControls.CuiRibbon.MtextNet.getTransparencyType();
                    if (nValue > 1)
                    {
                        nValue--;
                    }
                    c.SelectedIndex = nValue;
                }
            }
        }

    }
}
