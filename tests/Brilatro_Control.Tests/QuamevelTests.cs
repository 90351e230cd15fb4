/*
 * Tests that drive Quamevel's public calls through the chip behind the FTDI class. Each test runs
 * its body inside Ui.WithDevice and checks either the values a register object holds or the values
 * Ui.Chip returns for a chip address. Because the chip's registers and pins are static in FTDI, a
 * value written in one test can still be there in the next. Files go to a shared folder under the
 * system temp path.
 */
using System.Collections.Generic;
using System.IO;
using Quamevel;
using Xunit;

// Quamevel's public calls for other callers, and the rules they rest on.
public class QuamevelTests
{
    /// <summary>
    /// Returns a fixed path, so a second run overwrites the file left by the first.
    /// </summary>
    static string Temp(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "brilatro_tests");
        // CreateDirectory does nothing when the folder already exists, so this can run before
        // every file test.
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    [Fact]
    public void Prog_synth_programs_the_chip_for_the_frequency()
    {
        Ui.WithDevice(d =>
        {
            d.synthMode = VCO_MODE.FRAC_18;
            d.prog_synth(905.5);
            // prog_synth keeps the requested frequency unchanged in FRQ_VCO. The values it writes
            // to addresses 0, 1 and 2 match the FRAC_10 and FRAC_18 rows of the Sx_Calc theory
            // below.
            Assert.Equal(905.5, d.FRQ_VCO);
            Assert.Equal(0x00D, Ui.Chip(d, 0));
            Assert.Equal(0x119, Ui.Chip(d, 1));
            Assert.Equal(0x099, Ui.Chip(d, 2));
            Assert.Equal(0x001, Ui.Chip(d, 5));
        });
    }

    /// <summary>
    /// Each row sets a mode pair and lists three chip addresses, each with the value expected there
    /// after Sx_Calc.
    /// </summary>
    [Theory]
    [InlineData(SX_MODE.MAIN, VCO_MODE.INT, 0, 0x00D, 1, 0x000, 7, 0x06C)]
    [InlineData(SX_MODE.MAIN, VCO_MODE.FRAC_10, 0, 0x00D, 1, 0x119, 7, 0x068)]
    [InlineData(SX_MODE.MAIN, VCO_MODE.FRAC_18, 2, 0x099, 7, 0x060, 0, 0x00D)]
    [InlineData(SX_MODE.AUX, VCO_MODE.INT, 3, 0x00D, 5, 0x020, 7, 0x06C)]
    [InlineData(SX_MODE.AUX, VCO_MODE.FRAC_10, 3, 0x00D, 4, 0x119, 7, 0x04C)]
    public void Sx_Calc_branches_write_their_register_values(SX_MODE sx, VCO_MODE mode, int a1, int v1, int a2, int v2, int a3, int v3)
    {
        Ui.WithDevice(d =>
        {
            d.sxMode = sx;
            d.synthMode = mode;
            // FRQ_VCO is set directly, so only Sx_Calc writes the chip here, not prog_synth.
            d.FRQ_VCO = 905.5;
            d.Sx_Calc();
            Assert.Equal(v1, Ui.Chip(d, a1));
            Assert.Equal(v2, Ui.Chip(d, a2));
            Assert.Equal(v3, Ui.Chip(d, a3));
        });
    }

    [Fact]
    public void Register_writes_and_the_read_only_rule()
    {
        Ui.WithDevice(d =>
        {
            Assert.True(d.RegWrite(d.reg_group[0][8], 0x111));
            Assert.Equal(0x111, Ui.Chip(d, 8));
            d.reg_group[0][9].Value = 0x222;
            // This overload writes register 9 of group 0 using the Value already stored in it.
            Assert.True(d.RegWrite(0, 9));
            Assert.Equal(0x222, Ui.Chip(d, 9));
            d.RegWrite(new List<int> { 3, 4 }, new List<int> { 0x333, 0x444 });
            Assert.Equal(0x444, Ui.Chip(d, 4));
            d.script_RegWrite(0xD, 0x555);
            Assert.Equal(0x555, Ui.Chip(d, 0xD));

            // A register named STAT... is read-only: RegWrite and RegGroupWrite skip it,
            // RegWrite_manual sends it all the same.
            d.reg_group[0][8] = new Register(8, "REG_8_STATUS", 0x666);
            Assert.True(d.reg_group[0][8].ReadOnly);
            Assert.False(d.RegWrite(d.reg_group[0][8]));
            Assert.False(d.RegWrite(0, 8));
            d.reg_group[0][13].Value = 0x777;
            d.RegGroupWrite(0);
            // Address 8 still holds 0x111 from the first write, so the read-only register's 0x666
            // was skipped, while 0xD in the same group was sent.
            Assert.Equal(0x111, Ui.Chip(d, 8));
            Assert.Equal(0x777, Ui.Chip(d, 0xD));
            d.RegWrite_manual(d.reg_group[0][8]);
            Assert.Equal(0x666, Ui.Chip(d, 8));
        });
    }

    [Fact]
    public void Register_read_back_returns_what_the_SPI_frame_wrote()
    {
        Ui.WithDevice(d =>
        {
            // Between them these values set every one of the 12 bits to both 1 and 0. 0xA5A and
            // 0x5A5 alternate bits, and 0x801 sets only the top and bottom bits.
            int[] values = { 0xFFF, 0x000, 0xA5A, 0x5A5, 0x801, 0x001 };
            for (int i = 0; i < values.Length; i++)
                d.script_RegWrite(8 + i, values[i]);
            d.RegRead(d.reg_group[0][8]);
            Assert.Equal(0xFFF, d.reg_group[0][8].Value);
            d.RegRead(0, 9);
            Assert.Equal(0x000, d.reg_group[0][9].Value);
            d.RegGroupRead(0);
            for (int i = 0; i < values.Length; i++)
                Assert.Equal(values[i], d.reg_group[0][8 + i].Value);
        });
    }

    [Fact]
    public void Field_setters_change_their_bits_only()
    {
        Ui.WithDevice(d =>
        {
            d.reg_group[0][7].Value = 0x06D;
            // Bit 0 is already set in 0x06D, so turning it ON leaves the value unchanged. OFF then
            // clears only that bit, giving 0x06C.
            d.set_full_pdn(STATE.ON);
            Assert.Equal(0x06D, Ui.Chip(d, 7));
            d.set_full_pdn(STATE.OFF);
            Assert.Equal(0x06C, Ui.Chip(d, 7));
            d.set_MUX_OUT(MUX_OUT.SER_DATA_OUT);
            // 0x06C becomes 0x16C, so the MUX_OUT field adds 0x100 and leaves the low byte alone.
            Assert.Equal(0x16C, Ui.Chip(d, 7));
            d.set_Main_DIV_R(3);
            Assert.Equal(0x002, Ui.Chip(d, 5));
            d.set_Main_NDIV(50);
            // This test reads the register object, not the chip, for the N divider.
            Assert.Equal(18, d.reg_group[0][0].Value);
            d.set_FRAC_Div(45.6);
            Assert.Equal(14, Ui.Chip(d, 0));
            d.set_Main_Dividend_MSB(0x123);
            d.set_Main_Dividend_LSB(0x045);
            Assert.Equal(0x123, Ui.Chip(d, 1));
            Assert.Equal(0x045, Ui.Chip(d, 2));
            d.set_PD_Gain(3);
            Assert.Equal(0x023, Ui.Chip(d, 6));
            d.set_MOD_OFFSET(0x100);
            Assert.Equal(0x100, Ui.Chip(d, 9));
            d.REG9_val = 0x0AB;
            d.update_REG9();
            Assert.Equal(0x0AB, Ui.Chip(d, 9));
            d.LD_HYS = 1;
            d.LD_DIV = 2;
            d.LD_ANA_DLY = 3;
            d.LD_TIMER = 5;
            d.update_REG3_LD_Param();
            Assert.Equal(0x635, d.reg_group[0][12].Value);
        });
    }

    [Fact]
    public void CfgFile_loads_register_lines_and_skips_comments_and_groups()
    {
        string file = Temp("regs.cfg");
        // The file mixes in a comment, a group header, a blank line and a line without '='. Only
        // the two REGn= lines should change registers, with hex values and two flags. The third
        // field sets ReadOnly and the fourth sets SendEnable.
        File.WriteAllText(file, "// comment\n[Brilatro REGISTERS]\n\nREG8=8,1A2,False,True\nREG0xB=B,ABC,True,False\nno equals sign\n");
        Ui.WithDevice(d =>
        {
            CfgFile cfg = new CfgFile();
            Assert.True(cfg.Load(file, d));
            cfg.CloseFile();
            Assert.Equal(0x1A2, d.reg[8].Value);
            Assert.Equal(0xABC, d.reg[0xB].Value);
            Assert.True(d.reg[0xB].ReadOnly);
            Assert.False(d.reg[0xB].SendEnable);
        });
    }

    [Fact]
    public void SaveAteCmds_writes_the_text_to_the_file()
    {
        string file = Temp("cmds.scp");
        // The old content is longer than the new text, so a file that was only partly overwritten
        // would fail the equality check. TrimEnd allows a trailing newline.
        File.WriteAllText(file, "old content\nmore\n");
        Ui.WithDevice(d => new ATELogs().SaveAteCmds(file, d, "W 7 140"));
        Assert.Equal("W 7 140", File.ReadAllText(file).TrimEnd());
    }

    [Fact]
    public void Get_OutputFilename_takes_the_first_unused_suffix()
    {
        string stub = Temp("result");
        File.WriteAllText(stub + ".xlsx", "");
        File.WriteAllText(stub + "_001.xlsx", "");
        // Deleting the _002 file makes it the first unused suffix, after the plain name and _001.
        File.Delete(stub + "_002.xlsx");
        string name = "";
        Ui.WithDevice(d => d.Get_OutputFilename(stub, ref name));
        Assert.Equal(stub + "_002.xlsx", name);
    }

    [Fact]
    public void Bit_fields_two_complement_and_register_map_look_up()
    {
        Register r = new Register(3, "REG_3_AUX_NDIV", 0x0F0);
        // Reading bit 4 with a width of 3 from 0x0F0 gives 0b111, which is 7.
        Assert.Equal(7, r[4, 3]);
        // Only the low 4 bits of 0x1A, which are 0xA, land in bits 4 to 7. This turns 0x0F0 into
        // 0x0A0.
        r[4, 4] = 0x1A;
        Assert.Equal(0x0A0, r.Value);
        Register wide = new Register(0, "REG_0_MAIN_NDIV", 0x12345);
        wide[0, 4] = 0xA;
        // Bits above bit 11 survive a field write: 0x12345 becomes 0x1234A.
        Assert.Equal(0x1234A, wide.Value);
        Ui.WithDevice(d =>
        {
            Assert.Equal(0xF, d.ParseBitInt(0xCF9, 4, 4));
            // With width 4, 0x1F has bit 4 set and reads as -1. 0xF has bit 4 clear and stays 15.
            Assert.Equal(-1, d.TwosComplement(0x1F, 4));
            Assert.Equal(0xF, d.TwosComplement(0xF, 4));
            Assert.Same(d.reg_group[0][12], d.reg[RegID.REG_0xC_LOCK_DET_1]);
            Assert.Same(d.reg_group[0][11], d.reg[11]);
            // An address with no register gives null rather than throwing.
            Assert.Null(d.reg[99]);
        });
    }

    [Fact]
    public void Settings_round_trip_with_FULL_PDN_before_PDN_and_the_send_flag()
    {
        string file = Temp("round.cfg");
        Ui.WithDevice(d =>
        {
            d.FRQ_VCO = 1234.5678;
            d.synthMode = VCO_MODE.FRAC_10;
            d.fullPdn = true;
            d.visMuxAddr = 0x1A;
            d.clk_pin = 6;
            d.reg_group[0][9].Value = 0x9AB;
            d.reg_group[0][10].Value = 0xBCD;
            d.reg_group[0][10].SendEnable = false;
            new FileIO().SaveValues(file, d);
        });
        // A second WithDevice checks that the values come back from the file, not from the device
        // used to save them.
        Ui.WithDevice(d =>
        {
            new FileIO().LoadValues(file, d);
            Assert.Equal(1234.5678, d.FRQ_VCO);
            Assert.Equal(VCO_MODE.FRAC_10, d.synthMode);
            Assert.True(d.fullPdn);
            // fullPdn was saved as true, and sxPDn is expected to load as false.
            Assert.False(d.sxPDn);
            Assert.Equal(0x1A, d.visMuxAddr);
            Assert.Equal(6, d.clk_pin);
            Assert.Equal(0x9AB, d.reg_group[0][9].Value);
            // A register saved with send off keeps its value and is loaded with send off.
            Assert.Equal(0x628, d.reg_group[0][10].Value);
            Assert.False(d.reg_group[0][10].SendEnable);
        });
    }
}
