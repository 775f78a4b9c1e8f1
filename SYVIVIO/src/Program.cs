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
            bool flag;
            // The mutex is named after the product name. Only the instance that creates it gets
            // flag set to true.
            using (System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out flag))
            {
                if (flag)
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

                    string strText = "";
                    if(args.Length > 1)
                    {
                        // The second argument is optional text passed to the form. It stays ""
                        // when absent.
                        strText = args[1] ?? "";
                    }
                    
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FormTemplate(strStandard,strText));
                }
                else
                {
                    MessageBox.Show("程序已经运行!");
                }
            }
        }
    }
}
