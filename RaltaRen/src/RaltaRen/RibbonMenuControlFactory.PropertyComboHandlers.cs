/*
 * Handlers for the ribbon's property combo boxes: colour, transparency, lineweight, linetype, text
 * style, font size and dimension style. Each message procedure reacts to a MsgType notification by
 * rebuilding or reselecting its items from the matching *Net helper, and each SelectionChanged
 * handler writes the user's choice back. Every *Net helper has a NeedSetValue flag that is cleared
 * around code-driven SelectedIndex changes, so those changes are not written back as user edits.
 * Linetype and text style lists hold only the current entry until the drop-down opens, are filled
 * in full while open, and shrink back on close; item bitmaps are released before their items are
 * discarded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
using ZwRibbonBase;
using ZwRibbonSupport;
using ZwRibbonControls;
using CuiRibbon = ZwRibbonControls.CuiRibbon;
using EvnoTec.ZaldeLix.Internal;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Hands keyboard focus back to the drawing view once the colour list closes; the other
        /// DropDownClosed handlers below do the same first.
        /// </summary>
        private void color_DropDownClosed(object sender, EventArgs e)
        {
            Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// Compares szUcsName, ignoring case, with three resource strings. The first two pick the
        /// ByLayer or ByBlock method, and the third sets alpha to 255. When none matches, a
        /// default-constructed Transparency is still passed to SetTransparency.
        /// </summary>
        private void updateTransparencyInfo(UCSInfo transInfo)
        {
            Transparency transparency = new Transparency();
            if (string.Compare(transInfo.szUcsName, UiCreatorResUtil.GetString("ID_RB4303"), true) == 0)
            {
                transparency.SetMethod(TransparencyMethod.ByLayer);
            }
            else if (string.Compare(transInfo.szUcsName, UiCreatorResUtil.GetString("ID_RB4304"), true) == 0)
            {
                transparency.SetMethod(TransparencyMethod.ByBlock);
            }
            else if (string.Compare(transInfo.szUcsName, UiCreatorResUtil.GetString("ID_RB4305"), true) == 0)
            {
                transparency.SetAlpha(255);
            }
            TransparencyNet.SetTransparency(transparency);
        }

        /// <summary>
        /// Hands the colour-dialog result to ColorNet to apply; the combo's own items are not
        /// touched here.
        /// </summary>
        private void color_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ColorNet.SetColorFromColorDialog();            
        }

        private void color_DropDownOpened(object sender, EventArgs e)
        {
            
        }        

        /// <summary>
        /// Keeps the lineweight list and its selection in step with the drawing. Whenever it
        /// touches positions 0 and 2 it expects at least three items: position 0 gets the ByLayer
        /// bitmap and position 2 the default bitmap. Each of these items is removed and reinserted
        /// so that the collection raises a change and the new bitmap is shown.
        /// </summary>
        private void lineweight_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4LineWeight cb = sender as ZwComboBox4LineWeight;
            MsgType msgType = ((ZwWpfMessage)e.Data).type;
            switch (msgType)
            {
                case MsgType.OnInitializeFrame:
                case MsgType.OnCbLineWeightNew:
                    // Fills the list only the first time; later new-frame messages reuse the
                    // existing items and only refresh the bitmaps and selection.
                    if(cb.Items.Count <= 0)
                    {
                        foreach(LineWeightInfo  lwInfo in LineWeightNet.GetAllLineWeights())
                        {
                            cb.Items.Add(lwInfo);
                        }
                    }
                    if(cb.Items.Count > 0)
                    {
                        // The old bitmap of the first item is released before a new handle is
                        // assigned, so each refresh replaces the handle rather than stacking a
                        // second one on the item.
                        int lw = LineWeightNet.GetDisplayLineWeight();
                        LineWeightInfo firstCbItem = cb.Items[0] as LineWeightInfo;
                        LineWeightNet.ReleaseBitmap(firstCbItem);
                        firstCbItem.hBitmap = LineWeightNet.GetByLayerLWBitmap();
                        cb.Items.RemoveAt(0);
                        cb.Items.Insert(0, firstCbItem);
                        // Index stays -1, which clears the selection, when the display value is -4
                        // or matches no LWValue. For example, a display value equal to the LWValue
                        // of the item at position 5 yields index 5.
                        int index = -1;
                        if(lw != -4)
                        {
                            foreach(LineWeightInfo lwinfo in cb.Items)
                            {
                                if(lwinfo.LWValue == lw)
                                {
                                    index = cb.Items.IndexOf(lwinfo);
                                    break;
                                }
                            }
                        }
                        // Position 2 must exist here; its bitmap is swapped for the
                        // default-lineweight bitmap in the same release, assign and reinsert way
                        // as position 0.
                        LineWeightInfo thirdCbItem = cb.Items[2] as LineWeightInfo;
                        LineWeightNet.ReleaseBitmap(thirdCbItem);
                        thirdCbItem.hBitmap = LineWeightNet.GetDefaultLWBitmap();
                        cb.Items.RemoveAt(2);
                        cb.Items.Insert(2, thirdCbItem);
                        // With NeedSetValue false, lineweight_SelectionChanged skips
                        // SetLineWeight, so reselecting the current value does not write it back
                        // to the drawing.
                        LineWeightNet.NeedSetValue = false;
                        cb.SelectedIndex = index;
                        LineWeightNet.NeedSetValue = true;
                    }
                break;
                // Refreshes each item's display name in place through UpdateLWName. It then clears
                // and re-adds the same objects so the new names are shown, and restores the
                // earlier selected index; an empty list is left alone.
                case MsgType.On_FORMAT_LWEIGHT:
                    if(cb.Items.Count <= 0)
                    {
                        return;
                    }
                    int index1 = cb.SelectedIndex;
                    List<LineWeightInfo> infos = new List<LineWeightInfo>();
                    LineWeightInfo curItem;
                    foreach(Object o in cb.Items)
                    {
                        curItem = o as LineWeightInfo;
                        LineWeightNet.UpdateLWName(curItem);
                        infos.Add(curItem);
                    }
                    cb.Items.Clear();
                    foreach(LineWeightInfo lwInfo in infos)
                    {
                        cb.Items.Add(lwInfo);
                    }
                    LineWeightNet.NeedSetValue = false;
                    cb.SelectedIndex = index1;
                    LineWeightNet.NeedSetValue = true;
                break;
                // On a document switch, a layer change or a lineweight change, only the first
                // item's bitmap and the selection are refreshed; position 2 is left as it was.
                case MsgType.OnDocumentActivated:
                case MsgType.On_SET_LAYER:
                case MsgType.OnCbLineWeight:
                    if (cb.Items.Count <= 0)
                        return;
                    int lw2 = LineWeightNet.GetDisplayLineWeight();
                    LineWeightInfo firstCbItem2 = cb.Items[0] as LineWeightInfo;
                    LineWeightNet.ReleaseBitmap(firstCbItem2);
                    firstCbItem2.hBitmap = LineWeightNet.GetByLayerLWBitmap();
                    cb.Items.RemoveAt(0);
                    cb.Items.Insert(0, firstCbItem2);
                    int index2 = -1;
                    if (lw2 != -4)
                    {
                        foreach (LineWeightInfo lwinfo in cb.Items)
                        {
                            if (lwinfo.LWValue == lw2)
                            {
                                index2 = cb.Items.IndexOf(lwinfo);
                                break;
                            }
                        }
                    }
                    LineWeightNet.NeedSetValue = false;
                    cb.SelectedIndex = index2;
                    LineWeightNet.NeedSetValue = true;
                break;
                // Sent by lineweight_DropDownOpened. It only redraws the default-lineweight bitmap
                // at position 2 and keeps the current selection.
                case MsgType.OnCbLineWeightOpened:
                    if (cb.Items.Count <= 0)
                        return;
                    int index3 = cb.SelectedIndex;
                    LineWeightInfo thirdCbItem3 = cb.Items[2] as LineWeightInfo;
                    LineWeightNet.ReleaseBitmap(thirdCbItem3);
                    thirdCbItem3.hBitmap = LineWeightNet.GetDefaultLWBitmap();
                    cb.Items.RemoveAt(2);
                    cb.Items.Insert(2, thirdCbItem3);
                    LineWeightNet.NeedSetValue = false;
                    cb.SelectedIndex = index3;
                    LineWeightNet.NeedSetValue = true;
                break;
                // Full rebuild, done only when the list is already populated. Every old bitmap is
                // released, all lineweights are reloaded, and then the same first-item, selection
                // and third-item steps as the initial fill run.
                case MsgType.OnUpdateLineWeight:
                    if (cb.Items.Count > 0)
                    {
                        foreach (LineWeightInfo o in cb.Items)
                        {
                            LineWeightNet.ReleaseBitmap(o);
                        }
                        cb.Items.Clear();
                        foreach (LineWeightInfo lwItem in LineWeightNet.GetAllLineWeights())
                        {
                            cb.Items.Add(lwItem);
                        }
                        int lw1 = LineWeightNet.GetDisplayLineWeight();
                        LineWeightInfo curItem1 = cb.Items[0] as LineWeightInfo;
                        LineWeightNet.ReleaseBitmap(curItem1);
                        curItem1.hBitmap = LineWeightNet.GetByLayerLWBitmap();
                        cb.Items.RemoveAt(0);
                        cb.Items.Insert(0, curItem1);
                        int index4 = -1;
                        if (lw1 != -4)
                        {
                            foreach (LineWeightInfo lwinfo in cb.Items)
                            {
                                if (lwinfo.LWValue == lw1)
                                {
                                    index4 = cb.Items.IndexOf(lwinfo);
                                    break;
                                }
                            }
                        }
                        LineWeightInfo thirdCbItem1 = cb.Items[2] as LineWeightInfo;
                        LineWeightNet.ReleaseBitmap(thirdCbItem1);
                        thirdCbItem1.hBitmap = LineWeightNet.GetDefaultLWBitmap();
                        cb.Items.RemoveAt(2);
                        cb.Items.Insert(2, thirdCbItem1);
                        LineWeightNet.NeedSetValue = false;
                        cb.SelectedIndex = index4;
                        LineWeightNet.NeedSetValue = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A null selection, as happens while items are cleared, is ignored. The chosen lineweight
        /// is applied only when the change came from the user, that is, when NeedSetValue is true.
        /// </summary>
        private void lineweight_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox4LineWeight cb = sender as ZwComboBox4LineWeight;
            if (cb.SelectedItem == null) 
                return;
            LineWeightInfo lwInfo = cb.SelectedItem as LineWeightInfo;
            if (LineWeightNet.NeedSetValue)
            {
                LineWeightNet.SetLineWeight(lwInfo);
            }
        }

        private void lineweight_DropDownClosed(object sender, EventArgs e)
        {
            Utils.SetFocusToDwgView();
        }

        private void lineweight_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwNetBase.ExecuteCommand("^C^C_LWEIGHT");
        }

        /// <summary>
        /// Releases the bitmap of every remaining item when the combo is torn down; the items
        /// themselves stay in the collection.
        /// </summary>
        private void lineweight_DestroyEvent(object sender, ZwWpfEventArgs e)
        {
            foreach(LineWeightInfo lwInfo in (sender as ZwComboBox4LineWeight).Items)
            {
                LineWeightNet.ReleaseBitmap(lwInfo);
            }
        }


        /// <summary>
        /// Broadcasts OnCbLineWeightOpened through the shared message centre rather than working on
        /// the combo directly; the OnCbLineWeightOpened case above does the refresh.
        /// </summary>
        private void lineweight_DropDownOpened(object sender, EventArgs e)
        {
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.OnCbLineWeightOpened, null, null);
        }
        /// <summary>
        /// While closed, the linetype combo holds only the current linetype. Both message groups
        /// release the item bitmaps, clear the list, add the display linetype and select it,
        /// without a write-back.
        /// </summary>
        private void linetype_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4LineType cb = sender as ZwComboBox4LineType;
            MsgType msgType = ((ZwWpfMessage)e.Data).type;
            switch (msgType)
            {
                case MsgType.OnInitializeFrame:
                case MsgType.OnCbLineTypeNew:
                    foreach (object o in cb.Items)
                    {
                        LineTypeInfo curItem = o as LineTypeInfo;
                        if (curItem == null) continue;
                        LineTypeNet.ReleaseBitmap(curItem);
                    }
                    cb.Items.Clear();
                    LineTypeInfo ltInfo = LineTypeNet.GetDisplayLineType();
                    // Add returns the new item's index, which is 0 after the Clear above; -1 is
                    // used when there is no display linetype, which clears the selection.
                    int ncnt = ltInfo == null ? -1 : cb.Items.Add(ltInfo);
                    LineTypeNet.NeedSetValue = false;
                    cb.SelectedIndex = ncnt;
                    LineTypeNet.NeedSetValue = true;
                    break;
                case MsgType.OnCbLineType:
                case MsgType.OnDocumentActivated:
                case MsgType.On_SET_LAYER:
                    foreach (object o in cb.Items)
                    {
                        LineTypeInfo ltItem = o as LineTypeInfo;
                        if (ltItem == null) continue;
                        LineTypeNet.ReleaseBitmap(ltItem);
                    }
                    cb.Items.Clear();
                    LineTypeInfo ltInfo3 = LineTypeNet.GetDisplayLineType();
                    int ncnt3 = ltInfo3 == null ? -1 : cb.Items.Add(ltInfo3);
                    LineTypeNet.NeedSetValue = false;
                    cb.SelectedIndex = ncnt3;
                    LineTypeNet.NeedSetValue = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the chosen linetype to the selected objects, but only for user-driven changes; a
        /// null selection is ignored.
        /// </summary>
        private void linetype_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox4LineType cb = sender as ZwComboBox4LineType;
            if (cb.SelectedItem == null) return;
            LineTypeInfo ltInfo = cb.SelectedItem as LineTypeInfo;
            if (LineTypeNet.NeedSetValue)
                LineTypeNet.SetLineTypeOfSelectedObjects(ltInfo);
        }

        /// <summary>
        /// Shrinks the list back to the single current linetype after the full list was shown. Here
        /// the helper's info list is released as a whole instead of each item's bitmap.
        /// </summary>
        private void linetype_DropDownClosed(object sender, EventArgs e)
        {
            Utils.SetFocusToDwgView();
            ZwComboBox4LineType cb = sender as ZwComboBox4LineType;
            cb.Items.Clear();
            LineTypeNet.ReleaseInfoList();
            LineTypeInfo ltInfo = LineTypeNet.GetDisplayLineType();
            int ncnt = ltInfo == null ? -1 : cb.Items.Add(ltInfo);
            LineTypeNet.NeedSetValue = false;
            cb.SelectedIndex = ncnt;
            LineTypeNet.NeedSetValue = true;
        }

        /// <summary>
        /// Builds the full, ordered linetype list on demand. If there is no current drawing it
        /// returns with the old items untouched.
        /// </summary>
        private void linetype_DropDownOpened(object sender, EventArgs e)
        {
            EvnoTec.ZaldeLix.DatabaseServices.Database db = ZwDocNet.CurDwg();
            if (db == null)
            {
                return;
            }
            ZwComboBox4LineType cb = sender as ZwComboBox4LineType;

            foreach (object o in cb.Items)
            {
                LineTypeInfo curItem = o as LineTypeInfo;
                if (curItem == null) continue;
                LineTypeNet.ReleaseBitmap(curItem);
            }
            cb.Items.Clear();
            List<LineTypeInfo> liList = LineTypeNet.GetAllLineTypesFromDb();
            // The items are already cleared at this point, so a null or empty result leaves the
            // combo with no items.
            if (liList == null || liList.Count <= 0)
            {
                return;
            }

            // ByLayer, ByBlock and Continuous are matched against the database's own linetype ids
            // and held aside so they can head the list regardless of sort order.
            LineTypeInfo byLayerItem = null, byBlockItem = null, continuousItem = null;
            foreach (LineTypeInfo item in liList)
            {
                // Entries whose ObjId is not an ObjectId are skipped, so the casts below cannot
                // fail.
                if (item == null || !(item.ObjId is ObjectId)) continue;
                if ((ObjectId)item.ObjId == db.ByLayerLinetype)
                    byLayerItem = item;
                else if ((ObjectId)item.ObjId == db.ByBlockLinetype)
                    byBlockItem = item;
                else if ((ObjectId)item.ObjId == db.ContinuousLinetype)
                    continuousItem = item;
                else
                {
                    // Inserts each remaining item by ToString order. With [B, D], C is inserted at
                    // 1 because B < C < D, A goes to 0, and E is added at the end. A name equal to
                    // an item after the first is never inserted, while one equal to the first item
                    // goes in at 0.
                    if (cb.Items.IsEmpty)
                    {
                        cb.Items.Add(item);
                        continue;
                    }
                    for (int i = 0; i < cb.Items.Count; i++)
                    {
                        if (item.ToString().CompareTo(cb.Items.GetItemAt(i).ToString()) > 0)
                        {
                            if (i == cb.Items.Count - 1)
                            {
                                cb.Items.Add(item);
                                break;
                            }
                            else
                            {
                                if (item.ToString().CompareTo(cb.Items.GetItemAt(i + 1).ToString()) < 0)
                                {
                                    cb.Items.Insert(i + 1, item);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                cb.Items.Insert(0, item);
                                break;
                            }
                        }
                    }
                }
            }

            // Each insert goes to position 0, so inserting Continuous, then ByBlock, then ByLayer
            // leaves the final order ByLayer, ByBlock, Continuous, followed by the sorted names.
            if (continuousItem != null)
                cb.Items.Insert(0, continuousItem);
            if (byBlockItem != null)
                cb.Items.Insert(0, byBlockItem);
            if (byLayerItem != null)
                cb.Items.Insert(0, byLayerItem);
            if (cb.Items.Count <= 0)
                return;
            // IndexOf gives -1 when the display linetype is not among the loaded items, which
            // leaves nothing selected.
            LineTypeInfo ltInfo = LineTypeNet.GetDisplayLineType();
            int ncnt = ltInfo == null ? -1 : cb.Items.IndexOf(ltInfo);
            LineTypeNet.NeedSetValue = false;
            cb.SelectedIndex = ncnt;
            LineTypeNet.NeedSetValue = true;
        }

        private void linetype_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwNetBase.ExecuteCommand("^C^C_LINETYPE");
        }

        /// <summary>
        /// Frees the helper's linetype info list when the combo is destroyed.
        /// </summary>
        private void cbLineType_DestroyEvent(object sender, ZwWpfEventArgs e)
        {
            LineTypeNet.ReleaseInfoList();
        }

        /// <summary>
        /// Same single-current-item pattern as linetype, for text styles. In addition the combo is
        /// disabled while ObjectWithNoTextSelected is true.
        /// </summary>
        private void textstyle_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4Font cb = sender as ZwComboBox4Font;
            MsgType msgType = ((ZwWpfMessage)e.Data).type;
            switch (msgType)
            {
                case MsgType.OnCbTextStyleNew:
                case MsgType.OnInitializeFrame:
                    foreach (object o in cb.Items)
                    {
                        FontMetaInfo curItem = o as FontMetaInfo;
                        if (curItem == null) continue;
                        TextStyleNet.ReleaseBitmap(curItem);
                    }
                    cb.Items.Clear();
                    FontMetaInfo metaInfo = TextStyleNet.GetDisplayTextStyle();
                    int ncnt = metaInfo == null ? -1 : cb.Items.Add(metaInfo);
                    TextStyleNet.NeedSetValue = false;
                    cb.SelectedIndex = ncnt;
                    TextStyleNet.NeedSetValue = true;
                    cb.IsEnabled = !TextStyleNet.ObjectWithNoTextSelected;
                    break;
                case MsgType.OnCbTextStyle:
                case MsgType.OnDocumentActivated:
                    foreach (object o in cb.Items)
                    {
                        FontMetaInfo curItem = o as FontMetaInfo;
                        if (curItem == null) continue;
                        TextStyleNet.ReleaseBitmap(curItem);
                    }
                    cb.Items.Clear();
                    FontMetaInfo metaInfo2 = TextStyleNet.GetDisplayTextStyle();
                    int ncnt2 = metaInfo2 == null ? -1 : cb.Items.Add(metaInfo2);
                    TextStyleNet.NeedSetValue = false;
                    cb.SelectedIndex = ncnt2;
                    TextStyleNet.NeedSetValue = true;
                    cb.IsEnabled = !TextStyleNet.ObjectWithNoTextSelected;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Shrinks the list back to the current style, then broadcasts OnDrawTextCleanup with an
        /// empty string argument.
        /// </summary>
        private void textstyle_DropDownClosed(object sender, EventArgs e)
        {
            Utils.SetFocusToDwgView();
            ZwComboBox4Font cb = sender as ZwComboBox4Font;
            cb.Items.Clear();
            TextStyleNet.ReleaseInfoList();
            FontMetaInfo metaInfo = TextStyleNet.GetDisplayTextStyle();
            int ncnt = metaInfo == null ? -1 : cb.Items.Add(metaInfo);
            TextStyleNet.NeedSetValue = false;
            cb.SelectedIndex = ncnt;
            TextStyleNet.NeedSetValue = true;
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.OnDrawTextCleanup, "", null);
        }

        /// <summary>
        /// Loads every text style sorted by sName. The text size manager is refreshed from the
        /// current drawing before the empty check, so it is updated even when no styles come back.
        /// </summary>
        private void textstyle_DropDownOpened(object sender, EventArgs e)
        {
            ZwComboBox4Font cb = sender as ZwComboBox4Font;
            cb.Items.Clear();
            List<FontMetaInfo> textStyleList = TextStyleNet.GetAllTextStylesFromDb();

            ZwTextStyleNet.textSizeManger.updateFromCurrentDb();
            if (textStyleList == null || textStyleList.Count <= 0)
            {
                return;
            }
            
            // The current style is chosen only when both the case-insensitive name and the
            // ObjectId match. A null display style or an empty name leaves index at -1.
            int index = -1;
            FontMetaInfo ctfi = TextStyleNet.GetDisplayTextStyle();
            string sCurName = ctfi == null ? string.Empty : ctfi.sName;
            ObjectId ctfiId = ObjectId.Null;
            if (ctfi != null && ctfi.ObjectId is ObjectId)
                ctfiId = (ObjectId)ctfi.ObjectId;
            var sortList = from v in textStyleList orderby v.sName select v;
            bool bGetCurIndex = false;
            foreach (var item in sortList)
            {
                if (item == null) continue;
                int addItemIndex = cb.Items.Add(item);
                // bGetCurIndex keeps the first match, so later entries with the same name and id
                // do not move the selection.
                if (!bGetCurIndex && !string.IsNullOrEmpty(sCurName) && string.Compare(sCurName, item.sName, true) == 0 &&
                    ctfiId != ObjectId.Null && ctfiId.Equals(item.ObjectId))
                {
                    index = addItemIndex;
                    bGetCurIndex = true;
                }
            }
            TextStyleNet.NeedSetValue = false;
            cb.SelectedIndex = index;
            TextStyleNet.NeedSetValue = true;
            cb.IsEnabled = !TextStyleNet.ObjectWithNoTextSelected;
        }

        /// <summary>
        /// With objects selected, the style is applied to them. Otherwise it becomes the default
        /// style, using the size the size manager stored for it, and OnCbTextSizeNew is sent so the
        /// font size combo shows that size. The ObjectId cast requires the selected item to carry
        /// an ObjectId.
        /// </summary>
        private void textstyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox4Font cb = sender as ZwComboBox4Font;
            if (cb.SelectedItem == null)
                return;
            FontMetaInfo ctfi = cb.SelectedItem as FontMetaInfo;
            if (TextStyleNet.NeedSetValue)
            {
                if (ZwDocNet.IsObjectSelected())
                    TextStyleNet.SetTextStyleIdOfSelectedObjects(ctfi.ObjectId);
                else
                {
                    double size = 0.0;
                    ZwTextStyleNet.textSizeManger.GetFontSize((ObjectId)ctfi.ObjectId, out size);
                    TextStyleNet.SetDefaultTextStyleId(ctfi.ObjectId, size);
                    ZwWpfHelp.m_MsgCenter.SendMessage(null, null, ZwRibbonBase.MsgType.OnCbTextSizeNew, null, null);
                }
            }
        }

        private void cbTextStyle_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwNetBase.ExecuteCommand("^C^C_STYLE");
        }

        private void cbTextStyle_DestroyEvent(object sender, ZwWpfEventArgs e)
        {
            LineTypeNet.ReleaseInfoList();
        }

        /// <summary>
        /// An empty search text does nothing; otherwise the text is passed straight to the ribbon
        /// wrapper's ExecuteCommand with code 61600.
        /// </summary>
        private void combo_FindTextClickEvent(object sender, ZwWpfEventArgs e)
        {
            string sText = (sender as ZwUCFindText).Text;
            if (string.IsNullOrEmpty(sText))
                return;

            CuiRibbon.wrapperObj.ExecuteCommand(sText, 61600);
        }

        /// <summary>
        /// The list keeps every display size it has been given: a new size string is appended and
        /// selected. SelectedIndex is set only when it differs. Programmatic changes here are not
        /// written back because fontsize_SelectionChanged is attached only while the drop-down is
        /// open.
        /// </summary>
        private void fontsize_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox cb = sender as ZwComboBox;
            MsgType msgType = ((ZwWpfMessage)e.Data).type;
            switch (msgType)
            {
                case MsgType.OnInitializeFrame:
                case MsgType.OnCbTextSizeNew:
                    string curItem = FontSizeNet.GetDisplayTextSize();
                    if (!cb.Items.Contains(curItem))
                        cb.Items.Add(curItem);
                    int index = cb.Items.IndexOf(curItem);
                    if (cb.SelectedIndex != index)
                        cb.SelectedIndex = index;
                    FontMetaInfo ctfi = TextStyleNet.GetDisplayTextStyle();
                    if (ctfi != null && ctfi.ObjectId is ObjectId)
                    {
                        if (!TextStyleNet.TextStyleList.Contains(ctfi))
                            TextStyleNet.ReleaseBitmap(ctfi);

                        ZwTextStyleNet.textSizeManger.UpdateFontSize((ObjectId)ctfi.ObjectId, Convert.ToDouble(curItem));
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Detaching the handler on close and attaching it on open means that only picks made in
        /// the open list reach FontSizeNet.
        /// </summary>
        private void fontsize_DropDownClosed(object sender, EventArgs e)
        {
            (sender as ZwComboBox).SelectionChanged -= new SelectionChangedEventHandler(fontsize_SelectionChanged);
            Utils.SetFocusToDwgView();
        }

        private void fontsize_DropDownOpened(object sender, EventArgs e)
        {
            (sender as ZwComboBox).SelectionChanged += new SelectionChangedEventHandler(fontsize_SelectionChanged);
        }

        /// <summary>
        /// A null selection becomes 0.0. The format keeps at most four decimals and drops trailing
        /// zeros: 2.123456 gives "2.1235", 12.50 gives "12.5" and 10.0 gives "10".
        /// </summary>
        private void fontsize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox cb = sender as ZwComboBox;
            double fontSize = cb.SelectedItem == null ? 0.0 : Convert.ToDouble(cb.SelectedItem);
            string sz = string.Format("{0:0.####}", fontSize);
            FontSizeNet.SetDisplayTextSize(sz);
        }

        /// <summary>
        /// Dimension styles use the same single-item pattern without bitmaps: clear, add the
        /// display style, select it without a write-back, and disable the combo while
        /// ObjectIsNotDimSelected is true.
        /// </summary>
        private void dimstyle_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox cb = sender as ZwComboBox;
            MsgType msgType = ((ZwWpfMessage)e.Data).type;
            switch (msgType)
            {
                case MsgType.OnInitializeFrame:
                case MsgType.OnCbDimStyleNew:
                    cb.Items.Clear();
                    DimStyleInfo dsInfo = DimStyleNet.GetDisplayDimStyle();
                    int ncnt = dsInfo == null ? -1 : cb.Items.Add(dsInfo);
                    DimStyleNet.NeedSetValue = false;
                    cb.SelectedIndex = ncnt;
                    DimStyleNet.NeedSetValue = true;
                    cb.IsEnabled = !DimStyleNet.ObjectIsNotDimSelected;
                    break;
                case MsgType.OnDocumentActivated:
                case MsgType.OnCbDimStyle:
                    cb.Items.Clear();
                    DimStyleInfo dsInfo3 = DimStyleNet.GetDisplayDimStyle();
                    int ncnt3 = dsInfo3 == null ? -1 : cb.Items.Add(dsInfo3);
                    DimStyleNet.NeedSetValue = false;
                    cb.SelectedIndex = ncnt3;
                    DimStyleNet.NeedSetValue = true;
                    cb.IsEnabled = !DimStyleNet.ObjectIsNotDimSelected;
                    break;
                default:
                    break;
            }
        }
    }
}
