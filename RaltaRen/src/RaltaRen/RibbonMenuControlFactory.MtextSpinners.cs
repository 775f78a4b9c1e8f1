/*
 * Builds the ribbon controls that edit MText properties held by CuiRibbon.MtextNet: spinners for
 * oblique angle, tracking, width scale and column count, a font-size combo, and handlers for the
 * text-style gallery. Each create method checks its input, wraps a WPF spinner or combo in a
 * ribbon wrapper, sets range, step and initial value from MtextNet, attaches a tooltip, and
 * registers the control with the message center for property-changed and initial-update messages.
 * User edits flow out through ValueChanged and Enter handlers into MtextNet setters. UpdateState
 * messages flow the other way, refreshing each control from MtextNet. The shared NeedSetValue flag
 * is cleared around every such refresh so the handlers don't write the refreshed value straight
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonControls;
using ZwRibbonBase;
using RaltaRen;
using RalreLix;
using ZwRibbonSupport;
using System.Windows.Input;
using System.Windows.Interop;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Returns null when data is null, when there is no root ribbon control, or when the
        /// element name isn't "RibbonControl". Otherwise it builds a NumericSpinnerControlForMtext
        /// inside a ZwRibbonNumericSpinnerControl with range -85 to 85, step 1 and four decimals,
        /// seeded from obliqueAngle(), and returns the wrapper's ZwGrid.
        /// </summary>
        protected IWPFElement createMtextObliqueAngleSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string strName = data.Name;
            string sId = null;
            string sUID = null;
            ZwRibbonBase.ICommand pCommand = null;

            // Only elements named "RibbonControl" pass, because UID, Id and MinWidth are read
            // below through the RibbonControl cast.
            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
            {
                return null;
            }

            // The tooltip style is looked up by key in the second merged dictionary of the root
            // control; when the key is absent the indexer yields null and the tooltip keeps its
            // default look.
            object pToolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip pToolTip = new ToolTip();
            if (pToolTipStyle != null)
            {
                pToolTip.OverridesDefaultStyle = true;
                pToolTip.Style = pToolTipStyle as Style;
            }

            RibbonControl rc = data as RibbonControl;
            sUID = rc.UID;
            sId = rc.Id;
            string ssMinWidth = rc.MinWidth;

            // The command is found by element Id in the CUI database and may be null; then no
            // image or tooltip content is set and Command is assigned null.
            pCommand = GetElementCommand(sId, data.Database);
            string sCuiFileName = GetCuiFileNameByObj(data);

            NumericSpinnerControlForMtext spinner = new NumericSpinnerControlForMtext();
            ZwRibbonNumericSpinnerControl spinnerCtrl = new ZwRibbonNumericSpinnerControl(sUID, parentElm, spinner, true);
            // Tag points the inner spinner back at its ribbon wrapper, the path the shared
            // handlers take from a sender to its Data and Id.
            spinner.Tag = spinnerCtrl;
            spinnerCtrl.Data = data;
            spinnerCtrl.Margin = new System.Windows.Thickness(0);
            // With step 1 inside -85..85, each arrow click moves the angle by one degree, for
            // example 10 to 11.
            spinnerCtrl.Maximum = 85.0;
            spinnerCtrl.Minimum = -85.0;
            spinnerCtrl.IncrementValue = 1;
            spinnerCtrl.Height = 22;
            spinnerCtrl.Width = 70;
            // Seeded before any handler is subscribed, so this assignment does not reach
            // setObliquingAngle.
            spinnerCtrl.Value = CuiRibbon.MtextNet.obliqueAngle();
            spinnerCtrl.Precision = 4;
            if (pCommand != null)
                spinnerCtrl.Source = GetImageSource(data.Database, sCuiFileName, pCommand.SmallCommandImage, false);
            spinnerCtrl.Command = pCommand;
            if (pCommand != null)
            {
                pToolTip.DataContext = pCommand.Tooltip;
                // The help callbacks are hooked only when a help topic exists; push and pop follow
                // the tooltip opening and closing.
                if (!string.IsNullOrEmpty(pCommand.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack HelpEventCallBack = new
                        RibbonMenuHelpEventCallBack(pCommand.Tooltip.HelpTopic);
                    pToolTip.Opened += HelpEventCallBack.pushHelp;
                    pToolTip.Closed += HelpEventCallBack.popHelp;
                }
            }

            spinnerCtrl.ToolTip = pToolTip;
            // After registration, messages reach MessageProcudureEvent, whose handler refreshes
            // the display from MtextNet.
            ZwWpfHelp.m_MsgCenter.RegistObject(spinner, ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.SetRegMessage(ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            // Arrow clicks only change Value; the ValueChanged handler is what writes the angle to
            // MtextNet, while Enter writes it directly.
            spinner.UpArrowClickEvent += new NumericSpinnerControlForMtext.UpArrowClickHandle(mtextObliqueScaleSpinner_UpArrowClickEvent);
            spinner.DownArrowClickEvent += new NumericSpinnerControlForMtext.DownArrowClickHandle(mtextObliqueScaleSpinner_DownArrowClickEvent);
            spinner.ValueChanged += new RoutedPropertyChangedEventHandler<double>(mtextObliqueScaleSpinner_ValueChanged);
            spinner.MessageProcudureEvent += new NumericSpinnerControlForMtext.MessageProcudureHandle(mtextObliqueAngelSpinner_MessageProcudureEvent);
            spinner.KeyEnterEvent += new NumericSpinnerControl.KeyEnterHandle(mtextObliqueAngelSpinner_KeyEnterEvent);
            // The grid holding the wrapper is returned, not the wrapper itself.
            return spinnerCtrl.ZwGrid;
        }

        /// <summary>
        /// Acts only on UpdateState messages that ShouldProcessMessage lets through. When
        /// isAngleFactorUnless() is true, it shows the ID_RB4310 resource string as both Text and
        /// PreviousValue, disables the arrow buttons and sets bIsVaries. Otherwise it shows the
        /// numeric angle and re-enables the arrows.
        /// </summary>
        private void mtextObliqueAngelSpinner_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;
            NumericSpinnerControlForMtext spiner = sender as NumericSpinnerControlForMtext;
            if (spiner == null)
                return;
            // e.Data must be a ZwWpfMessage; the direct cast throws for any other payload.
            ZwWpfMessage msg = (ZwWpfMessage)e.Data;
            double value = CuiRibbon.MtextNet.obliqueAngle();
            if (MsgType.MsgType_UpdateState == msg.type)
            {
                // Setting spinner.Value below raises ValueChanged; with NeedSetValue false that
                // handler returns instead of calling setObliquingAngle with the value just read.
                CuiRibbon.MtextNet.NeedSetValue = false;

                if (CuiRibbon.MtextNet.isAngleFactorUnless())
                {
                    string strShow = UiCreatorResUtil.GetString("ID_RB4310");
                    spiner.PreviousValue = strShow;
                    spiner.Text = strShow;
                    spiner.EnableRepeatButton(false);
                    spiner.bIsVaries = true;
                }
                else
                {                   
                    spiner.Value = value;
                    spiner.EnableRepeatButton(true);
                    spiner.bIsVaries = false;
                }
                // Restored after either branch so later user edits are written again.
                CuiRibbon.MtextNet.NeedSetValue = true;
            }
        }

        /// <summary>
        /// Writes the current Value on Enter without checking NeedSetValue, so a typed value is
        /// committed even if ValueChanged was filtered.
        /// </summary>
        private void mtextObliqueAngelSpinner_KeyEnterEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            double dValue = spinner.Value;
            CuiRibbon.MtextNet.setObliquingAngle(dValue);
        }

        /// <summary>
        /// Starts from the wrapper returned by createMtextSpinner and returns null if that is not a
        /// ZwRibbonNumericSpinnerControl. It then sets range 0.75 to 4.0, step 0.05 and four
        /// decimals, and seeds the value from trackingPercent(). For example, 1.00 becomes 1.05
        /// after one up click.
        /// </summary>
        protected IWPFElement createMtextTrackingSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            ZwRibbonNumericSpinnerControl spinnerCtrl = createMtextSpinner(data, parentElm) as ZwRibbonNumericSpinnerControl;
            if (spinnerCtrl == null)
            {
                return null;
            }
            // The inner spinner comes from FrameworkElm and receives the registration and event
            // wiring below.
            NumericSpinnerControl spinner = spinnerCtrl.FrameworkElm as NumericSpinnerControl;
            spinnerCtrl.Maximum = 4.0;
            spinnerCtrl.Minimum = 0.75;
            spinnerCtrl.IncrementValue = 0.05;
            spinnerCtrl.Width = 70;
            spinnerCtrl.Value = CuiRibbon.MtextNet.trackingPercent();
            spinnerCtrl.Precision = 4;
            ZwWpfHelp.m_MsgCenter.RegistObject(spinner, ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.SetRegMessage(ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.UpArrowClickEvent += new NumericSpinnerControl.UpArrowClickHandle(mtextTrackingSpinner_UpArrowClickEvent);
            spinner.DownArrowClickEvent += new NumericSpinnerControl.DownArrowClickHandle(mtextTrackingSpinner_DownArrowClickEvent);
            // The ValueChanged, message and Enter handlers are shared with the width spinner and
            // dispatch on the RibbonControl Id. Edits reach setTrackingPercent only when that Id
            // is "ZwMtextTrackingSpinner".
            spinner.ValueChanged += new RoutedPropertyChangedEventHandler<double>(mtextSpinner_ValueChanged);
            spinner.MessageProcudureEvent += new NumericSpinnerControl.MessageProcudureHandle(mtextSpinner_MessageProcudureEvent);
            spinner.KeyEnterEvent += new NumericSpinnerControl.KeyEnterHandle(mtextSpinner_KeyEnterEvent);
            return spinnerCtrl.ZwGrid;
        }

        /// <summary>
        /// Same pattern as the tracking spinner, with range 0.1 to 10.0, step 0.1 and a seed from
        /// xScale(). For example, 1.0 becomes 0.9 after one down click.
        /// </summary>
        protected IWPFElement createMtextXScaleSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            ZwRibbonNumericSpinnerControl spinnerCtrl = createMtextSpinner(data, parentElm) as ZwRibbonNumericSpinnerControl;
            if (spinnerCtrl == null)
            {
                return null;
            }
            NumericSpinnerControl spinner = spinnerCtrl.FrameworkElm as NumericSpinnerControl;
            spinnerCtrl.Maximum = 10.0;
            spinnerCtrl.Minimum = 0.1;
            spinnerCtrl.IncrementValue = 0.1;
            spinnerCtrl.Width = 70;
            spinnerCtrl.Value = CuiRibbon.MtextNet.xScale();
            spinnerCtrl.Precision = 4;
            ZwWpfHelp.m_MsgCenter.RegistObject(spinner, ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.SetRegMessage(ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.UpArrowClickEvent += new NumericSpinnerControl.UpArrowClickHandle(mtextXScaleSpinner_UpArrowClickEvent);
            spinner.DownArrowClickEvent += new NumericSpinnerControl.DownArrowClickHandle(mtextXScaleSpinner_DownArrowClickEvent);
            // These handlers route edits to setXScale only when the element Id is
            // "ZwMtextWidthRatioSpinner".
            spinner.ValueChanged += new RoutedPropertyChangedEventHandler<double>(mtextSpinner_ValueChanged);
            spinner.MessageProcudureEvent += new NumericSpinnerControl.MessageProcudureHandle(mtextSpinner_MessageProcudureEvent);
            spinner.KeyEnterEvent += new NumericSpinnerControl.KeyEnterHandle(mtextSpinner_KeyEnterEvent);
            return spinnerCtrl.ZwGrid;
        }

        /// <summary>
        /// Walks sender, then Tag wrapper, then Data RibbonControl, then Id, and writes Value to
        /// the matching MtextNet setter. A broken link or any other Id returns without writing.
        /// </summary>
        private void mtextSpinner_KeyEnterEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            ZwRibbonNumericSpinnerControl spinnerCtrl = spinner.Tag as ZwRibbonNumericSpinnerControl;
            if (spinnerCtrl == null)
                return;
            RibbonControl rc = spinnerCtrl.Data as RibbonControl;
            if (null == rc)
                return;
            string Id = rc.Id;
            switch (Id)
            {
                case "ZwMtextWidthRatioSpinner":
                    CuiRibbon.MtextNet.setXScale(spinner.Value);
                    break;
                case "ZwMtextTrackingSpinner":
                    CuiRibbon.MtextNet.setTrackingPercent(spinner.Value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same guards as the oblique spinner. It uses a plain NumericSpinnerControl inside
        /// ZwRibbonNumericSpinnerControlForMtextColumn with range 2 to 100 and whole numbers. No
        /// Enter handler is attached, so typed counts reach MtextNet only through ValueChanged.
        /// </summary>
        protected IWPFElement createMtextColumnSpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string strName = data.Name;
            string sId = null;
            string sUID = null;
            ZwRibbonBase.ICommand pCommand = null;

            if (UiCreator.sRibbonRootCtrl == null || strName != "RibbonControl")
            {
                return null;
            }

            object pToolTipStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip pToolTip = new ToolTip();
            if (pToolTipStyle != null)
            {
                pToolTip.OverridesDefaultStyle = true;
                pToolTip.Style = pToolTipStyle as Style;
            }

            RibbonControl rc = data as RibbonControl;
            sUID = rc.UID;
            sId = rc.Id;
            string ssMinWidth = rc.MinWidth;

            pCommand = GetElementCommand(sId, data.Database);
            string sCuiFileName = GetCuiFileNameByObj(data);

            NumericSpinnerControl spinner = new NumericSpinnerControl();
            ZwRibbonNumericSpinnerControlForMtextColumn spinnerCtrl = new ZwRibbonNumericSpinnerControlForMtextColumn(sUID, parentElm, spinner, true);
            spinnerCtrl.Data = data;
            spinnerCtrl.Width = 60;
            spinnerCtrl.Height = 24;
            spinnerCtrl.Margin = new System.Windows.Thickness(1.0);
            spinnerCtrl.Maximum = 100.0;
            spinnerCtrl.Minimum = 2;
            // Starts at the minimum of 2; the real count replaces it on the first UpdateState
            // message.
            spinnerCtrl.Value = Convert.ToInt32(2);
            // With precision 0 the display shows whole numbers; mtextColumn_ValueChanged still
            // rounds Value with Convert.ToInt32.
            spinnerCtrl.Precision = 0;
            if (pCommand != null)
                spinnerCtrl.Source = GetImageSource(data.Database, sCuiFileName, pCommand.SmallCommandImage, false);
            // The message handler needs this Tag to find the wrapper and its grid; without it the
            // spinner is never refreshed or disabled.
            spinner.Tag = spinnerCtrl;
            spinnerCtrl.Command = pCommand;
            if (pCommand != null)
            {
                pToolTip.DataContext = pCommand.Tooltip;
                if (!string.IsNullOrEmpty(pCommand.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack HelpEventCallBack = new
                        RibbonMenuHelpEventCallBack(pCommand.Tooltip.HelpTopic);
                    pToolTip.Opened += HelpEventCallBack.pushHelp;
                    pToolTip.Closed += HelpEventCallBack.popHelp;
                }
            }

            spinnerCtrl.ToolTip = pToolTip;
            ZwWpfHelp.m_MsgCenter.RegistObject(spinner, ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.SetRegMessage(ZwWpfMsgID.Msg_PropertyChanged, ZwWpfMsgID.Msg_InitialUpdate);
            spinner.UpArrowClickEvent += new NumericSpinnerControl.UpArrowClickHandle(mtextColumnSpinner_UpArrowClickEvent);
            spinner.DownArrowClickEvent += new NumericSpinnerControl.DownArrowClickHandle(mtextColumnSpinner_DownArrowClickEvent);
            spinner.ValueChanged += new RoutedPropertyChangedEventHandler<double>(mtextColumn_ValueChanged);
            spinner.MessageProcudureEvent += new NumericSpinnerControl.MessageProcudureHandle(mtextColumnSpinner_MessageProcudureEvent);
            return spinnerCtrl.ZwGrid;
        }

        /// <summary>
        /// On UpdateState it loads the column count and enables the spinner and its grid only when
        /// getColumnType() returns 1. Any other type disables both and fades the grid to opacity
        /// 0.4.
        /// </summary>
        private void mtextColumnSpinner_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            ZwRibbonNumericSpinnerControlForMtextColumn cWpfSpinner = spinner.Tag as ZwRibbonNumericSpinnerControlForMtextColumn;
            if (cWpfSpinner == null)
                return;
            // The wrapper's grid is disabled along with the spinner, so the whole ribbon cell
            // greys out, not just the inner box.
            System.Windows.Controls.Grid parentElm = cWpfSpinner.ZwGrid.FrameworkElm as Grid;
            if (parentElm == null)
                return;

            ZwWpfMessage msg = (ZwWpfMessage)e.Data;
            if (MsgType.MsgType_UpdateState == msg.type)
            {
                // Cleared so that setting Value here does not make mtextColumn_ValueChanged call
                // OnColumn.
                CuiRibbon.MtextNet.NeedSetValue = false;
                spinner.Value = CuiRibbon.MtextNet.GetColumnCount();
                int iCurrentColumnType = CuiRibbon.MtextNet.getColumnType();
                bool b = 1 == iCurrentColumnType;
                spinner.IsEnabled = b;
                parentElm.IsEnabled = b;
                parentElm.Opacity = b ? 1.0 : 0.4;
                CuiRibbon.MtextNet.NeedSetValue = true;
            }
        }

        /// <summary>
        /// Only UpdateState is handled; it is forwarded to updateMtextSpinner with the wrapper
        /// taken from Tag, and other message types are ignored.
        /// </summary>
        private void mtextSpinner_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            ZwRibbonNumericSpinnerControl spinnerCtrl = spinner.Tag as ZwRibbonNumericSpinnerControl;
            if (spinnerCtrl == null)
                return;

            ZwWpfMessage msg = (ZwWpfMessage)e.Data;
            MsgType type = msg.type;
            switch (type)
            {
                case MsgType.MsgType_UpdateState:
                    updateMtextSpinner(spinnerCtrl);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one step of 1; the write to MtextNet happens in the ValueChanged handler that this
        /// change raises.
        /// </summary>
        private void mtextObliqueScaleSpinner_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControlForMtext spinner = sender as NumericSpinnerControlForMtext;
            if (spinner == null)
                return;
            spinner.Value += spinner.IncrementValue;
        }

        /// <summary>
        /// Subtracts one step; for example, 0 becomes -1.
        /// </summary>
        private void mtextObliqueScaleSpinner_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControlForMtext spinner = sender as NumericSpinnerControlForMtext;
            if (spinner == null)
                return;
            spinner.Value -= spinner.IncrementValue;
        }

        /// <summary>
        /// Writes the new oblique angle unless NeedSetValue is false during a programmatic refresh,
        /// or the change came from a ScrollBar. Those cases are marked handled so the routed event
        /// goes no further.
        /// </summary>
        private void mtextObliqueScaleSpinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CuiRibbon.MtextNet.NeedSetValue == false || e.OriginalSource is System.Windows.Controls.Primitives.ScrollBar)
            {
                e.Handled = true;
                return;
            }
            NumericSpinnerControlForMtext spinner = sender as NumericSpinnerControlForMtext;
            if (spinner == null)
                return;
            double dValue = spinner.Value;
            CuiRibbon.MtextNet.setObliquingAngle(dValue);
        }

        /// <summary>
        /// Shared by the tracking and width spinners. It applies the same filter as the oblique
        /// handler and then dispatches on the element Id, like the Enter handler.
        /// </summary>
        private void mtextSpinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CuiRibbon.MtextNet.NeedSetValue == false || e.OriginalSource is System.Windows.Controls.Primitives.ScrollBar)
            {
                e.Handled = true;
                return;
            }
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            ZwRibbonNumericSpinnerControl spinnerCtrl = spinner.Tag as ZwRibbonNumericSpinnerControl;
            if (spinnerCtrl == null)
                return;
            RibbonControl rc = spinnerCtrl.Data as RibbonControl;
            if (null == rc)
                return;
            double dValue = spinner.Value;
            string Id = rc.Id;
            switch (Id)
            {
                case "ZwMtextWidthRatioSpinner":
                    CuiRibbon.MtextNet.setXScale(dValue);
                    break;
                case "ZwMtextTrackingSpinner":  
                    CuiRibbon.MtextNet.setTrackingPercent(dValue);
                    break;
                default:
                    break;
            }    
        }

        /// <summary>
        /// Moves tracking by the 0.05 step set at creation, for example from 1.20 to 1.25.
        /// </summary>
        private void mtextTrackingSpinner_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            spinner.Value += spinner.IncrementValue;
        }

        /// <summary>
        /// For example, 1.20 becomes 1.15; MtextNet is updated by the resulting ValueChanged.
        /// </summary>
        private void mtextTrackingSpinner_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            spinner.Value -= spinner.IncrementValue;
        }

        /// <summary>
        /// Moves the width scale by 0.1, for example from 1.0 to 1.1.
        /// </summary>
        private void mtextXScaleSpinner_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            spinner.Value += spinner.IncrementValue;
        }

        /// <summary>
        /// For example, 1.0 becomes 0.9.
        /// </summary>
        private void mtextXScaleSpinner_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            spinner.Value -= spinner.IncrementValue;
        }

        /// <summary>
        /// createMtextColumnSpinner sets no IncrementValue, so the step is whatever the control
        /// holds.
        /// </summary>
        private void mtextColumnSpinner_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            spinner.Value += spinner.IncrementValue;
        }

        private void mtextColumnSpinner_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            spinner.Value -= spinner.IncrementValue;
        }

        /// <summary>
        /// Skips only when NeedSetValue is false; unlike the other ValueChanged handlers it neither
        /// filters ScrollBar sources nor sets Handled.
        /// </summary>
        private void mtextColumn_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CuiRibbon.MtextNet.NeedSetValue == false)
                return;
            NumericSpinnerControl spinner = sender as NumericSpinnerControl;
            if (spinner == null)
                return;
            // Convert.ToInt32 rounds half to even: 2.5 gives 2, 3.5 gives 4 and 3.4 gives 3.
            int iCount = Convert.ToInt32(spinner.Value);
            CuiRibbon.MtextNet.OnColumn(iCount, true, false);
        }

        /// <summary>
        /// Does nothing unless ShouldProcessMessage passes and an item is selected. It then stores
        /// the selected index and style name in MtextNet and returns keyboard focus to the drawing
        /// view.
        /// </summary>
        private void mtextStyleGallery_ItemClickEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;

            ZwListBox4MtextStyleGallery pWpfObj = sender as ZwListBox4MtextStyleGallery;

            if (pWpfObj.SelectedItem == null)
            {
                return;
            }

            // textStyleIndex is the same field the document-change branch resyncs after rebuilding
            // the list.
            CuiRibbon.MtextNet.textStyleIndex = pWpfObj.SelectedIndex;

            FontMetaInfo pFontMetaInfo = pWpfObj.SelectedItem as FontMetaInfo;


            CuiRibbon.MtextNet.setStyleName(pFontMetaInfo.sName);
            EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
        }

        /// <summary>
        /// On a config-mode update it rebuilds the gallery only when the MTEXTCREATION system
        /// variable reads 0. On a new document or a document about to be destroyed it always
        /// rebuilds and copies the new selection into textStyleIndex.
        /// </summary>
        private void MtextStyleGallery_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            ZwListBox4MtextStyleGallery pWpfObj = sender as ZwListBox4MtextStyleGallery;
            if (pWpfObj == null)
                return;
            ZwWpfMessage msg = (ZwWpfMessage)e.Data;
            MsgType type = msg.type;
            switch (type)
            {
                case MsgType.MsgType_ConfigModeStateUpdated:
                    if (Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("MTEXTCREATION")) == 0)
                    {
                        // Bitmaps are released before Items.Clear, because once cleared the items
                        // can no longer be enumerated here.
                        foreach (FontMetaInfo pData in pWpfObj.Items)
                        {
                            if (pData != null)
                            {
                                TextStyleNet.ReleaseBitmap(pData);
                            }
                        }

                        pWpfObj.Items.Clear();
                        updateMtextStyleGallery(pWpfObj);
                    }
                    break;
                case MsgType.MsgType_NewDocumentCreated:
                case MsgType.MsgType_DocumentToBeDestroyed:
                    foreach (FontMetaInfo pData in pWpfObj.Items)
                    {
                        if (pData != null)
                        {
                            TextStyleNet.ReleaseBitmap(pData);
                        }
                    }
                    pWpfObj.Items.Clear();
                    updateMtextStyleGallery(pWpfObj);
                    // After the rebuild, SelectedIndex is the matched style or -1 when none
                    // matched.
                    CuiRibbon.MtextNet.textStyleIndex = pWpfObj.SelectedIndex;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Clears the list and loads all text styles from the database, then refreshes
        /// textSizeManger. It adds each non-null FontMetaInfo and selects the first whose sName
        /// matches getStyleName() ignoring case. An empty or null style list leaves the gallery
        /// empty with the selection untouched.
        /// </summary>
        private void updateMtextStyleGallery(ZwListBox4MtextStyleGallery sender)
        {
            ZwListBox4MtextStyleGallery pWpfObj = sender;
            pWpfObj.Items.Clear();

            List<FontMetaInfo> allFonts = TextStyleNet.GetAllTextStylesFromDb();
            ZwRibbonSupport.ZwTextStyleNet.textSizeManger.updateFromCurrentDb();
            if (allFonts == null || allFonts.Count <= 0)
            {
                return;
            }
            int foundIndex = -1;
            string currSelFontName = CuiRibbon.MtextNet.getStyleName();
            // Matching stops after the first hit, so a later duplicate name does not move the
            // selection. For example, with "Standard" and "standard" and a current name of
            // "STANDARD", index 0 is chosen.
            bool bNotFistLayerToUpdate = false;
            foreach (var showFont in allFonts)
            {
                if (showFont == null)
                {
                    continue;
                }

                int curIndex = pWpfObj.Items.Add(showFont);
                if (bNotFistLayerToUpdate == false)
                {
                    // An empty current name never matches, which leaves foundIndex at -1.
                    if (!string.IsNullOrEmpty(currSelFontName) && string.Compare(currSelFontName, showFont.sName, true) == 0)
                    {
                        foundIndex = curIndex;
                        bNotFistLayerToUpdate = true;
                    }
                }
            }
            // NeedSetValue is cleared while SelectedIndex changes so selection handlers don't
            // write back; -1 clears the selection.
            CuiRibbon.MtextNet.NeedSetValue = false;
            pWpfObj.SelectedIndex = foundIndex;
            CuiRibbon.MtextNet.NeedSetValue = true;

        }

        /// <summary>
        /// Dispatches on the element Id. The tracking spinner uses isTracingFactorUnless and
        /// trackingPercent, and the width spinner uses isWidthFactorUnless and xScale. Both follow
        /// the same pattern as the oblique handler: show the ID_RB4310 string with the arrows
        /// disabled, or show the number with them enabled. Other Ids are left untouched.
        /// </summary>
        private void updateMtextSpinner(IWPFElement ribbonWpf)
        {
            ZwRibbonNumericSpinnerControl spinnerCtrl = ribbonWpf as ZwRibbonNumericSpinnerControl;
            if (spinnerCtrl == null)
                return;
            NumericSpinnerControl spinner = spinnerCtrl.FrameworkElm as NumericSpinnerControl;
            if (spinner == null)
                return;
            RibbonControl rc = spinnerCtrl.Data as RibbonControl;
            if (rc == null)
                return;
            string elementId = rc.Id;
            switch (elementId)
            {
                case "ZwMtextTrackingSpinner":
                    // Cleared for the whole case so neither branch triggers
                    // mtextSpinner_ValueChanged to write back.
                    CuiRibbon.MtextNet.NeedSetValue = false;
                    if (CuiRibbon.MtextNet.isTracingFactorUnless())
                    {
                        string strShow = UiCreatorResUtil.GetString("ID_RB4310");
                        spinner.PreviousValue = strShow;
                        spinner.Text = strShow;
                        spinner.EnableRepeatButton(false);
                        spinner.bIsVaries = true;
                    }
                    else
                    {
                        spinner.Value = CuiRibbon.MtextNet.trackingPercent();
                        spinner.EnableRepeatButton(true);
                        spinner.bIsVaries = false;
                    }
                    CuiRibbon.MtextNet.NeedSetValue = true;
                    break;
                case "ZwMtextWidthRatioSpinner":
                    CuiRibbon.MtextNet.NeedSetValue = false;
                    if (CuiRibbon.MtextNet.isWidthFactorUnless())
                    {
                        string strShow = UiCreatorResUtil.GetString("ID_RB4310");
                        spinner.PreviousValue = strShow;
                        spinner.Text = strShow;
                        spinner.EnableRepeatButton(false);
                        spinner.bIsVaries = true;
                    }
                    else
                    {
                        spinner.Value = CuiRibbon.MtextNet.xScale();
                        spinner.EnableRepeatButton(true);
                        spinner.bIsVaries = false;
                    }
                    CuiRibbon.MtextNet.NeedSetValue = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Accepts elements named "RibbonControl" or "RibbonGalleryControl"; any other name
        /// proceeds with null UID, Id and MinWidth. The combo is seeded with a single selected
        /// item, the current textSize, and the wrapper itself is returned rather than its grid.
        /// </summary>
        protected IWPFElement createMtextFontSizeCombo(CuiObject data,
            IWPFElement parentElm)
        {
            if (data == null)
            {
                return null;
            }

            string elementName = data.Name;
            string sId = null;
            string sUID = null;
            string sMinWidth = null;
            ZwRibbonBase.ICommand pCommand = null;


            if (UiCreator.sRibbonRootCtrl == null)
            {
                return null;
            }

            object pToolTipStyle
             = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            ToolTip pToolTip = new ToolTip();
            if (pToolTipStyle != null)
            {
                pToolTip.OverridesDefaultStyle = true;
                pToolTip.Style = pToolTipStyle as Style;
            }

            if (elementName == "RibbonControl")
            {
                RibbonControl rc = data as RibbonControl;
                sUID = rc.UID;
                sId = rc.Id;
                sMinWidth = rc.MinWidth;
            }
            else if (elementName == "RibbonGalleryControl")
            {
                RibbonGalleryControl rc = data as RibbonGalleryControl;
                sUID = rc.UID;
                sId = rc.Id;
                sMinWidth = rc.MinWidth;
            }

            pCommand = GetElementCommand(sId, data.Database);
            ZwComboBox4MtextFontSize pWPFObj = new ZwComboBox4MtextFontSize();

            // Formatting with the invariant culture keeps '.' as the decimal separator in every
            // locale, so 2.5 appears as "2.5", not "2,5".
            pWPFObj.Items.Add(Convert.ToString(CuiRibbon.MtextNet.textSize(), System.Globalization.CultureInfo.InvariantCulture));
            pWPFObj.SelectedIndex = 0;

            ZwRibbonComboBoxBase pRibbonWpf = new ZwRibbonComboBoxBase(sUID, parentElm, pWPFObj);
            string sCuiFileName = GetCuiFileNameByObj(data);
            pRibbonWpf.Data = data;
            // MinWidth is parsed as an integer, for example "150" gives 150; a non-numeric string
            // makes Convert.ToInt32 throw FormatException. An empty value falls back to 120.
            pRibbonWpf.Width =
                string.IsNullOrEmpty(sMinWidth) ? 120 : Convert.ToInt32(sMinWidth);
            pRibbonWpf.Height = 22;
            pRibbonWpf.Margin = new System.Windows.Thickness(1.0);
            pRibbonWpf.Command = pCommand;
            if (pCommand != null)
            {
                pToolTip.DataContext = pCommand.Tooltip;
                if (!string.IsNullOrEmpty(pCommand.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack HelpEventCallBack = new
                       RibbonMenuHelpEventCallBack(pCommand.Tooltip.HelpTopic);
                    pToolTip.Opened += HelpEventCallBack.pushHelp;
                    pToolTip.Closed += HelpEventCallBack.popHelp;
                    // Only this control also wires loadFooterInfo, after handing the callback the
                    // element Id.
                    HelpEventCallBack.m_sID = sId;
                    pToolTip.Opened += HelpEventCallBack.loadFooterInfo;
                }
            }
            pRibbonWpf.ToolTip = pToolTip;

            ZwWpfHelp.m_MsgCenter.RegistObject(pWPFObj, ZwWpfMsgID.Msg_PropertyChanged,
                ZwWpfMsgID.Msg_InitialUpdate);
            pWPFObj.SetRegMessage(ZwWpfMsgID.Msg_PropertyChanged,
                ZwWpfMsgID.Msg_InitialUpdate);

            // Refresh, dropdown and right-click behaviour come from these mtextfontsize_ and
            // rBtn_Up handlers.
            pWPFObj.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(mtextfontsize_MessageProcudureEvent);
            pWPFObj.DropDownOpened += mtextfontsize_DropDownOpened;
            pWPFObj.DropDownClosed += mtextfontsize_DropDownClosed;
            pWPFObj.MouseRightButtonUp += rBtn_Up;

            // Tag points the combo at its wrapper, following the same convention as the spinners.
            pWPFObj.Tag = pRibbonWpf;
            return pRibbonWpf;
        }

    }
}
