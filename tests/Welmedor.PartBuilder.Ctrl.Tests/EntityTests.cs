using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Entity;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    /// <summary>
    /// Each family's editor is reached as the program reaches it: an entity of the type is added
    /// from the by-type tree, its node selected, the editor filled and the entity saved.
    /// </summary>
    public class EntityTests : CtrlTestBase
    {
        private readonly string spb;
        private readonly PartTreeNodeInfo part;
        private readonly UCPartEntity entities;
        private readonly CompEntityTreeByType tree;
        private readonly UCAllEntity all;
        private readonly int p1;
        private readonly int p2;

        public EntityTests()
        {
            // The library is listed in an index, and named by the path the index gives, as the program does.
            string ini = Path.Combine(dir, "index.ini");
            File.WriteAllText(ini, "[Common]\r\nNodeCount=0\r\n");
            INIHelper.OpenINI(ini);
            INIHelper.CreateSPB("Standard", Spb("lib"));
            spb = INIHelper.OpenINI(ini)[0].DcNodeFullPath;
            part = NewPart(spb, "Bolt");
            var points = SPBHelper.GetPartPoints(spb, part.partRow);
            var row = points.NewZWPartPointsRow();
            row.PartID = part.partRow.PartID;
            row.PointID = points.Max(p => p.PointID) + 1;
            row.Name = "Q";
            row.PXParaExp = "10";
            row.PYParaExp = "0";
            row.PZParaExp = "0";
            row.NodeID = 0;
            row.Position = row.PointID;
            points.AddZWPartPointsRow(row);
            SPBHelper.UpdatePoints(spb, points);
            p1 = SPBHelper.GetPartPoints(spb, part.partRow).Single(p => p.Name == "P").PointID;
            p2 = row.PointID;
            entities = Show(new UCPartEntity());
            Call(entities, "ShowPart", part);
            tree = Field<CompEntityTreeByType>(entities, "cmpTypeEntityTree1");
            all = Field<UCAllEntity>(entities, "ucAllEntity");
        }

        /// <summary>Adds an entity of the type from the tree and selects it; returns its row.</summary>
        private ZWPartEntitiesRow Add(EntityTypeEnum type)
        {
            TreeNode typeNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => ((EntityTreeNodeInfo)n.Tag).entityType.EntityType == (int)type);
            tree.SelectedNode = typeNode;
            Click(tree, "ToolStripMenuItemAddEntity_Click");
            Application.DoEvents();
            return ((EntityTreeNodeInfo)tree.SelectedNode.Tag).entityRow;
        }

        private static TreeNode Find(TreeNodeCollection nodes, int entityId)
        {
            foreach (TreeNode n in nodes)
            {
                var info = n.Tag as EntityTreeNodeInfo;
                if (info != null && info.entityRow != null && info.entityRow.EntityID == entityId) return n;
                TreeNode found = Find(n.Nodes, entityId);
                if (found != null) return found;
            }
            return null;
        }

        private T Editor<T>(string name) where T : Control
        {
            return Field<T>(all, name);
        }

        [Fact]
        public void ALineIsSavedWithItsTwoPoints()
        {
            var entity = Add(EntityTypeEnum.Line);
            var line = Editor<UCEntityLine>("ucEntityLine1");
            Assert.True(line.Visible);
            Field<CompPointsTreeviewCombox>(line, "cboStartPoint").Text = "P";
            Field<CompPointsTreeviewCombox>(line, "cboEndPoint").Text = "Q";
            entities.SaveEntity();
            var stored = SPBHelper.GetEntityLine(spb, entity).Single();
            Assert.Equal(new[] { p1, p2 }, new[] { stored.StartPoint, stored.EndPoint });

            // A point name the part does not have is refused.
            Field<CompPointsTreeviewCombox>(line, "cboEndPoint").Text = "R";
            line.ShowEntity((EntityTreeNodeInfo)tree.SelectedNode.Tag);
            Field<CompPointsTreeviewCombox>(line, "cboEndPoint").Text = "R";
            entities.SaveEntity();
            Assert.Equal(new[] { Res("String107") }, Messages);
        }

        [Fact]
        public void ATextIsSavedWithItsContentAndInsertionPoint()
        {
            var entity = Add(EntityTypeEnum.Text);
            var text = Editor<UCEntityText>("ucEntityText1");
            Field<CompPointsTreeviewCombox>(text, "cboInsertion").Text = "Q";
            Field<TextBox>(text, "txtContent").Text = "M8";
            entities.SaveEntity();
            Assert.Empty(Messages);
            var stored = SPBHelper.GetEntityText(spb, entity).Single();
            Assert.Equal("M8", stored.TextString);
            Assert.Equal(p2, stored.InsertionPoint);
        }

        [Fact]
        public void AnAlignedDimensionIsSavedWithItsPointsAndText()
        {
            var entity = Add(EntityTypeEnum.DimAligned);
            var dim = Editor<UCEntityDimAligned>("ucEntityDimAligned1");
            Field<CompPointsTreeviewCombox>(dim, "cboExtLine1Point").Text = "P";
            Field<CompPointsTreeviewCombox>(dim, "cboExtLine2Point").Text = "Q";
            Field<CompPointsTreeviewCombox>(dim, "cboDimLinePoint").Text = "Q";
            Field<CompPointsTreeviewCombox>(dim, "cboTextPosition").Text = "P";
            Field<TextBox>(dim, "txtTextString").Text = "S.L";
            entities.SaveEntity();
            Assert.Empty(Messages);
            var stored = SPBHelper.GetEntityDimAligned(spb, entity).Single();
            Assert.Equal(new[] { p1, p2, p2 }, new[] { stored.ExtLine1Point, stored.ExtLine2Point, stored.DimLinePoint });
        }

        [Fact]
        public void AMoveIsSavedWithTheEntitiesItMovesAndItsPoints()
        {
            var line = Add(EntityTypeEnum.Line);
            var entity = Add(EntityTypeEnum.Move);
            // Leaving the line for the move asked whether to save the line.
            Assert.Equal(new[] { Res("Message20") }, Messages);
            Messages.Clear();
            var move = Editor<UCEntityTransformMove>("ucEntityMove1");
            var select = Field<UCSelectEntity>(move, "ucSelectEntity");
            var candidates = Field<TreeView>(select, "lsvtCanBeSelected");
            candidates.SelectedNode = Find(candidates.Nodes, line.EntityID);
            Assert.NotNull(candidates.SelectedNode);
            Click(select, "btnRight_Click");
            Assert.Equal(1, Field<ListBox>(select, "lstSelected").Items.Count);
            Field<CompPointsTreeviewCombox>(move, "cboFromPoint").Text = "P";
            Field<CompPointsTreeviewCombox>(move, "cboToPoint").Text = "Q";
            entities.SaveEntity();
            Assert.Empty(Messages);
            var stored = SPBHelper.GetEntityTrans_Move(spb, entity).Single();
            Assert.Equal(new[] { p1, p2 }, new[] { stored.FromPoint, stored.ToPoint });
            Assert.Equal(new[] { line.EntityID }, SPBHelper.GetPartEntityIdList(spb, part.partRow.PartID, entity.EntityID).Select(r => r.RefEntityIDs));
        }

        [Fact]
        public void AChildPartIsSavedWithThePartItPlacesAndItsParameterMapping()
        {
            var nut = NewPart(spb, "Nut");
            var inputs = SPBHelper.GetPartInputPara(spb, nut.partRow);
            var para = inputs.NewZWPartInputParasRow();
            para.PartID = nut.partRow.PartID;
            para.ParaName = "D";
            para.RealValue = para.Position = 1;
            para.ParaType = para.Visible = para.IsKey = para.FatherParaID = 0;
            inputs.AddZWPartInputParasRow(para);
            SPBHelper.UpdateInputParas(spb, inputs);
            var entity = Add(EntityTypeEnum.ChildPart);
            var child = Editor<UCEntityChildPart>("ucEntityChildPart1");
            // No child part chosen yet: the save is refused.
            entities.SaveEntity();
            Assert.Equal(new[] { Res("String97") }, Messages);
            Messages.Clear();

            // The drop-down tree lists the library without the part itself; the user picks the nut.
            var parts = Field<CompPartTreeCombox>(child, "cboPartTree").TreeView;
            parts.SelectedNode = parts.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("Nut", parts.SelectedNode.Text);
            var props = Field<CompListViewExChildProperty>(child, "lstvChildPartProp");
            Assert.Equal("D", props.Items[3].SubItems[1].Text);
            props.StartEdit(props.Items[3], 2);
            ((ComboBox)props.Controls[0]).SelectedIndex = 1; // the part's second structure parameter, id 2
            Application.DoEvents();
            entities.SaveEntity();
            Assert.Empty(Messages);
            var stored = SPBHelper.GetEntityBasePart(spb, entity).Single();
            Assert.Equal(nut.partRow.PartID, stored.RefPartID);
            var mapped = SPBHelper.GetEntityBasePartInputPara(spb, entity).Single();
            Assert.Equal(new[] { inputs[0].ParaID, 2 }, new[] { mapped.ParaID, mapped.ParaValue });
        }

        [Fact]
        public void AnArcSavedTwiceKeepsTheSecondEdit()
        {
            var entity = Add(EntityTypeEnum.Arc);
            var arc = Editor<UCEntityArc>("ucEntityArc1");
            Field<CompPointsTreeviewCombox>(arc, "cboArcPoint").Text = "P";
            Field<CompPointsTreeviewCombox>(arc, "cboStartPoint1").Text = "P";
            Field<CompPointsTreeviewCombox>(arc, "cboEndPoint1").Text = "Q";
            entities.SaveEntity();
            Assert.Equal(p2, SPBHelper.GetEntityArc(spb, entity).Single().EndPoint);

            // Edited again and saved again without choosing the arc anew.
            Field<CompPointsTreeviewCombox>(arc, "cboEndPoint1").Text = "P";
            entities.SaveEntity();
            Assert.Empty(Messages);
            Assert.Equal(p1, SPBHelper.GetEntityArc(spb, entity).Single().EndPoint);
        }

        [Fact]
        public void ALineSavedTwiceWithoutReselectingKeepsTheSecondEdit()
        {
            var entity = Add(EntityTypeEnum.Line);
            var line = Editor<UCEntityLine>("ucEntityLine1");
            Field<CompPointsTreeviewCombox>(line, "cboStartPoint").Text = "P";
            Field<CompPointsTreeviewCombox>(line, "cboEndPoint").Text = "Q";
            entities.SaveEntity();
            Field<CompPointsTreeviewCombox>(line, "cboStartPoint").Text = "Q";
            Field<CompPointsTreeviewCombox>(line, "cboEndPoint").Text = "P";
            entities.SaveEntity();
            Assert.Empty(Messages);
            var stored = SPBHelper.GetEntityLine(spb, entity).Single();
            Assert.Equal(new[] { p2, p1 }, new[] { stored.StartPoint, stored.EndPoint });
        }

        [Fact]
        public void TheStyleChosenOnARadialDimensionIsStoredForThatDimension()
        {
            var first = Add(EntityTypeEnum.DimRadial);
            var second = Add(EntityTypeEnum.DimRadial);
            // Back to the first one, without saving the second.
            Answer = DialogResult.No;
            tree.SelectedNode = Find(tree.Nodes, first.EntityID);
            Application.DoEvents();
            Answer = DialogResult.Yes;
            Dialogs["frmDimStyleAndQueryTool"] = f =>
            {
                Field<CheckBox>(f, "chkHasFirstArr").Checked = false;
                Call(f, "btnOK_Click", null, System.EventArgs.Empty);
            };
            Click(Editor<UCEntityDimRadial>("ucEntityDimRadial1"), "btnDimStyleAndQueryTool_Click");
            Assert.Equal(0, SPBHelper.GetEntityDimCommonStyle(spb, first.PartID, first.EntityID).Single().HasFirstArr);
            Assert.Equal(1, SPBHelper.GetEntityDimCommonStyle(spb, second.PartID, second.EntityID).Single().HasFirstArr);
        }

        [Fact]
        public void ARotatedDimensionThatCannotBeSavedSaysSo()
        {
            Add(EntityTypeEnum.DimRotated);
            var dim = Editor<UCEntityDimRotated>("ucEntityDimRotated1");
            Field<CompPointsTreeviewCombox>(dim, "cboExtLine1Point").Text = "P";
            Field<CompPointsTreeviewCombox>(dim, "cboExtLine2Point").Text = "Q";
            Field<CompPointsTreeviewCombox>(dim, "cboDimLinePoint").Text = "Q";
            Field<ComboBox>(dim, "cboRotationAngle").Text = "22.5";
            entities.SaveEntity();
            Assert.Contains("FormatException", Assert.Single(Messages));
        }
    }
}
