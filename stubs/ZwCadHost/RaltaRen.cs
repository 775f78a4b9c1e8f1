// Stand-in for the CAD program's customisation data model (namespace RaltaRen): the customisation databases, their ribbon sources and menu macros.
using System;
using System.Collections.Generic;

namespace RaltaRen
{
    /// <summary>
    /// An object of a customisation file.
    /// </summary>
    public class CuiObject
    {
    }

    /// <summary>
    /// The loaded customisation databases, one per menu group.
    /// </summary>
    public interface IDatabaseSet
    {
        int Count { get; }
        Database FirstDatabase { get; }
        string[] getMenuGroupNames();
        Database getDatabaseByName(string sMenuGroupName);
    }

    /// <summary>
    /// Databases by menu group name, in the order they were added.
    /// </summary>
    public class DatabaseSet : IDatabaseSet
    {
        private readonly List<KeyValuePair<string, Database>> m_Databases = new List<KeyValuePair<string, Database>>();

        public void Add(string sMenuGroupName, Database db)
        {
            m_Databases.Add(new KeyValuePair<string, Database>(sMenuGroupName, db));
        }

        public int Count
        {
            get { return m_Databases.Count; }
        }

        public Database FirstDatabase
        {
            get { return m_Databases.Count > 0 ? m_Databases[0].Value : null; }
        }

        public string[] getMenuGroupNames()
        {
            return m_Databases.ConvertAll(kv => kv.Key).ToArray();
        }

        public Database getDatabaseByName(string sMenuGroupName)
        {
            foreach (KeyValuePair<string, Database> kv in m_Databases)
            {
                if (string.Compare(kv.Key, sMenuGroupName, true) == 0)
                    return kv.Value;
            }
            return null;
        }
    }

    /// <summary>
    /// One customisation file: its menu group (the macros) and its ribbon root.
    /// </summary>
    public class Database
    {
        public MenuGroup MenuGroup { get; set; }
        public RibbonRoot RibbonRoot { get; set; }
    }

    public class MenuGroup : CuiObject
    {
        public List<MenuMacro> MenuMacros { get; } = new List<MenuMacro>();

        /// <summary>
        /// The macros whose command name contains s, ignoring case.
        /// </summary>
        public List<MenuMacro> Search(string s)
        {
            return MenuMacros.FindAll(mm => mm.Macro != null && mm.Macro.Command != null && mm.Macro.Command.NameText != null
                && mm.Macro.Command.NameText.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    public class MenuMacro : CuiObject
    {
        public Macro Macro { get; set; }
    }

    public class Macro
    {
        public MacroCommand Command { get; set; }
        public MacroLargeImage LargeImage { get; set; }
        public MacroSmallImage SmallImage { get; set; }
    }

    public class MacroCommand
    {
        public string NameText { get; set; }
    }

    public class MacroLargeImage
    {
        public string LargeImageName { get; set; }
    }

    public class MacroSmallImage
    {
        public string SmallImageName { get; set; }
    }

    public class RibbonRoot : CuiObject
    {
        public RibbonTabSelectors RibbonTabSelectors { get; set; }
    }

    public class RibbonTabSelectors : CuiObject
    {
        public List<CuiObject> RibbonTabSelectorss { get; } = new List<CuiObject>();
    }

    /// <summary>
    /// Shows the contextual tab Tabs (a tab source UID) while Rule holds.
    /// </summary>
    public class RibbonTabSelector : CuiObject
    {
        public string Rule { get; set; }
        public string Tabs { get; set; }
    }

    public class RibbonTabSource : CuiObject
    {
        public string UID { get; set; }
    }

    public class RibbonCommandButton : CuiObject
    {
        public string Id { get; set; }
        public string MenuMacroID { get; set; }
    }

    public class RibbonToggleButton : CuiObject
    {
        public string Id { get; set; }
    }

    public class RibbonSplitButton : CuiObject
    {
        public string Id { get; set; }
    }
}
