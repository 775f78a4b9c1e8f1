/*
 * A four-tab user control for editing one part, with pages for structure parameters, parameter
 * values, points and entities, each a docked child control built in the constructor. ShowPart
 * passes the selected part's tree node to every page, loading input parameters and points from its
 * library file on the way. SaveEntity and the prompt-save accessors forward to the structure and
 * entity pages.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Entity;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 零件定义：结构参数、参数值表、点、实体四页。
    /// </summary>
    public class UCPartDefine : UserControl
    {
        private TabControl tabControl1;
        private TabPage tabPageStructPara;
        private TabPage tabPageParaValue;
        private TabPage tabPagePoints;
        private TabPage tabPageEntity;
        public UCStructPara ucStructPara1;
        public UCInputParaValue ucInputParaValue1;
        public UCPointTree ucPointTree1;
        public UCPartEntity ucPartEntity1;

        public UCPartDefine()
        {
            this.tabControl1 = new TabControl();
            this.tabPageStructPara = new TabPage("Structure parameters");
            this.tabPageParaValue = new TabPage("Parameter values");
            this.tabPagePoints = new TabPage("Points");
            this.tabPageEntity = new TabPage("Entities");
            this.ucStructPara1 = new UCStructPara();
            this.ucInputParaValue1 = new UCInputParaValue();
            this.ucPointTree1 = new UCPointTree();
            this.ucPartEntity1 = new UCPartEntity();
            // SuspendLayout and ResumeLayout(false) batch the docking changes, so no layout pass
            // runs for each added control.
            this.SuspendLayout();
            this.ucStructPara1.Dock = DockStyle.Fill;
            this.ucInputParaValue1.Dock = DockStyle.Fill;
            this.ucPointTree1.Dock = DockStyle.Fill;
            this.ucPartEntity1.Dock = DockStyle.Fill;
            this.tabPageStructPara.Controls.Add(this.ucStructPara1);
            this.tabPageParaValue.Controls.Add(this.ucInputParaValue1);
            this.tabPagePoints.Controls.Add(this.ucPointTree1);
            this.tabPageEntity.Controls.Add(this.ucPartEntity1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPageStructPara, this.tabPageParaValue, this.tabPagePoints, this.tabPageEntity });
            this.Controls.Add(this.tabControl1);
            this.Name = "UCPartDefine";
            this.Size = new System.Drawing.Size(600, 500);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 各页显示所选零件。
        /// </summary>
        public void ShowPart(PartTreeNodeInfo nodeInfo)
        {
            // Pages are filled in tab order. An exception stops the remaining pages, which may
            // keep showing the previous part, and the exception is shown in a message box.
            try
            {
                ucStructPara1.ShowPart(nodeInfo);
                ucInputParaValue1.ShowParaValue(nodeInfo, SPBHelper.GetPartInputPara(nodeInfo.fileNameSPB, nodeInfo.partRow));
                ucPointTree1.ShowPointTree(nodeInfo.fileNameSPB, nodeInfo.partRow, SPBHelper.GetPartPoints(nodeInfo.fileNameSPB, nodeInfo.partRow));
                ucPartEntity1.ShowPart(nodeInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 提交结构参数表中未保存的编辑，再保存当前实体。
        /// </summary>
        public void SaveEntity()
        {
            ucStructPara1.SaveStructPara();
            ucPartEntity1.SaveEntity();
        }

        public void SetPromptSaveCommand(bool save)
        {
            // The prompt-save flag is kept only by the entity page.
            ucPartEntity1.SetPromptSaveCommand(save);
        }

        public bool GetPromptSaveCommand()
        {
            return ucPartEntity1.GetPromptSaveCommand();
        }
    }
}
