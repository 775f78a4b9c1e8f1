using System;
using System.Windows;

namespace ZwRibbonBase
{
    /// <summary>
    /// A ribbon command: what an element shows of it and the command text it runs.
    /// </summary>
    public class ZwCommand : ICommand
    {
        private bool m_bResourceLoaded;

        /// <summary>
        /// Runs CommandText in the CAD program; a command without text does nothing.
        /// </summary>
        public void Execute()
        {
            if (!string.IsNullOrEmpty(CommandText))
                ExecuteCmd.ExecuteCommand(CommandText);
        }

        public string CommandText { get; set; }
        public string CommandName { get; set; }
        public string SmallCommandImage { get; set; }
        public string LargeCommandImage { get; set; }
        public string HelpString { get; set; }
        public object CommandParameter { get; set; }
        public string CommandID { get; set; }

        /// <summary>
        /// Uri of the resource dictionary that holds the command's local resources.
        /// </summary>
        public string ResourceToken { get; set; }

        public IWPFToolTip Tooltip { get; set; }

        public bool IsResourceLoded
        {
            get { return m_bResourceLoaded; }
        }

        /// <summary>
        /// Merges the dictionary at ResourceToken into the application's resources, once.
        /// </summary>
        public bool Load()
        {
            if (!m_bResourceLoaded && !string.IsNullOrEmpty(ResourceToken) && Application.Current != null)
            {
                ResourceDictionary dict = new ResourceDictionary();
                dict.Source = new Uri(ResourceToken, UriKind.RelativeOrAbsolute);
                Application.Current.Resources.MergedDictionaries.Add(dict);
                m_bResourceLoaded = true;
            }
            return m_bResourceLoaded;
        }
    }
}
