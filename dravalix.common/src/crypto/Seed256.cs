using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace dravalix.common.crypto
{
    /// <summary>
    /// Stands for the native SEED library that encrypts the user fields (name, unique, PINs) and
    /// the blocks of encrypted packets: SEED (BouncyCastle SeedEngine) in ECB mode with a fixed
    /// key. A field's text is zero padded to whole 16-byte blocks and its cipher text written as
    /// upper-case hex; two blocks give 64 hex characters, which with the closing zero fill the
    /// callers' 65-byte buffers.
    /// </summary>
    public static class Seed256
    {
        private const int BlockSize = 16;
        private static readonly byte[] key = Encoding.ASCII.GetBytes("RemoteManagerKey");

        /// <summary>
        /// Writes the hex cipher text of plain into output, followed by a zero when there is room.
        /// </summary>
        public static void RNativeAPI_EncrytoString(byte[] output, string plain)
        {
            byte[] data = Common.GetBytes(plain ?? "");
            byte[] block = new byte[(data.Length + BlockSize - 1) / BlockSize * BlockSize];
            Buffer.BlockCopy(data, 0, block, 0, data.Length);
            byte[] cipher = Process(true, block);
            Write(output, Encoding.ASCII.GetBytes(BitConverter.ToString(cipher).Replace("-", "")));
        }

        /// <summary>
        /// Writes the plain bytes of the hex cipher text into output, followed by a zero when there
        /// is room. Text that is not whole blocks of hex gives an empty result.
        /// </summary>
        public static void RNativeAPI_DecrytoString(byte[] output, string cipherHex)
        {
            byte[] cipher = FromHex(cipherHex);
            if (cipher == null || cipher.Length % BlockSize != 0)
                cipher = new byte[0];
            Write(output, Process(false, cipher));
        }

        /// <summary>
        /// Encrypts a 16-byte block of a packet in place.
        /// </summary>
        public static void RNativeAPI_SeedEncrypt(byte[] block)
        {
            Write(block, Process(true, block));
        }

        /// <summary>
        /// Decrypts a 16-byte block of a packet in place.
        /// </summary>
        public static void RNativeAPI_SeedDecrypt(byte[] block)
        {
            Write(block, Process(false, block));
        }

        private static byte[] Process(bool encrypt, byte[] input)
        {
            SeedEngine engine = new SeedEngine();
            engine.Init(encrypt, new KeyParameter(key));
            byte[] result = new byte[input.Length];
            for (int i = 0; i < input.Length; i += BlockSize)
            {
                engine.ProcessBlock(input, i, result, i);
            }
            return result;
        }

        private static byte[] FromHex(string hex)
        {
            if (hex == null || hex.Length % 2 != 0)
                return null;
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int high = Uri.IsHexDigit(hex[2 * i]) ? Uri.FromHex(hex[2 * i]) : -1;
                int low = Uri.IsHexDigit(hex[2 * i + 1]) ? Uri.FromHex(hex[2 * i + 1]) : -1;
                if (high < 0 || low < 0)
                    return null;
                bytes[i] = (byte)(high * 16 + low);
            }
            return bytes;
        }

        private static void Write(byte[] output, byte[] data)
        {
            int count = Math.Min(data.Length, output.Length);
            Buffer.BlockCopy(data, 0, output, 0, count);
            if (count < output.Length)
                output[count] = 0;
        }
    }
}
