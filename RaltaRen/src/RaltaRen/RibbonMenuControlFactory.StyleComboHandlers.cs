/*
 * Keeps the ribbon's style, UCS, transparency, visual style, circle-side, view and viewport
 * controls in step with the active drawing and turns user picks into calls on the *Net helpers or
 * command strings. The combo boxes share one cycle: a host message or a closed drop-down leaves
 * only the current item in the list, opening the drop-down refetches and sorts every entry and
 * reselects the current one, and a selection change writes back only when the drop-down is open
 * and no refill is under way. Programmatic refills guard writes with shared flags:
 * DimStyleNet.NeedSetValue, VisStyleNet.NeedSetCurVs, each control's CanSendMsg or
 * bCanCurSelSendMsg, and TransparencyNet.isUpdateEnt. Each flag is cleared before the control is
 * changed and set again afterwards, so handlers fired by that change do not send the value back to
 * the drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZwRibbonControls;
using ZwRibbonBase;
using System.Windows;
using System.Windows.Controls;
using EvnoTec.ZaldeLix.DatabaseServices;
using ZwRibbonSupport;
using System.Windows.Controls.Primitives;

namespace RaltaRen
{
	public partial class RibbonMenuControlFactory : IRibbonElementFactory
	{
		#region 标注样式comcbo,每次打开列表时请求标注样式
		/// <summary>
		/// Collapses the list to the single selected style so the closed combo still shows it
		/// without holding every style; the full list is fetched again on the next open.
		/// </summary>
		private void dimstyle_DropDownClosed(object sender, EventArgs e)
		{
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();

			ZwComboBox dimstyle = sender as ZwComboBox;

			DimStyleInfo selectedDimStyleInfo = dimstyle.SelectedItem as DimStyleInfo;

			dimstyle.Items.Clear();

			int addIndex = selectedDimStyleInfo == null ? -1 : dimstyle.Items.Add(selectedDimStyleInfo);

			// Clearing NeedSetValue around the reselect makes dimstyle_SelectionChanged skip
			// SetDimStyle, since re-showing the current style is not a user choice.
			DimStyleNet.NeedSetValue = false;
			dimstyle.SelectedIndex = addIndex;
			DimStyleNet.NeedSetValue = true;
		}

		/// <summary>
		/// Rebuilds the list from the database each time it opens, sorted by sName, and selects the
		/// entry matching DimStyleNet.GetDisplayDimStyle; with an empty or null list it returns
		/// before any selection or enable change.
		/// </summary>
		private void dimstyle_DropDownOpened(object sender, EventArgs e)
		{
			ZwComboBox dimstyle = sender as ZwComboBox;

			dimstyle.Items.Clear();

			List<DimStyleInfo> AllDimStyleInfoList = DimStyleNet.GetAllDimStylesFromDb();

			if (AllDimStyleInfoList == null || AllDimStyleInfoList.Count <= 0)
			{
				return;
			}

			int dimstyleCurIdx = -1;	//记录匹配索引，最终赋给combo
			DimStyleInfo curDimStyle = DimStyleNet.GetDisplayDimStyle();
			string strModalName = curDimStyle == null ? string.Empty : curDimStyle.sName;
			ObjectId curDimstyleId = ObjectId.Null;

			// ObjectId is checked with a type test before unboxing, so a display style whose
			// ObjectId holds anything else leaves curDimstyleId at ObjectId.Null and nothing gets
			// selected.
			if(null != curDimStyle && curDimStyle.ObjectId is ObjectId)
			{
				curDimstyleId = (ObjectId)curDimStyle.ObjectId;
			}

			var collec_temp = AllDimStyleInfoList.OrderBy(s => s.sName);
			bool bFind = false;
			// A style is selected only if its name matches case-insensitively and its ObjectId
			// equals the current one; the first such entry wins, and an empty name or a null id
			// leaves the index at -1.
			foreach (var style in collec_temp)
			{
				if (style == null)
				{
					continue;
				}

				//添加列表里的条目
				int j = dimstyle.Items.Add(style);

				//同时查看是否匹配前台存储的当前值

				if (bFind == false &&
					!string.IsNullOrEmpty(strModalName) &&
					(string.Compare(strModalName, style.sName, true) == 0) &&
					curDimstyleId != ObjectId.Null &&
					curDimstyleId.Equals(style.ObjectId))
				{
					dimstyleCurIdx = j;
					bFind = true;
				}
			}

			DimStyleNet.NeedSetValue = false;
			dimstyle.SelectedIndex = dimstyleCurIdx;
			DimStyleNet.NeedSetValue = true;
			// The combo is enabled only while DimStyleNet.ObjectIsNotDimSelected is false, and it
			// is updated after the selection is set.
			dimstyle.IsEnabled = !DimStyleNet.ObjectIsNotDimSelected;
		}

		/// <summary>
		/// Items.Clear in the other handlers fires this with a null selection, which returns here;
		/// a real pick reaches SetDimStyle only while NeedSetValue is true.
		/// </summary>
		private void dimstyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ZwComboBox dimstyle = sender as ZwComboBox;
			if (dimstyle.SelectedItem == null)
			{
				return;
			}
			DimStyleInfo selectedDimStyleInfo = dimstyle.SelectedItem as DimStyleInfo;
			if (DimStyleNet.NeedSetValue)
			{
				DimStyleNet.SetDimStyle(selectedDimStyleInfo.ObjectId);
			}
		}
		#endregion

		#region 多重引线样式comcbo
		/// <summary>
		/// On popup, view command or document activation, the list is reduced to the current
		/// multileader style name; a null or empty name leaves index -1 and an empty list.
		/// </summary>
		private void mlStyleCom_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwComboBox mlStyleCom = sender as ZwComboBox;
			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			if (cuiMessageType == MsgType.MessageBeforePopup ||
				cuiMessageType == MsgType.MessageViewCommand ||
				cuiMessageType == MsgType.MessageDocActivate)
			{
				// CanSendMsg stays false while the list is rebuilt, so mlStyleCom_SelectionChanged
				// does not pass the refill on to MLStyleNet.
				mlStyleCom.CanSendMsg = false;
				mlStyleCom.Items.Clear();	//clear

				string curMlStyleName = MLStyleNet.GetCurMLeaderStyleName();
				int curMlStyleIndex = string.IsNullOrEmpty(curMlStyleName) ? -1 : mlStyleCom.Items.Add(curMlStyleName);
				mlStyleCom.SelectedIndex = curMlStyleIndex;

				// Enabled state comes from MLStyleNet.IsAllMLeaderStyle, read after the selection
				// is set.
				mlStyleCom.IsEnabled = MLStyleNet.IsAllMLeaderStyle();

				mlStyleCom.CanSendMsg = true;

				e.Handle = true;
			}
		}

		/// <summary>
		/// Writes back only for a pick made with the drop-down open and CanSendMsg set; the
		/// selected item is the style name string, which is passed as strId.
		/// </summary>
		private void mlStyleCom_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ZwComboBox mlStyleCom = sender as ZwComboBox;
			if (mlStyleCom.IsDropDownOpen && mlStyleCom.CanSendMsg)
			{
				string strId = mlStyleCom.SelectedItem as string;
				MLStyleNet.SetCurMLeaderStyleId(strId);
			}
		}

		/// <summary>
		/// Fills the list with every style name, kept in ascending order by inserting each one
		/// where it belongs, then selects the current style by name.
		/// </summary>
		private void mlStyleCom_DropDownOpened(object sender, EventArgs e)
		{
			ZwComboBox mlStyleCom = sender as ZwComboBox;

			mlStyleCom.CanSendMsg = false;
			mlStyleCom.Items.Clear();

			Dictionary<object, string> MLeaderStyleInfoList = MLStyleNet.GetAllMleaderStyle();

			if (MLeaderStyleInfoList == null || MLeaderStyleInfoList.Count <= 0)
			{
				return;
			}

			foreach (KeyValuePair<object, string> MLeaderStyleInfo in MLeaderStyleInfoList)
			{
				// Insertion sort using culture-sensitive string.CompareTo: with items [A, C], B is
				// greater than A and less than C, so it goes in at 1; D passes both and is
				// appended at the last index; a value not greater than A goes in at 0.
				if (mlStyleCom.Items.IsEmpty)
				{
					mlStyleCom.Items.Add(MLeaderStyleInfo.Value);
					continue;
				}
				else
				{
					for (int i = 0; i < mlStyleCom.Items.Count; i++)
					{
						if (MLeaderStyleInfo.Value.ToString().CompareTo(mlStyleCom.Items.GetItemAt(i).ToString()) > 0)
						{
							if (i == mlStyleCom.Items.Count - 1)
							{
								mlStyleCom.Items.Add(MLeaderStyleInfo.Value);
								break;
							}
							else if (MLeaderStyleInfo.Value.ToString().CompareTo(mlStyleCom.Items.GetItemAt(i + 1).ToString()) < 0)
							{
								mlStyleCom.Items.Insert(i + 1, MLeaderStyleInfo.Value);
								break;
							}
							else
							{
								continue;
							}
						}
						else
						{
							if (i == 0)
							{
								mlStyleCom.Items.Insert(0, MLeaderStyleInfo.Value);
								break;
							}
							continue;
						}
					}
				}
			}		

			// CanSendMsg is set back to true only after the current style has been selected, so
			// that selection is not sent as a user change.
			if (mlStyleCom.Items.Count <= 0)
			{
				return;
			}
			// The current name is looked up against the same dictionary that filled the list;
			// SelectedItem is set by value, so a name that is not in the list selects nothing.
			string curMlStyle = MLStyleNet.GetCurMLeaderStyleName(MLeaderStyleInfoList);
			if (string.IsNullOrEmpty(curMlStyle))
			{
				mlStyleCom.SelectedIndex = -1;
			}
			else
			{
				mlStyleCom.SelectedItem = curMlStyle;
			}

			mlStyleCom.CanSendMsg = true;
		}

		/// <summary>
		/// Same collapse as the dimension-style combo: the selected name is kept as the only item,
		/// under CanSendMsg false so the clear and reselect write nothing back.
		/// </summary>
		private void mlStyleCom_DropDownClosed(object sender, EventArgs e)
		{
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();

			ZwComboBox mlStyleCom = sender as ZwComboBox;

			mlStyleCom.CanSendMsg = false;

			string selectedMLeaderStyleInfo = mlStyleCom.SelectedItem as string;

			mlStyleCom.Items.Clear();

			int addIndex = string.IsNullOrEmpty(selectedMLeaderStyleInfo) ? -1 : mlStyleCom.Items.Add(selectedMLeaderStyleInfo);

			mlStyleCom.SelectedIndex = addIndex;

			mlStyleCom.CanSendMsg = true;
		}
		#endregion

		#region 表格样式comcbo
		/// <summary>
		/// Mirrors the multileader handler for table styles: on popup, view command or document
		/// activation it shows only the current name and takes its enabled state from
		/// tblStyleNet.IsAllTableStyle.
		/// </summary>
		private void tableStyle_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwComboBox tblStyle = sender as ZwComboBox;
			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			if (cuiMessageType == MsgType.MessageBeforePopup ||
				cuiMessageType == MsgType.MessageViewCommand ||
				cuiMessageType == MsgType.MessageDocActivate)
			{
				tblStyle.CanSendMsg = false;
				tblStyle.Items.Clear();

				string curTableName = tblStyleNet.GetCurTableStyleName();
				int curTableIndex = string.IsNullOrEmpty(curTableName) ? -1 : tblStyle.Items.Add(curTableName);
				tblStyle.SelectedIndex = curTableIndex;

				tblStyle.IsEnabled = tblStyleNet.IsAllTableStyle();

				e.Handle = true;

				tblStyle.CanSendMsg = true;
			}
		}

		/// <summary>
		/// As with multileader styles, only a pick made while the list is open and CanSendMsg is
		/// true reaches tblStyleNet.SetCurTableStyleId, with the style name string.
		/// </summary>
		private void tableStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ZwComboBox tblStyle = sender as ZwComboBox;
			if (tblStyle.IsDropDownOpen && tblStyle.CanSendMsg)
			{
				string strId = tblStyle.SelectedItem as string;
				tblStyleNet.SetCurTableStyleId(strId);
			}
		}

		/// <summary>
		/// Rebuilds the list ordered by style name through OrderBy, skipping any pair whose key or
		/// name is null, then selects the current table style by name.
		/// </summary>
		private void tableStyle_DropDownOpened(object sender, EventArgs e)
		{
			ZwComboBox tblStyle = sender as ZwComboBox;

			tblStyle.CanSendMsg = false;
			tblStyle.Items.Clear();

			Dictionary<object, string> TableStylelist = tblStyleNet.GetAllTableStyle();

			if (TableStylelist == null || TableStylelist.Count <= 0)
			{
				return;
			}

			var collecTemp = TableStylelist.OrderBy(s => s.Value);
			foreach (KeyValuePair<object, string> s in collecTemp)
			{
				if (s.Key == null || s.Value == null)
				{
					continue;
				}

				tblStyle.Items.Add(s.Value);	//添加样式名
			}

			// If every pair was skipped, the method returns with CanSendMsg still false.
			if(tblStyle.Items.Count <= 0)
			{
				return;
			}
			string curTableName = tblStyleNet.GetCurTableStyleName(TableStylelist);
			if (string.IsNullOrEmpty(curTableName))
			{
				tblStyle.SelectedIndex = -1;
			}
			else
			{
				tblStyle.SelectedItem = curTableName;
			}

			tblStyle.CanSendMsg = true;
		}

		/// <summary>
		/// Collapses to the selected table style name after the drop-down closes, with CanSendMsg
		/// false during the clear and reselect.
		/// </summary>
		private void tableStyle_DropDownClosed(object sender, EventArgs e)
		{
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();

			ZwComboBox tblStyle = sender as ZwComboBox;

			tblStyle.CanSendMsg = false;

			string selectedTableInfo = tblStyle.SelectedItem as string;

			tblStyle.Items.Clear();

			int addIndex = string.IsNullOrEmpty(selectedTableInfo) ? -1 : tblStyle.Items.Add(selectedTableInfo);

			tblStyle.SelectedIndex = addIndex;

			tblStyle.CanSendMsg = true;
		}
		#endregion

		#region UCScombo
		/// <summary>
		/// Unlike the style combos, the UCS combo also reacts to document deactivation and menu
		/// close, and then reduces its list to the current UCS or to empty when there is none.
		/// </summary>
		private void UCScombo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwComboBoxIcon UCScombo = sender as ZwComboBoxIcon;

			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			if (cuiMessageType == MsgType.MessageDocActivate ||
				cuiMessageType == MsgType.MessageDocDeactivate ||
				cuiMessageType == MsgType.MessageMenuClose ||
				cuiMessageType == MsgType.MessageViewCommand)
			{
				UCScombo.Items.Clear();

				UCSInfo curUcs = UcsNet.GetCurUCS();
				int curUcsIndex = curUcs == null ? -1 : UCScombo.Items.Add(curUcs);
				UCScombo.SelectedIndex = curUcsIndex;

				e.Handle = true;
			}
		}

		/// <summary>
		/// Keeps only the selected UCS entry once the list closes; CanSendMsg is not toggled here,
		/// so UCScombo_SelectionChanged relies on IsDropDownOpen being false.
		/// </summary>
		private void UCScombo_DropDownClosed(object sender, EventArgs e)
		{
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();

			ZwComboBoxIcon UCScombo = sender as ZwComboBoxIcon;

			UCSInfo selectedUCSInfo = UCScombo.SelectedItem as UCSInfo;

			UCScombo.Items.Clear();

			int addIndex = selectedUCSInfo == null ? -1 : UCScombo.Items.Add(selectedUCSInfo);

			UCScombo.SelectedIndex = addIndex;
		}

		/// <summary>
		/// Builds the open list from UcsNet.GetAllUCS and adds or removes the entries at positions
		/// 7 and 9 of UcsNet.defaultList, as UnNamedUCSInfo and PreviousUcsInfo report.
		/// </summary>
		private void UCScombo_DropDownOpened(object sender, EventArgs e)
		{
			ZwComboBoxIcon UCScombo = sender as ZwComboBoxIcon;

			UCScombo.Items.Clear();

			List<UCSInfo> Ucslist = UcsNet.GetAllUCS();

			if (Ucslist == null || Ucslist.Count <= 0)
			{
				return;
			}

			//判断特殊UCS是否需要添加
			UCSInfo ucsWorld = UcsNet.defaultList[7];
			UCSInfo ucsPrev = UcsNet.defaultList[9];

			// ucsWorld is inserted at the head when UnNamedUCSInfo is true and removed when it is
			// false, so it appears at most once and always first.
			if (UcsNet.UnNamedUCSInfo() && !Ucslist.Contains(ucsWorld))
			{
				Ucslist.Insert(0, ucsWorld);
			}
			if (!UcsNet.UnNamedUCSInfo() && Ucslist.Contains(ucsWorld))
			{
				Ucslist.Remove(ucsWorld);
			}

			// ucsPrev goes right after ucsWorld: index 2 when ucsWorld is present at 0, otherwise
			// index 1.
			if (UcsNet.PreviousUcsInfo() && !Ucslist.Contains(ucsPrev))
			{
				if (!Ucslist.Contains(ucsWorld))
				{
					Ucslist.Insert(1, ucsPrev);
				}
				else
				{
					Ucslist.Insert(2, ucsPrev);

				}
			}

			if (!UcsNet.PreviousUcsInfo() && Ucslist.Contains(ucsPrev))
			{
				Ucslist.Remove(ucsPrev);
			}

			UCSInfo curUCSInfo = UcsNet.GetCurUCS();

			int curUcsIndex = -1;

			// The current UCS is matched by case-insensitive szUcsName, and the first match wins.
			foreach (UCSInfo UcsInfo in Ucslist)
			{
				int i = UCScombo.Items.Add(UcsInfo);
				if (curUcsIndex == -1 && curUCSInfo != null &&
					string.Compare(curUCSInfo.szUcsName, UcsInfo.szUcsName, true) == 0)
				{
					curUcsIndex = i;
				}
			}

			// The previous CanSendMsg is restored rather than forced to true, so a caller that had
			// cleared it keeps it cleared after this selection.
			bool bCanSend = UCScombo.CanSendMsg;
			UCScombo.CanSendMsg = false;
			UCScombo.SelectedIndex = curUcsIndex;
			UCScombo.CanSendMsg = bCanSend;
		}

		/// <summary>
		/// A pick while open and allowed either runs the command string, when its name equals that
		/// of defaultList[9], or sets the UCS by ucsFlag and name.
		/// </summary>
		private void UCScombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ZwComboBoxIcon UCScombo = sender as ZwComboBoxIcon;

			UCSInfo curUcs = UCScombo.SelectedItem as UCSInfo;

			if (UCScombo.IsDropDownOpen && UCScombo.CanSendMsg && curUcs != null)
			{
				if (curUcs.szUcsName == UcsNet.defaultList[9].szUcsName)
				{
					CuiRibbon.wrapperObj.ExecuteCommand("^C^C_UCS _P", -1);
				}

				else
				{
					UcsNet.SetCurUCS(curUcs.ucsFlag, curUcs.szUcsName);
				}
			}
		}
		#endregion

		#region transCombo
		/// <summary>
		/// Maps the transparency state code 0, 1 or 2 directly to the same combo index; any other
		/// code clears the selection. The out value is not used here.
		/// </summary>
		private void transCombo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwComboBox4Trans transCombo = sender as ZwComboBox4Trans;

			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			if (cuiMessageType == MsgType.MessageDocActivate ||
				cuiMessageType == MsgType.MessageDocDeactivate ||
				cuiMessageType == MsgType.MessageViewCommand ||
				cuiMessageType == MsgType.MessageLoadCustomization)
			{
				int nTransValue = -1;
				int nTemp = TransparencyNet.GetDisplayTransparencyInfo(out nTransValue);
				if (nTemp == 0)
				{
					transCombo.SelectedIndex = 0;
				}
				else if (nTemp == 1)
				{
					transCombo.SelectedIndex = 1;
				}
				else if (nTemp == 2)
				{
					transCombo.SelectedIndex = 2;
				}
				else
				{
					transCombo.SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Acts only while the drop-down is open and the selected item casts to UCSInfo; the item
		/// is handed to updateTransparencyInfo.
		/// </summary>
		private void transCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ZwComboBox4Trans transCombo = sender as ZwComboBox4Trans;

			UCSInfo curTrans = transCombo.SelectedItem as UCSInfo;

			if (transCombo.IsDropDownOpen && curTrans != null)
			{
				updateTransparencyInfo(curTrans);
			}
		}
		#endregion

		#region visual combo
		/// <summary>
		/// Visual styles are loaded once on customization load; document activation only reselects
		/// and re-enables, and does so only if the list already has items.
		/// </summary>
		private void visualStyle_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwCmb4VisualStyle visualStyleCmb = sender as ZwCmb4VisualStyle;
			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			switch (cuiMessageType)
			{
				case MsgType.MessageLoadCustomization:
					{
						visualStyleCmb.Items.Clear();

						List<ZwShadeModeComboInfo> visualStyleList = VisStyleNet.GetAllVisualStyle();
						if (visualStyleList == null || visualStyleList.Count <= 0)
						{
							break;
						}

						// GetDisplayShModeInfo gives an index into the list just added, and
						// NeedSetCurVs is cleared around the assignment so
						// visualStyle_SelectionChanged runs no command for it.
						int curVisStyleIndex = VisStyleNet.GetDisplayShModeInfo();

						foreach (var visualStyle in visualStyleList)
						{
							visualStyleCmb.Items.Add(visualStyle);
						}

						VisStyleNet.NeedSetCurVs = false;
						visualStyleCmb.SelectedIndex = curVisStyleIndex;
						VisStyleNet.NeedSetCurVs = true;

						// Disabled exactly when system variable TILEMODE is 0 and CVPORT is 1; any
						// other pair of values enables it.
						if (Convert.ToInt32(ZwDocNet.GetSysVar("TILEMODE")) == 0 &&
							Convert.ToInt32(ZwDocNet.GetSysVar("CVPORT")) == 1)
						{
							visualStyleCmb.IsEnabled = false;
						}
						else
						{
							visualStyleCmb.IsEnabled = true;
						}

						e.Handle = true;

						break;
					}
				case MsgType.MessageDocActivate:
					{
						if (visualStyleCmb.Items.Count > 0)
						{
							int curVisStyleIndex = VisStyleNet.GetDisplayShModeInfo();

							VisStyleNet.NeedSetCurVs = false;
							visualStyleCmb.SelectedIndex = curVisStyleIndex;
							VisStyleNet.NeedSetCurVs = true;

							if (Convert.ToInt32(ZwDocNet.GetSysVar("TILEMODE")) == 0
								&& Convert.ToInt32(ZwDocNet.GetSysVar("CVPORT")) == 1)
							{
								visualStyleCmb.IsEnabled = false;
							}
							else
							{
								visualStyleCmb.IsEnabled = true;
							}
						}
						break;
					}
			}
		}

		/// <summary>
		/// A user pick runs that entry's ShadeModeCommand; a null item or NeedSetCurVs false
		/// returns without running anything.
		/// </summary>
		private void visualStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ZwCmb4VisualStyle visualStyleCmb = sender as ZwCmb4VisualStyle;
			ZwShadeModeComboInfo curStyleInfo = visualStyleCmb.SelectedItem as ZwShadeModeComboInfo;

			if (curStyleInfo == null || VisStyleNet.NeedSetCurVs == false)
			{
				return;
			}

			CuiRibbon.wrapperObj.ExecuteCommand(curStyleInfo.ShadeModeCommand, -1);
		}

		private void visualStyle_DropDownClosed(object sender, EventArgs e)
		{
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
		}
		#endregion

		#region 圆边数值comcob
		/// <summary>
		/// bResetValue is true only while the arrow changes Value, so combo_ValueChanged runs
		/// VIEWRES for arrow steps and not for the value set on customization load.
		/// </summary>
		private void combo_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			CircleSideNet.bResetValue = true;
			cmbSpinner.Value += (double)cmbSpinner.IncrementValue;
			CircleSideNet.bResetValue = false;
		}

		private void combo_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			CircleSideNet.bResetValue = true;
			cmbSpinner.Value -= (double)cmbSpinner.IncrementValue;
			CircleSideNet.bResetValue = false;
		}

		/// <summary>
		/// Enter sends the spinner value straight to VIEWRES, whatever bResetValue is.
		/// </summary>
		private void combo_KeyEnterEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			string cmd = cmbSpinner.Value.ToString();
			CuiRibbon.wrapperObj.ExecuteCommand("^C^C_VIEWRES _Y " + cmd, -1);
		}

		private void combo_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;

			if (CircleSideNet.bResetValue)
			{
				string strNum = cmbSpinner.Value.ToString();

				CuiRibbon.wrapperObj.ExecuteCommand("^C^C_VIEWRES _Y " + strNum, -1);
			}

		}

		/// <summary>
		/// Loads the current circle-side count into the spinner on customization load and stores it
		/// as PreviousValue; bResetValue is false then, so no command runs.
		/// </summary>
		private void combo_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			if (cuiMessageType == MsgType.MessageLoadCustomization)
			{
				int circleSide = CircleSideNet.GetCurCircleSide();
				cmbSpinner.Value = (double)circleSide;
				cmbSpinner.PreviousValue = cmbSpinner.Value.ToString();
			}
		}
		#endregion

		#region 透明度调整
		/// <summary>
		/// Converts the spinner's percent into an alpha byte: alpha = 255 - value*255/100, so 40
		/// gives 255 - 102 = 153, 0 gives 255 and 100 gives 0.
		/// </summary>
		private void SetTransparency(object sender)
		{
			NumericSpinnerControl transValue = null;
			if (sender != null)
			{
				transValue = sender as NumericSpinnerControl;
			}

			if (transValue == null)
			{
				return;
			}

			// isUpdateEnt false marks a value that combo_TransMessageProcudureEvent set itself;
			// that one change is absorbed, the flag is re-armed, and nothing is written to the
			// entities.
			if (!TransparencyNet.isUpdateEnt)
			{
				TransparencyNet.isUpdateEnt = true;
				return;
			}

			int nAlpha = (int)(255 - (transValue.Value) * 255 / 100);
			EvnoTec.ZaldeLix.Colors.Transparency transparency = new EvnoTec.ZaldeLix.Colors.Transparency();
			transparency.SetAlpha((byte)nAlpha);
			TransparencyNet.SetTransparency(transparency);
		}

		/// <summary>
		/// ValueChanged from an inner ScrollBar bubbles up as the same routed event, so it is
		/// marked handled and ignored; only the spinner's own changes reach SetTransparency.
		/// </summary>
		private void combo_TransValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			if (e.OriginalSource is System.Windows.Controls.Primitives.ScrollBar)
			{
				e.Handled = true;
				return;
			}

			SetTransparency(sender);
			return;
		}

		private void combo_TransKeyEnterEvent(object sender, ZwWpfEventArgs e)
		{
			SetTransparency(sender);
		}

		/// <summary>
		/// Changes Value only; the resulting ValueChanged event carries the new value to
		/// SetTransparency.
		/// </summary>
		private void combo_TransUpArrowClickEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			cmbSpinner.Value += (double)cmbSpinner.IncrementValue;
		}

		private void combo_TransDownArrowClickEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			cmbSpinner.Value -= (double)cmbSpinner.IncrementValue;
		}

		/// <summary>
		/// Syncs the transparency spinner with the selection using the state code from
		/// GetDisplayTransparencyInfo: -2 and 3 leave it unchanged, -1 shows 0 with the text from
		/// ID_RB4310 and the arrows disabled, and 0 or 2 show the converted alpha.
		/// </summary>
		private void combo_TransMessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			NumericSpinnerControl cmbSpinner = sender as NumericSpinnerControl;
			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;
			if (cuiMessageType == MsgType.MessageDocActivate ||
				cuiMessageType == MsgType.MessageDocDeactivate ||
				cuiMessageType == MsgType.MessageViewCommand ||
				cuiMessageType == MsgType.MessageLoadCustomization)
			{
				int nTransValue = -1;
				int nTemp = TransparencyNet.GetDisplayTransparencyInfo(out nTransValue);

				if (-2 == nTemp || 3 == nTemp)
				{
					//无对象选中，保持上一次状态
					//Deactivate，不改变状态
				}
				else if (-1 == nTemp)
				{
					//选择的对象透明度为byBlock or byLayer
					//或者是状态栏没有显示

					nTransValue = 0;
					bool bIsVaries = true;

					// isUpdateEnt is cleared only when Value will really change, since an
					// unchanged value raises no ValueChanged and the flag would stay cleared until
					// the next user edit.
					if (cmbSpinner.Value != nTransValue)
					{
						TransparencyNet.isUpdateEnt = false;
						cmbSpinner.Value = nTransValue;
					}

					cmbSpinner.bIsVaries = bIsVaries;
					cmbSpinner.EnableRepeatButton(false);

					if (bIsVaries)
					{
						string strAbc = UiCreatorResUtil.GetString("ID_RB4310");

						cmbSpinner.PreviousValue = strAbc;
						cmbSpinner.Text = strAbc;
					}


				}
				else if (nTemp == 0 || 2 == nTemp)
				{
					//多种透明度
					//选中对象无透明度，则取默认值0

					nTransValue = (int)(100 - nTransValue * 100.0 / 255);
					// Reverse of SetTransparency: alpha 153 gives (int)(100 - 60.0) = 40, and
					// alpha 255 gives 0.
					bool bIsVaries = false;

					if (cmbSpinner.Value != nTransValue)
					{
						TransparencyNet.isUpdateEnt = false;
						cmbSpinner.Value = nTransValue;
					}

					cmbSpinner.bIsVaries = bIsVaries;
					cmbSpinner.EnableRepeatButton(true);

					//设置内容
					cmbSpinner.PreviousValue = cmbSpinner.Value.ToString();
					cmbSpinner.Text = cmbSpinner.Value.ToString();
				}
				else
				{
					// Any other code, 1 included, resets the spinner to 0 with the arrows enabled.
					nTransValue = 0;
					bool bIsVaries = false;

					if (cmbSpinner.Value != nTransValue)
					{
						TransparencyNet.isUpdateEnt = false;
						cmbSpinner.Value = nTransValue;
					}

					cmbSpinner.bIsVaries = bIsVaries;
					cmbSpinner.EnableRepeatButton(true);

					//设置内容
					cmbSpinner.PreviousValue = cmbSpinner.Value.ToString();
					cmbSpinner.Text = cmbSpinner.Value.ToString();
				}
			}
		}
		#endregion

		#region 视口相关
		/// <summary>
		/// Both customization load and view load rebuild the list as the paper-space or model-space
		/// views followed by ViewListDef; only customization load also selects the current view and
		/// sets e.Handle.
		/// </summary>
		private void viewList_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwListBox4Visual ViewComb = sender as ZwListBox4Visual;
			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;

			switch (cuiMessageType)
			{
				case MsgType.MessageLoadCustomization:
					{
						ViewComb.Items.Clear();
						// The lists read below are ViewNet fields, not return values, so these two
						// calls run first.
						ViewNet.GetViewofPaperSpace();
						ViewNet.GetViewofModelSpace();
						if (ViewNet.IsPaperSpaceofView())
						{
							foreach (ZwViewListInfo itemViewList in ViewNet.ViewListofPS)
							{
								ViewComb.Items.Add(itemViewList);
							}
						}
						else
						{
							foreach (ZwViewListInfo itemViewList in ViewNet.ViewListofMS)
							{
								ViewComb.Items.Add(itemViewList);
							}
						}
						foreach (ZwViewListInfo itemViewList in ViewNet.ViewListDef)
						{
							ViewComb.Items.Add(itemViewList);
						}
						// bCanCurSelSendMsg is cleared around the selection so that
						// combo_ItemClickEvent ignores it and does not switch views.
						ViewComb.bCanCurSelSendMsg = false;
						ViewComb.SelectedItem = ViewNet.GetCurViewInfo(); ;
						ViewComb.bCanCurSelSendMsg = true;

						e.Handle = true;
						break;
					}
				case MsgType.MessageAfterViewLoad:
					ViewComb.Items.Clear();
					ViewNet.GetViewofPaperSpace();
					ViewNet.GetViewofModelSpace();

					if (ViewNet.IsPaperSpaceofView())
					{
						foreach (ZwViewListInfo itemViewList in ViewNet.ViewListofPS)
						{
							ViewComb.Items.Add(itemViewList);
						}
					}
					else
					{
						foreach (ZwViewListInfo itemViewList in ViewNet.ViewListofMS)
						{
							ViewComb.Items.Add(itemViewList);
						}
					}
					foreach (ZwViewListInfo itemViewList in ViewNet.ViewListDef)
					{
						ViewComb.Items.Add(itemViewList);
					}
					break;
			}
		}

		/// <summary>
		/// Applies a clicked view by flag and name unless bCanCurSelSendMsg is false or no item is
		/// selected, then moves focus back to the drawing view.
		/// </summary>
		private void combo_ItemClickEvent(object sender, ZwWpfEventArgs e)
		{
			ZwListBox4Visual ViewComb = sender as ZwListBox4Visual;
			ZwViewListInfo SelectLocalListInfo = ViewComb.SelectedItem as ZwViewListInfo;

			if (!ViewComb.bCanCurSelSendMsg || SelectLocalListInfo == null)
			{
				return;
			}

			ViewNet.SetCurView(SelectLocalListInfo.Flag, SelectLocalListInfo.ViewName);
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
		}
		#endregion

		#region 视口布局
		/// <summary>
		/// Fills the viewport layout list on customization load only and takes its enabled state
		/// from ViewportNet.EnableofVpBox.
		/// </summary>
		private void viewport_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
		{
			ZwViewportList vpList = sender as ZwViewportList;

			MsgType cuiMessageType = (e.Data as ZwWpfMessage).type;
			
			if (cuiMessageType == MsgType.MessageLoadCustomization)
			{
				vpList.Items.Clear();
				foreach (ViewportListInfo vpInfo in ViewportNet.GetAllVpInfo())
				{
					vpList.Items.Add(vpInfo);
				}

				vpList.IsEnabled = ViewportNet.EnableofVpBox();

				e.Handle = true;
			}
		}

		/// <summary>
		/// Runs the clicked layout's sCmd through ZwNetBase.ExecuteCommand, then returns focus to
		/// the drawing view; a click with nothing selected does nothing.
		/// </summary>
		private void viewport_ItemClickEvent(object sender, ZwWpfEventArgs e)
		{
			ZwViewportList ViewComb = sender as ZwViewportList;
			ViewportListInfo SelectLocalListInfo = ViewComb.SelectedItem as ViewportListInfo;

			if (SelectLocalListInfo == null)
			{
				return;
			}

			ZwNetBase.ExecuteCommand(SelectLocalListInfo.sCmd);
			EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
		}
		#endregion
	}
}
