// Example: the host's part of the ribbon builder. The CAD program loads its customisation files
// into databases, then builds the ribbon of a workspace; here one database is made by hand.
using System;
using RaltaRen;

static class Example
{
    [STAThread]
    static void Main()
    {
        Database db = new Database { MenuGroup = new MenuGroup(), RibbonRoot = new RibbonRoot() };
        DatabaseSet databases = new DatabaseSet();
        databases.Add("Main", db);
        db.DatabaseSetContext = databases;

        // A tab "Home" with a panel "Draw" holding one command button in a row.
        RibbonPanelSource draw = new RibbonPanelSource { UID = "ID_PanelDraw", Text = "Draw", Database = db };
        RibbonRow row = new RibbonRow { UID = "ID_RowDraw" };
        row.RibbonRowSubElements.Add(new RibbonCommandButton(db) { UID = "ID_Line", Id = "ID_Line", Text = "Line", ButtonStyle = "LargeWithText" });
        draw.Children.Add(row);
        RibbonTabSource home = new RibbonTabSource { UID = "ID_TabHome", Text = "Home", Database = db };
        home.RibbonPanelSourceReferences.Add(new RibbonPanelSourceReference { UID = "ID_RefDraw", PanelId = "ID_PanelDraw" });
        db.RibbonRoot.RibbonPanelSources.Add(draw);
        db.RibbonRoot.RibbonTabSources.Add(home);

        // The workspace "Drafting" shows that tab.
        Workspace drafting = new Workspace { UID = "ID_WsDrafting" };
        drafting.WorkspaceName.AbcText = "Drafting";
        drafting.RibbonRoot.WSRibbonTabSourceReferences.Add(new WSRibbonTabSourceReference { MenuGroup = "Main", TabId = "ID_TabHome" });
        db.Workspaces.Add(drafting);

        // The CAD program hands the ribbon framework its services before it builds the ribbon.
        EvnoTec.Windows.ComponentManager.HostService = new EvnoTec.ZaldeLix.ApplicationServices.RibbonHostService();
        UiCreator creator = new UiCreator(databases) { ControlFactory = new RibbonMenuControlFactory() };
        RalreLix.ZwCUIWorkSpace workspace = new RalreLix.ZwCUIWorkSpace();
        CreateResult result = creator.createWorkspace("Drafting", workspace);
        Console.WriteLine(result + ", ribbon: " + workspace.RibbonMenu);
    }
}
