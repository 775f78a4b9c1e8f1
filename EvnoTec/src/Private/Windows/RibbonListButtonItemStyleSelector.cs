/*
 * Picks the container style for list button items: separators get the separator style and every
 * other item gets the base list item style, both looked up in the generic resources.
 */
using System.Windows;
using System.Windows.Controls;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  internal class RibbonListButtonItemStyleSelector : StyleSelector
  {

    public override Style SelectStyle(object item, DependencyObject container)
    {
      if(item is RibbonSeparator)
        return (Style)RibbonUtil.GetGenericResourceStrict("DropDownListItemSeparatorStyle");
      return (Style)RibbonUtil.GetGenericResourceStrict("ListButtonListItemBase_S");
    }
  }
}
