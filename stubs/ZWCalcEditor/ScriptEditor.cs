// Stand-in for the formula/script editor control (ZWCalcEditor.ScriptEditor): a plain text editor that checks its formula through the formula engine's stand-in.
using System.Windows.Forms;

namespace ZWCalcEditor
{
    public class ScriptEditor : TextBox
    {
        private readonly ZWBASCALCLib.ZWCalc calc = new ZWBASCALCLib.ZWCalc();
        private string formula = "";

        public ScriptEditor()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        /// <summary>The formula that Check works on.</summary>
        public void setFormula(string strFormula)
        {
            formula = strFormula ?? "";
        }

        /// <summary>Clears the engine's variables and messages; the text stays.</summary>
        public new void Clear()
        {
            calc.Clear();
        }

        /// <summary>nResult is 1 when the formula parses.</summary>
        public void Check(ref int nResult)
        {
            calc.Check(formula, ref nResult);
        }

        public void GetAllVariableCount(ref int nCount)
        {
            calc.GetVariableCount(ref nCount);
        }

        public void GetAllVariableName(int nIndex, ref string strName, ref int nType)
        {
            calc.GetVariableName(nIndex, ref strName, ref nType);
        }

        public void GetErrorMsg(ref string strErrorMsg)
        {
            calc.GetErrorMsg(ref strErrorMsg);
        }
    }
}
