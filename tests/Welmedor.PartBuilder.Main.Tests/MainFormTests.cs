/*
 * Drives the part builder's main window through its menus, toolbar and part tree, and checks the
 * effect on index files, libraries, user settings and docked panels. The constructor puts the
 * built template and index beside the runner and points the ZWPATH_ variables into a folder owned
 * by the test. Dispose closes the window with its save prompt off, resets the shared settings and
 * deletes that folder. Each test calls Start, which sets the program's globals before showing the
 * window. Helpers reach private controls by reflection through Field and click items by name,
 * while dialogs are answered in OnModal callbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Welmedor.PartBuilder.Ctrl;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Main.Forms;
using Welmedor.PartBuilder.Main.Properties;
using Xunit;
using static Tests.Common.ModalForms;

namespace Welmedor.PartBuilder.Main.Tests
{
    /// <summary>
    /// Each test starts the main window as Program.Main joins it, on libraries it makes in a
    /// folder of its own that the path service points at. The program copies its empty library and
    /// index from beside itself, here the runner, so the built ones are put there too.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance gives each test its own folder, so libraries, the index and
        /// the saved layout never carry over between tests.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pbmain-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until Start runs, which lets Dispose skip closing when no window was made.
        /// </summary>
        private DummyPartMainForm main;

        public MainFormTests()
        {
            // The en-US template sits in a subfolder, which is why the target directory is created
            // before copying.
            foreach (string file in new[] { "Template.tpl", "en-US/Template.tpl", "zwmpartbuilder.ini" })
            {
                string built = Path.Combine(Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location), file);
                string beside = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                // When the runner's base directory is the assembly's own folder the two paths
                // match, and copying a file onto itself would fail.
                if (Path.GetFullPath(built) != Path.GetFullPath(beside))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(beside));
                    File.Copy(built, beside, true);
                }
            }
            foreach (string folder in new[] { "CONFIG", "DOCUMENTS", "TEMP" })
            {
                // This redirects the program's CONFIG, DOCUMENTS and TEMP folders into the test
                // folder, for example DOCUMENTS/spblib for the default index and CONFIG for the
                // layout file.
                Environment.SetEnvironmentVariable("ZWPATH_" + folder, Path.Combine(dir, folder));
            }
            // An empty IniPath makes Start fall back to the default index, which the first test
            // checks.
            Settings.Default.IniPath = "";
            // Deleting then asks for confirmation, so the delete tests can expect one question per
            // delete.
            Ctrl.Properties.Settings.Default.DeletePrompt = true;
            // The part form is static, so it is cleared to stop one test from starting with the
            // form of an earlier test.
            DummyPartMainForm.globalPartForm = null;
        }

        public void Dispose()
        {
            if (main != null && !main.IsDisposed)
            {
                // With the prompt off, closing opens no save question that nothing would answer.
                DummyPartMainForm.globalPartForm.SetPromptSaveCommand(false);
                main.Close();
            }
            // The settings are the user's, shared with the other programs' tests.
            Settings.Default.Reset();
            Ctrl.Properties.Settings.Default.Reset();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StartMakesTheDefaultIndexAndShowsTheExplorerAndADisabledPartForm()
        {
            Start();
            string ini = Path.Combine(dir, "DOCUMENTS", "spblib", "zwmpartbuilder.ini");
            Assert.True(File.Exists(ini));
            // The node stores the path with backslashes, so they are turned into this platform's
            // separator before comparing.
            Assert.Equal(ini, Info(Tree.Nodes[0]).fileNameINI.Replace('\\', Path.DirectorySeparatorChar));
            Assert.Equal(DockState.DockLeft, Explorer.DockState);
            Assert.Equal(DockState.Document, DummyPartMainForm.globalPartForm.DockState);
            Assert.False(DummyPartMainForm.globalPartForm.Enabled);
        }

        [Fact]
        public void StartReopensTheIndexOpenedLast()
        {
            Settings.Default.IniPath = Library("Pipes", "Valves", "Gate");
            Start();
            Assert.Equal(new[] { "Pipes" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The path runs from the index root to the library, then the folder, then the part.
            Assert.Equal("Gate", Tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text);
        }

        [Fact]
        public void OpenMenuOpensThePickedIndexAndRemembersIt()
        {
            string ini = Library("Pipes", "Valves", "Gate");
            Start();
            OnModal(() => Click("menuItemFile_OpenIni"), f => Pick(f, ini));
            Assert.Equal("Pipes", Tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(ini, Settings.Default.IniPath);
        }

        [Fact]
        public void LibrariesFoldersAndPartsAreAddedAndDeletedFromTheMenusAndToolbar()
        {
            Start();
            string spb = Path.Combine(dir, "DOCUMENTS", "spblib", "Steel.spb");
            Tree.SelectedNode = Tree.Nodes[0];
            // A new library first asks for its file and then opens a label edit, which EndEdit
            // commits.
            OnModal(() => Click("toolStripButtonNewPartDatabase"), f => Pick(f, spb));
            EndEdit(Tree.Nodes[0].LastNode);
            TreeNode library = Tree.Nodes[0].Nodes[0];
            // The edit box holds "Steel", and EndEdit appends "1", giving "Steel1".
            Assert.Equal("Steel1", library.Text);
            Assert.True(File.Exists(spb));

            Tree.SelectedNode = library;
            Click("toolStripButtonNewPartClass");
            EndEdit(library.LastNode);
            Tree.SelectedNode = library.Nodes[0];
            Click("MenuItemPartManager_AddPart");
            EndEdit(library.Nodes[0].LastNode);
            Assert.Single(SPBHelper.GetDirectory(spb)[0].listChildPart);

            Tree.SelectedNode = library.Nodes[0].Nodes[0];
            // DeletePrompt is true, so the delete asks once and the callback answers Yes.
            Assert.Equal(1, OnModal(() => Click("toolStripButtonDeletePart"), f => f.DialogResult = DialogResult.Yes));
            Assert.Empty(SPBHelper.GetDirectory(spb)[0].listChildPart);
            Tree.SelectedNode = library.Nodes[0];
            OnModal(() => Click("MenuItemPartManager_DeletePartClass"), f => f.DialogResult = DialogResult.Yes);
            Assert.Empty(SPBHelper.GetDirectory(spb));
            Tree.SelectedNode = library;
            // Removing the library empties both the tree and the index file.
            OnModal(() => Click("menuItemFile_MovePartDatabase"), f => f.DialogResult = DialogResult.Yes);
            Assert.Empty(Tree.Nodes[0].Nodes);
            Assert.Empty(INIHelper.OpenINI(Info(Tree.Nodes[0]).fileNameINI));
        }

        [Fact]
        public void SelectedNodeSetsTheCommandsAndAPartShowsInThePartForm()
        {
            Settings.Default.IniPath = Library("Pipes", "Valves", "Gate");
            Start();
            TreeNode part = Tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            Tree.SelectedNode = Tree.Nodes[0];
            Assert.True(Item("toolStripButtonNewPartDatabase").Enabled);
            // Commands are enabled according to the selected node: on the index root the
            // new-library button is on and the block manager is off, and on a part the reverse
            // holds.
            Assert.False(Item("menuItemTools_BlockManager").Enabled);
            Tree.SelectedNode = part;
            Assert.True(DummyPartMainForm.globalPartForm.Enabled);
            Assert.Equal(Info(part).partRow.PartID, DummyPartMainForm.globalPartForm.ucPartProperty1.PartId);
            Assert.Contains(Info(part).fileNameSPB, Field<ToolStripTextBox>(main, "toolStripTextBox1").Text);
            Assert.True(Item("menuItemTools_BlockManager").Enabled);
            Assert.False(Item("toolStripButtonNewPartDatabase").Enabled);
        }

        [Fact]
        public void BlockManagerAndCommonListsOpenOnTheSelectedPartsLibrary()
        {
            Settings.Default.IniPath = Library("Pipes", "Valves", "Gate");
            Start();
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            List<string> shown = new List<string>();
            // Records the type of the dialog's first control and the library path it shows, then
            // closes the dialog so the next click can run.
            Action<Form> read = f =>
            {
                Control control = f.Controls[0];
                shown.Add(control.GetType().Name + " " + Field<TextBox>(control, "txtFileNameSPB").Text);
                f.Close();
            };
            OnModal(() => Click("menuItemTools_BlockManager"), read);
            OnModal(() => Click("menuItemTools_DatabaseCommonProperty"), read);
            string spb = Info(Tree.SelectedNode).fileNameSPB;
            Assert.Equal(new[] { "UCBlock " + spb, "UCCommonProperty " + spb }, shown);
        }

        [Fact]
        public void OptionsSetAndClearTheBlockFlagOnTheParts()
        {
            Settings.Default.IniPath = Library("Pipes", "Valves", "Gate");
            Start();
            string spb = Info(Tree.Nodes[0].Nodes[0]).fileNameSPB;
            Assert.Equal(2, Options("btnAllBlock"));
            // Bit 1 of OutOption is the block flag, which btnAllBlock sets and btnAllBlockCancel
            // clears without touching the other bits.
            Assert.Equal(1, OutOption(spb) & 1);
            Assert.Equal(2, Options("btnAllBlockCancel"));
            Assert.Equal(0, OutOption(spb) & 1);
        }

        [Fact]
        public void OptionsOkKeepsTheChoicesAndReopensTheIndex()
        {
            Settings.Default.IniPath = Library("Pipes", "Valves", "Gate");
            Start();
            // With the tree emptied, finding Pipes again proves that pressing OK reopened the
            // index.
            Tree.Nodes[0].Nodes.Clear();
            OnModal(() => Click("menuItemTools_Options"), f =>
            {
                Field<CheckBox>(f, "checkDelete").Checked = false;
                Field<RadioButton>(f, "rdoDirectSaveCommand").Checked = true;
                Field<Button>(f, "btnOK").PerformClick();
            });
            Assert.False(Ctrl.Properties.Settings.Default.DeletePrompt);
            Assert.False(DummyPartMainForm.globalPartForm.GetPromptSaveCommand());
            Assert.Equal("Pipes", Tree.Nodes[0].Nodes[0].Text);
        }

        [Fact]
        public void ViewMenuHidesAndShowsThePartManager()
        {
            Start();
            Click("menuItemView_PartManager");
            Assert.True(Explorer.IsHidden);
            Click("menuItemView_PartManager");
            Assert.False(Explorer.IsHidden);
            // After hiding and showing again, the dock panel still holds exactly one explorer, and
            // it is the same instance.
            Assert.Same(Explorer, Explorer.DockPanel.Contents.OfType<DummyPartExplorerForm>().Single());
        }

        [Fact]
        public void LayoutIsSavedOnExitRestoredAtStartAndDroppedByExitWithoutSaving()
        {
            string layout = Path.Combine(dir, "CONFIG", "Welmedor.PartBuilder.Main.Config");
            Start();
            Explorer.DockState = DockState.DockRight;
            Click("menuItemFile_Exit");
            Assert.True(main.IsDisposed);
            Assert.True(File.Exists(layout));

            // The static part form is cleared before the second window is made, as in the
            // constructor.
            DummyPartMainForm.globalPartForm = null;
            Start();
            Assert.Equal(DockState.DockRight, Explorer.DockState);
            Click("menuItemFile_ExitWithoutSavingLayout");
            Assert.False(File.Exists(layout));
        }

        [Fact]
        public void SaveButtonAndTheClosePromptSaveThePart()
        {
            Settings.Default.IniPath = Library("Pipes", "Valves", "Gate");
            Start();
            Tree.SelectedNode = Tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            string spb = Info(Tree.SelectedNode).fileNameSPB;
            // The out-option control is private to the part property control, so reflection
            // reaches it.
            UCOutOption option = Field<UCOutOption>(DummyPartMainForm.globalPartForm.ucPartProperty1, "ucOutOption1");
            option.OutOption = 2;
            // The save button is expected to save with no dialog; the callback only closes
            // anything that does open.
            Assert.Equal(0, OnModal(() => Click("toolStripButton14"), f => f.Close()));
            Assert.Equal(2, OutOption(spb));

            option.OutOption = 4;
            DummyPartMainForm.globalPartForm.SetPromptSaveCommand(true);
            // With the prompt on, closing asks whether to save, and answering Yes writes the value
            // 4 before the window is disposed.
            Assert.Equal(1, OnModal(() => main.Close(), f => f.DialogResult = DialogResult.Yes));
            Assert.True(main.IsDisposed);
            Assert.Equal(4, OutOption(spb));
        }

        [Fact]
        public void HomePageThatCannotOpenIsReportedInAMessage()
        {
            Start();
            Assert.Equal(1, OnModal(() => Click("menuItemHelp_VisitHomePage"), f => f.Close()));
        }

        [Fact]
        public void ChineseCultureGivesTheChineseTexts()
        {
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            // The culture is changed before Start so the window is built with it, and the finally
            // block restores it for the other tests.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            try
            {
                Start();
                Assert.Equal("文件(&F)", Item("menuItemFile").Text);
                Assert.Equal("零件管理器", Explorer.Text);
                Assert.Equal("位置:", MainResources.String2);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        private void Start()
        {
            // The dummies are set before Show, so they are in place when the window loads.
            main = Program.globalMainForm = new DummyPartMainForm();
            Program.globalBlockManage = new DummyBlockManage();
            Program.globalCommonProperty = new DummyCommonProperty();
            main.Show();
        }

        /// <summary>
        /// Makes an index file holding one library with one folder and one part, and returns it.
        /// </summary>
        private string Library(string library, string folder, string part)
        {
            // Every call writes to the same parts.ini, replacing any earlier index.
            string ini = Path.Combine(dir, "lib", "parts.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            // Starts the index with no nodes; the library is then created into this index and
            // filled with one folder holding one part.
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            string spb = Path.Combine(dir, "lib", library + ".spb");
            INIHelper.OpenINI(ini);
            INIHelper.CreateSPB(library, spb);
            SPBHelper.AddPart(spb, SPBHelper.AddDirectory(spb, folder, null).directoryRow.ID, part);
            return ini;
        }

        /// <summary>
        /// Opens the options, clicks one of its buttons, answers Yes to its question and cancels.
        /// </summary>
        private int Options(string button)
        {
            return OnModal(() => Click("menuItemTools_Options"), f =>
            {
                // The callback runs for each modal form. On the options form the click is queued
                // with BeginInvoke so that it runs inside the dialog's own loop, and the Yes
                // question that the button raises then reaches the else branch; afterwards Cancel
                // closes the options.
                if (f is frmOptions)
                {
                    f.BeginInvoke(new Action(() =>
                    {
                        Field<Button>(f, button).PerformClick();
                        f.DialogResult = DialogResult.Cancel;
                    }));
                }
                else
                {
                    f.DialogResult = DialogResult.Yes;
                }
            });
        }

        private static int OutOption(string spb)
        {
            // Library makes exactly one folder with one part, so this reads that part's flags.
            return SPBHelper.GetDirectory(spb)[0].listChildPart[0].OutOption;
        }

        private DummyPartExplorerForm Explorer
        {
            // The explorer is a private field of the main form.
            get { return Field<DummyPartExplorerForm>(main, "m_partExplorer"); }
        }

        private CompPartTree Tree
        {
            get { return Explorer.ucPartExplorer1.ucPartTree1.cmpPartTree1; }
        }

        private static PartTreeNodeInfo Info(TreeNode node)
        {
            // Each tree node keeps its library and part data in its Tag.
            return (PartTreeNodeInfo)node.Tag;
        }

        /// <summary>
        /// Ends the label edit that a new library, folder or part is added with, as a user who
        /// types a name does.
        /// </summary>
        private void EndEdit(TreeNode node)
        {
            // DoEvents lets the label edit box appear before it is looked up as the tree's single
            // TextBox child.
            Application.DoEvents();
            Tree.Controls.OfType<TextBox>().Single().Text += "1";
            // EndEdit(false) commits the edited text, and the DoEvents that follows lets the tree
            // process the finished edit.
            node.EndEdit(false);
            Application.DoEvents();
        }

        private ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(main, name);
        }

        private void Click(string name)
        {
            Item(name).PerformClick();
        }

        private static T Field<T>(object o, string name)
        {
            // Searches public and non-public instance fields of the object's runtime type, then
            // casts the value to T.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Types the file name into an open or save dialog and confirms it.
        /// </summary>
        private static void Pick(Form dialog, string file)
        {
            // File dialogs nest their controls in containers, so a stack walk collects every level
            // of them.
            List<Control> all = new List<Control>();
            Stack<Control> stack = new Stack<Control>(new[] { dialog });
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                all.Add(c);
                foreach (Control child in c.Controls)
                {
                    stack.Push(child);
                }
            }
            // The first drop-down combo box is taken as the file name box, and clicking the
            // dialog's accept button confirms the typed path.
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            all.OfType<Button>().First(b => b == dialog.AcceptButton).PerformClick();
        }
    }
}
