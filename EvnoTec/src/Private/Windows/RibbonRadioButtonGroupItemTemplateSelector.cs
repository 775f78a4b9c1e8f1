/*
 * Chooses the generic RadioButtonGroupItem_T template for every RibbonItem except separators, and
 * falls back to the base selection for everything else.
 */
using System.Windows;
using System.Windows.Controls;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    internal class RibbonRadioButtonGroupItemTemplateSelector : DataTemplateSelector
    {
        public override System.Windows.DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The separator test comes first, so separators, even when they are RibbonItems, get
            // the base selection rather than the radio item template.
            if (!(item is RibbonSeparator) && item is RibbonItem)
            {
                return (DataTemplate)RibbonUtil.GetGenericResourceStrict("RadioButtonGroupItem_T");
            }
            return base.SelectTemplate(item, container);
        }
    }
}
