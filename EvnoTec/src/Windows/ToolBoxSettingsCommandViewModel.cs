/*
 * Row view model for one quick command in the tool box settings. Each settable display property
 * raises change notification through ViewModelBase, and the command text keeps a last confirmed
 * copy. UpdateQuickCommand stores the current text as that copy and RecoveryQuickCommand puts it
 * back, so the window can undo a rejected edit. The two check methods pass the current text, and
 * for the alias check also the macro element id, to the shared ToolBoxSettingsViewModel instance.
 */
using System;

namespace EvnoTec.Windows
{
    public class ToolBoxSettingsCommandViewModel : ViewModelBase
    {
        public string ElementID { get; set; }

        public string MacroElementID { get; set; }

        public string Name
        {
            get { return name; }

            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string NameToolTip
        {
            get { return nameToolTip; }
            set
            {
                nameToolTip = value;
                NotifyPropertyChanged("NameToolTip");
            }
        }

        public string QuickCommand
        {
            get { return quickCommand; }
            set 
            {
                quickCommand = value;
                NotifyPropertyChanged("QuickCommand");
            }
        }

        public bool CommandVisible
        {
            get { return commandVisible; }
            set 
            {
                commandVisible = value;
                NotifyPropertyChanged("CommandVisible");
            }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        public void RecoveryQuickCommand()
        {
            // Assigning through the property raises the QuickCommand notification, so bound views
            // show the restored text. Before any UpdateQuickCommand call, this restores an empty
            // string.
            QuickCommand = _lastConfirmedText;
        }

        public void UpdateQuickCommand()
        {
            _lastConfirmedText = QuickCommand;
        }

        public Int32 IsMacroAliasNameDuplicate()
        {
            return ToolBoxSettingsViewModel.Instance.IsMacroAliasNameDuplicate(quickCommand);
        }

        public string IsMarcoAliaExisted()
        {
            return ToolBoxSettingsViewModel.Instance.IsMarcoAliaExisted(quickCommand, MacroElementID);
        }

        private string _lastConfirmedText = string.Empty;
        private string name = string.Empty;
        private string nameToolTip = string.Empty;
        private string quickCommand = string.Empty;
        private bool commandVisible;
        private bool isEnabled = true;
    }
}
