/*
 * Drop-down popup for ribbon list buttons, lists and galleries that turns clicks and keys inside
 * its list into item activation and tracks which item was picked. Class handlers, registered once
 * for every instance, route Button clicks and key events from list items back to the owning popup,
 * which records the picked RibbonItem in LastSelected. Opening fires the owner's drop-down-opened
 * event, syncs the list selection with the owner's Current item and moves keyboard focus into the
 * list. Closing commits LastSelected to Current for a synchronized owner, resets it and fires the
 * drop-down-closed event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  /// <summary>
  /// The popup that holds the ListBox when the RibbonList
  /// or RibbonListButton are set to List mode. The child hosted
  /// within the ListBox in case of RibbonList and RibbonListButton
  /// is RibbonListButtonListBox, allowing the user to not navigate
  /// the List items using arrow keys, but to quickly move the
  /// focus.
  /// </summary>
  internal class RibbonListButtonPopup : RibbonBasicPopup
  {
    /// <summary>
    /// Registering class handlers here wires every RibbonListButtonPopup without per-instance
    /// subscriptions; each handler gets the popup as its sender and casts it back before calling
    /// the instance method.
    /// </summary>
    static RibbonListButtonPopup()
    {
      // Both click handlers listen to Button.ClickEvent and tell item buttons from item check
      // boxes only by the type of the original source.
      EventManager.RegisterClassHandler(typeof(RibbonListButtonPopup), Button.ClickEvent, new RoutedEventHandler(OnButtonClick));
      EventManager.RegisterClassHandler(typeof(RibbonListButtonPopup), Button.ClickEvent, new RoutedEventHandler(OnCheckBoxClick));
      EventManager.RegisterClassHandler(typeof(RibbonListButtonPopup), KeyDownEvent, 
        new RoutedEventHandler(OnKeyDownHandler));
      EventManager.RegisterClassHandler(typeof(RibbonListButtonPopup), KeyUpEvent, 
        new RoutedEventHandler(OnKeyUpHandler));
    }
    private static void OnButtonClick(object e, RoutedEventArgs args)
    {
      if(args.OriginalSource is ListItemButton)
      {
        RibbonListButtonPopup popup = e as RibbonListButtonPopup;
        if(popup == null)
          return;

        popup.OnButtonClick(args);
      }
    }

    private static void OnCheckBoxClick(object e, RoutedEventArgs args)
    {
      if(args.OriginalSource is ListItemCheckBox)
      {
        RibbonListButtonPopup popup = e as RibbonListButtonPopup;
        if(popup == null)
          return;

        popup.OnCheckBoxClick(args);
      }
    }

    /// <summary>
    /// The RibbonItem last clicked or activated in the list; it is held until OnClosed copies it to
    /// the owner's Current and clears it.
    /// </summary>
    internal RibbonItem LastSelected { get; set; }

    internal static readonly DependencyProperty KeyboardFocusableElementProperty =
        DependencyProperty.Register("KeyboardFocusableElement", typeof(UIElement), typeof(RibbonListButtonPopup),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

    /// <summary>
    /// The element given keyboard focus on opening; Return and Space activation and the gallery
    /// Page key handling only work when it is a ListBox.
    /// </summary>
    public UIElement KeyboardFocusableElement
    {
      get { return (UIElement)GetValue(KeyboardFocusableElementProperty); }
      set { SetValue(KeyboardFocusableElementProperty, value); }
    }
    /// <summary>
    /// Marks right button releases as handled so they do not bubble out of the popup to its
    /// ancestors.
    /// </summary>
    protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
    {
      base.OnMouseRightButtonUp(e);
      e.Handled = true;
    }

    private static void OnKeyDownHandler(object e, RoutedEventArgs args)
    {
      // Only key events whose original source is a list box item or the list box itself are
      // forwarded; keys from other children of the popup are ignored.
      if(args.OriginalSource is ListBoxItem || args.OriginalSource is ListBox)

      {
        RibbonListButtonPopup popup = e as RibbonListButtonPopup;
        if(popup == null)
          return;

        popup.OnKeyDownHandler(args);
      }

    }

    private static void OnKeyUpHandler(object e, RoutedEventArgs args)
    {
        if(args.OriginalSource is ListBoxItem || args.OriginalSource is ListBox)
        {
          RibbonListButtonPopup popup = e as RibbonListButtonPopup;
          if(popup == null)
            return;

          popup.OnKeyUpHandler(args);
        }
    }

    private void OnButtonClick(RoutedEventArgs args)
    {
      SetLastSelected(args);

      //If the button is MenuButton kind, clicking the item
      //shouldn't close the popup.
      RibbonSplitButton rb = DataContext as RibbonSplitButton;
      // Any owner other than a split button in Menu list style closes the popup after an item
      // button click, including when the DataContext is not a split button at all.
      if(rb == null || rb.ListStyle != RibbonSplitButtonListStyle.Menu)
      {
        IsOpen = false;
      }
    }

    private void OnCheckBoxClick(RoutedEventArgs args)
    {
      SetLastSelected(args);
    }

    private void InvokeListItemButtonClick(RoutedEventArgs args)
    {
      // Part of the fix for an infinite loop of OnButtonClick.
      if(args == null)
        return;

      // Nothing is activated when the original source is not a ListBoxItem, for example a key
      // pressed while the ListBox itself has focus.
      ListBoxItem item = args.OriginalSource as ListBoxItem;
      if(item == null)
        return;

      // If there is a ListItemButton (disregard disabled check) then click it
      // else Check for ListItemCheckBox and click it.
      ListItemButton button = RibbonUtil.GetDescendantByType(item, typeof(ListItemButton)) as ListItemButton;
      if(button != null && button.IsEnabled)
      {
        button.Focus();
        RibbonUtil.ActivateButton(button);
        return;
      } 
        
      // Reached only when there is no enabled ListItemButton; a check box activation also records
      // LastSelected through OnCheckBoxClick.
      ListItemCheckBox checkBox = RibbonUtil.GetDescendantByType(item, typeof(ListItemCheckBox)) as ListItemCheckBox;
      if(checkBox != null && checkBox.IsEnabled)
      {
        checkBox.Focus();
        RibbonUtil.ActivateButton(checkBox);
        OnCheckBoxClick(args);
      }
    }

    private void OnKeyDownHandler(RoutedEventArgs args)
    {
      KeyEventArgs e = args as KeyEventArgs;
      if(e == null)
        return;

      // Escape closes on key down and Return activates on key down, while Space activates on key
      // up in OnKeyUpHandler.
      if(Key.Escape == e.Key)
      {
        this.IsOpen = false;
        //Handling is needed to stop action on the level of ribbonbasicpopup.
        e.Handled = true;
      }

      else if(Key.Return == e.Key)
      {
        this.ExecuteListBoxItem(args);
      }
    }

    private void OnKeyUpHandler(RoutedEventArgs args)
    {
      KeyEventArgs e = args as KeyEventArgs;
      if(e == null)
        return;

      Key key = e.Key;
      if(Key.Space == key)
      {
        this.ExecuteListBoxItem(args);
      }
    }

    private void ExecuteListBoxItem(RoutedEventArgs args)
    {
      if((KeyboardFocusableElement as ListBox) != null)
      {
        InvokeListItemButtonClick(args);
      }
    }

    private void SetLastSelected(RoutedEventArgs args)
    {
      FrameworkElement originalSource = args.OriginalSource as FrameworkElement;
      if(originalSource != null)
      {
        RibbonItem item = originalSource.DataContext as RibbonItem;
        // The owner itself is skipped, so a click whose source has the owner as DataContext does
        // not overwrite an item picked earlier.
        if(item != null && this.DataContext != item)
          LastSelected = item;
      }
    }

    protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnIsKeyboardFocusWithinChanged(e);
      
      // Closes the popup as soon as keyboard focus moves anywhere outside it.
      if(this.IsOpen && !this.IsKeyboardFocusWithin)
        this.IsOpen = false;
    }

    protected override void OnClosed(EventArgs e)
    {
      // The static ClosingPopup names this popup while closing; the finally block clears it even
      // when the method returns early for an owner that is neither a RibbonListButton nor a
      // RibbonList.
      RibbonControl.ClosingPopup = this;
      try
      {
        base.OnClosed(e);

        RibbonListButton rlb =
          DataContext as RibbonListButton;

        if(LastSelected != null)
        {
          // LastSelected is pushed to Current only for a synchronized RibbonListButton, but it is
          // cleared in every case so the next opening starts empty.
          if(rlb != null && rlb.IsSynchronizedWithCurrentItem)
            rlb.Current = LastSelected;
          LastSelected = null;
        }

        ListBox lb = KeyboardFocusableElement as ListBox;
        if(lb != null)
        {
          // When the owner is not a RibbonListButton, rlb is null and the list selection is
          // cleared.
          lb.SelectedItem = rlb?.Current;
        }
        RibbonListButton listButton = DataContext as RibbonListButton;
        if(listButton != null)
        {
          listButton.FireDropDownClosed();
        }
        else
        {
          RibbonList rl = DataContext as RibbonList;
          if(rl == null)
            return;

          rl.FireDropDownClosed();
        }
      }
      finally
      {
        RibbonControl.ClosingPopup = null;
      }
    }

    protected override void OnOpened(EventArgs e)
    {
      base.OnOpened(e);

      RibbonListButton rlb =
         DataContext as RibbonListButton;
      if(rlb != null)
      {
        rlb.FireDropDownOpened();
      }
      else
      {
        RibbonList rl =
          DataContext as RibbonList;

        if(rl != null)
        {
          // The opened event of a RibbonList carries the nearest RibbonItemControl ancestor, which
          // is null when there is none.
          RibbonItemControl ric = RibbonUtil.GetAncestor(this, typeof(RibbonItemControl)) as RibbonItemControl;
          Internal.Windows.DropDownOpenedEventArgs args =
            new Internal.Windows.DropDownOpenedEventArgs(ric);

          rl.FireDropDownOpened(args);
        }
      }

      ListBox lb = KeyboardFocusableElement as ListBox;
      if(lb != null && rlb != null)
      {
        lb.SelectedItem = rlb.Current;
      }

      if(KeyboardFocusableElement == null)
        return;

      // If the list has selection, give focus to list first.
      ListBoxItem item = null;

      RibbonListButtonListBox rlblb = KeyboardFocusableElement as RibbonListButtonListBox;
      if(rlblb != null)
      {
        // ContainerFromItem gives null when nothing is selected or the item has no generated
        // container, which falls through to focusing the list itself.
        item = rlblb.ItemContainerGenerator.ContainerFromItem(rlblb.SelectedItem) as ListBoxItem;
      }

      GalleryControlListBox galb = KeyboardFocusableElement as GalleryControlListBox;
      if(galb != null)
      {
        RibbonGallery rg = DataContext as RibbonGallery;
        if(rg != null)
        {
          // For a gallery list the item to focus follows the gallery's Current rather than the
          // list selection.
          item = galb.ItemContainerGenerator.ContainerFromItem(rg.Current) as ListBoxItem;
        }
      }
      if(item != null && item.IsEnabled)
      {
        Keyboard.Focus(item);
      }
      else
      {
        Keyboard.Focus(KeyboardFocusableElement);
      }
    }

    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
      base.OnPreviewKeyDown(e);

      // Page Down and Page Up in a gallery pull keyboard focus onto its list, provided the list
      // has items.
      if(e.Key == Key.Next || e.Key == Key.Prior)
      {
        if(this.DataContext is RibbonGallery)
        {
          ListBox keyboardFocListBox = KeyboardFocusableElement as ListBox;
          if(keyboardFocListBox != null && keyboardFocListBox.Items.Count > 0)
          {
            Keyboard.Focus(keyboardFocListBox);
          }
        }
      }
    }
  }
}
