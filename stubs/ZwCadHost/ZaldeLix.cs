// Stand-in for the CAD program's managed API (EvnoTec.ZaldeLix.*): application, documents, system variables, colours, utilities.
using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.ApplicationServices
{
    /// <summary>
    /// The CAD application: its system variables (kept in memory; MENUBAR starts at 0, no menu
    /// bar; unset ones read as null) and its document manager.
    /// </summary>
    public static class Application
    {
        internal static readonly Dictionary<string, object> SystemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "MENUBAR", (short)0 } };
        private static readonly DocumentCollection m_Documents = new DocumentCollection();

        public static DocumentCollection DocumentManager
        {
            get { return m_Documents; }
        }

        public static object GetSystemVariable(string name)
        {
            object value;
            return SystemVariables.TryGetValue(name, out value) ? value : null;
        }

        public static void SetSystemVariable(string name, object value)
        {
            SystemVariables[name] = value;
        }
    }

    public partial class DocumentCollection
    {
        /// <summary>
        /// The active drawing; the stand-in has one, always open.
        /// </summary>
        public Document MdiActiveDocument { get; set; } = new Document();
    }

    public partial class Document
    {
    }

    /// <summary>
    /// Block editor visibility states of the block being edited.
    /// </summary>
    public class VisibilityStateInfo
    {
        public bool m_bHasVisibilityParameter;
        public List<string> m_listStates = new List<string>();
        public int m_nCurrentState = -1;
    }

    /// <summary>
    /// Helpers of the CAD program. The stand-in has a ribbon workspace, no hatch being created,
    /// no block editor state and a white combo background.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// The program's registry key under HKEY_CURRENT_USER.
        /// </summary>
        public static string getRegistryRootKey()
        {
            return "Software\\ZwCadHost";
        }

        public static bool IsRibbonWorkspace()
        {
            return true;
        }

        public static bool HaveCreatingHatch()
        {
            return false;
        }

        public static VisibilityStateInfo GetBEditorVisibilityData()
        {
            return new VisibilityStateInfo();
        }

        public static System.Drawing.Color GetComboBkgColor()
        {
            return System.Drawing.Color.White;
        }
    }
}

namespace EvnoTec.ZaldeLix.Internal
{
    public static partial class Utils
    {
        /// <summary>
        /// Hands the keyboard focus back to the drawing view; the stand-in has no view.
        /// </summary>
        public static void SetFocusToDwgView()
        {
        }
    }
}

namespace EvnoTec.ZaldeLix.Colors
{
    /// <summary>
    /// A CAD colour.
    /// </summary>
    public partial class Color
    {
    }
}

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Alignment of the text in a table cell.
    /// </summary>
    public enum CellAlignment
    {
        TopLeft = 1,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }
}
