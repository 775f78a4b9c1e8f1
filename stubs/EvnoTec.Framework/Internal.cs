// Stand-in for the host ribbon framework's internal types (EvnoTec.Internal.*): themes, enums, panel frames; called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EvnoTec.Windows;
using EvnoTec.Private.Windows;

namespace EvnoTec.Internal.Windows
{
    public enum HighlightMode { None, New, Updated }
    public enum RibbonAutoHideMode { None, HidePanel, HidePanelBar, CollapsePanels }
    public enum RibbonAutoHideRule { HideToTabs, HideToPanelTitles, HideToPanelButtons, CycleThroughAll }
    [Flags] public enum RibbonLockModes { None = 0, LockDockedPanels = 1, LockFloatingPanels = 2 }
    public enum RibbonDock { Top, Bottom, Left, Right, Floating }
    public enum RibbonDragDropOptions { AllowPanelDropInTab, DisallowPanelDropInTab }
    public enum RibbonContextMenuTarget { None, Tab, Panel, Item, PanelFrame }
    public enum GalleryDisplayMode { Window, ComboBox, LargeButton, StandardButton }

    public class RibbonHostWindowSizeEventArgs : EventArgs
    {
        public RibbonHostWindowSizeEventArgs(Size size) { Size = size; }
        public Size Size { get; }
    }

    public class DropDownOpenedEventArgs : EventArgs
    {
        public DropDownOpenedEventArgs(FrameworkElement itemControl) { ItemControl = itemControl; }
        public FrameworkElement ItemControl { get; }
    }

    /// The window that hosts the ribbon, handed in by the host program.
    public interface IRibbonControlHostWindow
    {
        event EventHandler Moved;
        event EventHandler<RibbonHostWindowSizeEventArgs> HostSizeChanged;
    }

    public interface IRibbonContentUid { }
    public interface IRibbonHighlightable { }

    public class TabTheme { }

    public static class TabThemes
    {
        public static TabTheme Green { get; } = new TabTheme();
        public static Dictionary<string, TabTheme> StandardThemes { get; } = new Dictionary<string, TabTheme> { { "Green", Green } };
        public static Dictionary<string, TabTheme> CustomThemes { get; } = new Dictionary<string, TabTheme>();
    }

    /// Converts a theme name into one of the custom or standard tab themes.
    public class TabThemeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string); }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            TabTheme theme;
            string name = value as string;
            if (name != null && (TabThemes.CustomThemes.TryGetValue(name, out theme) || TabThemes.StandardThemes.TryGetValue(name, out theme)))
            {
                return theme;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    public class RibbonTheme
    {
        public RibbonItemStyle ItemStyle { get; set; } = new RibbonItemStyle();
        public TabTheme MainTab { get; set; } = new TabTheme();
    }

    public class Theme
    {
        public RibbonTheme Ribbon { get; set; } = new RibbonTheme();
    }

    public static class Themes
    {
        public static Theme Dark { get; } = new Theme();
    }

    /// A floating panel window: a tray of panels.
    public class RibbonPanelFrame : Window
    {
        public const string kToggleCollapseId = "ID_PanelFrameToggleCollapse";
        public const string kToggleUncollapseId = "ID_PanelFrameToggleUncollapse";

        public RibbonPanelFrame()
        {
            Content = PanelTray;
            PanelTray.Panels.FloatingFrame = this;
            FrameButtons.Add(new RibbonCommandItem { Id = kToggleCollapseId });
            FrameButtons.Add(new RibbonCommandItem { Id = kToggleUncollapseId, IsVisible = false });
        }

        internal RibbonPanelTray PanelTray { get; } = new RibbonPanelTray();
        internal RibbonPanelDraggableCollection Panels => PanelTray.Panels;
        public RibbonItemCollection FrameButtons { get; } = new RibbonItemCollection();
        public RibbonTab Tab { get; set; }
        public int FloatingGroup { get; set; }
        public bool CollapsePanelsToButton { get; set; }
        public bool IsReturnToRibbonButtonVisible { get; set; }
        internal bool IsDragging { get; private set; }
        internal bool IsClosing { get; private set; }

        public Orientation Orientation
        {
            get { return PanelTray.Orientation; }
            set { PanelTray.Orientation = value; }
        }

        internal void DoDragDrop(Point origin)
        {
            IsDragging = true;
            try { DragMove(); }
            finally { IsDragging = false; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            IsClosing = !e.Cancel;
        }
    }

    public class ToolBoxPanelFrame : RibbonPanelFrame { }

    /// What the ribbon's own controls report to the framework: a picked item, an opened or closed
    /// drop-down, a hovered button. FromInternal and FromInternalModified mark changes they make.
    public static class RibbonControlManager
    {
        public static bool FromInternal { get; set; }
        public static bool FromInternalModified { get; set; }

        public static event EventHandler<RibbonItemEventArgs> ItemMouseEnter;
        public static event EventHandler<RibbonItemEventArgs> ItemMouseLeave;
        public static event EventHandler<RibbonItemEventArgs> ItemInitialized;

        public static void ItemInitialize(RibbonItem item)
        {
            if (item != null) { ItemInitialized?.Invoke(null, new RibbonItemEventArgs(item, null, null)); }
        }

        public static void SetCurrentInternal(RibbonList list, object oldCurrent, object newCurrent)
        {
            if (list != null && list.Current == oldCurrent) { list.Current = newCurrent; }
        }

        public static void SetCurrentInternal(object listButton, object current)
        {
            if (listButton is RibbonListButton button) { button.Current = current as RibbonItem; }
            else if (listButton is RibbonList list) { list.Current = current; }
        }

        public static void FireDropDownOpened(object item)
        {
            if (item is RibbonListButton button) { button.FireDropDownOpened(); }
            else if (item is RibbonList list) { list.FireDropDownOpened(new DropDownOpenedEventArgs(null)); }
        }

        public static void FireDropDownClosed(object item)
        {
            if (item is RibbonListButton button) { button.FireDropDownClosed(); }
            else if (item is RibbonList list) { list.FireDropDownClosed(); }
        }

        public static void RaiseMouseEnterEvent(RibbonItem item) { ItemMouseEnter?.Invoke(null, new RibbonItemEventArgs(item, null, null)); }
        public static void RaiseMouseLeaveEvent(RibbonItem item) { ItemMouseLeave?.Invoke(null, new RibbonItemEventArgs(item, null, null)); }
    }

    public class ToolboxControl : RibbonControl { }

    /// The framework's tooltip: shows a ribbon content source.
    internal class ToolTip : System.Windows.Controls.ToolTip
    {
        public object ContentSource
        {
            get { return Content; }
            set { Content = value; }
        }

        /// Wraps the text blocks of tooltip content.
        internal static void WrapText(DependencyObject content)
        {
            if (content == null) { return; }
            if (content is TextBlock textBlock) { textBlock.TextWrapping = TextWrapping.Wrap; }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(content); i++)
            {
                WrapText(VisualTreeHelper.GetChild(content, i));
            }
        }
    }
}

namespace EvnoTec.Internal.Windows.ToolBars
{
    public enum ToolBarPopupPlacementMode { Bottom, Top }

    public class ToolBarTheme { }

    public static class ToolBarThemes
    {
        public static ToolBarTheme DarkQuickAccessToolBar { get; } = new ToolBarTheme();
    }
}

namespace EvnoTec.Internal.InfoCenter
{
    public class InfoToolbar { }
}
