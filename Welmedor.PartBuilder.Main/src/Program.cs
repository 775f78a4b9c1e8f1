/*
 * Starts the application. It picks a culture, shows a splash screen, builds three forms kept in
 * static fields for shared access, and runs the message loop on the main form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using Welmedor.PartBuilder.CmCommon;

using System.Globalization;
namespace Welmedor.PartBuilder.Main
{
    static class Program
    {

        public static DummyPartMainForm globalMainForm = null;
        public static DummyBlockManage globalBlockManage = null;
        public static DummyCommonProperty globalCommonProperty = null;

        #region Std Service;
        /// <summary>
        /// Standard COM self-registration export of the native path service library.
        /// </summary>
        [DllImport("ZWPathService.dll")]
        public static extern int DllRegisterServer();



        [DllImport("ZWPathService.dll")]
        public static extern int DllUnregisterServer();
        #endregion STD service;
               

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ZWPATHSERVICELib.ZWPath pathService = new ZWPATHSERVICELib.ZWPath();


            //设置语言
            string language = "en-US";
            // Stays en-US unless the current culture is exactly zh-CN or zh-TW, so zh-HK gives
            // en-US.
            string sysLanguage = Thread.CurrentThread.CurrentCulture.Name;
            //中文语境
            if (sysLanguage == "zh-CN" || sysLanguage == "zh-TW")
            {
                language = sysLanguage;
            }
            
            //外界也指定语言
            if (args.Length >= 2 && args[0] == "/language")
            {
                if (args[1] == "zh-CN"||
                    args[1]== "zh-TW" ||
                    args[1] == "en-US" )
                {
                    language = args[1];
                }
            }  
        
            // Both cultures are set before any form exists, so resource lookups use the chosen
            // language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(language);


            Application.EnableVisualStyles();
            // This must run before the first window, the splash screen, is created.
            Application.SetCompatibleTextRenderingDefault(false);

            Splasher.Show(typeof(SplashForm));



            // These are assigned before Application.Run, so the static fields are already set
            // while the main form runs.
            globalMainForm = new DummyPartMainForm();
            globalBlockManage = new DummyBlockManage();
            globalCommonProperty = new DummyCommonProperty();


   
            Application.Run(globalMainForm);
        }
    }

}
