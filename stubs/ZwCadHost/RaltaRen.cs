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
        private object m_Tag;

        public CuiObject()
        {
            Name = GetType().Name;
        }

        /// <summary>
        /// The element name of the object in the file; its class name unless the file says otherwise.
        /// </summary>
        public string Name { get; set; }
        public string UID { get; set; }
        public Database Database { get; set; }
        public bool IsEnabled { get; set; } = true;

        /// <summary>
        /// The ribbon framework object this object stands for, if any.
        /// </summary>
        public object getTag()
        {
            return m_Tag;
        }

        public void setTag(object tag)
        {
            m_Tag = tag;
        }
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
        public string CuixFilePathName { get; set; }
        public IDatabaseSet DatabaseSetContext { get; set; }
        public List<Workspace> Workspaces { get; } = new List<Workspace>();
        public CuiObjectContainer WorkspaceConfigs { get; set; }
        public QuickAccessToolbarRoot QuickAccessToolbarRoot { get; set; }

        /// <summary>
        /// The workspace named sName, ignoring case, or null.
        /// </summary>
        public Workspace GetWorkspace(string sName)
        {
            return Workspaces.Find(ws => string.Compare(ws.WorkspaceName.AbcText, sName, true) == 0);
        }

        /// <summary>
        /// The workspace the system variable WSCURRENT names.
        /// </summary>
        public Workspace GetCurrentWorkSpace()
        {
            return GetWorkspace(EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("WSCURRENT") as string);
        }

        /// <summary>
        /// The quick-access toolbar of the current workspace, looked up in its menu group.
        /// </summary>
        public QuickAccessToolbar GetCurrentQuickAccessToolbar()
        {
            Workspace ws = GetCurrentWorkSpace();
            if (ws == null || ws.WSQuickAccessToolbarRoot == null || ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference == null)
                return null;
            WSQuickAccessToolbarReference r = ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference;
            Database db = DatabaseSetContext == null ? this : DatabaseSetContext.getDatabaseByName(r.MenuGroup);
            if (db == null || db.QuickAccessToolbarRoot == null)
                return null;
            return db.QuickAccessToolbarRoot.QuickAccessToolbars.Find(qat => qat.UID == r.ToolbarId);
        }

        /// <summary>
        /// The panel source with that UID, or null.
        /// </summary>
        public RibbonPanelSource GetRibbonPanelSource(string sPanelId, object tag)
        {
            return RibbonRoot == null ? null : RibbonRoot.RibbonPanelSources.Find(p => p.UID == sPanelId);
        }

        /// <summary>
        /// An image of the file itself; the stand-in's files hold none.
        /// </summary>
        public System.Windows.Media.ImageSource getImageSouce(string sName, System.Drawing.Size size)
        {
            return null;
        }
    }

    public class MenuGroup : CuiObject
    {
        public CuiObjectContainer MacroGroups { get; } = new CuiObjectContainer();

        /// <summary>
        /// The macros of all macro groups whose command name contains s, ignoring case.
        /// </summary>
        public List<MenuMacro> Search(string s)
        {
            List<MenuMacro> ret = new List<MenuMacro>();
            foreach (CuiObject o in MacroGroups)
            {
                MacroGroup mg = o as MacroGroup;
                if (mg != null)
                    ret.AddRange(mg.MenuMacros.FindAll(mm => mm.Macro != null && mm.Macro.Command != null && mm.Macro.Command.NameText != null
                        && mm.Macro.Command.NameText.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0));
            }
            return ret;
        }
    }

    public class MenuMacro : CuiObject
    {
        public Macro Macro { get; set; }
    }

    public class Macro
    {
        public MacroCommand Command { get; set; }
        public LocalizedText MacroName { get; set; }
        public LocalizedText HelpString { get; set; }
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

    /// <summary>
    /// The ribbon of a file (its tab and panel sources, contextual tab rules) or of a workspace
    /// (its tab references).
    /// </summary>
    public class RibbonRoot : CuiObject
    {
        public RibbonTabSelectors RibbonTabSelectors { get; set; }
        public List<RibbonTabSource> RibbonTabSources { get; } = new List<RibbonTabSource>();
        public List<RibbonPanelSource> RibbonPanelSources { get; } = new List<RibbonPanelSource>();
        public List<WSRibbonTabSourceReference> WSRibbonTabSourceReferences { get; } = new List<WSRibbonTabSourceReference>();

        /// <summary>
        /// The tab source with that UID, or null.
        /// </summary>
        public RibbonTabSource GetTabSourceById(string sTabId, object tag)
        {
            return RibbonTabSources.Find(t => t.UID == sTabId);
        }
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

    /// <summary>
    /// A tab: its panel references, shown "Merged" or not.
    /// </summary>
    public class RibbonTabSource : ItemCuiObject
    {
        public string DisplayType { get; set; }
        public bool IsActive { get; set; }
        public bool IsPanelEnabled { get; set; } = true;
        public CuiObjectContainer RibbonPanelSourceReferences { get; } = new CuiObjectContainer();

        /// <summary>
        /// Among the references to sPanelId, the index (from zero) of the one with UID sUID; -1
        /// when there is none.
        /// </summary>
        public int FindPanelIdIndexFromZero(string sUID, string sPanelId)
        {
            int index = 0;
            foreach (CuiObject o in RibbonPanelSourceReferences)
            {
                RibbonPanelSourceReference r = o as RibbonPanelSourceReference;
                if (r == null || r.PanelId != sPanelId)
                    continue;
                if (r.UID == sUID)
                    return index;
                index++;
            }
            return -1;
        }
    }

    /// <summary>
    /// A button that runs a menu macro (MenuMacroID) or the command of its Id.
    /// </summary>
    public class RibbonCommandButton : RibbonButton
    {
        public RibbonCommandButton(Database db = null) : base(db)
        {
        }

        public string MenuMacroID { get; set; }
    }

    public class RibbonToggleButton : RibbonCommandButton
    {
        public RibbonToggleButton(Database db = null) : base(db)
        {
        }

        public bool CheckState { get; set; }
        public bool IsThreeState { get; set; }
    }

    public class RibbonSplitButton : RibbonListButton
    {
        public RibbonSplitButton(Database db = null) : base(db)
        {
        }

        public LocalizedText TooltipTitle { get; set; }
        public LocalizedText Description { get; set; }
    }
}
