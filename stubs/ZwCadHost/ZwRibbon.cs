// Stand-in for the CAD program's ribbon library (EvnoTec.Controls.ZwRibbon): thin subclasses of the framework's ribbon controls, with the members the ribbon code adds.
using System;
using System.Windows;

namespace EvnoTec.Controls.ZwRibbon
{
    public class Ribbon : System.Windows.Controls.Ribbon.Ribbon
    {
        /// <summary>
        /// How the ribbon is shown: "ribbon", "classic" or "both".
        /// </summary>
        public string ZwIsClassic { get; set; }
    }

    /// <summary>
    /// The application menu button of the ribbon.
    /// </summary>
    public class RibbonMenuButton : System.Windows.Controls.Ribbon.RibbonApplicationMenu
    {
    }

    public class RibbonTab : System.Windows.Controls.Ribbon.RibbonTab
    {
        /// <summary>
        /// Whether the user may switch to another tab while this one is shown.
        /// </summary>
        public bool IsTabSwitchingEnabled { get; set; } = true;
    }

    public class RibbonGroup : System.Windows.Controls.Ribbon.RibbonGroup
    {
    }

    public class RibbonContextualTabGroup : System.Windows.Controls.Ribbon.RibbonContextualTabGroup
    {
    }

    public class RibbonToolTip : System.Windows.Controls.Ribbon.RibbonToolTip
    {
        /// <summary>
        /// Fills the footer of an extended tooltip when it is about to be shown.
        /// </summary>
        public EventHandler LoadFooterInfoEventHandle { get; set; }
    }

    public class RibbonButton : System.Windows.Controls.Ribbon.RibbonButton
    {
        public RibbonButton()
        {
            ToolTipEvents.Attach(this, () => ToolTipOpenedEvent, () => ToolTipClosedEvent, () => ToolTipLoadFooterInfoEvent);
        }

        public EventHandler ToolTipOpenedEvent { get; set; }
        public EventHandler ToolTipClosedEvent { get; set; }
        public EventHandler ToolTipLoadFooterInfoEvent { get; set; }
    }

    public class RibbonToggleButton : System.Windows.Controls.Ribbon.RibbonToggleButton
    {
        public RibbonToggleButton()
        {
            ToolTipEvents.Attach(this, () => ToolTipOpenedEvent, () => ToolTipClosedEvent, () => ToolTipLoadFooterInfoEvent);
        }

        public EventHandler ToolTipOpenedEvent { get; set; }
        public EventHandler ToolTipClosedEvent { get; set; }
        public EventHandler ToolTipLoadFooterInfoEvent { get; set; }
    }

    public class RibbonSplitButton : System.Windows.Controls.Ribbon.RibbonSplitButton
    {
        public RibbonSplitButton()
        {
            ToolTipEvents.Attach(this, () => ToolTipOpenedEvent, () => ToolTipClosedEvent, () => ToolTipLoadFooterInfoEvent);
        }

        public EventHandler ToolTipOpenedEvent { get; set; }
        public EventHandler ToolTipClosedEvent { get; set; }
        public EventHandler ToolTipLoadFooterInfoEvent { get; set; }
    }

    public class RibbonMenuItem : System.Windows.Controls.Ribbon.RibbonMenuItem
    {
        public RibbonMenuItem()
        {
            ToolTipEvents.Attach(this, () => ToolTipOpenedEvent, () => ToolTipClosedEvent, () => ToolTipLoadFooterInfoEvent);
        }

        /// <summary>
        /// The small image a split button shows when this entry is chosen.
        /// </summary>
        public System.Windows.Media.ImageSource SmallImageSource { get; set; }
        public EventHandler ToolTipOpenedEvent { get; set; }
        public EventHandler ToolTipClosedEvent { get; set; }
        public EventHandler ToolTipLoadFooterInfoEvent { get; set; }
    }

    public class RibbonApplicationMenuItem : System.Windows.Controls.Ribbon.RibbonApplicationMenuItem
    {
        public RibbonApplicationMenuItem()
        {
            ToolTipEvents.Attach(this, () => ToolTipOpenedEvent, () => ToolTipClosedEvent, () => ToolTipLoadFooterInfoEvent);
        }

        public EventHandler ToolTipOpenedEvent { get; set; }
        public EventHandler ToolTipClosedEvent { get; set; }
        public EventHandler ToolTipLoadFooterInfoEvent { get; set; }
    }

    /// <summary>
    /// Calls a control's tooltip handlers: the opened handler as its tooltip opens, the closed
    /// handler as it closes. The footer handler goes to the control's RibbonToolTip.
    /// </summary>
    internal static class ToolTipEvents
    {
        public static void Attach(FrameworkElement element, Func<EventHandler> opened, Func<EventHandler> closed, Func<EventHandler> loadFooterInfo)
        {
            element.ToolTipOpening += (s, e) =>
            {
                if (opened() != null)
                    opened()(element, e);
                RibbonToolTip tip = element.ToolTip as RibbonToolTip;
                if (tip != null)
                    tip.LoadFooterInfoEventHandle = loadFooterInfo();
            };
            element.ToolTipClosing += (s, e) =>
            {
                if (closed() != null)
                    closed()(element, e);
            };
        }
    }
}
