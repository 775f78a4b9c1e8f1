/*
 * Lets the user pick one of four buttons in the first group and one of two in the second, keeping
 * each pick as an index and marking the chosen button red and the others black. Callers set
 * OutIndex and InIndex, and SetControlParameter then repaints the buttons from them. The click
 * handlers work the other way, repainting their group and storing the new index. OK and Cancel set
 * DialogResult and close the form, and the indices can still be read afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Ctrl.Forms
{
	public partial class frmDimStyleDiametric : Form
	{
		public frmDimStyleDiametric()
		{
			InitializeComponent();
		}

		#region 私有成员变量

		/// <summary>
		/// Selects between btnDimDiamtric5 (0) and btnDimDiamtric6 (1); starts at 0.
		/// </summary>
		private int inIndex = 0;
		/// <summary>
		/// Selects among btnDimDiamtric1 to btnDimDiamtric4 as 0 to 3; starts at 0.
		/// </summary>
		private int outIndex = 0;

		#endregion

		public int InIndex { get => inIndex; set => inIndex = value; }

		public int OutIndex { get => outIndex; set => outIndex = value; }

		/// <summary>
		/// Reads the fields as they stand, so set the properties before calling it. An index
		/// outside its range matches no case and leaves that group's colors unchanged; for example,
		/// OutIndex 4 keeps the designer colors on all four buttons. Always returns true.
		/// </summary>
		internal bool SetControlParameter()
		{
			switch (outIndex)
			{
				case 0:
					this.btnDimDiamtric1.BackColor = Color.Red;
					this.btnDimDiamtric2.BackColor = Color.Black;
					this.btnDimDiamtric3.BackColor = Color.Black;
					this.btnDimDiamtric4.BackColor = Color.Black;
					break;

				case 1:
					this.btnDimDiamtric1.BackColor = Color.Black;
					this.btnDimDiamtric2.BackColor = Color.Red;
					this.btnDimDiamtric3.BackColor = Color.Black;
					this.btnDimDiamtric4.BackColor = Color.Black;
					break;

				case 2:
					this.btnDimDiamtric1.BackColor = Color.Black;
					this.btnDimDiamtric2.BackColor = Color.Black;
					this.btnDimDiamtric3.BackColor = Color.Red;
					this.btnDimDiamtric4.BackColor = Color.Black;
					break;

				case 3:
					this.btnDimDiamtric1.BackColor = Color.Black;
					this.btnDimDiamtric2.BackColor = Color.Black;
					this.btnDimDiamtric3.BackColor = Color.Black;
					this.btnDimDiamtric4.BackColor = Color.Red;
					break;
			}

			switch (inIndex)
			{
				case 0:
					this.btnDimDiamtric5.BackColor = Color.Red;
					this.btnDimDiamtric6.BackColor = Color.Black;
					break;

				case 1:
					this.btnDimDiamtric5.BackColor = Color.Black;
					this.btnDimDiamtric6.BackColor = Color.Red;
					break;
			}

			return true;
		}

		/// <summary>
		/// Each handler repaints its whole group so that exactly one button is red, then stores the
		/// matching index: button N sets OutIndex to N-1.
		/// </summary>
		private void btnDimDiamtric1_Click(object sender, EventArgs e)
		{
			this.btnDimDiamtric1.BackColor = Color.Red;
			this.btnDimDiamtric2.BackColor = Color.Black;
			this.btnDimDiamtric3.BackColor = Color.Black;
			this.btnDimDiamtric4.BackColor = Color.Black;

			this.OutIndex = 0;
		}

		private void btnDimDiamtric2_Click(object sender, EventArgs e)
		{
			this.btnDimDiamtric1.BackColor = Color.Black;
			this.btnDimDiamtric2.BackColor = Color.Red;
			this.btnDimDiamtric3.BackColor = Color.Black;
			this.btnDimDiamtric4.BackColor = Color.Black;

			this.OutIndex = 1;
		}

		private void btnDimDiamtric3_Click(object sender, EventArgs e)
		{
			this.btnDimDiamtric1.BackColor = Color.Black;
			this.btnDimDiamtric2.BackColor = Color.Black;
			this.btnDimDiamtric3.BackColor = Color.Red;
			this.btnDimDiamtric4.BackColor = Color.Black;

			this.OutIndex = 2;
		}

		private void btnDimDiamtric4_Click(object sender, EventArgs e)
		{
			this.btnDimDiamtric1.BackColor = Color.Black;
			this.btnDimDiamtric2.BackColor = Color.Black;
			this.btnDimDiamtric3.BackColor = Color.Black;
			this.btnDimDiamtric4.BackColor = Color.Red;

			this.OutIndex = 3;
		}

		/// <summary>
		/// Buttons 5 and 6 set InIndex to 0 and 1 and never touch OutIndex, so the two groups stay
		/// independent.
		/// </summary>
		private void btnDimDiamtric5_Click(object sender, EventArgs e)
		{
			this.btnDimDiamtric5.BackColor = Color.Red;
			this.btnDimDiamtric6.BackColor = Color.Black;

			this.InIndex = 0;
		}

		private void btnDimDiamtric6_Click(object sender, EventArgs e)
		{
			this.btnDimDiamtric5.BackColor = Color.Black;
			this.btnDimDiamtric6.BackColor = Color.Red;

			this.InIndex = 1;
		}

		/// <summary>
		/// The indices are already current from the clicks, so OK only has to report the result.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;

			this.Close();
		}

		/// <summary>
		/// Cancel does not restore InIndex or OutIndex, so they keep whatever the last clicks set,
		/// not the values passed in.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;

			this.Close();
		}
	}
}
