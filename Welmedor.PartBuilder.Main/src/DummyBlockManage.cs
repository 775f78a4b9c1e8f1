/*
 * Shows a UCBlock control in a fixed-size dialog centred on screen, with its maximize and minimize
 * buttons off. SetPartLocation passes the string it receives to that control's GetFileNameSPB
 * unchanged.
 */
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;
using WeifenLuo.WinFormsUI.Docking;
using Welmedor.PartBuilder.Data;

namespace Welmedor.PartBuilder.Main
{
    public partial class DummyBlockManage : Form
    {
		/// <summary>
		/// 块管理连接SPB文件
		/// </summary>
		/// <param name="strPartLocation"> "文件名-库名"</param>
        internal void SetPartLocation( string strPartLocation)
        {
            this.ucBlock1.GetFileNameSPB( strPartLocation );
        }
        public DummyBlockManage( )
        {
            // Creates ucBlock1, which SetPartLocation needs to exist.
            InitializeComponent( );
        }
    }
}
