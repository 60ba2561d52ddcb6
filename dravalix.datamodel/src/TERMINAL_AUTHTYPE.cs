/*
 * Splits a 16-bit auth-type value into flags. SetShort stores the value as two little-endian bytes
 * in a BitArray. It then copies bit 0 to bFinger, bit 1 to bCard, bit 2 to bFace and bits 3–15 to
 * bReserved. GetByte repacks the stored bits and returns null until SetShort has run.
 */
using System.Collections;
namespace dravalix.datamodel
{
    public class TERMINAL_AUTHTYPE
    {
        /// <summary>
        /// Holds the bits from the last SetShort call. Editing the bool fields later does not
        /// change what GetByte returns.
        /// </summary>
        private BitArray bits;
        public bool bFinger;
        public bool bCard;
        public bool bFace;
        
        public ushort Finger;
        public ushort Card;
        public ushort Face;
        public ushort Reserved;
        public bool[] bReserved = new bool[13];

        public void SetShort(ushort b)
        {
            byte[] bytes = new byte[2];
            bytes = this.shortToByte(b, 0);
            this.bits = new BitArray(bytes);
            this.bFinger = bits.Get(0);
            this.bCard = bits.Get(1);
            this.bFace = bits.Get(2);
            for (int i = 0; i < 13; i++)
            {
                this.bReserved[i] = bits.Get(i + 3);
            }
        }

        public byte[] GetByte()
        {
            if (this.bits == null)
            {
                return null;
            }
            // Rounds up to whole bytes; after SetShort there are 16 bits, so count is 2.
            int count = this.bits.Count / 8;
            if (this.bits.Count % 8 != 0)
            {
                count++;
            }
            byte[] Return = new byte[count];
            int byteIndex = 0;
            int bitIndex = 0;
            for (int i = 0; i < this.bits.Count; i++)
            {
                if (this.bits[i])
                {
                    // Fills each byte from its high bit down, reversing BitArray's low-bit-first
                    // order. For example, input 0x0001 yields {0x80, 0x00}.
                    Return[byteIndex] = (byte)(Return[byteIndex] | ((byte)(1 << ( (7 - bitIndex)))));
                }
                bitIndex++;
                if (bitIndex == 8)
                {
                    bitIndex = 0;
                    byteIndex++;
                }
            }
            return Return;
        }

        private byte[] shortToByte(ushort srcShort, int start)
        {
            byte[] stop = new byte[2];
            // The low byte goes to index 0, so BitArray bit 0 is the value's lowest bit.
            stop[1 + start] = (byte)((srcShort & 65280) >> 8);
            stop[0 + start] = (byte)((srcShort & 255));
            return stop;
        }
    }
}
