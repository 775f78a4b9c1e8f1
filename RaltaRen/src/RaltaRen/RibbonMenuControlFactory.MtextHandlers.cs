/*
 * Builds the ribbon combo box for multiline-text height modes and handles the ribbon events of the
 * multiline-text editor. Every handler forwards to, or reads from, the static CuiRibbon.MtextNet
 * object, which holds the shared editor state. Combo boxes hook SelectionChanged only while their
 * drop-down is open, so selections set in code by the message handlers do not write back into the
 * editor. The MtextNet.NeedSetValue flag also blocks those writes. Toggle and button clicks are
 * dispatched by the Id of the CUI data stored on the element behind the sender's Tag.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Xml.XPath;
using RalreLix;
using RaltaRen;
using ZwRibbonBase;
using EvnoTec.Controls.ZwRibbon;
using ZwRibbonControls;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
using Application = System.Windows.Application;

namespace RaltaRen
{
	public partial class RibbonMenuControlFactory : IRibbonElementFactory
	{
		/// <summary>
		/// Returns null when data is null or no ribbon root control exists. Otherwise it wraps a
		/// combo box holding three localized height-mode strings in a ZwRibbonComboBoxBase, sized
		/// to fit its longest entry. It also binds the command found from the CUI Id and attaches a
		/// styled tooltip.
		/// </summary>
		protected IWPFElement createMtextTransparencyCombo(CuiObject data, IWPFElement parentElm)
		{
			if (data == null)
				return null;

			var str = data.Name;
			string selectId = null;
			string uid = null;
			ZwRibbonBase.ICommand cmd = null;

			if (UiCreator.sRibbonRootCtrl == null)
			{
				return null;
			}

			// Needs at least two merged dictionaries on the root control. A missing key gives
			// null, so the tooltip keeps the default style.
			var newStyle = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
			var toolTip = new ToolTip();
			if (newStyle != null)
			{
				toolTip.OverridesDefaultStyle = true;
				toolTip.Style = newStyle as Style;
			}
			// Only these two CUI object names supply an Id and UID. For any other name both stay
			// null, and the command lookup below gets a null Id.
			if (str == "RibbonControl")
			{
				var ctrl = data as RibbonControl;
				uid = ctrl.UID;
				selectId = ctrl.Id;
				string minW = ctrl.MinWidth;
			}
			else if (str == "RibbonGalleryControl")
			{
				var ctrl = data as RibbonGalleryControl;
				uid = ctrl.UID;
				selectId = ctrl.Id;
				string minW = ctrl.MinWidth;
			}
			cmd = this.GetElementCommand(selectId, data.Database);

			// The item order matters: index 0 is the auto-height entry, and it is the initial
			// selection.
			ZwComboBox4MtextAutoHeight combobox = new ZwComboBox4MtextAutoHeight();
			string autoHeight = UiCreatorResUtil.GetString("ID_RB4426");
			string lockHeight = UiCreatorResUtil.GetString("ID_RB4427");
			string dynHeight = UiCreatorResUtil.GetString("ID_RB4428");

			combobox.Items.Add(autoHeight);
			combobox.Items.Add(lockHeight);
			combobox.Items.Add(dynHeight);

			combobox.SelectedIndex = 0;
			var control = new RalreLix.ZwRibbonComboBoxBase(uid, parentElm, combobox);

			var cuiFileName = GetCuiFileNameByObj(data);
			control.Data = data;

			// Each entry is measured with the combo box's own font at the current DPI, so the
			// width follows the longest localized string.
			var dpiScale = RibbonControlResUtil.GetDpiScale(); 
			FormattedText formattedText1 = new FormattedText(
				autoHeight,
				System.Globalization.CultureInfo.InvariantCulture,
				System.Windows.FlowDirection.LeftToRight,
				new Typeface(combobox.FontFamily, combobox.FontStyle, combobox.FontWeight, combobox.FontStretch),
				combobox.FontSize, Brushes.Black, dpiScale);

			FormattedText formattedText2 = new FormattedText(
				lockHeight,
				System.Globalization.CultureInfo.InvariantCulture,
				System.Windows.FlowDirection.LeftToRight,
				new Typeface(combobox.FontFamily, combobox.FontStyle, combobox.FontWeight, combobox.FontStretch),
				combobox.FontSize, Brushes.Black, dpiScale);

			FormattedText formattedText3 = new FormattedText(
				dynHeight,
				System.Globalization.CultureInfo.InvariantCulture,
				System.Windows.FlowDirection.LeftToRight,
				new Typeface(combobox.FontFamily, combobox.FontStyle, combobox.FontWeight, combobox.FontStretch),
				combobox.FontSize, Brushes.Black, dpiScale);

			double width1 = formattedText1.WidthIncludingTrailingWhitespace;
			double width2 = formattedText2.WidthIncludingTrailingWhitespace;
			double width3 = formattedText3.WidthIncludingTrailingWhitespace;

			// Takes the largest of the three widths by comparing them in pairs.
			double maxWidth = width1 > width2 ? width1 : width2;
			maxWidth = maxWidth > width3 ? maxWidth : width3;

			// Adds 45% for padding and the drop-down arrow, with a floor of 80. Example: widths
			// 40, 62 and 55 give 62 × 1.45 = 89.9, which is kept; a longest width of 50 gives
			// 72.5, which is raised to 80.
			control.Width = maxWidth * 1.45;
			control.Width = control.Width > 80 ? control.Width : 80;
			control.Height = 22;
			control.Margin = new Thickness(1, 1, 1, 1);
			control.Command = cmd;
			// Without a command the tooltip is still attached, but it has no data context and no
			// help handlers.
			if (cmd != null)
			{
				toolTip.DataContext = cmd.Tooltip;
				if (!String.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
				{
					// The help callback pushes its topic when the tooltip opens and pops it when
					// it closes. It also loads the footer on open, using the selected Id.
					var c = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
					toolTip.Opened += c.pushHelp;
					toolTip.Closed += c.popHelp;
					c.m_sID = selectId;
					toolTip.Opened += c.loadFooterInfo;
				}
			}
			control.ToolTip = toolTip;

			// Both the message center and the combo box are told about the same two message types;
			// these then reach the combo box as MessageProcudureEvent calls.
			ZwWpfHelp.m_MsgCenter.RegistObject(combobox, (int)MsgType.MTypeReWriteXmlCuiEvents, (int)MsgType.MTypeUpdateMtextState);
			combobox.SetRegMessage((int)MsgType.MTypeReWriteXmlCuiEvents, (int)MsgType.MTypeUpdateMtextState);
			combobox.MessageProcudureEvent += new ComboBoxBase.MessageProcudureHandle(mtextTransparency_MessageProcudureEvent);
			combobox.DropDownOpened += mtextTransparency_DropDownOpened;
			combobox.DropDownClosed += mtextTransparency_DropDownClosed;
			combobox.MouseRightButtonUp += rBtn_Up;
			// The Tag links the combo box back to its ribbon wrapper, so handlers that receive
			// only the combo box can reach it.
			combobox.Tag = control;
			return control;
		}
		/// <summary>
		/// Unhooks the selection handler so that later SelectedIndex changes made in code do not
		/// call back into the editor. Then it returns keyboard focus to the drawing view.
		/// </summary>
		private void mtextHeightMode_DropDownClosed(object sender, EventArgs e)
		{
			var mTextWidth = sender as ZwComboBox4MtextAutoHeight;
			if (mTextWidth == null)
			{
				return;
			}

			mTextWidth.SelectionChanged -= mtextHeightMode_SelectionChanged;
			Utils.SetFocusToDwgView();
		}

		/// <summary>
		/// Hooks SelectionChanged only while the list is open, so only user picks reach
		/// mtextHeightMode_SelectionChanged.
		/// </summary>
		private void mtextHeightMode_DropDownOpened(object sender, EventArgs e)
		{
			var textHeightMode = sender as ZwComboBox4MtextAutoHeight;
			if (textHeightMode == null)
			{
				return;
			}

			textHeightMode.SelectionChanged += mtextHeightMode_SelectionChanged;
		}

		private void mtextHeightMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var textHeightMode = sender as ZwComboBox4MtextAutoHeight;
			if (textHeightMode == null)
			{
				return;
			}

			if (textHeightMode.SelectedItem == null)
			{
				return;
			}


			// NeedSetValue false means the change came from the editor itself and must not be sent
			// back.
			if (CuiRibbon.MtextNet.NeedSetValue) //Processing manual ComboBox
			{
				// Index 0 maps to column type 1 and any other index maps to 4. Example: picking
				// index 2 sends OnColumn(4, false, true).
				int columnType = textHeightMode.SelectedIndex == 0 ? 1 : 4;
				CuiRibbon.MtextNet.OnColumn(columnType, false, true);
			}
		}

		/// <summary>
		/// Syncs the box from editor state on a UI-state message and ignores every other message
		/// type.
		/// </summary>
		private void mtextHeightMode_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			var textHeightMode = sender as ZwComboBox4MtextAutoHeight;
			if (textHeightMode == null)
			{
				return;
			}

			// A direct cast, so e.Data must be a ZwWpfMessage.
			var msgType = ((ZwWpfMessage)e.Data).type;
			if (msgType == MsgType.MTypeUpdateUIState)
			{
				// Only indexes 0 and 1 are ever set here, so index 2 is never chosen from editor
				// state.
				textHeightMode.SelectedIndex = CuiRibbon.MtextNet.isAutoHeight() ? 0 : 1;
				// The box is usable only while the editor reports column type 2.
				textHeightMode.IsEnabled = CuiRibbon.MtextNet.getColumnType() == 2;
			}
		}

		/// <summary>
		/// Same open/close pairing as the height-mode box: it detaches the selection handler and
		/// refocuses the drawing view.
		/// </summary>
		private void mtextfontstyle_DropDownClosed(object sender, EventArgs e)
		{
			var mTextFontStyle = sender as ZwComboBox4MtextFontStyle;
			if (mTextFontStyle == null)
			{
				return;
			}

			mTextFontStyle.SelectionChanged -= mtextfontstyle_SelectionChanged;
			Utils.SetFocusToDwgView();
		}

		private void mtextfontstyle_DropDownOpened(object sender, EventArgs e)
		{
			var mTextFontStyle = sender as ZwComboBox4MtextFontStyle;
			if (mTextFontStyle == null)
			{
				return;
			}

			mTextFontStyle.SelectionChanged += mtextfontstyle_SelectionChanged;
		}

		/// <summary>
		/// On a UI-state message, selects the list entry that matches the editor's current text
		/// size, adding the size to the list when it is missing.
		/// </summary>
		private void mtextfontsize_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			var mtextfontsize = sender as ZwComboBox4MtextFontSize;
			if (mtextfontsize == null)
			{
				return;
			}

			var msgType = ((ZwWpfMessage)e.Data).type;
			if (msgType == MsgType.MTypeUpdateUIState)
			{

				// When the editor reports no usable size (for example a mixed selection), the box
				// shows no selection and textSizeIndex is left unchanged.
				if (CuiRibbon.MtextNet.isTextSizeUnless())
				{
					mtextfontsize.SelectedIndex = -1;
				}
				else
				{
					double textSize = CuiRibbon.MtextNet.textSize();
					// Sizes are matched as invariant text with up to four decimals. Example:
					// 3.14159 becomes "3.1416", 2.50 becomes "2.5" and 10.0 becomes "10".
					var stSize = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.####}", textSize);
					var findIt = false;
					// Every item is cast to string, so the list may hold only strings. The
					// case-insensitive match selects the first equal entry.
					foreach (string item in mtextfontsize.Items)
					{
						if (string.Compare(item, stSize, true) == 0)
						{
							mtextfontsize.SelectedIndex = mtextfontsize.Items.IndexOf(item);
							findIt = true;
							break;
						}
					}
					if (!findIt)
					{
						// A size of exactly 0 that is not in the list selects the first entry. It
						// returns before textSizeIndex is updated.
						if (textSize.CompareTo(0.0) == 0)
						{
							mtextfontsize.SelectedIndex = 0;
							return;
						}
						else
						{
							// An unlisted size is inserted at the top and selected. Example: with
							// items "1", "2", "3", a size of 2.25 inserts "2.25" at index 0; the
							// next time, that entry is found, so the size is not inserted again.
							var value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.####}", textSize);
							mtextfontsize.Items.Insert(0, value);
							mtextfontsize.SelectedIndex = mtextfontsize.Items.IndexOf(value);
						}
					}
					// Stores the final index back in the editor, including the index of an entry
					// just inserted.
					CuiRibbon.MtextNet.textSizeIndex = mtextfontsize.SelectedIndex;
				}
			}
		}

		/// <summary>
		/// Detaches the size handler when the list closes and refocuses the drawing view.
		/// </summary>
		private void mtextfontsize_DropDownClosed(object sender, EventArgs e)
		{
			var mtextfontsize = sender as ZwComboBox4MtextFontSize;
			if (mtextfontsize == null)
			{
				return;
			}

			mtextfontsize.SelectionChanged -= mtextfontsize_SelectionChanged;
			Utils.SetFocusToDwgView();
		}

		/// <summary>
		/// Attaches the size handler only while the list is open, so sizes selected in code above
		/// are not sent back to the editor.
		/// </summary>
		private void mtextfontsize_DropDownOpened(object sender, EventArgs e)
		{
			var mtextfontsize = sender as ZwComboBox4MtextFontSize;
			if (mtextfontsize == null)
			{
				return;
			}

			mtextfontsize.SelectionChanged += mtextfontsize_SelectionChanged;
		}

		/// <summary>
		/// Sends a size the user picked to the editor and writes the normalized text back into the
		/// edit field. Example: the item "2.50" becomes 2.5, shown as "2.5", and setTextSize(2.5)
		/// is called.
		/// </summary>
		private void mtextfontsize_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// This check runs before the sender is cast, so no change is made at all while the
			// editor is updating the box.
			if (CuiRibbon.MtextNet.NeedSetValue == false)
			{
				//the reason is.When module,combox trigger OnSelect function.Infect ,operation from implict is not need.so skip
				//but in other case,ComboBox itself triggered.So need Set AutoCAD value.
				return;
			}

			var mtextfontsize = sender as ZwComboBox4MtextFontSize;
			if (mtextfontsize == null)
			{
				return;
			}

			// With no selected item the size sent is 0.0. The list holds sizes in the invariant
			// form that the box accepts.
			var val = mtextfontsize.SelectedItem == null ? 0.0 : Convert.ToDouble(mtextfontsize.SelectedItem, System.Globalization.CultureInfo.InvariantCulture);
			var value = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.####}", val);
			mtextfontsize.setEditText(value);
			CuiRibbon.MtextNet.setTextSize(val);

			Utils.SetFocusToDwgView();
		}

		/// <summary>
		/// Reads the checked state of the clicked toggle and passes it, with the CUI Id, to
		/// ProcessMtextToggleButtonClick.
		/// </summary>
		private void Mtext_ToggleButtonClick(object sender, RoutedEventArgs e)
		{
			// The sender's Tag must hold the ribbon element. Without one the click returns early
			// and is left unhandled.
			var control = (sender as FrameworkElement).Tag as ZwWpfElement;
			if (control == null)
			{
				return;
			}

			RibbonToggleButton ctrl = null;

			if (control.Data != null)
			{
				ctrl = control.Data as RibbonToggleButton;
			}

			if (ctrl != null && !String.IsNullOrEmpty(ctrl.Id))
			{
				var buttonControl = control.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
				if (buttonControl != null)
				{
					// IsChecked is nullable, so an indeterminate state counts as unchecked.
					var buttonControlIsChecked = buttonControl.IsChecked == true ? true : false;
					ProcessMtextToggleButtonClick(ctrl.Id, buttonControlIsChecked);
				}
			}

			// Marked handled even when no Id or toggle is found, so the click is not routed
			// further.
			e.Handled = true;
			return;
		}

		/// <summary>
		/// Maps a toggle Id to an editor call. It returns true, and refreshes the display, only for
		/// a known Id; a null, empty or unknown Id returns false and changes nothing.
		/// </summary>
		protected bool ProcessMtextToggleButtonClick(string strId, bool bIsChecked)
		{
			bool bSuccess = false;
			if (String.IsNullOrEmpty(strId))
				return bSuccess;

			switch (strId)
			{
				case "ZwMtextAnnotativeToggle":
					CuiRibbon.MtextNet.setAnnotative(bIsChecked); bSuccess = true; break;
				case "ZwMtextBoldToggle":
					// Bold, italic, superscript, subscript, match properties and ruler flip editor
					// state without using bIsChecked. The other toggles pass the checked state
					// through.
					CuiRibbon.MtextNet.OnBold(); bSuccess = true; break;
				case "ZwMtextObliqueToggle":
					CuiRibbon.MtextNet.OnItalic(); bSuccess = true; break;
				case "ZwMtextStackingToggle":
					CuiRibbon.MtextNet.setStack(bIsChecked); bSuccess = true; break;
				case "ZwMtextOverscribeToggle":
					CuiRibbon.MtextNet.setOverlined(bIsChecked); bSuccess = true; break;
				case "ZwMtextUnderlineToggle":
					CuiRibbon.MtextNet.setUnderlined(bIsChecked); bSuccess = true; break;
				case "ZwMtextStrikethroughToggle":
					CuiRibbon.MtextNet.setStrikeThrough(bIsChecked); bSuccess = true; break;
				case "ZwMtextSuperscriptToggle":
					CuiRibbon.MtextNet.changeSuperscript(); bSuccess = true; break;
				case "ZwMtextSubscriptToggle":
					CuiRibbon.MtextNet.changeSubscript(); bSuccess = true; break;
				// Each of the five alignment cases sends its own call and then clears the other
				// four shared alignment toggles. They therefore act as one exclusive group, based
				// on the checked state of the shared toggle rather than bIsChecked.
				case "ZwMtextAlignLeftToggle":
					{
						CuiRibbon.MtextNet.OnLeftAlign(bIsChecked);
						if (true == ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignLeftToggle.IsChecked)
						{
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignCenterToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignRightToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignJustifyToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignDistributeToggle.IsChecked = false;
						}
					}
					bSuccess = true;
					break;
				case "ZwMtextAlignCenterToggle":
					{
						CuiRibbon.MtextNet.OnCenterAlign(bIsChecked);

						if (true == ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignCenterToggle.IsChecked)
						{
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignLeftToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignRightToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignJustifyToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignDistributeToggle.IsChecked = false;
						}
					}
					bSuccess = true;
					break;
				case "ZwMtextAlignRightToggle":
					{
						CuiRibbon.MtextNet.OnRightAlign(bIsChecked);

						if (true == ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignRightToggle.IsChecked)
						{
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignCenterToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignLeftToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignJustifyToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignDistributeToggle.IsChecked = false;
						}
					}
					bSuccess = true;
					break;
				case "ZwMtextAlignDistributeToggle":
					{
						CuiRibbon.MtextNet.OnDistributedAlign(bIsChecked);

						if (true == ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignDistributeToggle.IsChecked)
						{
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignCenterToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignRightToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignJustifyToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignLeftToggle.IsChecked = false;
						}
					}
					bSuccess = true;
					break;
				case "ZwMtextAlignJustifyToggle":
					{
						CuiRibbon.MtextNet.OnJustiFiedAlign(bIsChecked);

						if (true == ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignJustifyToggle.IsChecked)
						{
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignCenterToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignRightToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignLeftToggle.IsChecked = false;
							ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignDistributeToggle.IsChecked = false;
						}
					}
					bSuccess = true;
					break;
				case "ZwMtextFormatBrushToggle":
					CuiRibbon.MtextNet.changeMatchProperties();
					bSuccess = true;
					break;
				case "ZwMtextSpellExamineToggle":
					CuiRibbon.MtextNet.SetSpellingCheckOn(bIsChecked); bSuccess = true; break;
				case "ZwMtextAutoCapsToggle":
					CuiRibbon.MtextNet.setAutoCaps(bIsChecked); bSuccess = true; break;
				case "ZwMtextRulerToggle":
					CuiRibbon.MtextNet.doShowRuler(); bSuccess = true; break;
				default:
					break;
			}

			// The display is refreshed only after an Id was actually dispatched.
			if (bSuccess)
			{
				Utils.SynchCyvovelDisplay();
			}

			return bSuccess;
		}

		/// <summary>
		/// Lets a split button's item run through its own command handler when it has one.
		/// Otherwise it processes the click here.
		/// </summary>
		private void MtextSplitBtn_Click(object sender, RoutedEventArgs e)
		{
			var control = (sender as FrameworkElement).Tag as ZwWpfElement;
			if (control == null)
			{
				return;
			}


			if (control.Data != null)
			{
				CommandItemCuiObject commandItemCuiObject = null;
				// For a split button the first sub-element stands for the whole button. An empty
				// container leaves no item, so the click is processed here.
				RibbonSplitButton splitButton = control.Data as RibbonSplitButton;
				if (splitButton != null)
				{
					if (splitButton.RibboSplitButtonSubElements != null)
					{
						CuiObjectContainer container = splitButton.RibboSplitButtonSubElements as CuiObjectContainer;
						if (container != null && container.ChildCount > 0)
						{
							commandItemCuiObject = container[0] as CommandItemCuiObject;
						}
					}
				}
				else
				{
					commandItemCuiObject = control.Data as CommandItemCuiObject;
				}

				// Returns without setting Handled, so the routed click keeps going to other
				// handlers.
				if (commandItemCuiObject != null && commandItemCuiObject.CommandHandler != null)
				{
					return;
				}
				ProcessMtextSplitBtnItemClick(control);
			}

			// Also reached when the element has no data; the click is then handled without any
			// action.
			e.Handled = true;
			return;
		}

		/// <summary>
		/// Runs the editor action for the button's Id, then either updates the parent split button
		/// or executes the bound command. Nothing happens without a command.
		/// </summary>
		private void MtextButton_Click(object sender, RoutedEventArgs e)
		{
			var control = (sender as FrameworkElement).Tag as ZwWpfElement;
			if (control == null)
			{
				return;
			}


			ZwRibbonBase.ICommand cmd = control.Command;
			if (cmd != null)
			{
				// The command text is captured before the editor call, so the execution further
				// down uses this earlier text.
				string oldCmdText = cmd.CommandText;

				if (control.Data != null)
				{
					RibbonButton ctrl = control.Data as RibbonButton;
					if (ctrl != null)
					{
						switch (ctrl.Id)
						{
							case "ZwMtextBackgroundMaskButton": CuiRibbon.MtextNet.changeBackground(); break;
							case "ZwMtextMergeParagraphButton":
								CuiRibbon.MtextNet.combineParagraphs(); break;
							case "ZwMtextRestartNumberingButton":
								CuiRibbon.MtextNet.setNumberingRestart(); break;
							case "ZwMtextContinueNumberingButton":
								CuiRibbon.MtextNet.setNumberingContinue(); break;
							case "ZwMtextInsertColumnBreakButton":
								CuiRibbon.MtextNet.OnColumn(5, false, false); break;
							case "ZwMtextEditDictionaryButton":
								CuiRibbon.MtextNet.ChangeSpellingDictionary(); break;
							case "ZwMtextInsertFieldButton": CuiRibbon.MtextNet.insertField(); break;
							case "ZwMtextInsertTextButton": CuiRibbon.MtextNet.insertText(); break;
							case "ZwMtextFindAndReplaceButton": CuiRibbon.MtextNet.findAndReplace(); break;
							// Returns at once: no command execution, no split-button update, and
							// the event is not marked handled.
							case "ZwMtextTextOKButton": CuiRibbon.MtextNet.textOK(); return;
							case "ZwMtextCopyTextButton": CuiRibbon.MtextNet.textCopy(); break;
							case "ZwMtextCutTextButton": CuiRibbon.MtextNet.textCut(); break;
							case "ZwMtextUndoTextButton": CuiRibbon.MtextNet.setUndo(); break;
							case "ZwMtextRedoTextButton": CuiRibbon.MtextNet.setRedo(); break;
							case "ZwMtextDecreaseIndentButton":
								CuiRibbon.MtextNet.decreaseIndent(); break;
							case "ZwMtextIncreaseIndentButton":
								CuiRibbon.MtextNet.increaseIndent(); break;

							default:
								break;
						}
					}
				}

				// Buttons inside a split button take the split-button path and never reach the
				// command execution below.
				ZwRibbonSplitButton splitButton = control.Parent as ZwRibbonSplitButton;
				RibbonSplitButton ribbonSplitButton = null;
				if (splitButton != null)
				{
					ribbonSplitButton = splitButton.Data as RibbonSplitButton;
				}
				if (ribbonSplitButton != null)
				{
					// The sender must be a ribbon application menu item for the split-button
					// update to work.
					var miSource = sender as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
					var splitbuttonParent = miSource.Parent as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
					if (splitbuttonParent != null)
					{
						var behavior = splitbuttonParent.GetValue(RalreLix.ZwDependencyProperty.BehaviorProperty) as string;
						// String.Compare puts null before any string, so a missing behavior value
						// still copies the item's tooltip and Tag onto the split button. Only
						// "DropDownFollow" skips the copy, in any letter case.
						if (String.Compare(behavior, "DropDownFollow", true) != 0)
						{
							splitbuttonParent.ToolTipTitle = miSource.ToolTipTitle;
							splitbuttonParent.ToolTipDescription = miSource.ToolTipDescription;
							splitbuttonParent.ToolTipFooterTitle = miSource.ToolTipFooterTitle;
							splitbuttonParent.ToolTipOpenedEvent = miSource.ToolTipOpenedEvent;
							splitbuttonParent.ToolTipClosedEvent = miSource.ToolTipClosedEvent;
							splitbuttonParent.ToolTipLoadFooterInfoEvent = miSource.ToolTipLoadFooterInfoEvent;
							splitbuttonParent.ToolTipFooterDescription = miSource.ToolTipFooterDescription;
							splitbuttonParent.ToolTipFooterImageSource = miSource.ToolTipFooterImageSource;
							splitbuttonParent.Tag = miSource.Tag;
						}

						// Only these three behaviors update the label or image. "DropDownNoFollow"
						// gets both the tooltip copy and this update, while "DropDownFollow" gets
						// neither.
						if (String.Compare(behavior, "SplitFollow", true) == 0							
							|| String.Compare(behavior, "SplitFollowStaticText", true) == 0							
							|| String.Compare(behavior, "DropDownNoFollow", true) == 0
							)
						{
							// The label is replaced only if the split button already has one, and
							// never for "SplitFollowStaticText". Carriage returns are removed from
							// the item header.
							if (String.Compare(behavior, "SplitFollowStaticText", true) != 0 && splitbuttonParent.Label != null)
							{
								string buttonLabel = miSource.Header as string;
								buttonLabel = buttonLabel.Replace("\r", "");
								splitbuttonParent.Label = buttonLabel;
							}

							// A large image takes precedence over a small one, and a null item
							// image leaves the current image in place.
							if (splitbuttonParent.LargeImageSource != null)
							{
								if (miSource.ImageSource != null)
								{
									splitbuttonParent.LargeImageSource = miSource.ImageSource;
								}
							}
							else if (splitbuttonParent.SmallImageSource != null)
							{
								if (miSource.ImageSource != null)
								{
									splitbuttonParent.SmallImageSource = miSource.ImageSource;
								}
							}
							else
							{
								// With neither image set, the small image is loaded from the
								// command's small image in the CUI file of the element's data.
								String fileString = null;
								CuiObject obj = control.Data as CuiObject;
								if (obj != null)
								{
									fileString = GetCuiFileNameByObj(obj);
								}
								splitbuttonParent.SmallImageSource = GetImageSource(obj.Database, fileString, cmd.SmallCommandImage, false);
							}
						}
					}

					// After the split button is updated, the item click is processed and the
					// command is not executed here.
					ProcessMtextSplitBtnItemClick(control);
					e.Handled = true;
					return;
				}

				// Executes with the text captured before the editor call, then restores the text
				// that is current now. When the captured text was null, the command is not
				// executed.
				var newCommandText = cmd.CommandText;
				if (oldCmdText != null)
				{
					cmd.CommandText = oldCmdText;
					cmd.Execute();
				}
				cmd.CommandText = newCommandText;
			}

			e.Handled = true;
			return;
		}



	}
}
