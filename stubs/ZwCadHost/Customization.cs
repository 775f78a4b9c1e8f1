// Stand-in for the CAD program's customisation data model (namespace RaltaRen), the part the ribbon builder reads: workspaces, tab and panel sources, quick-access toolbars and their items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Media;

namespace RaltaRen
{
    /// <summary>
    /// How a workspace shows a tab or panel.
    /// </summary>
    public enum eRibbonTabDisplay
    {
        Panel,
        ContextNever,
    }

    /// <summary>
    /// What a split button keeps of its own instead of taking it from its current item (none: 0).
    /// </summary>
    public enum SynchronizeOption
    {
        StaticItem = 1,
        Text,
        Label,
        LargeImage,
        StaticText,
    }

    /// <summary>
    /// The colour themes of the CAD program (system variable COLORTHEME).
    /// </summary>
    public enum EnumColorThemes
    {
        Dark,
        Light,
    }

    /// <summary>
    /// Child objects of a customisation object, in order.
    /// </summary>
    public class CuiObjectContainer : CuiObject, IEnumerable<CuiObject>
    {
        private readonly List<CuiObject> m_Children = new List<CuiObject>();

        public int ChildCount
        {
            get { return m_Children.Count; }
        }

        public CuiObject this[int index]
        {
            get { return m_Children[index]; }
        }

        /// <summary>
        /// Inserts child at index; an index out of range (-1) appends it.
        /// </summary>
        public void Insert(CuiObject child, int index)
        {
            if (index < 0 || index > m_Children.Count)
                m_Children.Add(child);
            else
                m_Children.Insert(index, child);
        }

        public void Add(CuiObject child)
        {
            Insert(child, -1);
        }

        public bool Remove(CuiObject child)
        {
            return m_Children.Remove(child);
        }

        public IEnumerator<CuiObject> GetEnumerator()
        {
            return m_Children.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// An item that can be shown: its id, text, help string and images.
    /// </summary>
    public class ItemCuiObject : CuiObject
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string DescriptionEx { get; set; }
        public ImageSource ImageEx { get; set; }
        public ImageSource LargeImageEx { get; set; }
        public bool ShowImage { get; set; } = true;
        public bool ShowText { get; set; } = true;
        public bool IsVisible { get; set; } = true;
    }

    /// <summary>
    /// An item that runs a command.
    /// </summary>
    public class CommandItemCuiObject : ItemCuiObject
    {
        public System.Windows.Input.ICommand CommandHandler { get; set; }
        public object CommandParameter { get; set; }
    }

    public class RibbonButton : CommandItemCuiObject
    {
        public RibbonButton(Database db = null)
        {
            Database = db;
        }

        public string ButtonStyle { get; set; }
        public string Size { get; set; }
        public string Orientation { get; set; }
        public string GroupNameEx { get; set; }
        public string KeyTip { get; set; }
        public string TagEx { get; set; }
        public string NameEx { get; set; }
        public bool IsToolTipEnabled { get; set; } = true;
        public bool IsInitialized { get; set; }
        public bool IsCheckable { get; set; }
        public bool IsChecked { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// A button with a list of sub-items, one of them current.
    /// </summary>
    public class RibbonListButton : RibbonButton
    {
        public RibbonListButton(Database db = null) : base(db)
        {
        }

        public CuiObjectContainer RibboSplitButtonSubElements { get; set; } = new CuiObjectContainer();
        public object Current { get; set; }
        public string ListStyle { get; set; }
        public string Behavior { get; set; }
        public SynchronizeOption SynchronizeOption { get; set; }
        public bool IsSynchronizedWithCurrentItem { get; set; } = true;
    }

    public class RibbonControl : ItemCuiObject
    {
        public string MinWidth { get; set; }
    }

    public class RibbonGalleryControl : RibbonControl
    {
    }

    /// <summary>
    /// A list of items, one of them current.
    /// </summary>
    public class RibbonList : ItemCuiObject
    {
        public CuiObjectContainer Items { get; set; } = new CuiObjectContainer();
        public object Current { get; set; }
    }

    public class RibbonCombo : RibbonList
    {
    }

    public class RibbonSeparator : ItemCuiObject
    {
        public string SeparatorStyle { get; set; }
    }

    public class RibbonRow : ItemCuiObject
    {
        public CuiObjectContainer RibbonRowSubElements { get; set; } = new CuiObjectContainer();
    }

    public class RibbonRowPanel : ItemCuiObject
    {
        public CuiObjectContainer RibbonRows { get; set; } = new CuiObjectContainer();
    }

    public class RibbonFoldPanel : ItemCuiObject
    {
        public CuiObjectContainer RibboFoldPanelSubElements { get; set; } = new CuiObjectContainer();
    }

    /// <summary>
    /// The launcher in a panel's corner: the command it runs.
    /// </summary>
    public class DialogBoxLauncher : CuiObject
    {
        public string CommandID { get; set; }
        public string CommandType { get; set; }
    }

    /// <summary>
    /// A panel: its items, in order.
    /// </summary>
    public class RibbonPanelSource : ItemCuiObject
    {
        public CuiObjectContainer Children { get; set; } = new CuiObjectContainer();
        public object DialogLauncherExternal { get; set; }
    }

    /// <summary>
    /// A tab's reference to a panel source.
    /// </summary>
    public class RibbonPanelSourceReference : CuiObject
    {
        public string PanelId { get; set; }
    }

    /// <summary>
    /// A workspace's reference to a tab source of a menu group.
    /// </summary>
    public class WSRibbonTabSourceReference : CuiObject
    {
        public string MenuGroup { get; set; }
        public string TabId { get; set; }
        public eRibbonTabDisplay AttShow { get; set; }
        public List<WSRibbonPanelSourceReference> WSRibbonPanelSourceReferences { get; } = new List<WSRibbonPanelSourceReference>();

        /// <summary>
        /// The index-th (from zero) panel reference to sPanelId, or null.
        /// </summary>
        public WSRibbonPanelSourceReference getWSRPanelSourRefByPanelIdAndIndex(string sPanelId, int index)
        {
            foreach (WSRibbonPanelSourceReference r in WSRibbonPanelSourceReferences)
            {
                if (r != null && r.PanelId == sPanelId && index-- == 0)
                    return r;
            }
            return null;
        }
    }

    /// <summary>
    /// A workspace's reference to a panel; PanelId is "group.panel" for a panel of another menu group.
    /// </summary>
    public class WSRibbonPanelSourceReference : CuiObject
    {
        public string PanelId { get; set; }
        public eRibbonTabDisplay AttShow { get; set; }
    }

    public class WSQuickAccessToolbarRoot : CuiObject
    {
        public WSQuickAccessToolbarReference WSQuickAccessToolbarReference { get; set; }
    }

    /// <summary>
    /// The quick-access toolbar a workspace shows: a toolbar UID of a menu group.
    /// </summary>
    public class WSQuickAccessToolbarReference : CuiObject
    {
        public string MenuGroup { get; set; }
        public string ToolbarId { get; set; }
    }

    /// <summary>
    /// A workspace: its name, its tabs and its quick-access toolbar.
    /// </summary>
    public class Workspace : CuiObject
    {
        public LocalizedText WorkspaceName { get; set; } = new LocalizedText();
        public RibbonRoot RibbonRoot { get; set; } = new RibbonRoot();
        public WSQuickAccessToolbarRoot WSQuickAccessToolbarRoot { get; set; }
    }

    /// <summary>
    /// A text of the customisation file, in the current language.
    /// </summary>
    public class LocalizedText
    {
        public string AbcText { get; set; }
    }

    /// <summary>
    /// A workspace as the workspace list shows it.
    /// </summary>
    public class WorkspaceConfig : CuiObject
    {
        public LocalizedText WorkspaceName { get; set; } = new LocalizedText();
        public bool Display { get; set; } = true;
    }

    public class QuickAccessToolbarRoot : CuiObject
    {
        public List<QuickAccessToolbar> QuickAccessToolbars { get; } = new List<QuickAccessToolbar>();
        public object CuiObjectEntityNode { get; set; }
    }

    /// <summary>
    /// One quick-access toolbar: its items, in order.
    /// </summary>
    public class QuickAccessToolbar : CuiObject
    {
        public CuiObjectContainer QuickAccessToolbarStandardItemsForDisplay { get; } = new CuiObjectContainer();

        /// <summary>
        /// Adds an item at index (-1: at the end); any other object is added as an item for its UID.
        /// </summary>
        public void AddSubElement(CuiObject obj, int index)
        {
            QuickAccessToolbarStandardItem item = obj as QuickAccessToolbarStandardItem;
            if (item == null)
                item = new QuickAccessToolbarStandardItem { Id = obj.UID, UID = obj.UID, Database = Database };
            QuickAccessToolbarStandardItemsForDisplay.Insert(item, index);
        }

        /// <summary>
        /// Removes the item, or the items made for the object's UID.
        /// </summary>
        public void RemoveSubElement(CuiObject obj)
        {
            if (QuickAccessToolbarStandardItemsForDisplay.Remove(obj))
                return;
            QuickAccessToolbarStandardItem item;
            while ((item = GetQuickAccessToolbarItemById(obj.UID)) != null)
                QuickAccessToolbarStandardItemsForDisplay.Remove(item);
        }

        public QuickAccessToolbarStandardItem GetQuickAccessToolbarItemById(string sId)
        {
            foreach (CuiObject o in QuickAccessToolbarStandardItemsForDisplay)
            {
                QuickAccessToolbarStandardItem item = o as QuickAccessToolbarStandardItem;
                if (item != null && item.Id == sId)
                    return item;
            }
            return null;
        }
    }

    public class QuickAccessToolbarStandardItem : ItemCuiObject
    {
    }

    /// <summary>
    /// A group of menu macros.
    /// </summary>
    public class MacroGroup : CuiObject
    {
        public List<MenuMacro> MenuMacros { get; } = new List<MenuMacro>();

        public MenuMacro GetMenuMacroById(string sId)
        {
            return MenuMacros.Find(mm => mm.UID == sId);
        }
    }
}
