using System;
using System.Threading;
using System.Windows.Forms;
using Welmedor.PartBuilder.Main;

namespace Welmedor.PartBuilder.CmCommon
{
    /// <summary>
    /// Shows a splash form on its own thread while the main window is being built, and passes it
    /// status texts through ISplashForm. Status and Close do nothing when no splash is shown.
    /// </summary>
    public static class Splasher
    {
        private static Form m_SplashForm;
        private static Thread m_SplashThread;

        public static void Show(Type splashFormType)
        {
            if (m_SplashThread != null)
            {
                return;
            }
            ManualResetEvent shown = new ManualResetEvent(false);
            m_SplashThread = new Thread(() =>
            {
                m_SplashForm = (Form)Activator.CreateInstance(splashFormType);
                m_SplashForm.Shown += (sender, e) => shown.Set();
                Application.Run(m_SplashForm);
            });
            m_SplashThread.IsBackground = true;
            m_SplashThread.SetApartmentState(ApartmentState.STA);
            m_SplashThread.Start();
            shown.WaitOne();
        }

        public static string Status
        {
            set
            {
                ISplashForm splash = m_SplashForm as ISplashForm;
                if (splash != null)
                {
                    m_SplashForm.Invoke(new MethodInvoker(() => splash.SetStatusInfo(value)));
                }
            }
        }

        public static void Close()
        {
            if (m_SplashForm == null)
            {
                return;
            }
            m_SplashForm.Invoke(new MethodInvoker(m_SplashForm.Close));
            m_SplashThread.Join();
            m_SplashForm = null;
            m_SplashThread = null;
        }
    }
}
