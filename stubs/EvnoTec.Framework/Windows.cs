// Stand-in for the host ribbon framework's public types in EvnoTec.Windows (items, panels, collections, ComponentManager): called members only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EvnoTec.Internal.Windows;
using EvnoTec.Internal.Windows.ToolBars;
using EvnoTec.Private.Windows;

namespace EvnoTec.Windows
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PublicApiAttribute : Attribute { }

    public class RibbonItem : PanelDataMgd, INotifyPropertyChanged
    {
        public string Id { get { return Str["Item_msId"]; } set { SetValue(Str, "Item_msId", value, "Id"); } }
        public string Name { get { return Str["Item_msName"]; } set { SetValue(Str, "Item_msName", value, "Name"); } }
        public string Text { get { return Str["Item_msText"]; } set { SetValue(Str, "Item_msText", value, "Text"); } }
        public string Description { get { return Str["Item_msDescription"]; } set { SetValue(Str, "Item_msDescription", value, "Description"); } }
        public string KeyTip { get { return Str["Item_msKeyTip"]; } set { SetValue(Str, "Item_msKeyTip", value, "KeyTip"); } }
        public object Tag { get { return ValueForObject["Item_mTag"]; } set { SetValue(ValueForObject, "Item_mTag", value, "Tag"); } }
        public bool IsVisible { get { return !ValueForBoolean["Item_mbIsHidden"]; } set { SetValue(ValueForBoolean, "Item_mbIsHidden", !value, "IsVisible"); } }
        public bool IsEnabled { get { return !ValueForBoolean["Item_mbIsDisabled"]; } set { SetValue(ValueForBoolean, "Item_mbIsDisabled", !value, "IsEnabled"); } }
        public bool IsToolTipEnabled { get { return !ValueForBoolean["Item_mbIsToolTipDisabled"]; } set { SetValue(ValueForBoolean, "Item_mbIsToolTipDisabled", !value, "IsToolTipEnabled"); } }
        public System.Windows.Media.ImageSource Image { get { return (System.Windows.Media.ImageSource)ValueForObject["Item_mImage"]; } set { SetValue(ValueForObject, "Item_mImage", value, "Image"); } }
        public System.Windows.Media.ImageSource LargeImage { get { return (System.Windows.Media.ImageSource)ValueForObject["Item_mLargeImage"]; } set { SetValue(ValueForObject, "Item_mLargeImage", value, "LargeImage"); } }

        public bool AllowInToolBar { get { return !ValueForBoolean["Item_mbDisallowInToolBar"]; } set { SetValue(ValueForBoolean, "Item_mbDisallowInToolBar", !value, "AllowInToolBar"); } }
        public RibbonItemHostControls SupportedHostControls { get; set; } = RibbonItemHostControls.All;
        public object ToolTip { get { return ValueForObject["Item_mToolTip"]; } set { SetValue(ValueForObject, "Item_mToolTip", value, "ToolTip"); } }
        internal object ResolvedToolTipInternal => IsToolTipEnabled ? (ToolTip ?? Text) : null;

        internal string Cookie { get { return ComponentManager.GenerateCookie(this) ?? RibbonUtil.FormatCookie("Item", Id, Text, Name); } }

        internal void OverrideKeyTip(string keyTip) { KeyTip = keyTip; }

        public virtual void CopyFrom(RibbonItem source)
        {
            Id = source.Id; Name = source.Name; Text = source.Text; Description = source.Description; KeyTip = source.KeyTip; Tag = source.Tag;
            IsVisible = source.IsVisible; IsEnabled = source.IsEnabled; Image = source.Image; LargeImage = source.LargeImage;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected internal void NotifyPropertyChanged(params string[] propertyNames)
        {
            foreach (string name in propertyNames) { OnPropertyChanged(name); }
        }

        protected void SetValue<T>(PropertyBag<T> bag, string key, T value, string propertyName)
        {
            if (!Equals(bag[key], value)) { bag[key] = value; NotifyPropertyChanged(propertyName); }
        }
    }

    public class RibbonCommandItem : RibbonItem
    {
        public ICommand CommandHandler { get { return (ICommand)ValueForObject["Item_mCommandHandler"]; } set { SetValue(ValueForObject, "Item_mCommandHandler", value, "CommandHandler"); } }
        public bool IsChecked { get { return ValueForBoolean["Item_mbIsChecked"]; } set { SetValue(ValueForBoolean, "Item_mbIsChecked", value, "IsChecked"); } }
        public object CommandParameter { get { return ValueForObject["Item_mCommandParameter"]; } set { SetValue(ValueForObject, "Item_mCommandParameter", value, "CommandParameter"); } }

        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            RibbonCommandItem item = source as RibbonCommandItem;
            if (item != null) { CommandHandler = item.CommandHandler; CommandParameter = item.CommandParameter; }
        }
    }
    public class RibbonButton : RibbonCommandItem { }
    public class RibbonMenuItem : RibbonCommandItem { }

    public class RibbonToggleButton : RibbonButton
    {
        public bool CheckState { get { return IsChecked; } set { IsChecked = value; } }
    }
    public class RibbonMenuButton : RibbonButton
    {
        public RibbonItemCollection Items => ValueForRibbonItemCollection["Menu_mItems"];
    }

    public class RibbonListButton : RibbonMenuButton
    {
        public RibbonItem Current { get { return (RibbonItem)ValueForObject["List_mCurrent"]; } set { SetValue(ValueForObject, "List_mCurrent", value, "Current"); } }
        public bool IsSynchronizedWithCurrentItem { get { return ValueForBoolean["List_mbIsSynchronizedWithCurrentItem"]; } set { SetValue(ValueForBoolean, "List_mbIsSynchronizedWithCurrentItem", value, "IsSynchronizedWithCurrentItem"); } }
        public event EventHandler DropDownOpened;
        public event EventHandler DropDownClosed;
        internal void FireDropDownOpened() { DropDownOpened?.Invoke(this, EventArgs.Empty); }
        internal void FireDropDownClosed() { DropDownClosed?.Invoke(this, EventArgs.Empty); }
    }

    public enum RibbonSplitButtonListStyle { List, Menu }

    public class RibbonSplitButton : RibbonListButton
    {
        public RibbonSplitButtonListStyle ListStyle { get; set; }
    }

    public class RibbonList : RibbonItem
    {
        public object Current { get { return ValueForObject["List_mCurrent"]; } set { SetValue(ValueForObject, "List_mCurrent", value, "Current"); } }
        public event EventHandler<DropDownOpenedEventArgs> DropDownOpened;
        public event EventHandler DropDownClosed;
        internal void FireDropDownOpened(DropDownOpenedEventArgs args) { DropDownOpened?.Invoke(this, args); }
        internal void FireDropDownClosed() { DropDownClosed?.Invoke(this, EventArgs.Empty); }
    }

    public class RibbonCombo : RibbonList
    {
        public bool IsEditable { get; set; }
    }

    public class RibbonGallery : RibbonCombo { }

    /// A number with up and down steps; its text is the number as the current culture writes it.
    public class RibbonSpinner : RibbonItem
    {
        public double Value { get; set; }
        public double Change { get; set; } = 1;

        public string TextValue
        {
            get { return Value.ToString(System.Globalization.CultureInfo.CurrentCulture); }
            set
            {
                double result;
                if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out result)) { Value = result; }
                NotifyPropertyChanged("TextValue");
            }
        }

        internal void Spin(bool up)
        {
            Value += up ? Change : -Change;
            NotifyPropertyChanged("TextValue");
        }
    }

    public class RibbonSeparator : RibbonItem { }
    public class RibbonRowPanel : RibbonItem
    {
        public RibbonItemCollection Items => ValueForRibbonItemCollection["Row_mItems"];
    }

    public class RibbonRadioButtonGroup : RibbonListButton { }

    public enum RibbonItemHost { Ribbon, ToolBar }

    [Flags] public enum RibbonItemHostControls { None = 0, Ribbon = 1, ToolBar = 2, All = Ribbon | ToolBar }
    public class RibbonPanel : PanelDataMgd, INotifyPropertyChanged, ICloneable
    {
        private static readonly Dictionary<string, RibbonPanelConfig> mContextualPanelConfigs = new Dictionary<string, RibbonPanelConfig>();

        public RibbonPanelSource Source { get { return (RibbonPanelSource)ValueForObject["Panel_mSource"]; } set { Set(ValueForObject, "Panel_mSource", value, "Source"); } }
        public RibbonTab Tab { get { return ValueForRibbonTab["Panel_mTab"]; } set { Set(ValueForRibbonTab, "Panel_mTab", value, "Tab"); } }
        public RibbonControl RibbonControl { get { return ValueForRibbonControl["Panel_mRibbonControl"]; } set { Set(ValueForRibbonControl, "Panel_mRibbonControl", value, "RibbonControl"); } }
        public bool IsVisible { get { return !ValueForBoolean["Panel_mbIsHidden"]; } set { Set(ValueForBoolean, "Panel_mbIsHidden", !value, "IsVisible"); } }
        public bool IsFloating { get { return ValueForBoolean["Panel_mbIsFloating"]; } set { Set(ValueForBoolean, "Panel_mbIsFloating", value, "IsFloating"); } }
        public bool IsPinned { get { return ValueForBoolean["Panel_mbIsPinned"]; } set { Set(ValueForBoolean, "Panel_mbIsPinned", value, "IsPinned"); } }
        public bool SlideOutMustOpenNow { get { return ValueForBoolean["Panel_mbSlideOutMustOpenNow"]; } set { Set(ValueForBoolean, "Panel_mbSlideOutMustOpenNow", value, "SlideOutMustOpenNow"); } }
        public bool SlideOutMustCloseNow { get { return ValueForBoolean["Panel_mbSlideOutMustCloseNow"]; } set { Set(ValueForBoolean, "Panel_mbSlideOutMustCloseNow", value, "SlideOutMustCloseNow"); } }
        internal bool IsDropIndicator { get; set; }
        internal bool IsMergedContextualPanel { get; set; }
        public int FloatingGroup { get; set; }
        public int FloatingOrder { get; set; }
        public Orientation FloatingOrientation { get; set; }
        public Point InitialFloatingLocation { get; set; }
        public RibbonAutoHideMode FloatingPanelCollapsedMode { get; set; }
        internal RibbonPanelFrame FloatingFrame { get; set; }
        internal RibbonPanelCollection ParentCollection { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<HostEventArgs> HostEvent;

        private void Set<T>(PropertyBag<T> bag, string key, T value, string propertyName)
        {
            if (!Equals(bag[key], value)) { bag[key] = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        }

        /// The slide-out closes through SlideOutMustCloseNow, which RibbonSlideOutPanelPopup watches.
        internal void UnpinAndCloseSlideOut()
        {
            IsPinned = false;
            SlideOutMustCloseNow = true;
            SlideOutMustCloseNow = false;
        }

        internal void RaiseHostEvent(HostEventArgs e) { HostEvent?.Invoke(this, e); }

        public RibbonItem FindItem(string id, bool searchSubItems)
        {
            if (Source == null) { return null; }
            foreach (RibbonItem item in searchSubItems ? Source.ItemsRecursive : Source.Items)
            {
                if (string.CompareOrdinal(item.Id, id) == 0) { return item; }
            }
            return null;
        }

        internal bool Exists(RibbonItem item) { return Source != null && Source.ItemsRecursive.Contains(item); }

        internal string Cookie => ComponentManager.GenerateCookie(this) ?? RibbonUtil.FormatCookie("Panel", Source?.Id, Source?.Title, Source?.Name);

        /// null or the panel gives the panel's cookie; an item of the panel gives panel and item cookies; anything else null.
        internal string GetCookieForObject(object obj)
        {
            if (obj == null || obj == this) { return Cookie; }
            RibbonItem item = obj as RibbonItem;
            return item != null && Exists(item) ? Cookie + RibbonUtil.CookieSeparator + item.Cookie : null;
        }

        internal object GetObjectFromCookie(string cookie)
        {
            if (string.Equals(cookie, Cookie, StringComparison.OrdinalIgnoreCase)) { return this; }
            if (Source == null || cookie == null || !cookie.StartsWith(Cookie + RibbonUtil.CookieSeparator, StringComparison.OrdinalIgnoreCase)) { return null; }
            string itemCookie = cookie.Substring(Cookie.Length + RibbonUtil.CookieSeparator.Length);
            foreach (RibbonItem item in Source.ItemsRecursive)
            {
                if (item.Cookie == itemCookie) { return item; }
            }
            return null;
        }

        internal void CaptureState(XmlFiler filer)
        {
            filer.WriteBoolean("IsVisible", IsVisible);
            filer.WriteBoolean("IsFloating", IsFloating);
        }

        internal void ApplyState(XmlFiler filer)
        {
            bool b = false;
            if (filer.ReadBoolean("IsVisible", ref b)) { IsVisible = b; }
            if (filer.ReadBoolean("IsFloating", ref b)) { IsFloating = b; }
        }

        internal static RibbonPanelConfig GetContextualPanelConfig(string cookie)
        {
            RibbonPanelConfig config;
            return cookie != null && mContextualPanelConfigs.TryGetValue(cookie, out config) ? config : null;
        }

        internal static void SetContextualPanelConfig(string cookie, RibbonPanelConfig config)
        {
            if (cookie == null) { return; }
            if (config == null) { mContextualPanelConfigs.Remove(cookie); } else { mContextualPanelConfigs[cookie] = config; }
        }

        internal static void CaptureFloatingContextualPanelConfigs(XmlFiler filer)
        {
            foreach (KeyValuePair<string, RibbonPanelConfig> pair in mContextualPanelConfigs)
            {
                filer.PushCurrentNode();
                filer.CreateNode("Panel", pair.Key);
                pair.Value.Write(filer);
                filer.PopCurrentNode();
            }
        }

        internal static void ApplyFloatingContextualPanelConfigs(XmlFiler filer)
        {
            filer.PushCurrentNode();
            if (filer.MoveToFirstChild())
            {
                do
                {
                    mContextualPanelConfigs[filer.CurrentNodeCookie] = RibbonPanelConfig.Read(filer);
                } while (filer.MoveToNextSibling());
            }
            filer.PopCurrentNode();
        }

        object ICloneable.Clone()
        {
            RibbonPanel panel = (RibbonPanel)Activator.CreateInstance(GetType());
            panel.Source = Source;
            panel.IsVisible = IsVisible;
            return panel;
        }
    }

    internal sealed class RibbonPanelConfig
    {
        public RibbonPanelConfig(bool isVisible, int floatingGroup, int floatingOrder, Orientation floatingOrientation, double floatingLocationX, double floatingLocationY, bool isFloating)
        {
            IsVisible = isVisible; FloatingGroup = floatingGroup; FloatingOrder = floatingOrder; FloatingOrientation = floatingOrientation;
            FloatingLocationX = floatingLocationX; FloatingLocationY = floatingLocationY; IsFloating = isFloating;
        }

        public bool IsVisible { get; }
        public int FloatingGroup { get; }
        public int FloatingOrder { get; }
        public Orientation FloatingOrientation { get; }
        public double FloatingLocationX { get; }
        public double FloatingLocationY { get; }
        public bool IsFloating { get; }

        internal void Write(XmlFiler filer)
        {
            filer.WriteBoolean("IsVisible", IsVisible);
            filer.WriteInt("FloatingGroup", FloatingGroup);
            filer.WriteInt("FloatingOrder", FloatingOrder);
            filer.WriteEnum("FloatingOrientation", typeof(Orientation), FloatingOrientation);
            filer.WriteInt("FloatingLocationX", (int)FloatingLocationX);
            filer.WriteInt("FloatingLocationY", (int)FloatingLocationY);
            filer.WriteBoolean("IsFloating", IsFloating);
        }

        internal static RibbonPanelConfig Read(XmlFiler filer)
        {
            bool isVisible = true, isFloating = false;
            int group = 0, order = 0, x = 0, y = 0;
            object orientation = Orientation.Horizontal;
            filer.ReadBoolean("IsVisible", ref isVisible);
            filer.ReadInt("FloatingGroup", ref group);
            filer.ReadInt("FloatingOrder", ref order);
            filer.ReadEnum("FloatingOrientation", typeof(Orientation), ref orientation);
            filer.ReadInt("FloatingLocationX", ref x);
            filer.ReadInt("FloatingLocationY", ref y);
            filer.ReadBoolean("IsFloating", ref isFloating);
            return new RibbonPanelConfig(isVisible, group, order, (Orientation)orientation, x, y, isFloating);
        }
    }

    public class RibbonPanelSource : PanelDataMgd
    {
        public string Id { get { return Str["PanelSource_msId"]; } set { Str["PanelSource_msId"] = value; } }
        public string Title { get { return Str["PanelSource_msTitle"]; } set { Str["PanelSource_msTitle"] = value; } }
        public string Name { get { return Str["PanelSource_msName"]; } set { Str["PanelSource_msName"] = value; } }
        public RibbonItemCollection Items => ValueForRibbonItemCollection["PanelSource_mItems"];
        public RibbonCommandItem DialogLauncher { get; set; }

        /// The items of the panel and, depth first, of its row panels and menus.
        public IList<RibbonItem> ItemsRecursive
        {
            get
            {
                List<RibbonItem> result = new List<RibbonItem>();
                AddRecursive(Items, result);
                return result;
            }
        }

        private static void AddRecursive(IEnumerable<RibbonItem> items, List<RibbonItem> result)
        {
            foreach (RibbonItem item in items)
            {
                result.Add(item);
                if (item is RibbonRowPanel row) { AddRecursive(row.Items, result); }
                else if (item is RibbonMenuButton menu) { AddRecursive(menu.Items, result); }
            }
        }

        internal bool HasHwndOrWinFormItem() { return false; }
        internal void UpdateGroupLocation() { }
    }
    public class RibbonPanelSpacer : RibbonPanelSource { }
    public class RibbonItemCollection : ValidatingCollection<RibbonItem>
    {
        protected override string IdOf(RibbonItem item) { return item.Id; }
    }
    public class RibbonCommandItemCollection : ValidatingCollection<RibbonCommandItem>
    {
        protected override string IdOf(RibbonCommandItem item) { return item.Id; }
    }
    public class RibbonPanelCollection : ObservableCollection<RibbonPanel> { }
    public class RibbonTabCollection : ObservableCollection<RibbonTab> { }
    public enum TaskDialogIcon { None, Warning, Error, Information, Shield }
    public enum RibbonItemSize { Standard, Large }
    public enum PanelTitleBarDock { Left, Top, Right, Bottom }
    public enum QuickAccessToolBarLocation { AboveRibbon, BelowRibbon }
    public interface ICommandTarget
    {
        ICommand CommandHandlerInternal { get; }
        void OnPreviewExecute(object param);
    }
    public interface IPersistentObjectSource
    {
        object GetObjectFromCookie(string cookie);
        string GetCookieForObject(object obj);
    }

    public enum RibbonHostEventTargets { All, Visited, Active, Visible }

    public class HostEventArgs : EventArgs
    {
        public RibbonHostEventTargets Target { get; set; }
        public bool StopIfHandled { get; set; }
        public bool Handled { get; set; }
    }

    public class RibbonContextMenuEventArgs : EventArgs
    {
        public RibbonContextMenuEventArgs(ContextMenu contextMenu, RibbonContextMenuTarget target, RibbonTab tab, RibbonPanel panel, RibbonItem item)
        {
            ContextMenu = contextMenu; Target = target; Tab = tab; Panel = panel; Item = item;
        }

        public ContextMenu ContextMenu { get; }
        public RibbonContextMenuTarget Target { get; }
        public RibbonTab Tab { get; }
        public RibbonPanel Panel { get; }
        public RibbonItem Item { get; }
    }

    /// The host program's services the ribbon asks for (system variables and theme).
    public interface IRibbonHostService
    {
        object GetSystemVariable(string name);
        void SetSystemVariable(string name, object value);
        bool IsCurRibbonThemeDark();
    }

    public class RibbonItemEventArgs : EventArgs
    {
        public RibbonItemEventArgs(RibbonItem item, RibbonPanel panel, RibbonTab tab) { Item = item; Panel = panel; Tab = tab; }
        public RibbonItem Item { get; }
        public RibbonPanel Panel { get; }
        public RibbonTab Tab { get; }
    }
    public class ValidateItemEventArgs : EventArgs
    {
        public ValidateItemEventArgs(object item) { Item = item; }
        public object Item { get; }
        public Exception Error { get; set; }
        public bool IsValid { get { return Error == null; } }
        public void ThrowException() { if (Error != null) { throw Error; } }
    }

    /// Raises CanInsertItem, CanSetItem, CanRemoveItem and CanClearItems before each change; a handler refuses it by throwing.
    public class ValidatingCollection<T> : ObservableCollection<T> where T : class
    {
        public event EventHandler<ValidateItemEventArgs> CanInsertItem;
        public event EventHandler<ValidateItemEventArgs> CanSetItem;
        public event EventHandler<ValidateItemEventArgs> CanRemoveItem;
        public event EventHandler<ValidateItemEventArgs> CanClearItems;

        public T Find(string id)
        {
            foreach (T item in this) { if (string.CompareOrdinal(IdOf(item), id) == 0) { return item; } }
            return null;
        }

        protected virtual string IdOf(T item) { return null; }

        private void Validate(EventHandler<ValidateItemEventArgs> handler, object item)
        {
            ValidateItemEventArgs e = new ValidateItemEventArgs(item);
            if (item == null) { e.Error = new ArgumentNullException("item"); }
            handler?.Invoke(this, e);
            e.ThrowException();
        }

        protected override void InsertItem(int index, T item) { Validate(CanInsertItem, item); base.InsertItem(index, item); }
        protected override void SetItem(int index, T item) { Validate(CanSetItem, item); base.SetItem(index, item); }
        protected override void RemoveItem(int index) { Validate(CanRemoveItem, this[index]); base.RemoveItem(index); }
        protected override void ClearItems() { Validate(CanClearItems, this); base.ClearItems(); }
    }
    /// The framework's shared state; the host program sets HostService, CommandHandler and ApplicationWindow.
    public static class ComponentManager
    {
        private static readonly ComponentSettings mSettings = CreateSettings();
        private static RibbonControl mRibbon;
        private static bool mbAreKeyTipsActive;

        private static ComponentSettings CreateSettings()
        {
            ComponentSettings settings = new ComponentSettings();
            settings.PropertyChanged += (s, e) => PropertyChanged?.Invoke(null, e);
            return settings;
        }

        public static event EventHandler<PropertyChangedEventArgs> PropertyChanged;
        public static event EventHandler<RibbonItemEventArgs> ItemAddedToQuickAccessToolBar;
        public static event EventHandler PreviewExecute;

        public static Theme CurrentTheme { get { return mSettings.CurrentTheme; } set { mSettings.CurrentTheme = value; } }
        public static QuickAccessToolBarLocation QuickAccessToolBarLocation { get { return mSettings.QuickAccessToolBarLocation; } set { mSettings.QuickAccessToolBarLocation = value; } }
        public static EvnoTec.Windows.ToolBars.QuickAccessToolBarSource QuickAccessToolBar => mSettings.QuickAccessToolBarTray.Source;
        public static EvnoTec.Internal.InfoCenter.InfoToolbar InfoCenterToolBar { get; set; }

        public static RibbonControl Ribbon
        {
            get { return mRibbon; }
            set { if (mRibbon != value) { mRibbon = value; PropertyChanged?.Invoke(null, new PropertyChangedEventArgs("Ribbon")); } }
        }

        public static bool AreKeyTipsActive
        {
            get { return mbAreKeyTipsActive; }
            set { if (mbAreKeyTipsActive != value) { mbAreKeyTipsActive = value; PropertyChanged?.Invoke(null, new PropertyChangedEventArgs("AreKeyTipsActive")); } }
        }

        public static IRibbonHostService HostService { get; set; }
        public static ICommand CommandHandler { get; set; }
        public static IntPtr ApplicationWindow { get; set; }
        public static bool ForceAutomationIdAsAutomationName { get; set; }
        public static bool IsAutoCADOrAutoCADVerticals { get; set; }
        public static System.Windows.Media.ImageSource MissingImage { get; set; }
        public static System.Windows.Media.ImageSource MissingLargeImage { get; set; }

        /// The framework's resources; "DEFAULTRIBBONFONT" keeps the inherited font.
        public static ResourceDictionary Resources { get; } = new ResourceDictionary { { "DefaultFontFamily", "DEFAULTRIBBONFONT" } };

        /// No cookie of its own: each object then builds its cookie from its ids.
        public static string GenerateCookie(object obj) { return null; }
        public static string GetCookieForObject(object obj) { return Ribbon?.GetCookieForObject(obj); }
        public static object GetObjectFromCookie(string cookie) { return Ribbon?.GetObjectFromCookie(cookie); }
        public static void OnPreviewExecute(object param) { PreviewExecute?.Invoke(param, EventArgs.Empty); }

        internal static void FireItemAddedToQuickAccessToolBar(RibbonItemHost host, RibbonItem item, RibbonPanel panel, RibbonTab tab)
        {
            ItemAddedToQuickAccessToolBar?.Invoke(host, new RibbonItemEventArgs(item, panel, tab));
        }
    }
}

namespace EvnoTec.Windows.Common
{
    using System.Windows.Media;

    /// The host's string library; an id it does not hold reads as the id itself.
    public sealed class LocalizeRibbonText
    {
        public static LocalizeRibbonText Instance { get; } = new LocalizeRibbonText();
        public string this[string id] => id;
    }

    /// The host's icon library; an icon it does not hold reads as null.
    public sealed class LoadRibbonIcon
    {
        public static LoadRibbonIcon Instance { get; } = new LoadRibbonIcon();
        public ImageSource this[string id] => null;
    }
}

namespace EvnoTec.Windows.ToolBars
{
    using EvnoTec.Windows;
    public class ToolBarSourceCollection : ValidatingCollection<ToolBarSource>
    {
        protected override string IdOf(ToolBarSource item) { return item.Id; }
    }

    public class ToolBarSource : PanelDataMgd, INotifyPropertyChanged
    {
        public ToolBarSource()
        {
            Items.CanInsertItem += (s, e) => OnCanInsertItem(s, e);
            Items.CanSetItem += (s, e) => OnCanSetItem(s, e);
            Items.CanRemoveItem += (s, e) => OnCanRemoveItem(s, e);
            Items.CanClearItems += (s, e) => OnCanClearItems(s, e);
        }

        public string Id { get { return Str["Toolbar_msId"]; } set { Str["Toolbar_msId"] = value; NotifyPropertyChanged("Id"); } }
        public ValidatingRibbonItemCollection Items => ValueForValidatingRibbonItemCollection["Toolbar_mItems"];
        public RibbonItemCollection CustomizeCommands => ValueForRibbonItemCollection["Toolbar_mCustomizeCommands"];
        public virtual RibbonItemCollection CustomizeVisibilityItems => ValueForRibbonItemCollection["Toolbar_mCustomizeVisibilityItems"];
        public double Height { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public string CustomizeCaption { get; set; }
        public bool HasCustomizeCommand { get; set; } = true;
        public RibbonCommandItem CustomizeCommand { get; set; }
        public bool AreCustomizeVisibilityItemPositionsFixed { get; set; }
        public bool AreKeyTipsSupported { get; set; }
        public RibbonButton OverflowButton { get; } = new RibbonButton();
        public ToolBarTheme Theme { get; set; }
        public Thickness MarginThickness { get; set; }
        public Thickness BorderThickness { get; set; }

        /// The item whose context menu is open.
        internal RibbonItem MenuTargetRibbonItem { get; set; }

        internal void AddSeparatorByItemIndex(int index) { Items.Insert(index, new RibbonSeparator()); }

        public virtual ToolBarPopupPlacementMode OverflowPopupPlacement => ToolBarPopupPlacementMode.Bottom;
        public virtual ToolBarPopupPlacementMode CustomizeMenuPlacement => ToolBarPopupPlacementMode.Bottom;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        public virtual void CopyFrom(ToolBarSource toolBarSource)
        {
            Id = toolBarSource.Id;
            Items.Clear();
            foreach (RibbonItem item in toolBarSource.Items) { Items.Add(item); }
        }

        public virtual RibbonCommandItemCollection GetContextMenuContent(RibbonItem item) { return new RibbonCommandItemCollection(); }
        internal virtual void ApplyToolBarKeyTip(EvnoTec.Private.Windows.ToolBars.ToolBarControl toolBar, bool isOverflowPanel) { }
        internal virtual void ApplyState(XmlFiler xmlFiler, bool fromRibbonContext) { }
        internal virtual void CaptureState(XmlFiler xmlFiler) { }
        protected virtual void OnCanInsertItem(object sender, ValidateItemEventArgs e) { }
        protected virtual void OnCanSetItem(object sender, ValidateItemEventArgs e) { }
        protected virtual void OnCanRemoveItem(object sender, ValidateItemEventArgs e) { }
        protected virtual void OnCanClearItems(object sender, ValidateItemEventArgs e) { }
    }

    public class ToolBarTraySource : PanelDataMgd
    {
        public ToolBarTraySource(int sourceCount, int dockOrientation)
        {
            Items.CanInsertItem += (s, e) => OnCanInsertItem(s, e);
            Items.CanSetItem += (s, e) => OnCanSetItem(s, e);
        }

        public ToolBarSourceCollection Items { get; } = new ToolBarSourceCollection();
        public ToolBarTheme Theme { get; set; }
        protected virtual void OnCanInsertItem(object sender, ValidateItemEventArgs e) { }
        protected virtual void OnCanSetItem(object sender, ValidateItemEventArgs e) { }
    }
    public class ToolBarCommandHandler : ICommand
    {
        public event EventHandler CanExecuteChanged { add { CommandManager.RequerySuggested += value; } remove { CommandManager.RequerySuggested -= value; } }
        public bool CanExecute(object parameter) { return OnCanExecute(parameter); }
        public void Execute(object parameter) { OnExecute(parameter); }
        protected virtual bool OnCanExecute(object parameter) { return true; }
        protected virtual void OnExecute(object parameter) { ComponentManager.CommandHandler?.Execute(parameter); }
    }
    public class ToolBarCustomizeButton : RibbonButton { }
    public class ToolBarCustomizeMenu
    {
        public const string CustomizeCommandId = "ID_ToolBarCustomizeCommand";
    }
    public class ValidatingRibbonItemCollection : RibbonItemCollection { }
    [Flags] public enum QuickAccessStandardCommands { None = 0, New = 1, Open = 2, Save = 4, Undo = 8, Redo = 16, All = New | Open | Save | Undo | Redo }
    internal enum QuickAccessToolBarBorders { NoBorder, QATBorderAero }
}
