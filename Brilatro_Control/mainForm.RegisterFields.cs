using System;
using System.Windows.Forms;

namespace Brilatro_Control
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        #region REG0xC bits 7:4
        private enum VCOSelMode { disabled, TwoStepSel, SuccSel, DirSel }
        private void REG0xC_7_4_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            //only configure dvice if clicked by user, not by program initialization
            if (ready)
            {
                dev_Brilatro.REG0xC_7_4_val = REG0xC_7_4_CB.SelectedIndex;
                // Read-modify-write on the cached register value: other bits of REG0xC are kept,
                // and only bits 7:4 are replaced by the low four bits of the selected index.
                // Example: cached 0x1A3 with index 2 gives 0x1A3 & ~0xF0 = 0x103, then 0x103 | (2
                // << 4) = 0x123.
                int tmp = dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xC_LOCK_DET_1].Value;
                tmp &= ~0xF0;
                tmp |= (dev_Brilatro.REG0xC_7_4_val & 0xF) << 4;
                dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xC_LOCK_DET_1].Value = tmp;
                // The cached value is updated first so that the write sends the combined register,
                // not just the new field.
                dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xC_LOCK_DET_1]);

                // Every accepted change also saves all device values to the configuration file.
                fileio = new Quamevel.FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }
        #endregion
        #region REG0xC bits 3:0
        private enum DivSelect { DIVIDEND, BINARY, HYBRID, INTEGER };
        private void REG0xC_3_0_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.REG0xC_3_0_val = REG0xC_3_0_CB.SelectedIndex;
                // Shares the same cached REG0xC value as the bits 7:4 handler, so each handler
                // keeps the other's field intact. Example: cached 0x123 with index 1 gives 0x120 |
                // 1 = 0x121.
                int tmp = dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xC_LOCK_DET_1].Value;
                tmp &= ~0xf;
                tmp |= (dev_Brilatro.REG0xC_3_0_val & 0xF);
                dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xC_LOCK_DET_1].Value = tmp;
                dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xC_LOCK_DET_1]);

                fileio = new Quamevel.FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }
        #endregion
        #region REG0xB bits 5:4
        /// <summary>
        /// Expects REG0xB_54_val in 0..3, because it is shifted into bits 5:4 without masking.
        /// </summary>
        public void update_REG0xB_54()
        {
            int tmp = dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xB_MISC].Value;
            tmp &= ~0x30;
            tmp |= dev_Brilatro.REG0xB_54_val << 4;
            dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xB_MISC].Value = tmp;
            dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][(int)Quamevel.RegID.REG_0xB_MISC]);
        }
        private void Reg54_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                // If no radio button is checked, the previous REG0xB_54_val is kept and written
                // again.
                if (Reg0xB_54_0_RB.Checked)
                    dev_Brilatro.REG0xB_54_val = 0;
                else if (Reg0xB_54_1_RB.Checked)
                    dev_Brilatro.REG0xB_54_val = 1;
                else if (Reg0xB_54_2_RB.Checked)
                    dev_Brilatro.REG0xB_54_val = 2;
                else if (Reg0xB_54_3_RB.Checked)
                    dev_Brilatro.REG0xB_54_val = 3;

                //the actual regisetr write routine
                update_REG0xB_54();

                fileio = new Quamevel.FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }
        #endregion
        #region REG0x9 bits 11:0
        private void REG9_11_0_NUD_ValueChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.ateLog.WriteLine("REG9 Value changed");
                // Convert.ToInt16 rounds the decimal and throws OverflowException outside the
                // Int16 range.
                dev_Brilatro.REG9_val = Convert.ToInt16(REG9_11_0_NUD.Value);

                // The device object builds and writes REG9 from REG9_val, unlike the other
                // handlers here, which edit registers inline.
                dev_Brilatro.update_REG9();

                fileio = new Quamevel.FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }
        #endregion
    }
}
