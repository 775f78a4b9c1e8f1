/*
 * Links ribbon controls for hatch settings and point cloud display to the host's
 * CuiRibbon.HatchNet, LayerNet and PointCloudExNet objects, and supplies the images and commands
 * that IRibbonElementFactory asks for. User edits in spinners, combo boxes, sliders and toggle
 * buttons are written through those objects. Host messages such as ribbon init, document
 * activation and point cloud parameter changes refresh the same controls. Around each programmatic
 * refresh, the code clears the shared NeedSetValue flag on LayerNet or PointCloudExNet, so the
 * change handlers see it is false and skip writing the value back. The hatch layer combo holds
 * only the current layer until its drop-down opens, loads every layer while open, and drops back
 * to one item on close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using ZwRibbonBase;
using ZwRibbonControls;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        #region Hatch

        /// <summary>
        /// Sends a hatch spinner's new value to HatchNet. The ribbon id is found through the
        /// control's Tag and that Tag's Data, and the value is read from ctrl.Value rather than
        /// from the event args. Ids that match no case are ignored.
        /// </summary>
        private void hatchSpinner_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // A change whose original source is a ScrollBar is not a spinner edit, so it is marked
            // handled and dropped, as is any change made while HatchNet has NeedSetValue cleared.
            if (!CuiRibbon.HatchNet.NeedSetValue || e.OriginalSource is System.Windows.Controls.Primitives.ScrollBar)
            {
                e.Handled = true;
                return;
            }
            NumericSpinnerControl ctrl = sender as NumericSpinnerControl;

            RalreLix.ZwRibbonNumericSpinnerControl spinner = (ctrl as System.Windows.FrameworkElement).Tag as RalreLix.ZwRibbonNumericSpinnerControl;
            if (spinner == null)
            {
                return;
            }
            RibbonControl ribbonControl = spinner.Data as RibbonControl;
            if (ribbonControl == null)
            {
                return;
            }
            double value = ctrl.Value;
            switch (ribbonControl.Id)
            {
                // The Zw and Ac ids of each spinner share one setter, so either ribbon definition
                // drives the same hatch property.
                case ("ZwHatchScaleSpinner"):
                case ("AcHatchScaleSpinner"):
                    {
                        CuiRibbon.HatchNet.setHatchScale(value);
                        break;
                    }
                case ("ZwHatchSpaceSpinner"):
                case ("AcHatchSpaceSpinner"):
                    {
                        CuiRibbon.HatchNet.setHatchSpace(value);
                        break;
                    }
            }
        }

        private void hatchSpinner_KeyEnterEvent(object sender, ZwWpfEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the layer combo with a single item: the hatch's layer while a hatch is being
        /// created, otherwise the layer LayerNet displays. bInit marks the ribbon-init path, which
        /// also sets LayerNet.NeedUpdateContent.
        /// </summary>
        private void updateHatchLayerCombo(ZwComboBox4LayerBase layer, bool bInit = false)
        {
            if (layer == null)
            {
                return;
            }
            LayerInfo curLayerInfo = null;
            if (CuiRibbon.HatchNet.inCreating())
            {
                curLayerInfo = CuiRibbon.HatchNet.getCurLayerInfo();
            }
            else
            {
                curLayerInfo = LayerNet.GetDisplayLayerInfo();
            }
            if (curLayerInfo == null)
            {
                // NeedSetValue is cleared around every SelectedIndex write, so
                // hatchLayerCombo_SelectionChanged returns early instead of writing the layer
                // back.
                LayerNet.NeedSetValue = false;
                layer.SelectedIndex = -1;
                LayerNet.NeedSetValue = true;
                return;
            }
            int index = -1;
            if (bInit)
            {
                layer.Items.Clear();
                if (curLayerInfo != null)
                {
                    layer.Items.Add(curLayerInfo);
                }
                // curLayerInfo cannot be null at this point, so after Clear and one Add the index
                // is always 0.
                index = (curLayerInfo == null) ? -1 : layer.Items.IndexOf(curLayerInfo);
                LayerNet.NeedSetValue = false;
                layer.SelectedIndex = index;
                LayerNet.NeedSetValue = true;
                LayerNet.NeedUpdateContent = true;
            }
            else
            {
                // When the drop-down is open it holds the full layer list the user is browsing, so
                // a refresh here would replace that list with one item; the refresh is skipped.
                if (layer.IsDropDownOpen)
                {
                    return;
                }
                layer.Items.Clear();
                // Items.Add returns the position of the new item, which is 0 after Clear.
                index = (curLayerInfo == null) ? -1 : layer.Items.Add(curLayerInfo);
                LayerNet.NeedSetValue = false;
                layer.SelectedIndex = index;
                LayerNet.NeedSetValue = true;
            }
        }
        /// <summary>
        /// Handles host messages after ShouldProcessMessage accepts them. Ribbon init rebuilds with
        /// bInit true, document activation refreshes with bInit false, and other message types do
        /// nothing.
        /// </summary>
        private void hatchLayerCombo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;

            ZwComboBox4LayerBase layer = sender as ZwComboBox4LayerBase;
            switch (((ZwWpfMessage)e.Data).type)
            {
                case MsgType.Cyvovel_Ribbon_Init:
                    updateHatchLayerCombo(layer, true);
                    break;
                case MsgType.Cyvovel_Doc_Activate:
                    updateHatchLayerCombo(layer);
                    break;
            }

        }
        /// <summary>
        /// Applies the layer picked by the user: to the hatch while one is being created, otherwise
        /// as the current layer. If the setter returns false, the combo is reset to the layer
        /// LayerNet displays.
        /// </summary>
        private void hatchLayerCombo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ZwComboBox4LayerBase layer = sender as ZwComboBox4LayerBase;
            if (layer.SelectedItem == null)
            {
                return;
            }
            LayerInfo info = layer.SelectedItem as LayerInfo;
            // NeedSetValue is false while code sets the selection itself, so this skips those
            // changes and acts only on user picks.
            if (info == null || !LayerNet.NeedSetValue)
            {
                return;
            }
            bool bSet = false;

            if (CuiRibbon.HatchNet.inCreating())
            {
                bSet = CuiRibbon.HatchNet.setHatchLayer(info);
            }
            else
            {
                bSet = LayerNet.SetLayer(info);
            }
            // The flag is cleared before the combo is rebuilt so that the reset selection does not
            // call the setter again.
            if (!bSet)
            {
                LayerNet.NeedSetValue = false;
                LayerInfo cur = LayerNet.GetDisplayLayerInfo();
                layer.Items.Clear();
                int index = (cur == null) ? -1 : layer.Items.Add(cur);
                layer.SelectedIndex = index;
                LayerNet.NeedSetValue = true;
            }
        }

        /// <summary>
        /// Fills the drop-down with every layer from the database and selects the current one.
        /// While a hatch is being created, the entry from getLayerInfoUseCur is put first and the
        /// hatch's own layer is the one selected.
        /// </summary>
        private void hatchLayerCombo_DropDownOpened(object sender, EventArgs e)
        {
            ZwComboBox4LayerBase layer = sender as ZwComboBox4LayerBase;
            layer.Items.Clear();
            List<LayerInfo> layers = LayerNet.GetAllLayersFromDb();
            // When the database gives no layers, the combo is left empty;
            // hatchLayerCombo_DropDownClosed puts the current layer back.
            if (layers == null || layers.Count <= 0)
            {
                return;
            }
            LayerInfo cur = null;
            if (CuiRibbon.HatchNet.inCreating())
            {
                LayerInfo pseudol = CuiRibbon.HatchNet.getLayerInfoUseCur();
                layers.Insert(0, pseudol);
                cur = CuiRibbon.HatchNet.getCurLayerInfo();
            }
            else
            {
                cur = LayerNet.GetDisplayLayerInfo();
            }
            foreach (LayerInfo info in layers)
            {
                layer.Items.Add(info);
            }
            int count = layer.Items.Count;
            if (count <= 0)
            {
                return;
            }
            // Matching by LayerName finds the entry even when cur is a different LayerInfo
            // instance from the one in the list.
            int index = (cur == null) ? -1 : layer.GetItemIndexFromName(cur.LayerName);
            LayerNet.NeedSetValue = false;
            layer.SelectedIndex = index;
            LayerNet.NeedSetValue = true;
        }

        /// <summary>
        /// Collapses the combo back to the single current layer, chosen as in
        /// updateHatchLayerCombo. It then returns focus to the drawing view, which happens even
        /// when sender is not a layer combo.
        /// </summary>
        private void hatchLayerCombo_DropDownClosed(object sender, EventArgs e)
        {
            ZwComboBox4LayerBase layer = sender as ZwComboBox4LayerBase;
            if (layer != null && LayerNet != null)
            {
                LayerInfo cur = null;

                if (CuiRibbon.HatchNet.inCreating())
                {
                    cur = CuiRibbon.HatchNet.getCurLayerInfo();
                }
                else
                {
                    cur = LayerNet.GetDisplayLayerInfo();
                }
                layer.Items.Clear();
                int index = (cur == null) ? -1 : layer.Items.Add(cur);
                LayerNet.NeedSetValue = false;
                layer.SelectedIndex = index;
                LayerNet.NeedSetValue = true;
            }
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// The tooltip of the layer box: the name of the layer it shows, the hatch's layer while a
        /// hatch is being created.
        /// </summary>
        private string hatchLayerCombox_queryToolTip()
        {
            LayerInfo cur = CuiRibbon.HatchNet.inCreating() ? CuiRibbon.HatchNet.getCurLayerInfo() : LayerNet.GetDisplayLayerInfo();
            return (cur == null) ? null : cur.LayerName;
        }
        #endregion

        #region PointCloudEx
        /// <summary>
        /// Passes the toggle's ribbon id and its checked state to
        /// ProcessPointCloudExToggleButtonClick. IsChecked == true maps an indeterminate (null)
        /// state to false. The event is marked handled whenever the Tag resolves, even when no id
        /// is present.
        /// </summary>
        private void PointCloudEx_ToggleButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            RalreLix.ZwWpfElement wpfElement = (sender as System.Windows.FrameworkElement).Tag as RalreLix.ZwWpfElement;
            if (wpfElement == null)
            {
                return;
            }
            var ribbonToggleButton = wpfElement.Data as RibbonToggleButton;
            if ((ribbonToggleButton != null) && ((!string.IsNullOrEmpty(ribbonToggleButton.Id))))
            {
                var mytoggle = wpfElement.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
                if (mytoggle != null)
                    ProcessPointCloudExToggleButtonClick(ribbonToggleButton.Id, mytoggle.IsChecked == true);
            }
            e.Handled = true;
        }
        /// <summary>
        /// Loads the current LOD, point size or transparency into the slider with
        /// PointCloudExNet.NeedSetValue cleared. Ids that match no case fall through to the write
        /// at the end with the default value 0.0.
        /// </summary>
        private void updatePointCloudExSlider(ZwRibbonBase.IWPFElement ribbonWpf)
        {
            RibbonControl ribbonControl = ribbonWpf.Data as RibbonControl;
            if (ribbonControl == null)
            {
                return;
            }
            ZwRibbonControls.ZwSliderControl pSliderControl = ribbonWpf.FrameworkElm as ZwRibbonControls.ZwSliderControl;
            if (pSliderControl == null)
            {
                return;
            }

            double value = 0.0;
            switch (ribbonControl.Id)
            {
                case ("ZwPointCloudLODSlider"):
                    value = CuiRibbon.PointCloudExNet.getPointCloudLOD();
                    break;
                case ("ZwPointCloudPointSizeSlider"):
                    value = CuiRibbon.PointCloudExNet.getPointCloudPointSize();
                    break;
                case ("ZwPointCloudTransparencySlider"):
                    {
                        int transValue = -1;
                        // The status returned here chooses the slider value. Status 0, 2 or 4
                        // keeps transValue; -1 shows 0 plus an alert text; -2 or 3 leave the
                        // switch; any other status shows 0.
                        int transStatus = CuiRibbon.PointCloudExNet.getTransparencyInfo(out transValue);
                        // break leaves the switch, so the common write after it sets the slider to
                        // value, which is still 0.0.
                        if ((-2 == transStatus) || (3 == transStatus))
                        {
                            break;
                        }
                        bool bAlart = false;
                        if (-1 == transStatus)
                        {
                            transValue = 0;

                            bAlart = true;
                        }
                        else if ((4 != transStatus) && (2 != transStatus) && (0 != transStatus))
                        {
                            // For example, status 1 reaches this branch and the slider shows 0
                            // whatever value was returned.
                            transValue = 0;
                        }
                        // The write happens when the value differs, and always when it is 0. The
                        // flag stops pointCloudExSlider_ValueChanged from sending the value back.
                        if (pSliderControl.m_slider.Value != transValue || transValue == 0)
                        {
                            CuiRibbon.PointCloudExNet.NeedSetValue = false;
                            pSliderControl.m_slider.Value = transValue;
                            CuiRibbon.PointCloudExNet.NeedSetValue = true;
                        }

                        // The slider is already at 0 from the step above. The text box then shows
                        // the resource string in place of a number.
                        if (bAlart)
                        {
                            string alertText = UiCreatorResUtil.GetString("ID_RB4310");
                            pSliderControl.m_slider.Value = 0.0;
                            pSliderControl.m_TextBox.Text = alertText;
                        }
                        // Returning here skips the common write after the switch, which would
                        // otherwise set the slider to 0.0 again.
                        return;
                    }
                default:
                    break;
            }

            CuiRibbon.PointCloudExNet.NeedSetValue = false;
            pSliderControl.m_slider.Value = value;
            CuiRibbon.PointCloudExNet.NeedSetValue = true;
        }
        /// <summary>
        /// Refreshes the slider when point cloud parameters change. The control's Tag leads to the
        /// ribbon slider that updatePointCloudExSlider reads, and other message types are ignored.
        /// </summary>
        private void pointCloudExSlider_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            RalreLix.ZwRibbonSlider slider = (sender as ZwRibbonControls.ZwSliderControl).Tag as RalreLix.ZwRibbonSlider;
            if (slider == null)
            {
                return;
            }
            RibbonControl ribbonControl = slider.Data as RibbonControl;
            if (ribbonControl == null)
            {
                return;
            }

            MsgType msgType = ((ZwWpfMessage)e.Data).type;
            switch (msgType)
            {
                case (MsgType.Cyvovel_PointCloudEx_Param_Changed):
                    {
                        updatePointCloudExSlider(slider);
                        break;
                    }
            }
        }
        /// <summary>
        /// Sends a user's slider move to PointCloudExNet, then moves focus to the drawing view and
        /// calls SynchCyvovelDisplay; these last two calls run for any id.
        /// </summary>
        private void pointCloudExSlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (!CuiRibbon.PointCloudExNet.NeedSetValue)
            {
                e.Handled = true;
                return;
            }
            double value = e.NewValue;
            // The event comes from an inner element. Its parent's parent is the ZwSliderControl
            // whose Tag holds the ribbon slider.
            if (!(sender is System.Windows.FrameworkElement ctrl))
            {
                return;
            }
            if (!(ctrl.Parent is System.Windows.FrameworkElement pctrl))
            {
                return;
            }
            var slider1 = pctrl.Parent as ZwRibbonControls.ZwSliderControl;
            if (slider1 == null)
            {
                return;
            }
            RalreLix.ZwRibbonSlider slider = (slider1 as System.Windows.FrameworkElement).Tag as RalreLix.ZwRibbonSlider;
            if (slider == null)
            {
                return;
            }
            RibbonControl ribbonControl = slider.Data as RibbonControl;
            if (ribbonControl == null)
            {
                return;
            }
            switch (ribbonControl.Id)
            {
                case ("ZwPointCloudLODSlider"):
                    // Adding 0.5 and then truncating rounds to the nearest integer for
                    // non-negative values: 3.6 gives 4 and 3.4 gives 3.
                    CuiRibbon.PointCloudExNet.setPointCloudLOD((int)(value + 0.5));
                    break;
                case ("ZwPointCloudPointSizeSlider"):
                    CuiRibbon.PointCloudExNet.setPointCloudPointSize((int)(value + 0.5));
                    break;
                case ("ZwPointCloudTransparencySlider"):
                    value = e.NewValue;
                    // Convert.ToInt16 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4. This
                    // differs from the +0.5 rounding used above.
                    CuiRibbon.PointCloudExNet.setTransparency(2, Convert.ToInt16(value));
                    break;
            }
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
            EvnoTec.ZaldeLix.Internal.Utils.SynchCyvovelDisplay();
        }

        /// <summary>
        /// Refills the crop state combo from PointCloudExNet, selects the current state and sets
        /// whether the combo and its two buttons are enabled. When the list is null the items are
        /// left as they are, but enabling is still updated.
        /// </summary>
        private void updatePointCloudExCropStateCombo(ZwComboBox4PointCloudExCropState cbPointCloudExCropState, bool bInit = false)
        {
            if (cbPointCloudExCropState == null)
            {
                return;
            }

            List<ZwPointCloudExCropInfo> cropStateInfoList = CuiRibbon.PointCloudExNet.getCropStateInfoList();
            bool pointCloudCropped = CuiRibbon.PointCloudExNet.findCurrentCrop();
            bool btn1Enabled = true;
            bool btn2Enabled = true;
            if (null != cropStateInfoList)
            {
                //更新信息
                cbPointCloudExCropState.Items.Clear();
                // The value returned here is used as an index into the list. A value equal to the
                // list's count means a temporary state, and -1 means no crop state is selected.
                int nCurCropState = CuiRibbon.PointCloudExNet.getCurrentCropStateName();
                foreach (var item in cropStateInfoList)
                {
                    cbPointCloudExCropState.Items.Add(item);
                }
                // For example, with 3 states and index 3, the temporary entry is appended at
                // position 3 and becomes the selection.
                if (cropStateInfoList.Count == nCurCropState)
                {
                    //临时扣剪状态
                    ZwPointCloudExCropInfo tempInfo = new ZwPointCloudExCropInfo();
                    tempInfo.CropName = ZwRibbonSupport.SupportResourceUtil.GetString("ID_RB4411");
                    cbPointCloudExCropState.Items.Add(tempInfo);

                    // With an empty list and index 0, only the temporary entry exists. Button 2 is
                    // disabled, and the combo is disabled too unless findCurrentCrop reported a
                    // crop.
                    if (0 == nCurCropState)
                    {
                        btn2Enabled = false;
                        if (!pointCloudCropped)
                        {
                            btn1Enabled = false;
                        }
                    }
                }
                else if (-1 == nCurCropState)
                {
                    //增加无扣剪状态
                    ZwPointCloudExCropInfo info = new ZwPointCloudExCropInfo();
                    info.CropName = "";
                    cbPointCloudExCropState.Items.Add(info);
                    // Index 0 is the empty-name entry only when the list is empty; otherwise it is
                    // the first crop state.
                    nCurCropState = 0;
                }

                // Clearing the flag keeps pointCloudExCropStateCombo_SelectionChanged from sending
                // this selection back as a new current state.
                CuiRibbon.PointCloudExNet.NeedSetValue = false;
                cbPointCloudExCropState.SelectedIndex = nCurCropState;
                CuiRibbon.PointCloudExNet.NeedSetValue = true;
            }
            // The combo is enabled only when the implied selection holds exactly one object and
            // the empty-list case above has not disabled it.
            if ((ZwRibbonSupport.ZwDocNet.ImpliedSelection != null) && (1 == ZwRibbonSupport.ZwDocNet.ImpliedSelection.Count) && btn1Enabled == true)
            {
                cbPointCloudExCropState.IsEnabled = true;
            }
            else
            {
                cbPointCloudExCropState.IsEnabled = false;
            }
            // Button 1 follows the crop result directly, not btn1Enabled, so it can be enabled
            // while the combo is disabled.
            cbPointCloudExCropState.Btn1IsEnabled = pointCloudCropped;
            cbPointCloudExCropState.Btn2IsEnabled = btn2Enabled;
        }
        /// <summary>
        /// Rebuilds the crop state combo when point cloud parameters change; other message types
        /// are ignored.
        /// </summary>
        private void pointCloudExCropStateCombo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwComboBox4PointCloudExCropState ctrl = sender as ZwComboBox4PointCloudExCropState;
            MsgType type = ((ZwWpfMessage)e.Data).type;
            switch (type)
            {
                case (MsgType.Cyvovel_PointCloudEx_Param_Changed):
                    {
                        updatePointCloudExCropStateCombo(ctrl, false);
                        break;
                    }
            }
        }
        /// <summary>
        /// Gives keyboard focus back to the drawing view after the list closes.
        /// </summary>
        private void pointCloudExCropStateCombo_DropDownClosed(object sender, EventArgs e)
        {
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }
        private void pointCloudExCropStateCombo_DropDownOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Makes the picked entry the current crop state by name. The added temporary or empty-name
        /// entries pass their names too, which for the empty entry is "".
        /// </summary>
        private void pointCloudExCropStateCombo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!CuiRibbon.PointCloudExNet.NeedSetValue)
            {
                return;
            }
            ZwComboBox4PointCloudExCropState ctrl = sender as ZwComboBox4PointCloudExCropState;
            if ((ctrl == null) || (ctrl.SelectedItem == null))
            {
                return;
            }
            ZwPointCloudExCropInfo info = ctrl.SelectedItem as ZwPointCloudExCropInfo;
            if (info != null)
            {
                CuiRibbon.PointCloudExNet.setCurrentCropStateName(info.CropName);
            }
        }
        /// <summary>
        /// Hands the crop state macro with its _S option to ExecuteCommand; the crop manager
        /// handler below sends the same macro with _M.
        /// </summary>
        private void pointCloudExCropStateCombo_NewCropStateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonBase.ExecuteCmd.ExecuteCommand("^C^C_PointCloudCropState _S", null);
        }
        private void pointCloudExCropStateCombo_CropManagedEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonBase.ExecuteCmd.ExecuteCommand("^C^C_PointCloudCropState _M", null);
        }
        private void pointCloudExCropStateCombo_DestroyEvent(object sender, ZwWpfEventArgs e)
        {
        }
        #endregion

        #region Interface IRibbonElementFactory Method
        /// <summary>
        /// Large images are requested at 32×32 pixels and small ones at 16×16, and both are loaded
        /// from the given cuix file.
        /// </summary>
        public ImageSource GetImageSource(Database cuixDb, string strCuixFileName, string strImage, bool bLargeImage)
        {
            System.Drawing.Size size;
            if (bLargeImage)
            {
                size = new System.Drawing.Size(32, 32);
            }
            else
            {
                size = new System.Drawing.Size(16, 16);
            }
            return UiCreatorResUtil.GetImageFromFile(cuixDb, strCuixFileName, strImage, size);
        }

        /// <summary>
        /// Builds a ZwCommand from the first macro whose id matches sMenuMacroID, searching the
        /// menu group's macro groups in order. Entries that are not MacroGroup are skipped, and the
        /// result is null when no group has the id. Each optional field is copied only when
        /// present.
        /// </summary>
        public ICommand GetElementCommand(Database db, String sMenuMacroID)
        {
            ICommand commond = null;
            foreach (CuiObject cui in db.MenuGroup.MacroGroups)
            {
                if (cui is MacroGroup mg)
                {
                    MenuMacro menumacro = mg.GetMenuMacroById(sMenuMacroID);
                    if (null != menumacro && menumacro.Macro != null)
                    {
                        commond = new ZwCommand();
                        if (null != menumacro.Macro.MacroName)
                        {
                            commond.CommandName = menumacro.Macro.MacroName.AbcText;
                        }
                        commond.Tooltip = new RalreLix.ZwTooltip();
                        // The title is copied from CommandName after that name is set; if
                        // MacroName is null, the title gets whatever CommandName already held.
                        commond.Tooltip.Title = commond.CommandName;
                        if (null != menumacro.Macro.SmallImage)
                        {
                            commond.SmallCommandImage = menumacro.Macro.SmallImage.SmallImageName;
                        }
                        if (null != menumacro.Macro.LargeImage)
                        {
                            commond.LargeCommandImage = menumacro.Macro.LargeImage.LargeImageName;
                        }
                        if (null != menumacro.Macro.HelpString)
                        {
                            commond.HelpString = menumacro.Macro.HelpString.AbcText;
                        }

                        if (null != menumacro.Macro.Command)
                        {
                            commond.CommandText = menumacro.Macro.Command.NameText;
                        }
                        // The help topic is taken from the command text, so it is set only when
                        // the macro has a Command.
                        commond.Tooltip.HelpTopic = commond.CommandText;
                        // Stops at the first match, so a duplicate id in a later group is never
                        // used.
                        break;
                    }
                }
            }
            return commond;
        }
        #endregion
    }
}
