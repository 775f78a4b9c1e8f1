/*
 * Keeps a stack of history entries for a toolbar button and exposes it as a list view of
 * ToolBarHistoryItem wrappers. Entries come from one of two places. Push and the Pop overloads
 * edit the internal Items list directly. Otherwise an external ItemsSource collection is mirrored
 * into a separate wrapper collection through its CollectionChanged notifications, and Push and Pop
 * refuse to run while it is set. The newest entry sits at index 0 and is marked preselected.
 * SelectionCount counts preselected wrappers and picks the singular or plural stack message. All
 * state lives in keyed value stores inherited from the base class, which CommonInitialize fills
 * with defaults.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using EvnoTec.Windows.Common;

namespace EvnoTec.Windows.ToolBars;

/// <summary>
/// Custom button that implements uses the toolbar history button UI.
/// </summary>
/// <exdoc:example>
/// <para>The following example shows how to create a ToolBarHistoryButton to a
/// ToolBarSource object and insert it: </para><code lang="cs">
/// ToolBarSource textDefaultSource = new ToolBarSource() { Id = TextDefaultSourceId };
/// toolBarHistoryButton = new ToolBarHistoryButton("ID_ToolBarHistoryItem");
/// textDefaultSource.Items.Insert((int)ToolBarSourcePositions.Top, toolBarHistoryButton);
/// </code></exdoc:example>
[ContentProperty("Items")]
public class ToolBarHistoryButton : RibbonButton
{
    /// <summary>
    /// Simple data class for setting a source for the ToolBarHistoryButton
    /// </summary>
    /// <exdoc:example>
    /// <para>The following example shows how to use the HistoryItemData class to set the value of the pointcloudPotreeProperityPanel.OrthoView 
    ///  depending on which item is selected: </para><code lang="cs">
    /// private void ProperityPanelStateChangedHandler(object sender, RibbonItemEventArgs e)
    /// {
    ///     RibbonItem element = (RibbonItem)sender;
    ///     if (!element.IsLoaded)
    ///     {
    ///         return;
    ///     }
    ///     object targetValue = ((ToolBarHistoryItem)((ToolBarHistoryButton)sender).SelectedItem)?.TargetItem;
    ///     if (targetValue is ToolBarHistoryButton.HistoryItemData data)
    ///     {
    ///         pointcloudPotreeProperityPanel.OrthoView = data.Value == 0;
    ///     }
    /// }
    /// </code></exdoc:example>
    public class HistoryItemData
    {
        /// <summary>
        /// Stores the display key and integer value. CreateHistoryItem casts every incoming entry
        /// to this type, so both Items and an ItemsSource must hold these objects.
        /// </summary>
        public HistoryItemData(string keyValue, int picIndex)
        {
            this.Key = keyValue;
            this.Value = picIndex;
        }

        public string Key { get; set; }

        public int Value { get; set; }

        public override string ToString()
        {
            // The key becomes the wrapper's Text and Name, because the ToolBarHistoryItem
            // constructor calls ToString on its target item.
            return this.Key;
        }
    }

    /// <summary>
    /// Property names passed to NotifyPropertyChanged by the matching setters. ItemsSource and
    /// SelectionCount changes also notify the dependent ItemsView and SelectionStackMessage names.
    /// </summary>
    public static readonly string ItemsSourcePropertyName = "ItemsSource";


    public static readonly string EnableUsingCommandHandlerPropertyName = "EnableUsingCommandHandler";


    public static readonly string SelectionCountPropertyName = "SelectionCount";


    public static readonly string AppendSuffixIdPropertyName = "AppendSuffixId";


    public static readonly string SingularStackMessagePropertyName = "SingularStackMessage";


    public static readonly string PluralStackMessagePropertyName = "PluralStackMessage";


    /// <summary>
    /// Raised by RaiseDropDownOpening, which also turns off this button's tooltip while the list is
    /// open.
    /// </summary>
    public event EventHandler DropDownOpening;


    /// <summary>
    /// Raised by RaiseDropDownClosed, which turns the button's tooltip back on.
    /// </summary>
    public event EventHandler DropDownClosed;


    /// <summary>
    /// A public delegate field rather than an event. OnItemMouseEnter invokes it when a wrapper
    /// that had hover wiring set up by CreateHistoryItem reports a mouse enter.
    /// </summary>
    public MouseEventHandler ItemMouseEnterEvent;


    /// <summary>
    /// The internal history list used when ItemsSource is null. It holds ToolBarHistoryItem
    /// wrappers with the newest at index 0, and any change to it triggers SelectionCount
    /// notifications.
    /// </summary>
    public ObservableCollection<object> Items => ValueForObservableCollectionObject["Toolbar_mItems"];

    /// <summary>
    /// The ItemsSource should be one of the following:
    /// 	IList
    /// 	IEnumerable
    /// 	IEnumerable&lt;T&gt;
    /// 	ObservableCollection&lt;T&gt;
    /// 	BindingList&lt;T&gt;
    /// In the latter 3 cases of the above list, T must be one of the following:
    /// 	var
    /// 	string
    /// </summary>
    [DefaultValue(null)]
    public IEnumerable ItemsSource
    {
        get
        {
            // With no external source, callers such as GetSelectedItems enumerate the internal
            // wrapper list instead, so the getter does not return null.
            if (ValueForIEnumerable["Toolbar_mItemsSource"] is null)
            {
                return Items;
            }
            return ValueForIEnumerable["Toolbar_mItemsSource"];
        }
        set
        {
            // This is a reference comparison, so assigning the same collection again does not
            // rebuild the wrappers.
            if (ValueForIEnumerable["Toolbar_mItemsSource"] != value)
            {
                INotifyCollectionChanged notify2 = value as INotifyCollectionChanged;
                // Null is accepted and switches back to the internal list. A non-null collection
                // without change notifications is rejected because the wrapper collection could
                // not follow it.
                if (notify2 is null && value is not null)
                {
                    throw new ArgumentException("value must implement the int INotifyCollectionChangederface", "ItemsSource");
                }
                // Unsubscribe from the previous source before overwriting the field; afterwards
                // the old reference is gone and it would keep calling
                // ItemsSource_CollectionChanged.
                if (ValueForIEnumerable["Toolbar_mItemsSource"] is INotifyCollectionChanged notify)
                {
                    notify.CollectionChanged -= ItemsSource_CollectionChanged;
                }
                if (notify2 is not null)
                {
                    notify2.CollectionChanged += ItemsSource_CollectionChanged;
                }
                ValueForIEnumerable["Toolbar_mItemsSource"] = value;
                // Rebuilds all wrappers from the new source, or clears them for null, and replaces
                // the source view.
                InitializeItemsSourceView();
                // ItemsView is notified too, because its getter switches backing view depending on
                // whether ItemsSource is set.
                NotifyPropertyChanged(ItemsSourcePropertyName, "ItemsView");
            }
        }
    }

    /// <summary>
    /// When true, SetDefaultSelection no longer sets IsEnabled from whether Items is empty.
    /// </summary>
    [DefaultValue(false)]
    public bool EnableUsingCommandHandler
    {
        get
        {
            return ValueForBoolean["Toolbar_mbEnableUsingCommandHandler"];
        }
        set
        {
            if (ValueForBoolean["Toolbar_mbEnableUsingCommandHandler"] != value)
            {
                ValueForBoolean["Toolbar_mbEnableUsingCommandHandler"] = value;
                NotifyPropertyChanged(EnableUsingCommandHandlerPropertyName);
            }
        }
    }


    /// <summary>
    /// Defaults to ID_HistoryItem through CommonInitialize. CreateHistoryItem uses it as the Id of
    /// each wrapper, optionally with a count suffix.
    /// </summary>
    [DefaultValue("ID_HistoryItem")]
    public string ItemRootId => Str["Toolbar_mItemIdRoot"];

    /// <exclude/>
    public ListCollectionView ItemsView
    {
        get
        {
            // Two separate views are kept, one over the internal Items and one over the source
            // wrappers. The getter and setter choose between them by whether ItemsSource is set.
            if (ValueForIEnumerable["Toolbar_mItemsSource"] != null)
            {
                return ValueForListCollectionView["Toolbar_mItemsSourceView"];
            }
            return ValueForListCollectionView["Toolbar_mItemsView"];
        }
        set
        {
            if (ValueForIEnumerable["Toolbar_mItemsSource"] != null)
            {
                if (ValueForListCollectionView["Toolbar_mItemsSourceView"] != value)
                {
                    ValueForListCollectionView["Toolbar_mItemsSourceView"] = value;
                    NotifyPropertyChanged("ItemsView");
                }
            }
            else if (ValueForListCollectionView["Toolbar_mItemsView"] != value)
            {
                ValueForListCollectionView["Toolbar_mItemsView"] = value;
                NotifyPropertyChanged("ItemsView");
            }
        }
    }

    /// <exdoc:exclude/>
    public uint SelectionCount
    {
        get
        {
            uint count = 0u;
            // Counts preselected wrappers of the external source when one is set and has wrappers.
            // Otherwise it falls back to the internal Items list, which also covers an empty
            // source.
            if (ValueForIEnumerable["Toolbar_mItemsSource"] != null && ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Count > 0)
            {
                {
                    foreach (ToolBarHistoryItem item in ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"])
                    {
                        if (item.IsPreselected)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }
            {
                // The foreach casts each element to ToolBarHistoryItem, so Items must contain only
                // wrappers, as Push inserts.
                foreach (ToolBarHistoryItem historyItem in Items)
                {
                    if (historyItem.IsPreselected)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
        internal set
        {
            // The assigned value is ignored. Assigning any value only raises notifications, so
            // bindings re-read the computed count and the stack message; the collection handlers
            // assign 0 for this purpose.
            NotifyPropertyChanged(SelectionCountPropertyName, "SelectionStackMessage");
        }
    }


    public string SelectionStackMessage
    {
        get
        {
            uint selectionCount = SelectionCount;
            // Example: three preselected entries give string.Format(PluralStackMessage, 3), so the
            // plural text can hold a {0} placeholder. Zero or one entry gives the singular text,
            // unformatted.
            if (selectionCount > 1)
            {
                return string.Format(PluralStackMessage, selectionCount);
            }
            return SingularStackMessage;
        }
    }


    /// <summary>
    /// Read from the localized ribbon text table on every access.
    /// </summary>
    public string CancelMessage => LocalizeRibbonText.Instance["ID_RB5700"];


    /// <summary>
    /// When true, CreateHistoryItem appends the current Items count to the root id. Pushing onto an
    /// empty list gives ID_HistoryItem0, and the next push gives ID_HistoryItem1.
    /// </summary>
    [DefaultValue(false)]
    protected bool AppendSuffixId
    {
        get
        {
            return ValueForBoolean["Toolbar_mbAppendSuffixId"];
        }
        set
        {
            if (ValueForBoolean["Toolbar_mbAppendSuffixId"] != value)
            {
                ValueForBoolean["Toolbar_mbAppendSuffixId"] = value;
                NotifyPropertyChanged(AppendSuffixIdPropertyName);
            }
        }
    }


    /// <exdoc:exclude/>
    [DefaultValue("")]
    protected string SingularStackMessage
    {
        get
        {
            return Str["mSingularStackMessage"];
        }
        set
        {
            // The value is read into a local so SetStackMessageProperty can compare and replace it
            // through a ref parameter, then written back. An unchanged value is written back as
            // is.
            string singularStackMessage = Str["mSingularStackMessage"];
            SetStackMessageProperty(ref singularStackMessage, value, SingularStackMessagePropertyName);
            Str["mSingularStackMessage"] = singularStackMessage;
        }
    }

    /// <exdoc:exclude/>
    [DefaultValue("")]
    protected string PluralStackMessage
    {
        get
        {
            return Str["mPluralStackMessage"];
        }
        set
        {
            string pluralStackMessage = Str["mPluralStackMessage"];
            SetStackMessageProperty(ref pluralStackMessage, value, PluralStackMessagePropertyName);
            Str["mPluralStackMessage"] = pluralStackMessage;
        }
    }

    /// <exdoc:exclude/>
    public ToolBarHistoryButton()
    {
        // Sets up default messages, the root id and all backing collections and views.
        CommonInitialize();
    }

    /// <summary>
    /// Creates a ToolBarHistoryButton with the specified item id root.
    /// </summary>
    /// <param name="itemIdRoot">The root of the item ID</param>
    public ToolBarHistoryButton(string itemIdRoot)
    {
        if (string.IsNullOrEmpty(itemIdRoot))
        {
            throw new ArgumentNullException("itemIdRoot");
        }
        // CommonInitialize runs first because it writes the default root id, which would otherwise
        // overwrite the given one.
        CommonInitialize();
        Str["Toolbar_mItemIdRoot"] = itemIdRoot;
    }

    /// <summary>
    /// Gets the collection of items selected, up to and including the specified item
    /// </summary>
    /// <param name="item">The item to get the collection of selected items</param>
    /// <returns>Collection of items selected</returns>
    public IEnumerable GetSelectedItems(RibbonItem item)
    {
        ArrayList list = new ArrayList();
        // Enumerates ItemsSource, which is the internal Items list when no external source is set.
        IEnumerator enumerator = ItemsSource.GetEnumerator();
        // When the button itself is passed, only the newest entry's target is returned. An empty
        // history gives an empty list.
        if (item == this)
        {
            if (enumerator.MoveNext())
            {
                list.Add(GetTargetItem(enumerator.Current));
            }
        }
        else
        {
            // Both sides are unwrapped to targets, so the argument may be a wrapper or a raw
            // entry. Example: entries A, B, C and an item wrapping B give [A, B]. An unknown item
            // gives an empty list because the partial list is cleared.
            object targetItem = GetTargetItem(item);
            bool matchFound = false;
            while (enumerator.MoveNext())
            {
                object targetItem2 = GetTargetItem(enumerator.Current);
                list.Add(targetItem2);
                if (targetItem2 == targetItem)
                {
                    matchFound = true;
                    break;
                }
            }
            if (!matchFound)
            {
                list.Clear();
            }
        }
        return list;
    }

    /// <summary>
    /// Adds an item to the history list.
    /// </summary>
    /// <param name="item">The item to add to the history list</param>
    public void Push(object item)
    {
        // Push works only on the internal list; while an external source is set, this throws
        // before anything changes.
        if (ValueForIEnumerable["Toolbar_mItemsSource"] != null)
        {
            throw new InvalidOperationException("ItemsSource must be null");
        }
        // Index 0 is the top of the stack, so the newest entry is listed first and
        // SetDefaultSelection preselects it.
        Items.Insert(0, CreateHistoryItem(item));
        SetDefaultSelection();
        // Set after SetDefaultSelection so the button is enabled even when
        // EnableUsingCommandHandler left IsEnabled unchanged.
        IsEnabled = true;
    }

    /// <summary>
    /// Removes the specified item from the history if it is at the top of the list
    /// </summary>
    /// <param name="item">The item to remove from the history list</param>
    public void Pop(object item)
    {
        if (ValueForIEnumerable["Toolbar_mItemsSource"] != null)
        {
            throw new InvalidOperationException("ItemsSource must be null");
        }
        if (Items.Count == 0)
        {
            throw new IndexOutOfRangeException("The history list is empty");
        }
        // These are reference comparisons. The argument may be the wrapper at index 0 or the entry
        // it wraps; anything else throws without changing the list.
        if (Items[0] != item)
        {
            ToolBarHistoryItem topItem = Items[0] as ToolBarHistoryItem;
            if (topItem is null || topItem.TargetItem != item)
            {
                throw new ArgumentException("specified item is not at the top of the history list", "item");
            }
        }
        Items.RemoveAt(0);
        SetDefaultSelection();
    }

    /// <summary>
    /// Remove a specified number of items from the history list
    /// </summary>
    /// <param name="numberOfItems">The number of items to remove</param>
    public void Pop(uint numberOfItems)
    {
        if (ValueForIEnumerable["Toolbar_mItemsSource"] != null)
        {
            throw new InvalidOperationException("ItemsSource must be null");
        }
        if (Items.Count == 0)
        {
            throw new IndexOutOfRangeException("The history list is empty");
        }
        // Compared as long so a uint larger than int.MaxValue cannot wrap to a negative number.
        if ((long)Items.Count < (long)numberOfItems)
        {
            throw new IndexOutOfRangeException("the history list contains less than the specified number of items");
        }
        int removedCount = 0;
        // Removes entries from the top one at a time. Example: five entries and a count of 2 leave
        // the three oldest.
        do
        {
            Items.RemoveAt(0);
        }
        while (++removedCount < (int)numberOfItems);
        // Preselects the new top entry and updates IsEnabled, which disables the button when the
        // list becomes empty unless EnableUsingCommandHandler is set.
        SetDefaultSelection();
    }

    /// <summary>
    /// Removes all items from the history list.
    /// </summary>
    public void PopAll()
    {
        // Guarded because Pop throws on an empty list, so calling PopAll on an empty history does
        // nothing.
        if (Items.Count > 0)
        {
            Pop((uint)Items.Count);
        }
    }

    /// <summary>
    /// Copies the properties of the source ToolBarHistoryButton into this instance.
    /// </summary>
    /// <param name="source">The ToolBarHistoryButton which values will be copied from</param>
    public override void CopyFrom(RibbonItem source)
    {
        base.CopyFrom(source);
        if (source is ToolBarHistoryButton toolBarHistoryButton)
        {
            // The same item objects are added, so both buttons then share their wrapper instances.
            Items.Clear();
            foreach (object item in toolBarHistoryButton.Items)
            {
                Items.Add(item);
            }
            ItemsView = new ListCollectionView(Items);
            // The source field is assigned directly rather than through the ItemsSource setter,
            // and InitializeItemsSourceView then rebuilds the wrappers from it.
            ValueForIEnumerable["Toolbar_mItemsSource"] = toolBarHistoryButton.ValueForIEnumerable["Toolbar_mItemsSource"];
            InitializeItemsSourceView();
            Str["Toolbar_mItemIdRoot"] = toolBarHistoryButton.ItemRootId;
            AppendSuffixId = toolBarHistoryButton.AppendSuffixId;
            EnableUsingCommandHandler = toolBarHistoryButton.EnableUsingCommandHandler;
            // These setters throw if the source's message is empty while this instance's is not,
            // because SetStackMessageProperty rejects empty new values.
            SingularStackMessage = toolBarHistoryButton.SingularStackMessage;
            PluralStackMessage = toolBarHistoryButton.PluralStackMessage;
        }
    }

    /// <exdoc:exclude/>
    protected void SetDefaultSelection(IEnumerable collection)
    {
        // Marks the first ToolBarHistoryItem found as preselected and clears the flag on every
        // later one. Other element types are skipped, and an empty collection changes nothing.
        IEnumerator enumerator = collection.GetEnumerator();
        bool flag = false;
        while (enumerator.MoveNext())
        {
            if (enumerator.Current is ToolBarHistoryItem toolBarHistoryItem)
            {
                if (!flag)
                {
                    flag = true;
                    toolBarHistoryItem.IsPreselected = true;
                }
                else if (toolBarHistoryItem.IsPreselected)
                {
                    toolBarHistoryItem.IsPreselected = false;
                }
            }
        }
    }

    private void SetDefaultSelection()
    {
        SetDefaultSelection(Items);
        if (!EnableUsingCommandHandler)
        {
            // Without command handler mode, the button is enabled only while the internal list has
            // entries.
            IsEnabled = Items.Count > 0;
        }
    }

    /// <summary>
    /// This fires when a property of the ribbon item changes
    /// </summary>
    /// <param name="propertyName">
    /// The name of the item's property that changed
    /// </param>
    protected override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
        // Only a CommandHandler change needs work. The new handler is copied onto every wrapper in
        // both the internal list and the source wrapper collection, so each entry uses the current
        // handler.
        if (!(propertyName == "CommandHandler"))
        {
            return;
        }
        ICommand commandHandler = CommandHandler;
        IEnumerator enumerator = Items.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current is ToolBarHistoryItem toolBarHistoryItem)
            {
                toolBarHistoryItem.CommandHandler = commandHandler;
            }
        }
        enumerator = ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current is ToolBarHistoryItem toolBarHistoryItem2)
            {
                toolBarHistoryItem2.CommandHandler = commandHandler;
            }
        }
    }


    internal void RaiseDropDownOpening()
    {
        this.DropDownOpening?.Invoke(this, EventArgs.Empty);
        // The tooltip stays off while the drop-down is open; RaiseDropDownClosed restores it.
        IsToolTipEnabled = false;
    }


    internal void RaiseDropDownClosed()
    {
        this.DropDownClosed?.Invoke(this, EventArgs.Empty);
        IsToolTipEnabled = true;
    }


    private void CommonInitialize()
    {
        // Stack messages start empty, and their setters later reject empty values.
        Str["Toolbar_mItemIdRoot"] = "ID_HistoryItem";
        Str["mSingularStackMessage"] = string.Empty;
        Str["mPluralStackMessage"] = string.Empty;
        ValueForObservableCollectionObject["Toolbar_mItems"] = new ObservableCollection<object>();
        ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"] = new RibbonItemCollection();
        ValueForListCollectionView["Toolbar_mItemsView"] = new ListCollectionView(ValueForObservableCollectionObject["Toolbar_mItems"]);
        // Subscribed so each Push or Pop refreshes SelectionCount and the stack message.
        Items.CollectionChanged += Items_CollectionChanged;
        ValueForListCollectionView["Toolbar_mItemsSourceView"] = new ListCollectionView(ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"]);
    }

    private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Only raises notifications; the value is not stored.
        SelectionCount = 0u;
    }

    private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Mirrors each source change into the wrapper collection so wrapper positions follow
        // source positions.
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                {
                    foreach (object newItem in e.NewItems)
                    {
                        // Each new element is wrapped and inserted at NewStartingIndex.
                        ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Insert(e.NewStartingIndex, CreateHistoryItem(newItem));
                    }
                    break;
                }
            case NotifyCollectionChangedAction.Remove:
                {
                    foreach (object oldItem in e.OldItems)
                    {
                        // Wrappers are matched by reference to their target. The inner loop breaks
                        // right after the removal, so the collection is not enumerated after it
                        // changes and only the first matching wrapper goes.
                        foreach (ToolBarHistoryItem item in ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"])
                        {
                            if (item.TargetItem == oldItem)
                            {
                                ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Remove(item);
                                break;
                            }
                        }
                    }
                    break;
                }
            case NotifyCollectionChangedAction.Replace:
                {
                    // Replacement is positional: the wrapper at each replaced index is removed and
                    // a fresh one is inserted at the same index.
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].RemoveAt(e.NewStartingIndex + i);
                        ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Insert(e.NewStartingIndex + i, CreateHistoryItem(e.NewItems[i]));
                    }
                    break;
                }
            case NotifyCollectionChangedAction.Move:
                {
                    // The existing wrapper object is moved rather than recreated, so its
                    // preselection and handler stay with it.
                    var moved = ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"][e.OldStartingIndex];
                    ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].RemoveAt(e.OldStartingIndex);
                    ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Insert(e.NewStartingIndex, moved);
                    break;
                }
            case NotifyCollectionChangedAction.Reset:
                {
                    // Reset clears every wrapper without rebuilding from the source.
                    ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Clear();
                    break;
                }
        }
        // Notifies SelectionCount and SelectionStackMessage after each kind of change.
        SelectionCount = 0u;
    }

    private void SetStackMessageProperty(ref string target, string newValue, string propertyName)
    {
        // Equal values, including empty to empty, change nothing and do not throw. A differing
        // null or empty value throws ArgumentNullException carrying the property name.
        if (target != newValue)
        {
            if (string.IsNullOrEmpty(newValue))
            {
                throw new ArgumentNullException(propertyName);
            }
            target = newValue;
            // Also notifies SelectionStackMessage, whose text is built from these messages.
            NotifyPropertyChanged(propertyName, "SelectionStackMessage");
        }
    }

    /// <exdoc:exclude/>
    protected ToolBarHistoryItem CreateHistoryItem(object item)
    {
        // Entries must be HistoryItemData; any other type throws InvalidCastException here.
        HistoryItemData historyItem = (HistoryItemData)item;
        // Id example with AppendSuffixId and root ID_HistoryItem: two entries already in Items
        // give ID_HistoryItem2. The wrapper starts with this button's current CommandHandler and
        // carries Value as its Tag.
        ToolBarHistoryItem toolBarHistoryItem = new ToolBarHistoryItem(historyItem)
        {
            Id = (AppendSuffixId ? string.Format("{0}{1}", Str["Toolbar_mItemIdRoot"], Items.Count) : Str["Toolbar_mItemIdRoot"]),
            CommandHandler = CommandHandler,
            Tag = historyItem.Value,
        };
        // Hover wiring needs a host service, a Value other than -1, and a UNDOSNAPSHOT system
        // variable that converts to 1. A missing variable counts as 0.
        if (ComponentManager.HostService != null && historyItem.Value != -1)
        {
            short sysVar = Convert.ToInt16(ComponentManager.HostService.GetSystemVariable("UNDOSNAPSHOT") ?? ((short)0));
            if (sysVar == 1)
            {
                toolBarHistoryItem.IsToolTipEnabled = true;
                // The wrapper's mouse enter then reaches this button's ItemMouseEnterEvent through
                // OnItemMouseEnter.
                toolBarHistoryItem.ItemMouseEnterEvent += OnItemMouseEnter;
            }
        }
        return toolBarHistoryItem;
    }

    public void OnItemMouseEnter(object obj, MouseEventArgs args)
    {
        // Forwards the sender unchanged, which is the wrapper, since ToolBarHistoryItem passes
        // itself.
        this.ItemMouseEnterEvent?.Invoke(obj, args);
    }

    private object GetTargetItem(object item)
    {
        // Unwraps a ToolBarHistoryItem to its entry and returns anything else as is, so
        // comparisons in GetSelectedItems work on entries.
        if (item is ToolBarHistoryItem toolBarHistoryItem)
        {
            return toolBarHistoryItem.TargetItem;
        }
        return item;
    }

    private void InitializeItemsSourceView()
    {
        ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Clear();
        // A null source yields an empty sequence, which leaves the wrapper collection empty.
        foreach (object item in ValueForIEnumerable["Toolbar_mItemsSource"] ?? Array.Empty<object>())
        {
            ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"].Add(CreateHistoryItem(item));
        }
        // Replaces the source view so ItemsView returns a view over the rebuilt wrappers.
        ValueForListCollectionView["Toolbar_mItemsSourceView"] = new ListCollectionView(ValueForRibbonItemCollection["Toolbar_mItemsSourceWrappers"]);
    }
}
