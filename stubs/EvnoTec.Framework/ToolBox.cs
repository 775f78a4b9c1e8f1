// Stand-in for the host ribbon framework's tool-box settings view model: the alias rows the host fills, and the alias checks the window runs.
using System;
using System.Collections.ObjectModel;

namespace EvnoTec.Windows
{
    public class ToolBoxSettingsViewModel : ViewModelBase
    {
        public static ToolBoxSettingsViewModel Instance { get; } = new ToolBoxSettingsViewModel();

        public ObservableCollection<ToolBoxSettingsCommandViewModel> Commands { get; } = new ObservableCollection<ToolBoxSettingsCommandViewModel>();

        /// <summary>
        /// The name of the row of another macro that already holds the alias (compared ignoring
        /// case), or null when none does.
        /// </summary>
        public string IsMarcoAliaExisted(string alias, string macroElementId)
        {
            if (string.IsNullOrEmpty(alias))
            {
                return null;
            }
            foreach (ToolBoxSettingsCommandViewModel command in Commands)
            {
                if (command.MacroElementID != macroElementId && string.Equals(command.QuickCommand, alias, StringComparison.OrdinalIgnoreCase))
                {
                    return command.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Nonzero when the alias clashes with a command name of the host program. Those names are
        /// the host's and are not known here, so no clash is found.
        /// </summary>
        public int IsMacroAliasNameDuplicate(string alias)
        {
            return 0;
        }

        /// <summary>The host program's help is not here.</summary>
        public void Help()
        {
        }
    }
}
