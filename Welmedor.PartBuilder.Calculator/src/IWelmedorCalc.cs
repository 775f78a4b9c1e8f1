/*
 * Declares the calculator contract: formulas are checked or run, named variables are read and
 * written by type, and error text and history are fetched, with every result coming back through
 * ref parameters because all members return void.
 */
namespace Welmedor.PartBuilder.Calculator
{
    public interface IWelmedorCalc
    {
        void Check(string strFormula, ref int nValid);
        void Clear();
        void EnableHistory(int nIsRcdHistory);
        void GetDoubleValue(string strVariableName, ref double dValue);
        void GetErrorMsg(ref string strErrorMsg);
        void GetHistory(ref string strHistory);
        void GetIntValue(string strVariableName, ref int nValue);
        void GetStrValue(string strVariableName, ref string strValue);
        void GetVariableCount(ref int nVariableCount);
        void GetVariableName(int nIndex, ref string strVariableName, ref int nType);
        void InsertSubFormula(string strSubFormula);
        /// <summary>
        /// Success flag, result type and result name all come back through ref parameters instead
        /// of a return value.
        /// </summary>
        void Run(string strformula, ref int nIsSuccess, ref int nResultType, ref string strResultName);
        void SetDoubleValue(string strVariableName, double dValue);
        void SetIntValue(string strVariableName, int nValue);
        void SetStrValue(string strVariableName, string strValue);



    }
}
