/*
 * Dockable tool window that wraps the part explorer and sends each tree selection to the other
 * windows. The constructor subscribes to the tree's AfterSelect event. The handler sets the main
 * form's command state by node type. For a part node, it also enables and fills the part form. It
 * then passes a location string to the main form and the SPB file name to the block and
 * common-property windows.
 */
#region

using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Welmedor.PartBuilder.Ctrl;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;
using Welmedor.PartBuilder.Main.Properties;

#endregion

namespace Welmedor.PartBuilder.Main
{
    public partial class DummyPartExplorerForm : ToolWindow
    {
        /// <summary>
        /// These resource strings are the labels placed before the file name and the tree path in
        /// the part location string.
        /// </summary>
        private string database = MainResources.String1;
        private string location = MainResources.String2;
        public DummyPartExplorerForm()
        {
            InitializeComponent( );
            // This is hooked after InitializeComponent because the tree control is only created
            // there.
            this.ucPartExplorer1.ucPartTree1.cmpPartTree1.AfterSelect += 
                new TreeViewEventHandler( cmpPartTree1_AfterSelect );
        }
        /// <summary>
        /// The empty override skips the base call, so the RightToLeftLayoutChanged event is not
        /// raised.
        /// </summary>
        protected override void OnRightToLeftLayoutChanged( EventArgs e )
        {
        //do not allow layout change!
        }
        private void cmpPartTree1_AfterSelect( object sender , TreeViewEventArgs e )
        {
            //点击根节点时 不处理
            PartTreeNodeInfo part = e.Node.Tag as PartTreeNodeInfo;
            if ( part == null )
                return;
            // File, library and root nodes only set which commands are enabled; part nodes also
            // drive the windows.
            if ( part.nodeType == PartTreeNodeType.SPBRoot )//1:文件
            {
                Program.globalMainForm.SetSPBRootUI( );
            }
            else if ( part.nodeType == PartTreeNodeType.Directory )//2=xx库节点
            {
                Program.globalMainForm.SetDirectoryUI( );
            }
            else if ( part.nodeType == PartTreeNodeType.INIRoot )//0:点击根节点
            {
                Program.globalMainForm.SetINIRootUI( );
            }
            else if ( part.nodeType == PartTreeNodeType.Part )
            {
                //根据条件显示右侧的表格
                DummyPartMainForm.globalPartForm.Enabled = true;//enable
                DummyPartMainForm.globalPartForm.ShowPart( part );
				//连接Part-MainForm--DummyBlockAndCommPropertyFrom（SQLite连带）
                string strPartLocation =  string.Format( "{0} {1} ; {2} {3}" , database , part.fileNameSPB , location , e.Node.FullPath );
                string strFileNameSPB = part.fileNameSPB;

                Program.globalMainForm.SetPartLocation( strPartLocation );
                Program.globalBlockManage.SetPartLocation( strFileNameSPB );
                Program.globalCommonProperty.SetPartLocation( strFileNameSPB );

                Program.globalMainForm.SetPartUI( );

            }
        }
    }
}
