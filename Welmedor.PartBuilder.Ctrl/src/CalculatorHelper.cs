/*
 * Checks a formula against one part's data in a part database file. CheckFormulaParam first runs
 * the inherited calculator check on Formula. It then passes every variable the calculator reports
 * to CheckVariableName, which dispatches on the prefix O., S., P. or T. to a lookup of the part's
 * input parameters, structure parameters or points, or the file's properties, through SPBHelper.
 * SPBFile, PartID and Formula must be set first, and the errors of all variables are joined into
 * one message.
 */
using System;
using System.Linq;
using System.Text;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 用于检查公式中的变量是否合法
    /// </summary>
    public class CalculatorHelper : Calculator.WelmedorCalc
    {
        /// <summary>
        /// Path passed to every SPBHelper lookup; an empty value makes CheckFormulaParam return 0
        /// at once.
        /// </summary>
        private string spbFile = string.Empty;
        private string formula = string.Empty;
        private int partId;

        /// <summary>
        /// 集合体数据库
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        /// <summary>
        /// 零件Id
        /// </summary>
        public int PartID
        {
            get { return partId; }
            set { partId = value; }
        }

        /// <summary>
        /// 公式
        /// </summary>
        public string Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        #region 集合体

        /// <summary>
        /// 检查公式
        /// </summary>
        /// <param name="strErrorMessage"></param>
        /// <returns></returns>
        internal int CheckFormulaParam(ref string strErrorMessage)
        {
            // Unset inputs (empty file or formula, negative PartID) return 0 without touching
            // strErrorMessage, so the caller's earlier text remains.
            if (this == null || SPBFile == string.Empty || PartID < 0 || Formula == string.Empty)
            {
                return 0;
            }
            // A formula that contains this token in any letter case is accepted with 1, and no
            // calculator or variable checks run.
            if (Formula.ToUpper().IndexOf("ZWDBSCA") >= 0)
            {
                return 1;
            }

            //用公式计算器检结果错误时，获取相应的错误信息
            strErrorMessage = string.Empty;
            int regdata = 0;
            // Clear comes before Check so the inherited calculator state starts afresh for this
            // formula. Check reports success by setting regdata to 1; any other value fetches the
            // calculator's own message and returns 0.
            this.Clear();
            this.Check(Formula, ref regdata);
            if (regdata != 1)
            {
                this.GetErrorMsg(ref strErrorMessage);

                return 0;
            }

            //存放所有错误信息
            StringBuilder sbResult = new StringBuilder();
            int VariableCount = 0;
            this.GetVariableCount(ref VariableCount);
            // Every variable is checked and each failure adds one line, so two unknown names give
            // a two-line message instead of stopping at the first.
            for (int i = 0; i < VariableCount; i++)
            {
                string VariableName = string.Empty;
                string strError = string.Empty;
                int nType = 0;

                this.GetVariableName(i, ref VariableName, ref nType);

                // Variables whose type is outside 0..2 are skipped and never produce an error.
                if (nType < 0 || nType > 2)
                    continue;

                this.CheckVariableName(VariableName, nType, out strError);

                if (!string.IsNullOrEmpty(strError))
                    sbResult.AppendLine(strError);
            }

            if (sbResult.Length > 0)
            {
                strErrorMessage = sbResult.ToString();
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Returns true only when the prefixed name is found. On any false result strError is
        /// overwritten with the generic text (String73, the bracketed full name, String74, then
        /// Message10–12), so the specific text from the lookup helpers never reaches the caller. An
        /// unknown prefix leaves result false and so gets this generic text too.
        /// </summary>
        public bool CheckVariableName(string strVarName, int nType, out string strError)
        {
            strError = string.Empty;
            bool result = false;

            StringBuilder sbErrorMessage = new StringBuilder();
            sbErrorMessage.Append(Properties.CtrlResources.Message10);
            sbErrorMessage.Append(Properties.CtrlResources.Message11);
            sbErrorMessage.Append(Properties.CtrlResources.Message12);

            //验证字符串是否不少于2个字符
            if (strVarName.Length < 2)
            {
                // A name shorter than two characters cannot hold a prefix, and it fails here
                // before Substring(0, 2) is reached.
                strError = string.Format(Properties.CtrlResources.String73 + "[{0}]" + Properties.CtrlResources.String74 + "{1}", strVarName, sbErrorMessage.ToString());
                return result;
            }

            //验证变量类型
            string strType = strVarName.Trim().Substring(0, 2);
            // Upper-casing makes the prefix test case-insensitive, so "s.Width" is handled as S.
            strType = strType.ToUpper();

            #region 输入参数
            if (string.Compare(strType, "O.") == 0)
            {
                result = CheckInputPara(strVarName.Substring(2), nType, out strError);
            }
            #endregion

            #region 结构参数
            else if (string.Compare(strType, "S.") == 0)
            {
                result = CheckStructurePara(strVarName.Substring(2), nType, out strError);
            }
            #endregion

            #region 坐标点
            else if (string.Compare(strType, "P.") == 0)
            {
                string sutStr = strVarName.Substring(2);

                //如果需要验证X、Y、Z坐标参数
                int lastDotIndex = sutStr.LastIndexOf(".");
                // A trailing .X, .Y or .Z picks a coordinate and is stripped before the lookup, so
                // "P.Pt1.Y" checks point "Pt1". The comparison is case-sensitive, so "P.Pt1.y" or
                // "P.Pt1.W" fails. When the only dot is the remainder's first character
                // (lastDotIndex 0), the whole remainder is looked up.
                if (lastDotIndex > 0)
                {
                    string subsubStr = sutStr.Substring(0, lastDotIndex);
                    string XYZIndex = sutStr.Substring(lastDotIndex);
                    if (string.IsNullOrEmpty(XYZIndex))
                        return false;

                    if (XYZIndex != ".X" && XYZIndex != ".Y" && XYZIndex != ".Z")
                    {
                        strError = string.Format(Properties.CtrlResources.String73 + "[{0}]" + Properties.CtrlResources.String74 + "{1}", strVarName, sbErrorMessage.ToString());
                        return false;
                    }

                    sutStr = subsubStr;
                }

                result = CheckPointPara(sutStr, nType, out strError);
            }
            #endregion

            #region 属性参数
            else if (string.Compare(strType, "T.") == 0)
            {
                result = CheckPropertiesPara(strVarName.Substring(2), nType, out strError);
            }
            #endregion

            if (!result)
            {
                strError = string.Format(Properties.CtrlResources.String73 + "[{0}]" + Properties.CtrlResources.String74 + "{1}", strVarName, sbErrorMessage.ToString());
            }
            return result;
        }

        #region 验证集合体中的变量名合法性
        /// <summary>
        /// 验证输入参数
        /// </summary>
        /// <param name="strVarName"></param>
        /// <param name="nType"></param>
        /// <param name="strError"></param>
        private bool CheckInputPara(string strVarName, int nType, out string strError)
        {
            strError = string.Empty;
            bool result = false;
            // Exact, case-sensitive ParaName match among the input parameters of PartID; nType is
            // not consulted by this or the other lookups.
            ZWPartInputParasRow row = SPBHelper.GetPartInputPara(SPBFile, PartID)
                .FirstOrDefault(iterate => (iterate.ParaName == strVarName));
            if (row != null) result = true;
            else strError = string.Format(Properties.CtrlResources.String9 + "[O.{0}]" + Properties.CtrlResources.String75, strVarName);
            return result;
        }

        private bool CheckStructurePara(string strVarName, int nType, out string strError)
        {
            strError = string.Empty;
            bool result = false;
            ZWPartStructureParasRow row = SPBHelper.GetPartStructPara(SPBFile, PartID)
                .FirstOrDefault(iterate => (iterate.Name == strVarName));
            if (row != null) result = true;
            else strError = string.Format(Properties.CtrlResources.String10 + "[S.{0}]" + Properties.CtrlResources.String75, strVarName);
            return result;
        }


        private bool CheckPointPara(string strVarName, int nType, out string strError)
        {
            strError = string.Empty;
            bool result = false;
            // Points are matched on Name after CheckVariableName has removed any coordinate
            // suffix.
            ZWPartPointsRow row = SPBHelper.GetPartPoints(SPBFile, PartID)
                .FirstOrDefault(iterate => (iterate.Name == strVarName));
            if (row != null) result = true;
            else strError = string.Format(Properties.CtrlResources.String76 + "[P.{0}]" + Properties.CtrlResources.String75, strVarName);
            return result;
        }

        private bool CheckPropertiesPara(string strVarName, int nType, out string strError)
        {
            strError = string.Empty;
            bool result = false;
            // Properties are read for the whole file without a PartID filter, so a property
            // defined anywhere in SPBFile satisfies a T. reference.
            ZWPropertiesRow row = SPBHelper.GetPartProperties(SPBFile)
                .FirstOrDefault(iterate => (iterate.PropertyName == strVarName));
            if (row != null) result = true;
            else strError = string.Format(Properties.CtrlResources.String11 + "[T.{0}]" + Properties.CtrlResources.String75, strVarName);
            return result;
        }
        #endregion
        #endregion
    }
}
