/*
 * Drives a serial peripheral by bit-banging the 8-bit port of an FTDI device. The calls go in
 * order: openFTDI opens device 0 with all pins as outputs, ConfigusbPort maps the signals to pins
 * and turns the visMux and ld pins into inputs, and then transfers can run. _port_value is the
 * shared copy of the output byte. Each pin helper changes one bit of it and writes the whole byte.
 * A write shifts 4 address bits and 12 data bits out MSB first. A read shifts out 4 address bits,
 * then clocks in 12 bits from the visMux pin.
 */
using System;
using FTD2XX_NET;
using System.Windows.Forms;

namespace Quamevel
{
    public class USBInterface
    {
        public FTDI myFtdiDevice = new FTDI();
        /// <summary>
        /// Every pin change edits this copy and writes the whole byte, so the other output pins
        /// keep their levels. Only the low 8 bits are sent, through the cast to byte.
        /// </summary>
        public int _port_value=0;
        public byte[] dataByte = new byte[10];
        #region FTDI Shared-port Functions

        //FTDI Control Function
        private FTDI.FT_STATUS ftStatus;
        /// <summary>
        /// Filled by LoadFTDIDevices. The same ftStatus field is overwritten by each device call,
        /// so it holds the status of the latest call.
        /// </summary>
        private FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList;
        //Config Port Function
        public int _clk_mask;
        public int _cs_mask;
        public int _data_mask;
        public int _modin_mask;
        public int _visMux_mask;
        public int _visMux_shift;
        public int _ld_mask;
        public int _ld_shift;
        public int _port;
        public int _mask;
        public int _addrLen;
        public int _dataLen;

        

        /// <summary>
        /// Returns "Type ; Description ; SerialNumber" for the first listed device only, even when
        /// several are attached. It shows a message box and returns an error string when counting
        /// fails or finds zero devices, and it returns an empty string when fetching the list
        /// fails.
        /// </summary>
        public string LoadFTDIDevices()
        {
            UInt32 numDevices = 0;

            ftStatus = FTDI.FT_STATUS.FT_OK;
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref numDevices);
            if ((ftStatus != FTDI.FT_STATUS.FT_OK) || (numDevices == 0))
            {
                MessageBox.Show("Error connecting USB");
                return "USB Connection Error";
            }

            ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[numDevices];
            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                String DeviceString = ftdiDeviceList[0].Type.ToString() + " ; ";
                DeviceString +=  ftdiDeviceList[0].Description.ToString() + " ; ";
                DeviceString +=  ftdiDeviceList[0].SerialNumber.ToString();
                return DeviceString;
            }

            return "";
        }
        /// <summary>
        /// Returns true at once if the device is already open; otherwise it opens index 0, and on
        /// either failure it shows a message box and returns false.
        /// </summary>
        public bool openFTDI()
        {
            if (myFtdiDevice.IsOpen)
                return true;

            ftStatus = myFtdiDevice.OpenByIndex(0); //Use the first device can also open by serial number and description
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("Error opening USB Device");
                return false;
            }
            // Direction mask 0xFF makes all eight pins outputs until ConfigusbPort clears the
            // input bits.
            ftStatus = myFtdiDevice.SetBitMode(0xFF, FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG); //BM Chip
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("Error writing USB Device");
                return false;
            }
            return true;
        }
        public void CloseFTDI()
        {
            if (myFtdiDevice.IsOpen)
                myFtdiDevice.Close();
        }
        /// <summary>
        /// The written-byte count is not checked; the caller gets only the status, cast to int.
        /// </summary>
        private int WriteToFTDI(byte data)
        {
            UInt32 numBytesWritten = 0;
            byte[] buffer = { data };

            ftStatus = myFtdiDevice.Write(buffer, 1, ref numBytesWritten);
            
            return (int)ftStatus;
        }
        private int WriteToFTDI(byte[] data)
        {

            UInt32 numBytesWritten = 0;

            ftStatus = myFtdiDevice.Write(data, data.Length, ref numBytesWritten);

            return (int)ftStatus;
        }
        private int WriteToFTDI(byte[] data, int count)
        {

            UInt32 numBytesWritten = 0;

            ftStatus = myFtdiDevice.Write(data, count, ref numBytesWritten);

            return (int)ftStatus;
        }
        /// <summary>
        /// Samples the current level of all eight pins at once. The status goes to ftStatus and the
        /// pin byte is returned either way.
        /// </summary>
        private int ReadFromFTDI()
        {
            byte pins = 0;
            ftStatus = myFtdiDevice.GetPinStates(ref pins);
            return pins;
        }
        #endregion

        /// <summary>
        /// Call after openFTDI, since it changes the bit mode of the open device. Example: data 0,
        /// clk 1, modIn 2, cs 3, visMux 4, ld 5 give masks 0x01, 0x02, 0x04, 0x08, 0x10 and 0x20,
        /// and a direction byte of 0xFF &amp; ~0x10 &amp; ~0x20 = 0xCF.
        /// </summary>
        public void ConfigusbPort(int data_pin, int clk_pin, int cs_pin, int modIn_pin, int visMux_pin, int ld_pin)
        {
            _clk_mask = 1 << clk_pin;
            _data_mask = 1 << data_pin;
            _cs_mask = 1 << cs_pin;
            _modin_mask = 1 << modIn_pin;
            _visMux_mask = 1 << visMux_pin;
            _visMux_shift = visMux_pin;
            _ld_mask = 1 << ld_pin;
            _ld_shift = ld_pin;
            _dataLen = 12;
            _addrLen = 4;
            byte mask = (byte)((0xFF) & (~_visMux_mask) & (~_ld_mask));
            ftStatus = myFtdiDevice.SetBitMode(mask, FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG);
            this.WriteDefaultValue();
        }
        /// <summary>
        /// Idle state: CS is high and clock, data and modIn are low. The ld and visMux bits are
        /// left as they are in _port_value.
        /// </summary>
        public void WriteDefaultValue()
        {
            _port_value |= _cs_mask;
            _port_value &= ~_clk_mask;
            _port_value &= ~_data_mask;
            _port_value &= ~_modin_mask;
            
            WriteToFTDI((byte)(_port_value));
        }
        /// <summary>
        /// Each helper writes straight away, so set_clk followed by clr_clk makes one clock pulse
        /// over two USB writes.
        /// </summary>
        public void set_clk()
        {
            _port_value |= _clk_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void clr_clk()
        {
            _port_value &= ~_clk_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void set_data()
        {
            _port_value |= _data_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void clr_data()
        {
            _port_value &= ~_data_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void set_cs()
        {
            _port_value |= _cs_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void clr_cs()
        {
            _port_value &= ~_cs_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void set_ld()
        {
            _port_value |= _ld_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void clr_ld()
        {
            _port_value &= ~_ld_mask;
            WriteToFTDI((byte)(_port_value));
        }
        public void ConfigDevPort(int data_pin, int clk_pin, int cs_pin, int modIn_pin, int visMux_pin, int ld_pin)
        {
            ConfigusbPort(data_pin, clk_pin, cs_pin, modIn_pin, visMux_pin, ld_pin);
        }
        /// <summary>
        /// The frame is address &lt;&lt; 12 plus value. Example: address 0x3 and value 0xABC give
        /// 0x3ABC. Because the two are added rather than ORed, a value above 0xFFF carries into the
        /// address bits.
        /// </summary>
        public void WriteToDev(ref LogFile ateLog, int address, int value)
        {
            int frame = (address << _dataLen) + value;
            // For 4 plus 12 bits this is 1 << 15 = 0x8000, so the loop runs 16 times, from the MSB
            // down to bit 0.
            Int64 mask = ((1 << (_addrLen + _dataLen - 1)) & 0xFFFF);
            // Set CS Low
            _port_value &= ~_cs_mask;
            WriteToFTDI((byte)(_port_value));
            // Send Address + Data
            while (mask != 0)
            {
                // The data bit is cleared first and set only for a 1 bit, so the previous bit
                // cannot linger. It is written before the rising clock edge.
                _port_value &= ~_data_mask;
                if ((frame & mask) != 0)
                    _port_value |= _data_mask;
                WriteToFTDI((byte)(_port_value));
                set_clk();
                clr_clk();
                mask >>= 1;
            }
            // Write IDLE condition //Set CS HIgh
            this.WriteDefaultValue(); 
        }
        /// <summary>
        /// Both arrays need at least word_count entries. X3 pads the value to three hex digits, so
        /// 0x5 is logged as 005.
        /// </summary>
        public void API_WriteusbPortWord(ref LogFile ateLog, int word_count, ref int[] address, ref int[] value)
        {
            for (int j = 0; j < word_count; j++)
            {
                ateLog.WriteLine(";Write Register:: Address: 0x" + address[j].ToString("X") + " Value: 0x" + value[j].ToString("X3"));
                WriteToDev(ref ateLog, address[j], value[j]);
            }
        }
        public void API_script_WriteusbPortWord(ref LogFile ateLog, int address, int value)
        {
            ateLog.WriteLine(";Write Register:: Address: 0x" + address.ToString("X") + ", Value: 0x" + value.ToString("X3"));
            WriteToDev(ref ateLog, address, value);
        }
        /// <summary>
        /// Example: with ld on pin 5, a pin byte of 0x20 gives (0x20 &amp; 0x20) &gt;&gt; 5 = 1, so
        /// the result is true.
        /// </summary>
        public bool readLDbit()
        {
            int value = ReadFromFTDI();
            value = (value & _ld_mask) >> _ld_shift;
            if (value == 0)
                return false;
            else
                return true;
        }
        public int ReadFromDev(ref LogFile ateLog, int address)
        {
            int bit;
            int value;
            int mask;
            value =0;
            // Subtraction binds tighter than a shift, so this is 1 << 3 = 8, which sends 4 address
            // bits MSB first.
            mask = (1 << _addrLen - 1);
            // Set CS Low
            _port_value &= ~_cs_mask;
            WriteToFTDI((byte)(_port_value));
            // Send Address        
            while (mask != 0)
            {
                _port_value &= ~_data_mask;
                if ((address & mask) != 0)
                    _port_value |= _data_mask;
                WriteToFTDI((byte)(_port_value));
                set_clk();
                clr_clk();
                mask >>= 1; // Shift address
            }

            // Read the 12bit value
            value = 0;
            // Each bit is sampled while the clock is low and placed at position 11 - i, so the
            // first bit read becomes the MSB.
            for (int i = 0; i < _dataLen; i++)
            {
                //clock falling edge
                clr_clk();
                // read value from usb port
                bit = this.ReadFromFTDI();
                // XOR flips only the visMux bit, so each stored bit is the inverse of the pin
                // level.
                bit = bit ^ _visMux_mask;
                bit = (bit & _visMux_mask) >> (_visMux_shift);
                value += (bit << (_dataLen - 1 - i));
                // CS is raised before the last rising edge, while the clock is still low.
                if (i == _dataLen - 1)
                {
                    _port_value |= _cs_mask;
                    WriteToFTDI((byte)(_port_value));
                }
                set_clk();

            }
            clr_clk();
            int valueMask = (int)Math.Pow(2, _dataLen) - 1;
            // valueMask is 2^12 - 1 = 0xFFF. Inverting the assembled word undoes the per-bit XOR,
            // so the result matches the raw pin levels. Example: a high pin on all 12 samples
            // stores 0, and ~0 & 0xFFF = 0xFFF.
            value = (~value) & valueMask;
            // Write IDLE condition
            this.WriteDefaultValue();
            // The address is logged in hex and the data in decimal.
            ateLog.WriteLine("readbb:: Address: " + address.ToString("X") + ":: Data:" + value);
            return (value);
        }
    }
}
