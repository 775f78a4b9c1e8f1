/*
 * Edits a flag and an angle. The flag follows a check box that is mirrored by a two-image toggle
 * button, and the angle comes from a combo box preset with 0 to 55 in steps of 5.
 * SetControlParameter loads both properties into the controls, and OK writes them back and closes
 * only when the text parses as a number.
 */
using System;
using System.Windows.Forms;

using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Ctrl.Forms
{
	public partial class frmDimStyleLinear : Form
	{
		public frmDimStyleLinear()
		{
			InitializeComponent();

			InitializeGUIParameter();
		}

		#region 初始化函数

		/// <summary>
		/// 函数功能：初始化界面参数及显示
		/// </summary>
		private void InitializeGUIParameter()
		{
			this.cboAngle.Items.Add("0");
			this.cboAngle.Items.Add("5");
			this.cboAngle.Items.Add("10");
			this.cboAngle.Items.Add("15");
			this.cboAngle.Items.Add("20");
			this.cboAngle.Items.Add("25");
			this.cboAngle.Items.Add("30");
			this.cboAngle.Items.Add("35");
			this.cboAngle.Items.Add("40");
			this.cboAngle.Items.Add("45");
			this.cboAngle.Items.Add("50");
			this.cboAngle.Items.Add("55");
		}

		#endregion

		#region 私有成员变量

		private bool isHasLAngle = false;
		private float dLAngle = 0.0f;

		#endregion

		public bool IsHasLAngle { get => isHasLAngle; set => isHasLAngle = value; }
		public float DLAngle { get => dLAngle; set => dLAngle = value; }

		internal bool SetControlParameter()
		{
			// Setting Checked raises CheckedChanged only when the value actually changes, and that
			// handler keeps btnAngle's image in step with the check box.
			this.chkIsHasLAngle.Checked = this.IsHasLAngle;
			this.cboAngle.Text = string.Format("{0}", this.DLAngle);

			return true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The flag is stored before the angle is parsed, so it holds the check box state even
			// when the dialog then stays open.
			this.IsHasLAngle = this.chkIsHasLAngle.Checked ? true : false;
			// float.TryParse uses the current culture, as the format in SetControlParameter does. On
			// empty or non-numeric text the dialog stays open.
			if (!float.TryParse(this.cboAngle.Text, out float angle))
			{
				this.cboAngle.Focus();
				return;
			}
			this.dLAngle = angle;

			this.DialogResult = DialogResult.OK;

			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;

			this.Close();
		}

		/// <summary>
		/// Flips the image index between 0 and 1 and the check box together; the CheckedChanged
		/// handler then sets the same index again.
		/// </summary>
		private void btnAngle_Click(object sender, EventArgs e)
		{
			if (btnAngle.ImageIndex == 0)
			{
				btnAngle.ImageIndex = 1;
				this.chkIsHasLAngle.Checked = true;
			}
			else
			{
				btnAngle.ImageIndex = 0;
				this.chkIsHasLAngle.Checked = false;
			}
		}

		private void chkIsHasLAngle_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chkIsHasLAngle.Checked)
				btnAngle.ImageIndex = 1;
			else
				btnAngle.ImageIndex = 0;
		}
	}
}
