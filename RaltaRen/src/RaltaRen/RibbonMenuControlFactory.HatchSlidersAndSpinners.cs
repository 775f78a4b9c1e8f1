/*
 * Builds the WPF ribbon controls used while editing a hatch, plus two point cloud sliders and a
 * labelled spinner. The hatch controls are colour, pattern type and layer combo boxes; angle,
 * transparency and tint sliders; and scale and spacing spinners. Two shared builders, createSlider
 * and createSpinner, make the wrapper control, size it, and attach the command looked up from the
 * CUI data along with a styled tooltip. The public builders then set the value range, register the
 * inner control with the shared ZwWpfHelp.m_MsgCenter, hook its events and call an update method
 * to load the current value. Most hatch controls register for the message range
 * Msg_Net_Hatch_Begin to Msg_Net_Hatch_End, while the point cloud sliders subscribe only to
 * PointCloudChanged.
 */
using System;
using System.Windows;
using ZwRibbonBase;
using ZcRi = RalreLix;
using ZwRibbonControls;
using EvnoTec.ZaldeLix.DatabaseServices;
using ZwRibbonSupport;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        #region RibbonHatchCreateDialog
        /// <summary>
        /// Turns the generic colour gallery from createColorComboBox into the pattern background
        /// colour picker. It gives the gallery an icon from the command's small image, ties it to
        /// hatch messages and the hatch colour handlers, then loads the current colour. Returns the
        /// wrapper's ZwGrid rather than the wrapper, or null when data is null or
        /// createColorComboBox does not yield a ZwRibbonGalleryControl.
        /// </summary>
        protected IWPFElement createHatchPatternBGColorCombo(CuiObject data, IWPFElement parentElm)
        {

            if (data == null)
                return null;

            ZcRi.ZwRibbonGalleryControl ctrl = createColorComboBox(data, parentElm) as ZcRi.ZwRibbonGalleryControl;

            if (ctrl == null)
                return null;

            // createColorComboBox must have put a ZwComboBox4Color inside the gallery, since
            // comBox is used below without a null check.
            ZwComboBox4Color comBox = ctrl.FrameworkElm as ZwComboBox4Color;
            string fileName = GetCuiFileNameByObj(data);
            // With no command the image name passed is the empty string rather than null.
            ctrl.Source = GetImageSource(data.Database, fileName, ctrl.Command != null ? ctrl.Command.SmallCommandImage : "", false);

            // The message center and the combo each record the same subscription and the same
            // Msg_Net_Hatch_Begin to Msg_Net_Hatch_End range. If the message type or range
            // changes, change both calls of each pair together.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comBox, MsgType.HatchLayerChange);
            ZwWpfHelp.m_MsgCenter.RegistObject(comBox, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            comBox.AddSubMessage(MsgType.HatchLayerChange);
            comBox.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            // Handlers are attached before the initial update, so if that update changes the
            // selection, hatchColor_SelectionChanged already runs for it.
            comBox.SelectionChanged += new SelectionChangedEventHandler(hatchColor_SelectionChanged);
            comBox.DropDownOpened += new EventHandler(hatchColor_DropDownOpened);
            comBox.DropDownClosed += new EventHandler(hatchColor_DropDownClosed);
            comBox.DataUpdateEvent += new ComboBoxBase.DataUpdateHandle(hatchColor_DataUpdateEvent);
            comBox.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(hatchColor_MessageProcudureEvent);
            // Passes the wrapper to load the current colour, unlike updateHatchTypeCombo and
            // updateHatchLayerCombo, which receive the inner combo.
            updateHatchColorComboBox(ctrl, true);
            return ctrl.ZwGrid;
        }

        /// <summary>
        /// Same build as the background colour combo, with two differences: the icon is hidden and
        /// no image source is set, and the width shrinks by 4 to give back the icon's room. For
        /// example, a 150 wide gallery becomes 146.
        /// </summary>
        protected IWPFElement createHatchGradientColor2Combo(CuiObject data, IWPFElement parentElm)
        {

            if (data == null)
                return null;

            ZcRi.ZwRibbonGalleryControl ctrl = createColorComboBox(data, parentElm) as ZcRi.ZwRibbonGalleryControl;

            if (ctrl == null)
                return null;

            ZwComboBox4Color comBox = ctrl.FrameworkElm as ZwComboBox4Color;

            ctrl.hiddenImage();
            ctrl.Width = ctrl.Width - 4;//调整颜色背景图标占的空间
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comBox, MsgType.HatchLayerChange);
            ZwWpfHelp.m_MsgCenter.RegistObject(comBox, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            comBox.AddSubMessage(MsgType.HatchLayerChange);
            comBox.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            // These are the same hatchColor_* handlers the background colour combo uses, so each
            // handler serves both pickers.
            comBox.SelectionChanged += new SelectionChangedEventHandler(hatchColor_SelectionChanged);
            comBox.DropDownOpened += new EventHandler(hatchColor_DropDownOpened);
            comBox.DropDownClosed += new EventHandler(hatchColor_DropDownClosed);
            comBox.DataUpdateEvent += new ComboBoxBase.DataUpdateHandle(hatchColor_DataUpdateEvent);
            comBox.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(hatchColor_MessageProcudureEvent);
            updateHatchColorComboBox(ctrl, true);
            return ctrl.ZwGrid;
        }

        /// <summary>
        /// Builds the hatch pattern type combo directly rather than through a shared helper,
        /// repeating the tooltip and command setup of createSlider. Returns the wrapper's ZwGrid,
        /// or null when data is null or UiCreator.sRibbonRootCtrl is not yet set.
        /// </summary>
        protected IWPFElement createHatchTypeCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            string dataName = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            // Reads the custom tooltip style from the second merged dictionary of the ribbon root.
            // The root must hold at least two merged dictionaries or the indexer throws, while a
            // missing key gives null and the tooltip keeps its default style.
            object toolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (toolTipStyle != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = toolTipStyle as Style;
            }

            // Only a RibbonControl entry supplies UID, Id and MinWidth. Any other data name leaves
            // all three null, so the command lookup gets a null id and the width falls back to
            // 150.
            if (dataName == "RibbonControl")
            {
                RibbonControl ribbon34DataConverter = data as RibbonControl;
                uid = ribbon34DataConverter.UID;
                id = ribbon34DataConverter.Id;
                minWidth = ribbon34DataConverter.MinWidth;
            }

            cmd = GetElementCommand(id, data.Database);
            ZwComboBox comBox = new ZwComboBox();
            ZcRi.ZwRibbonComboBoxControl ctrl = new ZcRi.ZwRibbonComboBoxControl(uid, parentElm, comBox, true);
            ctrl.Data = data;
            // An empty or null MinWidth gives 150; otherwise the text is parsed, so "200" gives a
            // width of 200.
            ctrl.Width = String.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth);
            ctrl.Height = 22;
            ctrl.Margin = new Thickness(1);
            string fileName = GetCuiFileNameByObj(data);
            ctrl.Source = GetImageSource(data.Database, fileName, cmd != null ? cmd.SmallCommandImage : "", false);
            // The combo's Tag holds the CUI data itself, whereas the sliders and spinners store
            // their wrapper control in Tag.
            comBox.Tag = data;
            ctrl.Command = cmd;

            if (cmd != null)
            {
                // The tooltip binds to the command's tooltip object. With a help topic, opening
                // the tooltip pushes that topic and closing it pops it, so the two events must
                // stay paired.
                toolTip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack toolTipHelpEventCallBack = new ZwRibbonControls.RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    toolTip.Opened += new RoutedEventHandler(toolTipHelpEventCallBack.pushHelp);
                    toolTip.Closed += new RoutedEventHandler(toolTipHelpEventCallBack.popHelp);
                }
            }

            ctrl.ToolTip = toolTip;

            // This combo registers for the hatch message range but subscribes to no extra message,
            // unlike the colour and layer combos, which also take HatchLayerChange.
            ZwWpfHelp.m_MsgCenter.RegistObject(comBox, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            comBox.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            comBox.SelectionChanged += new SelectionChangedEventHandler(HatchTypeCombo_SelectionChanged);
            comBox.DropDownClosed += new EventHandler(HatchTypeCombo_DropDownClosed);
            comBox.DropDownOpened += new EventHandler(HatchTypeCombo_DropDownOpened);
            comBox.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(HatchTypeCombo_MessageProcudureEvent);
            // The type list is pick-only: editing is off and the text box is told it is not
            // focused.
            comBox.IsEditable = false;
            comBox.IsFocusedTextBox(false);
            // The inner combo, not the wrapper, is passed to load the current pattern type; all
            // handlers are already attached at this point.
            updateHatchTypeCombo(comBox, true);
            return ctrl.ZwGrid;
        }

        /// <summary>
        /// 创建一个Slider滑块，如果失败返回null
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parentElm"></param>
        /// <returns></returns>
        private IWPFElement createSlider(CuiObject data, IWPFElement parentElm)
        {
            // Creates a ZwSliderControl inside a ZwRibbonSlider at a default 180 by 22 and links
            // the command and tooltip. It returns the wrapper itself rather than a ZwGrid and sets
            // no range, handlers or message registration; each caller adds those after a non-null
            // result.
            if (data == null)
                return null;

            string dataName = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object toolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (toolTipStyle != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = toolTipStyle as Style;
            }

            if (dataName == "RibbonControl")
            {
                RibbonControl ribbon34DataConverter = data as RibbonControl;
                uid = ribbon34DataConverter.UID;
                id = ribbon34DataConverter.Id;
                minWidth = ribbon34DataConverter.MinWidth;
            }

            cmd = GetElementCommand(id, data.Database);
            ZwSliderControl slider = new ZwSliderControl();
            ZcRi.ZwRibbonSlider ctrl = new ZcRi.ZwRibbonSlider(uid, parentElm, slider);
            // The slider's Tag points back to its wrapper, so code holding only the inner slider
            // can reach the ribbon control.
            slider.Tag = ctrl;
            ctrl.Data = data;
            // Width is fixed at 180 here; callers that need another width override it after this
            // returns.
            ctrl.Width = 180;
            ctrl.Height = 22;
            ctrl.Command = cmd;

            if (cmd != null)
            {
                toolTip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack toolTipHelpEventCallBack = new ZwRibbonControls.RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    toolTip.Opened += new RoutedEventHandler(toolTipHelpEventCallBack.pushHelp);
                    toolTip.Closed += new RoutedEventHandler(toolTipHelpEventCallBack.popHelp);
                }
            }

            ctrl.ToolTip = toolTip;
            return ctrl;
        }

        /// <summary>
        /// Builds the transparency slider with a range of 0 to 90. Unlike the angle sliders, its
        /// width of 165 is set on the ZwRibbonSlider wrapper, not on the inner slider.
        /// </summary>
        protected IWPFElement createHatchTransparencySlider(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            // p is the ZwRibbonSlider made by createSlider; the cast to ZwRibbonSlider below
            // relies on that.
            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl slider = p.FrameworkElm as ZwSliderControl;
            (p as ZcRi.ZwRibbonSlider).Width = 165;
            slider.m_slider.Minimum = 0;
            slider.m_slider.Maximum = 90;

            // Uses the same paired registration as the combos: the message center and the slider
            // both record the hatch message range.
            ZwWpfHelp.m_MsgCenter.RegistObject(slider, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            slider.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            // ValueChanged is hooked on the inner m_slider, while message handling goes through
            // the outer control. hatchSlider_MessageProcudureEvent is shared by every hatch
            // slider.
            slider.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchTransparencySlider_ValueChanged);
            slider.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(hatchSlider_MessageProcudureEvent);
            // The range is set before this update, so any value written to m_slider is coerced
            // into 0 to 90 rather than into an earlier range.
            updateHatchSlider(p, false);
            return p;
        }

        /// <summary>
        /// Builds the pattern angle slider: 0 to 359 with IsAngle set and width 205 on the inner
        /// slider. It has its own ValueChanged handler, while the message handler is shared.
        /// </summary>
        protected IWPFElement createHatchPatternAngleSlider(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl slider = p.FrameworkElm as ZwSliderControl;
            slider.Width = 205;
            slider.m_slider.Minimum = 0;
            slider.m_slider.Maximum = 359;
            slider.IsAngle = true;

            ZwWpfHelp.m_MsgCenter.RegistObject(slider, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            slider.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            slider.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchPatternAngleSlider_ValueChanged);
            slider.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(hatchSlider_MessageProcudureEvent);
            updateHatchSlider(p, false);

            return p;
        }

        /// <summary>
        /// Builds the user-defined angle slider the same way as the pattern angle slider, but it
        /// feeds hatchUserAngleSlider_ValueChanged. The literal 205f converts to the same width as
        /// 205.
        /// </summary>
        protected IWPFElement createHatchUserAngleSlider(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl slider = p.FrameworkElm as ZwSliderControl;
            slider.Width = 205f;
            slider.m_slider.Minimum = 0;
            slider.m_slider.Maximum = 359;
            slider.IsAngle = true;

            ZwWpfHelp.m_MsgCenter.RegistObject(slider, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            slider.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            slider.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchUserAngleSlider_ValueChanged);
            slider.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(hatchSlider_MessageProcudureEvent);
            updateHatchSlider(p, false);

            return p;
        }

        /// <summary>
        /// Builds the gradient angle slider with the same range, width and IsAngle setting as the
        /// other angle sliders; it feeds hatchGradientAngleSlider_ValueChanged.
        /// </summary>
        protected IWPFElement createHatchGradientAngleSlider(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl slider = p.FrameworkElm as ZwSliderControl;
            slider.Width = 205;
            slider.m_slider.Minimum = 0;
            slider.m_slider.Maximum = 359;
            slider.IsAngle = true;

            ZwWpfHelp.m_MsgCenter.RegistObject(slider, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            slider.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            slider.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchGradientAngleSlider_ValueChanged);
            slider.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(hatchSlider_MessageProcudureEvent);
            updateHatchSlider(p, false);

            return p;
        }

        /// <summary>
        /// 创建一个Spinner滑块，如果失败返回null
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parentElm"></param>
        /// <returns></returns>
        private IWPFElement createSpinner(CuiObject data, IWPFElement parentElm)
        {
            // Wraps a NumericSpinnerControl in a ZwRibbonNumericSpinnerControl at 180 by 22 with a
            // margin of 4, precision 0 and an icon from the command's small image, then returns
            // the wrapper. Callers set range and events, then return the wrapper's ZwGrid instead.
            if (data == null)
                return null;

            string dataName = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object toolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (toolTipStyle != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = toolTipStyle as Style;
            }

            if (dataName == "RibbonControl")
            {
                RibbonControl ribbon34DataConverter = data as RibbonControl;
                uid = ribbon34DataConverter.UID;
                id = ribbon34DataConverter.Id;
                minWidth = ribbon34DataConverter.MinWidth;
            }

            cmd = GetElementCommand(id, data.Database);
            string fileName = GetCuiFileNameByObj(data);

            NumericSpinnerControl spinner = new NumericSpinnerControl();
            ZcRi.ZwRibbonNumericSpinnerControl ctrl = new ZcRi.ZwRibbonNumericSpinnerControl(uid, parentElm, spinner, true);
            // Tag points back to the wrapper, as in createSlider.
            spinner.Tag = ctrl;
            ctrl.Data = data;
            ctrl.Width = 180;
            ctrl.Height = 22;
            ctrl.Margin = new Thickness(4);
            ctrl.Precision = 0;
            ctrl.Source = GetImageSource(data.Database, fileName, cmd != null ? cmd.SmallCommandImage : "", false);
            ctrl.Command = cmd;


            if (cmd != null)
            {
                toolTip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack toolTipHelpEventCallBack = new ZwRibbonControls.RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    toolTip.Opened += new RoutedEventHandler(toolTipHelpEventCallBack.pushHelp);
                    toolTip.Closed += new RoutedEventHandler(toolTipHelpEventCallBack.popHelp);
                }
            }

            ctrl.ToolTip = toolTip;

            return ctrl;
        }

        /// <summary>
        /// Builds the scale spinner: 0.0001 to 65535 in steps of 1. A null result from
        /// createSpinner needs no separate check, because the as cast turns it into null and the
        /// method returns null.
        /// </summary>
        protected IWPFElement createHatchScaleSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSpinner(data, parentElm);

            ZcRi.ZwRibbonNumericSpinnerControl c = p as ZcRi.ZwRibbonNumericSpinnerControl;
            if (c == null)
                return null;
            NumericSpinnerControl spinner = c.FrameworkElm as NumericSpinnerControl;

            // Limits and step go on the wrapper c, while registration and events below go on the
            // inner spinner.
            c.Maximum = 65535f;
            c.Minimum = 0.0001;
            c.IncrementValue = 1f;

            ZwWpfHelp.m_MsgCenter.RegistObject(spinner, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            spinner.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            // Up, down, value change, Enter and message events all go to the shared hatchSpinner_*
            // handlers, which the space spinner uses too.
            spinner.UpArrowClickEvent += new NumericSpinnerControl.UpArrowClickHandle(hatchSpinner_UpArrowClickEvent);
            spinner.DownArrowClickEvent += new NumericSpinnerControl.DownArrowClickHandle(hatchSpinner_DownArrowClickEvent);
            spinner.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchSpinner_ValueChanged);
            spinner.KeyEnterEvent += new NumericSpinnerControl.KeyEnterHandle(hatchSpinner_KeyEnterEvent);
            spinner.MessageProcudureEvent += new NumericSpinnerControl.MessageProcudureHandle(hatchSpinner_MessageProcudureEvent);
            // The update receives the wrapper p, and only afterwards is p replaced by the ZwGrid
            // that is returned. Swapping these lines would hand the grid to the update instead.
            updateHatchSpinner(p);
            p = c.ZwGrid;
            return p;
        }

        /// <summary>
        /// Builds the spacing spinner, identical to the scale spinner in range, step and handlers;
        /// only the CUI data differs.
        /// </summary>
        protected IWPFElement createHatchSpaceSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSpinner(data, parentElm);

            ZcRi.ZwRibbonNumericSpinnerControl c = p as ZcRi.ZwRibbonNumericSpinnerControl;
            if (c == null)
                return null;
            NumericSpinnerControl spinner = c.FrameworkElm as NumericSpinnerControl;
            c.Maximum = 65535f;
            c.Minimum = 0.0001;
            c.IncrementValue = 1f;

            ZwWpfHelp.m_MsgCenter.RegistObject(spinner, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            spinner.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            spinner.UpArrowClickEvent += new NumericSpinnerControl.UpArrowClickHandle(hatchSpinner_UpArrowClickEvent);
            spinner.DownArrowClickEvent += new NumericSpinnerControl.DownArrowClickHandle(hatchSpinner_DownArrowClickEvent);
            spinner.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchSpinner_ValueChanged);
            spinner.KeyEnterEvent += new NumericSpinnerControl.KeyEnterHandle(hatchSpinner_KeyEnterEvent);
            spinner.MessageProcudureEvent += new NumericSpinnerControl.MessageProcudureHandle(hatchSpinner_MessageProcudureEvent);
            updateHatchSpinner(p);

            p = c.ZwGrid;
            return p;
        }

        /// <summary>
        /// Builds the gradient tint slider with a range of 0 to 100. It sets no width, so the 180
        /// from createSlider stands.
        /// </summary>
        protected IWPFElement createHatchGradientTintSlider(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl slider = p.FrameworkElm as ZwSliderControl;
            slider.m_slider.Minimum = 0;
            slider.m_slider.Maximum = 100;

            ZwWpfHelp.m_MsgCenter.RegistObject(slider, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            slider.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            slider.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(hatchGradientTintSlider_ValueChanged);
            slider.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(hatchSlider_MessageProcudureEvent);
            updateHatchSlider(p, false);

            return p;
        }

        /// <summary>
        /// Builds the hatch layer combo. Unlike the other combos it accepts both RibbonControl and
        /// RibbonGalleryControl data, and it subscribes to both HatchLayerChange and
        /// HatchLayerPushButton.
        /// </summary>
        protected IWPFElement createHatchLayerCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            string dataName = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object toolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (toolTipStyle != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = toolTipStyle as Style;
            }

            if (dataName == "RibbonControl")
            {
                RibbonControl ribbon34DataConverter = data as RibbonControl;
                uid = ribbon34DataConverter.UID;
                id = ribbon34DataConverter.Id;
                minWidth = ribbon34DataConverter.MinWidth;
            }
            else if (dataName == "RibbonGalleryControl")
            {
                RibbonGalleryControl galleryControl = data as RibbonGalleryControl;
                uid = galleryControl.UID;
                id = galleryControl.Id;
                minWidth = galleryControl.MinWidth;
            }

            cmd = GetElementCommand(id, data.Database);
            ZwComboBox4LayerBase comBox = new ZwComboBox4LayerBase();
            ZcRi.ZwRibbonGalleryControl ctrl = new ZcRi.ZwRibbonGalleryControl(uid, parentElm, comBox);
            ctrl.Data = data;
            // A MinWidth that Convert.ToInt32 cannot parse, such as "abc" or "12.5", falls back to
            // 150 instead of throwing; empty or null also gives 150.
            try
            {
                ctrl.Width = (String.IsNullOrEmpty(minWidth) ? 150 : Convert.ToInt32(minWidth));
            }
            catch
            {
                ctrl.Width = 150;
            }

            ctrl.Height = 22;
            ctrl.Margin = new Thickness(1);
            ctrl.Command = cmd;

            if (cmd != null)
            {
                toolTip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack toolTipHelpEventCallBack = new ZwRibbonControls.RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    toolTip.Opened += new RoutedEventHandler(toolTipHelpEventCallBack.pushHelp);
                    toolTip.Closed += new RoutedEventHandler(toolTipHelpEventCallBack.popHelp);
                }
            }

            ctrl.ToolTip = toolTip;

            string fileName = GetCuiFileNameByObj(data);
            // The icon is set after the command is attached because its name is read from
            // ctrl.Command; with no command the name is empty.
            ctrl.Source = GetImageSource(data.Database, fileName, (ctrl.Command != null ? ctrl.Command.SmallCommandImage : ""), false);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comBox, MsgType.HatchLayerChange);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comBox, MsgType.HatchLayerPushButton);
            ZwWpfHelp.m_MsgCenter.RegistObject(comBox, (int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);
            comBox.AddSubMessage(MsgType.HatchLayerChange);
            comBox.AddSubMessage(MsgType.HatchLayerPushButton);
            comBox.SetRegMessage((int)MsgType.Msg_Net_Hatch_Begin, (int)MsgType.Msg_Net_Hatch_End);

            comBox.SelectionChanged += new SelectionChangedEventHandler(hatchLayerCombo_SelectionChanged);
            comBox.DropDownOpened += new EventHandler(hatchLayerCombo_DropDownOpened);
            comBox.DropDownClosed += new EventHandler(hatchLayerCombo_DropDownClosed);
            comBox.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(hatchLayerCombo_MessageProcudureEvent);
            
            // Tooltip text is supplied on demand through hatchLayerCombox_queryToolTip, alongside
            // the command tooltip set on the wrapper.
            comBox.QueryToolTip += new Func<string>(hatchLayerCombox_queryToolTip);
            comBox.IsEditable = false;
            comBox.SetAutoCompleAndWatermartk();
            // The initial load comes last, after every subscription and handler exists.
            updateHatchLayerCombo(comBox, true);
            return ctrl.ZwGrid;
        }

        #endregion

        /// <summary>
        /// Builds a labelled spinner with no range, events or message registration, returning the
        /// wrapper rather than a ZwGrid. Its fixed 50 by 20 spinner sits beside a 100 by 24 label,
        /// and the last constructor argument is false where createSpinner passes true. Returns null
        /// on null data or an unset ribbon root.
        /// </summary>
        private IWPFElement createLabelSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
                return null;

            string dataName = data.Name;
            string id = null;
            string uid = null;
            string minWidth = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object toolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip toolTip = new ToolTip();
            if (toolTipStyle != null)
            {
                toolTip.OverridesDefaultStyle = true;
                toolTip.Style = toolTipStyle as Style;
            }

            if ("RibbonControl" == dataName)
            {
                RibbonControl ribbon34DataConverter = data as RibbonControl;
                uid = ribbon34DataConverter.UID;
                id = ribbon34DataConverter.Id;
                minWidth = ribbon34DataConverter.MinWidth;
            }

            cmd = GetElementCommand(id, data.Database);
            string fileName = GetCuiFileNameByObj(data);

            NumericSpinnerControl spinner = new NumericSpinnerControl();
            ZcRi.ZwRibbonControlLabelAndSpinner ctrl = new ZcRi.ZwRibbonControlLabelAndSpinner(uid, parentElm, spinner, false);
            spinner.Tag = ctrl;
            ctrl.Data = data;
            ctrl.Width = 50;
            ctrl.Height = 20;
            ctrl.LabelWidth = 100;
            ctrl.LabelHeight = 24;
            ctrl.Margin = new Thickness(0);
            ctrl.Precision = 0;
            ctrl.Command = cmd;

            if (cmd != null)
            {
                toolTip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    ZwRibbonControls.RibbonMenuHelpEventCallBack toolTipHelpEventCallBack = new ZwRibbonControls.RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    toolTip.Opened += new RoutedEventHandler(toolTipHelpEventCallBack.pushHelp);
                    toolTip.Closed += new RoutedEventHandler(toolTipHelpEventCallBack.popHelp);
                }
            }

            ctrl.ToolTip = toolTip;

            return ctrl;
        }

        /// <summary>
        /// Builds the point cloud level-of-detail slider: 0 to 10, width 150, label text from
        /// resource ID_RB4408. It skips the hatch message range and instead subscribes to
        /// PointCloudChanged on both the message center and the slider.
        /// </summary>
        protected IWPFElement createPointCloudLODSlider(CuiObject data, IWPFElement parentElm)
        {

            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl pZwSliderControl = p.FrameworkElm as ZwSliderControl;
            pZwSliderControl.Width = 150;
            pZwSliderControl.m_slider.Minimum = 0;
            pZwSliderControl.m_slider.Maximum = 10;
            pZwSliderControl.Text = UiCreatorResUtil.GetString("ID_RB4408");
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(pZwSliderControl, MsgType.PointCloudChanged);
            pZwSliderControl.AddSubMessage(MsgType.PointCloudChanged);
            // Shares pointCloudExSlider_ValueChanged, the message handler and
            // updatePointCloudExSlider with the point size slider.
            pZwSliderControl.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(pointCloudExSlider_ValueChanged);
            pZwSliderControl.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(pointCloudExSlider_MessageProcudureEvent);
            updatePointCloudExSlider(p);

            return p;
        }

        /// <summary>
        /// Builds the point size slider like the detail slider, but it starts at 1 instead of 0 and
        /// takes its label from ID_RB4409.
        /// </summary>
        protected IWPFElement createPointCloudPointSizeSlider(CuiObject data, IWPFElement parentElm)
        {

            if (data == null)
                return null;

            IWPFElement p = null;
            p = createSlider(data, parentElm);
            if (p == null)
                return null;

            ZwSliderControl pZwSliderControl = p.FrameworkElm as ZwSliderControl;
            pZwSliderControl.Width = 150;
            pZwSliderControl.m_slider.Minimum = 1;
            pZwSliderControl.m_slider.Maximum = 10;
            pZwSliderControl.Text = UiCreatorResUtil.GetString("ID_RB4409");
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(pZwSliderControl, MsgType.PointCloudChanged);
            pZwSliderControl.AddSubMessage(MsgType.PointCloudChanged);
            pZwSliderControl.m_slider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(pointCloudExSlider_ValueChanged);
            pZwSliderControl.MessageProcudureEvent += new ZwSliderControl.MessageProcudureHandle(pointCloudExSlider_MessageProcudureEvent);
            updatePointCloudExSlider(p);

            return p;
        }
    }
}
