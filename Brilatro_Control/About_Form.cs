using System.Drawing;
using System.Windows.Forms;

namespace Brilatro_Control
{
    /// <summary>
    /// About dialog: mainForm fills label5 with the version and label6 with the date.
    /// </summary>
    public class About_Form : Form
    {
        public Label label5 = new Label();
        public Label label6 = new Label();

        public About_Form()
        {
            Label label1 = new Label();
            label1.Text = "Brilatro_Control - Wide-band Fractional-N Synthesizer";
            label1.SetBounds(12, 12, 360, 20);
            Label label2 = new Label();
            label2.Text = "Version :";
            label2.SetBounds(12, 40, 70, 20);
            label5.SetBounds(90, 40, 280, 20);
            Label label3 = new Label();
            label3.Text = "Date :";
            label3.SetBounds(12, 64, 70, 20);
            label6.SetBounds(90, 64, 280, 20);
            Controls.AddRange(new Control[] { label1, label2, label5, label3, label6 });
            ClientSize = new Size(384, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About Brilatro_Control";
        }
    }
}
