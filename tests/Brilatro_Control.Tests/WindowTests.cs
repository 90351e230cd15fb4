/*
 * Drives the main window through its controls and checks up to three results per action: the
 * form's device fields, what the chip reads back over the SPI lines via Ui.Chip, and the text of
 * the saved settings file. Each test runs inside Ui.WithForm, which resets the settings from
 * start.cfg, shows the form on an STA thread and rethrows any failed assert on the test thread.
 * Persistence is checked by reading the config file after each change, and once by reopening the
 * form without the reset.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brilatro_Control;
using Quamevel;
using Xunit;

// The main window's jobs, driven through its controls.
public class WindowTests
{
    [Fact]
    public void Start_loads_the_settings_opens_the_dongle_and_programs_the_chip()
    {
        // The form starts from a fresh copy of start.cfg, so these values are what that file and
        // startup produce. Chip reads prove the startup writes reached the device, not just the
        // register model.
        Ui.WithForm(f =>
        {
            Assert.Equal(900m, Ui.Get<NumericUpDown>(f, "fVco_NUD").Value);
            Assert.Equal(40m, Ui.Get<NumericUpDown>(f, "xtalFreq_NUD").Value);
            Assert.True(Ui.Get<RadioButton>(f, "intN_RB").Checked);
            // Index 3 in the bits 7–4 field matches the 0x3 nibble in the 0xC31 read back from
            // register 0xC below.
            Assert.Equal(3, Ui.Get<ComboBox>(f, "REG0xC_7_4_CB").SelectedIndex);
            Assert.Equal("2", Ui.Get<TextBox>(f, "clkPin_TB").Text);
            Assert.Equal("USB Connected", Ui.Get<Label>(f, "devStat_LBL").Text);
            Assert.Equal("0x00D", Ui.Get<TextBox>(f, "nDivider_TB").Text);
            Assert.Equal("0x001", Ui.Get<TextBox>(f, "rDiv_TB").Text);
            Assert.Equal(0x00D, Ui.Chip(f.dev_Brilatro, 0));
            Assert.Equal(0xC31, Ui.Chip(f.dev_Brilatro, 0xC));
        });
    }

    [Fact]
    public void Disconnect_and_connect_buttons()
    {
        Ui.WithForm(f =>
        {
            // After disconnecting, the label, the adapter's IsOpen flag and the re-enabled connect
            // button must all agree.
            Ui.Get<Button>(f, "usbDisConnect_BTN").PerformClick();
            Assert.Equal("USB Not Connected", Ui.Get<Label>(f, "devStat_LBL").Text);
            Assert.False(f.dev_Brilatro.usbIfce.myFtdiDevice.IsOpen);
            Assert.True(Ui.Get<Button>(f, "usbConnect_BTN").Enabled);

            Ui.Get<Button>(f, "usbConnect_BTN").PerformClick();
            Assert.Equal("USB Connected", Ui.Get<Label>(f, "devStat_LBL").Text);
            Assert.True(f.dev_Brilatro.usbIfce.myFtdiDevice.IsOpen);
            Assert.False(Ui.Get<Button>(f, "usbConnect_BTN").Enabled);
            // A write straight through the device after reconnecting must reach the chip, which
            // shows the reopened port really works.
            f.dev_Brilatro.RegWrite(f.dev_Brilatro.reg_group[0][9], 0x321);
            Assert.Equal(0x321, Ui.Chip(f.dev_Brilatro, 9));
        });
    }

    [Fact]
    public void Lock_detect_indicator_follows_the_LD_line_and_the_pulse_button_clears_it()
    {
        Ui.WithForm(f =>
        {
            Button ld = Ui.Get<Button>(f, "LD_BTN");
            // Sets the lock-detect line, then the colour is checked only after Pump has run the
            // form's message loop for 700 ms.
            f.dev_Brilatro.usbIfce.set_ld();
            Ui.Pump(700);
            Assert.Equal(Color.Green, ld.BackColor);
            // The pulse button must turn the indicator back to red within the same 700 ms wait.
            Ui.Get<Button>(f, "ldPulse_BTN").PerformClick();
            Ui.Pump(700);
            Assert.Equal(Color.Red, ld.BackColor);
        });
    }

    [Fact]
    public void Vco_frequency_reprograms_the_dividers_and_is_saved()
    {
        Ui.WithForm(f =>
        {
            // Setting Value fires the control's change handler, which must update FRQ_VCO, the N
            // divider text, chip register 0 and the config file together.
            Ui.Get<NumericUpDown>(f, "fVco_NUD").Value = 1000m;
            Assert.Equal(1000.0, f.dev_Brilatro.FRQ_VCO);
            Assert.Equal("0x012", Ui.Get<TextBox>(f, "nDivider_TB").Text);
            Assert.Equal(0x012, Ui.Chip(f.dev_Brilatro, 0));
            Assert.Contains("FRQ_VCO:1000.0000", Ui.Saved());
            // The saved register line holds register 0's new 0x012 value alongside its name.
            Assert.Contains("0,012,False,True,REG_0_MAIN_NDIV", Ui.Saved());
        });
    }

    [Fact]
    public void Frequency_increment_becomes_the_vco_step_and_is_saved()
    {
        Ui.WithForm(f =>
        {
            // The increment box sets the VCO box's step size, so one arrow press moves the
            // frequency by 0.25.
            Ui.Get<NumericUpDown>(f, "fVcoInc_NUD").Value = 0.25m;
            Assert.Equal(0.25m, Ui.Get<NumericUpDown>(f, "fVco_NUD").Increment);
            Assert.Contains("FVCO_INC:0.25", Ui.Saved());
        });
    }

    [Fact]
    public void Crystal_and_reference_divider_recompute_the_dividers()
    {
        Ui.WithForm(f =>
        {
            // A new crystal frequency must reprogram register 0 on the chip and be saved as
            // FRQ_XO.
            Ui.Get<NumericUpDown>(f, "xtalFreq_NUD").Value = 20m;
            Assert.Equal(0x03A, Ui.Chip(f.dev_Brilatro, 0));
            Assert.Contains("FRQ_XO:20", Ui.Saved());

            // Changing the reference divider rewrites two registers: chip register 5 holds 3 for a
            // divider of 4, matching the textbox, and register 0 is recomputed from the new
            // divider.
            Ui.Get<NumericUpDown>(f, "rDiv_NUD").Value = 4m;
            Assert.Equal(4, f.dev_Brilatro.DIV_R);
            Assert.Equal(0x003, Ui.Chip(f.dev_Brilatro, 5));
            Assert.Equal(0x094, Ui.Chip(f.dev_Brilatro, 0));
            Assert.Equal("0x003", Ui.Get<TextBox>(f, "rDiv_TB").Text);
        });
    }

    [Fact]
    public void Mode_radios_set_the_register_7_mode_bits_and_the_fraction()
    {
        Ui.WithForm(f =>
        {
            // A non-integer VCO frequency is set first so the fractional registers 1 and 2 hold
            // nonzero values that the mode changes can clear.
            Ui.Get<NumericUpDown>(f, "fVco_NUD").Value = 905.5m;
            // The three modes are reached through Checked and through PerformClick, covering both
            // routes into the handlers. Register 7 bits 3–2 read 0x0 for FRAC_18, 0x8 for FRAC_10
            // and 0xC for integer mode.
            Ui.Get<RadioButton>(f, "fracN18_RB").Checked = true;
            Assert.Equal(VCO_MODE.FRAC_18, f.dev_Brilatro.synthMode);
            Assert.Equal(0x0, Ui.Chip(f.dev_Brilatro, 7) & 0xC);
            Assert.Equal(0x119, Ui.Chip(f.dev_Brilatro, 1));
            Assert.Equal(0x099, Ui.Chip(f.dev_Brilatro, 2));

            Ui.Get<RadioButton>(f, "fracN10_RB").PerformClick();
            Assert.Equal(VCO_MODE.FRAC_10, f.dev_Brilatro.synthMode);
            Assert.Equal(0x8, Ui.Chip(f.dev_Brilatro, 7) & 0xC);
            // FRAC_10 clears register 2 but not register 1; integer mode then clears register 1 as
            // well.
            Assert.Equal(0x000, Ui.Chip(f.dev_Brilatro, 2));

            Ui.Get<RadioButton>(f, "intN_RB").Checked = true;
            Assert.Equal(0xC, Ui.Chip(f.dev_Brilatro, 7) & 0xC);
            Assert.Equal(0x000, Ui.Chip(f.dev_Brilatro, 1));
            Assert.Contains("SYNTH_MODE:INT", Ui.Saved());
        });
    }

    [Fact]
    public void Phase_detector_gain_sets_register_6_low_bits()
    {
        Ui.WithForm(f =>
        {
            // A gain of 125 must be written to chip register 6 as 0x003.
            Ui.Get<NumericUpDown>(f, "pdGain_NUD").Value = 125m;
            Assert.Equal(0x003, Ui.Chip(f.dev_Brilatro, 6));
        });
    }

    [Fact]
    public void Power_down_boxes_set_register_7_bits_and_disable_the_synth_controls()
    {
        Ui.WithForm(f =>
        {
            // Bit 0 already set, as after a restart with the box unchecked: bit 1 must stay clear.
            f.dev_Brilatro.reg_group[0][7].Value |= 0x1;
            // Register 7 bit 0 is full power-down and bit 1 is synthesizer power-down; checking
            // the full box must give 0x1 in bits 1–0 even with bit 0 already set in the model.
            Ui.Get<CheckBox>(f, "fullPdn_CB").Checked = true;
            Assert.Equal(0x1, Ui.Chip(f.dev_Brilatro, 7) & 0x3);
            Ui.Get<CheckBox>(f, "fullPdn_CB").Checked = false;
            Assert.Equal(0x0, Ui.Chip(f.dev_Brilatro, 7) & 0x3);
            Assert.Contains("FULL_PDN:False", Ui.Saved());

            // Synthesizer power-down also disables the VCO box and the mode group, and unchecking
            // it enables them again.
            Ui.Get<CheckBox>(f, "sxPDn_CB").Checked = true;
            Assert.Equal(0x2, Ui.Chip(f.dev_Brilatro, 7) & 0x3);
            Assert.False(Ui.Get<NumericUpDown>(f, "fVco_NUD").Enabled);
            Assert.False(Ui.Get<GroupBox>(f, "SX_mode_GB").Enabled);
            Ui.Get<CheckBox>(f, "sxPDn_CB").Checked = false;
            Assert.Equal(0x0, Ui.Chip(f.dev_Brilatro, 7) & 0x3);
            Assert.True(Ui.Get<NumericUpDown>(f, "fVco_NUD").Enabled);

            // The aux synthesizer powers up again too.
            f.dev_Brilatro.sxMode = SX_MODE.AUX;
            // With sxMode switched to AUX, toggling the box must still leave bit 1 of register 7
            // clear.
            Ui.Get<CheckBox>(f, "sxPDn_CB").Checked = true;
            Ui.Get<CheckBox>(f, "sxPDn_CB").Checked = false;
            Assert.Equal(0x0, Ui.Chip(f.dev_Brilatro, 7) & 0x2);
        });
    }

    [Fact]
    public void Pin_boxes_reconfigure_the_port_and_ignore_bad_or_empty_numbers()
    {
        Ui.WithForm(f =>
        {
            TextBox clk = Ui.Get<TextBox>(f, "clkPin_TB");
            // Each text change is applied at once: the pin number, the adapter's bit mask (1 << 7
            // = 128) and the saved CLK_PIN line.
            clk.Text = "7";
            Assert.Equal(7, f.dev_Brilatro.clk_pin);
            Assert.Equal(1 << 7, f.dev_Brilatro.usbIfce._clk_mask);
            Assert.Contains("CLK_PIN:7", Ui.Saved());
            // Out-of-range, non-numeric and empty entries are all rejected, so the clock pin stays
            // 7 after each.
            clk.Text = "12";
            clk.Text = "-";
            clk.Text = "x";
            clk.Text = "";
            Assert.Equal(7, f.dev_Brilatro.clk_pin);
            Ui.Get<TextBox>(f, "ldPin_TB").Text = "6";
            Assert.Equal(1 << 6, f.dev_Brilatro.usbIfce._ld_mask);
            Assert.Contains("LD_PIN:6", Ui.Saved());
        });
    }

    /// <summary>
    /// Control.OnKeyDown is protected, so it is called through reflection with a Return key to run
    /// the textbox's KeyDown handlers as if Enter were pressed.
    /// </summary>
    static void TypeAddress(mainForm f, string text)
    {
        TextBox tb = Ui.Get<TextBox>(f, "visMuxAddr_TB");
        tb.Text = text;
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(tb, new object[] { new KeyEventArgs(Keys.Return) });
    }

    [Fact]
    public void Typed_hex_address_is_parsed_saved_and_read_back()
    {
        Ui.WithForm(f =>
        {
            // A leading x is accepted: the box is rewritten as 0x1A and the address is saved in
            // decimal, 0x1A = 26.
            TypeAddress(f, "x1A");
            Assert.Equal("0x1A", Ui.Get<TextBox>(f, "visMuxAddr_TB").Text);
            Assert.Contains("RD_ADR:26", Ui.Saved());
            // Text that does not parse as hex leaves the stored address at 0x1A.
            TypeAddress(f, "zz");
            Assert.Equal(0x1A, f.dev_Brilatro.visMuxAddr);

            TypeAddress(f, "0xb");
            Assert.Equal(0xB, f.dev_Brilatro.visMuxAddr);
            // The read button reads the chip at the typed address 0xB, which is expected to hold
            // 0xA00.
            Ui.Get<Button>(f, "visMuxRead_BTN").PerformClick();
            Assert.Equal("0xA00", Ui.Get<TextBox>(f, "visMuxVal_TB").Text);
        });
        // fresh is false, so the new form loads the file the last form saved and must come back
        // with address 0xB.
        Ui.WithForm(f => Assert.Equal(0xB, f.dev_Brilatro.visMuxAddr), false);
    }

    [Fact]
    public void Step_or_lock_detect_and_pll_ldo_radios()
    {
        Ui.WithForm(f =>
        {
            // The lock-detect radio sets bit 5 (0x20) of register 6 and the frequency-step radio
            // clears it.
            Ui.Get<RadioButton>(f, "lockDet_RB").PerformClick();
            Assert.Equal(0x20, Ui.Chip(f.dev_Brilatro, 6) & 0x20);
            Assert.Contains("LD_ENABLE:True", Ui.Saved());
            Ui.Get<RadioButton>(f, "freqSt_RB").PerformClick();
            Assert.Equal(0x00, Ui.Chip(f.dev_Brilatro, 6) & 0x20);

            // The LDO radios differ only in bit 10 of register 0xB: 0xE00 with LDO 1 and 0xA00
            // with LDO 0.
            Ui.Get<RadioButton>(f, "pllLDO_1_RB").PerformClick();
            Assert.Equal(0xE00, Ui.Chip(f.dev_Brilatro, 0xB));
            Assert.Contains("PLL_LDO_1:True", Ui.Saved());
            Ui.Get<RadioButton>(f, "pllLDO_0_RB").PerformClick();
            Assert.Equal(0xA00, Ui.Chip(f.dev_Brilatro, 0xB));
        });
    }

    [Fact]
    public void Register_C_fields_register_B_bits_and_register_9()
    {
        Ui.WithForm(f =>
        {
            Ui.Get<ComboBox>(f, "REG0xC_11_10_CB").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "REG0xC_9_8_CB").SelectedIndex = 2;
            Ui.Get<ComboBox>(f, "REG0xC_7_4_CB").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "REG0xC_3_0_CB").SelectedIndex = 2;
            // The expected 0x612 is the four combo indices packed into their fields: 1 << 10 | 2
            // << 8 | 1 << 4 | 2.
            Assert.Equal(0x612, Ui.Chip(f.dev_Brilatro, 0xC));
            Assert.Contains("REG0xC_3_0_VAL:2", Ui.Saved());

            Ui.Get<RadioButton>(f, "Reg0xB_54_2_RB").Checked = true;
            // Radio value 2 in bits 5–4 adds 0x20 to register 0xB's 0xA00.
            Assert.Equal(0xA20, Ui.Chip(f.dev_Brilatro, 0xB));
            Assert.Contains("REG0xB_54_VAL:2", Ui.Saved());

            // 4095 is the largest 12-bit value, so all of register 9's bits 11–0 must be set on
            // the chip.
            Ui.Get<NumericUpDown>(f, "REG9_11_0_NUD").Value = 4095m;
            Assert.Equal(0xFFF, Ui.Chip(f.dev_Brilatro, 9));
            Assert.Contains("REG0x9_VAL:4095", Ui.Saved());
        });
    }

    [Fact]
    public void Write_register_and_write_all_buttons()
    {
        Ui.WithForm(f =>
        {
            // Values are changed only in the register model, so the chip changes only when a
            // button writes them.
            f.dev_Brilatro.reg_group[0][0].Value = 0x055;
            f.dev_Brilatro.reg_group[0][8].Value = 0x123;
            f.dev_Brilatro.reg_group[0][13].Value = 0x077;
            Ui.Get<Button>(f, "write_reg_BTN").PerformClick();
            Assert.Equal(0x055, Ui.Chip(f.dev_Brilatro, 0));
            // The single-register button writes register 0 only; register 8 reaches the chip only
            // through write-all.
            Assert.NotEqual(0x123, Ui.Chip(f.dev_Brilatro, 8));
            Ui.Get<Button>(f, "write_all_reg_BTN").PerformClick();
            Assert.Equal(0x123, Ui.Chip(f.dev_Brilatro, 8));
            Assert.Equal(0x077, Ui.Chip(f.dev_Brilatro, 13));
        });
    }

    [Fact]
    public void Load_defaults_loads_the_fractional_set_up_and_programs_it()
    {
        Ui.WithForm(f =>
        {
            // The defaults button switches to the fractional set-up (FRAC_18 at 905.5 with a 0.5
            // step), writes it to the chip and saves it.
            Ui.Get<Button>(f, "ldDefault_BTN").PerformClick();
            Assert.True(Ui.Get<RadioButton>(f, "fracN18_RB").Checked);
            Assert.Equal(905.5m, Ui.Get<NumericUpDown>(f, "fVco_NUD").Value);
            Assert.Equal(0.5m, Ui.Get<NumericUpDown>(f, "fVco_NUD").Increment);
            Assert.Equal("0x119", Ui.Get<TextBox>(f, "FDIV_MSB_TB").Text);
            Assert.Equal(0x099, Ui.Chip(f.dev_Brilatro, 2));
            Assert.Contains("SYNTH_MODE:FRAC_18", Ui.Saved());
        });
    }

    [Fact]
    public void About_dialog_shows_version_and_date()
    {
        Ui.WithForm(f =>
        {
            Ui.Menu(f, "tsmitem_about", "aboutToolStripMenuItem").PerformClick();
            About_Form about = null;
            // The menu click does not return the dialog, so it is found among the application's
            // open forms.
            foreach (Form open in Application.OpenForms)
                if (open is About_Form)
                    about = (About_Form)open;
            Assert.NotNull(about);
            Assert.Equal("2.0.8", about.version_LBL.Text);
            Assert.NotEqual("", about.date_LBL.Text);
            // Closed here because WithForm closes only the main form.
            about.Close();
        });
    }

    [Fact]
    public void Exit_closes_the_command_log_that_recorded_every_write()
    {
        // The device is kept outside the form so its log can be checked after the form is gone.
        Device dev = null;
        Ui.WithForm(f =>
        {
            dev = f.dev_Brilatro;
            Ui.Get<NumericUpDown>(f, "pdGain_NUD").Value = 125m;
            Ui.Menu(f, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
            // Exit must dispose the form, so WithForm's finally step finds it disposed and skips
            // Close.
            Assert.True(f.IsDisposed);
        });
        // Once the form has exited, the command log refuses further lines and WriteLine returns
        // false.
        Assert.False(dev.ateLog.WriteLine("after exit"));
        string log = File.ReadAllText(Path.Combine(Ui.Dir, "ateCmds.scp"));
        // The log must hold the startup writes to registers 0 and 0xC and the later gain write to
        // register 6.
        Assert.Contains(";Write Register:: Address: 0x0 Value: 0x00D", log);
        Assert.Contains(";Write Register:: Address: 0xC Value: 0xC31", log);
        Assert.Contains(";Write Register:: Address: 0x6 Value: 0x003", log);
    }
}
