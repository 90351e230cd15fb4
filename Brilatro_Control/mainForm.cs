/*
 * Drives a register-programmed synthesizer through a USB dongle from a Windows Forms window. The
 * constructor creates the Device, calls loadDefaultVal to read a config file into it, optionally
 * reconnects the dongle, and pushes the device values into the controls. After that, user edits
 * change fields of the registers in dev_Brilatro.reg_group[0] by masking bits, usually send the
 * changed register with RegWrite, and save the whole device state back to cfgFileName through a
 * new FileIO. The ready flag is false while the code itself fills controls, so that change
 * handlers checking it do not write or save. ldPoll_TMR shows the lock-detect bit on LD_BTN by
 * polling it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quamevel;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;


namespace Brilatro_Control
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Reports display_text in a blocking message box, then tears down. It is also called from
        /// the constructor's catch, before the form has been shown, so it checks that the wait
        /// window and the device exist.
        /// </summary>
        public void exit_app(string display_text)
        {
            MessageBox.Show(display_text);
            // The wait window is closed before cleanup so it doesn't outlive the exit. Either may
            // not exist yet when construction failed.
            if (displayWait != null)
            {
                displayWait.Close();
                displayWait.Dispose();
            }
            if (dev_Brilatro != null)
                dev_Brilatro.CleanUp();
            // Application.Exit ends the message loop. Close also raises FormClosing, whose handler
            // calls CleanUp again on dev_Brilatro.
            Application.Exit();
            this.Close();
        }

        private IContainer components = null;

        RegGrpID[] Brilatro_Control_RegistersGrpList = new RegGrpID[1];
        private string app_version = "2.0.8";                       // Application Version
        /// <summary>
        /// Taken when the form object is constructed, so the About box shows the time the program
        /// started.
        /// </summary>
        private string app_date = DateTime.Now.ToString();
        private Thread thread = null;
        Display_Wait displayWait = null;
        public Device dev_Brilatro = null;
        FileIO fileio = null;
        /// <summary>
        /// Group and register index that write_reg_BTN_Click sends. The constructor sets both to 0.
        /// </summary>
        int selected_reggrp_index = 0;
        int selected_reggrp_reg_index = 0;
        string[] init_sel_store = null;

        /// <summary>
        /// Built from the folder that holds the executable.
        /// </summary>
        string soundPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\music\chimes.WAV";
        private bool regeventflag = false;
        public string imageFilePath = "";

        GroupBox[] groupArray = new GroupBox[12];
        bool pause = false;
        /// <summary>
        /// Cleared by loadDefaultVal and by usb_device_connect while they set control values, and
        /// set again when they finish.
        /// </summary>
        bool ready = false;                                         // MainForm is loaded and usable
        public bool cableCalExit = false;

        private Object misValue = System.Reflection.Missing.Value;

        public bool prog_crash = false;

        /// <summary>
        /// Startup order: build the controls and the Device, show the wait window, set up the
        /// register map, start the timers, load the config and fill the controls, then close the
        /// wait window.
        /// </summary>
        public mainForm()
        {
            try
            {
                InitializeComponent();
                // Created inside the try, so a failing Device constructor goes to exit_app and not
                // to the lines below.
                dev_Brilatro = new Device();
            }
            catch (Exception ex)
            {
                // Construction stops here: the lines below need the device.
                exit_app("Application Initialization Error : " + ex.ToString());
                return;
            }
            // Load default values
            selected_reggrp_index = 0;
            selected_reggrp_reg_index = 0;

            // Stays on screen only while loadDefaultVal runs. It is closed and disposed right
            // after it.
            displayWait = new Display_Wait();
            displayWait.Show();
            prog_crash = false;
            init_sel_store = new String[16];

            selected_reggrp_index = 0;
            selected_reggrp_reg_index = 0;

            // Set before defRegMap and before the config load, both of which work on dev_Brilatro.
            dev_Brilatro.app_path = Application.StartupPath;      // init app_path
            // Called before loadDefaultVal, which reads and writes reg_group[0] through the
            // control update methods.
            dev_Brilatro.defRegMap();

            imageFilePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\images\";
            dev_Brilatro.resFileOptNew = false;
            
            // ldPoll_TMR is enabled here, so from this point on usbIfce must stay non-null. See
            // ldPoll_TMR_Tick.
            timer1.Enabled = true;
            ldPoll_TMR.Enabled = true;
            progress_LBL.Enabled = true;
            progress_LBL.Visible = true;

            dev_Brilatro.AutoSend = true;

            dev_Brilatro.ateLog.WriteLine("Initialization : Load Default Value");
            // false selects the working config cfgFileName. The Load Default button passes true
            // for cfgFileLoadName.
            loadDefaultVal(false);
            displayWait.Close();
            displayWait.Dispose();
            // Windows Forms timer intervals are in milliseconds, so timer1 ticks about every 100
            // ms once the message loop runs.
            timer1.Interval = 100;
            timer1.Enabled = true;
     

        }
 
        public void void_fn()
        {
            while (true)
            {
            }
        }

 
 
        /// <summary>
        /// Shows the six pin numbers as text. loadDefaultVal calls it while ready is false, so the
        /// pin TextChanged handlers ignore these assignments and neither reset the device nor save.
        /// </summary>
        public void display_spi_pinout()
        {
            clkPin_TB.Text = dev_Brilatro.clk_pin.ToString();
            dataPin_TB.Text = dev_Brilatro.data_pin.ToString();
            csPin_TB.Text = dev_Brilatro.cs_pin.ToString();
            modInPin_TB.Text = dev_Brilatro.modIn_pin.ToString();
            visMuxPin_TB.Text = dev_Brilatro.visMux_pin.ToString();
            ldPin_TB.Text = dev_Brilatro.ld_pin.ToString();
        }

        /// <summary>
        /// Loads the config into dev_Brilatro, reconnects the dongle if one is installed, then
        /// copies the device values into the controls with ready false. A failed load shows a
        /// message and goes on with whatever values the device already holds. update_synth_panel
        /// and update_freqST_LD_Bit do not check ready, so this method still sends registers 7 and
        /// 6 and saves cfgFileName. After a default load, the loaded values therefore become the
        /// working config.
        /// </summary>
        void loadDefaultVal(bool load_default_cfg)
        {
            ready = false;
            if (load_default_cfg)
            {
                fileio = new FileIO();
                try
                {
                    fileio.LoadValues(dev_Brilatro.cfgFileLoadName, dev_Brilatro);
                }
                catch
                {
                    MessageBox.Show("Config File Load Error");
                }
            }
            else
            {
                fileio = new FileIO();
                try
                {
                    fileio.LoadValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                }
                catch
                {
                    MessageBox.Show("Config File Load Error");
                }
            }
            
                       
            display_spi_pinout();

            // Any exception from closing, connecting, Reset or Update_device_reg is caught and
            // dropped here, and the controls are filled anyway.
            try
            {
                // Connect to first dongle
                if (dev_Brilatro.usb_dongle_installed)
                {
                    // The old interface is closed first, because usb_device_connect replaces
                    // usbIfce with a new USBInterface. The 500 ms pause separates the close from
                    // the reopen.
                    device_close();
                    Thread.Sleep(500);
                    // ready is false here, so usb_device_connect takes its else branch and leaves
                    // ready false until the end of this method.
                    usb_device_connect();
                    dev_Brilatro.Reset();
                    dev_Brilatro.Update_device_reg();

                }
            }
            catch
            {

            }

            // FREQ BLOCK

            update_synth_panel();
            // With ready false, the ValueChanged handlers of the frequency controls ignore these
            // assignments.
            update_freq_display();

            freqSt_RB.Checked = dev_Brilatro.freqSt_enable;
            lockDet_RB.Checked = dev_Brilatro.ld_enable;

            pllLDO_0_RB.Checked = dev_Brilatro.pll_LDO_0;
            pllLDO_1_RB.Checked = dev_Brilatro.pll_LDO_1;

            // SelectedIndex must be a valid item index (or -1). Any other stored value throws
            // ArgumentOutOfRangeException, and no catch surrounds these lines.
            REG0xC_11_10_CB.SelectedIndex = dev_Brilatro.REG0xC_11_10_val;
            REG0xC_9_8_CB.SelectedIndex = dev_Brilatro.REG0xC_9_8_val;
            REG0xC_7_4_CB.SelectedIndex = dev_Brilatro.REG0xC_7_4_val;
            REG0xC_3_0_CB.SelectedIndex = dev_Brilatro.REG0xC_3_0_val;

            // Only the values 0 to 3 select a radio button. Any other value leaves all four as
            // they were.
            if ( dev_Brilatro.REG0xB_54_val == 0 )
                Reg0xB_54_0_RB.Checked = true;
            else if (dev_Brilatro.REG0xB_54_val == 1)
                Reg0xB_54_1_RB.Checked = true;
            else if (dev_Brilatro.REG0xB_54_val == 2)
                Reg0xB_54_2_RB.Checked = true;
            else if (dev_Brilatro.REG0xB_54_val == 3)
                Reg0xB_54_3_RB.Checked = true;

            update_freqST_LD_Bit();
            // This assignment has no range check, unlike update_freq_display. A NumericUpDown
            // throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
            REG9_11_0_NUD.Value = dev_Brilatro.REG9_val;

            ready = true;
        }

        /// <summary>
        /// openFTDI reports success as a bool. The label shows the result, and no exception is
        /// raised for a failed open.
        /// </summary>
        private void device_open()
        {
            if (dev_Brilatro.usbIfce.openFTDI())
                devStat_LBL.Text = "USB Connected";
            else
                devStat_LBL.Text = "USB Not Connected";
        }

        /// <summary>
        /// Both branches do the same work. The first one also clears ready for the duration, so
        /// control changes made inside are ignored by the handlers. loadDefaultVal calls this with
        /// ready false and takes the second branch.
        /// </summary>
        public void usb_device_connect()
        {
            try
            {
                if (ready)
                {
                    ready = false;
                    dev_Brilatro.usbIfce = new USBInterface();
                    // LoadFTDIDevices returns a status text that goes straight to the label. If it
                    // contains "error" in any letter case, opening is skipped and the buttons are
                    // left alone. Reset still runs.
                    devStat_LBL.Text = dev_Brilatro.usbIfce.LoadFTDIDevices();
                    if (!devStat_LBL.Text.ToUpper().Contains("ERROR"))
                    {
                        device_open();
                        usbConnect_BTN.Enabled = false;
                        usbDisConnect_BTN.Enabled = true;
                    }
                    dev_Brilatro.Reset();
                    ready = true;
                }
                else
                {
                    dev_Brilatro.usbIfce = new USBInterface();
                    devStat_LBL.Text = dev_Brilatro.usbIfce.LoadFTDIDevices();
                    if (!devStat_LBL.Text.ToUpper().Contains("ERROR"))
                    {
                        device_open();
                        usbConnect_BTN.Enabled = false;
                        usbDisConnect_BTN.Enabled = true;
                    }
                    dev_Brilatro.Reset();
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }
            
        }




        /// <summary>
        /// Does nothing when no dongle is marked as installed in the device settings.
        /// </summary>
        private void usbConnect_BTN_Click(object sender, EventArgs e)
        {
            if(dev_Brilatro.usb_dongle_installed)
                usb_device_connect();

        }




        /// <summary>
        /// Closes and toggles the buttons only if an interface object exists. The caller sets the
        /// status label.
        /// </summary>
        private void device_close()
        {
            if (dev_Brilatro.usbIfce != null)
            {
                dev_Brilatro.usbIfce.CloseFTDI();
                usbConnect_BTN.Enabled = true;
                usbDisConnect_BTN.Enabled = false;
            }
            
        }
        private void usbDisConnect_BTN_Click(object sender, EventArgs e)
        {
            device_close();
            devStat_LBL.Text = "USB Not Connected";

        }

        private void mainForm_Load(object sender, EventArgs e)
        {


        }

     
        
        public void ldPoll_TMR_Tick(object sender, EventArgs e)
        {
            // This runs on every timer tick and reads usbIfce without a null check, so usbIfce has
            // to exist before ldPoll_TMR is enabled.
            if (dev_Brilatro.usbIfce.readLDbit())
                LD_BTN.BackColor = Color.Green;
            else
                LD_BTN.BackColor = Color.Red;
        }

        /// <summary>
        /// Shows the fixed version string and the start time taken in app_date.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About_Form aboutForm = new About_Form();

            aboutForm.version_LBL.Text = app_version;
            aboutForm.date_LBL.Text = app_date;

            aboutForm.Show();
        }

        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // prog_crash is set to true on every close, whatever the reason.
            dev_Brilatro.CleanUp();
            prog_crash = true;
        }

    

    

        /// <summary>
        /// Loads cfgFileLoadName. Through update_synth_panel, the result is then also saved to
        /// cfgFileName.
        /// </summary>
        private void ldDefault_BTN_Click(object sender, EventArgs e)
        {
            dev_Brilatro.ateLog.WriteLine("Load Default BTN Pressed");
            loadDefaultVal(true);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dev_Brilatro.CleanUp();
            this.Close();
        }

        /// <summary>
        /// Marshal.ReleaseComObject throws ArgumentException when obj is not a COM object. That
        /// exception is shown in a message box. GC.Collect runs whether or not the release
        /// succeeded.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        private void tsmitem_about_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each device value is copied to its control only if it lies within that control's
        /// Minimum..Maximum. An out-of-range value leaves the old control value and avoids
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void update_freq_display()
        {
            if (Convert.ToDecimal(dev_Brilatro.FRQ_VCO) >= fVco_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.FRQ_VCO) <= fVco_NUD.Maximum)
                fVco_NUD.Value = Convert.ToDecimal(dev_Brilatro.FRQ_VCO);

            if (Convert.ToDecimal(dev_Brilatro.FVCO_INC) >= fVcoInc_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.FVCO_INC) <= fVcoInc_NUD.Maximum)
            {
                fVcoInc_NUD.Value = Convert.ToDecimal(dev_Brilatro.FVCO_INC);
                // The VCO box steps by the stored increment, so with FVCO_INC 0.5 each arrow click
                // moves fVco by 0.5.
                fVco_NUD.Increment = Convert.ToDecimal(dev_Brilatro.FVCO_INC);
            }

            if (Convert.ToDecimal(dev_Brilatro.FRQ_XO) >= xtalFreq_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.FRQ_XO) <= xtalFreq_NUD.Maximum)
                xtalFreq_NUD.Value = Convert.ToDecimal(dev_Brilatro.FRQ_XO);

            if (Convert.ToDecimal(dev_Brilatro.DIV_R) >= rDiv_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.DIV_R) <= rDiv_NUD.Maximum)
                rDiv_NUD.Value = Convert.ToDecimal(dev_Brilatro.DIV_R);

        }


        /// <summary>
        /// Stores the VCO frequency rounded to four decimals and saves it. update_synth_panel then
        /// sends register 7, refreshes the hex view and saves again.
        /// </summary>
        private void fVco_NUD_ValueChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                // For example, 1234.56789 becomes 1234.5679. If rounding changes the value,
                // writing it back into fVco_NUD raises this handler again once, with the already
                // rounded value.
                dev_Brilatro.FRQ_VCO = Math.Round(Convert.ToDouble(fVco_NUD.Value), 4);
                if (Convert.ToDecimal(dev_Brilatro.FRQ_VCO) >= fVco_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.FRQ_VCO) <= fVco_NUD.Maximum)
                    fVco_NUD.Value = Convert.ToDecimal(dev_Brilatro.FRQ_VCO);
                dev_Brilatro.ateLog.WriteLine("Manual Freq. Change");
                fileio = new FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);

                update_synth_panel();
            }
        }

        /// <summary>
        /// Keeps FVCO_INC and the step of fVco_NUD equal. The config is saved only when the value
        /// lies in the control's range.
        /// </summary>
        private void fVcoInc_NUD_ValueChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.FVCO_INC = Convert.ToDouble(fVcoInc_NUD.Value);
                if (Convert.ToDecimal(dev_Brilatro.FVCO_INC) >= fVcoInc_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.FVCO_INC) <= fVcoInc_NUD.Maximum)
                {
                    dev_Brilatro.ateLog.WriteLine("Freq. Inc Value Change");
                    fVcoInc_NUD.Value = Convert.ToDecimal(dev_Brilatro.FVCO_INC);
                    fVco_NUD.Increment = Convert.ToDecimal(dev_Brilatro.FVCO_INC);
                    fileio = new FileIO();
                    fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                }
            }
        }

        /// <summary>
        /// Register 5 is updated in reg_group only. update_synth_panel, called next, sends register
        /// 7 and refreshes rDiv_TB with the new register 5 value.
        /// </summary>
        private void rDiv_NUD_ValueChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.ateLog.WriteLine("Manual RDIV value Change");
                dev_Brilatro.DIV_R = Convert.ToInt16(rDiv_NUD.Value);
                // Register 5 holds the reference divider, stored as DIV_R minus one. In MAIN mode
                // it fills bits 4..0 (mask 0xFE0 keeps the rest), so DIV_R 10 writes 9 there.
                // Otherwise it goes in bits 9..5 (mask 0xC1F keeps bits 11..10 and 4..0), so DIV_R
                // 10 adds 9 << 5 = 0x120.
                int temp = dev_Brilatro.reg_group[0][5].Value;
                if (dev_Brilatro.sxMode == SX_MODE.MAIN)
                {
                    temp = temp & 0xFE0;
                    temp = temp + ((dev_Brilatro.DIV_R - 1) & 0x1F);
                }
                else
                {
                    temp = temp & 0xC1F;
                    temp = temp + ((dev_Brilatro.DIV_R - 1) << 5);
                }
                dev_Brilatro.reg_group[0][5].Value = temp;
                update_synth_panel();
            }
        }

        private void xtalFreq_NUD_ValueChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.ateLog.WriteLine("Xtal Freq. Changed");
                dev_Brilatro.FRQ_XO = Convert.ToDouble(xtalFreq_NUD.Value);
                if (Convert.ToDecimal(dev_Brilatro.FRQ_XO) >= xtalFreq_NUD.Minimum && Convert.ToDecimal(dev_Brilatro.FRQ_XO) <= xtalFreq_NUD.Maximum)
                    xtalFreq_NUD.Value = Convert.ToDecimal(dev_Brilatro.FRQ_XO);
                update_synth_panel();
                fileio = new FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }



        /// <summary>
        /// Any accepted pin change calls Reset and saves the config. Writing the text back can
        /// change it, for example "05" becomes "5", which raises this handler once more with the
        /// normalized text.
        /// </summary>
        private void clkPin_TB_TextChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (clkPin_TB.Text != null && clkPin_TB.Text != "")
                {
                    // Only pins 0..9 are accepted. Any other number, or text that is not a
                    // number, is ignored, and the box keeps the typed text.
                    int tempval;
                    if (int.TryParse(clkPin_TB.Text, out tempval) && tempval > -1 && tempval < 10)
                    {
                        dev_Brilatro.clk_pin = tempval;
                        clkPin_TB.Text = dev_Brilatro.clk_pin.ToString();
                        dev_Brilatro.Reset();
                        fileio = new FileIO();
                        fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as the clock pin: 0..9 only, then Reset and save.
        /// </summary>
        private void dataPin_TB_TextChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (dataPin_TB.Text != null && dataPin_TB.Text != "")
                {
                    int tempval;
                    if (int.TryParse(dataPin_TB.Text, out tempval) && tempval > -1 && tempval < 10)
                    {
                        dev_Brilatro.data_pin = tempval;
                        dataPin_TB.Text = dev_Brilatro.data_pin.ToString();
                        dev_Brilatro.Reset();
                        fileio = new FileIO();
                        fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as the clock pin, for the chip-select pin.
        /// </summary>
        private void csPin_TB_TextChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (csPin_TB.Text != null && csPin_TB.Text != "")
                {
                    int tempval;
                    if (int.TryParse(csPin_TB.Text, out tempval) && tempval > -1 && tempval < 10)
                    {
                        dev_Brilatro.cs_pin = tempval;
                        csPin_TB.Text = dev_Brilatro.cs_pin.ToString();
                        dev_Brilatro.Reset();
                        fileio = new FileIO();
                        fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as the clock pin, for the modIn pin.
        /// </summary>
        private void modIn_TB_TextChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (modInPin_TB.Text != null && modInPin_TB.Text != "")
                {
                    int tempval;
                    if (int.TryParse(modInPin_TB.Text, out tempval) && tempval > -1 && tempval < 10)
                    {
                        dev_Brilatro.modIn_pin = tempval;
                        modInPin_TB.Text = dev_Brilatro.modIn_pin.ToString();
                        dev_Brilatro.Reset();
                        fileio = new FileIO();
                        fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as the clock pin, for the visMux pin.
        /// </summary>
        private void visMux_TB_TextChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (visMuxPin_TB.Text != null && visMuxPin_TB.Text != "")
                {
                    int tempval;
                    if (int.TryParse(visMuxPin_TB.Text, out tempval) && tempval > -1 && tempval < 10)
                    {
                        dev_Brilatro.visMux_pin = tempval;
                        visMuxPin_TB.Text = dev_Brilatro.visMux_pin.ToString();
                        dev_Brilatro.Reset();
                        fileio = new FileIO();
                        fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the clock pin, for the lock-detect pin.
        /// </summary>
        private void ld_TB_TextChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (ldPin_TB.Text != null && ldPin_TB.Text != "")
                {
                    int tempval;
                    if (int.TryParse(ldPin_TB.Text, out tempval) && tempval > -1 && tempval < 10)
                    {
                        dev_Brilatro.ld_pin = tempval;
                        ldPin_TB.Text = dev_Brilatro.ld_pin.ToString();
                        dev_Brilatro.Reset();
                        fileio = new FileIO();
                        fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                    }
                }
            }
        }

        

        /// <summary>
        /// Sends the one register picked by selected_reggrp_index and selected_reggrp_reg_index. It
        /// is not gated by ready.
        /// </summary>
        private void write_reg_BTN_Click(object sender, EventArgs e)
        {
            dev_Brilatro.RegWrite(selected_reggrp_index, selected_reggrp_reg_index);
        }

        /// <summary>
        /// Sends every register of group 0 from its stored value.
        /// </summary>
        private void write_all_reg_BTN_Click(object sender, EventArgs e)
        {
            dev_Brilatro.RegGroupWrite(0);
        }


        /// <summary>
        /// Drives the LD line high for about 100 ms and then low. Thread.Sleep runs on the UI
        /// thread, so the window does not respond during the pulse.
        /// </summary>
        private void ldPulse_BTN_Click(object sender, EventArgs e)
        {
            dev_Brilatro.usbIfce.set_ld();
            Thread.Sleep(100);
            dev_Brilatro.usbIfce.clr_ld();
        }

        private void fullPdn_CB_CheckedChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.ateLog.WriteLine("Full PDN check changed");
                dev_Brilatro.fullPdn = fullPdn_CB.Checked;
                if (dev_Brilatro.fullPdn)
                {
                    // Sets bit 0 and keeps bits 11..1 of the 12-bit register.
                    dev_Brilatro.reg_group[0][7].Value = dev_Brilatro.reg_group[0][7].Value | 0x01;
                }
                else
                {
                    // Clears bit 0 and keeps bits 11..1. After the write, the config is saved and
                    // the hex view refreshed.
                    dev_Brilatro.reg_group[0][7].Value = dev_Brilatro.reg_group[0][7].Value & 0xFFE;
                }
                dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][7]);
                fileio = new FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
                regStat_update();
            }
        }

        /// <summary>
        /// The control value is a gain in steps of 31.25, coded as gain / 31.25 - 1. So 31.25 gives
        /// 0 and 125 gives 3. Convert.ToInt16 rounds a gain that is not a multiple.
        /// </summary>
        private void pdGain_NUD_ValueChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.pd_gain = Convert.ToInt16((Convert.ToDouble(pdGain_NUD.Value) / 31.25) - 1);
                // Mask 0xC20 keeps bits 11..10 and bit 5, the lock-detect bit owned by
                // update_freqST_LD_Bit. It clears bits 9..6 and 4..0. Example: 0x425 & 0xC20 =
                // 0x420, plus code 3 gives 0x423.
                int temp = dev_Brilatro.reg_group[0][6].Value & 0xC20;
                temp = temp + (dev_Brilatro.pd_gain & 0x1F);
                dev_Brilatro.reg_group[0][6].Value = temp;
                dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][6]);
                update_synth_panel();
            }
        }

        public void regStat_update()
        {
            if (dev_Brilatro.sxMode == SX_MODE.MAIN)
            {
                // In MAIN mode the main divider registers 0..2 are shown. Otherwise the aux
                // registers 3 and 4 are shown and the LSB field is hidden. X3 pads to three hex
                // digits for the 12-bit registers.
                nDivider_TB.Text = "0x" + dev_Brilatro.reg_group[0][0].Value.ToString("X3");
                FDIV_MSB_TB.Text = "0x" + dev_Brilatro.reg_group[0][1].Value.ToString("X3");
                FDIV_LSB_TB.Text = "0x" + dev_Brilatro.reg_group[0][2].Value.ToString("X3");
                NDIV_LBL.Text = "MAIN_NDIV_REG0";
                FDIV_LSB_LBL.Visible = true;
                FDIV_LSB_LBL.Text = "MAIN_FDIV_LSB_REG2";
                FDIV_MSB_LBL.Visible = true;
                FDIV_MSB_LBL.Text = "MAIN_FDIV_MSB_REG1";
                FDIV_LSB_TB.Visible = true;
            }
            else
            {
                nDivider_TB.Text = "0x" + dev_Brilatro.reg_group[0][3].Value.ToString("X3");
                FDIV_MSB_TB.Text = "0x" + dev_Brilatro.reg_group[0][4].Value.ToString("X3");
                NDIV_LBL.Text = "AUX_NDIV_REG3";
                FDIV_LSB_LBL.Visible = false;
                FDIV_LSB_TB.Visible = false;
                FDIV_MSB_LBL.Visible = true;
                FDIV_MSB_LBL.Text = "AUX_FDIV_REG4";
            }
            // Registers 5 to 7 are shown in both modes.
            rDiv_TB.Text = "0x" + dev_Brilatro.reg_group[0][5].Value.ToString("X3");
            pdCpCont_TB.Text = "0x" + dev_Brilatro.reg_group[0][6].Value.ToString("X3");
            pdnMux_cont_TB.Text = "0x" + dev_Brilatro.reg_group[0][7].Value.ToString("X3");
        }

        /// <summary>
        /// Shows synthMode on the radios, sends register 7 with bit 4 cleared, refreshes the hex
        /// view and saves the config. It does not check ready, so it also runs during
        /// loadDefaultVal. It re-enables the synth controls even if sxPDn had disabled them.
        /// </summary>
        private void update_synth_panel()
        {
            if (dev_Brilatro.synthMode == VCO_MODE.INT) intN_RB.Checked = true;
            else if (dev_Brilatro.synthMode == VCO_MODE.FRAC_10) fracN10_RB.Checked = true;
            else if (dev_Brilatro.synthMode == VCO_MODE.FRAC_18) fracN18_RB.Checked = true;

            dev_Brilatro.switch_mode(true);
            // Bit 4 of register 7 is cleared here on every call, before the register is sent
            // below.
            dev_Brilatro.reg_group[0][7].Value &= 0xFEF;

            SX_mode_GB.Enabled = true;

            fVco_NUD.Enabled = true;
            fVcoInc_NUD.Enabled = true;
            rDiv_NUD.Enabled = true;
            pdGain_NUD.Enabled = true;

            dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][7]);

            regStat_update();
            fileio = new FileIO();
            fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
        }

        /// <summary>
        /// Checking it powers down the synthesizer through bit 1 of register 7 and locks the
        /// frequency controls. Unchecking clears the bits and unlocks them. This handler does not
        /// save the config.
        /// </summary>
        private void sxPDn_CB_CheckedChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.ateLog.WriteLine("PDN check changed");
                dev_Brilatro.sxPDn = sxPDn_CB.Checked;
                if (dev_Brilatro.sxPDn)
                {
                    // Clearing bit 1 first makes the addition act as a set. For example, 0x005
                    // gives 0x005, then 0x007, and 0x007 stays 0x007.
                    dev_Brilatro.reg_group[0][7].Value = dev_Brilatro.reg_group[0][7].Value & 0xFFD;
                    dev_Brilatro.reg_group[0][7].Value = dev_Brilatro.reg_group[0][7].Value + 0x02;
                    dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][7]);
                    SX_mode_GB.Enabled = false;
                    fVco_NUD.Enabled = false;
                    fVcoInc_NUD.Enabled = false;
                    rDiv_NUD.Enabled = false;
                    pdGain_NUD.Enabled = false;
                }
                else
                {
                    // Clearing depends on the mode: bit 1 in MAIN mode, otherwise bits 1 and 4.
                    // update_synth_panel clears bit 4 on every call.
                    if (dev_Brilatro.sxMode == SX_MODE.MAIN)
                        dev_Brilatro.reg_group[0][7].Value &= 0xFFD;
                    else
                        dev_Brilatro.reg_group[0][7].Value &= 0xFED;

                    SX_mode_GB.Enabled = true;
                    fVco_NUD.Enabled = true;
                    fVcoInc_NUD.Enabled = true;
                    rDiv_NUD.Enabled = true;
                    pdGain_NUD.Enabled = true;
                    dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][7]);
                }
            }
        }

        /// <summary>
        /// Reads the first checked mode radio into synthMode. If none is checked, synthMode keeps
        /// its old value, and the panel is still refreshed and the config saved.
        /// </summary>
        private void mode_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (intN_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.INT;
                else if (fracN10_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.FRAC_10;
                else if (fracN18_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.FRAC_18;

                update_synth_panel();
            }
        }

        /// <summary>
        /// Same logic as mode_RB_CheckedChanged, run on a click.
        /// </summary>
        private void mode_RB_Click(object sender, EventArgs e)
        {

            if (ready)
            {
                if (intN_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.INT;
                else if (fracN10_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.FRAC_10;
                else if (fracN18_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.FRAC_18;
                update_synth_panel();
            }

        }

        /// <summary>
        /// Same logic as mode_RB_CheckedChanged under a second name.
        /// </summary>
        private void Mode_RB_CheckedChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                if (intN_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.INT;
                else if (fracN10_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.FRAC_10;
                else if (fracN18_RB.Checked)
                    dev_Brilatro.synthMode = VCO_MODE.FRAC_18;
                update_synth_panel();
            }

        }

        private void visMuxRead_BTN_Click(object sender, EventArgs e)
        {
            // Only the MUX_OUT field (bits 8:6) of register 7 is set, to serial data out; the
            // power-down and mode bits stay.
            dev_Brilatro.reg_group[0][7].Value = (dev_Brilatro.reg_group[0][7].Value & ~0x1C0) | 0x140;
            dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][7]);
            

            // Reads from the device at the address kept in visMuxAddr. The value is shown with at
            // least two hex digits, and the lock-detect colour is refreshed as well.
            int tempval = dev_Brilatro.usbIfce.ReadFromDev(ref dev_Brilatro.ateLog, dev_Brilatro.visMuxAddr);
            visMuxVal_TB.Text = "0x" + tempval.ToString("X2");
            if (dev_Brilatro.usbIfce.readLDbit())
                LD_BTN.BackColor = Color.Green;
            else
                LD_BTN.BackColor = Color.Red;
        }

        /// <summary>
        /// Runs on Return without checking ready, and saves the parsed address to the config.
        /// visMuxAddr_TB_Validated does the same parse when focus leaves the box.
        /// </summary>
        private void visMuxAddr_TB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dev_Brilatro.ateLog.WriteLine("VisMux Addr changed");
                if (visMuxAddr_TB.Text != null && visMuxAddr_TB.Text != "")
                {
                    string tempstr = visMuxAddr_TB.Text;
                    // Strips a leading "0x" or "x" before hex parsing. "0x1A" becomes "1A" → 26.
                    // Text that is not hex is ignored.
                    if (tempstr.ToUpper().Contains("0X")) tempstr = tempstr.Remove(0, 2);
                    else if (tempstr.ToUpper().Contains("X")) tempstr = tempstr.Remove(0, 1);


                    int tempaddr;
                    if (!int.TryParse(tempstr, System.Globalization.NumberStyles.HexNumber, null, out tempaddr))
                        return;
                    dev_Brilatro.visMuxAddr = tempaddr;
                    visMuxAddr_TB.Text = "0x" + dev_Brilatro.visMuxAddr.ToString("X2");
                    fileio = new FileIO();
                    fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);

                }
            }

        }

        /// <summary>
        /// Same parsing as the Return key handler, but only once ready is true.
        /// </summary>
        private void visMuxAddr_TB_Validated(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.ateLog.WriteLine("VisMux Addr changed");
                if (visMuxAddr_TB.Text != null && visMuxAddr_TB.Text != "")
                {
                    string tempstr = visMuxAddr_TB.Text;
                    if (tempstr.ToUpper().Contains("0X")) tempstr = tempstr.Remove(0, 2);
                    else if (tempstr.ToUpper().Contains("X")) tempstr = tempstr.Remove(0, 1);


                    int tempaddr;
                    if (!int.TryParse(tempstr, System.Globalization.NumberStyles.HexNumber, null, out tempaddr))
                        return;
                    dev_Brilatro.visMuxAddr = tempaddr;
                    visMuxAddr_TB.Text = "0x" + dev_Brilatro.visMuxAddr.ToString("X2");
                    fileio = new FileIO();
                    fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);

                }
            }
        }

        /// <summary>
        /// Bit 5 of register 6 follows ld_enable. freqSt_enable has no bit here, so choosing it
        /// clears bit 5. Example: 0x003 gives 0x023 with lock detect and 0x003 without it.
        /// </summary>
        public void update_freqST_LD_Bit()
        {
            int temp = dev_Brilatro.reg_group[0][6].Value;
            temp &= 0xFDF;
            if( dev_Brilatro.ld_enable )
                temp |= 0x20;
            dev_Brilatro.reg_group[0][6].Value = temp;
            dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][6]);
        }

        /// <summary>
        /// Not gated by ready. Each click sends register 6 and saves both radio states.
        /// </summary>
        private void freqSt_LD_RB_Click(object sender, EventArgs e)
        {
            dev_Brilatro.freqSt_enable = freqSt_RB.Checked;
            dev_Brilatro.ld_enable = lockDet_RB.Checked;
            update_freqST_LD_Bit();
            fileio = new FileIO();
            fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
        }

        /// <summary>
        /// Bit 10 of register 11 is set only for pll_LDO_1. pll_LDO_0 is stored and saved but sets
        /// no bit. Example: 0x000 gives 0x400 when LDO 1 is chosen.
        /// </summary>
        public void update_pll_LDO_Bit()
        {
            int temp = dev_Brilatro.reg_group[0][11].Value;
            temp &= ~0x400;
            if( dev_Brilatro.pll_LDO_1 )
                temp |= 0x400;
            dev_Brilatro.reg_group[0][11].Value = temp;
            dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][11]);
        }

        private void pllLDO_RB_Click(object sender, EventArgs e)
        {
            dev_Brilatro.pll_LDO_0 = pllLDO_0_RB.Checked;
            dev_Brilatro.pll_LDO_1 = pllLDO_1_RB.Checked;
            update_pll_LDO_Bit();
            fileio = new FileIO();
            fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
        }

        /// <summary>
        /// The combo index goes into bits 11..10 of register 12. Index 2 gives 0x800. With no
        /// selection the index is -1, and -1 &amp; 0x03 = 3, which sets both bits (0xC00).
        /// </summary>
        private void REG0xC_11_10_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.REG0xC_11_10_val = REG0xC_11_10_CB.SelectedIndex;
                int temp = dev_Brilatro.reg_group[0][12].Value;
                temp &= ~0xC00;
                temp |= (dev_Brilatro.REG0xC_11_10_val & 0x03) << 10;
                dev_Brilatro.reg_group[0][12].Value = temp;
                dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][12]);
                fileio = new FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }

        /// <summary>
        /// Same scheme for bits 9..8 of register 12. Index 1 gives 0x100, and -1 sets both bits
        /// (0x300).
        /// </summary>
        private void REG0xC_9_8_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ready)
            {
                dev_Brilatro.REG0xC_9_8_val = REG0xC_9_8_CB.SelectedIndex;
                int temp = dev_Brilatro.reg_group[0][12].Value;
                temp &= ~0x300;
                temp |= (dev_Brilatro.REG0xC_9_8_val & 0x03) << 8;
                dev_Brilatro.reg_group[0][12].Value = temp;
                dev_Brilatro.RegWrite(dev_Brilatro.reg_group[0][12]);
                fileio = new FileIO();
                fileio.SaveValues(dev_Brilatro.cfgFileName, dev_Brilatro);
            }
        }
    }
}
