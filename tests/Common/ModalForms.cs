using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests.Common
{
    /// <summary>Shared by the test projects whose programs open modal windows.</summary>
    internal static class ModalForms
    {
        /// <summary>
        /// Runs action and hands each modal window that it opens (a dialog or a message box) to answer,
        /// which closes it. Returns how many there were.
        /// </summary>
        public static int OnModal(Action action, Action<Form> answer)
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                    {
                        answer(f);
                    }
                };
                timer.Start();
                action();
            }
            return seen.Count;
        }
    }
}
