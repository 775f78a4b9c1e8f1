/*
 * Event handlers that tie ribbon controls to drawing system variables and commands. The
 * MessageProcudureEvent handlers react to ZwWpfMessage types by filling combo boxes, labels,
 * spinners and text boxes from system variables or from the message's wParam. The selection,
 * click, key and focus handlers write user changes back through SetSysVarValue, command strings,
 * color dialogs or AssocArray property setters. When a message handler moves a control's value
 * itself, it first sets a guard (CanSendMsg false, or strTag or Tag set to the handler's name), so
 * the matching change handler returns without writing the value back. Several writes run inside a
 * DocumentLock on the active document.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.Runtime;
using System.Windows.Media;
using ZwRibbonBase;
using static RaltaRen.RibbonMenuControlFactory;
using System.Windows.Documents;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonControls;
using ZwRibbonSupport;
using System.Windows.Input;
using RalreLix;
using System.Collections.Generic;
using Application = EvnoTec.ZaldeLix.ApplicationServices.Application;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Passes the chosen string to Utilities.SetCurrentVisibilityState only when the sender is
        /// a ZwComboBox4MtextAutoHeight whose CanSendMsg flag is on. With the flag off, a selection
        /// made while the list is being refilled is not written back. Items that are not strings
        /// are ignored.
        /// </summary>
        private void visibilityStateCb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox4MtextAutoHeight zwComboBox4MtextAutoHeight = sender as ZwComboBox4MtextAutoHeight;
            if (zwComboBox4MtextAutoHeight == null || zwComboBox4MtextAutoHeight.SelectedItem == null || zwComboBox4MtextAutoHeight.CanSendMsg == false)
            {
                return;
            }
            string selectedStr = zwComboBox4MtextAutoHeight.SelectedItem as string;
            if (selectedStr == null)
            {
                return;
            }
            Utilities.SetCurrentVisibilityState(selectedStr);
        }

        /// <summary>
        /// Handles two message types. MSG_COLLECT_DATA rebuilds the workspace list from the
        /// displayed WorkspaceConfig entries of the tagged toolbar item's Database and selects the
        /// entry matching WSCURRENT. MSG_CHECK_EDITOR enables or disables the combo box from
        /// BLOCKEDITOR. Other types return at once.
        /// </summary>
        private void Cmbws_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {

            ZwComboBoxWorkSpace zwComboBoxWorkSpace = sender as ZwComboBoxWorkSpace;
            switch (((ZwWpfMessage)(e.Data)).type)
            {
                case MsgType.MSG_COLLECT_DATA:
                    {
                        // CanSendMsg is turned off while Items and SelectedIndex are rebuilt, so
                        // Cmbws_SelectionChanged does not write WSCURRENT back. It stays off until
                        // the rebuild ends, and then is set back to the saved
                        // value. Every early return below restores the saved value as well.
                        bool bTmpCanSendMsg = zwComboBoxWorkSpace.CanSendMsg;
                        zwComboBoxWorkSpace.CanSendMsg = false;
                        zwComboBoxWorkSpace.Items.Clear();
                        // The combo box's Tag holds the ZwRibbonExpandComboBox, whose Data in turn
                        // holds the QuickAccessToolbarStandardItem; its Database supplies the
                        // workspace configurations. The list is already cleared before these
                        // checks, so any failed lookup here leaves an empty combo box.
                        ZwRibbonExpandComboBox expandCombo = zwComboBoxWorkSpace.Tag as ZwRibbonExpandComboBox;
                        if (expandCombo == null)
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        QuickAccessToolbarStandardItem quickAccessToolBarStdItem = expandCombo.Data as QuickAccessToolbarStandardItem;
                        if (quickAccessToolBarStdItem == null)
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        // WSCURRENT must be a non-empty string, because it is the name the rebuilt
                        // list is matched against. Otherwise the method returns with the cleared
                        // list and nothing selected.
                        object obj = ZwDocNet.GetSysVar("WSCURRENT");
                        if (obj == null || !(obj is string))
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        string currentWSName = obj as string;
                        if (string.IsNullOrEmpty(currentWSName))
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        // index keeps the position returned by Items.Add for the most recently
                        // added workspace. selectedIndex stays -1 until a name matches WSCURRENT.
                        int index = 0;
                        int selectedIndex = -1;
                        Database database = quickAccessToolBarStdItem.Database;
                        if (database == null || database.WorkspaceConfigs == null)
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        CuiObjectContainer wsConfigContain = database.WorkspaceConfigs as CuiObjectContainer;
                        if (wsConfigContain == null)
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        string name = null;
                        foreach (WorkspaceConfig wsConfig in wsConfigContain)
                        {
                            if (wsConfig == null)
                            {
                                continue;
                            }
                            name = wsConfig.WorkspaceName.AbcText;
                            if (string.IsNullOrEmpty(name))
                            {
                                continue;
                            }
                            // Only configs with Display set are added to the list. Null entries
                            // and configs without a name were already skipped above.
                            if (wsConfig.Display)
                            {
                                index = zwComboBoxWorkSpace.Items.Add(name);
                            }
                            // The match ignores case under the current culture, so a WSCURRENT of
                            // "drafting" matches a workspace named "Drafting".
                            if (string.Equals(name, currentWSName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                selectedIndex = index;
                            }
                        }
                        // When no name matched, the list stays filled but nothing is selected, and
                        // CanSendMsg gets its saved value back.
                        if (-1 == selectedIndex)
                        {
                            zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                            return;
                        }
                        // Setting SelectedIndex raises SelectionChanged while CanSendMsg is still
                        // false, so Cmbws_SelectionChanged returns without writing WSCURRENT. The
                        // flag is restored only after that.
                        zwComboBoxWorkSpace.SelectedIndex = selectedIndex;
                        zwComboBoxWorkSpace.CanSendMsg = bTmpCanSendMsg;
                        break;

                    }
                case MsgType.MSG_CHECK_EDITOR:
                    {
                        // Convert.ToInt32 on a null object returns 0, so a missing BLOCKEDITOR
                        // value enables the combo box. Only the value 1 disables it.
                        int nBlockEditor = Convert.ToInt32(ZwDocNet.GetSysVar("BLOCKEDITOR"));
                        if (nBlockEditor == 1)
                        {
                            zwComboBoxWorkSpace.IsEnabled = false;
                        }
                        else
                        {
                            zwComboBoxWorkSpace.IsEnabled = true;
                        }
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Writes the chosen workspace name to WSCURRENT when the selection changes. CanSendMsg is
        /// off while Cmbws_MessageProcudureEvent refills the list, so selections made during that
        /// rebuild are not sent back. Empty or non-string items are ignored.
        /// </summary>
        private void Cmbws_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBoxWorkSpace comboBox = sender as ZwComboBoxWorkSpace;
            if (!comboBox.CanSendMsg || comboBox.SelectedItem == null)
            {
                return;
            }
            string newOptionString = comboBox.SelectedItem as string;
            if (string.IsNullOrEmpty(newOptionString))
            {
                return;
            }
            ZwNetBase.SetSysVarValue("WSCURRENT", newOptionString);
        }

        /// <summary>
        /// Refreshes a compare label from a message. The label's Tag is a ZwWpfElement whose Data
        /// must be a RibbonControl, and its Id decides whether the label text changes. Drawing-info
        /// messages rebuild the tooltip and, for the matching name label, the text; MSG_DIFFTOTAL
        /// shows the difference total.
        /// </summary>
        private void LabelControl_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwWpfElement tagData = null;
            RibbonControl ribbonCtrl = null;
            ZwLabelControl labelCtrl = sender as ZwLabelControl;
            if ((labelCtrl != null) && (labelCtrl.Tag != null))
            {
                tagData = labelCtrl.Tag as ZwWpfElement;
            }
            if ((tagData != null) && (tagData.Data != null))
            {
                ribbonCtrl = tagData.Data as RibbonControl;
            }
            if (ribbonCtrl == null)
            {
                return;
            }

            switch (((ZwWpfMessage)(e.Data)).type)
            {
                case MsgType.MSG_COMMON_CLOUD:
                case MsgType.MSG_DIFF_COLOR:
                case MsgType.MSG_DIFF_LINETYPE:
                    {
                        // getFCmpDrawingInfo is called with true here, and the Id check below
                        // pairs this branch with the DWG1 name label. The list is read at indexes
                        // 0 to 3, so it must hold at least four strings: [0] is the tooltip title
                        // and the label text, and [1] to [3] follow three resource captions in the
                        // tooltip body.
                        List<string> strList = ZwNetBase.getFCmpDrawingInfo(true);
                        string title = strList[0];
                        // The body is three caption-and-value lines separated by blank lines:
                        // caption ID_RB4293 with [1], ID_RB4294 with [2] and ID_RB4295 with [3].
                        // There is no line break after the last value.
                        string detail = UiCreatorResUtil.GetString("ID_RB4293") + strList[1] + "\r\n";
                        detail += "\r\n";
                        detail += UiCreatorResUtil.GetString("ID_RB4294") + strList[2] + "\r\n";
                        detail += "\r\n";
                        detail += UiCreatorResUtil.GetString("ID_RB4295") + strList[3];
                        IWPFToolTip wpfToolTip = new ZwTooltip();
                        // The style is looked up by the key RibbonToolTipCustom in the second
                        // merged dictionary of the ribbon root control. If that key is absent, the
                        // ToolTip keeps its default style. The ZwTooltip holding Title and Text is
                        // set as the ToolTip's DataContext, not as its Content.
                        object onobj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
                        var tooltip = new System.Windows.Controls.ToolTip();
                        if (onobj != null)
                        {

                            tooltip.OverridesDefaultStyle = true;
                            tooltip.Style = onobj as System.Windows.Style;
                        }

                        wpfToolTip.Title = title;
                        wpfToolTip.Text = detail;
                        tooltip.MinWidth = 300;
                        tooltip.DataContext = wpfToolTip;
                        labelCtrl.ToolTip = tooltip;
                        // Every label receiving these messages gets the new tooltip. Only the DWG1
                        // name label, under either Id prefix and ignoring case, also shows the
                        // title as its text.
                        if ((string.Compare(ribbonCtrl.Id, "AcDWG1NameLabel", true) == 0) ||
                            (string.Compare(ribbonCtrl.Id, "ZwDWG1NameLabel", true) == 0))
                        {
                            labelCtrl.Text = strList[0];
                        }
                        break;
                    }
                case MsgType.MSG_DIFF_TEXTSTYLE:
                case MsgType.MSG_DIFF_DIM:
                case MsgType.MSG_DIFF_MLAYOUT:
                    {
                        // Same layout as the branch above, except the drawing info is fetched with
                        // false and the text is only applied to the DWG2 name label.
                        List<string> strList = ZwNetBase.getFCmpDrawingInfo(false);
                        string title = strList[0];
                        string detail = UiCreatorResUtil.GetString("ID_RB4293") + strList[1] + "\r\n";
                        detail += "\r\n";
                        detail += UiCreatorResUtil.GetString("ID_RB4294") + strList[2] + "\r\n";
                        detail += "\r\n";
                        detail += UiCreatorResUtil.GetString("ID_RB4295") + strList[3];
                        IWPFToolTip wpfToolTip = new ZwTooltip();
                        object onobj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
                        var tooltip = new System.Windows.Controls.ToolTip();
                        if (onobj != null)
                        {

                            tooltip.OverridesDefaultStyle = true;
                            tooltip.Style = onobj as System.Windows.Style;
                        }
                        wpfToolTip.Title = title;
                        wpfToolTip.Text = detail;
                        tooltip.MinWidth = 300;
                        tooltip.DataContext = wpfToolTip;
                        labelCtrl.ToolTip = tooltip;
                        if ((string.Compare(ribbonCtrl.Id, "AcDWG2NameLabel", true) == 0) ||
                            (string.Compare(ribbonCtrl.Id, "ZwDWG2NameLabel", true) == 0))
                        {
                            labelCtrl.Text = strList[0];
                        }
                        break;
                    }
                case MsgType.MSG_DIFFTOTAL:
                    {
                        // The label shows a slash and the total. For example, an FCMPDIFFTOTAL of
                        // 7 gives "/ 7", and a null value leaves just "/ ".
                        string strTotal = "/ ";
                        object objTotal = ZwDocNet.GetSysVar("FCMPDIFFTOTAL");
                        if (objTotal != null)
                        {
                            strTotal = strTotal + objTotal.ToString();

                        }
                        labelCtrl.Text = strTotal;
                        break;
                    }
                // Other message types leave the label's tooltip and text untouched.
                default:
                    return;

            }
        }

        /// <summary>
        /// Writes the combo box's SelectedIndex to FCMPRCSHAPE under a lock on the active document.
        /// When strTag holds the marker set by RCShape_MessageProcudureEvent, the selection came
        /// from a message and is not written back.
        /// </summary>
        private void RCShape_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ZwComboBox comboBox = sender as ZwComboBox;
            if (comboBox == null || comboBox.SelectedItem == null)
            {
                return;
            }
            if (string.Compare(comboBox.strTag, "RCShape_MessageProcudureEvent", true) == 0)
            {
                return;
            }

            using (DocumentLock doc = Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                ZwNetBase.SetSysVarValue("FCMPRCSHAPE", comboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// On MSG_RCSHAPE_SLEECTED, moves the selection to the index carried in msg.wParam. strTag
        /// is swapped to this handler's name around the SelectedIndex change so
        /// RCShape_SelectionChanged skips its write. The previous strTag value is restored
        /// afterwards, whatever it was.
        /// </summary>
        private void RCShape_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox comboBox = sender as ZwComboBox;
            if (comboBox == null)
            {
                return;
            }
            ZwWpfMessage msg = (ZwWpfMessage)(e.Data);
            MsgType type = msg.type;
            if (type == MsgType.MSG_RCSHAPE_SLEECTED)
            {
                string strTag = comboBox.strTag;
                comboBox.strTag = "RCShape_MessageProcudureEvent";
                // wParam is cast to Int16 and then widened to the int that SelectedIndex takes.
                comboBox.SelectedIndex = (Int16)msg.wParam;
                comboBox.strTag = strTag;
            }
        }

        /// <summary>
        /// On MSG_RCOFFSET_CHANGED, shows the offset from msg.wParam in the spinner. Tag is set to
        /// this handler's name while Value changes, so RCOffset_ValueChanged does not send the
        /// FCMPRCMARGIN command back. The previous Tag object is restored afterwards.
        /// </summary>
        private void RCOffset_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.NumericSpinnerControl offsetCtrl = sender as ZwRibbonControls.NumericSpinnerControl;
            if (offsetCtrl == null)
            {
                return;
            }
            ZwWpfMessage msg = (ZwWpfMessage)(e.Data);
            MsgType type = msg.type;
            if (type == MsgType.MSG_RCOFFSET_CHANGED)
            {
                object tag = offsetCtrl.Tag;
                offsetCtrl.Tag = "RCOffset_MessageProcudureEvent";
                offsetCtrl.Value = Convert.ToDouble((object)msg.wParam);
                // PreviousValue is kept as the invariant-culture text of the new Value, the same
                // format RCOffset_ValueChanged uses. For example, 2.5 becomes "2.5" even where the
                // current culture writes a decimal comma.
                offsetCtrl.PreviousValue = offsetCtrl.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                offsetCtrl.Tag = tag;
            }
        }

        /// <summary>
        /// Steps the spinner up by IncrementValue, then writes the new Value to FCMPRCMARGIN inside
        /// a lock on the active document. For example, a Value of 1.0 with an IncrementValue of 0.5
        /// becomes 1.5, and 1.5 is written.
        /// </summary>
        private void RCOffset_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.NumericSpinnerControl offsetCtrl = sender as ZwRibbonControls.NumericSpinnerControl;
            if (offsetCtrl == null)
            {
                return;
            }
            offsetCtrl.Value += offsetCtrl.IncrementValue;
            using (DocumentLock doc = Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                ZwNetBase.SetSysVarValue("FCMPRCMARGIN", offsetCtrl.Value);
            }
        }

        /// <summary>
        /// Mirror of the up arrow: Value minus IncrementValue is written to FCMPRCMARGIN under the
        /// document lock. For example, 1.5 with an increment of 0.5 gives 1.0.
        /// </summary>
        private void RCOffset_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonControls.NumericSpinnerControl offsetCtrl = sender as ZwRibbonControls.NumericSpinnerControl;
            if (offsetCtrl == null)
            {
                return;
            }
            offsetCtrl.Value -= offsetCtrl.IncrementValue;
            using (DocumentLock doc = Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                ZwNetBase.SetSysVarValue("FCMPRCMARGIN", offsetCtrl.Value);
            }
        }

        /// <summary>
        /// Sends a value change as a command line instead of setting FCMPRCMARGIN directly. A
        /// string Tag equal to RCOffset_MessageProcudureEvent, compared ignoring case, marks a
        /// change made by the message handler, and such changes are not sent.
        /// </summary>
        private void RCOffset_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ZwRibbonControls.NumericSpinnerControl offsetCtrl = sender as ZwRibbonControls.NumericSpinnerControl;
            if (offsetCtrl == null)
            {
                return;
            }
            if (offsetCtrl.Tag != null && offsetCtrl.Tag is string)
            {
                if (string.Compare(offsetCtrl.Tag.ToString(), "RCOffset_MessageProcudureEvent", true) == 0)
                {
                    return;
                }
            } 
            string val = offsetCtrl.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The leading ^C^C cancels any running command before FCMPRCMARGIN is sent with the
            // new value. The value is formatted with the invariant culture by ToString.
            ZwRibbonControls.CuiRibbon.wrapperObj.ExecuteCommand("^C^C_FCMPRCMARGIN " + val, -1);
        }

        /// <summary>
        /// Lets the user pick a compare color from a dialog for the clicked button. The button Id
        /// comes from the tag's RibbonControl or, failing that, its RibbonButton. It is matched
        /// ignoring case, under both prefixes, to FCMPCOLOR1, FCMPCOLOR2 or FCMPCOLORCOMMON.
        /// ZwCompareCloudColorButton uses the compare cloud color instead.
        /// </summary>
        private void color_BtnClick(object sender, RoutedEventArgs e)
        {
            ZwWpfElement tagData = null;
            RibbonControl ribbonCtrl = null;
            EvnoTec.Controls.ZwRibbon.RibbonButton ribbonBtn = sender as EvnoTec.Controls.ZwRibbon.RibbonButton;
            if ((ribbonBtn != null) && (ribbonBtn.Tag != null))
            {
                tagData = ribbonBtn.Tag as ZwWpfElement;
            }
            if ((tagData != null) && (tagData.Data != null))
            {
                ribbonCtrl = tagData.Data as RibbonControl;
            }
            // strId is taken from the RibbonControl when there is one. The RibbonButton lookup
            // below is only tried when that cast gave null.
            string strId = ribbonCtrl == null ? null : ribbonCtrl.Id;
            RibbonButton btn = null;
            if (ribbonCtrl == null)
            {
                btn = tagData.Data as RibbonButton;
                if (btn == null)
                {
                    return;
                }
                strId = btn.Id;
            }
            if (string.IsNullOrEmpty(strId))
            {
                return;
            }
            EvnoTec.ZaldeLix.Colors.Color zcColor = null;
            string sysVarName = null;
            if ((string.Compare(strId, "AcDWG1Color", true) == 0) ||
                (string.Compare(strId, "ZwDWG1Color", true) == 0))
            {
                sysVarName = "FCMPCOLOR1";
            }
            else if ((string.Compare(strId, "AcDWG2Color", true) == 0) ||
                (string.Compare(strId, "ZwDWG2Color", true) == 0))
            {
                sysVarName = "FCMPCOLOR2";
            }
            else if ((string.Compare(strId, "AcCommonColor", true) == 0) ||
                (string.Compare(strId, "ZwCommonColor", true) == 0))
            {
                sysVarName = "FCMPCOLORCOMMON";
            }
            // For an Id that matches none of the three pairs, sysVarName and zcColor both stay
            // null and no dialog opens, unless the Id is the cloud color button handled next.
            if (!string.IsNullOrEmpty(sysVarName))
            {
                zcColor = ZwNetBase.getZcCmColorFromSysVar(sysVarName);
            }
            EvnoTec.ZaldeLix.Colors.Color newZcCmColor=null;
            // The cloud color is read and stored through its own calls, not a system variable. The
            // current color seeds the dialog, and a non-null result is stored with
            // setCompareRevCloudZcCmColor. The button's large image is then redrawn with that
            // result and the button's current hover and pressed state. A null result changes
            // nothing.
            if (string.Compare(strId, "ZwCompareCloudColorButton", true) == 0)
            {
                zcColor = ZwNetBase.getCompareRevCloudZcCmColor();
                if (zcColor != null)
                {
                    newZcCmColor = ZwNetBase.GetColorFromColorDialog(zcColor, false);
                }
                if (newZcCmColor != null)
                {
                    ZwNetBase.setCompareRevCloudZcCmColor(newZcCmColor);
                }
                if (newZcCmColor != null)
                {
                    ribbonBtn.LargeImageSource = ZwNetBase.getBitmapLargeImage(newZcCmColor, ribbonBtn.IsMouseOver, ribbonBtn.IsPressed);
                }
                e.Handled = true;
                return;
            }
            // The dialog opens only when the variable yielded a color. The chosen color is written
            // back to the same variable it was read from.
            if (zcColor != null)
            {
                newZcCmColor = ZwNetBase.GetColorFromColorDialog(zcColor, false);
            }
            if (newZcCmColor != null)
            {
                ZwNetBase.setSysVarFromZcCmColor(sysVarName, newZcCmColor);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Marking a key handled keeps it from reaching the text box as input. NumPad digits pass
        /// with any modifier. Top-row digits pass unless the modifiers are exactly Shift, so Ctrl+5
        /// is allowed but Shift+5 is not. Return is blocked here, yet KeyUp is a separate event, so
        /// textBox_KeyUp still sees it.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only digit keys without Shift reach the text box, together with Backspace, Delete,
            // arrows and Tab for editing and navigation.
            if (e.Key == Key.Back || e.Key == Key.Delete || e.Key == Key.Left || e.Key == Key.Right ||
                e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Tab)
            {
                e.Handled = false;
                return;
            }
            if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
            {
                e.Handled = false;
                return;
            }
            if (e.Key >= Key.D0 && e.Key <= Key.D9)
            {
                if (e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
                {
                    e.Handled = false;
                    return;
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// On Return, parses the text as a whole number and writes it to FCMPDIFFINDEX under a lock
        /// on the active document. Text that does not parse, such as an empty box, writes nothing.
        /// There is no range check here; textBox_TextChanged rejects typed additions outside 0 to
        /// FCMPDIFFTOTAL.
        /// </summary>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    Int32 num = 0;
                    if (Int32.TryParse(textBox.Text, out num))
                    {
                        using (DocumentLock doc = Application.DocumentManager.MdiActiveDocument.LockDocument())
                        {
                            ZwNetBase.SetSysVarValue("FCMPDIFFINDEX", num);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects an insertion that would make the text anything other than a whole number from 0
        /// to FCMPDIFFTOTAL. Only the first TextChange is examined, and only when it added
        /// characters, so deletions are never checked.
        /// </summary>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextChange[] tcArray = new TextChange[e.Changes.Count];
            e.Changes.CopyTo(tcArray, 0);
            // changePos is the offset of the inserted text. It is used to cut exactly that text
            // back out and to put the caret there.
            int changePos = tcArray[0].Offset;

            if (tcArray[0].AddedLength > 0)
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    bool bNew = false;
                    Int32 index = 0, curIndex = 0, diffTotal = 0;
                    // diffTotal stays 0 when FCMPDIFFTOTAL is null or not a number, which leaves 0
                    // as the only accepted value.
                    object objTotal = ZwDocNet.GetSysVar("FCMPDIFFTOTAL");
                    if (objTotal != null)
                    {
                        Int32.TryParse(objTotal.ToString(), out diffTotal);
                    }
                    // Example: with an FCMPDIFFTOTAL of 12, typing 5 after "1" gives "15", which
                    // is above 12, so the "5" at offset 1 is removed. Typing 2 instead gives "12",
                    // which is kept.
                    if (Int32.TryParse(textBox.Text, out index) && index >= 0 && index <= diffTotal)
                    {
                        bNew = true;
                    }
                    if (!bNew)
                    {
                        // Setting Text here raises TextChanged again, which rechecks the new text.
                        // The text is then replaced by FCMPDIFFINDEX when that value is within 0
                        // to the total, or by "0" when it is not. If FCMPDIFFINDEX is null or not
                        // a number, the text with the insertion removed is kept.
                        textBox.Text = textBox.Text.Remove(changePos, tcArray[0].AddedLength);
                        textBox.Select(changePos, 0);
                        object objVal = ZwDocNet.GetSysVar("FCMPDIFFINDEX");
                        if (objVal != null && Int32.TryParse(objVal.ToString(), out curIndex))
                        {
                            if (curIndex >= 0 && curIndex <= diffTotal)
                            {
                                textBox.Text = objVal.ToString();
                            }
                            else
                            {
                                textBox.Text = "0";
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// When keyboard focus leaves the text box, text that is not a whole number from 0 to
        /// FCMPDIFFTOTAL, such as an empty box, is replaced. The replacement is FCMPDIFFINDEX if
        /// that is in range, or "0" otherwise. Valid text is left as typed and is not written to
        /// FCMPDIFFINDEX; only Return in textBox_KeyUp sends it.
        /// </summary>
        private void textBox_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)(e.NewValue) == false)
            {
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    bool bNew = false;
                    Int32 index = 0, curIndex = 0, diffTotal = 0;
                    object objTotal = ZwDocNet.GetSysVar("FCMPDIFFTOTAL");
                    if (objTotal != null)
                    {
                        Int32.TryParse(objTotal.ToString(), out diffTotal);
                    }
                    if (Int32.TryParse(textBox.Text, out index) && index >= 0 && index <= diffTotal)
                    {
                        bNew = true;
                    }
                    if (!bNew)
                    {
                        object objVal = ZwDocNet.GetSysVar("FCMPDIFFINDEX");
                        if (objVal != null && Int32.TryParse(objVal.ToString(), out curIndex))
                        {
                            if (curIndex >= 0 && curIndex <= diffTotal)
                            {
                                textBox.Text = objVal.ToString();
                            }
                            else
                            {
                                textBox.Text = "0";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback for ExecuteInApplicationContext. data is the path object read from a system
        /// variable in dwgOpen_BtnClick; it is turned into a string and opened.
        /// </summary>
        private void OpenDoc(object data)
        {
            Application.DocumentManager.Open((data).ToString(), false);
        }

        /// <summary>
        /// Opens a compared drawing from the path stored in FCMPFIRSTPATH or FCMPSECONDPATH. The
        /// variable is chosen by the button Id, under either prefix and ignoring case. Other Ids or
        /// a null path do nothing. The open runs through ExecuteInApplicationContext with OpenDoc
        /// rather than directly inside the click handler.
        /// </summary>
        private void dwgOpen_BtnClick(object sender, RoutedEventArgs e)
        {
            ZwWpfElement tagData = null;
            RibbonButton btn = null;
            EvnoTec.Controls.ZwRibbon.RibbonButton ribbonBtn = sender as EvnoTec.Controls.ZwRibbon.RibbonButton;
            if ((ribbonBtn != null) && (ribbonBtn.Tag != null))
            {
                tagData = ribbonBtn.Tag as ZwWpfElement;
            }
            if ((tagData != null) && (tagData.Data != null))
            {
                btn = tagData.Data as RibbonButton;
            }
            if (btn == null)
            {
                return;
            }
            string sysVarName = null;
            if ((string.Compare(btn.Id, "AcDWG1OpenButton", true) == 0) ||
                (string.Compare(btn.Id, "ZwDWG1OpenButton", true) == 0))
            {
                sysVarName = "FCMPFIRSTPATH";
            }
            else if ((string.Compare(btn.Id, "AcDWG2OpenButton", true) == 0) ||
                (string.Compare(btn.Id, "ZwDWG2OpenButton", true) == 0))
            {
                sysVarName = "FCMPSECONDPATH";
            }
            if (!string.IsNullOrEmpty(sysVarName))
            {
                object objFullPath = ZwDocNet.GetSysVar(sysVarName);
                if (objFullPath != null)
                {
                    ExecuteInApplicationContextCallback openDocCallback = new ExecuteInApplicationContextCallback(OpenDoc);
                    Application.DocumentManager.ExecuteInApplicationContext(openDocCallback, objFullPath);
                }
            }

        }

        /// <summary>
        /// Redraws the draw-order toggle button image for the hover state on each mouse move.
        /// ribbonToggleButton_MouseLeave redraws it again once the pointer leaves.
        /// </summary>
        private void ribbonTogBtnDrawOrder_MouseMove(object sender, MouseEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonToggleButton btn = sender as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
            if (btn != null)
            {
                btn.LargeImageSource = ZwNetBase.getBitmapImageForDrawOrder(btn.IsMouseOver);
            }

        }

        /// <summary>
        /// Redraws the cloud color button from the current cloud color and the button's hover and
        /// pressed state. The color is fetched on each move, so the image follows a color stored by
        /// color_BtnClick.
        /// </summary>
        private void ribbonBtnRevColor_MouseMove(object sender, MouseEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonButton btn = sender as EvnoTec.Controls.ZwRibbon.RibbonButton;
            if (btn != null)
            {
                EvnoTec.ZaldeLix.Colors.Color zcColor = ZwNetBase.getCompareRevCloudZcCmColor();
                btn.LargeImageSource = ZwNetBase.getBitmapLargeImage(zcColor, btn.IsMouseOver, btn.IsPressed);
            }
        }

        /// <summary>
        /// While the button holds mouse capture, the image flags depend on where the pointer is.
        /// Inside the bounds, the image is drawn with isMouseOver false and isPressed true;
        /// outside, with isMouseOver true and isPressed false. For example, on a button 32 wide, X
        /// 31.5 is inside and X 32 is outside.
        /// </summary>
        private void ribbonBtnRevColor_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonButton btn = sender as EvnoTec.Controls.ZwRibbon.RibbonButton;
            if (btn != null && btn.IsMouseCaptured)
            {
                Point ptCurMouse = Mouse.GetPosition(btn);
                bool isConsistent = false;
                if (ptCurMouse.X >= 0 &&
                   ptCurMouse.X < btn.ActualWidth &&
                   ptCurMouse.Y >= 0 &&
                   ptCurMouse.Y <= btn.ActualHeight)
                {
                    isConsistent = true;
                }
                EvnoTec.ZaldeLix.Colors.Color zcColor = ZwNetBase.getCompareRevCloudZcCmColor();
                btn.LargeImageSource = ZwNetBase.getBitmapLargeImage(zcColor, !isConsistent, isConsistent);
            }
        }

        /// <summary>
        /// On leave, the cloud color image is redrawn from the button's own IsMouseOver and
        /// IsPressed state.
        /// </summary>
        private void ribbonBtnRevColor_MouseLeave(object sender, MouseEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonButton btn = sender as EvnoTec.Controls.ZwRibbon.RibbonButton;
            if (btn != null)
            {
                EvnoTec.ZaldeLix.Colors.Color zcColor = ZwNetBase.getCompareRevCloudZcCmColor();
                btn.LargeImageSource = ZwNetBase.getBitmapLargeImage(zcColor, btn.IsMouseOver, btn.IsPressed);
            }
        }

        /// <summary>
        /// Redraws the cloud color image as pressed in the preview phase, before the button itself
        /// handles the press.
        /// </summary>
        private void ribbonBtnRevColor_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonButton btn = sender as EvnoTec.Controls.ZwRibbon.RibbonButton;
            if (btn != null)
            {
                EvnoTec.ZaldeLix.Colors.Color zcColor = ZwNetBase.getCompareRevCloudZcCmColor();
                btn.LargeImageSource = ZwNetBase.getBitmapLargeImage(zcColor, btn.IsMouseOver, true);
            }
        }

        /// <summary>
        /// Same redraw as ribbonTogBtnDrawOrder_MouseMove, run when the pointer leaves the toggle
        /// button.
        /// </summary>
        private void ribbonToggleButton_MouseLeave(object sender, MouseEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonToggleButton btn = sender as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
            if (btn != null)
            {
                btn.LargeImageSource = ZwNetBase.getBitmapImageForDrawOrder(btn.IsMouseOver);
            }
        }

        /// <summary>
        /// Returns true only for the DIVIDE and MEASURE path-array macro IDs, matched ignoring
        /// case. Null or empty input gives false.
        /// </summary>
        private bool IsPathArrayMethodButton(String strMenuMacroID)
        {
            if (string.IsNullOrEmpty(strMenuMacroID))
            {
                return false;
            }
            if ((string.Compare(strMenuMacroID, "ID_PATHARRAY_DIVIDE", true) == 0) ||
                (string.Compare(strMenuMacroID, "ID_PATHARRAY_MEASURE", true) == 0))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Handles a click on a menu item inside the AssocArray split button. The split button
        /// takes the item's tooltip fields and Tag. When the CUI RibbonSplitButton is synchronized
        /// with its current item, it also takes the item's label and image. Finally the item's
        /// macro ID sets the path array method.
        /// </summary>
        private void AssocArray_CommandButtonClick(object sender, RoutedEventArgs e)
        {
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton assocArraySplitBtn = null;
            EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem itemsCtrl = sender as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
            if (itemsCtrl != null)
            {
                assocArraySplitBtn = itemsCtrl.Parent as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
            }
            if (assocArraySplitBtn == null)
            {
                return;
            }
            IWPFElement wpfElement = null;
            // Two trees are walked. The WPF parent of the menu item gives the on-screen split
            // button. The Parent of the item's ZwWpfElement tag gives the CUI RibbonSplitButton,
            // whose settings decide what is synchronized.
            ZwWpfElement itemsCtrlTagData = ((sender as FrameworkElement).Tag as ZwWpfElement);
            if (itemsCtrlTagData != null)
            {
                wpfElement = itemsCtrlTagData.Parent;
            }
            if (wpfElement == null)
            {
                return;
            }
            RibbonSplitButton ribbonSplitBtn = wpfElement.Data as RibbonSplitButton;
            if (ribbonSplitBtn == null)
            {
                return;
            }
            assocArraySplitBtn.ToolTipTitle = itemsCtrl.ToolTipTitle;
            assocArraySplitBtn.ToolTipDescription = itemsCtrl.ToolTipDescription;
            assocArraySplitBtn.ToolTipFooterTitle = itemsCtrl.ToolTipFooterTitle;
            assocArraySplitBtn.ToolTipFooterDescription = itemsCtrl.ToolTipFooterDescription;
            assocArraySplitBtn.ToolTipFooterImageSource = itemsCtrl.ToolTipFooterImageSource;
            assocArraySplitBtn.Tag = itemsCtrl.Tag;

            ZwRibbonBase.ICommand iCommand = itemsCtrlTagData.Command;
            string strBehavior = assocArraySplitBtn.GetValue(ZwDependencyProperty.BehaviorProperty) as string;
            // Synchronization only happens for the three follow behaviors read from
            // BehaviorProperty. Other behaviors keep the button's label and image as they are.
            if (ribbonSplitBtn.IsSynchronizedWithCurrentItem)
            {
                if ((string.Compare(strBehavior, "DropDownFollow", true) == 0) ||
                    (string.Compare(strBehavior, "SplitFollow", true) == 0) ||
                    (string.Compare(strBehavior, "SplitFollowStaticText", true) == 0))
                {
                    // The label follows the item unless only large images are synchronized, the
                    // behavior keeps static text, or the button has no label. Carriage returns are
                    // stripped from the header, so "Path\r\nArray" becomes "Path\nArray".
                    if ((ribbonSplitBtn.SynchronizeOption != SynchronizeOption.LargeImage) &&
                        (string.Compare(strBehavior, "SplitFollowStaticText", true) != 0) &&
                        (assocArraySplitBtn.Label != null))
                    {
                        string newLabelString = (itemsCtrl.Header as string);
                        newLabelString = newLabelString.Replace("\r", "");
                        assocArraySplitBtn.Label = newLabelString;
                    }

                    // The image follows the item unless only static text is synchronized. A button
                    // already showing a large image gets the item's ImageSource. Otherwise, the
                    // small image is rebuilt from the item's SmallCommandImage in the CUI file
                    // that holds the item's CuiObject, and this step is skipped when no file name
                    // is found.
                    if (ribbonSplitBtn.SynchronizeOption != SynchronizeOption.StaticText)
                    {
                        if (assocArraySplitBtn.LargeImageSource != null)
                        {
                            assocArraySplitBtn.LargeImageSource = itemsCtrl.ImageSource;
                        }
                        else
                        {
                            string strCuiFileName = null;
                            CuiObject cuiObj = null;
                            if (itemsCtrlTagData.Data != null)
                            {
                                cuiObj = itemsCtrlTagData.Data as CuiObject;
                            }
                            if (cuiObj != null)
                            {
                                strCuiFileName = GetCuiFileNameByObj(cuiObj);
                            }

                            if (!string.IsNullOrEmpty(strCuiFileName))
                            {
                                assocArraySplitBtn.SmallImageSource = GetImageSource(cuiObj.Database, strCuiFileName, iCommand.SmallCommandImage, false);
                            }
                        }
                    }
                }
            }
            RibbonCommandButton cmdButton = null;
            if (itemsCtrlTagData.Data != null)
            {
                cmdButton = itemsCtrlTagData.Data as RibbonCommandButton;
            }
            // Only a RibbonCommandButton with the DIVIDE or MEASURE macro ID changes
            // ZwPathArrayMethod: DIVIDE sets it to false and MEASURE to true. These are the same
            // IDs IsPathArrayMethodButton accepts. Other items only update the split button's
            // look.
            if (cmdButton != null)
            {
                if (string.Compare(cmdButton.MenuMacroID, "ID_PATHARRAY_DIVIDE", true) == 0)
                {
                    SetAssocArrayObjPropertity("ZwPathArrayMethod", false);
                }
                else if (string.Compare(cmdButton.MenuMacroID, "ID_PATHARRAY_MEASURE", true) == 0)
                {
                    SetAssocArrayObjPropertity("ZwPathArrayMethod", true);
                }
            }
            e.Handled = true;
        }
        /// <summary>
        /// Refreshes an array text box through AssocArray_UpdateTextBox for the four path array
        /// messages. All other messages are ignored.
        /// </summary>
        private void AssocArray_TextBoxMessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwTextBoxControl txtCtrl = sender as ZwTextBoxControl;
            ZwWpfMessage msg = (ZwWpfMessage)(e.Data);
            MsgType type = msg.type;
            if (type == MsgType.MSG_RPATHARY_SPECIFY ||
                type == MsgType.MSG_PARRAYCVN_DIVIDEBY ||
                type == MsgType.MSG_PARRAYCVN_MEASURE ||
                type == MsgType.MSG_PARRAYCVN_ARCLENGTH)
            {
                AssocArray_UpdateTextBox(txtCtrl);
            }
        }
        /// <summary>
        /// Return commits the text box value through AssocArray_SetObjPropertity. Other keys only
        /// edit the text.
        /// </summary>
        private void AssocArray_TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                AssocArray_SetObjPropertity(sender);
            }
        }
        /// <summary>
        /// Losing keyboard focus commits the value the same way as Return, so a value typed and
        /// then left by clicking elsewhere is applied too.
        /// </summary>
        private void AssocArray_TextBoxIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)(e.NewValue) == false)
            {
                AssocArray_SetObjPropertity(sender);
            }
        }
    }
}
