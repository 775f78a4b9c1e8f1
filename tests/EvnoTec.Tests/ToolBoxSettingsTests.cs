using System.Collections.Generic;
using System.ComponentModel;
using EvnoTec.Windows;
using Xunit;

namespace EvnoTec.Tests
{
    // The tool-box settings window's alias rows, as its lost-focus check drives them: the WPF window
    // itself does not run under Mono.
    public class ToolBoxSettingsTests
    {
        private static ToolBoxSettingsCommandViewModel Row(string name, string macroId, string alias)
        {
            ToolBoxSettingsCommandViewModel row = new ToolBoxSettingsCommandViewModel { Name = name, MacroElementID = macroId, QuickCommand = alias };
            // UpdateQuickCommand makes the alias the confirmed one that RecoveryQuickCommand later
            // restores.
            row.UpdateQuickCommand();
            ToolBoxSettingsViewModel.Instance.Commands.Add(row);
            return row;
        }

        [Fact]
        public void AnAliasAnotherMacroHoldsIsFoundAndRolledBackToTheLastConfirmedOne()
        {
            // Instance is shared by every test, so rows from an earlier test are cleared first.
            ToolBoxSettingsViewModel.Instance.Commands.Clear();
            Row("LINE", "M_LINE", "L");
            ToolBoxSettingsCommandViewModel circle = Row("CIRCLE", "M_CIRCLE", "");

            circle.QuickCommand = "C";
            Assert.Null(circle.IsMarcoAliaExisted());
            Assert.Equal(0, circle.IsMacroAliasNameDuplicate());
            circle.UpdateQuickCommand();

            // Lower-case "l" still finds LINE's "L", so the alias lookup ignores case.
            circle.QuickCommand = "l";
            Assert.Equal("LINE", circle.IsMarcoAliaExisted());
            List<string> changed = new List<string>();
            circle.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            circle.RecoveryQuickCommand();
            Assert.Equal("C", circle.QuickCommand);
            // The rollback raises exactly one notification, for QuickCommand.
            Assert.Equal(new[] { "QuickCommand" }, changed);
        }

        [Fact]
        public void TheSharedToolBoxEventHearsEveryViewModelButSelectedPanel()
        {
            List<string> heard = new List<string>();
            PropertyChangedEventHandler handler = (s, e) => heard.Add(e.PropertyName);
            ViewModelBase.ToolBoxPropertyChanged += handler;
            try
            {
                ToolBoxSettingsCommandViewModel row = new ToolBoxSettingsCommandViewModel();
                // Setting the alias raises QuickCommand on the shared static event.
                row.QuickCommand = "A";
                // SelectedPanel is raised here but must not reach the shared event.
                row.NotifyPropertyChanged("SelectedPanel");
                ToolBoxSettingsViewModel.Instance.NotifyPropertyChanged("Commands");
            }
            finally
            {
                ViewModelBase.ToolBoxPropertyChanged -= handler;
            }
            Assert.Equal(new[] { "QuickCommand", "Commands" }, heard);
        }
    }
}
