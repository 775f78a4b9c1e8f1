using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  /// <summary>
  /// Derived from ListBox to be used within the popups for 
  /// RibbonListButton. RibbonListButton contains a "List"
  /// property, which is used to store RibbonListItem instances.
  /// Its a different collection class from the ListBoxItems
  /// stored by this ListBox.
  /// This also overrides the functionality on moving inside
  /// the ListBox using the page keys (which moves the focus without
  /// scrolling the actual List items) to scroll the list items
  /// as well.
  /// </summary>
  internal class RibbonListButtonListBox : ListBox
  {
    protected override DependencyObject GetContainerForItemOverride()
    {
      ListBoxItem item = new ListBoxItem();
      item.MouseMove += OnListBoxItemMouseMove;
      item.MouseLeave += OnListBoxItemMouseLeave;
      item.KeyDown += OnListBoxItemKeyDown;
      return item;
    }

    void OnListBoxItemKeyDown(object sender, KeyEventArgs e)
    {
      // Return activates the row's button only for combos, excluding galleries.
      if(e.Key == Key.Return && (DataContext is RibbonCombo) && !(DataContext is RibbonGallery))
      {
        ListBoxItem item = e.OriginalSource as ListBoxItem;
        if(item == null)
          return;

        ListItemButton button = RibbonUtil.GetDescendantByType(item, typeof(ListItemButton)) as ListItemButton;
        if(button != null && button.IsEnabled)
        {
          button.Focus();
          RibbonUtil.ActivateButton(button);
          e.Handled = true;
        }
      }
    }

    void OnListBoxItemMouseMove(object sender, MouseEventArgs e)
    {
      ListBoxItem item = sender as ListBoxItem;
      // Hovering selects and focuses the row, so mouse and keyboard share one highlight.
      if(item != null && !item.IsSelected)
      {
        item.IsSelected = true;
        Keyboard.Focus(item);
      }
    }

    void OnListBoxItemMouseLeave(object sender, MouseEventArgs e)
    {
      ListBoxItem item = sender as ListBoxItem;
      if(item != null)
      {
        SelectedItem = null;
        Keyboard.Focus(this);
      }
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
      KeyboardNavigationMode mode = KeyboardNavigation.GetDirectionalNavigation(this);
      // Contained navigation stops page keys from leaving the list, so they scroll it; the old
      // mode is restored afterwards.
      if(e.Key == Key.Next || e.Key == Key.Prior)
      {
        KeyboardNavigation.SetDirectionalNavigation(this, KeyboardNavigationMode.Contained);
      }
      base.OnKeyDown(e);
      if(e.Key == Key.Next || e.Key == Key.Prior)
      {
        KeyboardNavigation.SetDirectionalNavigation(this, mode);
      }
    }

    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      // Left clicks are swallowed so the ListBox does not change selection; the item buttons
      // handle the click.
      e.Handled = true;
    }
  }
}
