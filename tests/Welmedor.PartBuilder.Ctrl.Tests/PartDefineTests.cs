/*
 * Checks that the part definition control shows a new part's structure parameters, its point tree
 * and the entity types. It also checks that the part configuration reads and saves the output
 * options as bits of the part's OutOption.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Entity;
using Welmedor.PartBuilder.Data.Controller;
using Xunit;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Tests
{
    public class PartDefineTests : CtrlTestBase
    {
        [Fact]
        public void ThePartDefinitionShowsTheParametersPointsAndEntitiesOfThePart()
        {
            PartTreeNodeInfo part = NewPart(Spb("lib"), "Bolt");
            var define = Show(new UCPartDefine());
            define.ShowPart(part);

            var grid = Field<DataGridView>(define.ucStructPara1, "dataSetModel_ZWPartStructureParasDataTableDataGridView");
            // A new part has five default structure parameters.
            Assert.Equal(5, grid.Rows.Count);
            TreeView points = Field<TreeView>(define.ucPointTree1, "treeView1");
            Assert.Equal("Bolt", points.Nodes[0].Text);
            // The default point P is the last child of the part node.
            Assert.Equal("P", points.Nodes[0].Nodes.Cast<TreeNode>().Last().Text);
            var types = define.ucPartEntity1.Controls.Find("cmpTypeEntityTree1", true).Single() as TreeView;
            // The first node of the type tree lists more than twenty entity types.
            Assert.True(types.Nodes[0].Nodes.Count > 20);

            // The save prompt flag is set and read back.
            define.SetPromptSaveCommand(true);
            Assert.True(define.GetPromptSaveCommand());
        }

        [Fact]
        public void ThePartConfigurationSavesTheOutputOptionsAndProperties()
        {
            PartTreeNodeInfo part = NewPart(Spb("lib"), "Bolt");
            var config = Show(new UCPartConfig());
            config.ShowPart(part);
            ListView options = Field<UCOutOption>(config, "ucOutOption1").Controls.OfType<ListView>().Single();
            // 24 = entities not output, dimensions and marks output (bits 3 and 4).
            Assert.Equal(new[] { false, false, false, true, true }, options.Items.Cast<ListViewItem>().Take(5).Select(i => i.Checked));

            // Checking the first option sets bit 0, so 24 + 1 = 25 is what gets saved.
            options.Items[0].Checked = true;
            config.SaveAll();
            Assert.Equal(25, SPBHelper.GetPartsRow(Spb("lib"), part.partRow.PartID).OutOption);
        }
    }
}
