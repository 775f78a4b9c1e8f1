/*
 * Reads, adds, removes, reorders and hides numbered "RootNodeN" sections in an ini file whose
 * "Common/NodeCount" key gives how many sections exist. OpenINI turns each section into a row of a
 * DtININodeDataTable, resolving the stored directory and file name into one path, and records the
 * file in the shared CurrentIniFile field. Every mutating method (CreateSPB, RemoveSPB, SwapSPB,
 * HideSPB, ShowAllSPB) writes to CurrentIniFile, so an OpenINI call must come first. Section
 * numbers are 1-based and kept contiguous, so row dcSectionNum values match section names until
 * the file is changed.
 */
using System;
using System.IO;
using Welmedor.Tac.Data;

namespace Welmedor.PartBuilder.Data.Controller
{
    /// <summary>
    /// Предоставляет вспомогательные методы для работы с ini файлами.
    /// </summary>
    public static class INIHelper
    {
        /// <summary>
        /// Путь для текущего открытого ini файла.
        /// </summary>
        public static string CurrentIniFile;

        /// <summary>
        /// Открывает ini файл и возвращает таблицу nodes-ов из ini файла.
        /// </summary>
        /// <param name="fileName">Путь к файлу.</param>
        /// <returns>Возвращает таблицу nodes-ов из ini файла.</returns>
        public static Welmedor.PartBuilder.Data.DataSetMem.DtININodeDataTable OpenINI(string fileName)
        {
            CurrentIniFile = fileName;

            var table = new DataSetMem.DtININodeDataTable();
            var ini = new INIClass(fileName);
            // A missing file yields an empty table rather than an exception.
            if (ini.ExistINIFile())
            {
                // An unparseable count comes back as int.MaxValue and the table stays empty; a
                // count of zero or less also leaves it empty because the loop never runs.
                var countOfRoot = TryToParse(ini.IniReadValue("Common", "NodeCount"));
                string defaultRootPath = ".\\";
                if (countOfRoot != int.MaxValue)
                {
                    for (int i = 1; i <= countOfRoot; i++)
                    {
                        string rootNodeText = ini.IniReadValue("RootNode" + i.ToString(), "RootNodeText");
                        string rootNodePath = ini.IniReadValue("RootNode" + i.ToString(), "RootNodePath");
                        string rootNodeDB = ini.IniReadValue("RootNode" + i.ToString(), "RootNodeDB");
                        string rootNodeHide = ini.IniReadValue("RootNode" + i.ToString(), "RootNodeHide");

                        if (string.IsNullOrEmpty(rootNodePath))
                        {
                            if (!string.IsNullOrEmpty(defaultRootPath))
                            {
                                rootNodeDB = defaultRootPath + rootNodeDB;
                            }
                        }
                        else
                        {
                            rootNodeDB = rootNodePath + "\\" + rootNodeDB;
                        }

                        string iniDir = Path.GetDirectoryName(fileName);
                        iniDir += "\\";
                        // Replace swaps every ".\" occurrence, not only a leading one, for the ini
                        // file's directory, so relative entries resolve against the ini location
                        // rather than the working directory.
                        rootNodeDB = rootNodeDB.Replace(".\\", iniDir);
                        var row = table.NewDtININodeRow();
                        row.DcNodeText = rootNodeText;
                        row.DcNodeFullPath = rootNodeDB;
                        // Keeps the 1-based section number so RemoveSPB, SwapSPB and HideSPB can
                        // find this entry again.
                        row.dcSectionNum = i;
                        // Copied as stored; HideSPB writes "true" and ShowAllSPB writes an empty
                        // string.
                        row.DcNodeHide = rootNodeHide;
                        table.AddDtININodeRow(row);
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Same parsing as the first overload, but the only rows kept are those whose resolved path
        /// names the same file as spbFile, written with '\' or '/', letter case included;
        /// dcSectionNum still gives the entry's position in the whole file.
        /// </summary>
        public static Welmedor.PartBuilder.Data.DataSetMem.DtININodeDataTable OpenINI(string fileName, string spbFile)
        {
            CurrentIniFile = fileName;

            var table = new DataSetMem.DtININodeDataTable();
            var ini = new INIClass(fileName);
            if (ini.ExistINIFile())
            {
                var countOfRoot = TryToParse(ini.IniReadValue("Common", "NodeCount"));
                string defaultRootPath = ".\\";
                if (countOfRoot != int.MaxValue)
                {
                    for (int i = 1; i <= countOfRoot; i++)
                    {
                        string rootNodeText = ini.IniReadValue("RootNode" + i.ToString(), "RootNodeText");
                        string rootNodePath = ini.IniReadValue("RootNode" + i.ToString(), "RootNodePath");
                        string rootNodeDB = ini.IniReadValue("RootNode" + i.ToString(), "RootNodeDB");
                        string rootNodeHide = ini.IniReadValue("RootNode" + i.ToString(), "RootNodeHide");

                        if (string.IsNullOrEmpty(rootNodePath))
                        {
                            if (!string.IsNullOrEmpty(defaultRootPath))
                            {
                                rootNodeDB = defaultRootPath + rootNodeDB;
                            }
                        }
                        else
                        {
                            rootNodeDB = rootNodePath + "\\" + rootNodeDB;
                        }

                        // Resolution is identical to the first overload so both produce the same
                        // DcNodeFullPath for an entry.
                        string iniDir = Path.GetDirectoryName(fileName);
                        iniDir += "\\";
                        rootNodeDB = rootNodeDB.Replace(".\\", iniDir);
                        // Path.GetFullPath resolves a relative spbFile against the process working
                        // directory, while rootNodeDB is already anchored to the ini directory.
                        if (Path.GetFullPath(rootNodeDB.Replace('\\', '/')) == Path.GetFullPath(spbFile.Replace('\\', '/')))
                        {
                            var row = table.NewDtININodeRow();
                            row.DcNodeText = rootNodeText;
                            row.DcNodeFullPath = rootNodeDB;
                            row.dcSectionNum = i;
                            row.DcNodeHide = rootNodeHide;
                            table.AddDtININodeRow(row);
                        }
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Пробует выполнить парсинг строки и возвращает результат.
        /// </summary>
        /// <param name="value">Строка для парсинга.</param>
        /// <returns>Результат парсинга строки.</returns>
        private static int TryToParse(string value)
        {
            int result;

            // Null, empty or non-numeric text fails TryParse; a stored value of exactly
            // int.MaxValue is indistinguishable from failure to callers.
            if (int.TryParse(value, out result))
            {
                return result;
            }
            else
            {
                return int.MaxValue;
            }
        }

        public static void CreateINI(string fileNameINI)
        {
            // Copies the zwmpartbuilder.ini template from the application folder; File.Copy
            // without overwrite throws if fileNameINI already exists. CurrentIniFile is not
            // changed here.
            string emptyIni = AppDomain.CurrentDomain.BaseDirectory + "zwmpartbuilder.ini";
            // Creates any missing parent folders so the copy does not fail on a new location.
            Directory.CreateDirectory(Path.GetDirectoryName(fileNameINI));
            File.Copy(emptyIni, fileNameINI);
        }

        public static int CreateSPB(string nameSPB, string fileNameSPB)
        {
            // The template lies in a folder named after the current culture, e.g.
            // "ru-RU\Template.tpl". If the copy throws, no section is added.
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + string.Format("{0}\\Template.tpl", System.Threading.Thread.CurrentThread.CurrentCulture), fileNameSPB);
            // Returns the new section number, or -1 when CurrentIniFile does not exist or its
            // count cannot be parsed.
            return AddININode(nameSPB, fileNameSPB);
        }

        private static int AddININode(string nameSPB, string fileNameSPB)
        {
            int result = -1;
            INIClass iniClass = new INIClass(INIHelper.CurrentIniFile);
            if (iniClass.ExistINIFile())
            {
                int NodeCount = TryToParse(iniClass.IniReadValue("Common", "NodeCount"));
                if (NodeCount != int.MaxValue)
                {
                    // The new entry is appended as section NodeCount+1; the count is written
                    // before the section's keys.
                    NodeCount ++;
                    iniClass.IniWriteValue("Common", "NodeCount", NodeCount.ToString());
                    // Files in the ini's own directory get an empty path, which OpenINI later
                    // resolves through ".\" back to that directory. For example, with ini
                    // "C:\cfg\x.ini", "C:\cfg\n.spb" stores path "" and "D:\p\n.spb" stores
                    // "D:\p". The directory comparison is an exact, case-sensitive string match.
                    var RootNodePath = Path.GetDirectoryName(fileNameSPB) == Path.GetDirectoryName(CurrentIniFile) ? string.Empty : Path.GetDirectoryName(fileNameSPB);
                    var RootNodeDB = (Path.GetFileName(fileNameSPB));
                    iniClass.IniWriteValue("RootNode" + NodeCount.ToString(), "RootNodeText", nameSPB);
                    iniClass.IniWriteValue("RootNode" + NodeCount.ToString(), "RootNodePath", RootNodePath);
                    iniClass.IniWriteValue("RootNode" + NodeCount.ToString(), "RootNodeDB", RootNodeDB);
                    iniClass.IniWriteValue("RootNode" + NodeCount.ToString(), "RootNodeHide", "");
                    result = NodeCount;
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes one section and closes the gap so numbering stays contiguous. dcSectionNum
        /// values from an earlier OpenINI after this point are shifted, so the file must be
        /// reopened before they are used again.
        /// </summary>
        public static void RemoveSPB(int sectionNum)
        {
            INIClass iniClass = new INIClass(INIHelper.CurrentIniFile);
            var NodeCount = TryToParse(iniClass.IniReadValue("Common", "NodeCount"));
            if (NodeCount == int.MaxValue) return;
            iniClass.RemoveSection("RootNode" + sectionNum.ToString());
            // Ascending order is required because each section moves into the number just vacated.
            // Example: with count 4, removing 2 moves 3→2 and then 4→3, and the count becomes 3.
            for(int i =sectionNum+1;i<=NodeCount;i++)
            {
                RenameSection("RootNode" + i.ToString(), "RootNode" + (i-1).ToString(), iniClass);
            }
            iniClass.IniWriteValue("Common", "NodeCount", (NodeCount-1).ToString());
        }

        /// <summary>
        /// Only the four known keys are carried over to the new section; the old section is removed
        /// before they are written.
        /// </summary>
        private static void RenameSection(string sectionOld, string sectionNew, INIClass iniClass)
        {
            string rootNodeText = iniClass.IniReadValue(sectionOld, "RootNodeText");
            string rootNodePath = iniClass.IniReadValue(sectionOld, "RootNodePath");
            string rootNodeDB = iniClass.IniReadValue(sectionOld, "RootNodeDB");
            string rootNodeHide = iniClass.IniReadValue(sectionOld, "RootNodeHide");
            iniClass.RemoveSection(sectionOld);
            iniClass.IniWriteValue(sectionNew, "RootNodeText", rootNodeText);
            iniClass.IniWriteValue(sectionNew, "RootNodePath", rootNodePath);
            iniClass.IniWriteValue(sectionNew, "RootNodeDB", rootNodeDB);
            iniClass.IniWriteValue(sectionNew, "RootNodeHide", rootNodeHide);
        }

        public static void SwapSPB(int LsectionNum, int RsectionNum)
        {
            INIClass iniClass = new INIClass(INIHelper.CurrentIniFile);
            SwapSection("RootNode" + LsectionNum.ToString(), "RootNode" + RsectionNum.ToString(), iniClass);
        }

        /// <summary>
        /// L's values are saved before L is overwritten. R is still intact while it is read into L
        /// because it is written only afterwards. Swapping a section with itself leaves it
        /// unchanged.
        /// </summary>
        private static void SwapSection(string Lsection, string Rsection, INIClass iniClass)
        {
            string LrootNodeText = iniClass.IniReadValue(Lsection, "RootNodeText");
            string LrootNodePath = iniClass.IniReadValue(Lsection, "RootNodePath");
            string LrootNodeDB = iniClass.IniReadValue(Lsection, "RootNodeDB");
            string LrootNodeHide = iniClass.IniReadValue(Lsection, "RootNodeHide");
            iniClass.IniWriteValue(Lsection, "RootNodeText", iniClass.IniReadValue(Rsection, "RootNodeText"));
            iniClass.IniWriteValue(Lsection, "RootNodePath", iniClass.IniReadValue(Rsection, "RootNodePath"));
            iniClass.IniWriteValue(Lsection, "RootNodeDB", iniClass.IniReadValue(Rsection, "RootNodeDB"));
            iniClass.IniWriteValue(Lsection, "RootNodeHide", iniClass.IniReadValue(Rsection, "RootNodeHide"));
            iniClass.IniWriteValue(Rsection, "RootNodeText", LrootNodeText);
            iniClass.IniWriteValue(Rsection, "RootNodePath", LrootNodePath);
            iniClass.IniWriteValue(Rsection, "RootNodeDB", LrootNodeDB);
            iniClass.IniWriteValue(Rsection, "RootNodeHide", LrootNodeHide);
        }

        public static void HideSPB(int sectionNum)
        {
            INIClass iniClass = new INIClass(INIHelper.CurrentIniFile);
            iniClass.IniWriteValue("RootNode" + sectionNum.ToString(), "RootNodeHide","true");
        }

        public static void ShowAllSPB()
        {
            INIClass iniClass = new INIClass(INIHelper.CurrentIniFile);
            var NodeCount = TryToParse(iniClass.IniReadValue("Common", "NodeCount"));
            if (NodeCount == int.MaxValue) return;
            for (int i = 1; i <= NodeCount; i++)
            {
                // Clears the flag on sections 1..NodeCount only; nothing is done when the count
                // cannot be parsed.
                iniClass.IniWriteValue("RootNode" + i.ToString(), "RootNodeHide", "");
            }
        }
    }
}
