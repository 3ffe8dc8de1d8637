using System.Drawing;
using System.Windows.Forms;

namespace LOZMX.Launcher.Controls
{
    /// <summary>
    /// The "?" toggle beside an editor: when pressed, the value is left to chance.
    /// </summary>
    public class RandoCheck : CheckBox
    {
        public RandoCheck()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Text = "?";
        }
    }
}
