/*
 * Builds the ribbon's property controls (layer, color, lineweight, linetype and text style combo
 * boxes, plus a find-text box) from CUI data, and handles two multiline-text interactions:
 * split-button item clicks and font-style combo refresh. Each create method runs the same
 * sequence. It rejects null data or a missing ribbon root, builds a tooltip styled from the root's
 * resources, and reads UID, Id and MinWidth from a RibbonControl or RibbonGalleryControl node. It
 * then creates the command from the Id, wraps the inner WPF control in a ribbon element, and wires
 * the tooltip's help callbacks. The combo variants also subscribe the inner combo to message types
 * both on the shared message center and on the combo itself, then attach their event handlers. The
 * split-button handler turns the clicked child's position into a call on CuiRibbon.MtextNet and
 * runs the item's own command only when the button Id has no case of its own.
 */
using RalreLix;
using ZwRibbonBase;
using ZwRibbonControls;
using ZwRibbonSupport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Special proccess for mtext split button.
        /// </summary>
        /// <param name="element">the element </param>
        private void ProcessMtextSplitBtnItemClick(ZwWpfElement element)
        {
            if(null == element)
            {
                return;
            }

            // Resolves which item was clicked. If the element is the split button itself, its
            // first child counts as the item. Otherwise the element is the item and its parent is
            // taken as the button, which may not be a split button at all.
            ZwWpfElement el = null;
            ZwRibbonSplitButton btn = element as ZwRibbonSplitButton;
            if (null == btn)
            {
                btn = element.Parent as ZwRibbonSplitButton;
                el = element;
            }
            else
            {
                el = btn.GetChildElement(0) as ZwWpfElement;
            }
            
            // Nothing can be done without an item, for example when the button's first child is
            // not a ZwWpfElement.
            if(null == el)
            {
                return;
            }

            RibbonSplitButton btnData = null;
            if (null != btn)
            {
                btnData = btn.Data as RibbonSplitButton;
            }
            
            // The command comes from the clicked item, not from the split button; the button only
            // supplies its Id through Data.
            ZwRibbonBase.ICommand cmd = el.Command;
            if (null != cmd && null != btn && null != btnData)
            {
                string cmdText = cmd.CommandText;
                int nIndex = -1;
                // Finds the item's position among the button's children by matching UID. If no
                // child matches, nIndex stays -1 and that -1 is passed on unchanged to the
                // MtextNet calls below.
                for (int i = 0; i < btn.NumbOfChildren; i++)
                {
                    ZwWpfElement tempEl = btn.GetChildElement(i) as ZwWpfElement;
                    if (null != tempEl && tempEl.UID == el.UID)
                    {
                        nIndex = i;
                        break;
                    }
                }
                
                // Every Id listed here handles the click itself and sets cmdText to null, so the
                // item's generic command is not executed. For any other Id, cmdText still holds
                // the command's own text and the command runs further down.
                switch (btnData.Id)
                {
                    case "ZwMtextCaseConversionDropDown":
                        {
                            cmdText = null;
                            // Only positions 1 and 2 do anything here, mapping to changeCase(true)
                            // and changeCase(false). A click on position 0, or an unmatched -1,
                            // falls through with no call while still suppressing the command.
                            if (1 == nIndex)
                            {
                                CuiRibbon.MtextNet.changeCase(true);
                            }
                            else if (2 == nIndex)
                            {
                                CuiRibbon.MtextNet.changeCase(false);
                            }
                        }
                        break;
                    case "ZwMtextRowSpacingDropDown":
                        {
                            cmdText = null;
                            // The child position is passed straight through as the setting value:
                            // the third child gives 2, and an unmatched item gives -1.
                            CuiRibbon.MtextNet.setParagraphIndent(nIndex);
                        }
                        break;
                    case "ZwMtextAdjustMenu":
                        {
                            cmdText = null;
                            CuiRibbon.MtextNet.setJustification(nIndex);
                        }
                        break;
                    case "ZwMtextNumberMenu":
                        {
                            cmdText = null;
                            CuiRibbon.MtextNet.setNumberingType(nIndex);
                        }
                        break;
                    case "ZwMtextColumnarMenu":
                        {
                            cmdText = null;
                            // Only the column index is passed; both flags are fixed to false for
                            // every menu entry.
                            CuiRibbon.MtextNet.OnColumn(nIndex, false, false);
                        }
                        break;
                    case "ZwMtextFormatPasteMenu":
                        {
                            cmdText = null;
                            CuiRibbon.MtextNet.specialPaste(nIndex);
                        }
                        break;
                    case "ZwMtextDeleteAllFormatDropDown":
                        {
                            cmdText = null;
                            // Positions map to three removal levels: 0 removes character
                            // formatting, 1 paragraph formatting and 2 all formatting. Any other
                            // position does nothing.
                            switch (nIndex)
                            {
                                case 0:
                                    CuiRibbon.MtextNet.removeCharacterFormatting();
                                    break;
                                case 1:
                                    CuiRibbon.MtextNet.removeParagraphFormatting();
                                    break;
                                case 2:
                                    CuiRibbon.MtextNet.removeAllFormatting();
                                    break;
                                default:
                                    //do nothing
                                    break;

                            }
                        }
                        break;
                    case "ZwMtextSymbolMenu":
                        {
                            cmdText = null;
                            CuiRibbon.MtextNet.insertSymbol(nIndex);
                        }
                        break;
                    case "ZwMtextEditorDropDown":
                        {
                            cmdText = null;
                            CuiRibbon.MtextNet.setEditor(nIndex);
                        }
                        break;
                    case "ZwMtextCharacterSetDropDown":
                        {
                            cmdText = null;
                            CuiRibbon.MtextNet.setCharSet(nIndex);
                        }
                        break;
                    default:
                        //do nothing
                        break;
                }

                // The command's text is saved before any change and written back afterwards, so
                // the command object ends with the same CommandText it started with whether or not
                // it executed.
                string tempCmdTextStr = cmd.CommandText;
                if (null != cmdText)
                {
                    cmd.CommandText = cmdText;
                    cmd.Execute();
                }

                cmd.CommandText = tempCmdTextStr;
            }
        }

        /// <summary>
        /// Keeps the multiline-text font-style combo in step with the editor. Only TextEditor
        /// messages are acted on; every other message type is ignored.
        /// </summary>
        private void mtextFontstyle_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4MtextFontStyle ctrl = sender as ZwComboBox4MtextFontStyle;
            if (null == ctrl)
            {
                return;
            }

            MsgType msgType = (e.Data as ZwWpfMessage).type;
            switch (msgType)
            {
                case MsgType.TextEditor:
                    // When MtextNet reports the isFontUnless state, the selection is cleared to -1
                    // rather than matched against a font name.
                    if (CuiRibbon.MtextNet.isFontUnless())
                    {
                        // NeedSetValue is held false only around the SelectedIndex assignment and
                        // set back to true right after, so anything that reads it during the
                        // resulting selection change sees false.
                        CuiRibbon.MtextNet.NeedSetValue = false;
                        ctrl.SelectedIndex = -1;
                        CuiRibbon.MtextNet.NeedSetValue = true;
                    }
                    else
                    {
                        string curFont = CuiRibbon.MtextNet.getFontName();
                        int index = -1;
                        // A case-insensitive comparison only decides that the current font is
                        // present. The index itself is then taken from Items.IndexOf(curFont).
                        foreach (string single in ctrl.Items)
                        {
                            if (String.Compare(single, curFont, true) == 0)
                            {
                                index = ctrl.Items.IndexOf(curFont);
                                break;
                            }
                        }

                        // When the current font was not found, the item list is rebuilt from
                        // MtextNet's font list. The index becomes the position of the last entry
                        // that equals curFont under an ordinal, case-sensitive compare. If the
                        // list is null or empty, the combo stays empty and the index stays -1,
                        // which clears the selection.
                        if (-1 == index)
                        {
                            ctrl.Items.Clear();
                            List<string> fontsList = CuiRibbon.MtextNet.getFontsList();
                            if (null != fontsList && fontsList.Count > 0)
                            {
                                for (int i = 0; i < fontsList.Count; i++)
                                {
                                    ctrl.Items.Add(fontsList.ElementAt<string>(i));
                                    if (String.Compare(fontsList.ElementAt<string>(i), curFont) == 0)
                                    {
                                        index = i;
                                    }
                                }
                            }
                        }

                        CuiRibbon.MtextNet.NeedSetValue = false;
                        ctrl.SelectedIndex = index;
                        CuiRibbon.MtextNet.NeedSetValue = true;
                    }

                    break;
                default:
                    //do nothing
                    break;
            }
        }

        /// <summary>
        /// Creates the layer combo inside a ZwRibbonComboBoxBase wrapper and returns the wrapper
        /// itself. It returns null when data is null or the ribbon root control has not been set.
        /// </summary>
        protected IWPFElement createLayerControl(
            CuiObject data,
            IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }


            //Get xml properties
            String sNodeName = data.Name;
            String sID = null;
            String sUID = null;
            String sMinWidth = null;
            ICommand cmd = null;
            //Create ToolTip instance
            if (null == UiCreator.sRibbonRootCtrl)
            {
                return null;
            }
            // The tooltip style is looked up in the second merged dictionary of the root control's
            // resources, so at least two merged dictionaries must be present. If the key yields
            // nothing, the tooltip keeps its default style.
            object tempToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tt = new ToolTip();
            if (null != tempToolTip)
            {
                tt.OverridesDefaultStyle = true;
                tt.Style = tempToolTip as Style;
            }
            //Get attrbutes
            if (sNodeName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (sNodeName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc = data as RibbonGalleryControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            // cmd can be null; in that case the tooltip gets no DataContext and no help callbacks.
            cmd = CreateCommand(sID);

            //layer combobox
            ZwComboBox4Layer cb = new ZwComboBox4Layer();
            ZwRibbonComboBoxBase ctrlLayer = new ZwRibbonComboBoxBase(sUID, parentElm, cb);
            ctrlLayer.Data = data;
            // MinWidth is parsed as an integer, so "200" gives a width of 200 and a null or empty
            // value gives 150. A non-numeric value makes Convert.ToInt32 throw a FormatException.
            ctrlLayer.Width = (String.IsNullOrEmpty(sMinWidth) ? 150 : Convert.ToInt32(sMinWidth));
            ctrlLayer.Height = 22;
            ctrlLayer.Margin = new Thickness(1);
            ctrlLayer.Command = cmd;
            if (null != cmd)
            {
                tt.DataContext = cmd.Tooltip;
                // Help callbacks are attached only when the tooltip names a help topic: pushHelp
                // runs when the tooltip opens and popHelp when it closes.
                if (false == String.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tt.Opened += new RoutedEventHandler(callBack.pushHelp);
                    tt.Closed += new RoutedEventHandler(callBack.popHelp);
                }
            }
            ctrlLayer.ToolTip = tt;
            //MessageCenter
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CommandEnded);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CodeProvoke);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.ManualChange);
            ZwWpfHelp.m_MsgCenter.RegistObject(cb, (int)MsgType.Msg_Net_LayerInfo_Begin, (int)MsgType.Msg_Net_LayerInfo_End);
            cb.AddSubMessage(MsgType.CommandEnded);
            cb.AddSubMessage(MsgType.CodeProvoke);
            cb.AddSubMessage(MsgType.ManualChange);
            cb.SetRegMessage((int)MsgType.Msg_Net_LayerInfo_Begin, (int)MsgType.Msg_Net_LayerInfo_End);
            cb.MessageProcudureEvent += layer_MessageProcudureEvent;
            cb.SelectionChanged += layer_SelectionChanged;
            cb.PreLayerStateChangeEvent += layer_PreLayerStateChangeEvent;
            cb.LayerStateChangeEvent += layer_LayerStateChangeEvent;
            cb.DropDownOpened += layer_DropDownOpened;
            cb.DropDownClosed += layer_DropDownClosed;
            cb.MouseRightButtonUp += rBtn_Up;
            // The combo's Tag holds its ribbon wrapper, so code that is given only the combo, such
            // as a handler receiving it as sender, can get back to the wrapper.
            cb.Tag = ctrlLayer;

            return ctrlLayer;
        }

        /// <summary>
        /// Creates the color combo inside a RalreLix.ZwRibbonGalleryControl, which also carries an
        /// image and a button caption. Unlike the layer control, it returns the gallery's ZwGrid
        /// rather than the wrapper.
        /// </summary>
        protected IWPFElement createAcObjectColorCombo(
            CuiObject data,
            IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }

            //Get xml properties
            String sNodeName = data.Name;
            String sID = null;
            String sUID = null;
            String sMinWidth = null;
            ICommand cmd = null;
            //Create ToolTip instance
            if (null == UiCreator.sRibbonRootCtrl)
            {
                return null;
            }
            object tempToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tt = new ToolTip();
            if (null != tempToolTip)
            {
                tt.OverridesDefaultStyle = true;
                tt.Style = tempToolTip as Style;
            }
            //Get attrbutes
            if (sNodeName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (sNodeName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc = data as RibbonGalleryControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            cmd = CreateCommand(sID);

            // The CUI file name of the data object is needed to resolve the gallery image below.
            string cuiName = GetCuiFileNameByObj(data);
            //color combobox
            ZwComboBox4Color cb = new ZwComboBox4Color();
            RalreLix.ZwRibbonGalleryControl ctrlColor = new RalreLix.ZwRibbonGalleryControl(sUID, parentElm, cb);
            ctrlColor.Data = data;
            ctrlColor.Width = (String.IsNullOrEmpty(sMinWidth) ? 150 : Convert.ToInt32(sMinWidth));
            ctrlColor.Height = 22;
            // The image is looked up by resource name in the data's database and CUI file. This is
            // the only gallery here that passes true as the last argument.
            ctrlColor.Source = GetImageSource(data.Database, cuiName, "ZWRC_COLORS", true);
            ctrlColor.BtnName = UiCreatorResUtil.GetString("ID_RB2105");
            ctrlColor.Command = cmd;
            if (null != cmd)
            {
                tt.DataContext = cmd.Tooltip;
                if (false == String.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tt.Opened += new RoutedEventHandler(callBack.pushHelp);
                    tt.Closed += new RoutedEventHandler(callBack.popHelp);
                    // m_sID is set before loadFooterInfo is attached, so the callback already
                    // holds the control Id when the tooltip first opens. Both Opened handlers run
                    // in the order they were added, pushHelp first.
                    callBack.m_sID = sID;
                    tt.Opened += new RoutedEventHandler(callBack.loadFooterInfo);
                }
            }
            ctrlColor.ToolTip = tt;
            //MessageCenter
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CommandEnded);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CodeProvoke);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.ManualChange);
            // The color combo registers the Color message range alongside the same three
            // subscribed message types as the layer combo.
            ZwWpfHelp.m_MsgCenter.RegistObject(cb, (int)MsgType.Msg_Net_Color_Begin, (int)MsgType.Msg_Net_Color_End);
            cb.AddSubMessage(MsgType.CommandEnded);
            cb.AddSubMessage(MsgType.CodeProvoke);
            cb.AddSubMessage(MsgType.ManualChange);
            cb.SetRegMessage((int)MsgType.Msg_Net_Color_Begin, (int)MsgType.Msg_Net_Color_End);
            cb.MessageProcudureEvent += color_MessageProcudureEvent;
            cb.SelectionChanged += color_SelectionChanged;
            cb.DropDownOpened += color_DropDownOpened;
            cb.DropDownClosed += color_DropDownClosed;
            cb.DataUpdateEvent += color_DataUpdateEvent;
            // No Tag and no right-button handler are set on the color combo, unlike the layer,
            // lineweight and linetype combos.
            return ctrlColor.ZwGrid;
        }

        /// <summary>
        /// Creates the lineweight combo in a RalreLix.ZwRibbonGalleryControl with its own image and
        /// caption, and returns the gallery's ZwGrid. It returns null for null data or a missing
        /// ribbon root.
        /// </summary>
        protected IWPFElement createAcLineWeightCombo(
            CuiObject data,
            IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }

            //Get xml properties
            String sNodeName = data.Name;
            String sID = null;
            String sUID = null;
            String sMinWidth = null;
            ICommand cmd = null;
            //Create ToolTip instance
            if (null == UiCreator.sRibbonRootCtrl)
            {
                return null;
            }
            object tempToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tt = new ToolTip();
            if (null != tempToolTip)
            {
                tt.OverridesDefaultStyle = true;
                tt.Style = tempToolTip as Style;
            }
            //Get attrbutes
            if (sNodeName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (sNodeName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc = data as RibbonGalleryControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            cmd = CreateCommand(sID);

            string cuiName = GetCuiFileNameByObj(data);
            //lineweight combobox
            ZwComboBox4LineWeight cb = new ZwComboBox4LineWeight();
            RalreLix.ZwRibbonGalleryControl ctrlLineWeight = new RalreLix.ZwRibbonGalleryControl(sUID, parentElm, cb);
            ctrlLineWeight.Data = data;
            ctrlLineWeight.Width = (String.IsNullOrEmpty(sMinWidth) ? 150 : Convert.ToInt32(sMinWidth));
            ctrlLineWeight.Height = 22;
            // Same image lookup as the color gallery but with false as the last argument.
            ctrlLineWeight.Source = GetImageSource(data.Database, cuiName, "ZWRC_LINEWEIGHT", false);
            ctrlLineWeight.BtnName = UiCreatorResUtil.GetString("ID_RB2103");
            ctrlLineWeight.Command = cmd;
            if (null != cmd)
            {
                tt.DataContext = cmd.Tooltip;
                if (false == String.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tt.Opened += new RoutedEventHandler(callBack.pushHelp);
                    tt.Closed += new RoutedEventHandler(callBack.popHelp);
                    callBack.m_sID = sID;
                    tt.Opened += new RoutedEventHandler(callBack.loadFooterInfo);
                }
            }
            ctrlLineWeight.ToolTip = tt;
            //MessageCenter
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CommandEnded);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CodeProvoke);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.ManualChange);
            // Registers the LineWeight message range in addition to CommandEnded, CodeProvoke and
            // ManualChange.
            ZwWpfHelp.m_MsgCenter.RegistObject(cb, (int)MsgType.Msg_Net_LineWeight_Begin, (int)MsgType.Msg_Net_LineWeight_End);
            cb.AddSubMessage(MsgType.CommandEnded);
            cb.AddSubMessage(MsgType.CodeProvoke);
            cb.AddSubMessage(MsgType.ManualChange);
            cb.SetRegMessage((int)MsgType.Msg_Net_LineWeight_Begin, (int)MsgType.Msg_Net_LineWeight_End);
            cb.MessageProcudureEvent += lineweight_MessageProcudureEvent;
            cb.SelectionChanged += lineweight_SelectionChanged;
            cb.DropDownOpened += lineweight_DropDownOpened;
            cb.DropDownClosed += lineweight_DropDownClosed;
            cb.DataUpdateEvent += lineweight_DataUpdateEvent;
            // Besides the handlers the color combo has, this one also gets a destroy handler and
            // the shared right-button handler.
            cb.DestroyEvent += lineweight_DestroyEvent;
            cb.MouseRightButtonUp += rBtn_Up;
            cb.Tag = ctrlLineWeight;
            // Both the combo and the returned grid point their Tag at the gallery wrapper, so
            // either object can lead back to it.
            ctrlLineWeight.ZwGrid.Tag = ctrlLineWeight;
            return ctrlLineWeight.ZwGrid;
        }

        /// <summary>
        /// Creates the linetype combo with the same gallery layout as the lineweight combo but its
        /// own image, caption, message range and handlers, and returns the gallery's ZwGrid.
        /// </summary>
        protected IWPFElement createAcLinetypeCombo(
            CuiObject data,
            IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }

            //Get xml properties
            String sNodeName = data.Name;
            String sID = null;
            String sUID = null;
            String sMinWidth = null;
            ICommand cmd = null;
            //Create ToolTip instance
            if (null == UiCreator.sRibbonRootCtrl)
            {
                return null;
            }
            object tempToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tt = new ToolTip();
            if (null != tempToolTip)
            {
                tt.OverridesDefaultStyle = true;
                tt.Style = tempToolTip as Style;
            }
            //Get attrbutes
            if (sNodeName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (sNodeName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc = data as RibbonGalleryControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            cmd = CreateCommand(sID);

            string cuiName = GetCuiFileNameByObj(data);
            //linetype combobox
            ZwComboBox4LineType cb = new ZwComboBox4LineType();
            RalreLix.ZwRibbonGalleryControl ctrlLineType = new RalreLix.ZwRibbonGalleryControl(sUID, parentElm, cb);
            ctrlLineType.Data = data;
            ctrlLineType.Width = (String.IsNullOrEmpty(sMinWidth) ? 150 : Convert.ToInt32(sMinWidth));
            ctrlLineType.Height = 22;
            ctrlLineType.Source = GetImageSource(data.Database, cuiName, "ZWRC_LINESTYLE", false);
            ctrlLineType.BtnName = UiCreatorResUtil.GetString("ID_RB2104");
            ctrlLineType.Command = cmd;
            if (null != cmd)
            {
                tt.DataContext = cmd.Tooltip;
                if (false == String.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tt.Opened += new RoutedEventHandler(callBack.pushHelp);
                    tt.Closed += new RoutedEventHandler(callBack.popHelp);
                    callBack.m_sID = sID;
                    tt.Opened += new RoutedEventHandler(callBack.loadFooterInfo);
                }
            }
            ctrlLineType.ToolTip = tt;
            //MessageCenter
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CommandEnded);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CodeProvoke);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.ManualChange);
            // Registers the LineType message range alongside the three subscribed message types.
            ZwWpfHelp.m_MsgCenter.RegistObject(cb, (int)MsgType.Msg_Net_LineType_Begin, (int)MsgType.Msg_Net_LineType_End);
            cb.AddSubMessage(MsgType.CommandEnded);
            cb.AddSubMessage(MsgType.CodeProvoke);
            cb.AddSubMessage(MsgType.ManualChange);
            cb.SetRegMessage((int)MsgType.Msg_Net_LineType_Begin, (int)MsgType.Msg_Net_LineType_End);
            cb.MessageProcudureEvent += linetype_MessageProcudureEvent;
            cb.SelectionChanged += linetype_SelectionChanged;
            cb.DropDownOpened += linetype_DropDownOpened;
            cb.DropDownClosed += linetype_DropDownClosed;
            cb.DataUpdateEvent += linetype_DataUpdateEvent;
            // Its destroy handler is wired under its own name, separate from the lineweight one.
            cb.DestroyEvent += cbLineType_DestroyEvent;
            cb.MouseRightButtonUp += rBtn_Up;
            cb.Tag = ctrlLineType;
            // As with lineweight, both the combo's Tag and the returned grid's Tag hold the
            // wrapper.
            ctrlLineType.ZwGrid.Tag = ctrlLineType;
            return ctrlLineType.ZwGrid;
        }

        /// <summary>
        /// Creates the text-style combo in a ZwRibbonGalleryCtrlBase and returns that wrapper
        /// itself, with no image source. It returns null for null data or a missing ribbon root.
        /// </summary>
        protected IWPFElement createAcTextStyleCombo(
            CuiObject data,
            IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }

            //Get xml properties
            String sNodeName = data.Name;
            String sID = null;
            String sUID = null;
            String sMinWidth = null;
            ICommand cmd = null;
            //Create ToolTip instance
            if (null == UiCreator.sRibbonRootCtrl)
            {
                return null;
            }
            object tempToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tt = new ToolTip();
            if (null != tempToolTip)
            {
                tt.OverridesDefaultStyle = true;
                tt.Style = tempToolTip as Style;
            }
            //Get attrbutes
            if (sNodeName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (sNodeName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc =  data as RibbonGalleryControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            cmd = CreateCommand(sID);

            //textstyle combobox
            ZwComboBox4Font cb = new ZwComboBox4Font();
            ZwRibbonGalleryCtrlBase ctrlTextStyle = new ZwRibbonGalleryCtrlBase(sUID, parentElm, cb);
            ctrlTextStyle.Data = data;
            ctrlTextStyle.Width = (String.IsNullOrEmpty(sMinWidth) ? 150 : Convert.ToInt32(sMinWidth));
            // Height is 23 here, one more than the 22 used by the other controls in this file.
            ctrlTextStyle.Height = 23;
            ctrlTextStyle.Margin = new Thickness(1);
            ctrlTextStyle.BtnName = UiCreatorResUtil.GetString("ID_RB2106");
            ctrlTextStyle.Command = cmd;
            if (null != cmd)
            {
                tt.DataContext = cmd.Tooltip;
                if (false == String.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tt.Opened += new RoutedEventHandler(callBack.pushHelp);
                    tt.Closed += new RoutedEventHandler(callBack.popHelp);
                    callBack.m_sID = sID;
                    tt.Opened += new RoutedEventHandler(callBack.loadFooterInfo);
                }
            }
            ctrlTextStyle.ToolTip = tt;
            //MessageCenter
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CommandEnded);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(cb, MsgType.CodeProvoke);
            ZwWpfHelp.m_MsgCenter.RegistObject(cb, (int)MsgType.Msg_Net_TextStyle_Begin, (int)MsgType.Msg_Net_TextStyle_End);
            cb.AddSubMessage(MsgType.CommandEnded);
            cb.AddSubMessage(MsgType.CodeProvoke);
            cb.SetRegMessage((int)MsgType.Msg_Net_TextStyle_Begin, (int)MsgType.Msg_Net_TextStyle_End);
            cb.MessageProcudureEvent += textstyle_MessageProcudureEvent;
            cb.DropDownOpened += textstyle_DropDownOpened;
            cb.DropDownClosed += textstyle_DropDownClosed;
            cb.SelectionChanged += textstyle_SelectionChanged;
            cb.DataUpdateEvent += cbTextStyle_DataUpdateEvent;
            cb.DestroyEvent += cbTextStyle_DestroyEvent;
            // No Tag or right-button handler is set, and the wrapper rather than a grid is
            // returned.
            return ctrlTextStyle;
        }

        /// <summary>
        /// Creates the find-text control inside a ZwRibbonFindTextControl wrapper. It uses the same
        /// tooltip and attribute steps but registers no messages.
        /// </summary>
        protected IWPFElement createAcRibbonFindTextControl(
            CuiObject data,
            IWPFElement parentElm)
        {
            if (null == data)
            {
                return null;
            }

            //Get xml properties
            String sNodeName = data.Name;
            String sID = null;
            String sUID = null;
            String sMinWidth = null;
            ICommand cmd = null;
            //Create ToolTip instance
            if (null == UiCreator.sRibbonRootCtrl)
            {
                return null;
            }
            object tempToolTip = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip tt = new ToolTip();
            if (null != tempToolTip)
            {
                tt.OverridesDefaultStyle = true;
                tt.Style = tempToolTip as Style;
            }
            //Get attrbutes
            if (sNodeName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (sNodeName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc = data as RibbonGalleryControl;
                sUID = rc.UID;
                sID = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            cmd = CreateCommand(sID);

            //find text control
            ZwUCFindText ctrl = new ZwUCFindText();
            ZwRibbonFindTextControl ctrlFindText = new ZwRibbonFindTextControl(sUID, parentElm, ctrl);
            ctrlFindText.Data = data;
            // The default width here is 100 instead of 150; a numeric MinWidth still overrides it.
            ctrlFindText.Width = (string.IsNullOrEmpty(sMinWidth) ? 100 : Convert.ToInt32(sMinWidth));
            ctrlFindText.Height = 22;
            ctrlFindText.Margin = new Thickness(1);
            ctrlFindText.Command = cmd;
            if (null != cmd)
            {
                tt.DataContext = cmd.Tooltip;
                if (false == string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tt.Opened += new RoutedEventHandler(callBack.pushHelp);
                    tt.Closed += new RoutedEventHandler(callBack.popHelp);
                    callBack.m_sID = sID;
                    tt.Opened += new RoutedEventHandler(callBack.loadFooterInfo);
                }
            }
            ctrlFindText.ToolTip = tt;
            // Only the inner control's find-text click is wired; no message-center subscription or
            // other handler is attached.
            ctrl.FindTextClickEvent += combo_FindTextClickEvent;
            return ctrlFindText;
        }
    }
}
