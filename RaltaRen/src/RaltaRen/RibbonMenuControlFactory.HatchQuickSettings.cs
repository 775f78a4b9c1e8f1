using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Text;
using ZwRibbonBase;
using ZwRibbonControls;
using static ZwRibbonControls.CuiRibbon;
using RalreLix;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {

        #region Create a QuickSetting for Hatch
        /// <summary>
        /// Refreshes one hatch slider from HatchNet. The RibbonControl in Data supplies the Id that
        /// picks the branch, and the ZwSliderControl in FrameworkElm receives caption, visibility,
        /// enabled state and value. It returns silently if either cast fails. The bInit argument
        /// does not change what the method does, so INIT and UPDATE messages refresh a slider the
        /// same way.
        /// </summary>
        private void updateHatchSlider(IWPFElement ribbonSliderWpf, bool bInit = false)
        {
            RibbonControl rc = ribbonSliderWpf.Data as RibbonControl;

            if (rc == null)
                return;
            ZwSliderControl sc = ribbonSliderWpf.FrameworkElm as ZwSliderControl;
            if (sc == null)
                return;

            #region init value match slider
            HatchNet.calcHatchInfo();
            switch (rc.Id)
            {
                case "ZwHatchTransparencySlider":
                case "AcHatchTransparencySlider":
                    {
                        sc.Text = UiCreatorResUtil.GetString("ID_RB4402");
                        int nValue = 0;
                        int ret = HatchNet.getTransparencyInfo(out nValue);
                        // Codes -2 and 3 leave the slider showing whatever value it already had;
                        // only the caption above has been set.
                        if (ret == -2 || ret == 3)//ret为-2去掉tip确定
                        {
                            return;
                        }

                        bool bVaries = false;
                        // For ret -1 the slider is set to 0 and then switched to its varies state
                        // below. Codes 0, 2 and 4 keep the value returned through nValue, and any
                        // other code shows 0; for example, ret 4 with nValue 50 shows 50, while
                        // ret 1 with nValue 50 shows 0.
                        if (ret == -1)
                        {
                            bVaries = true;
                            nValue = 0;
                        }
                        else if (ret != 4 && ret != 2 && ret != 0)
                        {
                            //如果是求的反之后是255，有个0的显示不太合理了
                            // 0 for DIRECTION_SETTING_BYLAYER/AcCmColor.ColorMethod.ByLayer
                            // 2 for DIRECTION_SETTING_BYBLOCK/AcCmColor.ColorMethod.ByBlock
                            nValue = 0;
                        }
                        // The value is written only when it differs, and the flag is cleared
                        // around the write so the hatch is not updated from its own value.
                        if (sc.m_slider.Value != nValue)
                        {
                            HatchNet.NeedSetValue = false;
                            sc.m_slider.Value = nValue;
                            HatchNet.NeedSetValue = true;
                        }
                        if (bVaries)
                        {
                            string tip = UiCreatorResUtil.GetString("ID_RB4310");
                            HatchNet.NeedSetValue = false;
                            sc.setValueVaries();
                            HatchNet.NeedSetValue = true;
                        }
                    }
                    break;
                case "ZwHatchPatternAngleSlider":
                case "AcHatchPatternAngleSlider":
                    {
                        sc.Text = UiCreatorResUtil.GetString("ID_RB4403");
                        // When a pattern type exists, the slider is shown for pattern or solid
                        // fills and collapsed for any other fill. When none exists it stays
                        // visible but disabled, and its value is left untouched.
                        if (HatchNet.patternTypeExist())
                        {
                            if (HatchNet.isPattern() || HatchNet.isSolid())
                            {
                                sc.Visibility = Visibility.Visible;
                                sc.IsEnabled = true;
                                bool bVaries = false;
                                // When getPatternAngle sets bVaries to true the angle is shown;
                                // when it leaves it false the slider gets its varies state. The
                                // angle arrives in degrees and is converted to radians before
                                // formatting, so 90 becomes about 1.5708.
                                double angle = HatchNet.getPatternAngle(ref bVaries);
                                if (bVaries)
                                {
                                    HatchNet.NeedSetValue = false;
                                    angle = angle * Math.PI / 180;
                                    try
                                    {
                                        // The radian value goes through the runtime AngleToString
                                        // and is parsed back into a double; if either step throws,
                                        // the slider falls back to 0.
                                        sc.m_slider.Value = Convert.ToDouble(EvnoTec.ZaldeLix.Runtime.Converter.AngleToString(angle));
                                    }
                                    catch
                                    {
                                        sc.m_slider.Value = 0;
                                    }
                                    HatchNet.NeedSetValue = true;
                                }
                                else
                                {
                                    HatchNet.NeedSetValue = false;
                                    sc.setValueVaries();
                                    HatchNet.NeedSetValue = true;
                                }
                                // A solid fill keeps the slider visible but disabled, overriding
                                // the enable set at the start of this branch.
                                if (HatchNet.isSolid())
                                {
                                    sc.IsEnabled = false;
                                }
                                else
                                {
                                    sc.IsEnabled = true;
                                }
                            }
                            else//图案类型为纯色时隐藏
                            {
                                sc.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            sc.Visibility = Visibility.Visible;
                            sc.IsEnabled = false;
                        }
                    }
                    break;
                case "ZwHatchUserAngleSlider":
                case "AcHatchUserAngleSlider":
                    {
                        sc.Text = UiCreatorResUtil.GetString("ID_RB4403");
                        // Shown only for user-defined hatches; the value handling mirrors the
                        // pattern-angle branch but reads getUserAngle.
                        if (HatchNet.isUserDefined())
                        {
                            sc.Visibility = Visibility.Visible;
                            bool bVaries = false;
                            double angle = HatchNet.getUserAngle(ref bVaries);
                            if (bVaries)
                            {

                                HatchNet.NeedSetValue = false;
                                angle = angle * Math.PI / 180;
                                try
                                {
                                    sc.m_slider.Value = Convert.ToDouble(EvnoTec.ZaldeLix.Runtime.Converter.AngleToString(angle));
                                }
                                catch
                                {
                                    sc.m_slider.Value = 0;
                                }
                                HatchNet.NeedSetValue = true;
                            }
                            else
                            {
                                HatchNet.NeedSetValue = false;
                                sc.setValueVaries();
                                HatchNet.NeedSetValue = true;
                            }
                        }
                        else
                        {
                            sc.Visibility = Visibility.Collapsed;
                        }
                    }
                    break;
                case "ZwHatchGradientAngleSlider":
                case "AcHatchGradientAngleSlider":
                    {
                        sc.Text = UiCreatorResUtil.GetString("ID_RB4403");
                        // Shown only for gradient fills, with the same degree-to-radian formatting
                        // and fallback as the other angle sliders.
                        if (HatchNet.isGradient())
                        {
                            sc.Visibility = Visibility.Visible;
                            bool bVaries = false;
                            double angle = HatchNet.getGradientAngle(ref bVaries);
                            if (bVaries)
                            {

                                HatchNet.NeedSetValue = false;
                                angle = angle * Math.PI / 180;
                                try
                                {
                                    sc.m_slider.Value = Convert.ToDouble(EvnoTec.ZaldeLix.Runtime.Converter.AngleToString(angle));
                                }
                                catch
                                {
                                    sc.m_slider.Value = 0;
                                }
                                HatchNet.NeedSetValue = true;
                            }
                            else
                            {
                                HatchNet.NeedSetValue = false;
                                sc.setValueVaries();
                                HatchNet.NeedSetValue = true;
                            }
                        }
                        else
                        {
                            sc.Visibility = Visibility.Collapsed;
                        }
                    }
                    break;
                case "ZwHatchGradientTintSlider":
                case "AcHatchGradientTintSlider":
                    {
                        sc.Text = UiCreatorResUtil.GetString("ID_RB4404");
                        if (HatchNet.isGradient())
                        {
                            sc.Visibility = Visibility.Visible;
                            bool bVaries = false;
                            // The tint slider is enabled only when getGradientOneColorMode reports
                            // true both through its return value and through bVaries. Any other
                            // combination disables it, but the value is still shown.
                            bool ret = HatchNet.getGradientOneColorMode(ref bVaries);
                            if (bVaries && ret)
                            {
                                sc.IsEnabled = true;
                            }
                            else
                            {
                                sc.IsEnabled = false;
                            }
                            // bVaries is reused and overwritten by getGradientTint, so the enable
                            // decision above does not affect which value branch runs next.
                            double tint = HatchNet.getGradientTint(ref bVaries);
                            if (bVaries)
                            {
                                HatchNet.NeedSetValue = false;
                                // Tint is rounded up before display, so 37.2 shows as 38.
                                sc.m_slider.Value = Math.Ceiling(tint);
                                HatchNet.NeedSetValue = true;
                            }
                            else
                            {
                                HatchNet.NeedSetValue = false;
                                sc.setValueVaries();
                                HatchNet.NeedSetValue = true;
                            }
                        }
                        else
                        {
                            sc.Visibility = Visibility.Collapsed;
                        }
                    }
                    break;
                default:
                    break;
            }

            #endregion
        }
        /// <summary>
        /// Routes ribbon messages for a hatch slider. The sender is the ZwSliderControl whose Tag
        /// holds the ribbon slider wrapper; INIT_REQUIRED and UPDATE_REQUIRED both trigger the same
        /// full refresh, and other message types are ignored.
        /// </summary>
        private void hatchSlider_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;

            ZwRibbonSlider sliderWpf = (sender as ZwSliderControl).Tag as ZwRibbonSlider;
            if (sliderWpf == null)
                return;
            if (sliderWpf.Data as RibbonControl == null)
                return;

            MsgType type = ((ZwWpfMessage)e.Data).type;
            switch (type)
            {
                case MsgType.UPDATE_REQUIRED:
                    updateHatchSlider(sliderWpf);
                    break;
                case MsgType.INIT_REQUIRED:
                    updateHatchSlider(sliderWpf);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes a hatch colour combo box. On init it first fills an empty list from HatchNet.
        /// On every call it then sets visibility and enabled state on the wrapper's grid, makes
        /// sure the current colour is in the list and selects it. When no colour applies, the
        /// selection is cleared to -1.
        /// </summary>
        private void updateHatchColorComboBox(ZwRibbonGalleryControl ribbonColorComboBox, bool bInit = false)
        {
            var rc = ribbonColorComboBox.Data as RibbonControl;
            if (rc == null)
            {
                return;
            }
            ZwComboBox4Color zcc = ribbonColorComboBox.FrameworkElm as ZwComboBox4Color;
            if (zcc == null)
            {
                return;
            }

            // Items are loaded only on init and only while the list is empty, so repeated INIT
            // messages do not duplicate entries. Both gradient colour combos load from the same
            // gradient list.
            if (bInit)
            {
                List<LayerMetaInfo> listItemsfordd = null;
                {
                    switch (rc.Id)
                    {
                        case "ZwHatchPatternColorCombo":
                        case "AcHatchPatternColorCombo":
                            {
                                if (zcc.Items.Count <= 0)
                                {
                                    listItemsfordd = HatchNet.getInitColorInfoListForPattern();
                                }
                                else
                                {
                                    break;
                                }
                            }
                            break;
                        case "ZwHatchPatternBGColorCombo":
                        case "AcHatchPatternBGColorCombo":
                            {
                                if (zcc.Items.Count <= 0)
                                {
                                    listItemsfordd = HatchNet.getInitColorInfoListForPatternBG();
                                }
                                else
                                {
                                    break;
                                }
                            }
                            break;
                        case "ZwHatchGradientColor1Combo":
                        case "AcHatchGradientColor1Combo":
                        case "ZwHatchGradientColor2Combo":
                        case "AcHatchGradientColor2Combo":
                            {
                                if (zcc.Items.Count <= 0)
                                {
                                    listItemsfordd = HatchNet.getInitColorInfoListForGradient();
                                }
                                else
                                {
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (listItemsfordd != null)
                {
                    foreach (var x in listItemsfordd)
                    {
                        zcc.Items.Add(x);
                    }
                    // If the source list was empty, the combo stays empty and the method returns
                    // before any visibility or selection work.
                    if (zcc.Items.Count <= 0)
                    {
                        return;
                    }
                }
            }
            HatchNet.calcHatchInfo();
            LayerMetaInfo currentSelectLayerInfo = null;
            LayerMetaInfo extraLayerInfo = null;

            #region 根据以上变量的计算结果初始化

            // Each branch chooses which colour becomes selected. Only the pattern colour combo
            // also fetches a ByLayer entry, which the loop below uses to refresh the matching list
            // item.
            switch (rc.Id)
            {
                case "ZwHatchPatternColorCombo":
                case "AcHatchPatternColorCombo":
                    {
                        if (HatchNet.patternTypeExist())//图案类型为图案,为纯色或图案时启用,渐变时禁用
                        {
                            if (HatchNet.isGradient())
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Visible;
                                ribbonColorComboBox.ZwGrid._Grid.IsEnabled = true;
                            }
                        }
                        else
                        {
                            ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Visible;
                            ribbonColorComboBox.ZwGrid._Grid.IsEnabled = false;
                        }
                        extraLayerInfo = HatchNet.getByLayerColorInfo();
                        currentSelectLayerInfo = HatchNet.getPatternColorInfo();
                    }
                    break;
                case "ZwHatchPatternBGColorCombo":
                case "AcHatchPatternBGColorCombo":
                    {
                        if (HatchNet.patternTypeExist())//图案类型为图案,为纯色或图案时启用,渐变时禁用
                        {
                            if (HatchNet.isGradient())
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Visible;
                                // The background colour combo is visible but disabled for solid
                                // fills, and enabled for other non-gradient fills.
                                if (HatchNet.isSolid())
                                {
                                    ribbonColorComboBox.ZwGrid._Grid.IsEnabled = false;
                                }
                                else
                                {
                                    ribbonColorComboBox.ZwGrid._Grid.IsEnabled = true;
                                }
                            }
                        }
                        else
                        {
                            ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Visible;
                            ribbonColorComboBox.ZwGrid._Grid.IsEnabled = false;
                        }
                        currentSelectLayerInfo = HatchNet.getBackgroundColorInfo();
                    }
                    break;
                case "ZwHatchGradientColor1Combo":
                case "AcHatchGradientColor1Combo":
                    {
                        if (HatchNet.patternTypeExist())//图案类型为图案,为渐变时启用
                        {
                            if (!HatchNet.isGradient())
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Visible;
                            }
                            // With no pattern type, the first gradient combo collapses and nothing
                            // is selected, so its selection is cleared at the end of the method.
                            currentSelectLayerInfo = HatchNet.getGradientColorInfo1();
                        }
                        else
                        {
                            ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Collapsed;
                        }
                    }
                    break;
                case "ZwHatchGradientColor2Combo":
                case "AcHatchGradientColor2Combo":
                    {
                        if (HatchNet.patternTypeExist())//图案类型为图案,为渐变时启用
                        {
                            if (!HatchNet.isGradient())
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Collapsed;
                            }
                            else//单色渐变时禁用
                            {
                                ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Visible;
                                bool bVaries = false;
                                // The second gradient colour is enabled and selected only when
                                // bVaries comes back true and the one-colour flag false; otherwise
                                // the combo is disabled and its selection cleared.
                                bool ret = HatchNet.getGradientOneColorMode(ref bVaries);
                                if (bVaries && ret == false)
                                {
                                    ribbonColorComboBox.ZwGrid._Grid.IsEnabled = true;
                                    currentSelectLayerInfo = HatchNet.getGradientColorInfo2();
                                }
                                else
                                {
                                    ribbonColorComboBox.ZwGrid._Grid.IsEnabled = false;
                                    currentSelectLayerInfo = null;
                                }
                            }
                        }
                        else
                        {
                            ribbonColorComboBox.ZwGrid._Grid.Visibility = Visibility.Collapsed;
                        }
                    }
                    break;
                default:
                    break;
            }
            // Finds the list entry whose colour name matches the ByLayer entry, comparing names
            // case-insensitively. It removes that entry and inserts the fresh object at the same
            // index when that index still lies within the shortened list.
            if (extraLayerInfo != null)
            {
                int nIndex = -1;
                foreach (var x in zcc.Items)
                {
                    if (string.Compare((x as LayerMetaInfo).ColorName, extraLayerInfo.ColorName, true) == 0)
                    {
                        nIndex = zcc.Items.IndexOf(x);
                        break;
                    }
                }
                if (nIndex != -1)
                {
                    zcc.Items.RemoveAt(nIndex);
                    if (nIndex < zcc.Items.Count)
                        zcc.Items.Insert(nIndex, extraLayerInfo);
                }

            }
            // If the current colour matches a list entry by name (case-insensitive), that entry is
            // selected. Otherwise the current colour is first inserted, then selected.
            if (currentSelectLayerInfo != null)
            {
                int nIndex = -1;
                Boolean bRemove = false;
                foreach (var x in zcc.Items)
                {
                    if (string.Compare((x as LayerMetaInfo).ColorName, currentSelectLayerInfo.ColorName, true) == 0)
                    {
                        bRemove = true;
                        nIndex = zcc.Items.IndexOf(x);
                        break;
                    }
                }
                if (bRemove == false)
                {
                    // Colours with an index above 256 go to position 2 when their name matches the
                    // ID_RB4405 resource string; otherwise they are appended at the end.
                    if (currentSelectLayerInfo.ColorIndex > 256)
                    {
                        string tip = UiCreatorResUtil.GetString("ID_RB4405");
                        if (string.Compare((currentSelectLayerInfo).ColorName, tip, true) == 0)
                        {
                            zcc.Items.Insert(2, currentSelectLayerInfo);
                        }
                        else
                        {
                            zcc.Items.Add(currentSelectLayerInfo);
                        }
                    }
                    else
                    {
                        // Colours with an index up to 256 are inserted in ascending ColorIndex
                        // order, scanning from position 7 so the first seven entries stay in
                        // front. For example, if positions 7, 8 and 9 hold indices 10, 20 and 30,
                        // a colour with index 25 stops the scan at 9 and is inserted there.
                        int i = 7;
                        while (i < zcc.Items.Count && currentSelectLayerInfo.ColorIndex > ((zcc.Items[i]) as LayerMetaInfo).ColorIndex)
                        {
                            i++;
                        }
                        if (i < zcc.Items.Count)
                        {
                            zcc.Items.Insert(i, currentSelectLayerInfo);
                        }
                        else
                        {
                            zcc.Items.Add(currentSelectLayerInfo);
                        }
                    }
                    // The index is looked up after insertion because the insert position depends
                    // on which branch above was taken.
                    nIndex = zcc.Items.IndexOf(currentSelectLayerInfo);
                }
                // The selection is changed with the flag cleared, so hatchColor_SelectionChanged
                // returns without writing the colour back to the hatch.
                HatchNet.NeedSetValue = false;
                zcc.SelectedIndex = nIndex;
                HatchNet.NeedSetValue = true;
                return;
            }
            HatchNet.NeedSetValue = false;
            zcc.SelectedIndex = -1;
            HatchNet.NeedSetValue = true;
        }
        #endregion

        /// <summary>
        /// Routes ribbon messages for a colour combo. INIT_REQUIRED refreshes with list population
        /// enabled, UPDATE_REQUIRED refreshes without it, and other types are ignored.
        /// </summary>
        private void hatchColor_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;

            ZwRibbonGalleryControl zwrcmc = (sender as ZwComboBox4Color).Tag as ZwRibbonGalleryControl;
            if (zwrcmc == null)
                return;
            if (zwrcmc.Data as RibbonControl == null)
                return;

            MsgType type = ((ZwWpfMessage)e.Data).type;
            switch (type)
            {
                case MsgType.INIT_REQUIRED:
                    updateHatchColorComboBox(zwrcmc, true);
                    break;
                case MsgType.UPDATE_REQUIRED:
                    updateHatchColorComboBox(zwrcmc, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies a user's colour choice to the hatch through the HatchNet setter matching the
        /// combo's Id. It does nothing while NeedSetValue is false, which holds during each
        /// selection change made by updateHatchColorComboBox; an empty selection or missing wrapper
        /// also returns early.
        /// </summary>
        private void hatchColor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (HatchNet.NeedSetValue == false)//NeedSetValue控制是否进行染色处理,其为true时判断,为false时直接return,防止事件响应死循环
                return;
            ZwRibbonControls.ZwComboBox4Color zwdd = (sender as ZwRibbonControls.ZwComboBox4Color);
            if (zwdd.SelectedItem == null)
                return;
            ZwRibbonGalleryControl zwrcmc = zwdd.Tag as ZwRibbonGalleryControl;
            if (zwrcmc == null)
                return;
            RibbonControl rc = zwrcmc.Data as RibbonControl;
            if (rc == null)
                return;
            if (zwdd.SelectedItem == null)
                return;
            LayerMetaInfo ColorInfo = zwdd.SelectedItem as LayerMetaInfo;

            switch (rc.Id)
            {
                case "ZwHatchPatternColorCombo":
                case "AcHatchPatternColorCombo":
                    {
                        HatchNet.setPatternColor(ColorInfo);
                    }
                    break;
                case "ZwHatchPatternBGColorCombo":
                case "AcHatchPatternBGColorCombo":
                    {
                        HatchNet.setBackgroundColor(ColorInfo);
                    }
                    break;
                case "ZwHatchGradientColor1Combo":
                case "AcHatchGradientColor1Combo":
                    {
                        HatchNet.setGradientColor1(ColorInfo);
                    }
                    break;
                case "ZwHatchGradientColor2Combo":
                case "AcHatchGradientColor2Combo":
                    {
                        HatchNet.setGradientColor2(ColorInfo);
                    }
                    break;
                default:
                    break;
            }
        }

        private void hatchColor_DropDownOpened(object sender, System.EventArgs e)
        {

        }

        private void hatchColor_DropDownClosed(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Maps the combo's Id to a colour slot number and passes it to
        /// HatchNet.setColorFromColorDialog: 0 for the pattern colour, 1 for the background, 2 for
        /// the first gradient colour and 3 for the second. Unknown Ids do nothing.
        /// </summary>
        private void hatchColor_DataUpdateEvent(object sender, ZwWpfEventArgs e)
        {
            ZwRibbonGalleryControl zwrcmc = (sender as ZwComboBox4Color).Tag as ZwRibbonGalleryControl;
            if (zwrcmc == null)
                return;
            RibbonControl rc = zwrcmc.Data as RibbonControl;
            if (rc == null)
                return;
            switch (rc.Id)
            {
                case "ZwHatchPatternColorCombo":
                case "AcHatchPatternColorCombo":
                    {
                        HatchNet.setColorFromColorDialog(0);
                    }
                    break;
                case "ZwHatchPatternBGColorCombo":
                case "AcHatchPatternBGColorCombo":
                    {
                        HatchNet.setColorFromColorDialog(1);
                    }
                    break;
                case "ZwHatchGradientColor1Combo":
                case "AcHatchGradientColor1Combo":
                    {
                        HatchNet.setColorFromColorDialog(2);
                    }
                    break;
                case "ZwHatchGradientColor2Combo":
                case "AcHatchGradientColor2Combo":
                    {
                        HatchNet.setColorFromColorDialog(3);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes a hatch scale or spacing spinner. It sets visibility, enabled state and
        /// opacity on the wrapper's grid, writes the current value, then derives the arrow step
        /// from that value's magnitude. It returns early if the wrapper, its NumericSpinnerControl,
        /// its RibbonControl or its grid is missing.
        /// </summary>
        private void updateHatchSpinner(IWPFElement ribbonWpf)
        {
            var rs = ribbonWpf as ZwRibbonNumericSpinnerControl;
            if (rs == null)
            {
                return;
            }

            var sc = rs.FrameworkElm as NumericSpinnerControl;
            if (sc == null)
            {
                return;
            }

            RibbonControl rc = rs.Data as RibbonControl;
            if (rc == null)
            {
                return;
            }
            Grid gd = rs.ZwGrid.FrameworkElm as Grid;
            if (gd == null)//不能够找到gd,表示不能够正常初始化rs,所以直接返回
            {
                return;
            }

            Boolean CanSetSpinner = true;
            HatchNet.calcHatchInfo();
            switch (rc.Id)
            {
                case "ZwHatchScaleSpinner":
                case "AcHatchScaleSpinner":
                    {
                        // The scale spinner is shown and enabled for patterns, and shown but
                        // disabled and dimmed to 0.4 opacity for solid fills. It is collapsed for
                        // other fill types, and shown disabled and dimmed when no pattern type
                        // exists.
                        if (HatchNet.patternTypeExist())//图案类型为图案,为纯色或图案时启用,渐变时禁用
                        {
                            if (HatchNet.isPattern() || HatchNet.isSolid())
                            {
                                gd.Visibility = Visibility.Visible;
                                if (HatchNet.isSolid())
                                {
                                    gd.IsEnabled = false;
                                    gd.Opacity = 0.4;
                                }
                                else
                                {
                                    gd.IsEnabled = true;
                                    gd.Opacity = 1.0;
                                }
                            }
                            else
                            {
                                gd.Visibility = Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            gd.Visibility = Visibility.Visible;
                            gd.IsEnabled = false;
                            gd.Opacity = 0.4;
                        }

                        // Only a visible spinner reads its value. If getPatternScale leaves
                        // bVaries false, CanSetSpinner is cleared so the text is blanked below
                        // instead of showing a number.
                        if (gd.Visibility == Visibility.Visible)
                        {
                            bool bVaries = false;
                            double val = HatchNet.getPatternScale(ref bVaries);
                            if (bVaries)
                            {
                                HatchNet.NeedSetValue = false;
                                rs.Value = val;
                                HatchNet.NeedSetValue = true;
                            }
                            else
                            {
                                CanSetSpinner = false;
                            }
                        }
                    }
                    break;
                case "ZwHatchSpaceSpinner":
                case "AcHatchSpaceSpinner":
                    {
                        // The spacing spinner appears only for user-defined hatches and is
                        // collapsed otherwise, including when no pattern type exists.
                        if (!HatchNet.patternTypeExist())
                        {
                            gd.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            if (HatchNet.isUserDefined())
                            {
                                gd.Visibility = Visibility.Visible;
                                gd.IsEnabled = true;
                            }
                            else
                            {
                                gd.Visibility = Visibility.Collapsed;
                            }
                        }

                        if (gd.Visibility == Visibility.Visible)
                        {
                            bool bVaries = false;
                            double val = HatchNet.getPatternSpace(ref bVaries);
                            if (bVaries)
                            {
                                HatchNet.NeedSetValue = false;
                                rs.Value = val;
                                HatchNet.NeedSetValue = true;
                            }
                            else
                            {
                                CanSetSpinner = false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }


            #region init upArrow and bottomArrow

            // A blanked spinner keeps its current increment. A collapsed spinner leaves
            // CanSetSpinner true, so its step is still recomputed from the value it already holds.
            if (!CanSetSpinner)
            {
                rs.Precision = 4;
                sc.Text = "";
                return;
            }
            // For a positive value, this rounds to four decimals, then scales by powers of ten
            // into [1, 10) while curStep moves the opposite way, giving a step one tenth of the
            // value's leading decimal place. For 25, the first loop reaches 0.25 with step 10 and
            // the second brings it back to 2.5 with step 1. For 0.05, the second loop goes 0.5
            // then 5.0 and ends with step 0.001.
            double temp = rs.Value;
            temp = (double.Parse(temp.ToString("f4")));
            double originStep = rs.IncrementValue;
            double curStep = 0.1;
            while (temp > 1.0 && !temp.Equals(1.0))
            {
                temp = temp / 10.0;
                curStep = curStep * 10.0;
                // Rounding to six decimals after each change keeps repeated multiplying and
                // dividing from drifting, so 0.1 divided by 10 stays exactly 0.01.
                curStep = (double.Parse(curStep.ToString("f6")));
            }
            while (temp < 1.0 && !temp.Equals(1.0))
            {
                temp = temp * 10.0;
                curStep = curStep / 10.0;
                curStep = (double.Parse(curStep.ToString("f6")));
            }
            // The increment is written only when it differs from the current one.
            if (!originStep.Equals(curStep))
            {
                rs.IncrementValue = curStep;
            }
            #endregion
            rs.Precision = 4;
        }
        /// <summary>
        /// Routes ribbon messages for a hatch spinner; INIT_REQUIRED and UPDATE_REQUIRED both
        /// perform the same full refresh, and other types are ignored.
        /// </summary>
        private void hatchSpinner_MessageProcudureEvent(object sender, ZwWpfEventArgs e)
        {
            if (!ShouldProcessMessage(sender, e))
                return;

            ZwRibbonNumericSpinnerControl numSpinnerWpf = (sender as NumericSpinnerControl).Tag as ZwRibbonNumericSpinnerControl;
            if (numSpinnerWpf == null)
                return;
            if (numSpinnerWpf.Data as RibbonControl == null)
                return;

            MsgType type = ((ZwWpfMessage)e.Data).type;
            switch (type)
            {
                case MsgType.INIT_REQUIRED:
                    updateHatchSpinner(numSpinnerWpf);
                    break;
                case MsgType.UPDATE_REQUIRED:
                    updateHatchSpinner(numSpinnerWpf);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Arrow clicks move the spinner value by IncrementValue, the magnitude-based step set in
        /// updateHatchSpinner; at 25 with step 1, the up arrow gives 26 and the down arrow gives
        /// 24.
        /// </summary>
        private void hatchSpinner_UpArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            var numSpinner = sender as NumericSpinnerControl;
            numSpinner.Value += numSpinner.IncrementValue;
        }
        private void hatchSpinner_DownArrowClickEvent(object sender, ZwWpfEventArgs e)
        {
            var numSpinner = sender as NumericSpinnerControl;
            numSpinner.Value -= numSpinner.IncrementValue;
        }
        #endregion
    }

}
