/*
 * Base for view models that raises each property change on the instance PropertyChanged event and
 * also on a static ToolBoxPropertyChanged event, except for SelectedPanel.
 */
using System.ComponentModel;

namespace EvnoTec.Windows
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public void NotifyPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propName));
            }
            // The static event fires for changes on every ViewModelBase instance, so one
            // subscriber sees all of them.
            if (ToolBoxPropertyChanged != null && !propName.Equals("SelectedPanel"))
            {
                ToolBoxPropertyChanged.Invoke(this, new PropertyChangedEventArgs(propName));
            }
        }
        public static event PropertyChangedEventHandler ToolBoxPropertyChanged;
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
