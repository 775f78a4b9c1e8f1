/*
 * ListBox that treats selecting a MenuItem as clicking it: a Click event is raised on the first
 * added item, then the selection is reset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  internal class RibbonMenuListBox : ListBox
  {
    public RibbonMenuListBox()
    {
      SelectionChanged += OnRibbonMenuListBoxSelectionChanged;
    }

    void OnRibbonMenuListBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if(e.AddedItems != null && e.AddedItems.Count > 0)
      {
        MenuItem item = e.AddedItems[0] as MenuItem;
        if(item != null)
        {
          // invoke MenuItem's click functionality.
          item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
          // Resetting to -1 lets the same item be picked again; the SelectionChanged this raises
          // has no added items, so it does nothing.
          SelectedIndex = -1;
        }
      }
    }
  }
}
