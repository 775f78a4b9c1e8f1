/*
 * Builds the main docking window of the part builder: a menu bar, three tool strips and a dock
 * panel that holds an explorer pane and one shared part property document. On load it restores the
 * dock layout from an XML file in the user config folder, shows the explorer and the property
 * form, then opens an INI file: the one stored in settings, or a default one that it creates when
 * absent. Menu and toolbar commands mostly forward to the explorer's inner control, and the
 * internal Set...UI methods let other code switch which commands are enabled for the kind of node
 * selected. On close it may save the current entity, then writes or deletes the layout file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Welmedor.PartBuilder.CmCommon;
using Welmedor.PartBuilder.Main.Forms;
using Welmedor.PartBuilder.Main.Properties;
using WeifenLuo.WinFormsUI.Docking;

namespace Welmedor.PartBuilder.Main
{
    /// <summary>
    /// Keeps one static property form in globalPartForm so other code can reach it, and one
    /// instance of each tool pane so a restored layout reattaches existing objects instead of
    /// building new ones.
    /// </summary>
    public class DummyPartMainForm : Form
    {
        /// <summary>
        /// Read by the FormClosing handler: true writes the dock layout XML, false deletes that
        /// file. Only the exit-without-saving command clears it, and only while its own Close call
        /// runs.
        /// </summary>
        private bool m_bSaveLayout = true;
        /// <summary>
        /// Callback passed to LoadFromXml; the dock library calls it with each saved pane's persist
        /// string, and it maps that string back to an instance.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// Explorer pane; its ucPartExplorer1 control receives most menu and toolbar commands and
        /// opens or creates the INI file.
        /// </summary>
        private DummyPartExplorerForm m_partExplorer = new DummyPartExplorerForm();
        /// <summary>
        /// This and the next three panes are handed back by GetContentFromPersistString when a
        /// saved layout names their types.
        /// </summary>
        private DummyPropertyWindow m_propertyWindow = new DummyPropertyWindow();
        private DummyToolbox m_toolbox = new DummyToolbox();
        private DummyOutputWindow m_outputWindow = new DummyOutputWindow();
        private DummyTaskList m_taskList = new DummyTaskList();
        /// <summary>
        /// Static, so one property form is shared across instances of this window and with outside
        /// code; it stays null until OpenPartForm first runs from Load, and the closing and Options
        /// handlers rely on that having happened.
        /// </summary>
        public static DummyPartPropertyForm globalPartForm;
        private IContainer components;
        private MenuStrip mainMenu;
        private ToolStripMenuItem menuItemFile;
        private ToolStripMenuItem menuItemFile_OpenIni;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem menuItemFile_NewPartDatabase;
        private ToolStripMenuItem menuItemFile_SelectPartDatabase;
        private ToolStripMenuItem menuItemFile_NewClass;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem menuItemFile_MovePartDatabase;
        private ToolStripMenuItem menuItemFile_RenamePartDatabase;
        private ToolStripMenuItem menuItemFile_MoveUpPartDatabase;
        private ToolStripMenuItem menuItemFile_MoveDownPartDatabase;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem menuItemFile_ExitWithoutSavingLayout;
        private ToolStripMenuItem menuItemFile_Exit;
        private ToolStripMenuItem MenuItemPartManager;
        private ToolStripMenuItem MenuItemPartManager_NewPartClass;
        private ToolStripMenuItem MenuItemPartManager_RenamePartClass;
        private ToolStripMenuItem MenuItemPartManager_AddPart;
        private ToolStripMenuItem MenuItemPartManager_DeletePartClass;
        private ToolStripMenuItem MenuItemPartManager_MoveUpPartClass;
        private ToolStripMenuItem MenuItemPartManager_MoveDownPartClass;
        private ToolStripMenuItem MenuItemPartManager_PartClassHide;
        private ToolStripMenuItem MenuItemPartManager_PartClassNotHide;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MenuItemPartManager_RenamePart;
        private ToolStripMenuItem MenuItemPartManager_DeletePart;
        private ToolStripMenuItem MenuItemPartManager_MoveUpPart;
        private ToolStripMenuItem MenuItemPartManager_MoveDownPart;
        private ToolStripMenuItem MenuItemPartParams;
        private ToolStripMenuItem MenuItemPartParams_SelectPartPicture;
        private ToolStripMenuItem MenuItemPartParams_DeletePartPicture;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MenuItemPartParams_AddOriginParams;
        private ToolStripMenuItem MenuItemPartParams_DeleteOriginParams;
        private ToolStripMenuItem MenuItemPartParams_AddOriginParamsData;
        private ToolStripMenuItem MenuItemPartParams_SaveOriginParamsData;
        private ToolStripMenuItem MenuItemPartParams_DeleteOriginParamsData;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem MenuItemPartParams_AddStructureParams;
        private ToolStripMenuItem MenuItemPartParams_DeleteStructureParams;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuItemPartParams_AddCharacteristicPoints;
        private ToolStripMenuItem MenuItemPartParams_DeleteCharacteristicPoints;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MenuItemPartParams_AddEntity;
        private ToolStripMenuItem MenuItemPartParams_SaveEntityData;
        private ToolStripMenuItem MenuItemPartParams_DeleteEntity;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem MenuItemPartParams_AddView;
        private ToolStripMenuItem MenuItemPartParams_DeleteView;
        private ToolStripMenuItem MenuItemPartParams_AddViewPicture;
        private ToolStripMenuItem MenuItemPartParams_DeleteViewPicture;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem MenuItemPartParams_MoveUpData;
        private ToolStripMenuItem MenuItemPartParams_MoveDownData;
        private ToolStripMenuItem menuItemView;
        private ToolStripMenuItem menuItemView_PartManager;
        private ToolStripMenuItem menuItemTools;
        private ToolStripMenuItem menuItemTools_BlockManager;
        private ToolStripMenuItem menuItemTools_DatabaseCommonProperty;
        private ToolStripMenuItem menuItemTools_ZipDatabase;
        private ToolStripMenuItem menuItemTools_Options;
        private ToolStripMenuItem menuItemTools_Search;
        private ToolStripMenuItem menuItemTools_DatabaseUpgrade;
        private ToolStripMenuItem menuItemTools_ParamsSort;
        private ToolStripMenuItem menuItemHelp;
        private ToolStripMenuItem menuItemHelp_help;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem menuItemHelp_About;
        private ToolStripMenuItem menuItemHelp_VisitHomePage;
        private ToolStrip toolBar;
        private ToolStripButton toolStripButtonNewPartDatabase;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonDeleteSPB;
        private ToolStripButton toolStripButtonNewPartClass;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton toolStripButtonCreatePartClass;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButtonAddPart;
        private ToolStripButton toolStripButtonDeletePart;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton toolStripButton14;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton16;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private ToolStripButton toolStripButton19;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton toolStripButton22;
        private ToolStripButton toolStripButton23;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton toolStripButton24;
        private ToolStripButton toolStripButton25;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton toolStripButton26;
        private ToolStripButton toolStripButton27;
        private ToolStripButton toolStripButton28;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton toolStripButton29;
        private ToolStripButton toolStripButton30;
        private ToolStripButton toolStripButton31;
        private ToolStripButton toolStripButton32;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton toolStripButton33;
        private ToolStripButton toolStripButton34;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripButton toolStripButton35;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        /// <summary>
        /// Hosts every pane; its DocumentStyle decides whether OpenPartForm shows the property form
        /// as an MDI child or as a docked document.
        /// </summary>
        private DockPanel dockPanel;

        /// <summary>
        /// Steps the splash status through four resource messages with a 250 ms pause after each,
        /// which adds about one second (4 × 250 ms) to start-up, builds the controls between the
        /// first two messages, and closes the splash before Load runs.
        /// </summary>
        public DummyPartMainForm()
        {
            Splasher.Status = MainResources.String3;
            System.Threading.Thread.Sleep(250);
            InitializeComponent();

            m_partExplorer = new DummyPartExplorerForm();
            // Copies this form's right-to-left layout setting to the explorer so its mirroring
            // matches the main window.
            m_partExplorer.RightToLeftLayout = RightToLeftLayout;

            // Must exist before Load, which passes it straight to LoadFromXml.
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

            Splasher.Status = MainResources.String4;
            System.Threading.Thread.Sleep(250);

            Splasher.Status = MainResources.String5;
            System.Threading.Thread.Sleep(250);

            Splasher.Status = MainResources.String6;
            System.Threading.Thread.Sleep(250);

            Splasher.Close();
        }

        /// <summary>
        /// Turns a saved persist string back into a pane. A tool pane matches on its full type name
        /// and reuses the field instance. Any other string must split on commas into exactly three
        /// parts whose first part is the document type name; otherwise null is returned.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(DummyPartExplorerForm).ToString())
            {
                return m_partExplorer;
            }

            if (persistString == typeof(DummyPropertyWindow).ToString())
            {
                return m_propertyWindow;
            }

            if (persistString == typeof(DummyToolbox).ToString())
            {
                return m_toolbox;
            }

            if (persistString == typeof(DummyOutputWindow).ToString())
            {
                return m_outputWindow;
            }

            if (persistString == typeof(DummyTaskList).ToString())
            {
                return m_taskList;
            }

            var parsedStrings = persistString.Split(new char[] { ',' });
            if (parsedStrings.Length != 3)
            {
                return null;
            }

            if (parsedStrings[0] != typeof(DummyDoc).ToString())
            {
                return null;
            }

            var dummyDoc = new DummyDoc();
            // An empty part leaves the new document's default file name or caption in place, so
            // ",," after the type name yields a blank document.
            if (parsedStrings[1] != string.Empty)
            {
                dummyDoc.FileName = parsedStrings[1];
            }

            if (parsedStrings[2] != string.Empty)
            {
                dummyDoc.Text = parsedStrings[2];
            }

            return dummyDoc;
        }

        /// <summary>
        /// True builds a custom gradient and font skin for both the auto-hide strip and the pane
        /// strips; false replaces the theme with a plain one on a default skin, which drops those
        /// colours and fonts.
        /// </summary>
        private void SetDockPanelSkinOptions(bool isChecked)
        {
            if (isChecked)
            {
                AutoHideStripSkin autoHideSkin = new AutoHideStripSkin();
                autoHideSkin.DockStripGradient.StartColor = Color.AliceBlue;
                autoHideSkin.DockStripGradient.EndColor = Color.Blue;
                autoHideSkin.DockStripGradient.LinearGradientMode = LinearGradientMode.ForwardDiagonal;
                autoHideSkin.TabGradient.StartColor = SystemColors.Control;
                autoHideSkin.TabGradient.EndColor = SystemColors.ControlDark;
                autoHideSkin.TabGradient.TextColor = SystemColors.ControlText;
                autoHideSkin.TextFont = new Font("Showcard Gothic", 10);
                dockPanel.Skin.AutoHideStripSkin = autoHideSkin;

                DockPaneStripSkin dockPaneSkin = new DockPaneStripSkin();
                dockPaneSkin.DocumentGradient.DockStripGradient.StartColor = Color.Red;
                dockPaneSkin.DocumentGradient.DockStripGradient.EndColor = Color.Pink;
                dockPaneSkin.DocumentGradient.ActiveTabGradient.StartColor = Color.Green;
                dockPaneSkin.DocumentGradient.ActiveTabGradient.EndColor = Color.Green;
                dockPaneSkin.DocumentGradient.ActiveTabGradient.TextColor = Color.White;
                dockPaneSkin.DocumentGradient.InactiveTabGradient.StartColor = Color.Gray;
                dockPaneSkin.DocumentGradient.InactiveTabGradient.EndColor = Color.Gray;
                dockPaneSkin.DocumentGradient.InactiveTabGradient.TextColor = Color.Black;
                dockPaneSkin.TextFont = new Font("SketchFlow Print", 10);
                dockPanel.Skin.DockPaneStripSkin = dockPaneSkin;
            }
            else
            {
                dockPanel.Theme = new PlainTheme(dockPanel.Theme, new DockPanelSkin());
            }
        }

        #region	事件处理函数
        /// <summary>
        /// The saved layout is loaded before the explorer is shown, so each pane named in it is
        /// resolved through GetContentFromPersistString first; Show then places the explorer in the
        /// panel whether or not a layout file was found. The property form is opened before the INI
        /// file.
        /// </summary>
        private void DummyPartMainForm_Load(object sender, EventArgs e)
        {
            // Creates the path service object and uses it only to get a folder path.
            ZWPATHSERVICELib.ZWPath pathService;
            pathService = new ZWPATHSERVICELib.ZWPath();
            // The file name is appended with no separator, so the config folder path must end in
            // one; the closing handler builds the same path and both must stay equal.
            string strLayoutFile = pathService.CurUserConfigDir + "Welmedor.PartBuilder.Main.Config";

            if (File.Exists(strLayoutFile))
            {
                dockPanel.LoadFromXml(strLayoutFile, m_deserializeDockContent);
            }
            m_partExplorer.Show(dockPanel);

            OpenPartForm();
            OpenLastIni();
        }

        /// <summary>
        /// Offers to save the current entity only when the property form says save prompting is on;
        /// Yes saves, No goes on without saving, and the close is not cancelled here. Then the
        /// layout is written or, after exit-without-saving, an existing layout file is removed so
        /// the next start uses the default arrangement.
        /// </summary>
        private void DummyPartMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (globalPartForm.GetPromptSaveCommand())
            {
                if (MessageBox.Show(MainResources.Message1, MainResources.Message2, MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes)
                {
                    if (globalPartForm != null)
                    {
                        globalPartForm.SaveEntity();
                    }
                }
            }

            ZWPATHSERVICELib.ZWPath pathService;
            pathService = new ZWPATHSERVICELib.ZWPath();
            // Must match the path built in DummyPartMainForm_Load, or the layout written here is
            // never read back.
            string strLayoutFile = pathService.CurUserConfigDir + "Welmedor.PartBuilder.Main.Config";

            if (m_bSaveLayout)
            {
                dockPanel.SaveAsXml(strLayoutFile);
            }
            else if (File.Exists(strLayoutFile))
            {
                File.Delete(strLayoutFile);
            }
        }

        /// <summary>
        /// Prefers the INI path stored in settings when it is non-empty and the file exists.
        /// Otherwise it falls back to a fixed file under the shared documents folder, creating it
        /// if missing. The fallback path is not written to settings, so only the Open INI command
        /// changes the stored path.
        /// </summary>
        private void OpenLastIni()
        {
            ////打开上次保存的ini
            string strIniPath = Settings.Default.IniPath;
            if (!string.IsNullOrEmpty(strIniPath) && File.Exists(strIniPath))
            {
                m_partExplorer.ucPartExplorer1.OpenINI(strIniPath);//先检查路径，再检查文件存在与否。
                return;
            }
            //找不到上次保存的ini,就创建默认的ini
            {
                ZWPATHSERVICELib.ZWPath pathService;
                pathService = new ZWPATHSERVICELib.ZWPath();
                // The subfolder and file name are joined to the folder path by plain
                // concatenation, as in the layout path above.
                strIniPath = pathService.AllUserDocumentsFixedStyleDir + @"spblib\zwmpartbuilder.ini";
            }

            if (!File.Exists(strIniPath))
            {
                m_partExplorer.ucPartExplorer1.CreateINI(strIniPath);
            }
            else
            {
                m_partExplorer.ucPartExplorer1.OpenINI(strIniPath);
            }

        }

        /// <summary>
        /// Creates the shared property form only once; a second call, made after Options, reuses
        /// and shows the same instance. With SystemMdi document style the form becomes an MDI child
        /// of this window; otherwise it is docked as a document in the panel. Either way it is left
        /// disabled, so other code has to enable it.
        /// </summary>
        private void OpenPartForm()
        {
            if (globalPartForm == null)
            {
                globalPartForm = new DummyPartPropertyForm();
            }

            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                globalPartForm.MdiParent = this;
                globalPartForm.Show();
                globalPartForm.Enabled = false;
            }
            else
            {
                globalPartForm.Show(dockPanel);
                globalPartForm.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the user pick an INI file, starting in the spblib folder under the shared documents
        /// directory. On OK the explorer opens it and the path is saved to settings, so OpenLastIni
        /// reopens it on the next start; Cancel changes nothing.
        /// </summary>
        private void menuItemOpenINI_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            ZWPATHSERVICELib.ZWPath pathService;
            pathService = new ZWPATHSERVICELib.ZWPath();
            openFileDialog.InitialDirectory = pathService.AllUserDocumentsFixedStyleDir + @"spblib";
            openFileDialog.Filter = "INI files (*.ini)|*.ini";
            openFileDialog.FilterIndex = 1;
            // Puts the process's current directory back after the dialog closes, so later relative
            // paths are not affected by browsing.
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strIniPath = openFileDialog.FileName;
                m_partExplorer.ucPartExplorer1.OpenINI(strIniPath);

                //保存上次ini路径
                Settings.Default.IniPath = strIniPath;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Forwards to the explorer's MenuItemAddSPB, the same call as
        /// toolStripButtonNewPartDatabase.
        /// </summary>
        private void menuItemFile_NewPartDatabase_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddSPB();
        }

        private void menuItemFile_SelectPartDatabase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler, MenuItemPartManager_NewPartClass_Click and both class toolbar buttons all
        /// call MenuItemAddDirectory, so they behave alike.
        /// </summary>
        private void menuItemFile_NewClass_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddDirectory();
        }

        /// <summary>
        /// Forwards to the explorer's MenuItemDeleteSPB, the same call the toolStripButtonDeleteSPB
        /// handler makes.
        /// </summary>
        private void menuItemFile_MovePartDatabase_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemDeleteSPB();
        }

        private void menuItemFile_RenamePartDatabase_Click(object sender, EventArgs e)
        {
        }

        private void menuItemFile_MoveUpPartDatabase_Click(object sender, EventArgs e)
        {
        }

        private void menuItemFile_MoveDownPartDatabase_Click(object sender, EventArgs e)
        {
        }


        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Close raises FormClosing synchronously, so with the flag false that handler deletes
        /// rather than saves the layout file; setting it back afterwards means a later ordinary
        /// close saves again if this one did not end the form.
        /// </summary>
        private void exitWithoutSavingLayout_Click(object sender, EventArgs e)
        {
            m_bSaveLayout = false;
            Close();
            m_bSaveLayout = true;
        }

        private void MenuItemPartManager_NewPartClass_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddDirectory();
        }

        private void MenuItemPartManager_RenamePartClass_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same explorer call as toolStripButtonAddPart.
        /// </summary>
        private void MenuItemPartManager_AddPart_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddPart();
        }

        /// <summary>
        /// Forwards to the explorer's MenuItemDeleteDirectory; no toolbar button makes this call.
        /// </summary>
        private void MenuItemPartManager_DeletePartClass_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemDeleteDirectory();
        }

        private void MenuItemPartManager_MoveUpPartClass_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartManager_MoveDownPartClass_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartManager_PartClassHide_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartManager_PartClassNotHide_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartManager_RenamePart_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same explorer call as toolStripButtonDeletePart.
        /// </summary>
        private void MenuItemPartManager_DeletePart_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemDeletePart();
        }

        private void MenuItemPartManager_MoveUpPart_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartManager_MoveDownPart_Click(object sender, EventArgs e)
        {
        }


        private void MenuItemPartParams_SelectPartPicture_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeletePartPicture_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddOriginParams_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteOriginParams_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddOriginParamsData_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_SaveOriginParamsData_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteOriginParamsData_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddStructureParams_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteStructureParams_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddCharacteristicPoints_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteCharacteristicPoints_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddEntity_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_SaveEntityData_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteEntity_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddView_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteView_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_AddViewPicture_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_DeleteViewPicture_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_MoveUpData_Click(object sender, EventArgs e)
        {
        }

        private void MenuItemPartParams_MoveDownData_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// CheckOnClick toggles Checked before Click fires, so this reads the new state: checked
        /// shows the explorer in the panel again, unchecked hides it. The item starts checked to
        /// match the explorer being shown in Load.
        /// </summary>
        private void menuItemView_PartManager_Click(object sender, EventArgs e)
        {
            if (menuItemView_PartManager.Checked)
            {
                m_partExplorer.Show(dockPanel);
            }
            else
            {
                m_partExplorer.Hide();
            }
        }


        /// <summary>
        /// Opens modally and blocks until the dialog closes; nothing is read back from it.
        /// </summary>
        private void menuItemTools_BlockManager_Click(object sender, EventArgs e)
        {
            DummyBlockManage blockManage = new DummyBlockManage();
            blockManage.ShowDialog();
        }

        /// <summary>
        /// Also modal with no result read; this and the block manager are enabled only by
        /// SetPartUI.
        /// </summary>
        private void menuItemTools_DatabaseCommonProperty_Click(object sender, EventArgs e)
        {
            DummyCommonProperty commonProperty = new DummyCommonProperty();
            commonProperty.ShowDialog();
        }

        private void menuItemTools_ZipDatabase_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies four current values into the options dialog: the hide flag from the part tree,
        /// two Ctrl settings and the prompt-save flag from the property form. It also hands the
        /// dialog the tree itself. Only on OK are the values written back, the Ctrl settings saved,
        /// and the property form and INI reopened so the new options take effect; Cancel skips that
        /// write-back.
        /// </summary>
        private void menuItemTools_Options_Click(object sender, EventArgs e)
        {
            frmOptions options = new frmOptions();
            options.SetHidePartAndPartTree(m_partExplorer.ucPartExplorer1.ucPartTree1.cmpPartTree1.CommonValues.GetHidePartAndPartTree());
            options.chkHideSPB.Checked = Welmedor.PartBuilder.Ctrl.Properties.Settings.Default.ShowHideSPB;
            options.checkDelete.Checked = Welmedor.PartBuilder.Ctrl.Properties.Settings.Default.DeletePrompt;
            options.tree = m_partExplorer.ucPartExplorer1.ucPartTree1.cmpPartTree1;
            options.SetPromptSaveCommand(globalPartForm.GetPromptSaveCommand());
            if (options.ShowDialog() == DialogResult.OK)
            {
                m_partExplorer.ucPartExplorer1.ucPartTree1.cmpPartTree1.CommonValues.SetHidePartAndPartTree(options.HidePartAndPartTree);
                globalPartForm.SetPromptSaveCommand(options.PromptSaveCommand);
                Welmedor.PartBuilder.Ctrl.Properties.Settings.Default.ShowHideSPB = options.chkHideSPB.Checked;
                Welmedor.PartBuilder.Ctrl.Properties.Settings.Default.DeletePrompt = options.checkDelete.Checked;
                Welmedor.PartBuilder.Ctrl.Properties.Settings.Default.Save();
                OpenPartForm();
                // Reopens the stored or default INI in the explorer after the settings change.
                OpenLastIni();
            }
        }

        private void menuItemTools_Search_Click(object sender, EventArgs e)
        {
        }

        private void menuItemTools_DatabaseUpgrade_Click(object sender, EventArgs e)
        {
        }

        private void menuItemTools_ParamsSort_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Looks for the compiled help file in a Help folder beside the executable and opens it
        /// through the shell's default handler; if the file is missing nothing happens.
        /// </summary>
        private void menuItemHelp_help_Click(object sender, EventArgs e)
        {
            string strHelpFile = Application.StartupPath + "\\Help\\WelmedorPartBuilder.chm";

            if (File.Exists(strHelpFile))
            {
                System.Diagnostics.Process.Start(strHelpFile);
            }
        }

        private void menuItemHelp_About_Click(object sender, EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.ShowDialog(this);
        }

        /// <summary>
        /// Starts the browser executable with a fixed address; any failure to start it, such as the
        /// program not being found, is shown as a message box instead of propagating.
        /// </summary>
        private void menuItemHelp_VisitHomePage_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("IEXPLORE.EXE", "http://www.partvendor.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region	公共函数
        /// <summary>
        /// Shows the given location in the read-only text box of the location tool strip.
        /// </summary>
        internal void SetPartLocation(string strPartLocation)
        {
            toolStripTextBox1.Text = strPartLocation;
        }

        /// <summary>
        /// The four Set...UI methods each set the same nine menu items and six toolbar buttons, so
        /// the result for a node kind never depends on the previous selection; keep the lists in
        /// step when adding a command. For an SPB root node only deleting the database and adding
        /// classes are enabled.
        /// </summary>
        internal void SetSPBRootUI()
        {
            menuItemFile_NewPartDatabase.Enabled = false;
            menuItemFile_MovePartDatabase.Enabled = true;
            menuItemFile_NewClass.Enabled = true;
            menuItemTools_BlockManager.Enabled = false;
            menuItemTools_DatabaseCommonProperty.Enabled = false;
            MenuItemPartManager_NewPartClass.Enabled = true;
            MenuItemPartManager_AddPart.Enabled = false;
            MenuItemPartManager_DeletePartClass.Enabled = false;
            MenuItemPartManager_DeletePart.Enabled = false;

            toolStripButtonNewPartDatabase.Enabled = false;
            toolStripButtonDeleteSPB.Enabled = true;
            toolStripButtonNewPartClass.Enabled = true;
            toolStripButtonCreatePartClass.Enabled = false;
            toolStripButtonAddPart.Enabled = false;
            toolStripButtonDeletePart.Enabled = false;
        }

        /// <summary>
        /// For a class node, adding classes and parts and deleting the class are enabled; on the
        /// toolbar the CreatePartClass button, not NewPartClass, carries the add-class action,
        /// though both call MenuItemAddDirectory.
        /// </summary>
        internal void SetDirectoryUI()
        {
            menuItemFile_NewPartDatabase.Enabled = false;
            menuItemFile_MovePartDatabase.Enabled = false;
            menuItemFile_NewClass.Enabled = true;
            menuItemTools_BlockManager.Enabled = false;
            menuItemTools_DatabaseCommonProperty.Enabled = false;
            MenuItemPartManager_NewPartClass.Enabled = true;
            MenuItemPartManager_AddPart.Enabled = true;
            MenuItemPartManager_DeletePartClass.Enabled = true;
            MenuItemPartManager_DeletePart.Enabled = false;

            toolStripButtonNewPartDatabase.Enabled = false;
            toolStripButtonDeleteSPB.Enabled = false;
            toolStripButtonNewPartClass.Enabled = false;
            toolStripButtonCreatePartClass.Enabled = true;
            toolStripButtonAddPart.Enabled = true;
            toolStripButtonDeletePart.Enabled = false;
        }

        /// <summary>
        /// For the INI root, only creating a new part database is enabled, in the menu and on the
        /// toolbar.
        /// </summary>
        internal void SetINIRootUI()
        {
            menuItemFile_NewPartDatabase.Enabled = true;
            menuItemFile_MovePartDatabase.Enabled = false;
            menuItemFile_NewClass.Enabled = false;
            menuItemTools_BlockManager.Enabled = false;
            menuItemTools_DatabaseCommonProperty.Enabled = false;
            MenuItemPartManager_NewPartClass.Enabled = false;
            MenuItemPartManager_AddPart.Enabled = false;
            MenuItemPartManager_DeletePartClass.Enabled = false;
            MenuItemPartManager_DeletePart.Enabled = false;

            toolStripButtonNewPartDatabase.Enabled = true;
            toolStripButtonDeleteSPB.Enabled = false;
            toolStripButtonNewPartClass.Enabled = false;
            toolStripButtonCreatePartClass.Enabled = false;
            toolStripButtonAddPart.Enabled = false;
            toolStripButtonDeletePart.Enabled = false;
        }

        /// <summary>
        /// For a part node, only the block manager, the common property tool and deleting the part
        /// are enabled.
        /// </summary>
        internal void SetPartUI()
        {
            menuItemFile_NewPartDatabase.Enabled = false;
            menuItemFile_MovePartDatabase.Enabled = false;
            menuItemFile_NewClass.Enabled = false;
            menuItemTools_BlockManager.Enabled = true;
            menuItemTools_DatabaseCommonProperty.Enabled = true;
            MenuItemPartManager_NewPartClass.Enabled = false;
            MenuItemPartManager_AddPart.Enabled = false;
            MenuItemPartManager_DeletePartClass.Enabled = false;
            MenuItemPartManager_DeletePart.Enabled = true;

            toolStripButtonNewPartDatabase.Enabled = false;
            toolStripButtonDeleteSPB.Enabled = false;
            toolStripButtonNewPartClass.Enabled = false;
            toolStripButtonCreatePartClass.Enabled = false;
            toolStripButtonAddPart.Enabled = false;
            toolStripButtonDeletePart.Enabled = true;
        }

        #endregion
        #region 工具条事件处理函数

        #region 第一个工具条

        /// <summary>
        /// Stretches the location box to fill the strip: client width minus label, grip and
        /// overflow button widths, less 3 pixels of margin. Example: 800 client, 60 label, 5 grip
        /// and 13 overflow give 800 − 60 − 5 − 13 − 3 = 719. The box is set never to overflow, so
        /// it stays on the strip as it grows.
        /// </summary>
        private void toolStrip1_SizeChanged(object sender, EventArgs e)
        {
            toolStripTextBox1.Width =
                toolStrip1.ClientSize.Width -
                toolStripLabel1.Width -
                toolStrip1.GripRectangle.Width -
                toolStrip1.OverflowButton.Width -
                3;
        }

        /// <summary>
        /// Each toolbar handler here calls the same explorer method as its menu counterpart, so
        /// menu and toolbar act alike.
        /// </summary>
        private void toolStripButtonNewPartDatabase_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddSPB();

        }

        private void toolStripButtonDeleteSPB_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemDeleteSPB();
        }

        private void toolStripButtonNewPartClass_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddDirectory();
        }

        private void toolStripButtonCreatePartClass_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddDirectory();
        }

        private void toolStripButtonAddPart_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemAddPart();
        }

        private void toolStripButtonDeletePart_Click(object sender, EventArgs e)
        {
            m_partExplorer.ucPartExplorer1.MenuItemDeletePart();
        }
        #endregion

        #region 保存菜单
        /// <summary>
        /// Saves the entity in the shared property form if one exists; this is the same save the
        /// closing handler offers.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            if (globalPartForm != null)
            {
                globalPartForm.SaveEntity();
            }

        }

        #endregion

        #endregion

        /// <summary>
        /// Designer components are disposed only on explicit disposal; the base call runs in either
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, three tool strips and the dock panel, takes text, images and layout
        /// from the form's resources through ApplyResources, and wires each command item to its
        /// Click handler. The panel starts in DockingWindow document style, so OpenPartForm docks
        /// the property form instead of using MDI. Load and FormClosing are hooked at the end,
        /// after which the layout passes resume.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DummyPartMainForm));
            DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
            DockPanelGradient dockPanelGradient1 = new DockPanelGradient();
            TabGradient tabGradient1 = new TabGradient();
            DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
            DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
            TabGradient tabGradient2 = new TabGradient();
            DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
            TabGradient tabGradient3 = new TabGradient();
            DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
            TabGradient tabGradient4 = new TabGradient();
            TabGradient tabGradient5 = new TabGradient();
            DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
            TabGradient tabGradient6 = new TabGradient();
            TabGradient tabGradient7 = new TabGradient();
            mainMenu = new MenuStrip();
            menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_OpenIni = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            menuItemFile_NewPartDatabase = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_SelectPartDatabase = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_NewClass = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            menuItemFile_MovePartDatabase = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_RenamePartDatabase = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_MoveUpPartDatabase = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_MoveDownPartDatabase = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            menuItemFile_ExitWithoutSavingLayout = new System.Windows.Forms.ToolStripMenuItem();
            menuItemFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_NewPartClass = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_RenamePartClass = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_AddPart = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_DeletePartClass = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_MoveUpPartClass = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_MoveDownPartClass = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_PartClassHide = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_PartClassNotHide = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartManager_RenamePart = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_DeletePart = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_MoveUpPart = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartManager_MoveDownPart = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_SelectPartPicture = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeletePartPicture = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartParams_AddOriginParams = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteOriginParams = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_AddOriginParamsData = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_SaveOriginParamsData = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteOriginParamsData = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartParams_AddStructureParams = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteStructureParams = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartParams_AddCharacteristicPoints = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteCharacteristicPoints = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartParams_AddEntity = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_SaveEntityData = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteEntity = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartParams_AddView = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteView = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_AddViewPicture = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_DeleteViewPicture = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            MenuItemPartParams_MoveUpData = new System.Windows.Forms.ToolStripMenuItem();
            MenuItemPartParams_MoveDownData = new System.Windows.Forms.ToolStripMenuItem();
            menuItemView = new System.Windows.Forms.ToolStripMenuItem();
            menuItemView_PartManager = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_BlockManager = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_DatabaseCommonProperty = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_ZipDatabase = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_Options = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_Search = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_DatabaseUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            menuItemTools_ParamsSort = new System.Windows.Forms.ToolStripMenuItem();
            menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            menuItemHelp_help = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            menuItemHelp_About = new System.Windows.Forms.ToolStripMenuItem();
            menuItemHelp_VisitHomePage = new System.Windows.Forms.ToolStripMenuItem();
            toolBar = new System.Windows.Forms.ToolStrip();
            toolStripButtonNewPartDatabase = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonDeleteSPB = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButtonNewPartClass = new System.Windows.Forms.ToolStripButton();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonCreatePartClass = new System.Windows.Forms.ToolStripButton();
            toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            toolStripButtonAddPart = new System.Windows.Forms.ToolStripButton();
            toolStripButtonDeletePart = new System.Windows.Forms.ToolStripButton();
            toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton24 = new System.Windows.Forms.ToolStripButton();
            toolStripButton25 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton26 = new System.Windows.Forms.ToolStripButton();
            toolStripButton27 = new System.Windows.Forms.ToolStripButton();
            toolStripButton28 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton29 = new System.Windows.Forms.ToolStripButton();
            toolStripButton30 = new System.Windows.Forms.ToolStripButton();
            toolStripButton31 = new System.Windows.Forms.ToolStripButton();
            toolStripButton32 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton33 = new System.Windows.Forms.ToolStripButton();
            toolStripButton34 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton35 = new System.Windows.Forms.ToolStripButton();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            dockPanel = new DockPanel();
            mainMenu.SuspendLayout();
            toolBar.SuspendLayout();
            toolStrip2.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // mainMenu
            // 
            mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemFile,
            MenuItemPartManager,
            MenuItemPartParams,
            menuItemView,
            menuItemTools,
            menuItemHelp});
            resources.ApplyResources(mainMenu, "mainMenu");
            mainMenu.Name = "mainMenu";
            // 
            // menuItemFile
            // 
            menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemFile_OpenIni,
            toolStripSeparator10,
            menuItemFile_NewPartDatabase,
            menuItemFile_SelectPartDatabase,
            menuItemFile_NewClass,
            toolStripSeparator11,
            menuItemFile_MovePartDatabase,
            menuItemFile_RenamePartDatabase,
            menuItemFile_MoveUpPartDatabase,
            menuItemFile_MoveDownPartDatabase,
            toolStripSeparator12,
            menuItemFile_ExitWithoutSavingLayout,
            menuItemFile_Exit});
            menuItemFile.Name = "menuItemFile";
            resources.ApplyResources(menuItemFile, "menuItemFile");
            // 
            // menuItemFile_OpenIni
            // 
            resources.ApplyResources(menuItemFile_OpenIni, "menuItemFile_OpenIni");
            menuItemFile_OpenIni.Name = "menuItemFile_OpenIni";
            menuItemFile_OpenIni.Click += new System.EventHandler(menuItemOpenINI_Click);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");
            // 
            // menuItemFile_NewPartDatabase
            // 
            resources.ApplyResources(menuItemFile_NewPartDatabase, "menuItemFile_NewPartDatabase");
            menuItemFile_NewPartDatabase.Name = "menuItemFile_NewPartDatabase";
            menuItemFile_NewPartDatabase.Click += new System.EventHandler(menuItemFile_NewPartDatabase_Click);
            // 
            // menuItemFile_SelectPartDatabase
            // 
            resources.ApplyResources(menuItemFile_SelectPartDatabase, "menuItemFile_SelectPartDatabase");
            menuItemFile_SelectPartDatabase.Name = "menuItemFile_SelectPartDatabase";
            menuItemFile_SelectPartDatabase.Click += new System.EventHandler(menuItemFile_SelectPartDatabase_Click);
            // 
            // menuItemFile_NewClass
            // 
            resources.ApplyResources(menuItemFile_NewClass, "menuItemFile_NewClass");
            menuItemFile_NewClass.Name = "menuItemFile_NewClass";
            menuItemFile_NewClass.Click += new System.EventHandler(menuItemFile_NewClass_Click);
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");
            // 
            // menuItemFile_MovePartDatabase
            // 
            resources.ApplyResources(menuItemFile_MovePartDatabase, "menuItemFile_MovePartDatabase");
            menuItemFile_MovePartDatabase.Name = "menuItemFile_MovePartDatabase";
            menuItemFile_MovePartDatabase.Click += new System.EventHandler(menuItemFile_MovePartDatabase_Click);
            // 
            // menuItemFile_RenamePartDatabase
            // 
            resources.ApplyResources(menuItemFile_RenamePartDatabase, "menuItemFile_RenamePartDatabase");
            menuItemFile_RenamePartDatabase.Name = "menuItemFile_RenamePartDatabase";
            menuItemFile_RenamePartDatabase.Click += new System.EventHandler(menuItemFile_RenamePartDatabase_Click);
            // 
            // menuItemFile_MoveUpPartDatabase
            // 
            resources.ApplyResources(menuItemFile_MoveUpPartDatabase, "menuItemFile_MoveUpPartDatabase");
            menuItemFile_MoveUpPartDatabase.Name = "menuItemFile_MoveUpPartDatabase";
            menuItemFile_MoveUpPartDatabase.Click += new System.EventHandler(menuItemFile_MoveUpPartDatabase_Click);
            // 
            // menuItemFile_MoveDownPartDatabase
            // 
            resources.ApplyResources(menuItemFile_MoveDownPartDatabase, "menuItemFile_MoveDownPartDatabase");
            menuItemFile_MoveDownPartDatabase.Name = "menuItemFile_MoveDownPartDatabase";
            menuItemFile_MoveDownPartDatabase.Click += new System.EventHandler(menuItemFile_MoveDownPartDatabase_Click);
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");
            // 
            // menuItemFile_ExitWithoutSavingLayout
            // 
            menuItemFile_ExitWithoutSavingLayout.Name = "menuItemFile_ExitWithoutSavingLayout";
            resources.ApplyResources(menuItemFile_ExitWithoutSavingLayout, "menuItemFile_ExitWithoutSavingLayout");
            menuItemFile_ExitWithoutSavingLayout.Click += new System.EventHandler(exitWithoutSavingLayout_Click);
            // 
            // menuItemFile_Exit
            // 
            menuItemFile_Exit.Name = "menuItemFile_Exit";
            resources.ApplyResources(menuItemFile_Exit, "menuItemFile_Exit");
            menuItemFile_Exit.Click += new System.EventHandler(menuItemExit_Click);
            // 
            // MenuItemPartManager
            // 
            MenuItemPartManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            MenuItemPartManager_NewPartClass,
            MenuItemPartManager_RenamePartClass,
            MenuItemPartManager_AddPart,
            MenuItemPartManager_DeletePartClass,
            MenuItemPartManager_MoveUpPartClass,
            MenuItemPartManager_MoveDownPartClass,
            MenuItemPartManager_PartClassHide,
            MenuItemPartManager_PartClassNotHide,
            toolStripSeparator2,
            MenuItemPartManager_RenamePart,
            MenuItemPartManager_DeletePart,
            MenuItemPartManager_MoveUpPart,
            MenuItemPartManager_MoveDownPart});
            MenuItemPartManager.Name = "MenuItemPartManager";
            resources.ApplyResources(MenuItemPartManager, "MenuItemPartManager");
            // 
            // MenuItemPartManager_NewPartClass
            // 
            resources.ApplyResources(MenuItemPartManager_NewPartClass, "MenuItemPartManager_NewPartClass");
            MenuItemPartManager_NewPartClass.Name = "MenuItemPartManager_NewPartClass";
            MenuItemPartManager_NewPartClass.Click += new System.EventHandler(MenuItemPartManager_NewPartClass_Click);
            // 
            // MenuItemPartManager_RenamePartClass
            // 
            resources.ApplyResources(MenuItemPartManager_RenamePartClass, "MenuItemPartManager_RenamePartClass");
            MenuItemPartManager_RenamePartClass.Name = "MenuItemPartManager_RenamePartClass";
            MenuItemPartManager_RenamePartClass.Click += new System.EventHandler(MenuItemPartManager_RenamePartClass_Click);
            // 
            // MenuItemPartManager_AddPart
            // 
            resources.ApplyResources(MenuItemPartManager_AddPart, "MenuItemPartManager_AddPart");
            MenuItemPartManager_AddPart.Name = "MenuItemPartManager_AddPart";
            MenuItemPartManager_AddPart.Click += new System.EventHandler(MenuItemPartManager_AddPart_Click);
            // 
            // MenuItemPartManager_DeletePartClass
            // 
            resources.ApplyResources(MenuItemPartManager_DeletePartClass, "MenuItemPartManager_DeletePartClass");
            MenuItemPartManager_DeletePartClass.Name = "MenuItemPartManager_DeletePartClass";
            MenuItemPartManager_DeletePartClass.Click += new System.EventHandler(MenuItemPartManager_DeletePartClass_Click);
            // 
            // MenuItemPartManager_MoveUpPartClass
            // 
            resources.ApplyResources(MenuItemPartManager_MoveUpPartClass, "MenuItemPartManager_MoveUpPartClass");
            MenuItemPartManager_MoveUpPartClass.Name = "MenuItemPartManager_MoveUpPartClass";
            MenuItemPartManager_MoveUpPartClass.Click += new System.EventHandler(MenuItemPartManager_MoveUpPartClass_Click);
            // 
            // MenuItemPartManager_MoveDownPartClass
            // 
            resources.ApplyResources(MenuItemPartManager_MoveDownPartClass, "MenuItemPartManager_MoveDownPartClass");
            MenuItemPartManager_MoveDownPartClass.Name = "MenuItemPartManager_MoveDownPartClass";
            MenuItemPartManager_MoveDownPartClass.Click += new System.EventHandler(MenuItemPartManager_MoveDownPartClass_Click);
            // 
            // MenuItemPartManager_PartClassHide
            // 
            resources.ApplyResources(MenuItemPartManager_PartClassHide, "MenuItemPartManager_PartClassHide");
            MenuItemPartManager_PartClassHide.Name = "MenuItemPartManager_PartClassHide";
            MenuItemPartManager_PartClassHide.Click += new System.EventHandler(MenuItemPartManager_PartClassHide_Click);
            // 
            // MenuItemPartManager_PartClassNotHide
            // 
            resources.ApplyResources(MenuItemPartManager_PartClassNotHide, "MenuItemPartManager_PartClassNotHide");
            MenuItemPartManager_PartClassNotHide.Name = "MenuItemPartManager_PartClassNotHide";
            MenuItemPartManager_PartClassNotHide.Click += new System.EventHandler(MenuItemPartManager_PartClassNotHide_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // MenuItemPartManager_RenamePart
            // 
            resources.ApplyResources(MenuItemPartManager_RenamePart, "MenuItemPartManager_RenamePart");
            MenuItemPartManager_RenamePart.Name = "MenuItemPartManager_RenamePart";
            MenuItemPartManager_RenamePart.Click += new System.EventHandler(MenuItemPartManager_RenamePart_Click);
            // 
            // MenuItemPartManager_DeletePart
            // 
            resources.ApplyResources(MenuItemPartManager_DeletePart, "MenuItemPartManager_DeletePart");
            MenuItemPartManager_DeletePart.Name = "MenuItemPartManager_DeletePart";
            MenuItemPartManager_DeletePart.Click += new System.EventHandler(MenuItemPartManager_DeletePart_Click);
            // 
            // MenuItemPartManager_MoveUpPart
            // 
            resources.ApplyResources(MenuItemPartManager_MoveUpPart, "MenuItemPartManager_MoveUpPart");
            MenuItemPartManager_MoveUpPart.Name = "MenuItemPartManager_MoveUpPart";
            MenuItemPartManager_MoveUpPart.Click += new System.EventHandler(MenuItemPartManager_MoveUpPart_Click);
            // 
            // MenuItemPartManager_MoveDownPart
            // 
            resources.ApplyResources(MenuItemPartManager_MoveDownPart, "MenuItemPartManager_MoveDownPart");
            MenuItemPartManager_MoveDownPart.Name = "MenuItemPartManager_MoveDownPart";
            MenuItemPartManager_MoveDownPart.Click += new System.EventHandler(MenuItemPartManager_MoveDownPart_Click);
            // 
            // MenuItemPartParams
            // 
            MenuItemPartParams.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            MenuItemPartParams_SelectPartPicture,
            MenuItemPartParams_DeletePartPicture,
            toolStripSeparator3,
            MenuItemPartParams_AddOriginParams,
            MenuItemPartParams_DeleteOriginParams,
            MenuItemPartParams_AddOriginParamsData,
            MenuItemPartParams_SaveOriginParamsData,
            MenuItemPartParams_DeleteOriginParamsData,
            toolStripSeparator4,
            MenuItemPartParams_AddStructureParams,
            MenuItemPartParams_DeleteStructureParams,
            toolStripSeparator5,
            MenuItemPartParams_AddCharacteristicPoints,
            MenuItemPartParams_DeleteCharacteristicPoints,
            toolStripSeparator6,
            MenuItemPartParams_AddEntity,
            MenuItemPartParams_SaveEntityData,
            MenuItemPartParams_DeleteEntity,
            toolStripSeparator7,
            MenuItemPartParams_AddView,
            MenuItemPartParams_DeleteView,
            MenuItemPartParams_AddViewPicture,
            MenuItemPartParams_DeleteViewPicture,
            toolStripSeparator8,
            MenuItemPartParams_MoveUpData,
            MenuItemPartParams_MoveDownData});
            MenuItemPartParams.Name = "MenuItemPartParams";
            resources.ApplyResources(MenuItemPartParams, "MenuItemPartParams");
            // 
            // MenuItemPartParams_SelectPartPicture
            // 
            resources.ApplyResources(MenuItemPartParams_SelectPartPicture, "MenuItemPartParams_SelectPartPicture");
            MenuItemPartParams_SelectPartPicture.Name = "MenuItemPartParams_SelectPartPicture";
            MenuItemPartParams_SelectPartPicture.Click += new System.EventHandler(MenuItemPartParams_SelectPartPicture_Click);
            // 
            // MenuItemPartParams_DeletePartPicture
            // 
            resources.ApplyResources(MenuItemPartParams_DeletePartPicture, "MenuItemPartParams_DeletePartPicture");
            MenuItemPartParams_DeletePartPicture.Name = "MenuItemPartParams_DeletePartPicture";
            MenuItemPartParams_DeletePartPicture.Click += new System.EventHandler(MenuItemPartParams_DeletePartPicture_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // MenuItemPartParams_AddOriginParams
            // 
            resources.ApplyResources(MenuItemPartParams_AddOriginParams, "MenuItemPartParams_AddOriginParams");
            MenuItemPartParams_AddOriginParams.Name = "MenuItemPartParams_AddOriginParams";
            MenuItemPartParams_AddOriginParams.Click += new System.EventHandler(MenuItemPartParams_AddOriginParams_Click);
            // 
            // MenuItemPartParams_DeleteOriginParams
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteOriginParams, "MenuItemPartParams_DeleteOriginParams");
            MenuItemPartParams_DeleteOriginParams.Name = "MenuItemPartParams_DeleteOriginParams";
            MenuItemPartParams_DeleteOriginParams.Click += new System.EventHandler(MenuItemPartParams_DeleteOriginParams_Click);
            // 
            // MenuItemPartParams_AddOriginParamsData
            // 
            resources.ApplyResources(MenuItemPartParams_AddOriginParamsData, "MenuItemPartParams_AddOriginParamsData");
            MenuItemPartParams_AddOriginParamsData.Name = "MenuItemPartParams_AddOriginParamsData";
            MenuItemPartParams_AddOriginParamsData.Click += new System.EventHandler(MenuItemPartParams_AddOriginParamsData_Click);
            // 
            // MenuItemPartParams_SaveOriginParamsData
            // 
            resources.ApplyResources(MenuItemPartParams_SaveOriginParamsData, "MenuItemPartParams_SaveOriginParamsData");
            MenuItemPartParams_SaveOriginParamsData.Name = "MenuItemPartParams_SaveOriginParamsData";
            MenuItemPartParams_SaveOriginParamsData.Click += new System.EventHandler(MenuItemPartParams_SaveOriginParamsData_Click);
            // 
            // MenuItemPartParams_DeleteOriginParamsData
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteOriginParamsData, "MenuItemPartParams_DeleteOriginParamsData");
            MenuItemPartParams_DeleteOriginParamsData.Name = "MenuItemPartParams_DeleteOriginParamsData";
            MenuItemPartParams_DeleteOriginParamsData.Click += new System.EventHandler(MenuItemPartParams_DeleteOriginParamsData_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // MenuItemPartParams_AddStructureParams
            // 
            resources.ApplyResources(MenuItemPartParams_AddStructureParams, "MenuItemPartParams_AddStructureParams");
            MenuItemPartParams_AddStructureParams.Name = "MenuItemPartParams_AddStructureParams";
            MenuItemPartParams_AddStructureParams.Click += new System.EventHandler(MenuItemPartParams_AddStructureParams_Click);
            // 
            // MenuItemPartParams_DeleteStructureParams
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteStructureParams, "MenuItemPartParams_DeleteStructureParams");
            MenuItemPartParams_DeleteStructureParams.Name = "MenuItemPartParams_DeleteStructureParams";
            MenuItemPartParams_DeleteStructureParams.Click += new System.EventHandler(MenuItemPartParams_DeleteStructureParams_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // MenuItemPartParams_AddCharacteristicPoints
            // 
            resources.ApplyResources(MenuItemPartParams_AddCharacteristicPoints, "MenuItemPartParams_AddCharacteristicPoints");
            MenuItemPartParams_AddCharacteristicPoints.Name = "MenuItemPartParams_AddCharacteristicPoints";
            MenuItemPartParams_AddCharacteristicPoints.Click += new System.EventHandler(MenuItemPartParams_AddCharacteristicPoints_Click);
            // 
            // MenuItemPartParams_DeleteCharacteristicPoints
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteCharacteristicPoints, "MenuItemPartParams_DeleteCharacteristicPoints");
            MenuItemPartParams_DeleteCharacteristicPoints.Name = "MenuItemPartParams_DeleteCharacteristicPoints";
            MenuItemPartParams_DeleteCharacteristicPoints.Click += new System.EventHandler(MenuItemPartParams_DeleteCharacteristicPoints_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // MenuItemPartParams_AddEntity
            // 
            resources.ApplyResources(MenuItemPartParams_AddEntity, "MenuItemPartParams_AddEntity");
            MenuItemPartParams_AddEntity.Name = "MenuItemPartParams_AddEntity";
            MenuItemPartParams_AddEntity.Click += new System.EventHandler(MenuItemPartParams_AddEntity_Click);
            // 
            // MenuItemPartParams_SaveEntityData
            // 
            resources.ApplyResources(MenuItemPartParams_SaveEntityData, "MenuItemPartParams_SaveEntityData");
            MenuItemPartParams_SaveEntityData.Name = "MenuItemPartParams_SaveEntityData";
            MenuItemPartParams_SaveEntityData.Click += new System.EventHandler(MenuItemPartParams_SaveEntityData_Click);
            // 
            // MenuItemPartParams_DeleteEntity
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteEntity, "MenuItemPartParams_DeleteEntity");
            MenuItemPartParams_DeleteEntity.Name = "MenuItemPartParams_DeleteEntity";
            MenuItemPartParams_DeleteEntity.Click += new System.EventHandler(MenuItemPartParams_DeleteEntity_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // MenuItemPartParams_AddView
            // 
            resources.ApplyResources(MenuItemPartParams_AddView, "MenuItemPartParams_AddView");
            MenuItemPartParams_AddView.Name = "MenuItemPartParams_AddView";
            MenuItemPartParams_AddView.Click += new System.EventHandler(MenuItemPartParams_AddView_Click);
            // 
            // MenuItemPartParams_DeleteView
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteView, "MenuItemPartParams_DeleteView");
            MenuItemPartParams_DeleteView.Name = "MenuItemPartParams_DeleteView";
            MenuItemPartParams_DeleteView.Click += new System.EventHandler(MenuItemPartParams_DeleteView_Click);
            // 
            // MenuItemPartParams_AddViewPicture
            // 
            resources.ApplyResources(MenuItemPartParams_AddViewPicture, "MenuItemPartParams_AddViewPicture");
            MenuItemPartParams_AddViewPicture.Name = "MenuItemPartParams_AddViewPicture";
            MenuItemPartParams_AddViewPicture.Click += new System.EventHandler(MenuItemPartParams_AddViewPicture_Click);
            // 
            // MenuItemPartParams_DeleteViewPicture
            // 
            resources.ApplyResources(MenuItemPartParams_DeleteViewPicture, "MenuItemPartParams_DeleteViewPicture");
            MenuItemPartParams_DeleteViewPicture.Name = "MenuItemPartParams_DeleteViewPicture";
            MenuItemPartParams_DeleteViewPicture.Click += new System.EventHandler(MenuItemPartParams_DeleteViewPicture_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // 
            // MenuItemPartParams_MoveUpData
            // 
            resources.ApplyResources(MenuItemPartParams_MoveUpData, "MenuItemPartParams_MoveUpData");
            MenuItemPartParams_MoveUpData.Name = "MenuItemPartParams_MoveUpData";
            MenuItemPartParams_MoveUpData.Click += new System.EventHandler(MenuItemPartParams_MoveUpData_Click);
            // 
            // MenuItemPartParams_MoveDownData
            // 
            resources.ApplyResources(MenuItemPartParams_MoveDownData, "MenuItemPartParams_MoveDownData");
            MenuItemPartParams_MoveDownData.Name = "MenuItemPartParams_MoveDownData";
            MenuItemPartParams_MoveDownData.Click += new System.EventHandler(MenuItemPartParams_MoveDownData_Click);
            // 
            // menuItemView
            // 
            menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemView_PartManager});
            menuItemView.MergeIndex = 1;
            menuItemView.Name = "menuItemView";
            resources.ApplyResources(menuItemView, "menuItemView");
            // 
            // menuItemView_PartManager
            // 
            menuItemView_PartManager.Checked = true;
            menuItemView_PartManager.CheckOnClick = true;
            menuItemView_PartManager.CheckState = System.Windows.Forms.CheckState.Checked;
            menuItemView_PartManager.Name = "menuItemView_PartManager";
            resources.ApplyResources(menuItemView_PartManager, "menuItemView_PartManager");
            menuItemView_PartManager.Click += new System.EventHandler(menuItemView_PartManager_Click);
            // 
            // menuItemTools
            // 
            menuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemTools_BlockManager,
            menuItemTools_DatabaseCommonProperty,
            menuItemTools_ZipDatabase,
            menuItemTools_Options,
            menuItemTools_Search,
            menuItemTools_DatabaseUpgrade,
            menuItemTools_ParamsSort});
            menuItemTools.Name = "menuItemTools";
            resources.ApplyResources(menuItemTools, "menuItemTools");
            // 
            // menuItemTools_BlockManager
            // 
            resources.ApplyResources(menuItemTools_BlockManager, "menuItemTools_BlockManager");
            menuItemTools_BlockManager.Name = "menuItemTools_BlockManager";
            menuItemTools_BlockManager.Click += new System.EventHandler(menuItemTools_BlockManager_Click);
            // 
            // menuItemTools_DatabaseCommonProperty
            // 
            resources.ApplyResources(menuItemTools_DatabaseCommonProperty, "menuItemTools_DatabaseCommonProperty");
            menuItemTools_DatabaseCommonProperty.Name = "menuItemTools_DatabaseCommonProperty";
            menuItemTools_DatabaseCommonProperty.Click += new System.EventHandler(menuItemTools_DatabaseCommonProperty_Click);
            // 
            // menuItemTools_ZipDatabase
            // 
            resources.ApplyResources(menuItemTools_ZipDatabase, "menuItemTools_ZipDatabase");
            menuItemTools_ZipDatabase.Name = "menuItemTools_ZipDatabase";
            menuItemTools_ZipDatabase.Click += new System.EventHandler(menuItemTools_ZipDatabase_Click);
            // 
            // menuItemTools_Options
            // 
            resources.ApplyResources(menuItemTools_Options, "menuItemTools_Options");
            menuItemTools_Options.Name = "menuItemTools_Options";
            menuItemTools_Options.Click += new System.EventHandler(menuItemTools_Options_Click);
            // 
            // menuItemTools_Search
            // 
            resources.ApplyResources(menuItemTools_Search, "menuItemTools_Search");
            menuItemTools_Search.Name = "menuItemTools_Search";
            menuItemTools_Search.Click += new System.EventHandler(menuItemTools_Search_Click);
            // 
            // menuItemTools_DatabaseUpgrade
            // 
            resources.ApplyResources(menuItemTools_DatabaseUpgrade, "menuItemTools_DatabaseUpgrade");
            menuItemTools_DatabaseUpgrade.Name = "menuItemTools_DatabaseUpgrade";
            menuItemTools_DatabaseUpgrade.Click += new System.EventHandler(menuItemTools_DatabaseUpgrade_Click);
            // 
            // menuItemTools_ParamsSort
            // 
            resources.ApplyResources(menuItemTools_ParamsSort, "menuItemTools_ParamsSort");
            menuItemTools_ParamsSort.Name = "menuItemTools_ParamsSort";
            menuItemTools_ParamsSort.Click += new System.EventHandler(menuItemTools_ParamsSort_Click);
            // 
            // menuItemHelp
            // 
            menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemHelp_help,
            toolStripSeparator9,
            menuItemHelp_About,
            menuItemHelp_VisitHomePage});
            menuItemHelp.MergeIndex = 3;
            menuItemHelp.Name = "menuItemHelp";
            resources.ApplyResources(menuItemHelp, "menuItemHelp");
            // 
            // menuItemHelp_help
            // 
            resources.ApplyResources(menuItemHelp_help, "menuItemHelp_help");
            menuItemHelp_help.Name = "menuItemHelp_help";
            menuItemHelp_help.Click += new System.EventHandler(menuItemHelp_help_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            // 
            // menuItemHelp_About
            // 
            resources.ApplyResources(menuItemHelp_About, "menuItemHelp_About");
            menuItemHelp_About.Name = "menuItemHelp_About";
            menuItemHelp_About.Click += new System.EventHandler(menuItemHelp_About_Click);
            // 
            // menuItemHelp_VisitHomePage
            // 
            resources.ApplyResources(menuItemHelp_VisitHomePage, "menuItemHelp_VisitHomePage");
            menuItemHelp_VisitHomePage.Name = "menuItemHelp_VisitHomePage";
            menuItemHelp_VisitHomePage.Click += new System.EventHandler(menuItemHelp_VisitHomePage_Click);
            // 
            // toolBar
            // 
            toolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButtonNewPartDatabase,
            toolStripButton2,
            toolStripSeparator1,
            toolStripButtonDeleteSPB,
            toolStripButton4,
            toolStripButtonNewPartClass,
            toolStripButton6,
            toolStripButton7,
            toolStripSeparator13,
            toolStripButtonCreatePartClass,
            toolStripButton9,
            toolStripButtonAddPart,
            toolStripButtonDeletePart,
            toolStripButton12,
            toolStripButton13,
            toolStripSeparator14,
            toolStripButton14});
            resources.ApplyResources(toolBar, "toolBar");
            toolBar.Name = "toolBar";
            // 
            // toolStripButtonNewPartDatabase
            // 
            toolStripButtonNewPartDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonNewPartDatabase, "toolStripButtonNewPartDatabase");
            toolStripButtonNewPartDatabase.Name = "toolStripButtonNewPartDatabase";
            toolStripButtonNewPartDatabase.Click += new System.EventHandler(toolStripButtonNewPartDatabase_Click);
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.Name = "toolStripButton2";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonDeleteSPB
            // 
            toolStripButtonDeleteSPB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonDeleteSPB, "toolStripButtonDeleteSPB");
            toolStripButtonDeleteSPB.Name = "toolStripButtonDeleteSPB";
            toolStripButtonDeleteSPB.Click += new System.EventHandler(toolStripButtonDeleteSPB_Click);
            // 
            // toolStripButton4
            // 
            toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton4, "toolStripButton4");
            toolStripButton4.Name = "toolStripButton4";
            // 
            // toolStripButtonNewPartClass
            // 
            toolStripButtonNewPartClass.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonNewPartClass, "toolStripButtonNewPartClass");
            toolStripButtonNewPartClass.Name = "toolStripButtonNewPartClass";
            toolStripButtonNewPartClass.Click += new System.EventHandler(toolStripButtonNewPartClass_Click);
            // 
            // toolStripButton6
            // 
            toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton6, "toolStripButton6");
            toolStripButton6.Name = "toolStripButton6";
            // 
            // toolStripButton7
            // 
            toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton7, "toolStripButton7");
            toolStripButton7.Name = "toolStripButton7";
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");
            // 
            // toolStripButtonCreatePartClass
            // 
            toolStripButtonCreatePartClass.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonCreatePartClass, "toolStripButtonCreatePartClass");
            toolStripButtonCreatePartClass.Name = "toolStripButtonCreatePartClass";
            toolStripButtonCreatePartClass.Click += new System.EventHandler(toolStripButtonCreatePartClass_Click);
            // 
            // toolStripButton9
            // 
            toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton9, "toolStripButton9");
            toolStripButton9.Name = "toolStripButton9";
            // 
            // toolStripButtonAddPart
            // 
            toolStripButtonAddPart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonAddPart, "toolStripButtonAddPart");
            toolStripButtonAddPart.Name = "toolStripButtonAddPart";
            toolStripButtonAddPart.Click += new System.EventHandler(toolStripButtonAddPart_Click);
            // 
            // toolStripButtonDeletePart
            // 
            toolStripButtonDeletePart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonDeletePart, "toolStripButtonDeletePart");
            toolStripButtonDeletePart.Name = "toolStripButtonDeletePart";
            toolStripButtonDeletePart.Click += new System.EventHandler(toolStripButtonDeletePart_Click);
            // 
            // toolStripButton12
            // 
            toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton12, "toolStripButton12");
            toolStripButton12.Name = "toolStripButton12";
            // 
            // toolStripButton13
            // 
            toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton13, "toolStripButton13");
            toolStripButton13.Name = "toolStripButton13";
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(toolStripSeparator14, "toolStripSeparator14");
            // 
            // toolStripButton14
            // 
            toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton14, "toolStripButton14");
            toolStripButton14.Name = "toolStripButton14";
            toolStripButton14.Click += new System.EventHandler(toolStripButton14_Click);
            // 
            // toolStrip2
            // 
            toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButton15,
            toolStripButton16,
            toolStripSeparator15,
            toolStripButton17,
            toolStripButton18,
            toolStripButton19,
            toolStripButton20,
            toolStripButton21,
            toolStripSeparator16,
            toolStripButton22,
            toolStripButton23,
            toolStripSeparator17,
            toolStripButton24,
            toolStripButton25,
            toolStripSeparator18,
            toolStripButton26,
            toolStripButton27,
            toolStripButton28,
            toolStripSeparator19,
            toolStripButton29,
            toolStripButton30,
            toolStripButton31,
            toolStripButton32,
            toolStripSeparator20,
            toolStripButton33,
            toolStripButton34,
            toolStripSeparator21,
            toolStripButton35});
            resources.ApplyResources(toolStrip2, "toolStrip2");
            toolStrip2.Name = "toolStrip2";
            // 
            // toolStripButton15
            // 
            toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton15, "toolStripButton15");
            toolStripButton15.Name = "toolStripButton15";
            // 
            // toolStripButton16
            // 
            toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton16, "toolStripButton16");
            toolStripButton16.Name = "toolStripButton16";
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(toolStripSeparator15, "toolStripSeparator15");
            // 
            // toolStripButton17
            // 
            toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton17, "toolStripButton17");
            toolStripButton17.Name = "toolStripButton17";
            // 
            // toolStripButton18
            // 
            toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton18, "toolStripButton18");
            toolStripButton18.Name = "toolStripButton18";
            // 
            // toolStripButton19
            // 
            toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton19, "toolStripButton19");
            toolStripButton19.Name = "toolStripButton19";
            // 
            // toolStripButton20
            // 
            toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton20, "toolStripButton20");
            toolStripButton20.Name = "toolStripButton20";
            // 
            // toolStripButton21
            // 
            toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton21, "toolStripButton21");
            toolStripButton21.Name = "toolStripButton21";
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(toolStripSeparator16, "toolStripSeparator16");
            // 
            // toolStripButton22
            // 
            toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton22, "toolStripButton22");
            toolStripButton22.Name = "toolStripButton22";
            // 
            // toolStripButton23
            // 
            toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton23, "toolStripButton23");
            toolStripButton23.Name = "toolStripButton23";
            // 
            // toolStripSeparator17
            // 
            toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(toolStripSeparator17, "toolStripSeparator17");
            // 
            // toolStripButton24
            // 
            toolStripButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton24, "toolStripButton24");
            toolStripButton24.Name = "toolStripButton24";
            // 
            // toolStripButton25
            // 
            toolStripButton25.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton25, "toolStripButton25");
            toolStripButton25.Name = "toolStripButton25";
            // 
            // toolStripSeparator18
            // 
            toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(toolStripSeparator18, "toolStripSeparator18");
            // 
            // toolStripButton26
            // 
            toolStripButton26.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton26, "toolStripButton26");
            toolStripButton26.Name = "toolStripButton26";
            // 
            // toolStripButton27
            // 
            toolStripButton27.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton27, "toolStripButton27");
            toolStripButton27.Name = "toolStripButton27";
            // 
            // toolStripButton28
            // 
            toolStripButton28.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton28, "toolStripButton28");
            toolStripButton28.Name = "toolStripButton28";
            // 
            // toolStripSeparator19
            // 
            toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(toolStripSeparator19, "toolStripSeparator19");
            // 
            // toolStripButton29
            // 
            toolStripButton29.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton29, "toolStripButton29");
            toolStripButton29.Name = "toolStripButton29";
            // 
            // toolStripButton30
            // 
            toolStripButton30.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton30, "toolStripButton30");
            toolStripButton30.Name = "toolStripButton30";
            // 
            // toolStripButton31
            // 
            toolStripButton31.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton31, "toolStripButton31");
            toolStripButton31.Name = "toolStripButton31";
            // 
            // toolStripButton32
            // 
            toolStripButton32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton32, "toolStripButton32");
            toolStripButton32.Name = "toolStripButton32";
            // 
            // toolStripSeparator20
            // 
            toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(toolStripSeparator20, "toolStripSeparator20");
            // 
            // toolStripButton33
            // 
            toolStripButton33.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton33, "toolStripButton33");
            toolStripButton33.Name = "toolStripButton33";
            // 
            // toolStripButton34
            // 
            toolStripButton34.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton34, "toolStripButton34");
            toolStripButton34.Name = "toolStripButton34";
            // 
            // toolStripSeparator21
            // 
            toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(toolStripSeparator21, "toolStripSeparator21");
            // 
            // toolStripButton35
            // 
            toolStripButton35.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButton35, "toolStripButton35");
            toolStripButton35.Name = "toolStripButton35";
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripLabel1,
            toolStripTextBox1});
            toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            toolStrip1.SizeChanged += new System.EventHandler(toolStrip1_SizeChanged);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripTextBox1
            // 
            resources.ApplyResources(toolStripTextBox1, "toolStripTextBox1");
            toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolStripTextBox1.ReadOnly = true;
            // 
            // dockPanel
            // 
            dockPanel.ActiveAutoHideContent = null;
            resources.ApplyResources(dockPanel, "dockPanel");
            dockPanel.DockBackColor = SystemColors.AppWorkspace;
            dockPanel.DockBottomPortion = 150D;
            dockPanel.DockLeftPortion = 200D;
            dockPanel.DockRightPortion = 200D;
            dockPanel.DockTopPortion = 150D;
            dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            dockPanel.Name = "dockPanel";
            dockPanel.RightToLeftLayout = true;
            dockPanelGradient1.EndColor = SystemColors.ControlLight;
            dockPanelGradient1.StartColor = SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = SystemColors.Control;
            tabGradient1.StartColor = SystemColors.Control;
            tabGradient1.TextColor = SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = SystemColors.ControlLightLight;
            tabGradient2.StartColor = SystemColors.ControlLightLight;
            tabGradient2.TextColor = SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = SystemColors.Control;
            dockPanelGradient2.StartColor = SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = SystemColors.ControlLight;
            tabGradient3.StartColor = SystemColors.ControlLight;
            tabGradient3.TextColor = SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new Font("Segoe UI", 9F);
            tabGradient4.EndColor = SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = LinearGradientMode.Vertical;
            tabGradient4.StartColor = SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = SystemColors.Control;
            tabGradient5.StartColor = SystemColors.Control;
            tabGradient5.TextColor = SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = SystemColors.ControlLight;
            dockPanelGradient3.StartColor = SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = LinearGradientMode.Vertical;
            tabGradient6.StartColor = SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = Color.Transparent;
            tabGradient7.StartColor = Color.Transparent;
            tabGradient7.TextColor = SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            dockPanel.Theme = new PlainTheme(dockPanel.Theme, dockPanelSkin1);
            // 
            // DummyPartMainForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dockPanel);
            Controls.Add(toolStrip1);
            Controls.Add(toolBar);
            Controls.Add(mainMenu);
            Controls.Add(toolStrip2);
            MainMenuStrip = mainMenu;
            Name = "DummyPartMainForm";
            WindowState = FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(DummyPartMainForm_FormClosing);
            Load += new System.EventHandler(DummyPartMainForm_Load);
            mainMenu.ResumeLayout(false);
            mainMenu.PerformLayout();
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
