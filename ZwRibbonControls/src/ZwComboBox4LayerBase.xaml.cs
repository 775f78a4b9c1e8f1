/*
 * Base combo box for layer lists, holding a reentry flag and a name lookup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
	public partial class ZwComboBox4LayerBase : ComboBoxBase
	{
		public ZwComboBox4LayerBase()
		{
			this.InitializeComponent();
		}

		public bool LayerStateBeChanging
		{
			get
			{
				return this.bChangingState;
			}
			set
			{
				this.bChangingState = value;
			}
		}

		/// <summary>
		/// Items that are not LayerInfo are skipped; the LayerName match ignores case, and the
		/// first hit's index is returned, or -1 when none matches.
		/// </summary>
		public int GetItemIndexFromName(string sName)
		{
			int result = -1;
			for (int i = 0; i < this.Items.Count; i++)
			{
				LayerInfo layerInfo = this.Items.GetItemAt(i) as LayerInfo;
				if (layerInfo != null && string.Compare(sName, layerInfo.LayerName, true) == 0)
				{
					result = this.Items.IndexOf(layerInfo);
					break;
				}
			}
			return result;
		}

        private bool bChangingState = false;
	}
}
