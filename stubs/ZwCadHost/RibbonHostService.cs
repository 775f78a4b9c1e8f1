// Stand-in for the CAD program's services to the ribbon framework (EvnoTec.Windows.IRibbonHostService): its system variables and colour theme.
using System;
using EvnoTec.Windows;

namespace EvnoTec.ZaldeLix.ApplicationServices
{
    /// <summary>
    /// The program's services that it hands the ribbon framework through ComponentManager.HostService:
    /// the system variables of Application, a value set kept in the type the variable holds (the
    /// framework writes MENUBAR as an int and reads it as a short), and a dark ribbon while
    /// COLORTHEME is dark (0, also when unset).
    /// </summary>
    public class RibbonHostService : IRibbonHostService
    {
        public object GetSystemVariable(string name)
        {
            return Application.GetSystemVariable(name);
        }

        public void SetSystemVariable(string name, object value)
        {
            object old = Application.GetSystemVariable(name);
            Application.SetSystemVariable(name, old == null ? value : Convert.ChangeType(value, old.GetType()));
        }

        public bool IsCurRibbonThemeDark()
        {
            return Convert.ToInt32(Application.GetSystemVariable("COLORTHEME")) == (int)RaltaRen.EnumColorThemes.Dark;
        }
    }
}
