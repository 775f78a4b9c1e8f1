// Stand-in for the CAD program's managed API (EvnoTec.ZaldeLix.*), its ribbon library (EvnoTec.Controls.ZwRibbon) and native wrapper, the members the ribbon builder calls beside those the ribbon controls call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// The id of an object of a drawing; Null is no object.
    /// </summary>
    public struct ObjectId : IEquatable<ObjectId>
    {
        public static readonly ObjectId Null = new ObjectId();

        private readonly long m_Handle;

        public ObjectId(long handle)
        {
            m_Handle = handle;
        }

        public bool IsValid
        {
            get { return m_Handle != 0; }
        }

        public bool Equals(ObjectId other)
        {
            return m_Handle == other.m_Handle;
        }

        public override bool Equals(object obj)
        {
            return obj is ObjectId && Equals((ObjectId)obj);
        }

        public override int GetHashCode()
        {
            return m_Handle.GetHashCode();
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !a.Equals(b);
        }
    }

    /// <summary>
    /// The database of a drawing: the ids of its standard line types.
    /// </summary>
    public class Database
    {
        public ObjectId ByLayerLinetype { get; set; }
        public ObjectId ByBlockLinetype { get; set; }
        public ObjectId ContinuousLinetype { get; set; }
    }
}

namespace EvnoTec.ZaldeLix.Colors
{
    public enum TransparencyMethod
    {
        ByLayer,
        ByBlock,
        ByAlpha,
    }

    /// <summary>
    /// A transparency: by layer, by block, or an alpha (255 opaque).
    /// </summary>
    public class Transparency
    {
        public TransparencyMethod Method { get; private set; }
        public byte Alpha { get; private set; }

        public void SetMethod(TransparencyMethod method)
        {
            Method = method;
        }

        public void SetAlpha(byte alpha)
        {
            Alpha = alpha;
            Method = TransparencyMethod.ByAlpha;
        }
    }

    public partial class Color
    {
        /// <summary>
        /// The colour of a colour book; the stand-in has no colour books.
        /// </summary>
        public static Color FromNames(string sColorName, string sBookName)
        {
            return null;
        }
    }
}

namespace EvnoTec.ZaldeLix.Runtime
{
    public static class Converter
    {
        /// <summary>
        /// An angle in radians as the drawing shows it: in degrees, rounded to the decimals of
        /// system variable AUPREC (0 by default).
        /// </summary>
        public static string AngleToString(double angle)
        {
            object prec = ApplicationServices.Application.GetSystemVariable("AUPREC");
            return Math.Round(angle * 180 / Math.PI, prec == null ? 0 : Convert.ToInt32(prec)).ToString(CultureInfo.CurrentCulture);
        }
    }
}

namespace EvnoTec.ZaldeLix.ApplicationServices
{
    public delegate void ExecuteInApplicationContextCallback(object userData);

    /// <summary>
    /// A lock on a document while it is changed.
    /// </summary>
    public class DocumentLock : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public partial class Document
    {
        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }
    }

    public partial class DocumentCollection
    {
        /// <summary>
        /// Opens a drawing; the stand-in reads no drawings, so none is opened.
        /// </summary>
        public Document Open(string sFileName, bool bReadOnly)
        {
            return null;
        }

        /// <summary>
        /// Runs callback outside any document; the stand-in has one context, so it runs at once.
        /// </summary>
        public void ExecuteInApplicationContext(ExecuteInApplicationContextCallback callback, object userData)
        {
            callback(userData);
        }
    }

    public static partial class Utilities
    {
        public static bool IsUndoSnapshotOn()
        {
            return false;
        }

        /// <summary>
        /// A bitmap of the drawing before an undo step; there are no undo steps.
        /// </summary>
        public static IntPtr CreateUndoCommandSnapshot(int nSnapshotId, int nWidth, int nHeight)
        {
            return IntPtr.Zero;
        }

        public static void ReleaseUndoCommandSnapshot(IntPtr hBitmap)
        {
        }

        /// <summary>
        /// The array being created; there is none.
        /// </summary>
        public static ObjectId GetAssocArrayCreatingObjectId()
        {
            return ObjectId.Null;
        }

        public static void SetCurrentVisibilityState(string sState)
        {
        }

        /// <summary>
        /// A colour from its text; the stand-in reads none (null).
        /// </summary>
        public static Colors.Color StringToZcCmColorEx(string sColor)
        {
            return null;
        }
    }
}

namespace EvnoTec.ZaldeLix.Internal
{
    public static partial class Utils
    {
        public static bool IsZero(double value)
        {
            return Math.Abs(value) < 1e-10;
        }

        /// <summary>
        /// The objects selected before a command; nothing is selected.
        /// </summary>
        public static List<ObjectId> GetObjectsInPickFirst()
        {
            return new List<ObjectId>();
        }

        /// <summary>
        /// Redraws the drawing after a change; the stand-in has nothing to redraw.
        /// </summary>
        public static void SynchCyvovelDisplay()
        {
        }
    }
}

namespace EvnoTec.Controls.ZwRibbon
{
    public class RibbonQuickAccessToolBar : System.Windows.Controls.Ribbon.RibbonQuickAccessToolBar
    {
    }

    public class RibbonLabel : System.Windows.Controls.Label
    {
    }

    public class RibbonSeparator : System.Windows.Controls.Ribbon.RibbonSeparator
    {
    }
}

namespace CppInteropWrapper
{
    public partial class CMCppWrapper
    {
        /// <summary>
        /// The full path of a support file: the program folder is searched; null when absent.
        /// </summary>
        public string findFile(string sFileName)
        {
            string path = Path.Combine(ReturnProgramDir(), sFileName);
            return File.Exists(path) ? path : null;
        }
    }
}
