// Stand-in for the host ribbon framework's property-bag base (PanelDataMgd): typed bags keyed by name; a key never set reads as the default, a collection or command item as a new one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using EvnoTec.Windows;
using EvnoTec.Windows.ToolBars;
using EvnoTec.Private.Windows;

namespace EvnoTec.Internal.Windows
{
    public sealed class PropertyBag<T>
    {
        private readonly Dictionary<string, T> mValues = new Dictionary<string, T>();
        private readonly Func<T> mCreate;

        internal PropertyBag(Func<T> create) { mCreate = create; }

        public T this[string key]
        {
            get
            {
                T value;
                if (!mValues.TryGetValue(key, out value) && mCreate != null)
                {
                    mValues[key] = value = mCreate();
                }
                return value;
            }
            set { mValues[key] = value; }
        }
    }

    public class PanelDataMgd
    {
        private readonly Dictionary<Type, object> mBags = new Dictionary<Type, object>();

        private PropertyBag<T> Bag<T>(Func<T> create = null)
        {
            object bag;
            if (!mBags.TryGetValue(typeof(T), out bag))
            {
                mBags[typeof(T)] = bag = new PropertyBag<T>(create);
            }
            return (PropertyBag<T>)bag;
        }

        internal PropertyBag<bool> ValueForBoolean => Bag<bool>();
        internal PropertyBag<string> Str => Bag<string>();
        internal PropertyBag<object> ValueForObject => Bag<object>();
        internal PropertyBag<Thickness> ValueForThickness => Bag<Thickness>();
        internal PropertyBag<IEnumerable> ValueForIEnumerable => Bag<IEnumerable>();
        internal PropertyBag<ListCollectionView> ValueForListCollectionView => Bag<ListCollectionView>();
        internal PropertyBag<CollectionViewSource> ValueForCollectionViewSource => Bag<CollectionViewSource>();
        internal PropertyBag<HighlightMode> ValueForHighlightMode => Bag<HighlightMode>();
        internal PropertyBag<TabTheme> ValueForTabTheme => Bag<TabTheme>();
        internal PropertyBag<RibbonControl> ValueForRibbonControl => Bag<RibbonControl>();
        internal PropertyBag<RibbonTab> ValueForRibbonTab => Bag<RibbonTab>();
        internal PropertyBag<RibbonCommandItem> ValueForRibbonCommandItem => Bag(() => new RibbonCommandItem());
        internal PropertyBag<IPersistentObjectSource> ValueForIPersistentObjectSource => Bag<IPersistentObjectSource>();
        internal PropertyBag<QuickAccessStandardCommands> ValueForQuickAccessStandardCommands => Bag<QuickAccessStandardCommands>();
        internal PropertyBag<ObservableCollection<object>> ValueForObservableCollectionObject => Bag(() => new ObservableCollection<object>());
        internal PropertyBag<RibbonItemCollection> ValueForRibbonItemCollection => Bag(() => new RibbonItemCollection());
        internal PropertyBag<ValidatingRibbonItemCollection> ValueForValidatingRibbonItemCollection => Bag(() => new ValidatingRibbonItemCollection());
        internal PropertyBag<RibbonPanelCollection> ValueForRibbonPanelCollection => Bag(() => new RibbonPanelCollection());
        internal PropertyBag<RibbonPanelDraggableCollection> ValueForRibbonPanelDraggableCollection => Bag(() => new RibbonPanelDraggableCollection());
        internal PropertyBag<Dictionary<QuickAccessStandardCommands, RibbonItem>> ValueForQASCRibbonItemDic => Bag(() => new Dictionary<QuickAccessStandardCommands, RibbonItem>());
    }
}
