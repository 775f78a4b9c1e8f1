/*
 * Dialog for building a filter expression for a part: the user inserts operators, functions and
 * parameter references into a rich text box and checks the result with a calculator helper. The
 * caller sets SPBFile, PartID, ParamType and FilterExp, then calls ShowParams, which loads the
 * parameter groups flagged in ParamType into the left tree trvParams and the first flagged group
 * into the right tree trvParam. Clicking tree nodes swaps the right tree's contents and the
 * description box. Double-clicking a leaf inserts a prefixed reference (O., S., T. or P.) at the
 * caret through InsertFilterExp. OK closes with DialogResult.OK only after CheckFilterExpress
 * passes, and the text is then left in FilterExp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Calculator;

namespace Welmedor.PartBuilder.Ctrl.FilterExp
{
    /// <summary>
    /// Modal filter-expression editor. Every button and tree edit goes through InsertFilterExp, so
    /// caret handling lives in one place. The tree code tells parameter groups apart only by
    /// comparing node text with the four *Param resource strings.
    /// </summary>
    public class frmFilterExp : Form
    {
        private IContainer components;
        private Label label1;
        /// <summary>
        /// Part whose parameters are listed and checked. CheckFilterExpress rejects a negative
        /// value, and the default 0 passes that test.
        /// </summary>
        public int partID = 0;
        private Button btnOK;
        private Button btnCheck;
        private Button btnCancel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Button btnOperator1;
        private Button btnOperator8;
        private Button btnOperator7;
        private Button btnOperator6;
        private Button btnOperator5;
        private Button btnOperator4;
        private Button btnOperator3;
        private Button btnOperator2;
        private RichTextBox rtxtFilterExp;
        private TabPage tabPage2;
        private Button btnTrigonometric7;
        private Button btnTrigonometric5;
        private Button btnTrigonometric6;
        private Button btnTrigonometric4;
        private Button btnTrigonometric3;
        private Button btnTrigonometric2;
        private Button btnTrigonometric1;
        private TabPage tabPage3;
        private Button btnArithmeticFunction5;
        private Button btnArithmeticFunction6;
        private Button btnArithmeticFunction4;
        private Button btnArithmeticFunction3;
        private Button btnArithmeticFunction2;
        private Button btnArithmeticFunction1;
        private TabPage tabPage4;
        private Button btnConstant5;
        private Button btnConstant4;
        private Button btnConstant3;
        private Button btnConstant2;
        private Button btnConstant1;
        private TabPage tabPage5;
        private Button btnTypeConversion3;
        private Button btnTypeConversion2;
        private Button btnTypeConversion1;
        private TabPage tabPage6;
        private Button btnDivideMarriage5;
        private Button btnDivideMarriage4;
        private Button btnDivideMarriage3;
        private Button btnDivideMarriage2;
        private Button btnDivideMarriage1;
        private TabPage tabPage7;
        private Button btnSizeLocation4;
        private Button btnSizeLocation3;
        private Button btnSizeLocation2;
        private Button btnSizeLocation1;
        private TabPage tabPage8;
        private Button btnTrimCharacter5;
        private Button btnTrimCharacter4;
        private Button btnTrimCharacter3;
        private Button btnTrimCharacter2;
        private Button btnTrimCharacter1;
        private TabPage tabPage9;
        private Button btnLogicalOperation3;
        private Button btnLogicalOperation2;
        private Button btnLogicalOperation1;
        private TabPage tabPage10;
        private Button btnRelationalOperation9;
        private Button btnRelationalOperation8;
        private Button btnRelationalOperation6;
        private Button btnRelationalOperation7;
        private Button btnRelationalOperation4;
        private Button btnRelationalOperation3;
        private Button btnRelationalOperation2;
        private Button btnRelationalOperation1;
        private Button btnArithmeticFunction7;
        private Button btnRelationalOperation5;
        private TreeView trvParams;
        private TreeView trvParam;
        private ImageList imageList1;
        private RichTextBox rtxtFilterDescription;
        private Button btnClearFilterExp;

        /// <summary>
        /// Static, so every instance of this dialog shares one helper. CheckFilterExpress
        /// overwrites its SPBFile, PartID and Formula before each check, so no earlier state
        /// carries over.
        /// </summary>
        private static CalculatorHelper _calculatorHelper = new CalculatorHelper();
        /// <summary>
        /// The four *Param strings are both the text of the root nodes and the keys the click
        /// handlers compare against. If two of them resolved to the same text, the first matching
        /// branch would always win.
        /// </summary>
        private String originalParam = CtrlResources.String9;
        private String structureParam = CtrlResources.String10;
        private String propertyParam = CtrlResources.String11;
        private String pointsParam = CtrlResources.String12;

        /// <summary>
        /// Description text shown in rtxtFilterDescription when the matching root node is selected.
        /// The order pairs one to one with the *Param strings above.
        /// </summary>
        private String originalTable = CtrlResources.String13;
        private String structureTable = CtrlResources.String14;
        private String propertyTable = CtrlResources.String15;
        private String pointsTable = CtrlResources.String16;
        /// <summary>
        /// Exactly four digit characters, read left to right as on/off flags for groups 1 to 4
        /// (original, structure, property, points) in ShowParams.
        /// </summary>
        public string paramType = String.Empty;
        /// <summary>
        /// Holds the expression passed in before ShowParams and the edited text afterwards.
        /// CheckFilterExpress writes to it even when the check then fails.
        /// </summary>
        public string filterExp = String.Empty;
        /// <summary>
        /// Source passed to every SPBHelper query and to the calculator helper. An empty value
        /// makes CheckFilterExpress fail at once.
        /// </summary>
        public string spbFile = String.Empty;

        /// <summary>
        /// Tooltips are attached after InitializeComponent because the buttons must already exist.
        /// </summary>
        public frmFilterExp()
        {
            InitializeComponent();
            InitialzieToolTip();
        }
        /// <summary>
        /// Shares one ToolTip among all function buttons, each with a resource text. AutoPopDelay
        /// of 1000 ms hides a tip after one second, and ShowAlways shows tips even when the form is
        /// not active.
        /// </summary>
        private void InitialzieToolTip()
        {
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            toolTip.AutoPopDelay = 1000;
            toolTip.InitialDelay = 200;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            toolTip.SetToolTip(btnOperator1, CtrlResources.String17);
            toolTip.SetToolTip(btnOperator2, CtrlResources.String18);
            toolTip.SetToolTip(btnOperator3, CtrlResources.String19);
            toolTip.SetToolTip(btnOperator4, CtrlResources.String20);
            toolTip.SetToolTip(btnOperator5, CtrlResources.String21);
            toolTip.SetToolTip(btnOperator6, CtrlResources.String22);
            toolTip.SetToolTip(btnOperator7, CtrlResources.String23);
            toolTip.SetToolTip(btnOperator8, CtrlResources.String24);

            toolTip.SetToolTip(btnTrigonometric1, CtrlResources.String25);
            toolTip.SetToolTip(btnTrigonometric2, CtrlResources.String26);
            toolTip.SetToolTip(btnTrigonometric3, CtrlResources.String27);
            toolTip.SetToolTip(btnTrigonometric4, CtrlResources.String28);
            toolTip.SetToolTip(btnTrigonometric5, CtrlResources.String29);
            toolTip.SetToolTip(btnTrigonometric6, CtrlResources.String30);
            toolTip.SetToolTip(btnTrigonometric7, CtrlResources.String31);

            toolTip.SetToolTip(btnArithmeticFunction1, CtrlResources.String32);
            toolTip.SetToolTip(btnArithmeticFunction2, CtrlResources.String33);
            toolTip.SetToolTip(btnArithmeticFunction3, CtrlResources.String34);
            toolTip.SetToolTip(btnArithmeticFunction4, CtrlResources.String35);
            toolTip.SetToolTip(btnArithmeticFunction5, CtrlResources.String36);
            toolTip.SetToolTip(btnArithmeticFunction6, CtrlResources.String37);
            toolTip.SetToolTip(btnArithmeticFunction7, CtrlResources.String38);

            toolTip.SetToolTip(btnConstant1, CtrlResources.String39);
            toolTip.SetToolTip(btnConstant2, CtrlResources.String40);
            toolTip.SetToolTip(btnConstant3, CtrlResources.String41);
            toolTip.SetToolTip(btnConstant4, CtrlResources.String42);
            toolTip.SetToolTip(btnConstant5, CtrlResources.String43);

            toolTip.SetToolTip(btnTypeConversion1, CtrlResources.String44);
            toolTip.SetToolTip(btnTypeConversion2, CtrlResources.String45);
            toolTip.SetToolTip(btnTypeConversion3, CtrlResources.String46);

            toolTip.SetToolTip(btnDivideMarriage1, CtrlResources.String47);
            toolTip.SetToolTip(btnDivideMarriage2, CtrlResources.String48);
            toolTip.SetToolTip(btnDivideMarriage3, CtrlResources.String49);
            toolTip.SetToolTip(btnDivideMarriage4, CtrlResources.String50);
            toolTip.SetToolTip(btnDivideMarriage5, CtrlResources.String51);

            toolTip.SetToolTip(btnSizeLocation1, CtrlResources.String52);
            toolTip.SetToolTip(btnSizeLocation2, CtrlResources.String53);
            toolTip.SetToolTip(btnSizeLocation3, CtrlResources.String54);
            toolTip.SetToolTip(btnSizeLocation4, CtrlResources.String55);

            toolTip.SetToolTip(btnTrimCharacter1, CtrlResources.String56);
            toolTip.SetToolTip(btnTrimCharacter2, CtrlResources.String57);
            toolTip.SetToolTip(btnTrimCharacter3, CtrlResources.String58);
            toolTip.SetToolTip(btnTrimCharacter4, CtrlResources.String59);
            toolTip.SetToolTip(btnTrimCharacter5, CtrlResources.String60);

            toolTip.SetToolTip(btnLogicalOperation1, CtrlResources.String61);
            toolTip.SetToolTip(btnLogicalOperation2, CtrlResources.String62);
            toolTip.SetToolTip(btnLogicalOperation3, CtrlResources.String63);
            toolTip.SetToolTip(btnRelationalOperation1, CtrlResources.String64);
            toolTip.SetToolTip(btnRelationalOperation2, CtrlResources.String65);
            toolTip.SetToolTip(btnRelationalOperation3, CtrlResources.String66);
            toolTip.SetToolTip(btnRelationalOperation4, CtrlResources.String67);
            toolTip.SetToolTip(btnRelationalOperation5, CtrlResources.String68);
            toolTip.SetToolTip(btnRelationalOperation6, CtrlResources.String69);
            toolTip.SetToolTip(btnRelationalOperation7, CtrlResources.String70);
            toolTip.SetToolTip(btnRelationalOperation8, CtrlResources.String71);
            toolTip.SetToolTip(btnRelationalOperation9, CtrlResources.String72);
        }

        /// <summary>
        /// Inserts express at the caret, replacing any selection, then puts the caret start
        /// characters before the end of the inserted text. Example: with the caret at 3, "sin()"
        /// (length 5, start 1) leaves the caret at 3 + 5 - 1 = 7, between the parentheses. "()!"
        /// with start 2 leaves it just after "(".
        /// </summary>
        private void InsertFilterExp(string express, int start)
        {
            // Clearing the selection first makes the insert replace the highlighted text and moves
            // SelectionStart to where that text began.
            if (!String.IsNullOrEmpty(rtxtFilterExp.SelectedText))
            {
                rtxtFilterExp.SelectedText = "";
            }
            int begin = rtxtFilterExp.SelectionStart;
            rtxtFilterExp.Focus();
            // The whole Text is reassigned rather than using SelectedText, so the caret position
            // has to be restored explicitly on the next line.
            rtxtFilterExp.Text = rtxtFilterExp.Text.Insert(begin, express);
            rtxtFilterExp.Select(begin + express.Length - start, 0);
        }

        /// <summary>
        /// Fills both trees from the flags in paramType and always copies filterExp into the editor
        /// first, even when it returns false. Example: "1010" loads groups 1 and 3 into trvParams
        /// and only group 1 into trvParam. Returns false, with no trees loaded, when paramType is
        /// empty or not four characters long.
        /// </summary>
        public Boolean ShowParams()
        {
            rtxtFilterExp.Text = filterExp;
            if (String.IsNullOrEmpty(paramType) || paramType.Length != 4)
            {
                return false;
            }

            int index = 0;
            int count = 0;
            foreach (char c in paramType)
            {
                // index is 1-based so it matches the case numbers in LoadLeftTreeParam.
                index++;

                // Each character is parsed as a single digit. A non-digit makes Int32.Parse throw
                // FormatException out of this method, and any digit other than 1 just leaves that
                // group out.
                if (Int32.Parse(String.Format("{0}", c)) == 1)
                {
                    LoadLeftTreeParam(trvParams, index);
                    count++;

                    // Only the first enabled group is mirrored into the right tree, so its initial
                    // view matches the top root of the left tree.
                    if (count == 1)
                    {
                        LoadLeftTreeParam(trvParam, index);
                        trvParam.ExpandAll();
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Adds one root for group paramIndex (1 original, 2 structure, 3 property, 4 points) to
        /// treeView and a child for each non-empty name. Root images 0 to 3 follow the group
        /// number, and any other index adds nothing. The root is added before the query, so if
        /// SPBHelper throws, the empty root stays and the exception is shown in a message box.
        /// </summary>
        private void LoadLeftTreeParam(TreeView treeView, int paramIndex)
        {
            switch (paramIndex)
            {
                case 1:
                    try
                    {
                        TreeNode nodeOriginal = AddRoot(treeView, originalParam, 0);
                        ZWPartInputParasDataTable dtOriginal = SPBHelper.GetPartInputPara(spbFile, partID);
                        if (dtOriginal.Rows.Count > 0)
                        {
                            foreach (ZWPartInputParasRow row in dtOriginal)
                            {
                                // Column 2 of the input-parameter row supplies the node text.
                                // Blank names are skipped so that no empty node can later produce
                                // a bare "O." reference.
                                String value = String.Format("{0}", row[2]);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    AddRootChild(nodeOriginal, value, 0);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    break;
                case 2:
                    try
                    {
                        TreeNode nodeStructure = AddRoot(treeView, structureParam, 1);
                        ZWPartStructureParasDataTable dtStructure = SPBHelper.GetPartStructPara(spbFile, partID);
                        if (dtStructure.Rows.Count > 0)
                        {
                            foreach (ZWPartStructureParasRow row in dtStructure)
                            {
                                // Structure rows whose type field matches either literal below,
                                // ignoring case, are left out of the tree. All other rows with a
                                // non-empty name become children.
                                Boolean isTable = false;
                                String fieldType = String.Format("{0}", row[3]);
                                if (!String.IsNullOrEmpty(fieldType))
                                {
                                    if (String.Compare(fieldType, "ZWDBSCA", true) == 0
                                        || String.Compare(fieldType, "THDBSCA", true) == 0)
                                    {
                                        isTable = true;
                                    }
                                }
                                if (isTable == false)
                                {
                                    String value = String.Format("{0}", row[2]);
                                    if (!String.IsNullOrEmpty(value))
                                    {
                                        AddRootChild(nodeStructure, value, 1);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    break;
                case 3:
                    try
                    {
                        TreeNode nodeProperty = AddRoot(treeView, propertyParam, 2);
                        // The property list is queried by file only, without partID, unlike the
                        // other three groups.
                        ZWPropertiesDataTable dtPartProperties = SPBHelper.GetPartProperties(spbFile);
                        if (dtPartProperties.Rows.Count > 0)
                        {
                            foreach (ZWPropertiesRow row in dtPartProperties)
                            {
                                // Properties take their name from column 1, not column 2 as in the
                                // other groups.
                                String value = String.Format("{0}", row[1]);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    AddRootChild(nodeProperty, value, 2);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    break;
                case 4:
                    try
                    {
                        TreeNode nodePoints = AddRoot(treeView, pointsParam, 3);
                        ZWPartPointsDataTable dtPartPoints = SPBHelper.GetPartPoints(spbFile, partID);
                        if (dtPartPoints.Rows.Count > 0)
                        {
                            foreach (ZWPartPointsRow row in dtPartPoints)
                            {
                                String value = String.Format("{0}", row[2]);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    // Each point gets three children named name.X, name.Y and
                                    // name.Z with images 4, 5 and 6. For a point "A" these are
                                    // "A.X", "A.Y" and "A.Z", which the double-click handlers turn
                                    // into references.
                                    TreeNode nodePoint = AddRootChild(nodePoints, value, 3);
                                    AddRootChild(nodePoint, value + ".X", 4);
                                    AddRootChild(nodePoint, value + ".Y", 5);
                                    AddRootChild(nodePoint, value + ".Z", 6);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs on every mouse-down in trvParams, after the node under the cursor has been
        /// selected. A root node reloads trvParam with that group and shows its description. A
        /// property child shows that property's description. A point child replaces trvParam with
        /// that single point and its X/Y/Z nodes. Other nodes only get their icon changed.
        /// </summary>
        private void LoadRightTreeParam()
        {
            TreeNode node = trvParams.SelectedNode;
            if (node == null)
            {
                return;
            }

            // Icon 3 normally and 7 while selected, whatever group the node belongs to.
            node.ImageIndex = 3;
            node.SelectedImageIndex = 7;
            TreeNode nodeParent = node.Parent;
            if (nodeParent == null)
            {
                // Clearing first keeps exactly one group in the right tree, whatever was shown
                // before.
                trvParam.Nodes.Clear();
                if (node.Text == originalParam)
                {
                    LoadLeftTreeParam(trvParam, 1);
                    rtxtFilterDescription.Text = originalTable;
                }
                else if (node.Text == structureParam)
                {
                    LoadLeftTreeParam(trvParam, 2);
                    rtxtFilterDescription.Text = structureTable;
                }
                else if (node.Text == propertyParam)
                {
                    LoadLeftTreeParam(trvParam, 3);
                    rtxtFilterDescription.Text = propertyTable;
                }
                else if (node.Text == pointsParam)
                {
                    LoadLeftTreeParam(trvParam, 4);
                    rtxtFilterDescription.Text = pointsTable;
                }
                trvParam.ExpandAll();
                return;
            }

            if (nodeParent.Text == propertyParam)
            {
                // Passes the left tree, so LoadPropertyParam works out the description from the
                // node just selected there.
                LoadPropertyParam(trvParams);
                return;
            }
            if (nodeParent.Text == pointsParam)
            {
                trvParam.Nodes.Clear();
                // The point becomes the root of trvParam, so its axis nodes have the point as
                // parent. trvParam_DoubleClick then sends them to its "P." branch.
                TreeNode nodePoint = AddRoot(trvParam, node.Text, 3);
                AddRootChild(nodePoint, node.Text + ".X", 4);
                AddRootChild(nodePoint, node.Text + ".Y", 5);
                AddRootChild(nodePoint, node.Text + ".Z", 6);
                trvParam.ExpandAll();
                return;
            }
        }
        /// <summary>
        /// Shows a description for the selected node of treeView. A root shows its group's table
        /// text. A child of the property root shows the description from the part-property row
        /// whose index column equals the child's 0-based position. Example: the third property
        /// child gives nodeIndex 2 and matches the row whose column 1 is "2". If no row matches,
        /// the description box keeps its previous text. Any exception, including a non-numeric
        /// index, ends in a message box.
        /// </summary>
        private void LoadPropertyParam(TreeView treeView)
        {
            try
            {
                TreeNode node = treeView.SelectedNode;
                if (node == null)
                {
                    return;
                }
                if (node.Text == originalParam)
                {
                    rtxtFilterDescription.Text = originalTable;
                }
                else if (node.Text == structureParam)
                {
                    rtxtFilterDescription.Text = structureTable;
                }
                else if (node.Text == propertyParam)
                {
                    rtxtFilterDescription.Text = propertyTable;
                }
                else if (node.Text == pointsParam)
                {
                    rtxtFilterDescription.Text = pointsTable;
                }
                // The icon is changed before the parent checks, so roots and non-property children
                // get it too.
                node.ImageIndex = 3;
                node.SelectedImageIndex = 7;
                TreeNode nodeParent = node.Parent;
                if (nodeParent == null)
                {
                    return;
                }

                if (nodeParent.Text != propertyParam)
                {
                    return;
                }

                // Counters start at -1 so the first sibling is position 0. The match is by text,
                // so with duplicate names every one maps to the position of the first; nodeIndex
                // stays -1 when nothing matches.
                int nodeCount = -1;
                int nodeIndex = -1;
                foreach (TreeNode n in nodeParent.Nodes)
                {
                    nodeCount += 1;
                    if (n.Text == node.Text)
                    {
                        nodeIndex = nodeCount;
                        break;
                    }
                }

                ZWPartPrptysDataTable dtPartPrptys = SPBHelper.GetPartPrptys(spbFile, partID);
                if (dtPartPrptys.Rows.Count > 0)
                {
                    foreach (ZWPartPrptysRow row in dtPartPrptys)
                    {
                        int index = Int32.Parse(string.Format("{0}", row[1]));
                        String sDescription = String.Format("{0}", row[2]);
                        if (index == nodeIndex)
                        {
                            rtxtFilterDescription.Text = sDescription;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Creates a root node using imageIndex for both its normal and selected icon and appends
        /// it to treeView.
        /// </summary>
        private TreeNode AddRoot(TreeView treeView, string rootName, int imageIndex)
        {
            TreeNode rootNode = new TreeNode(rootName, imageIndex, imageIndex);
            rootNode.SelectedImageIndex = imageIndex;

            treeView.Nodes.Add(rootNode);
            return rootNode;
        }

        /// <summary>
        /// Appends a child with imageIndex for both icons. It also sets the parent's
        /// SelectedImageIndex to the same value, so the parent's selected icon follows the last
        /// child added.
        /// </summary>
        private TreeNode AddRootChild(TreeNode selectedNode, string childName, int imageIndex)
        {
            TreeNode childNode = new TreeNode(childName, imageIndex, imageIndex);
            selectedNode.Nodes.Add(childNode);
            selectedNode.SelectedImageIndex = imageIndex;
            return childNode;
        }
        /// <summary>
        /// Checks the editor text with the shared calculator helper and colours the whole
        /// expression red when CheckFormulaParam returns 0, blue otherwise. Returns false without
        /// any message when spbFile is empty, partID is negative or the text is empty. In both
        /// coloured cases the caret is moved to the end and the editor gets focus.
        /// </summary>
        private Boolean CheckFilterExpress()
        {
            if (String.IsNullOrEmpty(spbFile) || partID < 0)
            {
                return false;
            }

            // The text is copied into filterExp before it is checked, so a failed check still
            // changes FilterExp.
            filterExp = rtxtFilterExp.Text;
            if (String.IsNullOrEmpty(filterExp))
            {
                return false;
            }
            string errMsg = String.Empty;
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partID;
            _calculatorHelper.Formula = filterExp;
            // A result of 0 is treated as failure, and errMsg, filled through ref, is what the
            // user sees.
            if (_calculatorHelper.CheckFormulaParam(ref errMsg) == 0)
            {
                MessageBox.Show(errMsg);
                // Select followed by SelectionColor recolours every character. SelectionStart then
                // collapses the selection to the end, so the next insert goes there instead of
                // replacing the text.
                rtxtFilterExp.Select(0, rtxtFilterExp.Text.Length);
                rtxtFilterExp.SelectionColor = Color.Red;
                rtxtFilterExp.SelectionStart = rtxtFilterExp.TextLength;
                rtxtFilterExp.Focus();
                return false;
            }
            rtxtFilterExp.Select(0, rtxtFilterExp.Text.Length);
            rtxtFilterExp.SelectionColor = Color.Blue;
            rtxtFilterExp.SelectionStart = rtxtFilterExp.TextLength;
            rtxtFilterExp.Focus();
            return true;
        }
        /// <summary>
        /// The properties wrap the same public fields, so writes through either one are seen by
        /// ShowParams and CheckFilterExpress. Callers set them before calling ShowParams.
        /// </summary>
        public string ParamType
        {
            get { return paramType; }
            set { paramType = value; }
        }

        public string FilterExp
        {
            get { return filterExp; }
            set { filterExp = value; }
        }
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }
        public int PartID
        {
            get { return partID; }
            set { partID = value; }
        }
        private void btnClearFilterExp_Click(object sender, EventArgs e)
        {
            // Only the text is emptied; filterExp keeps its value until the next check.
            rtxtFilterExp.Text = "";
        }
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The boolean result is ignored. The red/blue colouring and the message box are the
            // only feedback.
            CheckFilterExpress();
        }
        /// <summary>
        /// The dialog closes only after a passing check, so a caller seeing DialogResult.OK can
        /// read FilterExp as the text that passed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckFilterExpress())
                return;
            filterExp = rtxtFilterExp.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// filterExp is not restored on cancel, so it still holds any text copied in by an earlier
        /// Check click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handlers with start 0 leave the caret right after the inserted token. Those with start 1
        /// place it before the closing parenthesis so the argument can be typed at once.
        /// </summary>
        private void btnOperator1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("(", 0);
        }

        private void btnOperator2_Click(object sender, EventArgs e)
        {
            InsertFilterExp(")", 0);
        }

        private void btnOperator3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("+", 0);
        }

        private void btnOperator4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("-", 0);
        }

        private void btnOperator5_Click(object sender, EventArgs e)
        {
            InsertFilterExp("*", 0);
        }

        private void btnOperator6_Click(object sender, EventArgs e)
        {
            InsertFilterExp("/", 0);
        }

        private void btnOperator7_Click(object sender, EventArgs e)
        {
            InsertFilterExp("^", 0);
        }

        /// <summary>
        /// start 2 on "()!" puts the caret inside the parentheses, in front of ")!".
        /// </summary>
        private void btnOperator8_Click(object sender, EventArgs e)
        {
            InsertFilterExp("()!", 2);
        }

        private void btnTrigonometric1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("sin()", 1);
        }

        private void btnTrigonometric2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("cos()", 1);
        }

        private void btnTrigonometric3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("tan()", 1);
        }

        private void btnTrigonometric4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("arcsin()", 1);
        }

        private void btnTrigonometric5_Click(object sender, EventArgs e)
        {
            InsertFilterExp("arccos()", 1);
        }

        private void btnTrigonometric6_Click(object sender, EventArgs e)
        {
            InsertFilterExp("arctan()", 1);
        }

        private void btnTrigonometric7_Click(object sender, EventArgs e)
        {
            InsertFilterExp("arcctan()", 1);
        }

        private void btnArithmeticFunction1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("sqrt()", 1);
        }

        private void btnArithmeticFunction2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("ln()", 1);
        }

        private void btnArithmeticFunction3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("log()", 1);
        }

        private void btnArithmeticFunction4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("int()", 1);
        }

        private void btnArithmeticFunction5_Click(object sender, EventArgs e)
        {
            InsertFilterExp("deci()", 1);
        }

        private void btnArithmeticFunction6_Click(object sender, EventArgs e)
        {
            InsertFilterExp("preci()", 1);
        }

        private void btnArithmeticFunction7_Click(object sender, EventArgs e)
        {
            InsertFilterExp("mod()", 1);
        }

        /// <summary>
        /// Inserts the literal token as shown, with no prefix and no parentheses.
        /// </summary>
        private void btnConstant1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("ZWdbSCA", 0);
        }

        private void btnConstant2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("pi", 0);
        }

        private void btnConstant3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("exp", 0);
        }

        private void btnConstant4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("1", 0);
        }

        private void btnConstant5_Click(object sender, EventArgs e)
        {
            InsertFilterExp("0", 0);
        }

        private void btnTypeConversion1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("R2S()", 1);
        }

        private void btnTypeConversion2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("S2R()", 1);
        }

        private void btnTypeConversion3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrCase()", 1);
        }

        private void btnDivideMarriage1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrCat()", 1);
        }

        private void btnDivideMarriage2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrSub()", 1);
        }

        private void btnDivideMarriage3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("Left()", 1);
        }

        private void btnDivideMarriage4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("Right()", 1);
        }

        private void btnDivideMarriage5_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrSubN()", 1);
        }

        private void btnSizeLocation1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrLen()", 1);
        }

        private void btnSizeLocation2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrFind()", 1);
        }

        private void btnSizeLocation3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrFindN()", 1);
        }

        private void btnSizeLocation4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrMismatch()", 1);
        }

        private void btnTrimCharacter1_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrTrim()", 1);
        }

        private void btnTrimCharacter2_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrTrimS()", 1);
        }

        private void btnTrimCharacter3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrReplace()", 1);
        }

        private void btnTrimCharacter4_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrDelete()", 1);
        }

        private void btnTrimCharacter5_Click(object sender, EventArgs e)
        {
            InsertFilterExp("StrInsert()", 1);
        }

        /// <summary>
        /// The logical and relational operators carry their own surrounding spaces, so they can be
        /// inserted between operands without typing spaces.
        /// </summary>
        private void btnLogicalOperation1_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" And ", 0);
        }

        private void btnLogicalOperation2_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" Or ", 0);
        }

        private void btnLogicalOperation3_Click(object sender, EventArgs e)
        {
            InsertFilterExp("Not()", 1);
        }

        private void btnRelationalOperation1_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" > ", 0);
        }

        private void btnRelationalOperation2_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" < ", 0);
        }

        private void btnRelationalOperation3_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" >= ", 0);
        }

        private void btnRelationalOperation4_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" <= ", 0);
        }

        private void btnRelationalOperation5_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" = ", 0);
        }

        private void btnRelationalOperation6_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" <> ", 0);
        }

        private void btnRelationalOperation7_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" Like ", 0);
        }

        private void btnRelationalOperation8_Click(object sender, EventArgs e)
        {
            InsertFilterExp(" == ", 0);
        }

        /// <summary>
        /// Inserted with the caret between the parentheses, like the other functions.
        /// </summary>
        private void btnRelationalOperation9_Click(object sender, EventArgs e)
        {
            InsertFilterExp("If()", 1);
        }

        /// <summary>
        /// Double-click on the left tree. A root reloads the right tree with its group, as the
        /// preceding mouse-down already did. A direct child of the original, structure or property
        /// root inserts "O.", "S." or "T." plus its name. A point axis node such as "A.X" inserts
        /// "P.A.X". A point node itself inserts nothing, because its grandparent is null.
        /// </summary>
        private void trvParams_DoubleClick(object sender, EventArgs e)
        {
            TreeNode node = trvParams.SelectedNode;
            if (node == null)
            {
                return;
            }

            TreeNode nodeParent = node.Parent;
            if (nodeParent == null)
            {
                trvParam.Nodes.Clear();
                if (node.Text == originalParam)
                {
                    LoadLeftTreeParam(trvParam, 1);
                    trvParam.ExpandAll();
                }
                else if (node.Text == structureParam)
                {
                    LoadLeftTreeParam(trvParam, 2);
                    trvParam.ExpandAll();
                }
                else if (node.Text == propertyParam)
                {
                    LoadLeftTreeParam(trvParam, 3);
                    trvParam.ExpandAll();
                }
                else if (node.Text == pointsParam)
                {
                    LoadLeftTreeParam(trvParam, 4);
                    trvParam.ExpandAll();
                }
                return;
            }
            nodeParent = node.Parent;
            // Matching the parent's text alone could also hit a deeper node that shares a root's
            // name. The next check keeps only children whose parent is a real root.
            if (nodeParent.Text == originalParam || nodeParent.Text == structureParam || nodeParent.Text == propertyParam)
            {
                if (node.Parent.Parent != null)
                {
                    return;
                }

                String value = node.Text;
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }
                if (nodeParent.Text == originalParam)
                {
                    value = "O." + value;
                    InsertFilterExp(value, 0);
                }
                else if (nodeParent.Text == structureParam)
                {
                    value = "S." + value;
                    InsertFilterExp(value, 0);
                }
                else if (nodeParent.Text == propertyParam)
                {
                    value = "T." + value;
                    InsertFilterExp(value, 0);
                }
            }
            else
            {
                // Moves to the grandparent, so only nodes two levels below the points root (the
                // X/Y/Z axis nodes) pass the check that follows.
                nodeParent = nodeParent.Parent;
                if (nodeParent == null)
                {
                    return;
                }

                String value = node.Text;
                if (nodeParent.Text == pointsParam)
                {
                    value = "P." + value;
                    InsertFilterExp(value, 0);
                }
            }
        }

        /// <summary>
        /// Double-click on the right tree. Roots insert nothing. Children of the original,
        /// structure or property roots get "O.", "S." or "T.". Every other non-root node gets "P.".
        /// That includes point names under the points root and the axis nodes of the single-point
        /// view built by LoadRightTreeParam, so "A.Y" becomes "P.A.Y".
        /// </summary>
        private void trvParam_DoubleClick(object sender, EventArgs e)
        {
            TreeNode node = trvParam.SelectedNode;
            if (node == null)
            {
                return;
            }

            TreeNode nodeParent = node.Parent;
            if (nodeParent == null)
            {
                return;
            }
            if (nodeParent.Text == originalParam || nodeParent.Text == structureParam || nodeParent.Text == propertyParam)
            {
                if (node.Parent.Parent != null)
                {
                    return;
                }

                String value = node.Text;
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }
                if (nodeParent.Text == originalParam)
                {
                    value = "O." + value;
                    InsertFilterExp(value, 0);
                }
                else if (nodeParent.Text == structureParam)
                {
                    value = "S." + value;
                    InsertFilterExp(value, 0);
                }
                else if (nodeParent.Text == propertyParam)
                {
                    value = "T." + value;
                    InsertFilterExp(value, 0);
                }
            }
            else
            {
                // Unlike the left-tree handler, this branch has no empty-text or grandparent
                // check, so any remaining node is inserted as a point reference.
                String value = node.Text;
                value = "P." + value;
                InsertFilterExp(value, 0);
            }
        }


        /// <summary>
        /// Selects the node under the cursor before LoadRightTreeParam reads SelectedNode. A click
        /// on empty space sets SelectedNode to null, and LoadRightTreeParam then returns at once.
        /// </summary>
        private void trvParams_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Object Node = sender;
            if (Node is TreeView)
            {
                trvParams.SelectedNode = trvParams.GetNodeAt(e.X, e.Y);
                LoadRightTreeParam();
            }
        }

        /// <summary>
        /// Same selection step for the right tree, followed by a description refresh through
        /// LoadPropertyParam on trvParam.
        /// </summary>
        private void trvParam_MouseDown(object sender, MouseEventArgs e)
        {
            Object Node = sender;
            if (Node is TreeView)
            {
                trvParam.SelectedNode = trvParam.GetNodeAt(e.X, e.Y);
                LoadPropertyParam(trvParam);
            }
        }



        /// <summary>
        /// Disposes the container that owns imageList1 along with the form's other components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their localized text and layout from the form's resources,
        /// and wires each button and tree event to its handler. imageList1 holds the eight icons,
        /// indices 0 to 7, used by AddRoot, AddRootChild and the selection code. rtxtFilterExp
        /// starts with red text until CheckFilterExpress recolours it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFilterExp));
            label1 = new Label();
            btnOK = new Button();
            btnCheck = new Button();
            btnCancel = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            btnOperator8 = new Button();
            btnOperator7 = new Button();
            btnOperator6 = new Button();
            btnOperator5 = new Button();
            btnOperator4 = new Button();
            btnOperator3 = new Button();
            btnOperator2 = new Button();
            btnOperator1 = new Button();
            tabPage2 = new TabPage();
            btnTrigonometric7 = new Button();
            btnTrigonometric5 = new Button();
            btnTrigonometric6 = new Button();
            btnTrigonometric4 = new Button();
            btnTrigonometric3 = new Button();
            btnTrigonometric2 = new Button();
            btnTrigonometric1 = new Button();
            tabPage3 = new TabPage();
            btnArithmeticFunction7 = new Button();
            btnArithmeticFunction5 = new Button();
            btnArithmeticFunction6 = new Button();
            btnArithmeticFunction4 = new Button();
            btnArithmeticFunction3 = new Button();
            btnArithmeticFunction2 = new Button();
            btnArithmeticFunction1 = new Button();
            tabPage4 = new TabPage();
            btnConstant5 = new Button();
            btnConstant4 = new Button();
            btnConstant3 = new Button();
            btnConstant2 = new Button();
            btnConstant1 = new Button();
            tabPage5 = new TabPage();
            btnTypeConversion3 = new Button();
            btnTypeConversion2 = new Button();
            btnTypeConversion1 = new Button();
            tabPage6 = new TabPage();
            btnDivideMarriage5 = new Button();
            btnDivideMarriage4 = new Button();
            btnDivideMarriage3 = new Button();
            btnDivideMarriage2 = new Button();
            btnDivideMarriage1 = new Button();
            tabPage7 = new TabPage();
            btnSizeLocation4 = new Button();
            btnSizeLocation3 = new Button();
            btnSizeLocation2 = new Button();
            btnSizeLocation1 = new Button();
            tabPage8 = new TabPage();
            btnTrimCharacter5 = new Button();
            btnTrimCharacter4 = new Button();
            btnTrimCharacter3 = new Button();
            btnTrimCharacter2 = new Button();
            btnTrimCharacter1 = new Button();
            tabPage9 = new TabPage();
            btnLogicalOperation3 = new Button();
            btnLogicalOperation2 = new Button();
            btnLogicalOperation1 = new Button();
            tabPage10 = new TabPage();
            btnRelationalOperation5 = new Button();
            btnRelationalOperation9 = new Button();
            btnRelationalOperation8 = new Button();
            btnRelationalOperation6 = new Button();
            btnRelationalOperation7 = new Button();
            btnRelationalOperation4 = new Button();
            btnRelationalOperation3 = new Button();
            btnRelationalOperation2 = new Button();
            btnRelationalOperation1 = new Button();
            trvParams = new TreeView();
            imageList1 = new ImageList(this.components);
            trvParam = new TreeView();
            rtxtFilterDescription = new RichTextBox();
            rtxtFilterExp = new RichTextBox();
            btnClearFilterExp = new Button();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage5.SuspendLayout();
            tabPage6.SuspendLayout();
            tabPage7.SuspendLayout();
            tabPage8.SuspendLayout();
            tabPage9.SuspendLayout();
            tabPage10.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCheck
            // 
            resources.ApplyResources(btnCheck, "btnCheck");
            btnCheck.Name = "btnCheck";
            btnCheck.UseVisualStyleBackColor = true;
            btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage7);
            tabControl1.Controls.Add(tabPage8);
            tabControl1.Controls.Add(tabPage9);
            tabControl1.Controls.Add(tabPage10);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Controls.Add(btnOperator8);
            tabPage1.Controls.Add(btnOperator7);
            tabPage1.Controls.Add(btnOperator6);
            tabPage1.Controls.Add(btnOperator5);
            tabPage1.Controls.Add(btnOperator4);
            tabPage1.Controls.Add(btnOperator3);
            tabPage1.Controls.Add(btnOperator2);
            tabPage1.Controls.Add(btnOperator1);
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnOperator8
            // 
            resources.ApplyResources(btnOperator8, "btnOperator8");
            btnOperator8.Name = "btnOperator8";
            btnOperator8.UseVisualStyleBackColor = true;
            btnOperator8.Click += new EventHandler(this.btnOperator8_Click);
            // 
            // btnOperator7
            // 
            resources.ApplyResources(btnOperator7, "btnOperator7");
            btnOperator7.Name = "btnOperator7";
            btnOperator7.UseVisualStyleBackColor = true;
            btnOperator7.Click += new EventHandler(this.btnOperator7_Click);
            // 
            // btnOperator6
            // 
            resources.ApplyResources(btnOperator6, "btnOperator6");
            btnOperator6.Name = "btnOperator6";
            btnOperator6.UseVisualStyleBackColor = true;
            btnOperator6.Click += new EventHandler(this.btnOperator6_Click);
            // 
            // btnOperator5
            // 
            resources.ApplyResources(btnOperator5, "btnOperator5");
            btnOperator5.Name = "btnOperator5";
            btnOperator5.UseVisualStyleBackColor = true;
            btnOperator5.Click += new EventHandler(this.btnOperator5_Click);
            // 
            // btnOperator4
            // 
            resources.ApplyResources(btnOperator4, "btnOperator4");
            btnOperator4.Name = "btnOperator4";
            btnOperator4.UseVisualStyleBackColor = true;
            btnOperator4.Click += new EventHandler(this.btnOperator4_Click);
            // 
            // btnOperator3
            // 
            resources.ApplyResources(btnOperator3, "btnOperator3");
            btnOperator3.Name = "btnOperator3";
            btnOperator3.UseVisualStyleBackColor = true;
            btnOperator3.Click += new EventHandler(this.btnOperator3_Click);
            // 
            // btnOperator2
            // 
            resources.ApplyResources(btnOperator2, "btnOperator2");
            btnOperator2.Name = "btnOperator2";
            btnOperator2.Tag = "";
            btnOperator2.UseVisualStyleBackColor = true;
            btnOperator2.Click += new EventHandler(this.btnOperator2_Click);
            // 
            // btnOperator1
            // 
            resources.ApplyResources(btnOperator1, "btnOperator1");
            btnOperator1.Name = "btnOperator1";
            btnOperator1.Tag = "";
            btnOperator1.Click += new EventHandler(this.btnOperator1_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Controls.Add(btnTrigonometric7);
            tabPage2.Controls.Add(btnTrigonometric5);
            tabPage2.Controls.Add(btnTrigonometric6);
            tabPage2.Controls.Add(btnTrigonometric4);
            tabPage2.Controls.Add(btnTrigonometric3);
            tabPage2.Controls.Add(btnTrigonometric2);
            tabPage2.Controls.Add(btnTrigonometric1);
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnTrigonometric7
            // 
            resources.ApplyResources(btnTrigonometric7, "btnTrigonometric7");
            btnTrigonometric7.Name = "btnTrigonometric7";
            btnTrigonometric7.UseVisualStyleBackColor = true;
            btnTrigonometric7.Click += new EventHandler(this.btnTrigonometric7_Click);
            // 
            // btnTrigonometric5
            // 
            resources.ApplyResources(btnTrigonometric5, "btnTrigonometric5");
            btnTrigonometric5.Name = "btnTrigonometric5";
            btnTrigonometric5.UseVisualStyleBackColor = true;
            btnTrigonometric5.Click += new EventHandler(this.btnTrigonometric5_Click);
            // 
            // btnTrigonometric6
            // 
            resources.ApplyResources(btnTrigonometric6, "btnTrigonometric6");
            btnTrigonometric6.Name = "btnTrigonometric6";
            btnTrigonometric6.UseVisualStyleBackColor = true;
            btnTrigonometric6.Click += new EventHandler(this.btnTrigonometric6_Click);
            // 
            // btnTrigonometric4
            // 
            resources.ApplyResources(btnTrigonometric4, "btnTrigonometric4");
            btnTrigonometric4.Name = "btnTrigonometric4";
            btnTrigonometric4.UseVisualStyleBackColor = true;
            btnTrigonometric4.Click += new EventHandler(this.btnTrigonometric4_Click);
            // 
            // btnTrigonometric3
            // 
            resources.ApplyResources(btnTrigonometric3, "btnTrigonometric3");
            btnTrigonometric3.Name = "btnTrigonometric3";
            btnTrigonometric3.UseVisualStyleBackColor = true;
            btnTrigonometric3.Click += new EventHandler(this.btnTrigonometric3_Click);
            // 
            // btnTrigonometric2
            // 
            resources.ApplyResources(btnTrigonometric2, "btnTrigonometric2");
            btnTrigonometric2.Name = "btnTrigonometric2";
            btnTrigonometric2.UseVisualStyleBackColor = true;
            btnTrigonometric2.Click += new EventHandler(this.btnTrigonometric2_Click);
            // 
            // btnTrigonometric1
            // 
            resources.ApplyResources(btnTrigonometric1, "btnTrigonometric1");
            btnTrigonometric1.Name = "btnTrigonometric1";
            btnTrigonometric1.Click += new EventHandler(this.btnTrigonometric1_Click);
            // 
            // tabPage3
            // 
            resources.ApplyResources(tabPage3, "tabPage3");
            tabPage3.Controls.Add(btnArithmeticFunction7);
            tabPage3.Controls.Add(btnArithmeticFunction5);
            tabPage3.Controls.Add(btnArithmeticFunction6);
            tabPage3.Controls.Add(btnArithmeticFunction4);
            tabPage3.Controls.Add(btnArithmeticFunction3);
            tabPage3.Controls.Add(btnArithmeticFunction2);
            tabPage3.Controls.Add(btnArithmeticFunction1);
            tabPage3.Name = "tabPage3";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnArithmeticFunction7
            // 
            resources.ApplyResources(btnArithmeticFunction7, "btnArithmeticFunction7");
            btnArithmeticFunction7.Name = "btnArithmeticFunction7";
            btnArithmeticFunction7.UseVisualStyleBackColor = true;
            btnArithmeticFunction7.Click += new EventHandler(this.btnArithmeticFunction7_Click);
            // 
            // btnArithmeticFunction5
            // 
            resources.ApplyResources(btnArithmeticFunction5, "btnArithmeticFunction5");
            btnArithmeticFunction5.Name = "btnArithmeticFunction5";
            btnArithmeticFunction5.UseVisualStyleBackColor = true;
            btnArithmeticFunction5.Click += new EventHandler(this.btnArithmeticFunction5_Click);
            // 
            // btnArithmeticFunction6
            // 
            resources.ApplyResources(btnArithmeticFunction6, "btnArithmeticFunction6");
            btnArithmeticFunction6.Name = "btnArithmeticFunction6";
            btnArithmeticFunction6.UseVisualStyleBackColor = true;
            btnArithmeticFunction6.Click += new EventHandler(this.btnArithmeticFunction6_Click);
            // 
            // btnArithmeticFunction4
            // 
            resources.ApplyResources(btnArithmeticFunction4, "btnArithmeticFunction4");
            btnArithmeticFunction4.Name = "btnArithmeticFunction4";
            btnArithmeticFunction4.UseVisualStyleBackColor = true;
            btnArithmeticFunction4.Click += new EventHandler(this.btnArithmeticFunction4_Click);
            // 
            // btnArithmeticFunction3
            // 
            resources.ApplyResources(btnArithmeticFunction3, "btnArithmeticFunction3");
            btnArithmeticFunction3.Name = "btnArithmeticFunction3";
            btnArithmeticFunction3.UseVisualStyleBackColor = true;
            btnArithmeticFunction3.Click += new EventHandler(this.btnArithmeticFunction3_Click);
            // 
            // btnArithmeticFunction2
            // 
            resources.ApplyResources(btnArithmeticFunction2, "btnArithmeticFunction2");
            btnArithmeticFunction2.Name = "btnArithmeticFunction2";
            btnArithmeticFunction2.UseVisualStyleBackColor = true;
            btnArithmeticFunction2.Click += new EventHandler(this.btnArithmeticFunction2_Click);
            // 
            // btnArithmeticFunction1
            // 
            resources.ApplyResources(btnArithmeticFunction1, "btnArithmeticFunction1");
            btnArithmeticFunction1.Name = "btnArithmeticFunction1";
            btnArithmeticFunction1.Click += new EventHandler(this.btnArithmeticFunction1_Click);
            // 
            // tabPage4
            // 
            resources.ApplyResources(tabPage4, "tabPage4");
            tabPage4.Controls.Add(btnConstant5);
            tabPage4.Controls.Add(btnConstant4);
            tabPage4.Controls.Add(btnConstant3);
            tabPage4.Controls.Add(btnConstant2);
            tabPage4.Controls.Add(btnConstant1);
            tabPage4.Name = "tabPage4";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnConstant5
            // 
            resources.ApplyResources(btnConstant5, "btnConstant5");
            btnConstant5.Name = "btnConstant5";
            btnConstant5.UseVisualStyleBackColor = true;
            btnConstant5.Click += new EventHandler(this.btnConstant5_Click);
            // 
            // btnConstant4
            // 
            resources.ApplyResources(btnConstant4, "btnConstant4");
            btnConstant4.Name = "btnConstant4";
            btnConstant4.UseVisualStyleBackColor = true;
            btnConstant4.Click += new EventHandler(this.btnConstant4_Click);
            // 
            // btnConstant3
            // 
            resources.ApplyResources(btnConstant3, "btnConstant3");
            btnConstant3.Name = "btnConstant3";
            btnConstant3.UseVisualStyleBackColor = true;
            btnConstant3.Click += new EventHandler(this.btnConstant3_Click);
            // 
            // btnConstant2
            // 
            resources.ApplyResources(btnConstant2, "btnConstant2");
            btnConstant2.Name = "btnConstant2";
            btnConstant2.UseVisualStyleBackColor = true;
            btnConstant2.Click += new EventHandler(this.btnConstant2_Click);
            // 
            // btnConstant1
            // 
            resources.ApplyResources(btnConstant1, "btnConstant1");
            btnConstant1.Name = "btnConstant1";
            btnConstant1.Click += new EventHandler(this.btnConstant1_Click);
            // 
            // tabPage5
            // 
            resources.ApplyResources(tabPage5, "tabPage5");
            tabPage5.Controls.Add(btnTypeConversion3);
            tabPage5.Controls.Add(btnTypeConversion2);
            tabPage5.Controls.Add(btnTypeConversion1);
            tabPage5.Name = "tabPage5";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnTypeConversion3
            // 
            resources.ApplyResources(btnTypeConversion3, "btnTypeConversion3");
            btnTypeConversion3.Name = "btnTypeConversion3";
            btnTypeConversion3.UseVisualStyleBackColor = true;
            btnTypeConversion3.Click += new EventHandler(this.btnTypeConversion3_Click);
            // 
            // btnTypeConversion2
            // 
            resources.ApplyResources(btnTypeConversion2, "btnTypeConversion2");
            btnTypeConversion2.Name = "btnTypeConversion2";
            btnTypeConversion2.UseVisualStyleBackColor = true;
            btnTypeConversion2.Click += new EventHandler(this.btnTypeConversion2_Click);
            // 
            // btnTypeConversion1
            // 
            resources.ApplyResources(btnTypeConversion1, "btnTypeConversion1");
            btnTypeConversion1.Name = "btnTypeConversion1";
            btnTypeConversion1.Click += new EventHandler(this.btnTypeConversion1_Click);
            // 
            // tabPage6
            // 
            resources.ApplyResources(tabPage6, "tabPage6");
            tabPage6.Controls.Add(btnDivideMarriage5);
            tabPage6.Controls.Add(btnDivideMarriage4);
            tabPage6.Controls.Add(btnDivideMarriage3);
            tabPage6.Controls.Add(btnDivideMarriage2);
            tabPage6.Controls.Add(btnDivideMarriage1);
            tabPage6.Name = "tabPage6";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // btnDivideMarriage5
            // 
            resources.ApplyResources(btnDivideMarriage5, "btnDivideMarriage5");
            btnDivideMarriage5.Name = "btnDivideMarriage5";
            btnDivideMarriage5.UseVisualStyleBackColor = true;
            btnDivideMarriage5.Click += new EventHandler(this.btnDivideMarriage5_Click);
            // 
            // btnDivideMarriage4
            // 
            resources.ApplyResources(btnDivideMarriage4, "btnDivideMarriage4");
            btnDivideMarriage4.Name = "btnDivideMarriage4";
            btnDivideMarriage4.UseVisualStyleBackColor = true;
            btnDivideMarriage4.Click += new EventHandler(this.btnDivideMarriage4_Click);
            // 
            // btnDivideMarriage3
            // 
            resources.ApplyResources(btnDivideMarriage3, "btnDivideMarriage3");
            btnDivideMarriage3.Name = "btnDivideMarriage3";
            btnDivideMarriage3.UseVisualStyleBackColor = true;
            btnDivideMarriage3.Click += new EventHandler(this.btnDivideMarriage3_Click);
            // 
            // btnDivideMarriage2
            // 
            resources.ApplyResources(btnDivideMarriage2, "btnDivideMarriage2");
            btnDivideMarriage2.Name = "btnDivideMarriage2";
            btnDivideMarriage2.UseVisualStyleBackColor = true;
            btnDivideMarriage2.Click += new EventHandler(this.btnDivideMarriage2_Click);
            // 
            // btnDivideMarriage1
            // 
            resources.ApplyResources(btnDivideMarriage1, "btnDivideMarriage1");
            btnDivideMarriage1.Name = "btnDivideMarriage1";
            btnDivideMarriage1.Click += new EventHandler(this.btnDivideMarriage1_Click);
            // 
            // tabPage7
            // 
            resources.ApplyResources(tabPage7, "tabPage7");
            tabPage7.Controls.Add(btnSizeLocation4);
            tabPage7.Controls.Add(btnSizeLocation3);
            tabPage7.Controls.Add(btnSizeLocation2);
            tabPage7.Controls.Add(btnSizeLocation1);
            tabPage7.Name = "tabPage7";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnSizeLocation4
            // 
            resources.ApplyResources(btnSizeLocation4, "btnSizeLocation4");
            btnSizeLocation4.Name = "btnSizeLocation4";
            btnSizeLocation4.UseVisualStyleBackColor = true;
            btnSizeLocation4.Click += new EventHandler(this.btnSizeLocation4_Click);
            // 
            // btnSizeLocation3
            // 
            resources.ApplyResources(btnSizeLocation3, "btnSizeLocation3");
            btnSizeLocation3.Name = "btnSizeLocation3";
            btnSizeLocation3.UseVisualStyleBackColor = true;
            btnSizeLocation3.Click += new EventHandler(this.btnSizeLocation3_Click);
            // 
            // btnSizeLocation2
            // 
            resources.ApplyResources(btnSizeLocation2, "btnSizeLocation2");
            btnSizeLocation2.Name = "btnSizeLocation2";
            btnSizeLocation2.UseVisualStyleBackColor = true;
            btnSizeLocation2.Click += new EventHandler(this.btnSizeLocation2_Click);
            // 
            // btnSizeLocation1
            // 
            resources.ApplyResources(btnSizeLocation1, "btnSizeLocation1");
            btnSizeLocation1.Name = "btnSizeLocation1";
            btnSizeLocation1.Click += new EventHandler(this.btnSizeLocation1_Click);
            // 
            // tabPage8
            // 
            resources.ApplyResources(tabPage8, "tabPage8");
            tabPage8.Controls.Add(btnTrimCharacter5);
            tabPage8.Controls.Add(btnTrimCharacter4);
            tabPage8.Controls.Add(btnTrimCharacter3);
            tabPage8.Controls.Add(btnTrimCharacter2);
            tabPage8.Controls.Add(btnTrimCharacter1);
            tabPage8.Name = "tabPage8";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // btnTrimCharacter5
            // 
            resources.ApplyResources(btnTrimCharacter5, "btnTrimCharacter5");
            btnTrimCharacter5.Name = "btnTrimCharacter5";
            btnTrimCharacter5.UseVisualStyleBackColor = true;
            btnTrimCharacter5.Click += new EventHandler(this.btnTrimCharacter5_Click);
            // 
            // btnTrimCharacter4
            // 
            resources.ApplyResources(btnTrimCharacter4, "btnTrimCharacter4");
            btnTrimCharacter4.Name = "btnTrimCharacter4";
            btnTrimCharacter4.UseVisualStyleBackColor = true;
            btnTrimCharacter4.Click += new EventHandler(this.btnTrimCharacter4_Click);
            // 
            // btnTrimCharacter3
            // 
            resources.ApplyResources(btnTrimCharacter3, "btnTrimCharacter3");
            btnTrimCharacter3.Name = "btnTrimCharacter3";
            btnTrimCharacter3.UseVisualStyleBackColor = true;
            btnTrimCharacter3.Click += new EventHandler(this.btnTrimCharacter3_Click);
            // 
            // btnTrimCharacter2
            // 
            resources.ApplyResources(btnTrimCharacter2, "btnTrimCharacter2");
            btnTrimCharacter2.Name = "btnTrimCharacter2";
            btnTrimCharacter2.UseVisualStyleBackColor = true;
            btnTrimCharacter2.Click += new EventHandler(this.btnTrimCharacter2_Click);
            // 
            // btnTrimCharacter1
            // 
            resources.ApplyResources(btnTrimCharacter1, "btnTrimCharacter1");
            btnTrimCharacter1.Name = "btnTrimCharacter1";
            btnTrimCharacter1.Click += new EventHandler(this.btnTrimCharacter1_Click);
            // 
            // tabPage9
            // 
            resources.ApplyResources(tabPage9, "tabPage9");
            tabPage9.Controls.Add(btnLogicalOperation3);
            tabPage9.Controls.Add(btnLogicalOperation2);
            tabPage9.Controls.Add(btnLogicalOperation1);
            tabPage9.Name = "tabPage9";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // btnLogicalOperation3
            // 
            resources.ApplyResources(btnLogicalOperation3, "btnLogicalOperation3");
            btnLogicalOperation3.Name = "btnLogicalOperation3";
            btnLogicalOperation3.UseVisualStyleBackColor = true;
            btnLogicalOperation3.Click += new EventHandler(this.btnLogicalOperation3_Click);
            // 
            // btnLogicalOperation2
            // 
            resources.ApplyResources(btnLogicalOperation2, "btnLogicalOperation2");
            btnLogicalOperation2.Name = "btnLogicalOperation2";
            btnLogicalOperation2.UseVisualStyleBackColor = true;
            btnLogicalOperation2.Click += new EventHandler(this.btnLogicalOperation2_Click);
            // 
            // btnLogicalOperation1
            // 
            resources.ApplyResources(btnLogicalOperation1, "btnLogicalOperation1");
            btnLogicalOperation1.Name = "btnLogicalOperation1";
            btnLogicalOperation1.Click += new EventHandler(this.btnLogicalOperation1_Click);
            // 
            // tabPage10
            // 
            resources.ApplyResources(tabPage10, "tabPage10");
            tabPage10.Controls.Add(btnRelationalOperation5);
            tabPage10.Controls.Add(btnRelationalOperation9);
            tabPage10.Controls.Add(btnRelationalOperation8);
            tabPage10.Controls.Add(btnRelationalOperation6);
            tabPage10.Controls.Add(btnRelationalOperation7);
            tabPage10.Controls.Add(btnRelationalOperation4);
            tabPage10.Controls.Add(btnRelationalOperation3);
            tabPage10.Controls.Add(btnRelationalOperation2);
            tabPage10.Controls.Add(btnRelationalOperation1);
            tabPage10.Name = "tabPage10";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // btnRelationalOperation5
            // 
            resources.ApplyResources(btnRelationalOperation5, "btnRelationalOperation5");
            btnRelationalOperation5.Name = "btnRelationalOperation5";
            btnRelationalOperation5.UseVisualStyleBackColor = true;
            btnRelationalOperation5.Click += new EventHandler(this.btnRelationalOperation5_Click);
            // 
            // btnRelationalOperation9
            // 
            resources.ApplyResources(btnRelationalOperation9, "btnRelationalOperation9");
            btnRelationalOperation9.Name = "btnRelationalOperation9";
            btnRelationalOperation9.UseVisualStyleBackColor = true;
            btnRelationalOperation9.Click += new EventHandler(this.btnRelationalOperation9_Click);
            // 
            // btnRelationalOperation8
            // 
            resources.ApplyResources(btnRelationalOperation8, "btnRelationalOperation8");
            btnRelationalOperation8.Name = "btnRelationalOperation8";
            btnRelationalOperation8.UseVisualStyleBackColor = true;
            btnRelationalOperation8.Click += new EventHandler(this.btnRelationalOperation8_Click);
            // 
            // btnRelationalOperation6
            // 
            resources.ApplyResources(btnRelationalOperation6, "btnRelationalOperation6");
            btnRelationalOperation6.Name = "btnRelationalOperation6";
            btnRelationalOperation6.UseVisualStyleBackColor = true;
            btnRelationalOperation6.Click += new EventHandler(this.btnRelationalOperation6_Click);
            // 
            // btnRelationalOperation7
            // 
            resources.ApplyResources(btnRelationalOperation7, "btnRelationalOperation7");
            btnRelationalOperation7.Name = "btnRelationalOperation7";
            btnRelationalOperation7.UseVisualStyleBackColor = true;
            btnRelationalOperation7.Click += new EventHandler(this.btnRelationalOperation7_Click);
            // 
            // btnRelationalOperation4
            // 
            resources.ApplyResources(btnRelationalOperation4, "btnRelationalOperation4");
            btnRelationalOperation4.Name = "btnRelationalOperation4";
            btnRelationalOperation4.UseVisualStyleBackColor = true;
            btnRelationalOperation4.Click += new EventHandler(this.btnRelationalOperation4_Click);
            // 
            // btnRelationalOperation3
            // 
            resources.ApplyResources(btnRelationalOperation3, "btnRelationalOperation3");
            btnRelationalOperation3.Name = "btnRelationalOperation3";
            btnRelationalOperation3.UseVisualStyleBackColor = true;
            btnRelationalOperation3.Click += new EventHandler(this.btnRelationalOperation3_Click);
            // 
            // btnRelationalOperation2
            // 
            resources.ApplyResources(btnRelationalOperation2, "btnRelationalOperation2");
            btnRelationalOperation2.Name = "btnRelationalOperation2";
            btnRelationalOperation2.UseVisualStyleBackColor = true;
            btnRelationalOperation2.Click += new EventHandler(this.btnRelationalOperation2_Click);
            // 
            // btnRelationalOperation1
            // 
            resources.ApplyResources(btnRelationalOperation1, "btnRelationalOperation1");
            btnRelationalOperation1.Name = "btnRelationalOperation1";
            btnRelationalOperation1.Click += new EventHandler(this.btnRelationalOperation1_Click);
            // 
            // trvParams
            // 
            resources.ApplyResources(trvParams, "trvParams");
            trvParams.ImageList = imageList1;
            trvParams.Name = "trvParams";
            trvParams.DoubleClick += new EventHandler(this.trvParams_DoubleClick);
            trvParams.MouseDown += new MouseEventHandler(this.trvParams_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "FilterExpRoot1.ico");
            this.imageList1.Images.SetKeyName(1, "FilterExpRoot2.ico");
            this.imageList1.Images.SetKeyName(2, "FilterExpRoot3.ico");
            this.imageList1.Images.SetKeyName(3, "FilterExpRoot4.ico");
            this.imageList1.Images.SetKeyName(4, "FilterExpRoot5.ico");
            this.imageList1.Images.SetKeyName(5, "FilterExpRoot6.ico");
            this.imageList1.Images.SetKeyName(6, "FilterExpRoot7.ico");
            this.imageList1.Images.SetKeyName(7, "FilterExpRoot8.ico");
            // 
            // trvParam
            // 
            resources.ApplyResources(trvParam, "trvParam");
            trvParam.ImageList = imageList1;
            trvParam.Name = "trvParam";
            trvParam.DoubleClick += new EventHandler(this.trvParam_DoubleClick);
            trvParam.MouseDown += new MouseEventHandler(this.trvParam_MouseDown);
            // 
            // rtxtFilterDescription
            // 
            resources.ApplyResources(rtxtFilterDescription, "rtxtFilterDescription");
            rtxtFilterDescription.Name = "rtxtFilterDescription";
            rtxtFilterDescription.ReadOnly = true;
            // 
            // rtxtFilterExp
            // 
            resources.ApplyResources(rtxtFilterExp, "rtxtFilterExp");
            rtxtFilterExp.ForeColor = System.Drawing.Color.Red;
            rtxtFilterExp.Name = "rtxtFilterExp";
            // 
            // btnClearFilterExp
            // 
            resources.ApplyResources(btnClearFilterExp, "btnClearFilterExp");
            btnClearFilterExp.Name = "btnClearFilterExp";
            btnClearFilterExp.UseVisualStyleBackColor = true;
            btnClearFilterExp.Click += new EventHandler(this.btnClearFilterExp_Click);
            // 
            // frmFilterExp
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnClearFilterExp);
            Controls.Add(rtxtFilterExp);
            Controls.Add(rtxtFilterDescription);
            Controls.Add(trvParam);
            Controls.Add(trvParams);
            Controls.Add(tabControl1);
            Controls.Add(btnCancel);
            Controls.Add(btnCheck);
            Controls.Add(btnOK);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFilterExp";
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            tabPage7.ResumeLayout(false);
            tabPage8.ResumeLayout(false);
            tabPage9.ResumeLayout(false);
            tabPage10.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
