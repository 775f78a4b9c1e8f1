/*
 * Picks the data template for list button items by type from the generic resources; RibbonMenuItem
 * is tested before RibbonCommandItem, so an item matching both gets the menu item template, and
 * anything else falls back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  internal class RibbonListButtonItemTemplateSelector : DataTemplateSelector
  {
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      if(item is RibbonMenuItem)
        return (DataTemplate)RibbonUtil.GetGenericResourceStrict("ListBtnItemChecklistView_MenuItem_T");
      else if(item is RibbonCommandItem)
        return (DataTemplate)RibbonUtil.GetGenericResourceStrict("ListBtnItemChecklistView_T");

      return base.SelectTemplate(item, container);
    }
  }
}
