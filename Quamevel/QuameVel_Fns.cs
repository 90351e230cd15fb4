/*
 * Declares the shared enums and plain data structs for register ids, modes, test kinds and result
 * records, plus the file helpers that move device settings between text files and a Device object.
 * LogFile wraps one FileStream with a writer and a reader and prefixes lines with tabs. CfgFile
 * reads "name=address,value,readonly,send" lines into device.reg. FileIO.SaveValues writes
 * "KEY:value" settings followed by bracketed register groups with hex rows, and LoadValues parses
 * that same layout back, so key text and field order must stay matched between the two. FileIO
 * catches every error and shows a message box instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Media;

namespace Quamevel
{
    #region Public_Enumerations
    public enum SX_MODE { MAIN, AUX }

    public enum SPI_SEL { EVVADOR, TELROLIA, ERIC }

    #endregion


    #region Private_Enumerations
    /// <summary>
    /// Members are numbered from 0 in declaration order, so each integer value equals the hex
    /// number in its name; for example, REG_0xA_PFD_CP is 10 and REG_0xE_DELTA_SIGMA is 14.
    /// </summary>
    public enum RegID
    {
        REG_0_MAIN_NDIV = 0,
        REG_1_MAIN_FDIV_MSB,
        REG_2_MAIN_FDIV_LSB,
        REG_3_AUX_NDIV,
        REG_4_AUX_FDIV,
        REG_5_REFERENCE_DIVIDER,
        REG_6_PHASE_DET,
        REG_7_PD_MUX_OUT,
        REG_8_MOD_CONT,
        REG_9_MOD_DATA,
        REG_0xA_PFD_CP,
        REG_0xB_MISC,
        REG_0xC_LOCK_DET_1,
        REG_0xD_LOCK_DET_2,
        REG_0xE_DELTA_SIGMA
    }

    public enum RegGrpID
    {
        Brilatro_REG = 0,
    }



    public enum CHN_SEL { CHN_A, CHN_B };

    public enum VCO_MODE { INT, FRAC_10, FRAC_18 };


    public enum STATE { Invalid, ON, OFF };


    /// <summary>
    /// Values run 0, 1, 2 in declaration order.
    /// </summary>
    public enum CfgProgMode
    {
        LO_FREQ = 0,
        LO_DIV,
        VCO_DIV
    }

	public enum DevIfce {PPORT_DEV}
    #endregion


    #region AccuTest_Enums
    internal enum VCOSelMode { disabled, TwoStepSel, SuccSel, DirSel };
    #endregion

    #region Public_Structures
    public struct minmax_field
    {
        public double min;	// min value
        public double max;	// max value
    };

    public struct ld_fields
    {
        public double ld_clk_ctrl;
        public double ld_dly;
    }

    public struct ana_field
    {
        public double Value;
        public double freq;
    };

    public struct lut_k_type
    {
        public int index;
        public double thrsh;
        public int lookUp;
    };
         
    public struct sd_fields
    {
        public DITHER sd_dth;
        public double sdgain;
    };

    public struct dpll_delay_fields
    {
        public int ref_count;
        public double sdvoltage;
        public int pfd_pwrdn;
        public double cpdly;
        public double dpll_dly;
        public CLK_SEL clk_sel_dly;
        public EDGE_SEL edge_sel_dly;
        public double vupMv;
        public double vdnMv;
    };

    public enum lockMode { ANA, DIG }

    #endregion

    public enum PS_SW_STATE { PAR, SER }

    public enum VGA_GAIN_STATE { OFF, ON }



    public enum EDGE_SEL { POS, NEG };

    public enum CLK_SEL { REFDIV, NDIV };

    public enum DITHER { NODITHER, DITHER };

	/// <summary>
	/// Defined For MUX_OUT test read back control.
	/// </summary>
	public enum MUX_OUT { REF_OSC = 0, MAIN_REF_FREQ= 2, MAIN_PD_FREQ=4, SER_DATA_OUT = 5, SER_IFCE_TEST=6};

    public enum PARAM_TYPE { COMMON, TEST_SPEC };

    /// <summary>
    /// Members are numbered consecutively from NO_TEST = 0 to TEST_DONE = 18, so inserting a member
    /// shifts the value of every later one.
    /// </summary>
    public enum active_test_field
    {
        NO_TEST = 0,
        CURRENT,
        LOCKDET,
        PN,
        INTPN,
        SPUR,
        REF_LEAK,
        BIAS_CURRENT,
        LO_CURRENT,
        MIXER_CURRENT,
        POUT,
        POUT_COMPRESSION,
        HARMONICS,
        IP2,
        IP3,
        P1DB,
    	SIDEBAND,
        CDMAMODTEST,
        TEST_DONE
    };

    /// <summary>
    /// This struct stores output test results for each individual test
    /// </summary>
    public struct test_analysis_record
    {
        public double temperature;
        public double vbias;
        public double vlo;
        public double rf1;
        public double F_LO;
	    public double vsupply2;
        /// <summary>
        /// Each measurement pairs a value with the frequency it belongs to.
        /// </summary>
        public ana_field biasCurrentMeasured;
        public ana_field suppCurrentMeasured;
        public ana_field lockVMeasured;
        public ana_field loCurrentMeasured;
        public ana_field mixerCurrentMeasured;
        public ana_field ip2Measured;
        public ana_field iip3Measured;
        public ana_field p1dbMeasured;
        public ana_field poutMeasured;
        public ana_field har2Measured;
        public ana_field har3Measured;
    };

    public struct pNoiseRecord
    {
        // Need to initialize in caller due to declare-run restriction of struct
        public double[] pnMarker;
        public ana_field[] pnValue;
    };

    public enum OfficeComponent { Word, Excel, PowerPoint, Outlook };

    /// <summary>
    /// Values are explicit, so reordering members does not change any numeric code.
    /// </summary>
    public enum FT_STATUS
    {
        FT_OK							=	0,
        FT_INVALID_HANDLE				=	1,
        FT_DEVICE_NOT_FOUND				=	2,
        FT_DEVICE_NOT_OPENED			=	3,
        FT_IO_ERROR						=	4,
        FT_INSUFFICIENT_RESOURCES		=	5,
        FT_INVALID_PARAMETER			=	6,
        FT_INVALID_BAUD_RATE			=	7,
        FT_DEVICE_NOT_OPENED_FOR_ERASE	=	8,
        FT_DEVICE_NOT_OPENED_FOR_WRITE	=	9,
        FT_FAILED_TO_WRITE_DEVICE		=	10,
        FT_EEPROM_READ_FAILED			=	11,
        FT_EEPROM_WRITE_FAILED			=	12,
        FT_EEPROM_ERASE_FAILED			=	13,
        FT_EEPROM_NOT_PRESENT			=	14,
        FT_EEPROM_NOT_PROGRAMMED		=	15,
        FT_INVALID_ARGS					=	16,
        FT_OTHER_ERROR					=	17
    };

    public enum PLL_TYPE { INTEGER, FRACN };

    public enum DivSelect { DIVIDEND, BINARY, HYBRID, INTEGER };

	/*
	 * SX divider auto index functionality selection
	 */
	public enum AUTOINDEX { OFF, THREE_BITS, FOUR_BITS };



    /// <summary>
    /// Base text-file helper with one FileStream shared by a writer and a reader. OpenFile must run
    /// before any write method, since those read file_stream.CanWrite.
    /// </summary>
    public class LogFile
    {
        protected string file_name;
        protected FileStream file_stream;
        protected StreamWriter sw;
        protected StreamReader sr;
        /// <summary>
        /// Number of tab characters that WriteLine(string) and SetIndent put in front of the text.
        /// </summary>
        protected int indent;

        public LogFile()
        {
            file_name = "";
            file_stream = null;
            sw = null;
            sr = null;
            indent = 0;
        }

        /// <summary>
        /// FileMode.Create creates the file or truncates an existing one. The writer and reader
        /// share one stream position. Returns true once the stream has been created.
        /// </summary>
        public bool OpenFile(string _file_name)
        {
            file_name = _file_name;

            file_stream = new FileStream(file_name, FileMode.Create, FileAccess.ReadWrite);

            if (file_stream != null)
            {
                sw = new StreamWriter(file_stream);
                sr = new StreamReader(file_stream);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Closing the writer also closes the underlying stream by default, so CanWrite is false
        /// afterwards and the method returns true. Calling it before OpenFile throws, because sw is
        /// still null.
        /// </summary>
        public bool CloseFile()
        {
            sw.Close();
            sr.Close();
            if (file_stream != null)
                file_stream.Close();

            // A closed stream can no longer be written.
            if (file_stream == null || !file_stream.CanWrite)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The base class loads nothing and reports false; CfgFile overrides this.
        /// </summary>
        public virtual bool Load(string _file_name, Device device)
        {
            return false;
        }

        public virtual bool Save(string _file_name, Device device)
        {
            return false;
        }

        /// <summary>
        /// Writes made through this writer skip both the indent and the CanWrite check.
        /// </summary>
        public StreamWriter WriteStream { get { return (sw); } }

        public StreamReader ReadStream { get { return (sr); } }


        // catalog functions
        public void SetIndent()
        {
            // Writes only the tabs and no newline, so a following Write(txt) lands indented; with
            // indent 2 this emits two tab characters.
            for (int i = 0; i < indent; i++)
                sw.Write("\t");
        }

        /// <summary>
        /// Writes the text with no indent and no newline. After CloseFile, CanWrite is false, so
        /// this returns false instead of writing.
        /// </summary>
        public bool Write(String txt)
        {
            if (file_stream.CanWrite)
            {
                sw.Write(txt);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Emits a bare "\n" rather than Environment.NewLine, and no indent.
        /// </summary>
        public bool WriteLine()
        {
            if (file_stream.CanWrite)
            {
                sw.Write("\n");
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// With indent 1, WriteLine("A") writes "\tA\n".
        /// </summary>
        public bool WriteLine(String txt)
        {
            if (file_stream.CanWrite)
            {
                for (int i = 0; i < indent; i++)
                    sw.Write("\t");
                sw.Write(txt);
                sw.Write("\n");

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// No range check is applied; a zero or negative value produces no tabs, because the loops
        /// never run.
        /// </summary>
        public int Indent
        {
            set { indent = value; }
            get { return (indent); }
        }

    }

    /// <summary>
    /// Loads register values from "name=fields" lines. FileIO's register rows contain no '=', so
    /// this loader would skip them.
    /// </summary>
    public class CfgFile : LogFile
    {
        public override bool Load(string _file_name, Device device)
        {
            string txt;
            string[] txtarr = null;
            ushort adr = 0;

            file_name = _file_name;
            // OpenOrCreate turns a missing path into an empty file; the loop then reads nothing
            // and Load returns true.
            file_stream = new FileStream(file_name, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            sw = new StreamWriter(file_stream);
            sr = new StreamReader(file_stream);
            if (file_stream == null || sr == null)
                return false;

            // Reads line by line until the end of the stream.
            while ((txt = sr.ReadLine()) != null)
            {
                char[] name_sep = { '=' };
                char[] field_sep = { ',' };

                if (txt == "")
                    continue;

                // Lines beginning with "//" are treated as comments.
                if (txt[0] == '/' && txt[1] == '/')  // is comment line
                    continue;
                // Group headers such as "[Name]" are skipped, so group send flags are not read by
                // this loader.
                if (txt[0] == '[' && txt[txt.Length - 1] == ']')  // is group
                    continue;

                // A line without '=' splits into one element equal to the whole line, and is
                // ignored by the check below.
                txtarr = txt.Split(name_sep);
                if (txtarr[0] != txt)
                {
                    // Fields after '=' are: hex address, hex value, read-only flag and send flag.
                    // For example, "X=0A,1F3,False,True" sets reg[10].Value to 499.
                    txtarr = txtarr[1].Split(field_sep);
                    adr = Convert.ToUInt16(txtarr[0], 16);
                    device.reg[adr].Value = Convert.ToInt32(txtarr[1], 16);
                    device.reg[adr].ReadOnly = Convert.ToBoolean(txtarr[2]);
                    device.reg[adr].SendEnable = Convert.ToBoolean(txtarr[3]);

                }
            }

            return true;
        }

        public override bool Save(string _file_name, Device device)
        {
            return false;
        }
    }

    /// <summary>
    /// Adds nothing to LogFile.
    /// </summary>
    public class ActivityLogFile : LogFile
    {
    }

    public class ATELogs
    {
        public void SaveAteCmds(string file_name, Device device, string txt2print)
        {
            StreamWriter sw;

            // Creates the file or overwrites an existing one, then writes the text followed by one
            // line terminator.
            sw = new StreamWriter(file_name);

            sw.WriteLine(txt2print);
            sw.Close();
            return;
        }
    }

    public class FileIO
    {
        /*
         * writes the appropriate register values to a configuration file
         */
        public void SaveValues(string file_name, Device device)
        {
            // An exception from any getter or write lands in the catch below, and whatever was
            // already written stays in the file.
            try
            {
                // StreamWriter object for writing to configuration file
                using (StreamWriter sw = new StreamWriter(file_name))
                {
                // Keys are matched by LoadValues with Contains on upper-cased text, so each key
                // must stay distinct there. PD_GAIN is read by LoadValues but not written here.
                sw.WriteLine("CS_PIN:" + device.cs_pin);
                sw.WriteLine("CLK_PIN:" + device.clk_pin);
                sw.WriteLine("DATA_PIN:" + device.data_pin);
                sw.WriteLine("MODIN_PIN:" + device.modIn_pin);
                sw.WriteLine("VISMUX_PIN:" + device.visMux_pin);
                sw.WriteLine("LD_PIN:" + device.ld_pin);
                sw.WriteLine("RD_ADR:" + device.visMuxAddr);

                sw.WriteLine("REPEAT_OPT:" + device.repeat_prog_enable);
                sw.WriteLine("FRQ_XO:" + device.FRQ_XO);
                sw.WriteLine("DIV_R:" + device.DIV_R);
                sw.WriteLine("N_FRAC:" + device.N_FRAC.ToString("F4"));
                sw.WriteLine("DIV_N:" + device.DIV_N);
                sw.WriteLine("FRQ_VCO:" + device.FRQ_VCO.ToString("F4"));
                sw.WriteLine("FRQ_REF:" + device.FRQ_REF.ToString("F4"));
                sw.WriteLine("F_STEP:" + device.F_STEP.ToString("F4"));
                sw.WriteLine("FVCO_INC:" + device.FVCO_INC);
                // The enum is written by name, for example "FRAC_10", and LoadValues matches that
                // text.
                sw.WriteLine("SYNTH_MODE:" + device.synthMode);
                // Booleans are written as "True" or "False", and LoadValues tests for "TRUE" after
                // upper-casing.
                sw.WriteLine("FULL_PDN:" + device.fullPdn);
                sw.WriteLine("PDN:" + device.sxPDn);
                sw.WriteLine("FREQST_ENABLE:" + device.freqSt_enable);
                sw.WriteLine("LD_ENABLE:" + device.ld_enable);
                sw.WriteLine("PLL_LDO_0:" + device.pll_LDO_0);
                sw.WriteLine("PLL_LDO_1:" + device.pll_LDO_1);
                sw.WriteLine("REG0xC_11_10_VAL:" + device.REG0xC_11_10_val);
                sw.WriteLine("REG0xC_9_8_VAL:" + device.REG0xC_9_8_val);
                sw.WriteLine("REG0xC_7_4_VAL:" + device.REG0xC_7_4_val);
                sw.WriteLine("REG0xC_3_0_VAL:" + device.REG0xC_3_0_val);
                sw.WriteLine("REG0xB_54_VAL:" + device.REG0xB_54_val);
                sw.WriteLine("REG0x9_VAL:" + device.REG9_val);

                // Loaders skip this line because it starts with "//".
                sw.WriteLine("// Address, Value, 'read_only' flag, 'send_en' flag");
                // Writes one bracketed header per register group, followed by one row per
                // register.
                for (int i = 0; i < device.ReggrpCount; i++)
                {
                    int k;
                    // A group is flagged for sending as soon as one of its registers is. The flag
                    // is set on the device itself, and this code never clears it.
                    for (k = 0; k < device.reg_group[i].Count; k++)
                        if (device.reg_group[i][k].SendEnable == true)
                        {
                            device.reg_group[i].SendEnable = true;
                            break;
                        }
                    // Produces a header such as "[Name,True]", which LoadValues splits on the
                    // comma.
                    sw.Write("[");
                    sw.Write(device.reg_group[i].Name);
                    sw.Write(",");
                    sw.Write(device.reg_group[i].SendEnable);
                    sw.WriteLine("]");

                    for (k = 0; k < device.reg_group[i].Count; k++)
                    {
                        // Groups whose name contains "STATUS" in any case get every register
                        // marked read-only on the device, not only in the file.
                        if (device.reg_group[i].Name.ToUpper().Contains("STATUS"))
                            device.reg_group[i][k].ReadOnly = true;
                        // Address in hex without padding, value in hex with at least three digits;
                        // for example, address 10 with value 499 gives "A,1F3,False,True,Name".
                        sw.Write(device.reg_group[i][k].Address.ToString("X"));
                        sw.Write(",");
                        sw.Write(device.reg_group[i][k].Value.ToString("X3"));
                        sw.Write(",");
                        sw.Write(device.reg_group[i][k].ReadOnly.ToString());
                        sw.Write(",");
                        sw.Write(device.reg_group[i][k].SendEnable);
                        sw.Write(",");
                        sw.WriteLine(device.reg_group[i][k].Name);
                    }
                    // A blank line separates groups; loaders skip it.
                    sw.WriteLine("");
                }
                sw.Close();
                }

            }
            catch
            {
                // Any write or getter failure ends here, so the caller receives no exception.
                MessageBox.Show("Config File Save Error");
            }
        }

        /* 
         * loads the desired register bits from a configuration file
         */
        public void LoadValues(string file_name, Device device)
        {
            // Parses the layout written by SaveValues. Settings applied before a failing line are
            // kept, because the device is updated line by line.
            try
            {
                string[] txtarr;
                string[] arr;
                ushort txtAdr = 0;

                using (StreamReader sr = File.OpenText(file_name))
                {
                string aLine;

                bool send;

                while ((aLine = sr.ReadLine()) != null)
                {
                    if (aLine == "")
                        continue;
                    if (aLine.StartsWith("//"))
                        continue;
                    // Lines starting with "#" are treated as comments, as well as "//".
                    if (aLine.StartsWith("#"))
                        continue;
                    if (aLine.StartsWith("["))
                    {
                        // Trim strips the brackets at both ends, leaving "Name,True". The name
                        // must match a group name exactly, including case; unknown groups are
                        // ignored.
                        aLine = aLine.Trim(new char[2] { '[', ']' });
                        txtarr = aLine.Split(new char[] { ',' });
                        for (int k = 0; k < device.reg_group_count; k++)
                        {
                            if (txtarr[0] == device.reg_group[k].Name)
                            {
                                device.reg_group[k].SendEnable = Convert.ToBoolean(txtarr[1]);
                                break;
                            }
                        }
                    }
                    else
                    {

                        // Any line containing ':' is a setting; register rows use only commas.
                        if (aLine.ToUpper().Contains(":"))
                        {
                            // arr[1] is the text between the first and second colon, so a value
                            // that itself contains a colon is cut short.
                            arr = aLine.Split(new char[] { ':' });
                            // The first key that contains the tested text wins, so order matters;
                            // for example, FULL_PDN must be tested before PDN because "FULL_PDN"
                            // contains "PDN". A value that fails to convert, such as an Int16
                            // above 32767, throws and stops the whole load through the catch.
                            if (arr[0].ToUpper().Contains("CS_PIN"))
                                device.cs_pin = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("CLK_PIN"))
                                device.clk_pin = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("DATA_PIN"))
                                device.data_pin = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("MODIN_PIN"))
                                device.modIn_pin = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("VISMUX_PIN"))
                                device.visMux_pin = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("LD_PIN"))
                                device.ld_pin = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("RD_ADR"))
                                device.visMuxAddr = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("FRQ_XO"))
                                device.FRQ_XO = Convert.ToDouble(arr[1]);
                            else if (arr[0].ToUpper().Contains("DIV_R"))
                                device.DIV_R = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("N_FRAC"))
                                device.N_FRAC = Convert.ToDouble(arr[1]);
                            else if (arr[0].ToUpper().Contains("DIV_N"))
                                device.DIV_N = Convert.ToInt32(arr[1]);
                            else if (arr[0].ToUpper().Contains("FRQ_VCO"))
                                device.FRQ_VCO = Convert.ToDouble(arr[1]);
                            else if (arr[0].ToUpper().Contains("FRQ_REF"))
                                device.FRQ_REF = Convert.ToDouble(arr[1]);
                            else if (arr[0].ToUpper().Contains("F_STEP"))
                                device.F_STEP = Convert.ToDouble(arr[1]);
                            else if (arr[0].ToUpper().Contains("FVCO_INC"))
                                device.FVCO_INC = Convert.ToDouble(arr[1]);
                            else if (arr[0].ToUpper().Contains("PD_GAIN"))
                                device.pd_gain = Convert.ToInt16(arr[1]);
                            else if (arr[0].ToUpper().Contains("SYNTH_MODE"))
                            {
                                // "INT" is tested first; neither FRAC name contains it. An
                                // unrecognised value leaves synthMode unchanged.
                                if (arr[1].ToUpper().Contains("INT"))
                                    device.synthMode = VCO_MODE.INT;
                                else if (arr[1].ToUpper().Contains("FRAC_10"))
                                    device.synthMode = VCO_MODE.FRAC_10;
                                else if (arr[1].ToUpper().Contains("FRAC_18"))
                                    device.synthMode = VCO_MODE.FRAC_18;
                            }
                            else if (arr[0].ToUpper().Contains("FULL_PDN"))
                            {
                                // Any value that contains "TRUE" in any case sets the flag; every
                                // other value clears it.
                                if (arr[1].ToUpper().Contains("TRUE"))
                                    device.fullPdn = true;
                                else
                                    device.fullPdn = false;
                            }
                            else if (arr[0].ToUpper().Contains("PDN"))
                            {
                                if (arr[1].ToUpper().Contains("TRUE"))
                                    device.sxPDn = true;
                                else
                                    device.sxPDn = false;
                            }
                            else if (arr[0].ToUpper().Contains("FREQST_ENABLE"))
                            {
                                if (arr[1].ToUpper().Contains("TRUE"))
                                    device.freqSt_enable = true;
                                else
                                    device.freqSt_enable = false;
                            }
                            else if (arr[0].ToUpper().Contains("LD_ENABLE"))
                            {
                                if (arr[1].ToUpper().Contains("TRUE"))
                                    device.ld_enable = true;
                                else
                                    device.ld_enable = false;
                            }
                            else if (arr[0].ToUpper().Contains("PLL_LDO_0"))
                            {
                                if (arr[1].ToUpper().Contains("TRUE"))
                                    device.pll_LDO_0 = true;
                                else
                                    device.pll_LDO_0 = false;
                            }
                            else if (arr[0].ToUpper().Contains("PLL_LDO_1"))
                            {
                                if (arr[1].ToUpper().Contains("TRUE"))
                                    device.pll_LDO_1 = true;
                                else
                                    device.pll_LDO_1 = false;
                            }
                            else if (arr[0].ToUpper().Contains("REG0XC_11_10_VAL"))
                                device.REG0xC_11_10_val = Convert.ToInt16(arr[1]);
                            else if (arr[0].ToUpper().Contains("REG0XC_9_8_VAL"))
                                device.REG0xC_9_8_val = Convert.ToInt16(arr[1]);
                            else if (arr[0].ToUpper().Contains("REG0XC_7_4_VAL"))
                                device.REG0xC_7_4_val = Convert.ToInt16(arr[1]);
                            else if (arr[0].ToUpper().Contains("REG0XC_3_0_VAL"))
                                device.REG0xC_3_0_val = Convert.ToInt16(arr[1]);
                            else if (arr[0].ToUpper().Contains("REG0XB_54_VAL"))
                                device.REG0xB_54_val = Convert.ToInt16(arr[1]);
                            else if (arr[0].ToUpper().Contains("REG0X9_VAL"))
                                device.REG9_val = Convert.ToInt16(arr[1]);
                        }
                        else
                        {
                            // Register row fields are: hex address, hex value, read-only flag,
                            // send flag, and name.
                            txtarr = aLine.Split(new char[] { ',' });
                            txtAdr = Convert.ToUInt16(txtarr[0], 16);
                            // The row is skipped when the lookup for that address yields null.
                            Register reg = device.reg[txtAdr];
                            if (reg != null) // protection against improper file read
                            {
                                // SendEnable is always taken from the file, but the value and
                                // read-only flag are applied only when it is true; for example,
                                // "A,1F3,False,False" clears SendEnable and leaves Value
                                // unchanged.
                                send = Convert.ToBoolean(txtarr[3]);
                                device.reg[txtAdr].SendEnable = send;
                                if (send)
                                {
                                    device.reg[txtAdr].Value = Convert.ToInt32(txtarr[1], 16);
                                    device.reg[txtAdr].ReadOnly = Convert.ToBoolean(txtarr[2]);
                                }
                            }
                        }
                    }
                }
                sr.Close();
                }

            }
            catch
            {
                // A missing file, a malformed line or a failed conversion all end here, with no
                // exception reaching the caller.
                MessageBox.Show("Config File Load Error");
            }
        }
    }

}
