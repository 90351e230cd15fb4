// Stand-in for FTDI's D2XX .NET wrapper (FTD2XX_NET), the USB dongle and the synthesizer chip
// behind it. Only the members that Quamevel's USBInterface calls are here. One adapter is present;
// behind its bit-bang pins sits one chip with 16 12-bit registers, wired on the program's default
// pins (CS 0, DATA 1, CLK 2, VISMUX 4, LD 5). What the program reads back is what it wrote.
using System;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3
        }

        public class FT_BIT_MODES
        {
            public const byte FT_BIT_MODE_ASYNC_BITBANG = 0x01;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Type;
            public string Description;
            public string SerialNumber;
        }

        const int CS = 1 << 0, DATA = 1 << 1, CLK = 1 << 2, VISMUX = 1 << 4;

        // The chip and the pins are shared by every FTDI object: there is one adapter and one chip.
        static readonly int[] chip_regs = new int[16];
        static byte pins = CS;
        static int shift_reg, bit_count;

        bool is_open = false;

        public bool IsOpen
        {
            get { return is_open; }
        }

        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = 1;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            devicelist[0] = new FT_DEVICE_INFO_NODE();
            devicelist[0].Type = "BITBANG_STAND_IN";
            devicelist[0].Description = "USB SPI dongle stand-in";
            devicelist[0].SerialNumber = "STUB0001";
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(UInt32 index)
        {
            if (index != 0)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            is_open = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            is_open = false;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBitMode(byte mask, byte bitMode)
        {
            return is_open ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref UInt32 numBytesWritten)
        {
            numBytesWritten = 0;
            if (!is_open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            for (int i = 0; i < numBytesToWrite; i++)
            {
                SetPins(dataBuffer[i]);
                numBytesWritten++;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetPinStates(ref byte pinStates)
        {
            if (!is_open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            pinStates = pins;
            return FT_STATUS.FT_OK;
        }

        // The chip: while CS is low it shifts DATA in on each rising CLK edge. A 16-bit frame
        // (4 address bits, 12 data bits, MSB first) is stored when CS rises. From the 4th edge on,
        // the addressed register's bits go out on VISMUX, MSB first, one more after each edge.
        static void SetPins(byte value)
        {
            int old = pins;
            int level = value & ~VISMUX;
            if ((old & CS) == CS && (value & CS) == 0)
            {
                shift_reg = 0;
                bit_count = 0;
            }
            if ((value & CS) == 0 && (old & CLK) == 0 && (value & CLK) == CLK)
            {
                shift_reg = (shift_reg << 1) | ((value & DATA) == DATA ? 1 : 0);
                bit_count++;
            }
            if ((old & CS) == 0 && (value & CS) == CS && bit_count == 16)
                chip_regs[(shift_reg >> 12) & 0xF] = shift_reg & 0xFFF;
            if ((value & CS) == 0 && bit_count >= 4 && bit_count < 16)
            {
                int bit = 11 - (bit_count - 4);
                if (((chip_regs[(shift_reg >> (bit_count - 4)) & 0xF] >> bit) & 1) == 1)
                    level |= VISMUX;
            }
            else
                level |= old & VISMUX;
            pins = (byte)level;
        }
    }
}
