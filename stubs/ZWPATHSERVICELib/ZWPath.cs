// Stand-in for the CAD program's path service, the COM class ZWPATHSERVICELib.ZWPath (no COM here).
// Each folder is chosen by an environment variable and defaults to a folder beside the program;
// every folder returned exists and ends in a separator, as the callers append file names to it.
using System;
using System.IO;

namespace ZWPATHSERVICELib
{
    public class ZWPath
    {
        /// <summary>
        /// The drafting standard whose style folder the indexer reads.
        /// </summary>
        public string StyleDir { get; set; } = "";

        /// <summary>
        /// A folder of the current style, such as this["Edpslib\\"], under ZWPATH_STYLES.
        /// </summary>
        public string this[string folder]
        {
            get { return Folder(Path.Combine(Folder(Dir("ZWPATH_STYLES", "Styles") + StyleDir), folder)); }
        }

        public string CurUserConfigDir
        {
            get { return Dir("ZWPATH_CONFIG", "Config"); }
        }

        public string CurUserTempDir
        {
            get { return Dir("ZWPATH_TEMP", "Temp"); }
        }

        public string AllUserDocumentsFixedStyleDir
        {
            get { return Dir("ZWPATH_DOCUMENTS", "Documents"); }
        }

        private static string Dir(string variable, string besideProgram)
        {
            string dir = Environment.GetEnvironmentVariable(variable);
            return Folder(string.IsNullOrEmpty(dir) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, besideProgram) : dir);
        }

        private static string Folder(string dir)
        {
            dir = dir.Replace('\\', Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public class ZWPathClass : ZWPath
    {
    }
}
