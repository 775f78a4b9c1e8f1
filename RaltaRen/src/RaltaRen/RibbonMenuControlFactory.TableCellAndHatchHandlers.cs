/*
 * Event handlers on the ribbon factory link ribbon controls to the current associative-array,
 * table-cell and hatch state. Each update method first asks a helper (TableCellNet, HatchNet or
 * ZwNetBase) for the current values, then refills or reselects its control. While it sets the
 * selection, it clears a shared flag (NeedSetValue, bCanCurSelSendMsg or CanSendMsg) so that the
 * control's own change handler does not write the value straight back. Message-procedure handlers
 * call these update methods when a refresh message arrives; the hatch handlers do so only while
 * their ribbon tab is selected. User-driven handlers for clicks, text commits, selections and
 * sliders write back through the same helpers, and several then hand focus back to the drawing
 * view.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;
using ZwRibbonControls;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// The clicked element's Tag holds the wrapper whose Data is the ribbon definition; its Id
        /// selects what ProcessAssocArrayToggleButtonClick does. The event is marked handled only
        /// when the wrapper is found, even if the Id is empty.
        /// </summary>
        private void AssocArray_ToggleButtonClick(object sender, RoutedEventArgs e)
        {
            RalreLix.ZwWpfElement zwWpfElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwWpfElement == null)
            {
                return;
            }
            RibbonToggleButton ribbonToggleButton = null;
            if (zwWpfElement.Data != null)
            {
                ribbonToggleButton = zwWpfElement.Data as RibbonToggleButton;
            }
            if (ribbonToggleButton != null && !string.IsNullOrEmpty(ribbonToggleButton.Id))
            {
                this.ProcessAssocArrayToggleButtonClick(ribbonToggleButton.Id);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Refreshes a text box from the array object. PreviousText becomes the baseline that
        /// AssocArray_SetObjPropertity reverts to and compares against.
        /// </summary>
        private void AssocArray_UpdateTextBox(ZwTextBoxControl textBoxControl)
        {
            if (textBoxControl == null)
            {
                return;
            }
            RibbonControl ribbonControl = null;
            if (textBoxControl != null && textBoxControl.Tag != null)
            {
                ribbonControl = (textBoxControl.Tag as RibbonControl);
            }
            if (ribbonControl != null && !string.IsNullOrEmpty(ribbonControl.Id))
            {
                textBoxControl.Text = this.GetAssocArrayObjPropertity(ribbonControl.Id);
                textBoxControl.PreviousText = textBoxControl.Text;
                // Only the path-array count, span and spacing boxes (both Ac and Zw Ids) get their
                // enabled state adjusted here; every other box keeps whatever IsEnabled it already
                // had.
                if (ribbonControl.Id == "AcPathArrayItemCount" || ribbonControl.Id == "ZwPathArrayItemCount" || ribbonControl.Id == "AcPathArrayItemSpan" || ribbonControl.Id == "ZwPathArrayItemSpan" || ribbonControl.Id == "AcPathArrayItemSpacing" || ribbonControl.Id == "ZwPathArrayItemSpacing")
                {
                    bool bPathArrayMethod = true;
                    object assocArrayPropertity = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(13);
                    // If property 13 is missing or does not parse as a bool, IsEnabled is left
                    // unchanged for these three boxes.
                    if (assocArrayPropertity != null && bool.TryParse(assocArrayPropertity.ToString(), out bPathArrayMethod))
                    {
                        // When property 13 is true, spacing is always editable. Count and span are
                        // enabled only when property 14 parses as false, disabled when it parses
                        // as true, and left unchanged when it does not parse.
                        if (bPathArrayMethod)
                        {
                            if (ribbonControl.Id == "AcPathArrayItemSpacing" || ribbonControl.Id == "ZwPathArrayItemSpacing")
                            {
                                textBoxControl.IsEnabled = true;
                                return;
                            }
                            bool bEditLastCount = false;
                            assocArrayPropertity = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(14);
                            if (assocArrayPropertity != null && bool.TryParse(assocArrayPropertity.ToString(), out bEditLastCount))
                            {
                                textBoxControl.IsEnabled = !bEditLastCount;
                                return;
                            }
                        }
                        else
                        {
                            // When property 13 is false, count is editable and both span and
                            // spacing are disabled.
                            if (ribbonControl.Id == "AcPathArrayItemCount" || ribbonControl.Id == "ZwPathArrayItemCount")
                            {
                                textBoxControl.IsEnabled = true;
                                return;
                            }
                            textBoxControl.IsEnabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called with the inner TextBox. Its Tag leads to the ZwTextBoxControl, whose Tag leads to
        /// the RibbonControl, so both links must be set for anything to happen.
        /// </summary>
        private void AssocArray_SetObjPropertity(object sender)
        {
            TextBox textBox = sender as TextBox;
            RibbonControl ribbonControl = null;
            ZwTextBoxControl textBoxControl = null;
            if (textBox != null && textBox.Tag != null)
            {
                textBoxControl = (textBox.Tag as ZwTextBoxControl);
            }
            if (textBoxControl != null && textBoxControl.Tag != null)
            {
                ribbonControl = (textBoxControl.Tag as RibbonControl);
            }
            if (ribbonControl != null && !string.IsNullOrEmpty(ribbonControl.Id))
            {
                object validatedValue = null;
                // Input that fails validation is discarded by restoring the last accepted text, so
                // the box never shows a value the object does not hold.
                if (!this.AssocArrayInputValidation(ribbonControl.Id, textBox.Text, out validatedValue))
                {
                    textBox.Text = textBoxControl.PreviousText;
                    return;
                }
                // Skips the write when the text matches the last accepted value. An empty
                // PreviousText never counts as a match, so the first commit after an empty refresh
                // always writes.
                if (!string.IsNullOrEmpty(textBoxControl.PreviousText) && textBoxControl.PreviousText == textBox.Text)
                {
                    return;
                }
                // PreviousText only advances after a successful write. Storing validatedValue.ToString()
                // keeps the normalized value rather than the raw text.
                if (validatedValue != null && this.SetAssocArrayObjPropertity(ribbonControl.Id, validatedValue.ToString()))
                {
                    textBoxControl.PreviousText = validatedValue.ToString();
                    // A successful edit made while an array is still being created also sends the
                    // creating-end message.
                    if (ZwRibbonSupport.ZwNetBase.IsInAssocArrayCreating())
                    {
                        ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ID_RIBBON_ASSOCARYTCREATING_END, null, null);
                    }
                }
                else
                {
                    // The write was refused or validation produced no value, so the box reverts to
                    // the last accepted text.
                    textBox.Text = textBoxControl.PreviousText;
                }
            }
        }

        /// <summary>
        /// Rebuilds the cell-style list from scratch on every call; bInit does not change the flow.
        /// CalcCurrTableCell runs first so the name and list reflect the current cell selection.
        /// </summary>
        private void updateTableCellStyleCombo(ZwComboBox4TableCellStyle cbTableCellStyle, bool bInit = false)
        {
            if (cbTableCellStyle == null)
            {
                return;
            }
            ZwRibbonControls.CuiRibbon.TableCellNet.CalcCurrTableCell();
            // Releases each old item's bitmap before Clear drops the items, because the new list
            // brings its own entries.
            foreach (ZwRibbonBase.ZwTableCellStyleInfo zwTableCellStyleInfo in cbTableCellStyle.Items)
            {
                if (zwTableCellStyleInfo != null)
                {
                    ZwRibbonControls.CuiRibbon.TableCellNet.ReleaseBitmap(zwTableCellStyleInfo);
                }
            }
            cbTableCellStyle.Items.Clear();
            List<ZwRibbonBase.ZwTableCellStyleInfo> tableCellStyleInfoList = ZwRibbonControls.CuiRibbon.TableCellNet.getTableCellStyleInfoList();
            if (tableCellStyleInfoList == null)
            {
                return;
            }
            // itemIndex counts only non-null styles, so it equals the combo position when no
            // placeholder sits at index 0. Example: a list of [null, "A", "B"] with current name
            // "b" adds A at 0 and B at 1, and the case-insensitive match selects 1.
            int selectedIndex = -1;
            int itemIndex = 0;
            bool bSame = false;
            string tableCellStyleName = ZwRibbonControls.CuiRibbon.TableCellNet.getTableCellStyleName(ref bSame);
            // If the style name cannot be resolved, a placeholder entry is put at index 0 and
            // selected. Because selectedIndex is then no longer -1, the name matching below never runs.
            // Without the placeholder, itemIndex counts only non-null items, which equals their index
            // in the combo.
            if (!bSame)
            {
                ZwRibbonBase.ZwTableCellStyleInfo placeholderInfo = new ZwRibbonBase.ZwTableCellStyleInfo();
                placeholderInfo.cellStyleName = UiCreatorResUtil.GetString("ID_RB4310");
                cbTableCellStyle.Items.Add(placeholderInfo);
                selectedIndex = 0;
            }
            using (List<ZwRibbonBase.ZwTableCellStyleInfo>.Enumerator enumerator = tableCellStyleInfoList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ZwRibbonBase.ZwTableCellStyleInfo styleInfo = enumerator.Current;
                    if (styleInfo != null)
                    {
                        cbTableCellStyle.Items.Add(styleInfo);
                        if (selectedIndex == -1 && string.Compare(tableCellStyleName, styleInfo.cellStyleName, true) == 0)
                        {
                            selectedIndex = itemIndex;
                        }
                        itemIndex++;
                    }
                }
            }
            // NeedSetValue is off while the index is set, so tableCellStyleCombo_SelectionChanged
            // returns early instead of applying the style back to the cell. With no match,
            // selectedIndex stays -1 and nothing is selected.
            ZwRibbonControls.CuiRibbon.TableCellNet.NeedSetValue = false;
            cbTableCellStyle.SelectedIndex = selectedIndex;
            ZwRibbonControls.CuiRibbon.TableCellNet.NeedSetValue = true;
            // The list is rebuilt even when formatting is not editable; only the enabled state
            // reflects m_bFormatEditable.
            if (!ZwRibbonControls.CuiRibbon.TableCellNet.m_bFormatEditable)
            {
                cbTableCellStyle.IsEnabled = false;
                return;
            }
            cbTableCellStyle.IsEnabled = true;
        }

        private void tableCellStyleCombo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4TableCellStyle cbTableCellStyle = sender as ZwComboBox4TableCellStyle;
            MsgType type = ((ZwWpfMessage)e.Data).type;
            // Only a style-info update or the app-ready message triggers a rebuild. Unlike the
            // hatch handlers, this one does not check whether the tab is selected.
            if (type != MsgType.ID_RIBBON_TABLECELLSTYLEINFOUPDATE && type != MsgType.ID_RIBBON_MSG_APP_INIT_OK)
            {
                return;
            }
            this.updateTableCellStyleCombo(cbTableCellStyle, false);
        }

        private void tableCellStyleCombo_DropDownClosed(object sender, EventArgs e)
        {
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        private void tableCellStyleCombo_DropDownOpened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies a user-picked style to the current cell. Selections made by
        /// updateTableCellStyleCombo are filtered out by NeedSetValue.
        /// </summary>
        private void tableCellStyleCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ZwRibbonControls.CuiRibbon.TableCellNet.NeedSetValue)
            {
                return;
            }
            ZwComboBox4TableCellStyle zwComboBox4TableCellStyle = sender as ZwComboBox4TableCellStyle;
            if (zwComboBox4TableCellStyle == null || zwComboBox4TableCellStyle.SelectedItem == null)
            {
                return;
            }
            ZwRibbonBase.ZwTableCellStyleInfo zwTableCellStyleInfo = zwComboBox4TableCellStyle.SelectedItem as ZwRibbonBase.ZwTableCellStyleInfo;
            if (zwTableCellStyleInfo != null)
            {
                string strPlaceholder = UiCreatorResUtil.GetString("ID_RB4310");
                // The placeholder is recognised by its display text, compared case-sensitively, so
                // any entry whose name equals that resource string is also ignored.
                if (string.Compare(zwTableCellStyleInfo.cellStyleName, strPlaceholder) == 0)
                {
                    return;
                }
                ZwRibbonControls.CuiRibbon.TableCellNet.setTableCellStyle(zwTableCellStyleInfo);
            }
        }

        private void tableCellStyleCombo_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            // Runs the table-cell edit command with the new-style option; the leading ^C^C cancels
            // any active command first. The managed-event handler below differs only in the
            // edit-style option.
            ZwRibbonSupport.ZwNetBase.ExecuteCommand("^C^C_EditTableCell _Style _Newtablestyle _Quit");
        }

        private void tableCellStyleCombo_DataManagedEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonSupport.ZwNetBase.ExecuteCommand("^C^C_EditTableCell _Style _Edittablestyle _Quit");
        }

        private void tableCellStyleCombo_DestroyEvent(object sender, ZwWpfEventArgs e)
        {
        }

        /// <summary>
        /// The color list is rebuilt only on init or while it holds fewer than 10 items. Entries
        /// appended further down therefore persist across later refreshes.
        /// </summary>
        private void updateBackgroundColorCombo(RalreLix.ZwRibbonGalleryControl ribbonColorComboBox, bool bInit = false)
        {
            ZwComboBox4Color zwComboBox4Color = ribbonColorComboBox.FrameworkElm as ZwComboBox4Color;
            if (zwComboBox4Color == null)
            {
                return;
            }
            ZwRibbonControls.CuiRibbon.TableCellNet.CalcCurrTableCell();
            if (bInit || zwComboBox4Color.Items.Count < 10)
            {
                List<LayerMetaInfo> initColorInfoForTableCellBGColor = ZwRibbonControls.CuiRibbon.TableCellNet.getInitColorInfoForTableCellBGColor();
                zwComboBox4Color.Items.Clear();
                // Clear has just emptied the list, so this test always passes and the init colors
                // are loaded.
                if (zwComboBox4Color.Items.Count <= 0)
                {
                    foreach (LayerMetaInfo layerMetaInfo in initColorInfoForTableCellBGColor)
                    {
                        zwComboBox4Color.Items.Add(layerMetaInfo);
                    }
                }
                // If loading produced no items or fewer than expected, the method stops here
                // without touching selection or enabled state.
                if (zwComboBox4Color.Items.Count <= 0 || zwComboBox4Color.Items.Count < initColorInfoForTableCellBGColor.Count)
                {
                    return;
                }
            }
            int selectedIndex = 0;
            // Color indices 256, 0 and 7 are fetched fresh on every call and placed at slots 1, 2
            // and 9. When the list already reaches past a slot, the item there is removed before
            // the new one is inserted, so the count does not change.
            LayerMetaInfo colorByLayer = ZwRibbonSupport.ZwColorNet.GetColorInfoFromIndex(256);
            LayerMetaInfo colorByBlock = ZwRibbonSupport.ZwColorNet.GetColorInfoFromIndex(0);
            LayerMetaInfo colorWhite = ZwRibbonSupport.ZwColorNet.GetColorInfoFromIndex(7);
            if (colorByLayer != null)
            {
                if (zwComboBox4Color.Items.Count > 1)
                {
                    zwComboBox4Color.Items.RemoveAt(1);
                }
                zwComboBox4Color.Items.Insert(1, colorByLayer);
            }
            if (colorByBlock != null)
            {
                if (zwComboBox4Color.Items.Count > 2)
                {
                    zwComboBox4Color.Items.RemoveAt(2);
                }
                zwComboBox4Color.Items.Insert(2, colorByBlock);
            }
            if (colorWhite != null)
            {
                if (zwComboBox4Color.Items.Count > 9)
                {
                    zwComboBox4Color.Items.RemoveAt(9);
                }
                zwComboBox4Color.Items.Insert(9, colorWhite);
            }
            LayerMetaInfo cellColorInfo = null;
            bool bSame = false;
            cellColorInfo = ZwRibbonControls.CuiRibbon.TableCellNet.getTableCellBGColorInfo(ref bSame);
            // Selection starts at -1 and stays there when cells differ (bSame false) or no color
            // info is returned, which leaves the combo blank.
            selectedIndex = -1;
            if (bSame && cellColorInfo != null)
            {
                bool bFound = false;
                foreach (object item in zwComboBox4Color.Items)
                {
                    LayerMetaInfo itemColorInfo = (LayerMetaInfo)item;
                    // Matches are by color name, ignoring case, and the first match wins.
                    if (string.Compare(itemColorInfo.ColorName, cellColorInfo.ColorName, true) == 0)
                    {
                        bFound = true;
                        selectedIndex = zwComboBox4Color.Items.IndexOf(itemColorInfo);
                        break;
                    }
                }
                if (!bFound)
                {
                    // A color with index above 256 that is not yet listed goes to the end of the
                    // list.
                    if (cellColorInfo.ColorIndex > 256)
                    {
                        zwComboBox4Color.Items.Add(cellColorInfo);
                    }
                    else
                    {
                        // Other unlisted colors are placed in ColorIndex order, scanning from slot
                        // 7. Example: if slots 7, 8 and 9 hold indices 3, 7 and 12 and the cell
                        // uses 9, the scan stops at slot 9 and the new entry goes in before 12.
                        int insertIndex = 7;
                        while (insertIndex < zwComboBox4Color.Items.Count && cellColorInfo.ColorIndex > (zwComboBox4Color.Items[insertIndex] as LayerMetaInfo).ColorIndex)
                        {
                            insertIndex++;
                        }
                        if (insertIndex < zwComboBox4Color.Items.Count)
                        {
                            zwComboBox4Color.Items.Insert(insertIndex, cellColorInfo);
                        }
                        else
                        {
                            zwComboBox4Color.Items.Add(cellColorInfo);
                        }
                    }
                    selectedIndex = zwComboBox4Color.Items.IndexOf(cellColorInfo);
                }
            }
            // Same NeedSetValue guard as the style combo, so setting the index does not call
            // setTableCellBGColor.
            ZwRibbonControls.CuiRibbon.TableCellNet.NeedSetValue = false;
            zwComboBox4Color.SelectedIndex = selectedIndex;
            ZwRibbonControls.CuiRibbon.TableCellNet.NeedSetValue = true;
            if (!ZwRibbonControls.CuiRibbon.TableCellNet.m_bFormatEditable)
            {
                zwComboBox4Color.IsEnabled = false;
                return;
            }
            zwComboBox4Color.IsEnabled = true;
        }

        private void tableCellColor_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4Color zwComboBox4Color = sender as ZwComboBox4Color;
            // The combo's Tag must hold the gallery wrapper that updateBackgroundColorCombo
            // expects; without it the message is ignored.
            RalreLix.ZwRibbonGalleryControl zwRibbonGalleryControl = zwComboBox4Color.Tag as RalreLix.ZwRibbonGalleryControl;
            if (zwRibbonGalleryControl == null)
            {
                return;
            }
            MsgType type = ((ZwWpfMessage)e.Data).type;
            if (type != MsgType.ID_RIBBON_TABLECELLSTYLEINFOUPDATE && type != MsgType.ID_RIBBON_MSG_APP_INIT_OK)
            {
                return;
            }
            this.updateBackgroundColorCombo(zwRibbonGalleryControl, false);
        }

        /// <summary>
        /// Pushes a user-chosen background color to the current cell. Programmatic selection is
        /// filtered by NeedSetValue, and combos not tagged with a gallery wrapper are ignored.
        /// </summary>
        private void tableCellColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!ZwRibbonControls.CuiRibbon.TableCellNet.NeedSetValue)
            {
                return;
            }
            ZwComboBox4Color zwComboBox4Color = sender as ZwComboBox4Color;
            if (zwComboBox4Color.SelectedItem == null)
            {
                return;
            }
            if (!(zwComboBox4Color.Tag is RalreLix.ZwRibbonGalleryControl))
            {
                return;
            }
            LayerMetaInfo tableCellBGColorInfo = zwComboBox4Color.SelectedItem as LayerMetaInfo;
            ZwRibbonControls.CuiRibbon.TableCellNet.setTableCellBGColor(tableCellBGColorInfo);
        }

        private void tableCellColor_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void tableCellColor_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void tableCellColor_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.CuiRibbon.TableCellNet.setTableCellBGColorFromColorDialog();
        }

        private void tableCellColor_DestroyEvent(object sender, ZwWpfEventArgs e)
        {
            LineTypeNet.ReleaseInfoList();
        }

        /// <summary>
        /// Walks up the logical Parent chain to the nearest RibbonTab ancestor. It returns true
        /// only when that tab is selected, and false when sender is not a FrameworkElement or no
        /// tab is found; e is not read.
        /// </summary>
        private bool ShouldProcessMessage(object sender, ZwWpfEventArgs e)
        {
            FrameworkElement frameworkElement = sender as FrameworkElement;
            if (frameworkElement != null)
            {
                EvnoTec.Controls.ZwRibbon.RibbonTab ribbonTab = null;
                for (; frameworkElement.Parent != null; frameworkElement = (frameworkElement.Parent as FrameworkElement))
                {
                    ribbonTab = (frameworkElement.Parent as EvnoTec.Controls.ZwRibbon.RibbonTab);
                    if (ribbonTab != null)
                    {
                        break;
                    }
                }
                if (ribbonTab != null)
                {
                    if (!ribbonTab.IsSelected)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same lookup as AssocArray_ToggleButtonClick, but it also passes the button's checked
        /// state. IsChecked == true maps an unset (null) state to false.
        /// </summary>
        private void Hatch_ToggleButtonClick(object sender, RoutedEventArgs e)
        {
            RalreLix.ZwWpfElement zwWpfElement = (sender as FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (zwWpfElement == null)
            {
                return;
            }
            RibbonToggleButton ribbonToggleButton = null;
            if (zwWpfElement.Data != null)
            {
                ribbonToggleButton = (zwWpfElement.Data as RibbonToggleButton);
            }
            if (ribbonToggleButton != null && !string.IsNullOrEmpty(ribbonToggleButton.Id))
            {
                EvnoTec.Controls.ZwRibbon.RibbonToggleButton wpfToggleButton = zwWpfElement.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
                if (wpfToggleButton != null)
                {
                    bool bIsChecked = wpfToggleButton.IsChecked == true;
                    this.ProcessHatchToggleButtonClick(ribbonToggleButton.Id, bIsChecked);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// With bInit, the gallery is cleared and refilled from the default pattern list; otherwise
        /// only the selection is refreshed. calcHatchInfo must run before getPatternName so that
        /// the name reflects the current hatch.
        /// </summary>
        private void updateHatchPatternGallery(ZwListBox4HatchPatternGallery hatchGallery, bool bInit = false)
        {
            if (hatchGallery == null)
            {
                return;
            }
            if (bInit)
            {
                hatchGallery.Items.Clear();
                ZwRibbonControls.CuiRibbon.HatchNet.GetDefaultPatternGallery();
                foreach (ZwRibbonBase.ZwHatchPatternGalleryInfo item in ZwRibbonControls.CuiRibbon.HatchNet.m_PatternGallery.m_PatternGalleryInfoListDef)
                {
                    hatchGallery.Items.Add(item);
                }
            }
            ZwRibbonControls.CuiRibbon.HatchNet.calcHatchInfo();
            bool bSame = false;
            int selectedIndex = -1;
            string patternName = ZwRibbonControls.CuiRibbon.HatchNet.getPatternName(ref bSame);
            // When the selected hatches disagree (bSame false), or no item's name matches
            // case-insensitively, the selection is -1.
            if (bSame)
            {
                foreach (object galleryItem in hatchGallery.Items)
                {
                    ZwRibbonBase.ZwHatchPatternGalleryInfo zwHatchPatternGalleryInfo = (ZwRibbonBase.ZwHatchPatternGalleryInfo)galleryItem;
                    if (string.Compare(patternName, zwHatchPatternGalleryInfo.HatchPatternName, true) == 0)
                    {
                        selectedIndex = hatchGallery.Items.IndexOf(zwHatchPatternGalleryInfo);
                        break;
                    }
                }
            }
            // bCanCurSelSendMsg is off while the index is set, so
            // hatchPatternGallery_ItemClickEvent ignores this change and no pattern is reapplied.
            hatchGallery.bCanCurSelSendMsg = false;
            hatchGallery.SelectedIndex = selectedIndex;
            hatchGallery.bCanCurSelSendMsg = true;
        }

        private void HatchPatternGallery_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!this.ShouldProcessMessage(sender, e))
            {
                return;
            }
            ZwListBox4HatchPatternGallery hatchGallery = sender as ZwListBox4HatchPatternGallery;
            // ID_RIBBON_HATCH_INIT rebuilds the items, ID_RIBBON_HATCH_INFO_UPDATE only reselects,
            // and every other message type is ignored.
            switch (((ZwWpfMessage)e.Data).type)
            {
            case MsgType.ID_RIBBON_HATCH_INIT:
                this.updateHatchPatternGallery(hatchGallery, true);
                return;
            case MsgType.ID_RIBBON_HATCH_INFO_UPDATE:
                this.updateHatchPatternGallery(hatchGallery, false);
                return;
            default:
                return;
            }
        }

        private void hatchPatternGallery_ItemClickEvent(object sender, ZwWpfEventArgs e)
        {
            ZwListBox4HatchPatternGallery zwListBox4HatchPatternGallery = sender as ZwListBox4HatchPatternGallery;
            ZwRibbonBase.ZwHatchPatternGalleryInfo zwHatchPatternGalleryInfo = zwListBox4HatchPatternGallery.SelectedItem as ZwRibbonBase.ZwHatchPatternGalleryInfo;
            // Click events raised while the gallery is being refreshed, or with no pattern item
            // selected, are dropped.
            if (!zwListBox4HatchPatternGallery.bCanCurSelSendMsg || zwHatchPatternGalleryInfo == null)
            {
                return;
            }
            // Nothing is changed when the hatch cannot be edited; the gallery keeps the clicked
            // selection until the next refresh.
            if (!ZwRibbonControls.CuiRibbon.HatchNet.getHatchEntEditable())
            {
                return;
            }
            ZwRibbonControls.CuiRibbon.HatchNet.setCurHatchPatternByName(zwHatchPatternGalleryInfo.HatchPatternName);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        private void updateHatchTypeCombo(ZwComboBox hatchTypeCombo, bool bInit = false)
        {
            if (hatchTypeCombo == null)
            {
                return;
            }
            // The four entries are added in a fixed order, so index 0 to 3 maps to predefined,
            // user-defined, custom and paper-space. HatchTypeCombo_SelectionChanged passes the
            // same index to setCurHatchPattern.
            string strPredefined = UiCreatorResUtil.GetString("ID_RB4398");
            string strUserDefined = UiCreatorResUtil.GetString("ID_RB4399");
            string strCustom = UiCreatorResUtil.GetString("ID_RB4400");
            string strPaperSpace = UiCreatorResUtil.GetString("ID_RB4401");
            if (bInit)
            {
                hatchTypeCombo.Items.Clear();
                hatchTypeCombo.Items.Add(strPredefined);
                hatchTypeCombo.Items.Add(strUserDefined);
                hatchTypeCombo.Items.Add(strCustom);
                hatchTypeCombo.Items.Add(strPaperSpace);
            }
            ZwRibbonControls.CuiRibbon.HatchNet.calcHatchInfo();
            // CanSendMsg stays false until the selection is set, which keeps
            // HatchTypeCombo_SelectionChanged from writing this value back.
            hatchTypeCombo.CanSendMsg = false;
            bool bSame = false;
            // Only bSame is taken from this call; the type itself is read from
            // getHatchInfo().m_PatternType below. A flag outside the four cases clears the
            // selection.
            ZwRibbonControls.CuiRibbon.HatchNet.getHatchPatternType(ref bSame);
            if (bSame)
            {
                switch (ZwRibbonControls.CuiRibbon.HatchNet.getHatchInfo().m_PatternType)
                {
                case ZwRibbonSupport.HatchInfo.HatchPatternFlags.hpfPredefined:
                    hatchTypeCombo.SelectedIndex = 0;
                    break;
                case ZwRibbonSupport.HatchInfo.HatchPatternFlags.hpfUserdefined:
                    hatchTypeCombo.SelectedIndex = 1;
                    break;
                case ZwRibbonSupport.HatchInfo.HatchPatternFlags.hpfCustomdefined:
                    hatchTypeCombo.SelectedIndex = 2;
                    break;
                case ZwRibbonSupport.HatchInfo.HatchPatternFlags.hpfPaperSpace:
                    hatchTypeCombo.SelectedIndex = 3;
                    break;
                default:
                    hatchTypeCombo.SelectedIndex = -1;
                    break;
                }
            }
            else
            {
                hatchTypeCombo.SelectedIndex = -1;
            }
            hatchTypeCombo.CanSendMsg = true;
        }

        private void HatchTypeCombo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!this.ShouldProcessMessage(sender, e))
            {
                return;
            }
            ZwComboBox hatchTypeCombo = sender as ZwComboBox;
            switch (((ZwWpfMessage)e.Data).type)
            {
            case MsgType.ID_RIBBON_HATCH_INIT:
                this.updateHatchTypeCombo(hatchTypeCombo, true);
                return;
            case MsgType.ID_RIBBON_HATCH_INFO_UPDATE:
                this.updateHatchTypeCombo(hatchTypeCombo, false);
                return;
            default:
                return;
            }
        }

        private void HatchTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox zwComboBox = sender as ZwComboBox;
            // Only a change made with the list open and CanSendMsg set counts as a user pick;
            // selection set by updateHatchTypeCombo happens while the list is closed or with
            // CanSendMsg false.
            if (zwComboBox.IsDropDownOpen && zwComboBox.CanSendMsg)
            {
                if (!ZwRibbonControls.CuiRibbon.HatchNet.getHatchEntEditable())
                {
                    return;
                }
                ZwRibbonControls.CuiRibbon.HatchNet.setCurHatchPattern(zwComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Toggling the flag off and on leaves CanSendMsg true after the list closes.
        /// </summary>
        private void HatchTypeCombo_DropDownClosed(object sender, EventArgs e)
        {
            (sender as ZwComboBox).CanSendMsg = false;
            (sender as ZwComboBox).CanSendMsg = true;
        }

        /// <summary>
        /// Likewise leaves CanSendMsg true when the list opens, so that a pick made in the open
        /// list is sent.
        /// </summary>
        private void HatchTypeCombo_DropDownOpened(object sender, EventArgs e)
        {
            (sender as ZwComboBox).CanSendMsg = false;
            (sender as ZwComboBox).CanSendMsg = true;
        }

        /// <summary>
        /// Convert.ToInt16 rounds to the nearest whole number with ties to even, so 42.5 becomes 42
        /// and 43.5 becomes 44; values outside the Int16 range throw OverflowException.
        /// </summary>
        private void hatchTransparencySlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ZwRibbonControls.CuiRibbon.HatchNet.NeedSetValue)
            {
                return;
            }
            double transparency = e.NewValue;
            ZwRibbonControls.CuiRibbon.HatchNet.setTransparency(2, Convert.ToInt16(transparency));
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// Like the other hatch sliders, it writes only while HatchNet.NeedSetValue is set, then
        /// hands focus back to the drawing view. The angle is passed through as a double without
        /// rounding.
        /// </summary>
        private void hatchPatternAngleSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ZwRibbonControls.CuiRibbon.HatchNet.NeedSetValue)
            {
                return;
            }
            double angle = e.NewValue;
            ZwRibbonControls.CuiRibbon.HatchNet.setHatchPatternAngle(angle);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        private void hatchUserAngleSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ZwRibbonControls.CuiRibbon.HatchNet.NeedSetValue)
            {
                return;
            }
            double angle = e.NewValue;
            ZwRibbonControls.CuiRibbon.HatchNet.setHatchUserAngle(angle);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        private void hatchGradientAngleSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ZwRibbonControls.CuiRibbon.HatchNet.NeedSetValue)
            {
                return;
            }
            double angle = e.NewValue;
            ZwRibbonControls.CuiRibbon.HatchNet.setHatchGradientAngle(angle);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        private void hatchGradientTintSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (!ZwRibbonControls.CuiRibbon.HatchNet.NeedSetValue)
            {
                return;
            }
            double tint = e.NewValue;
            ZwRibbonControls.CuiRibbon.HatchNet.setHatchGradientTint(tint);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }
    }
}
