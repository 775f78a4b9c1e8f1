/*
 * Picks the template for each docked ribbon item: a panel whose source is a RibbonPanelSpacer gets
 * a spacer template matching its ribbon's orientation, and every other item, including non-panels,
 * gets the docked panel template.
 */
using System.Windows;
using System.Windows.Controls;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /// <summary>
    /// Sets templates for DockedPanel and RibbonPanelSpacer.
    /// </summary>
    internal class DockedPanelTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            RibbonPanel panel = item as RibbonPanel;
            if ((panel != null) && panel.Source is RibbonPanelSpacer)
            {
                // Any orientation other than Horizontal falls through to the vertical spacer
                // template.
                if (panel.Tab.RibbonControl.RibbonOrientation == Orientation.Horizontal)
                {
                    return RibbonUtil.GetGenericResourceStrict("RibbonPanelSpacerHor_T") as DataTemplate;
                }
                else
                {
                    return RibbonUtil.GetGenericResourceStrict("RibbonPanelSpacerVer_T") as DataTemplate;
                }
            }
            return RibbonUtil.GetGenericResourceStrict("DockedPanel_T") as DataTemplate;
        }
    }
}
