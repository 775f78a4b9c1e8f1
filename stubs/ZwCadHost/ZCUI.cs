// Stand-in for the CAD program's customisation module (ZCUI): its dialog that loads and unloads customisation files.
namespace ZCUI
{
    /// <summary>
    /// The load/unload customisations dialog; the stand-in shows an empty dialog.
    /// </summary>
    public class ZwFrmCuiLoad : System.Windows.Forms.Form
    {
        public ZwFrmCuiLoad()
        {
            Text = "Load/Unload Customizations";
        }
    }
}
