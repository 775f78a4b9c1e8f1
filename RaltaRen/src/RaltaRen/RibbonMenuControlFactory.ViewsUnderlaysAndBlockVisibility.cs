/*
 * Builds ribbon controls that show drawing state and write user edits back to it: a named-view
 * list, a viewport list, contrast and fade sliders for DGN, PDF and DWF underlays, and a block
 * visibility-state combo box, plus the click handling for the underlay toggle buttons. Each list
 * and combo creator reads its UID, Id and MinWidth from the ribbon data, builds the command and a
 * styled tooltip, and registers the inner control with ZwWpfHelp.m_MsgCenter for its messages. The
 * sliders share one pair of underlay update messages. An incoming message refreshes a slider
 * through updateDgnUnderlaySlider. A user drag goes to CuiRibbon.DgnNet.setDgnProperty, but only
 * while the shared DgnNet.NeedSetValue flag is true; the refresh code clears that flag while it
 * writes, so the refresh is not sent back.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Collections.Generic;

using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;



using EvnoTec.ZaldeLix.Internal;

using EvnoTec.Controls;
using EvnoTec.Controls.ZwRibbon;

using ZwRibbonBase;
using ZwRibbonControls;

using RalreLix;

using EvnoTec.ZaldeLix.ApplicationServices;
using ZwDgnInterface = ZwRibbonSupport.ZwDgnNet;

namespace RaltaRen
{
	#region Extended ElementFactory
	/// <summary>
	/// RibbonMenu Control Factory
	/// </summary>
	public partial class RibbonMenuControlFactory : IRibbonElementFactory
	{
		/// <summary>
		/// Bounds of the message range that the named-view list registers for. The list's
		/// MessageProcudureEvent handler receives messages in this range.
		/// </summary>
		private const MsgType NamedViewMsgFirst = MsgType.Msg_Net_ViewInfo_Begin;
		private const MsgType NamedViewMsgLast = MsgType.Msg_Net_ViewInfo_End;
		/// <summary>
		/// Bounds of the message range that the viewport list registers for.
		/// </summary>
		private const MsgType ViewportMsgFirst = MsgType.Msg_Net_ViewportInfo_Begin;
		private const MsgType ViewportMsgLast = MsgType.Msg_Net_ViewportInfo_End;
		/// <summary>
		/// Every underlay slider registers the range from this single-slide message to the
		/// multiple-slide message below. DgnUnderlaySlider_MessageProcudureEvent uses the two ends
		/// of the range to decide between a single-object refresh and a multiple-selection refresh.
		/// </summary>
		private const MsgType DgnUnderlayMsg = MsgType.Msg_Net_DgnUnderLay_UpdateSingleSlide;
		private const MsgType DgnUnderlayMultipleMsg = MsgType.Msg_Net_DgnUnderLay_UpdateMultipleSlide;
		/// <summary>
		/// A single message, not a range, that the block visibility combo subscribes to.
		/// </summary>
		private const MsgType BlockVisibilityStatesMsg = MsgType.Msg_CUI_BEdit_Update;

		#region Create List Control
		/// <summary>
		/// Returns null when data is null or the ribbon root control is not built yet. Otherwise
		/// returns a 150-by-75 list wrapper, or one as wide as MinWidth, whose inner list follows
		/// the named-view messages. Item clicks go to combo_ItemClickEvent.
		/// </summary>
		protected IWPFElement createAcNamedViewControl(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			string objName = data.Name;
			string strId = null;
			string strRef = null;
			string strMinW = null;
			ZwRibbonBase.ICommand cmd = null;

			if (UiCreator.sRibbonRootCtrl == null)
				return null;

			// Looks up the custom tooltip style in the second merged dictionary of the ribbon
			// root, so that dictionary must exist. If the key is missing the lookup yields null
			// and the tooltip keeps its default style.
			object ttstyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
			ToolTip tt = new ToolTip();
			if (ttstyle != null)
			{
				tt.OverridesDefaultStyle = true;
				tt.Style = ttstyle as System.Windows.Style;
			}

			// Only these two data names supply UID, Id and MinWidth. For any other name all three
			// stay null, CreateCommand receives null and the width falls back to the default. The
			// as-cast is dereferenced at once, so data whose Name says RibbonControl must really
			// be a RibbonControl.
			if (objName == "RibbonControl")
			{
				RibbonControl con = data as RibbonControl;
				strRef = con.UID;
				strId = con.Id;
				strMinW = con.MinWidth;
			}
			else if (objName == "RibbonGalleryControl")
			{
				RibbonGalleryControl gal = data as RibbonGalleryControl;
				strRef = gal.UID;
				strId = gal.Id;
				strMinW = gal.MinWidth;
			}

			cmd = CreateCommand(strId);

			ZwListBox4Visual viewList = new ZwListBox4Visual();
			ZwRibbonListBoxBase custom = new ZwRibbonListBoxBase(strRef, parentElm, viewList);
			custom.Data = data;

			// MinWidth is parsed with Convert.ToInt32: "200" gives a width of 200, null or ""
			// gives 150, and a non-numeric string throws FormatException.
			custom.Width= string.IsNullOrEmpty(strMinW) ? 150 : Convert.ToInt32(strMinW);
			custom.Height = 75;
			custom.Margin = new Thickness(4);
			custom.Command = cmd;

			// Help hooks are attached only when there is a command, a UID and a help topic.
			// Otherwise the tooltip shows the command's tooltip data, or nothing if there is no
			// command.
			if (cmd != null)
			{
				tt.DataContext = cmd.Tooltip;
				if (strRef != null)
				{
					if (cmd.Tooltip.HelpTopic != null)
					{
						RibbonMenuHelpEventCallBack eventCallback = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);

						// Opened handlers run in the order they were subscribed: pushHelp first,
						// then loadFooterInfo. m_sID is set before the tooltip can open, so
						// loadFooterInfo already sees the Id.
						tt.Opened += eventCallback.pushHelp;
						tt.Closed += eventCallback.popHelp;
						eventCallback.m_sID = strId;
						tt.Opened += eventCallback.loadFooterInfo;
					}
				}
			}

			custom.ToolTip = tt;

			// The list is registered with the message center and also told its range. Both use the
			// same first and last message so that they agree.
			ZwWpfHelp.m_MsgCenter.RegistObject(viewList, (Int32)NamedViewMsgFirst, (Int32)NamedViewMsgLast);
			viewList.SetRegMessage((Int32)NamedViewMsgFirst, (Int32)NamedViewMsgLast);
			viewList.MessageProcudureEvent += viewList_MessageProcudureEvent;

			viewList.ItemClickEvent += combo_ItemClickEvent;

			return custom;
		}

		/// <summary>
		/// Same construction as the named-view list, with a viewport list, a height of 70, a margin
		/// of 1, the viewport message range, and the viewport message and click handlers.
		/// </summary>
		protected IWPFElement createAcViewPortList(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			string objName = data.Name;
			string strId = null;
			string strRef = null;
			string strMinW = null;
			ZwRibbonBase.ICommand cmd = null;

			if (UiCreator.sRibbonRootCtrl == null)
				return null;

			object ttstyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
			ToolTip tt = new ToolTip();
			if (ttstyle != null)
			{
				tt.OverridesDefaultStyle = true;
				tt.Style = ttstyle as System.Windows.Style;
			}

			if (objName == "RibbonControl")
			{
				RibbonControl con = data as RibbonControl;
				strRef = con.UID;
				strId = con.Id;
				strMinW = con.MinWidth;
			}
			else if (objName == "RibbonGalleryControl")
			{
				RibbonGalleryControl gal = data as RibbonGalleryControl;
				strRef = gal.UID;
				strId = gal.Id;
				strMinW = gal.MinWidth;
			}

			cmd = CreateCommand(strId);

			ZwViewportList viewportList = new ZwViewportList();
			ZwRibbonListBoxBase custom = new ZwRibbonListBoxBase(strRef, parentElm, viewportList);
			custom.Data = data;

			custom.Width= string.IsNullOrEmpty(strMinW) ? 150 : Convert.ToInt32(strMinW);
			custom.Height = 70;
			custom.Margin = new Thickness(1);
			custom.Command = cmd;

			if (cmd != null)
			{
				tt.DataContext = cmd.Tooltip;
				if (strRef != null)
				{
					if (cmd.Tooltip.HelpTopic != null)
					{
						RibbonMenuHelpEventCallBack eventCallback = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);

						tt.Opened += eventCallback.pushHelp;
						tt.Closed += eventCallback.popHelp;
						eventCallback.m_sID = strId;
						tt.Opened += eventCallback.loadFooterInfo;
					}
				}
			}

			custom.ToolTip = tt;

			ZwWpfHelp.m_MsgCenter.RegistObject(viewportList, (Int32)ViewportMsgFirst, (Int32)ViewportMsgLast);
			viewportList.SetRegMessage((Int32)ViewportMsgFirst, (Int32)ViewportMsgLast);
			viewportList.MessageProcudureEvent += viewport_MessageProcudureEvent;

			viewportList.ItemClickEvent += viewport_ItemClickEvent;

			return custom;
		}
		#endregion //Create List Control

		#region Create Slider
		/// <summary>
		/// Builds a generic slider through createSlider and turns it into the DGN contrast slider,
		/// with a range of 0 to 100 and a width of 165. Returns null if data is null or
		/// createSlider fails. The element is assumed to be a ZwRibbonSlider that wraps a
		/// ZwSliderControl, because both casts are dereferenced without a check.
		/// </summary>
		protected IWPFElement createDgnUnderlayContrastSlider(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			IWPFElement element = null;
			element = createSlider(data, parentElm);
			if (element == null)
				return null;

			ZwSliderControl slider = element.FrameworkElm as ZwSliderControl;
			(element as ZwRibbonSlider).Width = 165;
			slider.m_slider.Minimum = 0;
			slider.m_slider.Maximum = 100;

			slider.Text = UiCreatorResUtil.GetString("ID_RB4414");//"Contrast:";

			// Registers the slider for the range from the single-slide to the multiple-slide
			// underlay message, so it is told about both kinds of update.
			ZwWpfHelp.m_MsgCenter.RegistObject(slider, (Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);
			slider.SetRegMessage((Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);

			slider.m_slider.ValueChanged += dgnUnderlayContrastSlider_ValueChanged;
			slider.MessageProcudureEvent += DgnUnderlaySlider_MessageProcudureEvent;

			return element;
		}

		/// <summary>
		/// Skips the write while NeedSetValue is false, which is how refreshes from
		/// updateDgnUnderlaySlider avoid being written back. Convert.ToInt16 rounds half to even,
		/// so 42.5 sends 42 and 43.5 sends 44. Afterwards focus returns to the drawing view and the
		/// display is synced.
		/// </summary>
		private void dgnUnderlayContrastSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (!CuiRibbon.DgnNet.NeedSetValue)
				return;

			double dValue = e.NewValue;
			CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.Contrast, Convert.ToInt16(dValue));

			Utils.SetFocusToDwgView();
			Utils.SynchCyvovelDisplay();
		}

		/// <summary>
		/// Same as the DGN contrast slider, but labelled with the fade string and wired to the DGN
		/// fade property.
		/// </summary>
		protected IWPFElement createDgnUnderlayFadeSlider(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			IWPFElement element = null;
			element = createSlider(data, parentElm);
			if (element == null)
				return null;

			ZwSliderControl slider = element.FrameworkElm as ZwSliderControl;
			(element as ZwRibbonSlider).Width = 165;
			slider.m_slider.Minimum = 0;
			slider.m_slider.Maximum = 100;

			slider.Text = UiCreatorResUtil.GetString("ID_RB4415");//"Fade:";

			ZwWpfHelp.m_MsgCenter.RegistObject(slider, (Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);
			slider.SetRegMessage((Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);

			slider.m_slider.ValueChanged += dgnUnderlayFadeSlider_ValueChanged;
			slider.MessageProcudureEvent += DgnUnderlaySlider_MessageProcudureEvent;

			return element;
		}

		private void dgnUnderlayFadeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (!CuiRibbon.DgnNet.NeedSetValue)
				return;

			double dValue = e.NewValue;
			CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.Fade, Convert.ToInt16(dValue));

			Utils.SetFocusToDwgView();
			Utils.SynchCyvovelDisplay();
		}

		/// <summary>
		/// The PDF slider reuses the DGN underlay messages, the shared message handler and the
		/// contrast label. Only its ValueChanged handler differs, and it writes PdfContrast.
		/// </summary>
		protected IWPFElement createPdfUnderlayContrastSlider(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			IWPFElement element = null;
			element = createSlider(data, parentElm);
			if (element == null)
				return null;

			ZwSliderControl slider = element.FrameworkElm as ZwSliderControl;
			(element as ZwRibbonSlider).Width = 165;
			slider.m_slider.Minimum = 0;
			slider.m_slider.Maximum = 100;

			slider.Text = UiCreatorResUtil.GetString("ID_RB4414");//"Contrast:";

			ZwWpfHelp.m_MsgCenter.RegistObject(slider, (Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);
			slider.SetRegMessage((Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);

			slider.m_slider.ValueChanged += pdfUnderlayContrastSlider_ValueChanged;
			slider.MessageProcudureEvent += DgnUnderlaySlider_MessageProcudureEvent;

			return element;
		}

		private void pdfUnderlayContrastSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (!CuiRibbon.DgnNet.NeedSetValue)
				return;

			double dValue = e.NewValue;
			CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.PdfContrast, Convert.ToInt16(dValue));

			Utils.SetFocusToDwgView();
			Utils.SynchCyvovelDisplay();
		}

		/// <summary>
		/// PDF fade slider, wired to the PdfFade property and otherwise the same as the other
		/// sliders.
		/// </summary>
		protected IWPFElement createPdfUnderlayFadeSlider(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			IWPFElement element = null;
			element = createSlider(data, parentElm);
			if (element == null)
				return null;

			ZwSliderControl slider = element.FrameworkElm as ZwSliderControl;
			(element as ZwRibbonSlider).Width = 165;
			slider.m_slider.Minimum = 0;
			slider.m_slider.Maximum = 100;

			slider.Text = UiCreatorResUtil.GetString("ID_RB4415");//"Fade:";

			ZwWpfHelp.m_MsgCenter.RegistObject(slider, (Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);
			slider.SetRegMessage((Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);

			slider.m_slider.ValueChanged += pdfUnderlayFadeSlider_ValueChanged;
			slider.MessageProcudureEvent += DgnUnderlaySlider_MessageProcudureEvent;

			return element;
		}

		private void pdfUnderlayFadeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (!CuiRibbon.DgnNet.NeedSetValue)
				return;

			double dValue = e.NewValue;
			CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.PdfFade, Convert.ToInt16(dValue));

			Utils.SetFocusToDwgView();
			Utils.SynchCyvovelDisplay();
		}

		/// <summary>
		/// DWF contrast slider, wired to the DwfContrast property.
		/// </summary>
		protected IWPFElement createDwfUnderlayContrastSlider(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			IWPFElement element = null;
			element = createSlider(data, parentElm);
			if (element == null)
				return null;

			ZwSliderControl slider = element.FrameworkElm as ZwSliderControl;
			(element as ZwRibbonSlider).Width = 165;
			slider.m_slider.Minimum = 0;
			slider.m_slider.Maximum = 100;

			slider.Text = UiCreatorResUtil.GetString("ID_RB4414");//"Contrast:";

			ZwWpfHelp.m_MsgCenter.RegistObject(slider, (Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);
			slider.SetRegMessage((Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);

			slider.m_slider.ValueChanged += dwfUnderlayContrastSlider_ValueChanged;
			slider.MessageProcudureEvent += DgnUnderlaySlider_MessageProcudureEvent;

			return element;
		}

		private void dwfUnderlayContrastSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (!CuiRibbon.DgnNet.NeedSetValue)
				return;

			double dValue = e.NewValue;
			CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.DwfContrast, Convert.ToInt16(dValue));

			Utils.SetFocusToDwgView();
			Utils.SynchCyvovelDisplay();
		}

		/// <summary>
		/// DWF fade slider, wired to the DwfFade property.
		/// </summary>
		protected IWPFElement createDwfUnderlayFadeSlider(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			IWPFElement element = null;
			element = createSlider(data, parentElm);
			if (element == null)
				return null;

			ZwSliderControl slider = element.FrameworkElm as ZwSliderControl;
			(element as ZwRibbonSlider).Width = 165;
			slider.m_slider.Minimum = 0;
			slider.m_slider.Maximum = 100;

			slider.Text = UiCreatorResUtil.GetString("ID_RB4415");//"Fade:";

			ZwWpfHelp.m_MsgCenter.RegistObject(slider, (Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);
			slider.SetRegMessage((Int32)DgnUnderlayMsg, (Int32)DgnUnderlayMultipleMsg);

			slider.m_slider.ValueChanged += dwfUnderlayFadeSlider_ValueChanged;
			slider.MessageProcudureEvent += DgnUnderlaySlider_MessageProcudureEvent;

			return element;
		}

		private void dwfUnderlayFadeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (!CuiRibbon.DgnNet.NeedSetValue)
				return;

			double dValue = e.NewValue;
			CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.DwfFade, Convert.ToInt16(dValue));

			Utils.SetFocusToDwgView();
			Utils.SynchCyvovelDisplay();
		}

		/// <summary>
		/// Chooses contrast or fade from the control Id; each group covers the Ac and Zw Ids of all
		/// three underlay kinds. The multiple-selection branch runs only when bMultiple is set and
		/// the pick-first set holds more than one object. The single branch runs only when it holds
		/// exactly one. Example: bMultiple false with three objects selected, or nothing selected,
		/// leaves the slider unchanged.
		/// </summary>
		private void updateDgnUnderlaySlider(IWPFElement ribbonSliderWpf, bool bMultiple = false)
		{
			RibbonControl ciobj = ribbonSliderWpf.Data as RibbonControl;
			if (ciobj == null)
				return;

			ZwSliderControl slider = ribbonSliderWpf.FrameworkElm as ZwSliderControl;
			if (slider == null)
				return;

			string idStr = ciobj.Id;
			switch (idStr)
			{
				case "AcDgnUnderlayContrastSlider":
				case "ZwDgnUnderlayContrastSlider":
				case "AcPdfUnderlayContrastSlider":
				case "ZwPdfUnderlayContrastSlider":
				case "AcDwfUnderlayContrastSlider":
				case "ZwDwfUnderlayContrastSlider":
					if (bMultiple && Utils.GetObjectsInPickFirst().Count > 1)
					{
						Boolean bEqual;

						// Clearing NeedSetValue stops the ValueChanged handlers from writing this
						// programmatic value back to the underlays. The flag is set to true again
						// once the slider is updated.
						CuiRibbon.DgnNet.NeedSetValue = false;

						// setValueVaries is called first. When the selected underlays differ in
						// contrast, only the text box is overwritten with the "varies" string and
						// the slider keeps its position; when they agree, the shared contrast
						// value is shown.
						slider.setValueVaries();
						bEqual = CuiRibbon.DgnNet.IsContrastEqual();

						if (!bEqual)
							slider.m_TextBox.Text = UiCreatorResUtil.GetString("ID_RB4310");//"varies";
						else
							slider.m_slider.Value = CuiRibbon.DgnNet.getContrast();

						CuiRibbon.DgnNet.NeedSetValue = true;
					}
					else if (Utils.GetObjectsInPickFirst().Count == 1)
					{
						CuiRibbon.DgnNet.NeedSetValue = false;

						slider.setValueVaries();
						slider.m_slider.Value = CuiRibbon.DgnNet.getContrast();

						CuiRibbon.DgnNet.NeedSetValue = true;
					}
					break;
				case "AcDgnUnderlayFadeSlider":
				case "ZwDgnUnderlayFadeSlider":
				case "AcPdfUnderlayFadeSlider":
				case "ZwPdfUnderlayFadeSlider":
				case "AcDwfUnderlayFadeSlider":
				case "ZwDwfUnderlayFadeSlider":
					// Fade counterpart of the contrast branch above, using IsFadeEqual and
					// getFade.
					if (bMultiple && Utils.GetObjectsInPickFirst().Count > 1)
					{
						Boolean bEqual;

						CuiRibbon.DgnNet.NeedSetValue = false;

						slider.setValueVaries();
						bEqual = CuiRibbon.DgnNet.IsFadeEqual();

						if (!bEqual)
							slider.m_TextBox.Text = UiCreatorResUtil.GetString("ID_RB4310");//"varies";
						else
							slider.m_slider.Value = CuiRibbon.DgnNet.getFade();

						CuiRibbon.DgnNet.NeedSetValue = true;
					}
					else if (Utils.GetObjectsInPickFirst().Count == 1)
					{
						CuiRibbon.DgnNet.NeedSetValue = false;

						slider.setValueVaries();
						slider.m_slider.Value = CuiRibbon.DgnNet.getFade();

						CuiRibbon.DgnNet.NeedSetValue = true;
					}
					break;
			}
		}

		/// <summary>
		/// Sets NeedSetValue to true before any check, so every message that arrives re-enables
		/// value writes even if the refresh below is skipped. The sender must be a ZwSliderControl
		/// whose Tag holds its ZwRibbonSlider wrapper. Message types other than the two underlay
		/// messages are ignored.
		/// </summary>
		void DgnUnderlaySlider_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwRibbonSlider custom = (sender as ZwSliderControl).Tag as ZwRibbonSlider;

			ZwRibbonControls.CuiRibbon.DgnNet.NeedSetValue = true;

			if (custom == null)
				return;

			RibbonControl ciobj = custom.Data as RibbonControl;
			if (ciobj == null)
				return;

			switch (((ZwWpfMessage)e.Data).type)
			{
				case DgnUnderlayMsg:
					updateDgnUnderlaySlider(custom);
					break;
				case DgnUnderlayMultipleMsg:
					updateDgnUnderlaySlider(custom, true);
					break;
			}
		}
		#endregion //Create Slider

		#region Create ToggleButton
		/// <summary>
		/// The sender's Tag must hold the ZwWpfElement wrapper; without it the click is left
		/// unhandled. A null IsChecked counts as unchecked. The event is marked handled whenever a
		/// wrapper was found, even if no property was written.
		/// </summary>
		private void DgnUnderlay_ToggleButtonClick(object sender, RoutedEventArgs e)
		{
			ZwWpfElement custom = (sender as FrameworkElement).Tag as ZwWpfElement;

			if (custom == null)
				return;

			RibbonToggleButton ciobj = null;
			if (custom.Data != null)
				ciobj = custom.Data as RibbonToggleButton;

			if (ciobj != null)
			{
				string id = ciobj.Id;
				if (!string.IsNullOrEmpty(id))
				{
					EvnoTec.Controls.ZwRibbon.RibbonToggleButton toggleButton = custom.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;

					if (toggleButton != null)
					{
						bool bIsChecked = (toggleButton.IsChecked == true);
						ProcessDgnUnderlayToggleButtonClick(ciobj.Id, bIsChecked);
					}
				}
			}

			e.Handled = true;
		}

		/// <summary>
		/// Maps a toggle Id to an underlay property and writes 1 or 0, which is Convert.ToInt16 of
		/// the bool. Ids that are null, empty or unknown write nothing, but an unknown non-empty Id
		/// still triggers the display sync.
		/// </summary>
		protected void ProcessDgnUnderlayToggleButtonClick(string strId, bool bIsChecked)
		{
			if (string.IsNullOrEmpty(strId))
				return;

			switch (strId)
			{
				case "AcDgnUnderlayMonochromeToggleButton":
				case "ZwDgnUnderlayMonochromeToggleButton":
				case "AcPdfUnderlayMonochromeToggleButton":
				case "ZwPdfUnderlayMonochromeToggleButton":
				case "AcDwfUnderlayMonochromeToggleButton":
				case "ZwDwfUnderlayMonochromeToggleButton":
					// When MultipleMonochrome is false, an unchecked state is sent as checked, so
					// the property receives 1 either way. Only when MultipleMonochrome is true can
					// unchecking send 0.
					if (!ZwRibbonControls.CuiRibbon.DgnNet.MultipleMonochrome && bIsChecked == false)
						bIsChecked = true;

					ZwRibbonControls.CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.Monochrome, Convert.ToInt16(bIsChecked));
					break;
				case "AcDgnUnderlayShowToggleButton":
				case "ZwDgnUnderlayShowToggleButton":
					// Show exists only for the DGN Ids and follows the same rule, using
					// MultipleOn.
					if (!ZwRibbonControls.CuiRibbon.DgnNet.MultipleOn && bIsChecked == false)
						bIsChecked = true;

					ZwRibbonControls.CuiRibbon.DgnNet.setDgnProperty(ZwDgnInterface.UnderlayProperty.Show, Convert.ToInt16(bIsChecked));
					break;
			}

			Utils.SynchCyvovelDisplay();
		}
		#endregion

		#region Create Combo Control
		/// <summary>
		/// Builds a 120-by-22 combo, or one as wide as MinWidth, filled from the block editor's
		/// visibility data. It stores the Id in Tag and publishes the combo in
		/// CuiRibbon.m_ribbonBlockVisibilityStatesComboBox for other code to reach.
		/// </summary>
		protected IWPFElement createAcBlockVisibilitiesCombo(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			string objName = data.Name;
			string strId = null;
			string strRef = null;
			string strMinW = null;
			ZwRibbonBase.ICommand cmd = null;

			if (UiCreator.sRibbonRootCtrl == null)
				return null;

			object ttstyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
			ToolTip tt = new ToolTip();
			if (ttstyle != null)
			{
				tt.OverridesDefaultStyle = true;
				tt.Style = ttstyle as System.Windows.Style;
			}

			if (objName == "RibbonControl")
			{
				RibbonControl con = data as RibbonControl;
				strRef = con.UID;
				strId = con.Id;
				strMinW = con.MinWidth;
			}
			else if (objName == "RibbonGalleryControl")
			{
				RibbonGalleryControl gal = data as RibbonGalleryControl;
				strRef = gal.UID;
				strId = gal.Id;
				strMinW = gal.MinWidth;
			}

			cmd = CreateCommand(strId);

			ZwComboBox4MtextAutoHeight viscb = new ZwComboBox4MtextAutoHeight();
			ZwRibbonComboBoxBase custom = new ZwRibbonComboBoxBase(strRef, parentElm, viscb);
			custom.Data = data;
			custom.Tag = strId;

			custom.Width= string.IsNullOrEmpty(strMinW) ? 120 : Convert.ToInt32(strMinW);
			custom.Height = 22;
			custom.Margin = new Thickness(1);
			custom.Command = cmd;

			if (cmd != null)
			{
				tt.DataContext = cmd.Tooltip;
				if (strRef != null)
				{
					if (cmd.Tooltip.HelpTopic != null)
					{
						RibbonMenuHelpEventCallBack eventCallback = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);

						tt.Opened += eventCallback.pushHelp;
						tt.Closed += eventCallback.popHelp;
						eventCallback.m_sID = strId;
						tt.Opened += eventCallback.loadFooterInfo;
					}
				}
			}

			custom.ToolTip = tt;

			CuiRibbon.m_ribbonBlockVisibilityStatesComboBox = viscb;

			//init 
			viscb.CanSendMsg = false;
			// CanSendMsg is off while the items are filled and the initial selection is made, and
			// it is turned back on afterwards.
			viscb.Items.Clear();
			VisibilityStateInfo info = EvnoTec.ZaldeLix.ApplicationServices.Utilities.GetBEditorVisibilityData();
			// Empty state names are skipped when filling the list. The selection is set to
			// m_nCurrentState as given, without adjusting it for skipped names.
			if (info.m_bHasVisibilityParameter == true && info.m_listStates != null && info.m_listStates.Count > 0)
			{
				foreach (string str in info.m_listStates)
				{
					if (!string.IsNullOrEmpty(str))
						viscb.Items.Add(str);
				}

				viscb.SelectedIndex = info.m_nCurrentState;
			}
			else
			{
				// Placeholder item shown when there is no visibility parameter or no states. With
				// a parameter but an empty state list, the placeholder is shown and the combo
				// stays enabled.
				viscb.Items.Add(UiCreatorResUtil.GetString("ID_RB4264"));
				viscb.SelectedIndex = 0;
			}

			viscb.IsEnabled = info.m_bHasVisibilityParameter;
			viscb.CanSendMsg = true;

			// The combo subscribes to the one block-editor update message, both in the message
			// center and on itself. Selection changes and incoming messages then go to their
			// handlers.
			ZwWpfHelp.m_MsgCenter.SubscribeMsg(viscb, BlockVisibilityStatesMsg);

			viscb.AddSubMessage(BlockVisibilityStatesMsg);
			viscb.SelectionChanged += visibilityStateCb_SelectionChanged;
			viscb.MessageProcudureEvent += BEdit_MessageProcudureEvent;

			return custom;
		}
		#endregion
	}
	#endregion
}
