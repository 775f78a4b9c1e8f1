using Welmedor.PartBuilder.Calculator;
using Xunit;

namespace Welmedor.PartBuilder.Calculator.Tests
{
    public class WelmedorCalcTests
    {
        [Fact]
        public void ChecksAFormulaListsItsVariablesAndRunsIt()
        {
            IWelmedorCalc calc = new WelmedorCalc();
            int valid = 0;
            calc.Check("L = O.W * 2 + P.A1.X ^ 2", ref valid);
            Assert.Equal(1, valid);

            int count = 0;
            calc.GetVariableCount(ref count);
            Assert.Equal(3, count);
            string name = null;
            int type = 0;
            calc.GetVariableName(1, ref name, ref type);
            Assert.Equal("P.A1.X", name);
            Assert.Equal(0, type);
            calc.GetVariableName(2, ref name, ref type);
            Assert.Equal("L", name);
            Assert.Equal(-1, type);

            calc.SetDoubleValue("O.W", 1.5);
            calc.SetIntValue("P.A1.X", 3);
            int success = 0, resultType = -1;
            string resultName = null;
            calc.Run("L = O.W * 2 + P.A1.X ^ 2", ref success, ref resultType, ref resultName);
            Assert.Equal(1, success);
            Assert.Equal("L", resultName);
            double value = 0;
            calc.GetDoubleValue("L", ref value);
            Assert.Equal(12.0, value);
        }

        [Fact]
        public void RefusesABadFormulaWithAReason()
        {
            IWelmedorCalc calc = new WelmedorCalc();
            int valid = 1;
            calc.Check("(O.W + 2", ref valid);
            Assert.Equal(0, valid);
            string message = null;
            calc.GetErrorMsg(ref message);
            Assert.Contains(")", message);
        }

        [Fact]
        public void RunsScriptsWithFunctionsSubFormulasAndHistory()
        {
            IWelmedorCalc calc = new WelmedorCalc();
            calc.EnableHistory(1);
            calc.SetStrValue("T.n", "M8");
            calc.InsertSubFormula("D = S2R(StrSubN(T.n, 2))");
            int success = 0, resultType = 0;
            string resultName = null;
            calc.Run("R = If(D > 6 And Not(D = 10), StrCat(\"big \", R2S(3!)), \"small\")", ref success, ref resultType, ref resultName);
            Assert.Equal(1, success);
            Assert.Equal(2, resultType);
            string text = null;
            calc.GetStrValue("R", ref text);
            Assert.Equal("big 6", text);
            string history = null;
            calc.GetHistory(ref history);
            Assert.Contains("=> big 6", history);

            calc.Run("X = 1 / (D - 8)", ref success, ref resultType, ref resultName);
            Assert.Equal(0, success);
            calc.GetErrorMsg(ref text);
            Assert.Contains("zero", text);
        }
    }
}
