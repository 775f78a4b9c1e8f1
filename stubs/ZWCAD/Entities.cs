// Stand-in for the entity and dimension types of the CAD program's automation interface (types Cyvovel*).
// Each entity holds its geometry in world coordinates; Move translates it, and a dimension gives its definition
// points to the LISP function entget under the drawing interchange group codes (10, 11, 13, 14, 15, 42, 50).
using System;
using System.Collections.Generic;

namespace ZWCAD
{
    public class CyvovelEntity
    {
        public string Layer { get; set; } = "0";
        public string Handle { get; internal set; }

        public void Move(double[] FromPoint, double[] ToPoint)
        {
            Translate(new[] { ToPoint[0] - FromPoint[0], ToPoint[1] - FromPoint[1], ToPoint[2] - FromPoint[2] });
        }

        internal virtual void Translate(double[] d) { }

        /// <summary>Group code and value pairs that entget lists after the entity name and layer.</summary>
        internal virtual IEnumerable<(int code, object value)> Groups() { yield break; }

        internal static void Shift(double[] p, double[] d, int dims = 3)
        {
            for (int i = 0; i < p.Length; i++) p[i] += d[i % dims];
        }
    }

    public class CyvovelLine : CyvovelEntity
    {
        internal double[] start, end;
        public double[] StartPoint => (double[])start.Clone();
        public double[] EndPoint => (double[])end.Clone();
        internal override void Translate(double[] d) { Shift(start, d); Shift(end, d); }
    }

    public class CyvovelCircle : CyvovelEntity
    {
        internal double[] center;
        public double[] Center => (double[])center.Clone();
        public double Radius { get; internal set; }
        internal override void Translate(double[] d) => Shift(center, d);
    }

    /// <summary>An arc counterclockwise from StartAngle to EndAngle (radians) in the XY plane.</summary>
    public class CyvovelArc : CyvovelEntity
    {
        internal double[] center;
        public double[] Center => (double[])center.Clone();
        public double Radius { get; internal set; }
        internal override void Translate(double[] d) => Shift(center, d);
        public double StartAngle { get; internal set; }
        public double EndAngle { get; internal set; }
        public double[] Normal => new double[] { 0, 0, 1 };
        public double[] StartPoint => PointAt(StartAngle);
        public double[] EndPoint => PointAt(EndAngle);
        private double[] PointAt(double a) =>
            new[] { center[0] + Radius * Math.Cos(a), center[1] + Radius * Math.Sin(a), center[2] };
    }

    /// <summary>Lightweight polyline: Coordinates are flat x,y pairs.</summary>
    public class CyvovelLWPolyline : CyvovelEntity
    {
        internal double[] coordinates;
        public double[] Coordinates => (double[])coordinates.Clone();
        public bool Closed { get; internal set; }
        internal override void Translate(double[] d) => Shift(coordinates, d, 2);
    }

    /// <summary>Heavy polyline: Coordinates are flat x,y,z triples.</summary>
    public class CyvovelPolyline : CyvovelEntity
    {
        internal double[] coordinates;
        public double[] Coordinates => (double[])coordinates.Clone();
        public bool Closed { get; internal set; }
        public double[] Normal => new double[] { 0, 0, 1 };
        internal override void Translate(double[] d) => Shift(coordinates, d);
    }

    public class CyvovelDimension : CyvovelEntity
    {
        public string TextOverride { get; set; } = string.Empty;
    }

    /// <summary>Linear dimension between extension line origins 13 and 14, its line through 10 at angle 50.</summary>
    public class CyvovelDimRotated : CyvovelDimension
    {
        internal double[] ext1, ext2, linePoint;
        internal double rotation;

        public double Measurement =>
            Math.Abs((ext2[0] - ext1[0]) * Math.Cos(rotation) + (ext2[1] - ext1[1]) * Math.Sin(rotation));

        internal override void Translate(double[] d) { Shift(ext1, d); Shift(ext2, d); Shift(linePoint, d); }

        internal override IEnumerable<(int code, object value)> Groups()
        {
            // The text sits in the middle of the dimension line, between the feet of the two extension lines.
            double c = Math.Cos(rotation), s = Math.Sin(rotation);
            double t = ((ext1[0] + ext2[0]) / 2 - linePoint[0]) * c + ((ext1[1] + ext2[1]) / 2 - linePoint[1]) * s;
            yield return (10, linePoint);
            yield return (11, new[] { linePoint[0] + t * c, linePoint[1] + t * s, linePoint[2] });
            yield return (13, ext1);
            yield return (14, ext2);
            yield return (42, Measurement);
            yield return (50, rotation);
        }
    }

    /// <summary>Radius dimension: center 10, point on the curve 15.</summary>
    public class CyvovelDimRadial : CurveDimension
    {
    }

    /// <summary>Diameter dimension: the two ends of the diameter are 10 and 15.</summary>
    public class CyvovelDimDiametric : CurveDimension
    {
    }

    /// <summary>Points and length shared by radius and diameter dimensions; 42 is the distance from 10 to 15.</summary>
    public abstract class CurveDimension : CyvovelDimension
    {
        internal double[] p10, p15, text;
        public double[] TextPosition => (double[])text.Clone();

        internal override void Translate(double[] d) { Shift(p10, d); Shift(p15, d); Shift(text, d); }

        internal override IEnumerable<(int code, object value)> Groups()
        {
            yield return (10, p10);
            yield return (15, p15);
            yield return (42, Math.Sqrt(Math.Pow(p15[0] - p10[0], 2) + Math.Pow(p15[1] - p10[1], 2) + Math.Pow(p15[2] - p10[2], 2)));
        }
    }
}
