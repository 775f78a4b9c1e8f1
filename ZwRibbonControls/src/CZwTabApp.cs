/*
 * Holds the names of an app ribbon tab and the XML element and attribute names its data uses, and
 * parses an XML data file into a document that it keeps. LoadDataFile checks that the path exists,
 * records the path, then loads the file into the held XmlDocument. It returns false when the file
 * is missing or when loading throws.
 */
using EvnoTec.Controls.ZwRibbon;
using System.Xml;
using ZwRibbonBase;
using System.Windows;
using System.IO;

namespace ZwRibbonControls {
    public class CZwTabApp {
        public const string APP_ID = "ID_AppTab";
        public const string APP_Name = "App+";

        public const string APP_String_Name = "Name";
        public const string APP_String_Reversion = "Reversion";
        public const string APP_String_Summary = "Summary";
        public const string APP_String_ClickNum = "ClickNum";
        public const string APP_String_AuthorSit = "AuthorSit";
        public const string APP_String_Author = "Author";
        public const string APP_String_Industry = "Industry";
        public const string APP_String_Update = "UpdateDate";
        public const string APP_String_Country = "Country";
        public const string APP_String_sid = "sid";
        public const string APP_String_tid = "tid";

        public const string APP_String_AppProperty = "AppProperty";
        public const string APP_String_AppImageProperty = "AppImageProperty";
        public const string APP_String_Label = "Label";
        public const string APP_String_Value = "Value";
        public const string APP_String_DataType = "DataType";


        public const string APP_ID_Pre = "ID_APP_";
        public Ribbon _ribbon {
            get;
            set;
        }
        public string _ServerSite {
            get;
            set;
        }

        private string m_sAppFilePath;
       
        public ZwResourceCenter _Resource{ get; set; }
        public System.Windows.Style _GroupDlgStyle { get; set; }
        /// <summary>
        /// Created once per instance and reused by every LoadDataFile call, because
        /// XmlDocument.Load replaces whatever the document held before.
        /// </summary>
        private XmlDocument m_Doc = new XmlDocument();
        public CZwTabApp() {
        }
        public bool LoadDataFile(string sFilePath) {
            if (!File.Exists(sFilePath)) {
                return false;
            }
            // The path is recorded before parsing, so it stays set even when the load below fails.
            m_sAppFilePath = sFilePath;
            try {
                // A missing, empty or malformed file makes Load throw, and the catch below turns
                // that into a false result.
                m_Doc.Load(sFilePath);
                foreach (var item in m_Doc.DocumentElement.ChildNodes) {
                    var Node = (XmlNode)item;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        public void UpdateAppTab() {

        }
    }
}
