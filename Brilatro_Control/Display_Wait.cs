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
            Label wait_LBL = new Label();
            wait_LBL.Text = "Brilatro_Control is starting, please wait...";
            wait_LBL.Dock = DockStyle.Fill;
            wait_LBL.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(wait_LBL);
            ClientSize = new Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Brilatro_Control";
        }
    }
}
