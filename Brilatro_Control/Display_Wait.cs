using System.Drawing;
using System.Windows.Forms;

namespace Brilatro_Control
{
    /// <summary>
    /// Small window shown while mainForm loads the settings and programs the device.
    /// </summary>
    public class Display_Wait : Form
    {
        public Display_Wait()
        {
            Label label1 = new Label();
            label1.Text = "Brilatro_Control is starting, please wait...";
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label1);
            ClientSize = new Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Brilatro_Control";
        }
    }
}
