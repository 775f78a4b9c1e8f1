/*
 * Implements the calculator contract by passing each call unchanged to one ZWBASCALCLib.ZWCalc
 * object, with arguments and ref outputs going straight through. The wrapper adds no checks,
 * conversions or error handling, so null names, unknown variables and invalid formulas get
 * whatever handling the engine gives them.
 */
namespace Welmedor.PartBuilder.Calculator
{
    public class WelmedorCalc : IWelmedorCalc
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every method on one wrapper calls
        /// the same engine object, including values set through the SetIntValue, SetDoubleValue and
        /// SetStrValue methods.
        /// </summary>
        ZWBASCALCLib.ZWCalc m_objZWCalc;
        public WelmedorCalc()
        {
            m_objZWCalc = new ZWBASCALCLib.ZWCalc();
        }
        /// <summary>
        /// The parameter is named nIsValid here but nValid on the interface, so callers using named
        /// arguments must use the name from the type they call through.
        /// </summary>
        public void Check(string strFormula, ref int nIsValid)
        {
            m_objZWCalc.Check(strFormula, ref nIsValid);
        }

        public void Clear()
        {
            m_objZWCalc.Clear();
        }

        public void EnableHistory(int nIsRcdHistory)
        {
            m_objZWCalc.EnableHistory(nIsRcdHistory);
        }

        public void GetDoubleValue(string strVariableName, ref double dValue)
        {
            m_objZWCalc.GetDoubleValue(strVariableName, ref dValue);
        }

        public void GetErrorMsg(ref string strErrorMsg)
        {
            m_objZWCalc.GetErrorMsg(ref strErrorMsg);
        }

        public void GetHistory(ref string strHistory)
        {
            m_objZWCalc.GetHistory(ref strHistory);
        }

        public void GetIntValue(string strVariableName, ref int nValue)
        {
            m_objZWCalc.GetIntValue(strVariableName, ref nValue);
        }

        public void GetStrValue(string strVariableName, ref string strValue)
        {
            m_objZWCalc.GetStrValue(strVariableName, ref strValue);
        }

        public void GetVariableCount(ref int nVariableCount)
        {
            m_objZWCalc.GetVariableCount(ref nVariableCount);
        }

        public void GetVariableName(int nIndex, ref string strVariableName, ref int nType)
        {
            m_objZWCalc.GetVariableName(nIndex, ref strVariableName, ref nType);
        }

        public void InsertSubFormula(string strSubFormula)
        {
            m_objZWCalc.InsertSubFormula(strSubFormula);
        }

        /// <summary>
        /// Callers read the success flag, result type and result name from their own variables once
        /// the engine call returns.
        /// </summary>
        public void Run(string strFormula, ref int nIsSuccess, ref int nResultType, ref string strResultName)
        {
            m_objZWCalc.Run(strFormula, ref nIsSuccess, ref nResultType, ref strResultName);
        }

        public void SetDoubleValue(string strVariableName, double dValue)
        {
            m_objZWCalc.SetDoubleValue(strVariableName, dValue);
        }
        public void SetIntValue(string strVariableName, int nValue)
        {
            m_objZWCalc.SetIntValue(strVariableName, nValue);
        }

        public void SetStrValue(string strVariableName, string strValue)
        {
            m_objZWCalc.SetStrValue(strVariableName, strValue);
        }
    }
}
