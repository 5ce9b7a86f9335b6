using System.Drawing;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// How the device window's interlock label looks for one interlock state.
    /// </summary>
    public class InterlockStatus
    {
        public string Text { get; private set; }
        public Color BackColor { get; private set; }

        public InterlockStatus(string Text, Color BackColor)
        {
            this.Text = Text;
            this.BackColor = BackColor;
        }
    }
}
