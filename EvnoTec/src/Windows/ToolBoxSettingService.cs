/*
 * Exposes a lazily created shared instance that remembers the settings window registered through
 * Init, so that CloseWindow can close that window later from elsewhere.
 */
using System;

namespace EvnoTec.Windows
{
    public class ToolBoxSettingService
    {
        public static ToolBoxSettingService Instance
        {
            get { return _instance.Value; }
        }

        public void Init(ToolBoxSettingWindow toolBoxSettingWindow)
        {
            window = toolBoxSettingWindow;
        }

        public void CloseWindow()
        {
            if (window != null)
            {
                window.Close();
                // Clearing DataContext after closing detaches the view model. Nulling the field
                // makes any later CloseWindow call do nothing.
                window.DataContext = null;
                window = null;
            }
        }

        private static Lazy<ToolBoxSettingService> _instance = new Lazy<ToolBoxSettingService>(()
           => { return new ToolBoxSettingService(); });

        private ToolBoxSettingWindow window;
    }
}
