/*
 * A user control that hosts one docked part tree and forwards work to it. OpenINI reads an INI
 * index and fills the tree, CreateINI writes a new index and then opens it, and the six menu
 * methods pass the adding and deleting of libraries, directories and parts straight to the tree.
 */
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 零件库浏览器：承载零件库树，打开、新建 INI 索引并转交库、目录、零件的增删。
    /// </summary>
    public class UCPartExplorer : UserControl
    {
        public UCPartTree ucPartTree1;

        public UCPartExplorer()
        {
            this.ucPartTree1 = new UCPartTree();
            this.SuspendLayout();
            this.ucPartTree1.Dock = DockStyle.Fill;
            this.ucPartTree1.Name = "ucPartTree1";
            this.Controls.Add(this.ucPartTree1);
            this.Name = "UCPartExplorer";
            this.Size = new System.Drawing.Size(240, 400);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 打开 INI 索引并显示其中的零件库。
        /// </summary>
        public void OpenINI(string fileNameINI)
        {
            // The index is read here, and the tree receives both the path and the rows read from
            // it.
            ucPartTree1.FillINI(fileNameINI, INIHelper.OpenINI(fileNameINI));
        }

        /// <summary>
        /// 新建 INI 索引后打开它。
        /// </summary>
        public void CreateINI(string fileNameINI)
        {
            INIHelper.CreateINI(fileNameINI);
            // Opening the index right after creating it makes the new index the tree's content.
            OpenINI(fileNameINI);
        }

        public void MenuItemAddSPB()
        {
            ucPartTree1.MenuItemAddSPB();
        }

        public void MenuItemDeleteSPB()
        {
            ucPartTree1.MenuItemDeleteSPB();
        }

        public void MenuItemAddDirectory()
        {
            ucPartTree1.MenuItemAddDirectory();
        }

        public void MenuItemDeleteDirectory()
        {
            ucPartTree1.MenuItemDeleteDirectory();
        }

        public void MenuItemAddPart()
        {
            ucPartTree1.MenuItemAddPart();
        }

        public void MenuItemDeletePart()
        {
            ucPartTree1.MenuItemDeletePart();
        }
    }
}
