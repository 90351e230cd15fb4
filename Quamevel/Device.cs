/*
 * Holds the state of one synthesizer board and turns frequency requests into register values sent
 * over a USB serial link. defRegMap builds one group of fifteen registers at addresses 0 through
 * 14 and shares that array with the RegMap lookup, so later reads, writes and calculations all
 * work on the same Register objects and need defRegMap to have run first. Sx_Calc derives divider
 * words from FRQ_XO, DIV_R and FRQ_VCO for the main or aux synthesizer in integer, 10-bit or
 * 18-bit fractional mode. It stores them in the map and writes them out through the RegWrite
 * overloads, which skip read-only registers and pass each transfer to usbIfce together with the
 * ateLog command log. The constructor picks the result-file extension from the installed Office
 * version, creates usbIfce only when the USB driver library is found in the system folder, and
 * opens the command log, which CleanUp closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.Win32;
using FTD2XX_NET;
using Quamevel;
namespace Quamevel
{
    public class Device
    {
        
        public string dll_version = "2.0.8";
        /// <summary>
        /// Set to the current date when the Device is built, so Date reports the day the program is
        /// run rather than a fixed value.
        /// </summary>
        public string dll_date = DateTime.Today.ToString();
        public bool hua_div_active = false;
        public double ovenTemp = 0;
        public double setTemp = 0;
        public string _excelPath = "";
        /// <summary>
        /// Fixed at 1024 slots on construction; nothing in this class fills or reads it.
        /// </summary>
        public string[] strscript = new string[1024];
        
        public const int MAX_INSTRS = 30;
        public USBInterface usbIfce;
        public const string RegKey = @"Software\Microsoft\Windows\CurrentVersion\App Paths";
        /// <summary>
        /// Held here but not read by any method in this class; the serial link goes through usbIfce
        /// instead.
        /// </summary>
        public int pport_address = 888;
        public int sel_dev_index = 0;
        /// <summary>
        /// These six pin numbers are passed in this order (data, clock, chip select, modulation
        /// input, mux, lock detect) to ConfigDevPort by Reset, which the constructor calls, so a
        /// change made before construction finishes takes effect; a later change needs another
        /// Reset.
        /// </summary>
        public int cs_pin = 0;
        public int clk_pin = 2;
        public int data_pin = 1;
        public int modIn_pin = 3;
        public int visMux_pin = 4;
        public int ld_pin = 5;
        public int visMuxAddr = 0;
        public bool clearOutFile = true;
        public bool clearError = true;
        public bool errFileGen = false;
        public bool logFileGen = false;
        public bool errPUP_disable = false;
        public int procStartPage = 1;
        public int procStopPage = 1;
        public active_test_field active_test;
        public string devSno;
        public bool loss_cal_enabled;
        public RegGroup[] reg_group;
        public int reg_group_count;
        /// <summary>
        /// Starts at "2007" and is changed by findOfficeVer only when major version 11 is found, so
        /// any version other than 11 and 12, or none at all, leaves "2007" and the .xlsx extension
        /// in place.
        /// </summary>
        public string exelVer = "2007";
        /// <summary>
        /// Created empty by the constructor; its reg_group is only set by defRegMap, so address
        /// lookups through it need defRegMap to have run.
        /// </summary>
        public RegMap reg;
        public int rev_id, ver_id;
        /// <summary>
        /// Set to true by the constructor and exposed through AutoSend; no method in this class
        /// reads it.
        /// </summary>
        bool auto_send;
        public double curr_temp = -65535;
        public int saveCount = 0;
        public bool show_response;
        public string path;
        public bool cable_cal_active = false;
        public bool step_btn_pressed = false;
        public bool skip_btn_pressed = false;
        public bool stepOptSel = false;
        public bool dispWaitforStep = false;
        public bool noDispStepBtn = false;
        public string dispTestPhase = "";
        // Data to save to Excel
        public bool writeHeaderOk = false;
        public bool writeOk = false;
        public bool graphImageOk = false;
        public bool writeAnaOk = false;
        //Repeat Test
        public int repeatCount = 1;
        public int origRepeatCount = 1;
        // To send CW on RF1 to Analyzer 
        public string calSigGen = ""; // "RF1" or "RF2"
        //configurations
        public bool pwrDnAfterTest = false;
        public string app_path;
        public double[] idata;
        public double[] qdata;
        public int[] gpio_data;
        public int sample_size;
        public bool boe_enable = false;
        public bool script_error = false;
        public string script_err_msg = "";
        public LogFile ateLog;
        public long vendor_ID = 1;
        public int scrError = 0;
        public int vcoSwCap = 70;
        public bool rfCableLoss = false;
        public bool rf2CableLoss = false;
        public bool anaCableLoss = false;
        /// <summary>
        /// These folder paths are all built from the executable's own folder, with a trailing
        /// backslash so that a file name can be appended directly.
        /// </summary>
        public string initResDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Results\";
        public string initCfgDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Config\";
        public string initIntDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\InitFiles\";
        public string specFileDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\spec\";
        public string lossFileDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Loss\";
        public string pnSpecFileName = "pn_spec.csv";
        public string mainSX2_pnSpecFileName = "mainSX2_pn_spec.csv";
        public string auxVco1_pnSpecFileName = "auxVco1_pn_spec.csv";
        public string auxVco2_pnSpecFileName = "auxVco2_pn_spec.csv";
        public bool resFileOptNew = false;

        //Analyzer_data
        public int kDiv;
        public int xDivRegVal;
        public double xDivDouble;
        public int Frac;
        public bool anaLossEnable = false;
        public bool balunLossEnable = false;
        public bool rfTraceLossEnable = false;
        public string analossFile = "Analyzer_Losses.csv";
        public string balunlossFile = "Balun_Losses.csv";
        public string rfTracelossFile = "RFTrace_Losses.csv";
        public string lo_lossFile = "LO_Losses.csv";

        //Synthesizer Data
        public double settle_delay_ms = 500;
        public double main_SX2_settle_delay_ms = 500;
        public double aux_vco1_settle_delay_ms = 500;
        public double aux_vco2_settle_delay_ms = 500;


        public int devId = 0;
        public int spiId = 0;
        public int venId = 0;
        public int frcDivKIndex = 0;
        public bool vsynthMain_shared = false;
        public bool vsynthAux_shared = false;
        public bool vMainAux_shared = false;


        public double mDivDouble;
        public double fDivDouble;
        public double fDivDisplayDouble;
        public double freqStepKhz;
        public int freqStep;
        public double feedbackFreqMHz;
        public int ShftDfcR, dfcRCount, nMul, nShft;
        public int dfcNCount;
        public int pllRCount, pllNCount;
        public int pllNCountMSB, pllNCountLSB;
        public int vcoSel;
        public double loFreq;
        public double DIV_F, FRQ_PFD;
        /// <summary>
        /// REG_0, REG_1, REG_2, REG_5 and REG_7 are scratch outputs of Sx_Calc; only REG_0, REG_1
        /// and REG_2 are copied into the register map, while register 5 is rebuilt from DIV_R and
        /// register 7 is edited in place.
        /// </summary>
        public int DIV_B, REG_0, REG_1, REG_2, REG_5, REG_7, INT_REG_1, INT_REG_2;
        public double FRAC_REG_1, FRAC_REG_2;
        public int DIV_N_INT;
        public double DIV_N_FRAC;
        /// <summary>
        /// Inputs to update_REG3_LD_Param; only the low 2, 2, 4 and 4 bits of them are used, so
        /// larger values are cut down by masking.
        /// </summary>
        public int LD_HYS, LD_DIV, LD_ANA_DLY, LD_TIMER;

        public string anaFileDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\Results\";
        public string default_ana_file = null;
        public string anaFileName = null;
        public string cfgFileLoadName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\ConfigFiles\FracN_Custom.cfg";
        public string cfgFileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\ConfigFiles\Brilatro_Control.cfg";
        public string captionBrilatro_Control = "Brilatro_Control - Wide-band Fractional-N Synthesizer";
        public string capCommon = "Brilatro_Control - Wide-band Fractional-N Synthesizer";
        public string ldErrorFileName = "";
        public string initFileLoadName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\InitFiles\AutoBrilatro_Control.ini";
        public string initFileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\InitFiles\AutoBrilatro_Control.ini";
        public string ateCmdsFile = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"\ateCmds.scp";
        public int anaLockBitStat = 0;
        public int digiLockBitStat = 0;

        public int fracDividendMSB_val = 0;
        public int cfgDiv2_val = 0;
        public int cfgDiv3_val = 0;
        public int pwrRstDelay = 1;
        public int ref_div = 1;
        public int mainRdiv_val = 1;
        public int auxRdiv_val = 1;

        public int potDevSel = 1;
        /* Synthesizer N divider Integer portion value, applies to Osc_Boost mode only */
        public int mainDivN_val = 0;
        public int auxDivN_val = 0;

        public int REG0xC_11_10_val = 0;
        public int REG0xC_9_8_val = 0;
        public int REG0xC_7_4_val = 0;
        public int REG0xC_3_0_val = 0;
        public int REG0xB_val = 0;
        public int REG0xB_54_val = 0;
        public int REG9_val = 0;
        /* Gpio configuration variables */
        public int gpio_word_count = 0;
        /* gpio capture sample size */
        public int sample_count = 0;
        /* Full PDn control */
        public bool fullPdn = false;
        public bool sxPDn = false;
        public bool auxVco1Pdn = true;
        /* PSA calibration sweep frequency start, stop and steps in MHz */
        public double cal_freq_start = 700;
        public double cal_freq_stop = 1000;
        public double cal_freq_step = 100;
        /* PSA calibration sweep amplitude start, stop and steps in dBm */
        public double cal_amp_start = -10;
        public double cal_amp_stop = 14;
        public double cal_amp_step = 1;
        /* Frequency divider selection counter */
        public bool ndiv_meas_counter = false;
        /* Fractional divider selection counter */
        public bool fracDiv_meas_counter = false;
        /* Analog lock detect trigger */
        public bool anaLd_meas_counter = false;
        /* Digital lock detect trigger */
        public bool digLd_meas_counter = false;
        /* VCO SEL selection counter */
        public bool vco_sel_counter = false;
        /* VTUNE VCO SEL selection counter */
        public bool vtune_vco_sel_counter = false;
        /* VTUNE calibration VCO SEL selection counter */
        public bool vtune_caps_sel_counter = false;
        public bool supp2Vtune_shared = false;
        public int vco_num = 1;
        public int fracSel = 0;
        public bool repeat_prog_enable = false;
        public int pd_gain = 0;
        public int pd_gain_buf = 0;
        public bool INT_mode_sel = false;
        public bool usb_dongle_installed = false;
        public bool wr_delay = false;
        /// <summary>
        /// Each array has sixteen slots, all left at the default of lut_k_type, and none are filled
        /// in this class.
        /// </summary>
        public lut_k_type[] lut_th_k = new lut_k_type[16];
        public lut_k_type[] lut_th_vco = new lut_k_type[16];
        /** \struct TEST_CASE_DEFS
            \brief structure to hold the register page number and default value. **/
        public struct TEST_CASE_DEFS
        {
            public string regName;
            public int regAddr;
            public int regDefVal;
        };
        /* Reference Divider Normalized Fractional frequency Index */
        public int fNrm = 1;
        public int nDiv = 1;
        public int nDivRegVal = 1;
        public int rDivRegVal = 1;
        public bool cfg_file_open = false;
        /// <summary>
        /// Eight entries; the 255 values in the last three slots are held as they stand and are not
        /// interpreted here.
        /// </summary>
        public int[] frcDivK = new int[] { 1, 2, 3, 4, 8, 255, 255, 255 };
        public int mDivRegVal = 1;
        public long fDivRegVal = 1;
        public double vcoFreqMHz = 900;
        public bool mNonInt = false;
        public bool m1NonInt = false;
        public bool m2NonInt = false;
        public string lossFileName = "";
        public string ana_cal_file = null;

        /// <summary>
        /// With the defaults FRQ_XO 40 and DIV_R 2, Sx_Calc gets a reference of 40 / 2 = 20, which
        /// matches the FRQ_REF default.
        /// </summary>
        public double FRQ_XO = 40.0, LVL_XTAL = 0.0;
        public int DIV_R = 2;              /* Phase Detector reference divider value */
        public double N_FRAC = 0.0; /* Divider specific variable dec. or frac */
        public int DIV_N = 0;
        /// <summary>
        /// 2 to the power 18, that is 262144, held as a double.
        /// </summary>
        public double DIVIDER = Math.Pow(2, 18);
        public int NREG = 0;
        public int DIVIDEND = 0;        /* Divider specific variables end at DIVIDEND decimal */
        public int DIVIDEND_LSB = 0;
        public int DIVIDEND_MSB = 0;

        /* Oscillator parameters */
        public double FRQ_VCO = 900.0;        /* carrier frequency - changes to */
        public double FRQ_REF = 20.0;			/* reference frequency 			 */
        public double FRQ_REF_LVL = 0.0;		/* reference frequency	power level	 */
        public double F_STEP = 1.0;			/* frequency increment/step size */
        public double FVCO_INC = 1.0;
        public int MOD_OFFSET = 0;			/* modulus offset (0, Hex 1000, Hex 2000) */
        /// <summary>
        /// Sx_Calc overwrites this with 0, 10 or 18 to match synthMode, so the starting value only
        /// matters until the first calculation.
        /// </summary>
        public double SEL_FRAC = 10; 			/* fractional selection, 8 or 10 */

        /* Register structures */

        public int DIV_F_ROUND = 0;
        /// <summary>
        /// Selects the branch taken by Sx_Calc and switch_mode; the aux path handles INT and
        /// FRAC_10 only, and in switch_mode any non-INT aux mode is treated as FRAC_10.
        /// </summary>
        public VCO_MODE synthMode = VCO_MODE.INT;
        public double FRACTIONAL = 0.0;	/* fractional part of DIV_N */
        public double FRAC_DIVIDEND = 0.0;   /* divider specific variables starts */
        public int INT_DIVIDEND = 0;
        public bool rdLDen = false;
        /// <summary>
        /// Shared scratch word for read-modify-write of register 7 in Sx_Calc; set_RDIV_REG,
        /// set_MUX_OUT, set_Main_DIV_R, set_PD_Gain, update_REG3_LD_Param and switch_mode declare a
        /// local int val that hides it.
        /// </summary>
        public int val = 0;
        public bool freqSt_enable = false;
        public bool ld_enable = false;
        public bool pll_LDO_0 = false;
        public bool pll_LDO_1 = false;
        /// <summary>
        /// Chooses whether Sx_Calc and Update_device_reg program the main divider registers 0 to 2
        /// or the aux divider registers 3 and 4.
        /// </summary>
        public SX_MODE sxMode = SX_MODE.MAIN;
        public Device()
        {
            app_path = "";
            rev_id = 0;
            ver_id = 0;
            auto_send = true;


            // Must run before the extension choice below, because it is the only place that can
            // change exelVer from its starting value.
            findOfficeVer();
            if (exelVer == "2007")
            {
                anaFileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Results\\result_ana.xlsx";
                default_ana_file = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Results\\result_ana.xlsx";
            }
            else // mean 2000 & xp
            {
                anaFileName = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Results\\result_ana.xls";
                default_ana_file = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Results\\result_ana.xls";
            }

            reg = new RegMap();
            // Environment.SpecialFolder.System is the Windows system folder; only the presence of
            // the driver DLL there is checked, not whether a dongle is plugged in.
            string strPathName = Environment.GetFolderPath(Environment.SpecialFolder.System);

            usb_dongle_installed = File.Exists(strPathName + Path.DirectorySeparatorChar + "FTD2XX.DLL");

            // When the DLL is missing, usbIfce stays null and usb_dongle_installed false, so every
            // later read and write in this class quietly does nothing to hardware and still
            // reports success.
            if (usb_dongle_installed == true)
            {
                usbIfce = new USBInterface();
                // Reset runs before ateLog is created; this works because Reset passes no log to
                // the USB interface.
                Reset();
            }
            else
            {
                MessageBox.Show("USB Dongle Not installed\nClose Control Software\nconnect USB Dongle to USB port and wait till for USB driver installation\nRe-Run Control Software");
            }
            ateLog = new LogFile();
            // The log is opened last and stays open for the life of the object; CleanUp is the
            // only place it is closed.
            ateLog.OpenFile(ateCmdsFile);
        }

        /*
        * This function to initialize the register map object
        * This function to be called from the derived synth class
        * @para: none
        * @return: none
        */
        public void Device_Init()
        {
            // The path is built into a local and not used further, so calling this method changes
            // no state.
            string initFilePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Config\\default.sky";
        }

        /**
         *  Function to initialize device defined registers
         **/
        public void defRegMap()
        {
            /* Create device register files here */
            reg_group = new RegGroup[2];
            reg_group_count = 0;
            // Index i in this group holds the register at address i, so code such as Sx_Calc can
            // reach address 5 as reg_group[0][5]; adding or reordering entries here would break
            // those fixed indices.
            reg_group[reg_group_count] = new RegGroup(15, "Brilatro REGISTERS");
            reg_group[reg_group_count][0] = new Register(0, "REG_0_MAIN_NDIV", 0x2c);
            reg_group[reg_group_count][1] = new Register(1, "REG_1_MAIN_FDIV_MSB", 0x00);
            reg_group[reg_group_count][2] = new Register(2, "REG_2_MAIN_FDIV_LSB", 0x00);
            reg_group[reg_group_count][3] = new Register(3, "REG_3_AUX_NDIV", 0x2c);
            reg_group[reg_group_count][4] = new Register(4, "REG_4_AUX_FDIV_MSB", 0x00);
            reg_group[reg_group_count][5] = new Register(5, "REF_DIV_REG", 0x00);
            reg_group[reg_group_count][6] = new Register(6, "REG_6_PHASE_DET", 0x1f);
            reg_group[reg_group_count][7] = new Register(7, "REG_7_PD_MUX_OUT", 0x6c);
            reg_group[reg_group_count][8] = new Register(8, "REG_8_MOD_CONT", 0x00);
            reg_group[reg_group_count][9] = new Register(9, "REG_9_MOD_DATA", 0x00);
            reg_group[reg_group_count][10] = new Register(10, "REG_0xA_PFD_CP", 0x628);
            reg_group[reg_group_count][11] = new Register(11, "REG_0xB_MISC", 0xA00);
            reg_group[reg_group_count][12] = new Register(12, "REG_0xC_LOCK_DET_1", 0xCF9);
            reg_group[reg_group_count][13] = new Register(13, "REG_0xD_LOCK_DET_2", 0x20);
            reg_group[reg_group_count][14] = new Register(14, "REG_0xE_DELTA_SIGMA", 0xA0);
            reg_group_count++;
            // Shares the same array, not a copy, so a value changed through reg_group is seen by
            // lookups through reg, and the reverse.
            reg.reg_group = reg_group;
        }

        /**
         * Get a path for a specified Office component.
         * @param _component - Office component for which to get the executable path.
         * @return Full executable path to the specified component.
         */
        private string GetComponentPath(OfficeComponent _component)
        {
            string returnPath = string.Empty;
            string component = string.Empty;

            // Any other enum value leaves component empty, and the lookup below then queries the
            // App Paths key itself instead of an executable entry.
            switch (_component)
            {
                case OfficeComponent.Word:
                    component = "winword.exe";
                    break;
                case OfficeComponent.Excel:
                     component = "excel.exe";
                    break;
                case OfficeComponent.PowerPoint:
                    component = "powerpnt.exe";
                    break;
                case OfficeComponent.Outlook:
                    component = "outlook.exe";
                    break;
            }

            // Looks in the current user's App Paths first; the default (unnamed) value of the
            // executable's key holds its full path. Any exception is swallowed and leaves
            // returnPath empty.
            RegistryKey key = Registry.CurrentUser;
            try
            {
                key = key.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\" + component, false);
                if (key != null)
                {
                    returnPath = key.GetValue(string.Empty).ToString();
                }
            }
            catch {}
            if (key != null) key.Close();
          
            // if still not able to get the location, try at the local machine
            key = Registry.LocalMachine;
            if (string.IsNullOrEmpty(returnPath))
            {
                try
                {
                    key = key.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\" + component, false);

                    if (key != null)
                    {
                        returnPath = key.GetValue(string.Empty).ToString();
                    }
                }
                catch {}
            }
            // clean up to release file handles
            if (key != null) key.Close();
            // An empty string means neither hive had an entry or both lookups failed.
            return returnPath;
        }

        /**
         * Get Office version.
         * @param _path - path to office executable to get the version for.
         * @return - Office version.
         */
        private int GetMajorVersion(string _path)
        {
            // 0 is returned when the file does not exist or its version block cannot be read, and
            // callers treat 0 as no match.
            int returnValue = 0;

            if (File.Exists(_path))
            {
                try
                {
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(_path);
                    returnValue = fvi.FileMajorPart;
                }
                catch { }
            }
            return returnValue;
        }

        /**
         * find Office version
         * @returns null
         */
        public void findOfficeVer()
        {
            _excelPath = GetComponentPath(OfficeComponent.Excel);
            // Major version 12 maps to "2007" and 11 to "2003"; the version is read twice when the
            // first test fails, once per comparison.
            if (GetMajorVersion(_excelPath) == 12)
                exelVer = "2007";
            else if (GetMajorVersion(_excelPath) == 11)
                exelVer = "2003";
        }

        /* Function to close the command log file */
        public void CleanUp()
        {
            // Must be the last call on this object that logs, since every register write and
            // Sx_Calc writes to ateLog.
            ateLog.CloseFile();
        }

        /* Function to copy the USB driver library into the system folders */
        public void SimpleFileCopy()
        {
            // The source is the ftd2xx.dll beside the executable, copied into both the 32-bit and
            // 64-bit system folders. File.Copy does not overwrite, so an existing target raises an
            // exception, which is only shown in a message box.
            string sourceFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\ftd2xx.dll";
            string wowFile = @"C:\Windows\SysWOW64\ftd2xx.dll";
            string sysFile = @"C:\Windows\System32\ftd2xx.dll";
            try
            {
                File.Copy(sourceFile, wowFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // Runs whether or not the first copy failed, because each copy has its own try block.
            try
            {
                File.Copy(sourceFile, sysFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Reports how many groups defRegMap filled, which is 1 after it runs and 0 before.
        /// </summary>
        public int ReggrpCount
        {
            get
            {
                return reg_group_count;
            }
        }
        public bool AutoSend { set { auto_send = value; } get { return auto_send; } }
        /*****************************************************************/
        /* Function to return the dynamic library name */
        public string Name
        {
            get { return "Brilatro_Control"; }
        }
        /*****************************************************************/
        /* Function to return the dynamic library version */
        public string Version
        {
            get { return dll_version; }
        }
        /******************************************************************************/
        /* Function to return the dynamic library release date */
        public string Date
        {
            get { return dll_date; }
        }

        /******************************************************************************/
        /* Function to shut down the dynamic library */
        public void PowerDown()
        {
        }

        /******************************************************************************/
        /* Function to Reset the USB Dev */
        public void Reset()
        {
            // Without a USB interface the pins are not configured and nothing else happens, which
            // is the case whenever the driver DLL was not found at construction.
            if (usbIfce != null)
            {
                usbIfce.ConfigDevPort(data_pin, clk_pin, cs_pin, modIn_pin, visMux_pin, ld_pin);
            }
        }

        /// <summary>
        /// Sends one address/value pair through the script variant of the USB write and reports
        /// true whether or not a dongle is present; it does not check or change the register map.
        /// </summary>
        public bool script_RegWrite(int addr, int val)
        {
        if (usb_dongle_installed && usbIfce != null)
        usbIfce.API_script_WriteusbPortWord(ref ateLog, addr, val);
        return true;
        }

    

        /**
         * A function to write addresses and values to registers.
         * The list of addresses and values must be the same size.
         * @param address - list of addresses
         * @param data - list of values
         * @return true if the write was successful, otherwise false
         */

        public bool RegWrite(List<int> addr, List<int> val)
        {
            bool status = true;

            // An empty list sends nothing and still returns true; val must hold at least
            // addr.Count items or the List indexer throws ArgumentOutOfRangeException.
            if (addr.Count > 0)
            {
                // The lists are copied into arrays because the USB call takes the count plus the
                // address and value arrays by ref, all sent as one transfer.
                int[] addrAry = new int[addr.Count];
                int[] valAry = new int[addr.Count];

                for (int j = 0; j < addr.Count; j++)
                {
                    addrAry[j] = addr[j];
                    valAry[j] = val[j];
                }
                if (usb_dongle_installed && usbIfce != null)
                    usbIfce.API_WriteusbPortWord(ref ateLog, addr.Count, ref addrAry, ref valAry);
            }
            // status is never changed, so a call always reports true, with or without hardware.
            return status;

        }

        /**
         * Function to write a register via the USB interface and
         * also record the write event
         * 
         * @param r - instance of Register class
         * @return bool - if writeUsbPortWord successful
         */
        public bool RegWrite(Register r)
        {
            bool status = false;

            List<int> addr = new List<int>();
            List<int> val = new List<int>();

            // Read-only registers are not sent and the method returns false, which tells callers
            // apart a skipped register from a sent one.
            if (r.ReadOnly == false)
            {
                addr.Add(r.Address);
                val.Add(r.Value);
                status = RegWrite(addr, val);
            }

            return status;
        }
        /// <summary>
        /// Same as RegWrite(Register) but without the ReadOnly test, so it also sends registers
        /// marked read-only.
        /// </summary>
        public bool RegWrite_manual(Register r)
        {
            bool status = false;

            List<int> addr = new List<int>();
            List<int> val = new List<int>();
                addr.Add(r.Address);
                val.Add(r.Value);
                status = RegWrite(addr, val);

            return status;
        }

        /**
         * Function to write a register with a supplied value.
         * The register will retain its supplied value.
         * @param r - instance of a Register class
         * @param value - register value
         * @return true if the write operation was successful, otherwise false
         */
        public bool RegWrite(Register r, int value)
        {
            // The value is stored in the register before the read-only check inside
            // RegWrite(Register), so a read-only register keeps the new value in the map even
            // though nothing is sent and false is returned.
            if (r != null)
            {
                r.Value = value;
                return RegWrite(r);
            }
            else
                return false;

        }

        /**
         * Function to write a register based on the supplied 
         * register group and register indicies.  These indicies
         * are the same as in the GUI.  The indexing starts at
         * zero (0).
         * 
         * @param regGroupIndex - index into the register group array
         * @param regIndex - index into the register array.
         * @return true if the write operation was successful, otherwise false.
         */

        public bool RegWrite(int reggrp_index, int reg_index)
        {
            // The indices are used without bounds checks, so an index outside the group or a
            // missing group throws instead of returning false.
            if (reg_group[reggrp_index][reg_index].ReadOnly == false)
                return RegWrite(reg_group[reggrp_index][reg_index]);
            else
                return false;
        }

        public bool RegWrite_manual(int reggrp_index, int reg_index)
        {
            return RegWrite_manual(reg_group[reggrp_index][reg_index]);
        }
        /**
         * Function to write a register based on the supplied 
         * register group index.  This function will write
         * the registers to the hardware in a single transaction.
         * @param reggrp_index - register group index
         * @return true if the register group write operation was successful, otherwise false.
         */
        public bool RegGroupWrite(int reggrp_index)
        {
            // Collects every writable register of the group, in index order, and sends them all in
            // one USB transfer; read-only ones are left out of both lists.
            bool status = false;

            RegGroup rg = reg_group[reggrp_index];
            Register r;

            List<int> addr = new List<int>();
            List<int> val = new List<int>();

            for (int i = 0; i < rg.Count; i++)
            {
                if (rg[i].ReadOnly == false)
                {
                    r = rg[i];
                    addr.Add(r.Address);
                    val.Add(r.Value);
                }
            }

            // Returns true even when every register was read-only and the lists are empty.
            status = RegWrite(addr, val);

            return status;
        }

        /**
         * Function to Read a register via the USB interface and
         * also record the Read event
         * 
         * @param r - instance of Register class
         * @return bool - always true
         **/

        public bool RegRead(Register r)
        {
            // The register keeps its old value when no USB interface exists, yet true is still
            // returned.
            if (usbIfce != null)
                r.Value = usbIfce.ReadFromDev(ref ateLog, r.Address);
            return true;
        }

        /**
         * Function to Read a register based on the supplied 
         * register group and register indicies.  These indicies
         * are the same as in the GUI.  The indexing starts at
         * zero (0).
         * 
         * @param regGroupIndex - index into the register group array
         * @param regIndex - index into the register array.
         * @return always true.
         */

        public bool RegRead(int reggrp_index, int reg_index)
        {
            // Looks up the register by group and index, then replaces its value with the one read
            // back from the device at its address.
            if (usbIfce != null)
                reg_group[reggrp_index][reg_index].Value = usbIfce.ReadFromDev(ref ateLog, reg_group[reggrp_index][reg_index].Address);
            return true;
        }

        /**
         * Function to Read a register based on the supplied 
         * register group index.  This function will Read
         * each register of the group from the hardware.
         * @param reggrp_index - register group index
         * @return always true.
         */
        public bool RegGroupRead(int reggrp_index)
        {
            bool status = true;

            RegGroup rg = reg_group[reggrp_index];
            // Each register is read by a separate USB transaction in index order, read-only ones
            // included, unlike RegGroupWrite which sends one batch of writable registers.
            for (int i = 0; i < rg.Count; i++)
            {

                if (usbIfce != null)
                    reg_group[reggrp_index][i].Value = usbIfce.ReadFromDev(ref ateLog, reg_group[reggrp_index][i].Address);

            }

            return status;
        }

        /*****************************************************************/
        /* Utility Fuctions */
        public int ParseBitInt(int val, int sbit, int length)
        {
            // length must be below 32, because C# masks an int shift count to 5 bits and 1 << 32
            // would give 1 and a mask of 0. Example: val 0x634, sbit 4, length 4 gives mask 0xF
            // and (0x634 & 0xF0) >> 4 = 3.
            int mask = (1 << length) - 1;

            return ((val & (mask << sbit)) >> sbit);
        }

        public int TwosComplement(int val, int signbit)
        {
            // mask is 2 to the power (signbit + 1), the amount to subtract when the sign bit is
            // set. Example: signbit 11, val 0xFFF has bit 11 set, so the result is 0xFFF - 0x1000
            // = -1; val 0x7FF is returned as 2047.
            int mask = (1 << (signbit + 1));

            if ((val & (1 << signbit)) == 0)
                return val;

            return val - mask;
        }

        public void set_RDIV_REG()
        {
            int val;
        val = reg_group[0][5].Value;
            // 0xfe0 keeps bits 11 to 5, where the aux R divider field sits, and clears bits 4 to 0
            // for the main R divider. Example: DIV_R 2 puts 1 in the low five bits; DIV_R 33 would
            // wrap to 0 through the & 0x1f.
            val &= 0xfe0;
            val += ((DIV_R - 1) & 0x1f);
        reg_group[0][5].Value = val;
        }

        public void Sx_Calc()
        {
            // Logs a header and the target frequency with four decimals to the command log before
            // anything is computed.
            ateLog.WriteLine(";Sx_Calc Output");
            ateLog.WriteLine("Prog. Freq : " + FRQ_VCO.ToString("F4"));
            // The reference and a first integer N are computed for both synthesizers; the aux INT
            // branch uses this DIV_N as it stands. Example: FRQ_XO 40, DIV_R 2 and FRQ_VCO 900
            // give FRQ_REF 20 and DIV_N 45.
            FRQ_REF = FRQ_XO / DIV_R;
            DIV_N = (int)(FRQ_VCO / FRQ_REF);

            if (sxMode == SX_MODE.MAIN)
            {
                if (synthMode == VCO_MODE.INT)
                {
                    SEL_FRAC = 0;
                    FRQ_PFD = FRQ_XO / DIV_R;
                    DIV_N = (int)(FRQ_VCO / FRQ_PFD);

                    // The N word is stored as N minus 32, so N 45 gives REG_0 13; an N below 32
                    // gives a negative value.
                    REG_0 = DIV_N - 32;
                    REG_1 = 0;
                    REG_2 = 0;
                    REG_5 = DIV_R - 1;
                    REG_7 = 0;
                    val = reg_group[0][7].Value;
                    // 0xff3 clears bits 3 and 2 of register 7; adding 0xc sets both, which is the
                    // same setting switch_mode uses for INT on the main synthesizer.
                    val &= 0xff3;
                    val += 0xc;
                    reg_group[0][7].Value = val;
                }
                else if (synthMode == VCO_MODE.FRAC_10)
                {
                    SEL_FRAC = 10;
                    FRQ_PFD = FRQ_XO / DIV_R;
                    DIV_N_INT = (int)(FRQ_VCO / FRQ_PFD);
                    DIV_N_FRAC = FRQ_VCO / FRQ_PFD;
                    FRACTIONAL = DIV_N_FRAC - DIV_N_INT;
                    // DIV_N is the floor of N, and DIV_F its fractional part in the range 0 up to
                    // but not including 1, so DIV_F_ROUND below is 0 when the fraction is under
                    // 0.5 and 1 otherwise.
                    DIV_N = (int)Math.Round(Math.Floor(DIV_N_FRAC), 0);
                    DIV_F = Math.Abs(FRQ_VCO / FRQ_PFD - DIV_N);
                    if (FRACTIONAL >= 0.5)
                        DIV_F_ROUND = (int)Math.Round((Math.Ceiling(DIV_F)), 0);
                    else
                        DIV_F_ROUND = (int)Math.Round(Math.Floor(DIV_F), 0);
                    DIV_B = 0;

                    // Example at FRQ_VCO 905 with a 20 reference: N is 45.25, DIV_F 0.25,
                    // DIV_F_ROUND 0, so REG_0 = 13 and REG_1 = 0.25 * 1024 = 256. At 915, N is
                    // 45.75, DIV_F_ROUND 1, REG_0 = 14 and REG_1 = 768.
                    REG_0 = DIV_N - 32 + DIV_F_ROUND;
                    REG_1 = (int)(DIV_F * Math.Pow(2, SEL_FRAC) / Math.Pow(2, DIV_B));
                    // With DIV_B 0 the divisor is 1, so REG_2 is always 0 in this mode and the
                    // whole 10-bit fraction lands in REG_1.
                    REG_2 = (int)((DIV_F * Math.Pow(2, SEL_FRAC)) % Math.Pow(2, DIV_B));
                    REG_5 = DIV_R - 1;
                    REG_7 = 0;
                    val = reg_group[0][7].Value;
                    val &= 0xff3;
                    val += 0x8;
                    reg_group[0][7].Value = val;
                }
                else if (synthMode == VCO_MODE.FRAC_18)
                {
                    SEL_FRAC = 18;
                    FRQ_PFD = FRQ_XO / DIV_R;
                    DIV_N_INT = (int)(FRQ_VCO / FRQ_PFD);
                    DIV_N_FRAC = FRQ_VCO / FRQ_PFD;
                    FRACTIONAL = DIV_N_FRAC - DIV_N_INT;
                    DIV_N = (int)Math.Round(Math.Floor(DIV_N_FRAC), 0);
                    DIV_F = Math.Abs(FRQ_VCO / FRQ_PFD - DIV_N);
                    if (FRACTIONAL >= 0.5)
                        DIV_F_ROUND = (int)Math.Round((Math.Ceiling(DIV_F)), 0);
                    else
                        DIV_F_ROUND = (int)Math.Round(Math.Floor(DIV_F), 0);
                    // With DIV_B 8 the 18-bit fraction is split into an upper 10-bit part in REG_1
                    // and a lower 8-bit part in REG_2. Example: DIV_F 0.25 gives 0.25 * 262144 =
                    // 65536, so REG_1 = 256 and REG_2 = 0.
                    DIV_B = 8;

                    REG_0 = DIV_N - 32 + DIV_F_ROUND;
                    REG_1 = (int)(DIV_F * Math.Pow(2, SEL_FRAC) / Math.Pow(2, DIV_B));
                    REG_2 = (int)((DIV_F * Math.Pow(2, SEL_FRAC)) % Math.Pow(2, DIV_B));
                    REG_5 = (DIV_R - 1);
                    REG_7 = 0;
                    val = reg_group[0][7].Value;
                    // Only clears bits 3 and 2 of register 7, the FRAC_18 setting.
                    val &= 0xff3;
                    reg_group[0][7].Value = val;
                }
            // The computed words go into the map first, and set_RDIV_REG refreshes the main R
            // field of register 5 from DIV_R, so the writes below send current values.
            reg_group[0][0].Value = REG_0;
            reg_group[0][1].Value = REG_1;
            reg_group[0][2].Value = REG_2;
                set_RDIV_REG();

                // Fixed write order for the main synthesizer: lock detect and delta-sigma (12 to
                // 14), reference divider 5, registers 6, 7, 10 and 11, then the N word 0, the
                // fraction LSB 2 and the MSB 1 last. Registers 8 and 9 are not sent here.
                RegWrite(reg_group[0][12]);
                RegWrite(reg_group[0][13]);
                RegWrite(reg_group[0][14]);
                RegWrite(reg_group[0][5]);
                RegWrite(reg_group[0][6]);
                RegWrite(reg_group[0][7]);
                RegWrite(reg_group[0][10]);
                RegWrite(reg_group[0][11]);
                RegWrite(reg_group[0][0]);
                RegWrite(reg_group[0][2]);
                RegWrite(reg_group[0][1]);
            }
            else
            {
            if (synthMode == VCO_MODE.INT)
            {

                // Bit 4 of register 14 chooses whether the aux N word is stored as N minus 32 (bit
                // clear) or as N itself (bit set); Math.Abs turns an N below 32 into a positive
                // distance.
                if ((Convert.ToInt16(reg_group[0][14].Value) & 0x10) == 0)
                    reg_group[0][3].Value = Math.Abs(DIV_N - 32);
                else
                    reg_group[0][3].Value = Math.Abs(DIV_N);
                reg_group[0][4].Value = 0;
                val = reg_group[0][5].Value;
                // 0xc1f clears bits 9 to 5, the aux R divider field, and keeps bits 4 to 0 and
                // bits 11 and 10. Example: DIV_R 2 adds 1 << 5 = 0x20.
                val &= 0xc1f;
                val += ((DIV_R - 1) << 5);
                reg_group[0][5].Value = val;
                val = reg_group[0][7].Value;
                    // 0xfdf clears bit 5 of register 7, and adding 0x20 sets it, which matches
                    // switch_mode for aux INT.
                    val &= 0xfdf;
                val += 0x20;
                reg_group[0][7].Value = val;
                    // Unlike the other branches, the whole group of writable registers is sent in
                    // one transfer, and sent a second time when repeat_prog_enable is set.
                    RegGroupWrite(0);
                if (repeat_prog_enable)
                {
                    RegGroupWrite(0);
                }
            }
            else if (synthMode == VCO_MODE.FRAC_10)
            {
                    // The same 10-bit fraction math as the main FRAC_10 branch, but the results go
                    // to aux registers 3 and 4; REG_2 is computed but not stored, since the aux
                    // path has no LSB register.
                    SEL_FRAC = 10;
                    FRQ_PFD = FRQ_XO / DIV_R;
                    DIV_N_INT = (int)(FRQ_VCO / FRQ_PFD);
                    DIV_N_FRAC = FRQ_VCO / FRQ_PFD;
                    FRACTIONAL = DIV_N_FRAC - DIV_N_INT;
                    DIV_N = (int)Math.Round(Math.Floor(DIV_N_FRAC), 0);
                    DIV_F = Math.Abs(FRQ_VCO / FRQ_PFD - DIV_N);
                    if (FRACTIONAL >= 0.5)
                        DIV_F_ROUND = (int)Math.Round((Math.Ceiling(DIV_F)), 0);
                    else
                        DIV_F_ROUND = (int)Math.Round(Math.Floor(DIV_F), 0);
                    DIV_B = 0;

                    REG_0 = DIV_N - 32 + DIV_F_ROUND;
                    REG_1 = (int)(DIV_F * Math.Pow(2, SEL_FRAC) / Math.Pow(2, DIV_B));
                    REG_2 = (int)((DIV_F * Math.Pow(2, SEL_FRAC)) % Math.Pow(2, DIV_B));
                    reg_group[0][3].Value = REG_0;
                    reg_group[0][4].Value = REG_1;
                    int regVal = reg_group[0][5].Value;
                    regVal &= 0xc1f;
                    regVal += ((DIV_R - 1) << 5);
                    reg_group[0][5].Value = regVal;
                    regVal = reg_group[0][7].Value;
                    // Clears bit 5 of register 7, the aux fractional setting.
                    regVal &= 0xfdf;
                    reg_group[0][7].Value = regVal;
                    // The same order as the main path, with the aux N word 3 and fraction 4 sent
                    // last.
                    RegWrite(reg_group[0][12]);
                    RegWrite(reg_group[0][13]);
                    RegWrite(reg_group[0][14]);
                    RegWrite(reg_group[0][5]);
                    RegWrite(reg_group[0][6]);
                    RegWrite(reg_group[0][7]);
                    RegWrite(reg_group[0][10]);
                    RegWrite(reg_group[0][11]);
                    RegWrite(reg_group[0][3]);
                    RegWrite(reg_group[0][4]);
                }
            }


        }
        
    
        public void Update_device_reg()
        {
            // Does nothing without the driver DLL; with it, each register write is preceded by a
            // comment line in the command log naming the register.
            if (usb_dongle_installed)
            {
                ateLog.WriteLine(";Update Div Registers:");
                // Only the divider registers of the selected synthesizer are sent, then registers
                // 5 to 14 in address order; RegWrite silently skips any marked read-only.
                if (sxMode == SX_MODE.MAIN)
                {
                    ateLog.WriteLine(";Update REG_0_MAIN_NDIV Register:");
                    RegWrite(reg_group[0][0]);
                    ateLog.WriteLine(";Update REG_1_MAIN_FDIV_MSB Register:");
                    RegWrite(reg_group[0][1]);
                    ateLog.WriteLine(";Update REG_2_MAIN_FDIV_LSB Register:");
                    RegWrite(reg_group[0][2]);
                }
                else
                {
                    ateLog.WriteLine(";Update REG_3_AUX_NDIV Register:");
                    RegWrite(reg_group[0][3]);
                    ateLog.WriteLine(";Update REG_4_AUX_FDIV Register:");
                    RegWrite(reg_group[0][4]);
                }
                ateLog.WriteLine(";Update REG_5_REFERENCE_DIVIDER Register:");
                RegWrite(reg_group[0][5]);
                ateLog.WriteLine(";Update REG_6_PHASE_DET Register:");
                RegWrite(reg_group[0][6]);
                ateLog.WriteLine(";Update REG_7_PD_MUX_OUT Register:");
                RegWrite(reg_group[0][7]);
                ateLog.WriteLine(";Update REG_8_MOD_CONT Register:");
                RegWrite(reg_group[0][8]);
                ateLog.WriteLine(";Update REG_9_MOD_DATA Register:");
                RegWrite(reg_group[0][9]);
                ateLog.WriteLine(";Update REG_0xA_PFD_CP Register:");
                RegWrite(reg_group[0][10]);
                ateLog.WriteLine(";Update REG_0xB_MISC Register:");
                RegWrite(reg_group[0][11]);
                ateLog.WriteLine(";Update REG_0xC_LOCK_DET_1 Register:");
                RegWrite(reg_group[0][12]);
                ateLog.WriteLine(";Update REG_0xD_LOCK_DET_2 Register:");
                RegWrite(reg_group[0][13]);
                ateLog.WriteLine(";Update REG_0xE_DELTA_SIGMA Register:");
                RegWrite(reg_group[0][14]);

            }
        }

        public void prog_synth(double loFreqMHz)
        {
            
            // Stores the target frequency in FRQ_VCO, logs it and runs Sx_Calc, so the current
            // sxMode, synthMode, FRQ_XO and DIV_R decide which registers are computed and written.
            FRQ_VCO = loFreqMHz;
            ateLog.WriteLine(";Freq. Update" + loFreqMHz.ToString("F4"));
            Sx_Calc();

        }

        public void force_swCap(int capVal)
        {
        }

        public void set_NDIV(int nDiv_val)
        {
            // Only stores the value in nDiv; no register or device write follows.
            nDiv = nDiv_val;
        }
        public bool Get_OutputFilename(string stub, ref string filename)
        {
        /* Search for files starting with a prefix of stub */
		/* assume they have a "_nnn" version suffix */
	    /* then the first unused suffix wins on end of search */
	
        int version=0;
        bool exists = true;

	    // Tries stub plus the extension first, then stub_001, stub_002 and so on up to stub_1000,
	    // stopping at the first name that does not exist. Example: if result.xlsx exists and
	    // result_001.xlsx does not, filename ends as result_001.xlsx.
	    while ((version <= 1000) & exists)
        { 
  		    if (version == 0)
            {
                // The extension follows exelVer: .xlsx for "2007", .xls otherwise, matching the
                // choice made in the constructor.
                if (exelVer == "2007")
                    filename = stub + ".xlsx";
                else
                    filename = stub + ".xls";
            }
  		    else
            {
                if (exelVer == "2007")
                    filename = stub + "_" + (version).ToString("000") + ".xlsx";
  			    else
                    filename = stub + "_" + (version).ToString("000") + ".xls";
            }
  		    exists = File.Exists(filename);
  		    if (exists == true) version++;
	    }

	    // Returns true in every case; if all 1001 names exist, filename is left at the last one
	    // checked, the _1000 name.
	    return true;
        }


        /* Full PDN ON-OFF function */
        public void set_full_pdn(STATE onOff)
        {
            // Bit 0 of register 7 carries the full power-down setting, and fullPdn mirrors it. The
            // register is written right away, unless it is marked read-only.
            if (onOff == STATE.OFF)
            {
                fullPdn = false;
                reg_group[0][7].Value &= (0xffe);
            }
            else
            {
                fullPdn = true;
                reg_group[0][7].Value |= (0x1);
            }
            RegWrite(reg_group[0][7]);
        }


        public void set_MUX_OUT(MUX_OUT muxOut)
        {
            int val;
            val = reg_group[0][7].Value;
            // Clears bits 8 to 6 of register 7 and puts the low three bits of the enum value
            // there. Example: a value of 5 becomes 5 << 6 = 0x140.
            val &= ~0x1c0;
            val += (((int)muxOut & 0x7) << 6);
            reg_group[0][7].Value = val;
            RegWrite(reg_group[0][7]);
        }

        /*
         * This the DIV R of the main PLL
         * */
        public void set_Main_DIV_R(int rDiv_val)
        {
            DIV_R = rDiv_val;
            int val;
            val = reg_group[0][5].Value;
            // Like set_RDIV_REG, the field holds DIV_R minus 1.
            val &= ~0x1f;
            val += ((DIV_R - 1) & 0x1f);
            reg_group[0][5].Value = val;
            RegWrite(reg_group[0][5]);
        }

   

        public void set_Main_NDIV(int nDiv_val)
        {
            DIV_N = nDiv_val;
            // Uses the same bit 4 of register 14 test as the aux INT path to decide whether 32 is
            // subtracted; only the map is updated, so a later RegWrite or Update_device_reg must
            // send register 0.
            if ((Convert.ToInt16(reg_group[0][14].Value) & 0x10) == 0)
                reg_group[0][0].Value = Math.Abs(DIV_N - 32);
            else
                reg_group[0][0].Value = Math.Abs(DIV_N);
        }

        public void set_Main_Dividend_LSB(int lsb_val)
        {
            DIVIDEND_LSB = lsb_val;
            // The value is stored and written as given, with no masking to the register width.
            reg_group[0][2].Value = DIVIDEND_LSB;
            RegWrite(reg_group[0][2]);
        }

        public void set_Main_Dividend_MSB(int msb_val)
        {
            DIVIDEND_MSB = msb_val;
            reg_group[0][1].Value = DIVIDEND_MSB;
            RegWrite(reg_group[0][1]);
        }

        public void set_FRAC_Div(double frac_div)
        {
            N_FRAC = frac_div;
            double round_val;
            int reg;

            // Math.Round uses round-half-to-even by default, so 45.5 becomes 46 but 44.5 becomes
            // 44. Example: 45.6 rounds to 46, and 46 minus 32 gives 14 for register 0. Unlike
            // set_Main_NDIV, 32 is always subtracted here, whatever bit 4 of register 14 holds.
            round_val = Math.Round(N_FRAC);
            reg = Math.Abs(Convert.ToInt32(round_val) - 32);
            reg_group[0][0].Value = reg;
            RegWrite(reg_group[0][0]);
        }

        public void set_PD_Gain(int pdGainIndex)
        {
            //FORCE PD GAIN TO BE ON
            int val;
            val = reg_group[0][6].Value;
            // Clears bits 5 to 0, puts the low five bits of the index in bits 4 to 0, and the
            // added 32 always sets bit 5. Example: index 7 gives 0x27 in the low bits.
            val &= ~0x3F;
            val += (pdGainIndex & 0x1f);
            val += 32;
            reg_group[0][6].Value = val;
            RegWrite(reg_group[0][6]);
        }

        public void set_MOD_OFFSET(int modOffset)
        {
            // The offset is written unmasked as the whole of register 9 and sent at once,
            // replacing anything else held there.
            reg_group[0][9].Value = modOffset;
            RegWrite(reg_group[0][9]);
        }

        /// <summary>
        /// Builds REG_0xC in the map from the LD_* fields: hysteresis in bits 11:10, LD_DIV in bits
        /// 9:8, analog delay in bits 7:4, and LD_TIMER in bits 3:0. Nothing is written to the
        /// device.
        /// </summary>
        public void update_REG3_LD_Param()
        {
            int val;
            // Example: LD_HYS 1, LD_DIV 2, LD_ANA_DLY 3 and LD_TIMER 4 give 0x400 + 0x200 + 0x30 +
            // 0x4 = 0x634; the result replaces the whole register value.
            val = ((LD_HYS & 0x3) << 10);
            val += ((LD_DIV & 0x3) << 8);
            val += ((LD_ANA_DLY & 0xf) << 4);
            val += (LD_TIMER & 0xf);
            reg_group[0][12].Value = val;
        }

        public void update_REG9()
        {
            // Copies REG9_val into register 9 and sends it, in the same way as set_MOD_OFFSET.
            reg_group[0][9].Value = REG9_val;
            RegWrite(reg_group[0][9]);
        }

        /**
         * Switch function to change synth mode from integer to fractional
         */
        public void switch_mode(bool calc_on)
        {
            // Edits a copy of register 7 and stores it back only at the end; nothing is sent to
            // the device unless calc_on runs Sx_Calc, which writes register 7 again.
            int val;
            val = reg_group[0][7].Value;
            if (sxMode == SX_MODE.MAIN)
            {
                // On the main synthesizer bits 3 and 2 of register 7 encode the mode: 00 for
                // FRAC_18, 10 (0x8) for FRAC_10 and 11 (0xC) for INT, the same values Sx_Calc
                // sets.
                if (synthMode == VCO_MODE.FRAC_18)
                {
                    ateLog.WriteLine("FRAC18 Mode");
                    val &= 0xff3;
                }
                else if (synthMode == VCO_MODE.FRAC_10)
                {
                    ateLog.WriteLine("FRAC10 Mode");
                    val &= 0xff3;
                    val += 0x8;
                }
                else if (synthMode == VCO_MODE.INT)
                {
                    ateLog.WriteLine("Integer Mode");
                    val &= 0xff3;
                    val += 0xC;
                }
            }
            else if (sxMode == SX_MODE.AUX)
            {
                // On the aux synthesizer only bit 5 matters: set for INT and clear for every other
                // mode, which is logged as FRAC10.
                if (synthMode == VCO_MODE.INT)
                {
                    ateLog.WriteLine("Integer Mode");
                    val &= 0xfdf;
                    val += 0x20;
                }
                else
                {
                    ateLog.WriteLine("FRAC10 Mode");
                    val &= 0xfdf;
                }
            }
            reg_group[0][7].Value = val;
            // With calc_on false the new mode lives only in the map until some later write sends
            // register 7.
            if (calc_on)
                Sx_Calc();
        }

        /**
         * Class to define address and value pair mapping for readbacks.
         */
        public class RegMap
        {
            public RegGroup[] reg_group;

            public Register this[int reg_addr]
            {
                get
                {

                    // Null group slots, such as the unused second slot left by defRegMap, are
                    // skipped here.
                    for (int i = 0; i < reg_group.Length; i++)
                    {
                        if (reg_group[i] != null)
                        {
                            for (int j = 0; j < reg_group[i].Count; j++)
                            {
                                if (reg_group[i][j].Address == reg_addr)
                                {
                                    return (reg_group[i][j]);
                                }
                            }
                        }
                    }

                    return null;
                }
            }
            public Register this[RegID reg_addr]
            {
                get
                {
                    // The enum value is used directly as the address and searched in the same
                    // group and index order as the integer indexer.
                    int addr = (int)reg_addr;
                    for (int i = 0; i < reg_group.Length; i++)
                    {
                        for (int j = 0; j < reg_group[i].Count; j++)
                        {
                            if (reg_group[i][j].Address == addr)
                            {
                                return (reg_group[i][j]);
                            }
                        }
                    }

                    return null;
                }
            }
        }
    }

}//namespace
