using System;
using System.Windows.Forms;



namespace SYVIVIO
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew;
            // The mutex is named after the product name. Only the instance that creates it gets
            // createdNew set to true.
            using (System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out createdNew))
            {
                if (createdNew)
                {
                    string strStandard = "";
                    try
                    {
                        // The first character of the first argument is dropped, e.g. "/GB" gives
                        // "GB". No argument or an empty one throws and falls back to "GB". A lone
                        // one-character argument gives "".
                        strStandard = args[0].Substring(1, args[0].Length - 1);
                    }
                    catch
                    {
                        strStandard = "GB";
                    }

                    string strTemplate = "";
                    if(args.Length > 1)
                    {
                        // The second argument optionally names the template to select. It stays ""
                        // when absent.
                        strTemplate = args[1] ?? "";
                    }
                    
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FormTemplate(strStandard,strTemplate));
                }
                else
                {
                    MessageBox.Show("程序已经运行!");
                }
            }
        }
    }
}
