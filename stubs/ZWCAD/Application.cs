// Stand-in for the CAD program's automation interface (COM, namespace ZWCAD, types Cyvovel*): the application,
// its documents, selection sets, layers, user input and the LISP commands the Part Builder's importer sends.
// There is no CAD program here. The running program is a drawing in a small text file that the environment
// variable CAD_DRAWING names; the file also answers the selection and base-point prompts. One item a line,
// '#' starts a comment, angles in degrees, points as x y z:
//   line LAYER start end                      circle LAYER center radius
//   arc LAYER center radius startAngle endAngle
//   lwpolyline LAYER closed(0/1) x y x y ...  polyline LAYER closed(0/1) x y z x y z ...
//   dimrotated LAYER angle extLine1Origin extLine2Origin dimLinePoint [text]
//   dimradial LAYER center pointOnCircle textPosition [text]
//   dimdiametric LAYER diameterEnd1 diameterEnd2 textPosition [text]
//   select all | select N N ...               (entities picked on screen, counted from 1 in file order)
//   basepoint x y z                           (the point picked; without it the pick is cancelled)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace ZWCAD
{
    /// <summary>
    /// Imitates the CAD program's automation objects over a drawing file: GetActiveObject reads the
    /// file into a new application, the document keeps the entities, the picked numbers and the
    /// base point, and those answer the selection set, GetPoint and the LISP that SendCommand runs;
    /// setvar stores the values GetVariable later returns.
    /// </summary>
    public enum ZcWindowState { zcNorm = 1, zcMin, zcMax }

    public enum ZcColor { zcYellow = 2 }

    public class CyvovelApplication
    {
        public const string DrawingVariable = "CAD_DRAWING";

        /// <summary>A newly started program holds one empty drawing.</summary>
        public CyvovelApplication()
        {
            Documents = new CyvovelDocuments(this);
            ActiveDocument = Documents.Add(null);
        }

        /// <summary>The running program: the drawing CAD_DRAWING names; none running when it names no file.</summary>
        public static CyvovelApplication GetActiveObject(string progID)
        {
            string file = Environment.GetEnvironmentVariable(DrawingVariable);
            // Each call builds a new application from the file, so entities moved or variables set
            // through an object from an earlier call are not seen; the CAD program's running
            // instance is one shared object.
            if (progID != "ZWCAD.Application" || string.IsNullOrEmpty(file) || !File.Exists(file))
                throw new COMException("Operation unavailable", unchecked((int)0x800401E3));
            var app = new CyvovelApplication();
            app.ActiveDocument.Close();
            app.Documents.Open(file, false);
            return app;
        }

        public CyvovelDocuments Documents { get; }
        public CyvovelDocument ActiveDocument { get; internal set; }
        /// <summary>
        /// Visible and WindowState only hold the value set; there is no window for them to show,
        /// hide or resize.
        /// </summary>
        public bool Visible { get; set; }
        public ZcWindowState WindowState { get; set; } = ZcWindowState.zcNorm;
    }

    public class CyvovelDocuments
    {
        private readonly CyvovelApplication app;
        internal readonly List<CyvovelDocument> list = new List<CyvovelDocument>();

        internal CyvovelDocuments(CyvovelApplication app) { this.app = app; }

        public CyvovelDocument Open(string Name, bool ReadOnly)
        {
            // ReadOnly is ignored here; the CAD program opens the drawing read-only when it is
            // true.
            return app.ActiveDocument = Add(Name);
        }

        internal CyvovelDocument Add(string fileName)
        {
            var doc = new CyvovelDocument(app, fileName);
            list.Add(doc);
            return doc;
        }
    }

    public class CyvovelDocument
    {
        private readonly CyvovelApplication app;
        internal readonly List<CyvovelEntity> entities = new List<CyvovelEntity>();
        internal string[] selection = new string[0];
        internal double[] basePoint;
        internal readonly Dictionary<string, double> variables = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private readonly Lisp lisp;

        internal CyvovelDocument(CyvovelApplication app, string fileName)
        {
            this.app = app;
            SelectionSets = new CyvovelSelectionSets(this);
            Utility = new CyvovelUtility(this);
            Layers = new CyvovelLayers();
            Layers.Add("0");
            lisp = new Lisp(this);
            if (fileName != null)
                Read(fileName);
        }

        public CyvovelSelectionSets SelectionSets { get; }
        public CyvovelUtility Utility { get; }
        public CyvovelLayers Layers { get; }

        public void Close()
        {
            app.Documents.list.Remove(this);
            app.ActiveDocument = app.Documents.list.LastOrDefault();
        }

        /// <summary>Runs a command line: a LISP expression is evaluated, an error goes to the command line.</summary>
        public void SendCommand(string Command)
        {
            try
            {
                // Only the first LISP expression in Command is read, and it runs at once; the CAD
                // program takes the whole string as typed command-line input.
                lisp.Run(Command);
            }
            catch (Exception e)
            {
                Console.WriteLine("; error: " + e.Message);
            }
        }

        public double GetVariable(string Name)
        {
            // Only names given a value through setvar exist here; the CAD program has its own
            // system variables.
            if (!variables.TryGetValue(Name, out double value))
                throw new COMException("Unknown system variable " + Name);
            return value;
        }

        private void Read(string fileName)
        {
            foreach (string text in File.ReadAllLines(fileName))
            {
                string[] t = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0 || t[0].StartsWith("#"))
                    continue;
                string kind = t[0].ToLowerInvariant();
                if (kind == "select")
                    selection = t.Skip(1).ToArray();
                else if (kind == "basepoint")
                    basePoint = t.Skip(1).Take(3).Select(Number).ToArray();
                else
                    AddEntity(kind, t);
            }
        }

        private void AddEntity(string kind, string[] t)
        {
            int count = kind == "line" || kind == "arc" ? 6 : kind == "circle" ? 4 : kind == "dimrotated" ? 10
                : kind == "dimradial" || kind == "dimdiametric" ? 9 : t.Length - 2;
            double[] v = t.Skip(2).Take(count).Select(Number).ToArray();
            double[] P(int i) => new[] { v[i], v[i + 1], v[i + 2] };
            double Rad(double degrees) => degrees * Math.PI / 180;
            CyvovelEntity ent;
            switch (kind)
            {
                case "line": ent = new CyvovelLine { start = P(0), end = P(3) }; break;
                case "circle": ent = new CyvovelCircle { center = P(0), Radius = v[3] }; break;
                case "arc": ent = new CyvovelArc { center = P(0), Radius = v[3], StartAngle = Rad(v[4]), EndAngle = Rad(v[5]) }; break;
                case "lwpolyline": ent = new CyvovelLWPolyline { Closed = v[0] != 0, coordinates = v.Skip(1).ToArray() }; break;
                case "polyline": ent = new CyvovelPolyline { Closed = v[0] != 0, coordinates = v.Skip(1).ToArray() }; break;
                case "dimrotated": ent = new CyvovelDimRotated { rotation = Rad(v[0]), ext1 = P(1), ext2 = P(4), linePoint = P(7) }; break;
                case "dimradial": ent = new CyvovelDimRadial { p10 = P(0), p15 = P(3), text = P(6) }; break;
                case "dimdiametric": ent = new CyvovelDimDiametric { p10 = P(0), p15 = P(3), text = P(6) }; break;
                default: throw new InvalidDataException("Unknown drawing item: " + t[0]);
            }
            if (ent is CyvovelDimension dim && t.Length > count + 2)
                dim.TextOverride = t[count + 2];
            ent.Layer = t[1];
            // Handles here are the entity's position in the file, written in hexadecimal: the 10th
            // entity gets "A". The CAD program assigns its own handles.
            ent.Handle = (entities.Count + 1).ToString("X");
            entities.Add(ent);
            Layers.Add(ent.Layer);
        }

        private static double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);
    }

    public class CyvovelUtility
    {
        private readonly CyvovelDocument doc;

        internal CyvovelUtility(CyvovelDocument doc) { this.doc = doc; }

        /// <summary>Answers with the drawing's base point; without one the pick is cancelled, as by Esc.</summary>
        public double[] GetPoint(object Point, object Prompt)
        {
            Console.Write(Prompt);
            if (doc.basePoint == null)
                throw new COMException("User input is a keyword or cancelled");
            Console.WriteLine(string.Join(",", doc.basePoint));
            return (double[])doc.basePoint.Clone();
        }

        /// <summary>Writes to the command line, here the console.</summary>
        public void Prompt(string Message)
        {
            Console.Write(Message);
        }
    }

    public class CyvovelLayer
    {
        public string Name { get; internal set; }
        public ZcColor color { get; set; }
    }

    public class CyvovelLayers
    {
        private readonly List<CyvovelLayer> list = new List<CyvovelLayer>();

        public int Count => list.Count;

        public CyvovelLayer Item(int Index) => list[Index];

        public CyvovelLayer Add(string Name)
        {
            var layer = list.FirstOrDefault(l => string.Equals(l.Name, Name, StringComparison.OrdinalIgnoreCase));
            if (layer == null)
                list.Add(layer = new CyvovelLayer { Name = Name });
            return layer;
        }
    }

    public class CyvovelSelectionSets
    {
        private readonly CyvovelDocument doc;
        private readonly List<CyvovelSelectionSet> list = new List<CyvovelSelectionSet>();

        internal CyvovelSelectionSets(CyvovelDocument doc) { this.doc = doc; }

        public int Count => list.Count;

        public CyvovelSelectionSet Add(string Name)
        {
            var set = new CyvovelSelectionSet(doc);
            list.Add(set);
            return set;
        }
    }

    public class CyvovelSelectionSet
    {
        private readonly CyvovelDocument doc;
        private readonly List<CyvovelEntity> items = new List<CyvovelEntity>();

        internal CyvovelSelectionSet(CyvovelDocument doc) { this.doc = doc; }

        public int Count => items.Count;

        public CyvovelEntity Item(int Index) => items[Index];

        /// <summary>Picks what the drawing's "select" line names.</summary>
        public void SelectOnScreen()
        {
            if (doc.selection.FirstOrDefault() == "all")
                items.AddRange(doc.entities);
            else
                items.AddRange(doc.selection.Select(n => doc.entities[int.Parse(n) - 1]));
        }
    }

    /// <summary>
    /// The LISP the importer sends: setq, setvar, handent, entget, assoc and car/cdr with their
    /// c[ad]r combinations, on numbers, strings and symbols.
    /// </summary>
    internal class Lisp
    {
        private sealed class Cons { public object Car, Cdr; }
        private sealed class Symbol { public string Name; }

        private readonly CyvovelDocument doc;
        private readonly Dictionary<string, object> symbols = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Lisp(CyvovelDocument doc) { this.doc = doc; }

        public object Run(string text)
        {
            int pos = 0;
            return Eval(Read(text, ref pos));
        }

        private static object Read(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
            if (pos >= s.Length) throw new FormatException("Unbalanced LISP expression");
            if (s[pos] == '(')
            {
                pos++;
                var items = new List<object>();
                while (true)
                {
                    while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
                    if (pos < s.Length && s[pos] == ')') { pos++; return List(items); }
                    items.Add(Read(s, ref pos));
                }
            }
            if (s[pos] == '"')
            {
                int end = s.IndexOf('"', pos + 1);
                if (end < 0) throw new FormatException("Unterminated string");
                string str = s.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return str;
            }
            int start = pos;
            while (pos < s.Length && !char.IsWhiteSpace(s[pos]) && s[pos] != '(' && s[pos] != ')') pos++;
            string atom = s.Substring(start, pos - start);
            // Every number becomes a double here, with no separate integers, so group codes from
            // entget and literal codes given to assoc compare equal.
            if (double.TryParse(atom, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                return number;
            return new Symbol { Name = atom };
        }

        private static Cons List(IEnumerable<object> items)
        {
            Cons head = null;
            foreach (object item in items.Reverse())
                head = new Cons { Car = item, Cdr = head };
            return head;
        }

        private object Eval(object form)
        {
            if (form is Symbol sym)
                return sym.Name.Equals("nil", StringComparison.OrdinalIgnoreCase) ? null
                    : symbols.TryGetValue(sym.Name, out object value) ? value : null;
            if (!(form is Cons call))
                return form;
            string name = ((Symbol)call.Car).Name.ToLowerInvariant();
            var args = (Cons)call.Cdr;
            // Only the first symbol and value of setq are used; the CAD program's setq takes any
            // number of pairs.
            if (name == "setq")
                return symbols[((Symbol)args.Car).Name] = Eval(((Cons)args.Cdr).Car);
            var values = new List<object>();
            for (; args != null; args = (Cons)args.Cdr)
                values.Add(Eval(args.Car));
            return Apply(name, values);
        }

        private object Apply(string name, List<object> a)
        {
            switch (name)
            {
                case "setvar":
                    doc.variables[(string)a[0]] = Convert.ToDouble(a[1] ?? throw new ArgumentException("setvar: bad argument type: nil"));
                    return a[1];
                case "handent":
                    return doc.entities.FirstOrDefault(e => string.Equals(e.Handle, (string)a[0], StringComparison.OrdinalIgnoreCase));
                case "entget":
                    if (!(a[0] is CyvovelEntity ent)) return null;
                    var groups = new List<object> { new Cons { Car = -1.0, Cdr = ent }, new Cons { Car = 8.0, Cdr = ent.Layer } };
                    foreach (var (code, value) in ent.Groups())
                        groups.Add(new Cons { Car = (double)code, Cdr = value is double[] p ? List(p.Cast<object>()) : value });
                    return List(groups);
                case "assoc":
                    for (var item = (Cons)a[1]; item != null; item = (Cons)item.Cdr)
                        if (item.Car is Cons pair && Equals(pair.Car, a[0]))
                            return pair;
                    return null;
            }
            Match m = Regex.Match(name, "^c([ad]{1,4})r$");
            if (!m.Success)
                throw new NotSupportedException("no function definition: " + name);
            object x = a[0];
            for (int i = m.Groups[1].Value.Length - 1; i >= 0; i--)
            {
                if (x == null) return null;
                var cell = x as Cons ?? throw new ArgumentException("bad argument type: consp " + x);
                x = m.Groups[1].Value[i] == 'a' ? cell.Car : cell.Cdr;
            }
            return x;
        }
    }
}
