/*
 * Shows a UCCommonProperty control in a resizable window. SetPartLocation passes the string it
 * receives to that control's GetFileNameSPB unchanged.
 */
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;
using WeifenLuo.WinFormsUI.Docking;
using Welmedor.PartBuilder.Data;

namespace Welmedor.PartBuilder.Main
{
    public partial class DummyCommonProperty : Form
    {
		/// <summary>
		/// 通用属性栏文件连接
		/// </summary>
		/// <param name="strPartLocation"> "文件名-库名"</param>
        internal void SetPartLocation( string strPartLocation)
        {
			this.ucCommonProperty1.GetFileNameSPB( strPartLocation );

        }
        public DummyCommonProperty( )
        {
            // Creates ucCommonProperty1, which SetPartLocation needs to exist.
            InitializeComponent( );
        }
    }
}
