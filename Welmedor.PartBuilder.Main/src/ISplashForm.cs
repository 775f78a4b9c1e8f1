/*
 * Declares one method for passing a new status text to an implementer.
 */
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Main
{
    public interface ISplashForm
    {
        void SetStatusInfo(string NewStatusInfo);
    }
}
