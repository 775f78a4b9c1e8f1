using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Welmedor.PartBuilder.Main
{
    /// <summary>
    /// The dock panel's theme: DockPanelSuite 3 shows no content under its built-in theme. This
    /// keeps the built-in parts, holds the skin, captions each docked pane with its title and
    /// keeps the empty auto-hide strip from covering the docked windows.
    /// </summary>
    public class PlainTheme : ThemeBase
    {
        public PlainTheme(ThemeBase builtIn, DockPanelSkin skin)
        {
            Skin = skin;
            DockPanelExtender from = builtIn.Extender;
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = from.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = from.WindowSplitterControlFactory;
            Extender.DockWindowFactory = from.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = from.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = from.DockPaneStripFactory;
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.PaneIndicatorFactory = from.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = from.PanelIndicatorFactory;
        }

        private class Factory : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IDockPaneCaptionFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new HiddenStrip(panel);
            }

            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
            {
                return new Caption(pane);
            }
        }

        /// <summary>
        /// Is laid over the whole panel, behind the docked windows; where window regions are not
        /// honoured it would hide them, so it takes no room (it has no tabs to show).
        /// </summary>
        private class HiddenStrip : AutoHideStripBase
        {
            public HiddenStrip(DockPanel panel) : base(panel)
            {
            }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(x, y, 0, 0, specified);
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override int MeasureHeight()
            {
                return 0;
            }
        }

        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 6;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
