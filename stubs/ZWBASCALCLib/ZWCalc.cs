// Stand-in for the formula engine ZWBASCALCLib.ZWCalc, a COM class of the CAD program (no COM here).
// A managed engine for the formulas and scripts the Part Builder writes: statements "name = expression"
// or bare expressions, separated by new lines or ';'. No served expression package reads this syntax
// (dotted names such as P.A1.X, '^' for powers, postfix '!', And/Or/Like, '=' as both assignment and
// comparison), so it is parsed here. Variable types: -1 assigned by the formula itself, 0 number,
// 1 integer, 2 string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ZWBASCALCLib
{
    public class ZWCalc
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> subFormulas = new List<string>();
        private readonly List<KeyValuePair<string, int>> variables = new List<KeyValuePair<string, int>>();
        private readonly StringBuilder history = new StringBuilder();
        private string errorMsg = "";
        private bool recordHistory;

        public void Clear()
        {
            values.Clear();
            subFormulas.Clear();
            variables.Clear();
            history.Length = 0;
            errorMsg = "";
        }

        public void Check(string strFormula, ref int nValid)
        {
            nValid = Parse(strFormula) == null ? 0 : 1;
        }

        public void GetErrorMsg(ref string strErrorMsg)
        {
            strErrorMsg = errorMsg;
        }

        public void GetVariableCount(ref int nVariableCount)
        {
            nVariableCount = variables.Count;
        }

        public void GetVariableName(int nIndex, ref string strVariableName, ref int nType)
        {
            strVariableName = variables[nIndex].Key;
            nType = variables[nIndex].Value;
        }

        public void InsertSubFormula(string strSubFormula)
        {
            subFormulas.Add(strSubFormula);
        }

        public void EnableHistory(int nIsRcdHistory)
        {
            recordHistory = nIsRcdHistory != 0;
        }

        public void GetHistory(ref string strHistory)
        {
            strHistory = history.ToString();
        }

        public void Run(string strformula, ref int nIsSuccess, ref int nResultType, ref string strResultName)
        {
            nIsSuccess = 0;
            List<Statement> program = Parse(string.Join("\n", subFormulas.Concat(new[] { strformula })));
            if (program == null)
                return;
            try
            {
                object result = null;
                foreach (Statement statement in program)
                {
                    result = statement.Body.Evaluate(this);
                    strResultName = statement.Target ?? "";
                    if (statement.Target != null)
                        values[statement.Target] = result;
                }
                nResultType = TypeOf(result);
                if (recordHistory)
                    history.AppendLine(strformula + " => " + Text(result));
                nIsSuccess = 1;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
        }

        public void GetDoubleValue(string strVariableName, ref double dValue)
        {
            dValue = Number(Value(strVariableName));
        }

        public void GetIntValue(string strVariableName, ref int nValue)
        {
            nValue = (int)Math.Round(Number(Value(strVariableName)));
        }

        public void GetStrValue(string strVariableName, ref string strValue)
        {
            strValue = Text(Value(strVariableName));
        }

        public void SetDoubleValue(string strVariableName, double dValue)
        {
            values[strVariableName] = dValue;
        }

        public void SetIntValue(string strVariableName, int nValue)
        {
            values[strVariableName] = nValue;
        }

        public void SetStrValue(string strVariableName, string strValue)
        {
            values[strVariableName] = strValue;
        }

        private object Value(string name)
        {
            object value;
            if (values.TryGetValue(name, out value))
                return value;
            if (string.Equals(name, "pi", StringComparison.OrdinalIgnoreCase))
                return Math.PI;
            if (string.Equals(name, "exp", StringComparison.OrdinalIgnoreCase))
                return Math.E;
            throw new InvalidOperationException("Variable " + name + " has no value.");
        }

        private static int TypeOf(object value)
        {
            return value is string ? 2 : value is int ? 1 : 0;
        }

        private static double Number(object value)
        {
            if (value is string)
            {
                double number;
                if (!double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    throw new InvalidOperationException("\"" + value + "\" is not a number.");
                return number;
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool Truth(object value)
        {
            return Number(value) != 0;
        }

        #region Parser

        private sealed class Statement
        {
            public string Target;
            public Node Body;
        }

        private abstract class Node
        {
            public abstract object Evaluate(ZWCalc calc);
        }

        private sealed class Constant : Node
        {
            public object Value;
            public override object Evaluate(ZWCalc calc) { return Value; }
        }

        private sealed class Variable : Node
        {
            public string Name;
            public override object Evaluate(ZWCalc calc) { return calc.Value(Name); }
        }

        private sealed class Call : Node
        {
            public Func<object[], object> Function;
            public Node[] Arguments;
            public override object Evaluate(ZWCalc calc)
            {
                return Function(Arguments.Select(argument => argument.Evaluate(calc)).ToArray());
            }
        }

        private static readonly Regex Token = new Regex(
            @"[ \t]*(?:(?<num>\d+\.?\d*(?:[eE][-+]?\d+)?|\.\d+)|(?<str>""[^""]*"")|(?<name>[A-Za-z_][A-Za-z0-9_]*(?:\.[A-Za-z0-9_]+)*)|(?<op>>=|<=|<>|==|[-+*/^()!,=<>;\n]))",
            RegexOptions.Compiled);

        private static readonly Dictionary<string, Func<object[], object>> Functions = new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase)
        {
            { "sin", a => Math.Sin(Number(a[0])) },
            { "cos", a => Math.Cos(Number(a[0])) },
            { "tan", a => Math.Tan(Number(a[0])) },
            { "arcsin", a => Math.Asin(Number(a[0])) },
            { "arccos", a => Math.Acos(Number(a[0])) },
            { "arctan", a => Math.Atan(Number(a[0])) },
            { "arcctan", a => Math.PI / 2 - Math.Atan(Number(a[0])) },
            { "sqrt", a => Math.Sqrt(Number(a[0])) },
            { "ln", a => Math.Log(Number(a[0])) },
            { "log", a => Math.Log10(Number(a[0])) },
            { "int", a => Math.Truncate(Number(a[0])) },
            { "deci", a => Number(a[0]) - Math.Truncate(Number(a[0])) },
            { "preci", a => Math.Round(Number(a[0]), a.Length > 1 ? (int)Number(a[1]) : 0) },
            { "mod", a => Number(a[0]) % Number(a[1]) },
            { "R2S", a => Text(Number(a[0])) },
            { "S2R", a => Number(Text(a[0])) },
            { "StrCase", a => a.Length > 1 && Truth(a[1]) ? Text(a[0]).ToUpperInvariant() : Text(a[0]).ToLowerInvariant() },
            { "StrCat", a => string.Concat(a.Select(Text)) },
            { "StrSub", a => Text(a[0]).Substring((int)Number(a[1]) - 1, (int)Number(a[2])) },
            { "StrSubN", a => Text(a[0]).Substring((int)Number(a[1]) - 1) },
            { "Left", a => Text(a[0]).Substring(0, (int)Number(a[1])) },
            { "Right", a => Text(a[0]).Substring(Text(a[0]).Length - (int)Number(a[1])) },
            { "StrLen", a => (double)Text(a[0]).Length },
            { "StrFind", a => (double)(Text(a[0]).IndexOf(Text(a[1]), StringComparison.Ordinal) + 1) },
            { "StrFindN", a => (double)(Text(a[0]).LastIndexOf(Text(a[1]), StringComparison.Ordinal) + 1) },
            { "StrMismatch", a => (double)(Enumerable.Range(0, Math.Min(Text(a[0]).Length, Text(a[1]).Length) + 1)
                .First(i => i == Text(a[0]).Length || i == Text(a[1]).Length || Text(a[0])[i] != Text(a[1])[i]) + 1) },
            { "StrTrim", a => Text(a[0]).Trim() },
            { "StrTrimS", a => Text(a[0]).Replace(" ", "") },
            { "StrReplace", a => Text(a[0]).Replace(Text(a[1]), Text(a[2])) },
            { "StrDelete", a => Text(a[0]).Remove((int)Number(a[1]) - 1, (int)Number(a[2])) },
            { "StrInsert", a => Text(a[0]).Insert((int)Number(a[1]) - 1, Text(a[2])) },
            { "Not", a => Truth(a[0]) ? 0.0 : 1.0 },
            { "If", a => Truth(a[0]) ? a[1] : a[2] },
        };

        private List<string> tokens;
        private int position;

        /// <summary>
        /// Parses the formula and lists the variables it names; returns null with the reason in the
        /// error message when the formula is not valid.
        /// </summary>
        private List<Statement> Parse(string formula)
        {
            variables.Clear();
            errorMsg = "";
            try
            {
                tokens = Tokenize(formula ?? "");
                position = 0;
                var program = new List<Statement>();
                while (Peek() != null)
                {
                    if (Peek() == ";" || Peek() == "\n")
                    {
                        position++;
                        continue;
                    }
                    var statement = new Statement();
                    if (IsName(Peek()) && position + 1 < tokens.Count && tokens[position + 1] == "=")
                    {
                        statement.Target = tokens[position];
                        position += 2;
                    }
                    statement.Body = Or();
                    if (Peek() != null && Peek() != ";" && Peek() != "\n")
                        throw new FormatException("Unexpected \"" + Peek() + "\".");
                    if (statement.Target != null)
                        Name(statement.Target, -1);
                    program.Add(statement);
                }
                if (program.Count == 0)
                    throw new FormatException("The formula is empty.");
                return program;
            }
            catch (FormatException ex)
            {
                errorMsg = ex.Message;
                return null;
            }
        }

        private static List<string> Tokenize(string formula)
        {
            var list = new List<string>();
            int index = 0;
            formula = formula.Replace("\r", "").TrimEnd();
            while (index < formula.Length)
            {
                Match match = Token.Match(formula, index);
                if (!match.Success || match.Index != index)
                    throw new FormatException("Invalid character \"" + formula.Substring(index).Trim()[0] + "\".");
                list.Add(match.Value.Trim(' ', '\t'));
                index += match.Length;
            }
            return list;
        }

        private string Peek()
        {
            return position < tokens.Count ? tokens[position] : null;
        }

        private bool Accept(string token)
        {
            if (string.Equals(Peek(), token, StringComparison.OrdinalIgnoreCase))
            {
                position++;
                return true;
            }
            return false;
        }

        private static bool IsName(string token)
        {
            return token != null && (char.IsLetter(token[0]) || token[0] == '_');
        }

        private void Name(string name, int type)
        {
            if (!variables.Any(variable => string.Equals(variable.Key, name, StringComparison.OrdinalIgnoreCase)))
            {
                object value;
                variables.Add(new KeyValuePair<string, int>(name, type != -1 && values.TryGetValue(name, out value) ? TypeOf(value) : type));
            }
        }

        private static Node Binary(Node left, Node right, Func<object, object, object> function)
        {
            return new Call { Function = a => function(a[0], a[1]), Arguments = new[] { left, right } };
        }

        private Node Or()
        {
            Node node = And();
            while (Accept("Or"))
                node = Binary(node, And(), (a, b) => Truth(a) || Truth(b) ? 1.0 : 0.0);
            return node;
        }

        private Node And()
        {
            Node node = Comparison();
            while (Accept("And"))
                node = Binary(node, Comparison(), (a, b) => Truth(a) && Truth(b) ? 1.0 : 0.0);
            return node;
        }

        private Node Comparison()
        {
            Node node = Sum();
            while (true)
            {
                string op = Peek();
                if (op == "=" || op == "==" || op == "<>" || op == "<" || op == ">" || op == "<=" || op == ">=")
                {
                    position++;
                    node = Binary(node, Sum(), (a, b) => Compare(op, a, b) ? 1.0 : 0.0);
                }
                else if (Accept("Like"))
                    node = Binary(node, Sum(), (a, b) => Regex.IsMatch(Text(a), "^" + Regex.Escape(Text(b)).Replace("\\*", ".*").Replace("\\?", ".") + "$") ? 1.0 : 0.0);
                else
                    return node;
            }
        }

        private static bool Compare(string op, object a, object b)
        {
            int order = a is string || b is string ? string.CompareOrdinal(Text(a), Text(b)) : Number(a).CompareTo(Number(b));
            switch (op)
            {
                case "<>": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                case ">=": return order >= 0;
                default: return order == 0;
            }
        }

        private Node Sum()
        {
            Node node = Product();
            while (true)
            {
                if (Accept("+"))
                    node = Binary(node, Product(), (a, b) => a is string && b is string ? (object)(Text(a) + Text(b)) : Number(a) + Number(b));
                else if (Accept("-"))
                    node = Binary(node, Product(), (a, b) => Number(a) - Number(b));
                else
                    return node;
            }
        }

        private Node Product()
        {
            Node node = Unary();
            while (true)
            {
                if (Accept("*"))
                    node = Binary(node, Unary(), (a, b) => Number(a) * Number(b));
                else if (Accept("/"))
                    node = Binary(node, Unary(), (a, b) =>
                    {
                        if (Number(b) == 0)
                            throw new DivideByZeroException("Division by zero.");
                        return Number(a) / Number(b);
                    });
                else
                    return node;
            }
        }

        private Node Unary()
        {
            if (Accept("-"))
                return new Call { Function = a => -Number(a[0]), Arguments = new[] { Unary() } };
            if (Accept("+"))
                return Unary();
            Node node = Postfix();
            if (Accept("^"))
                node = Binary(node, Unary(), (a, b) => Math.Pow(Number(a), Number(b)));
            return node;
        }

        private Node Postfix()
        {
            Node node = Primary();
            while (Accept("!"))
                node = new Call
                {
                    Function = a => Enumerable.Range(2, Math.Max(0, (int)Number(a[0]) - 1)).Aggregate(1.0, (product, i) => product * i),
                    Arguments = new[] { node }
                };
            return node;
        }

        private Node Primary()
        {
            string token = Peek();
            if (token == null || token == ";" || token == "\n")
                throw new FormatException("The formula ends where a value is expected.");
            position++;
            if (token == "(")
            {
                Node inner = Or();
                if (!Accept(")"))
                    throw new FormatException("A \")\" is missing.");
                return inner;
            }
            if (char.IsDigit(token[0]) || token[0] == '.')
                return new Constant { Value = double.Parse(token, CultureInfo.InvariantCulture) };
            if (token[0] == '"')
                return new Constant { Value = token.Substring(1, token.Length - 2) };
            if (!IsName(token))
                throw new FormatException("Unexpected \"" + token + "\".");
            if (Accept("("))
            {
                Func<object[], object> function;
                if (!Functions.TryGetValue(token, out function))
                    throw new FormatException("Unknown function " + token + ".");
                var arguments = new List<Node>();
                if (!Accept(")"))
                {
                    do
                        arguments.Add(Or());
                    while (Accept(","));
                    if (!Accept(")"))
                        throw new FormatException("A \")\" is missing.");
                }
                return new Call { Function = function, Arguments = arguments.ToArray() };
            }
            if (!string.Equals(token, "pi", StringComparison.OrdinalIgnoreCase) && !string.Equals(token, "exp", StringComparison.OrdinalIgnoreCase))
                Name(token, 0);
            return new Variable { Name = token };
        }

        #endregion
    }
}
