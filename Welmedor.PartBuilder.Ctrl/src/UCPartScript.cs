/*
 * Shows a part's script in a script editor and saves it back to the SPB file only after it passes
 * a check. ShowPart loads the script and points the CalculatorHelper at the part, so it must come
 * first. CheckScript combines the editor's syntax check with the helper's name check for
 * part-prefixed variables and returns an empty string when both pass.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using ZWCalcEditor;

namespace Welmedor.PartBuilder.Ctrl
{
	public class UCPartScript : UserControl
	{
		private PartTreeNodeInfo nodeInfo;
		private CalculatorHelper calcHelper = new CalculatorHelper();
		private IContainer components;
		private ScriptEditor scriptEditor1;
		private Button buttonCheck;
		private Button buttonSave;

		public UCPartScript()
		{
			this.InitializeComponent();
		}

		internal void ShowPart(PartTreeNodeInfo nodeInfo)
		{
			try
			{
				this.nodeInfo = nodeInfo;
				this.calcHelper.SPBFile = this.nodeInfo.fileNameSPB;
				this.calcHelper.PartID = this.nodeInfo.partRow.PartID;
				((Control)this.scriptEditor1).Text = SPBHelper.GetScript(nodeInfo.fileNameSPB, nodeInfo.partRow);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.CheckScriptResult())
					return;
				string script = ((Control)this.scriptEditor1).Text;
				SPBHelper.SaveScript(this.nodeInfo.fileNameSPB, script, this.nodeInfo.partRow);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void buttonCheck_Click(object sender, EventArgs e)
		{
			this.CheckScriptResult();
		}

		/// <summary>
		/// An empty message from CheckScript means the script is valid. Otherwise the message is
		/// shown and false is returned, which stops buttonSave_Click from saving.
		/// </summary>
		private bool CheckScriptResult()
		{
			bool isValid = true;
			string errorMessage = this.CheckScript();
			if (!string.IsNullOrEmpty(errorMessage))
			{
				MessageBox.Show(errorMessage);
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// True when the name starts with exactly O., S., P. or T. Callers must pass at least two
		/// characters, which CheckScript ensures with its length test.
		/// </summary>
		private bool IsPartParameter(string partVarName)
		{
			string str = partVarName;
			str.Trim();
			str.ToUpper();
			return !(partVarName.Substring(0, 2) != "O.") || !(partVarName.Substring(0, 2) != "S.") || (!(partVarName.Substring(0, 2) != "P.") || !(partVarName.Substring(0, 2) != "T."));
		}

		/// <summary>
		/// Loads the editor text as its formula and checks it; aResult 1 means it parsed. A
		/// variable is checked by calcHelper when its type is not -1, its name is longer than two
		/// characters and it has a part prefix, and any messages are joined one per line. A failed
		/// parse returns the editor's own error text.
		/// </summary>
		private string CheckScript()
		{
			string aErrorMsg = "";
			int aResult = 0;
			this.scriptEditor1.setFormula(((Control)this.scriptEditor1).Text);
			this.scriptEditor1.Clear();
			this.scriptEditor1.Check(ref aResult);
			StringBuilder stringBuilder = new StringBuilder();
			if (aResult == 1)
			{
				int aCount = 0;
				this.scriptEditor1.GetAllVariableCount(ref aCount);
				for (int aIndex = 0; aIndex < aCount; ++aIndex)
				{
					string aName = "";
					int aType = 0;
					this.scriptEditor1.GetAllVariableName(aIndex, ref aName, ref aType);
					if (aType != -1 && aName.Length > 2 && this.IsPartParameter(aName))
					{
						this.calcHelper.CheckVariableName(aName, aType, out aErrorMsg);
						if (!string.IsNullOrEmpty(aErrorMsg))
							stringBuilder.AppendLine(aErrorMsg);
					}
				}
				if (stringBuilder.Length > 0)
					aErrorMsg = stringBuilder.ToString();
			}
			else
				this.scriptEditor1.GetErrorMsg(ref aErrorMsg);
			return aErrorMsg;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UCPartScript));
			this.scriptEditor1 = new ScriptEditor();
			this.buttonCheck = new Button();
			this.buttonSave = new Button();
			this.SuspendLayout();
			componentResourceManager.ApplyResources(this.scriptEditor1, "scriptEditor1");
			((Control)this.scriptEditor1).Name = "scriptEditor1";
			componentResourceManager.ApplyResources(this.buttonCheck, "buttonCheck");
			this.buttonCheck.Name = "buttonCheck";
			this.buttonCheck.UseVisualStyleBackColor = true;
			this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
			componentResourceManager.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCheck);
			this.Controls.Add(this.scriptEditor1);
			this.Name = "UCPartScript";
			this.ResumeLayout(false);
		}
	}
}
