/*
 * Holds a device's register definitions. Register keeps one integer value with an address, a name
 * and read-only and send flags, and exposes bit fields of that value through a start-bit and
 * length indexer. RegGroup is a fixed-size array of Register slots with its own name and write
 * flags. Its slots start null and are filled by assigning through its indexer.
 */
using System;


namespace Quamevel
{
    public class Register
    {
        private int val;
        private ushort addr;
        private string name;
        private bool wr_en;
        private bool rd_only;

        /// <summary>
        /// A name containing STAT in any letter case, such as "Stat_A", makes the register
        /// read-only with sending off; every other name gives a writable register with sending on.
        /// The address is cast to ushort, so only its low 16 bits are kept.
        /// </summary>
        public Register(int _addr, string _name, int _initVal)
        {
            val = _initVal;
            addr = (ushort)_addr;
            name = _name;
            wr_en = false;
            if (_name.ToUpper().Contains("STAT"))
            {
                rd_only = true;
                wr_en = false;
            }
            else
            {
                rd_only = false;
                wr_en = true;
            }
        }

        public string Name
        {
            get { return name; }
        }

        public int Address
        {
            get { return addr; }
        }

        public int Value
        {
            get
            {
                return val;
            }
            set
            {
                val = value;

            }
        }
        /// <summary>
        /// Addresses a field of length bits starting at bit sbit. Example: sbit 4 and length 3 give
        /// mask 0b111, so reading val 0x5A returns (0x5A &amp; 0x70) &gt;&gt; 4 = 5. Lengths 0 to
        /// 31 give a mask of that many ones; length 0 reads 0 and writes nothing.
        /// </summary>
        public int this[int sbit, int length]
        {
            get
            {
                int mask = (1 << length) - 1;
                return ((val & (mask << sbit)) >> sbit);
            }
            set
            {
                int mask = (1 << length) - 1;
                // Only the field's bits are cleared; the rest of val, bits 16 and up included, stays.
                val &= ~(mask << sbit);
                // The incoming value is masked before it is shifted, so its higher bits cannot
                // spill outside the field.
                val |= ((value & mask) << sbit);
            }
        }
        public Boolean SendEnable
        {
            set { wr_en = value; }
            get { return wr_en; }
        }
        public Boolean ReadOnly
        {
            set { rd_only = value; }
            get { return rd_only; }
        }
    }
    public class RegGroup
    {
        private int count;
        private string name;
        private Register[] reg;
        private Boolean sq_write;
        private Boolean wr_en;
        public RegGroup(int _count, string _name)
        {
            count = _count;
            name = _name;
            sq_write = false;
            wr_en = false;
            // A negative count makes this allocation throw, and the indexer throws for any index
            // outside 0 to count-1.
            reg = new Register[count];
        }
        public Register this[int index]
        {
            get { return reg[index]; }
            set { reg[index] = value; }
        }
        public string Name
        {
            get { return name; }
        }
        public int Count
        {
            get { return count; }
        }
        public Boolean SqWrite
        {
            get { return sq_write; }
            set { sq_write = value; }
        }
        public Boolean SendEnable
        {
            get { return wr_en; }
            set { wr_en = value; }
        }

    }
}
