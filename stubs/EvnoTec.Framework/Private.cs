// Stand-in for the host ribbon framework's private controls and helpers (EvnoTec.Private.*): called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Xml;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    public class RibbonObservableCollection<T> : ObservableCollection<T> { }

    /// A reset notice that also carries the items the reset removed.
    public class RibbonNotifyCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        public RibbonNotifyCollectionChangedEventArgs(IList resetItems) : base(NotifyCollectionChangedAction.Reset) { ResetItems = resetItems; }
        public IList ResetItems { get; }
    }

    public enum RibbonTabBarDock { Top, Bottom, Left, Right }
    public enum DocumentGroupBy { Date, Type, Platform }
    public enum DragDropResult { DropCanceled, DropMoved }

    public class DocumentItem
    {
        public string FullName { get; set; }
        public DateTime LastAccessTime { get; set; }
        public string Platform { get; set; }
    }

    public class RibbonTabList : ListBox
    {
        public RibbonControl RibbonControl { get; set; }
    }

    public class PanelSetListView : ListBox { }

    public class PanelListView : StackPanel
    {
        /// The child nearest to a screen point.
        internal DependencyObject FindClosestElement(Point screenPoint)
        {
            UIElement closest = null;
            double best = double.MaxValue;
            foreach (UIElement child in Children)
            {
                Point center = child.PointToScreen(new Point(child.RenderSize.Width / 2, child.RenderSize.Height / 2));
                double distance = (center - screenPoint).LengthSquared;
                if (distance < best) { best = distance; closest = child; }
            }
            return closest;
        }
    }

    public class PanelView : Control { }
    public class PanelTitleBar : Control { }
    public class RadioButtonGroupPanel : StackPanel { }
    public class RibbonRadioButtonGroupControl : Control { }
    public class RibbonItemControl : ContentControl { }
    public class ListItemButton : Button { }
    public class ListItemCheckBox : CheckBox { }
    public class GalleryControlListBox : ListBox { }
    public class EmptyBanner : Control { }

    public class PanelListScrollViewer : ScrollViewer
    {
        internal bool IsMeasured { get; private set; }

        protected override Size MeasureOverride(Size constraint)
        {
            IsMeasured = true;
            return base.MeasureOverride(constraint);
        }
    }

    public class RibbonBasicPopup : Popup
    {
        public RibbonBasicPopup()
        {
            Loaded += (s, e) => OnLoaded();
            Unloaded += (s, e) => OnUnloaded();
        }

        /// The root visual of the popup's window.
        protected Visual PopupRoot => Child == null ? null : PresentationSource.FromVisual(Child)?.RootVisual;

        protected virtual void OnLoaded() { }
        protected virtual void OnUnloaded() { }
    }

    public class KeyboardActivatableButton : Button { }

    public class TextBoxWithImage : TextBox
    {
        protected virtual bool UpdateSourceValue()
        {
            BindingExpression binding = GetBindingExpression(TextProperty);
            if (binding == null) { return false; }
            binding.UpdateSource();
            return true;
        }
    }

    public interface IKeyTipPlacementTarget
    {
        Rect AdjustKeyTipLocation(PanelTitleBarDock dock, Rect keyTipRect);
        Transform GetTransform(PanelTitleBarDock dock);
    }

    public interface IContentResolver
    {
        object ResolvedContent { get; }
    }

    public class KeyTipManager
    {
        public Popup ApplicationButtonKeyTipPopup { get; } = new Popup();
    }

    public static class KeyTipAdorner
    {
        public static DropShadowEffect KeyTipShadowEffect { get; } = new DropShadowEffect();
    }

    public class BeginDragEventArgs : RoutedEventArgs
    {
        public BeginDragEventArgs(RoutedEvent routedEvent, object source, Point dragOrigin) : base(routedEvent, source) { DragOrigin = dragOrigin; }
        public Point DragOrigin { get; }
    }

    public static class InternalCommands
    {
        /// The framework's routed item commands are not here: items run their CommandHandler.
        public static void RegisterGenericCommandTarget(Type type) { }
    }

    public static class UriResolver
    {
        /// No resource dictionaries are cached by URI here.
        public static void ClearUriToResourceDictionaryMap() { }
    }

    /// A native window a ribbon item hosts; the host program builds it.
    public abstract class RibbonHwnd
    {
        public abstract HandleRef BuildWindowCore(HandleRef hwndParent);
        public abstract void DestroyWindowCore(HandleRef hwnd);
    }

    /// Drag and drop of ribbon panels between tabs and floating frames.
    internal static class DragDropManager
    {
        internal sealed class DragDropState
        {
            public bool IsDragging { get; set; }
            public DragDropResult DropResult { get; set; }
            public DragDropEffects DropEffect { get; set; }
        }

        private static readonly List<RibbonPanel> mIndicators = new List<RibbonPanel>();

        internal const string DragFormatPanel = "EvnoTec.RibbonPanels";
        internal static DragDropState PanelDragDropState { get; } = new DragDropState();
        internal static bool HasIndicatorPanels => mIndicators.Count > 0;

        internal static void DoDragDrop(RibbonPanelDraggableCollection source, RibbonPanelControl panelControl, Point dragOrigin)
        {
            RibbonPanelCollection panels = new RibbonPanelCollection { panelControl.Panel };
            PanelDragDropState.IsDragging = true;
            PanelDragDropState.DropResult = DragDropResult.DropCanceled;
            try
            {
                DragDrop.DoDragDrop(panelControl, new DataObject(DragFormatPanel, panels), DragDropEffects.Move);
            }
            finally
            {
                RemoveIndicatorPanels();
                PanelDragDropState.IsDragging = false;
            }
        }

        /// Shows where the dragged panels would land: one indicator panel before or after destPanel, or at the end.
        internal static void AddIndicatorPanels(RibbonPanelDraggableCollection target, RibbonPanelCollection dragged, RibbonPanel destPanel, bool insertBefore)
        {
            if (target == null) { return; }
            RemoveIndicatorPanels();
            RibbonPanel indicator = new RibbonPanel { Source = dragged[0].Source, IsDropIndicator = true };
            int index = destPanel == null ? -1 : target.IndexOf(destPanel);
            target.Insert(index < 0 ? target.Count : (insertBefore ? index : index + 1), indicator);
            mIndicators.Add(indicator);
        }

        internal static void RemoveIndicatorPanels()
        {
            foreach (RibbonPanel indicator in mIndicators)
            {
                indicator.ParentCollection?.Remove(indicator);
            }
            mIndicators.Clear();
        }

        /// Puts the dragged panels where the indicators stand; a panel dropped into a floating frame floats.
        internal static void AddDroppedPanels(RibbonPanelCollection dragged)
        {
            RibbonPanel indicator = mIndicators.Count > 0 ? mIndicators[0] : null;
            RibbonPanelDraggableCollection target = indicator?.ParentCollection as RibbonPanelDraggableCollection;
            if (target == null) { return; }
            foreach (RibbonPanel panel in dragged)
            {
                if (panel.ParentCollection != null && panel.ParentCollection != target) { panel.ParentCollection.Remove(panel); }
                int old = target.IndexOf(panel);
                if (old >= 0) { target.RemoveAt(old); }
                target.Insert(target.IndexOf(indicator), panel);
                panel.IsFloating = target.FloatingFrame != null;
            }
            RemoveIndicatorPanels();
        }
    }

    /// An XML document of saved ribbon state, walked through a current node.
    internal class XmlFiler
    {
        private const string CookieAttribute = "Cookie";
        private readonly XmlDocument mDocument = new XmlDocument();
        private readonly Stack<XmlNode> mStack = new Stack<XmlNode>();

        internal XmlFiler() { CurrentNode = mDocument; }

        internal XmlNode CurrentNode { get; private set; }
        internal string CurrentNodeCookie => (CurrentNode as XmlElement)?.GetAttribute(CookieAttribute);

        internal void Load(string xml) { mDocument.LoadXml(xml); MoveToRoot(); }
        internal string Save() { return mDocument.OuterXml; }
        internal void MoveToRoot() { CurrentNode = mDocument; }
        internal void PushCurrentNode() { mStack.Push(CurrentNode); }
        internal void PopCurrentNode() { if (mStack.Count > 0) { CurrentNode = mStack.Pop(); } }

        private XmlElement FindChild(string name, string cookie)
        {
            foreach (XmlNode child in CurrentNode.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element != null && element.Name == name && (cookie == null || element.GetAttribute(CookieAttribute) == cookie)) { return element; }
            }
            return null;
        }

        /// Moves to the child of that name (and cookie, if given); stays put when there is none.
        internal bool MoveToNode(string name, string cookie = null)
        {
            XmlElement element = FindChild(name, cookie);
            if (element == null) { return false; }
            CurrentNode = element;
            return true;
        }

        /// Moves to the child of that name and cookie, adding it when there is none.
        internal void CreateNode(string name, string cookie = null)
        {
            XmlElement element = FindChild(name, cookie);
            if (element == null)
            {
                element = mDocument.CreateElement(name);
                if (cookie != null) { element.SetAttribute(CookieAttribute, cookie); }
                CurrentNode.AppendChild(element);
            }
            CurrentNode = element;
        }

        internal bool MoveToFirstChild()
        {
            XmlNode child = CurrentNode.FirstChild;
            while (child != null && !(child is XmlElement)) { child = child.NextSibling; }
            if (child == null) { return false; }
            CurrentNode = child;
            return true;
        }

        internal bool MoveToNextSibling()
        {
            XmlNode sibling = CurrentNode.NextSibling;
            while (sibling != null && !(sibling is XmlElement)) { sibling = sibling.NextSibling; }
            if (sibling == null) { return false; }
            CurrentNode = sibling;
            return true;
        }

        /// Puts the nodes, siblings under one parent, in the given order.
        internal void SetNodeOrder(Collection<XmlNode> nodes)
        {
            foreach (XmlNode node in nodes)
            {
                XmlNode parent = node.ParentNode;
                parent.RemoveChild(node);
                parent.AppendChild(node);
            }
        }

        private string Read(string name) { return (CurrentNode as XmlElement)?.GetAttribute(name) is string value && value.Length > 0 ? value : null; }
        private void Write(string name, string value) { (CurrentNode as XmlElement)?.SetAttribute(name, value); }

        internal void WriteBoolean(string name, bool value) { Write(name, XmlConvert.ToString(value)); }
        internal void WriteInt(string name, int value) { Write(name, XmlConvert.ToString(value)); }
        internal void WriteEnum(string name, Type enumType, object value) { Write(name, Enum.GetName(enumType, value)); }

        internal bool ReadBoolean(string name, ref bool value)
        {
            string text = Read(name);
            if (text == null) { return false; }
            value = XmlConvert.ToBoolean(text);
            return true;
        }

        internal bool ReadInt(string name, ref int value)
        {
            string text = Read(name);
            if (text == null) { return false; }
            value = XmlConvert.ToInt32(text);
            return true;
        }

        internal bool ReadEnum(string name, Type enumType, ref object value)
        {
            string text = Read(name);
            if (text == null || !Enum.IsDefined(enumType, text)) { return false; }
            value = Enum.Parse(enumType, text);
            return true;
        }
    }

    /// Helpers of the ribbon: visual tree walks, resources, cookies, cursor and images.
    internal static class RibbonUtil
    {
        internal const string CookieSeparator = "|";

        internal static string FormatCookie(string kind, string id, string title, string name)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}={1}&{2}&{3}", kind, id, title, name);
        }

        internal static void UnreferencedParameter(object o) { }

        internal static object GetGenericResourceStrict(object key)
        {
            return ComponentManager.Resources.Contains(key) ? ComponentManager.Resources[key] : Application.Current?.TryFindResource(key);
        }

        internal static Visual GetAncestor(DependencyObject element, Type type)
        {
            return GetAncestor(element, new[] { type });
        }

        internal static Visual GetAncestor(DependencyObject element, IEnumerable<Type> types)
        {
            for (DependencyObject current = element; current != null; current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current))
            {
                foreach (Type type in types)
                {
                    if (type.IsInstanceOfType(current)) { return current as Visual; }
                }
            }
            return null;
        }

        internal static T FindAncestor<T>(DependencyObject element, string name) where T : FrameworkElement
        {
            for (DependencyObject current = element; current != null; current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current))
            {
                if (current is T found && found.Name == name) { return found; }
            }
            return null;
        }

        internal static DependencyObject GetDescendantByType(DependencyObject element, Type type)
        {
            if (element == null) { return null; }
            if (type.IsInstanceOfType(element)) { return element; }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject found = GetDescendantByType(VisualTreeHelper.GetChild(element, i), type);
                if (found != null) { return found; }
            }
            return null;
        }

        internal static void GetElementsOfType(DependencyObject element, Type type, Collection<FrameworkElement> result)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (type.IsInstanceOfType(child) && child is FrameworkElement fe) { result.Add(fe); }
                GetElementsOfType(child, type, result);
            }
        }

        internal static FrameworkElement GetTemplatedChildByName(Control control, string name)
        {
            return control?.Template?.FindName(name, control) as FrameworkElement;
        }

        internal static void ReorderItems<T>(IList<T> items, IList<T> order)
        {
            // The items named in order keep the slots they held, filled in that order.
            List<int> slots = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                if (order.Contains(items[i])) { slots.Add(i); }
            }
            int next = 0;
            foreach (T item in order)
            {
                if (next < slots.Count && items.Contains(item)) { items[slots[next++]] = item; }
            }
        }

        internal static bool IsControlKeyPressed => (Keyboard.Modifiers & ModifierKeys.Control) != 0;

        internal static Point GetCursorPosition()
        {
            NativeMethods.POINT point;
            NativeMethods.GetCursorPos(out point);
            return new Point(point.X, point.Y);
        }

        internal static bool Contains(FrameworkElement element, Point screenPoint, double insetX = 0, double insetY = 0)
        {
            if (PresentationSource.FromVisual(element) == null) { return false; }
            Point point = element.PointFromScreen(screenPoint);
            return point.X >= -insetX && point.Y >= -insetY && point.X <= element.ActualWidth + insetX && point.Y <= element.ActualHeight + insetY;
        }

        internal static int Loword(int value) { return value & 0xFFFF; }

        internal static void ActivateButton(ButtonBase button)
        {
            AutomationPeer peer = UIElementAutomationPeer.CreatePeerForElement(button);
            if (peer?.GetPattern(PatternInterface.Toggle) is IToggleProvider toggle) { toggle.Toggle(); }
            else { (peer?.GetPattern(PatternInterface.Invoke) as IInvokeProvider)?.Invoke(); }
        }

        internal static Rect AdjustKeyTipLocationForButtonInTabBar(PanelTitleBarDock dock, Rect keyTipRect, FrameworkElement button) { return keyTipRect; }
        internal static Transform GetTransformForButtonInTabBar(PanelTitleBarDock dock, FrameworkElement button) { return null; }

        internal static ReadOnlyCollection<BitmapFrame> LoadImage(Uri uri)
        {
            BitmapDecoder decoder = BitmapDecoder.Create(uri, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            return decoder.Frames;
        }

        internal static object GetTimeGroup(DateTime time) { return time.Date; }
        internal static object GetFileTypeGroup(string extension) { return extension.ToUpperInvariant(); }
    }
}

namespace EvnoTec.Private.Windows.ToolBars
{
    using EvnoTec.Windows.ToolBars;

    public class ToolBarControl : Control
    {
        public RibbonItemCollection OverflowItems { get; } = new RibbonItemCollection();
    }

    public class ToolBarTrayControl : Control
    {
        public ToolBarTraySource Source
        {
            get { return DataContext as ToolBarTraySource; }
            set { DataContext = value; }
        }
    }

    public class ToolBarHwndSource : HwndSource
    {
        public ToolBarHwndSource(HwndSourceParameters parameters) : base(parameters) { }
    }
}
