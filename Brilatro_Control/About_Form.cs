using System.Drawing;
using System.Windows.Forms;

namespace Brilatro_Control
{
    /// <summary>
    /// About dialog: mainForm fills version_LBL with the version and date_LBL with the date.
    /// </summary>
    public class About_Form : Form
    {
        public Label version_LBL = new Label();
        public Label date_LBL = new Label();

        public About_Form()
        {
            Label title_LBL = new Label();
            title_LBL.Text = "Brilatro_Control - Wide-band Fractional-N Synthesizer";
            title_LBL.SetBounds(12, 12, 360, 20);
            Label versionCaption_LBL = new Label();
            versionCaption_LBL.Text = "Version :";
            versionCaption_LBL.SetBounds(12, 40, 70, 20);
            version_LBL.SetBounds(90, 40, 280, 20);
            Label dateCaption_LBL = new Label();
            dateCaption_LBL.Text = "Date :";
            dateCaption_LBL.SetBounds(12, 64, 70, 20);
            date_LBL.SetBounds(90, 64, 280, 20);
            Controls.AddRange(new Control[] { title_LBL, versionCaption_LBL, version_LBL, dateCaption_LBL, date_LBL });
            ClientSize = new Size(384, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About Brilatro_Control";
        }
    }
}
