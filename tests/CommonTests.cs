/*
 * Exercises the helper classes of dravalix.common: struct and XML conversion, the file logger, two
 * ciphers, and the byte, hex and text routines of Common. The constructor runs before each test.
 * It points Global.StartupPath at a temp folder with a log subfolder and sets a remote
 * configuration with level INFO and UTF-8 text, which the logger and the text routines read.
 */
using System;
using System.IO;
using System.Text;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.datamodel;
using Xunit;

namespace Dravalix.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Shared by all tests; the XML test writes config.xml here and the logger writes into its
        /// log folder.
        /// </summary>
        private static readonly string startup = Path.Combine(Path.GetTempPath(), "dravalix-common-tests");

        public CommonTests()
        {
            // The program's folder holds the log folder that LogManager writes into.
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            // The INFO level is what keeps the Debug line out of the log in the logger test.
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", Encoding = Encoding.UTF8.EncodingName } };
        }

        [Fact]
        public void DataManagerRoundTripsAStructAndSumsItsBytes()
        {
            var config = new Global.RNativeLibConfig { udbServerPort = 9001, sumStartDay = 16, wLastSumWeek = 3 };
            config.udbServerIP[0] = (byte)'1';

            byte[] bytes = DataManager.StructToByte(config);
            var back = (Global.RNativeLibConfig)DataManager.ByteToStruct(bytes, new Global.RNativeLibConfig());

            // 76 is the size the struct marshals to; any change to its fields or packing shows up
            // here first.
            Assert.Equal(76, bytes.Length);
            Assert.Equal(9001, back.udbServerPort);
            Assert.Equal(16, back.sumStartDay);
            Assert.Equal(3, back.wLastSumWeek);
            Assert.Equal((byte)'1', back.udbServerIP[0]);
            // Byte sums wrap at 256; the header sum leaves out its own two bytes.
            Assert.Equal(44, DataManager.GetHeaderCheckSum(new byte[] { 200, 100, 7, 9 }));
            // The count 3 sums only the first three bytes: 200 + 100 + 16 = 316, which wraps to
            // 60, and the 9 is not added.
            Assert.Equal(60, DataManager.GetExtraCheckSum(new byte[] { 200, 100, 16, 9 }, 3));
        }

        [Fact]
        public void XmlManagerRoundTripsAnObjectThroughAFile()
        {
            string file = Path.Combine(startup, "config.xml");
            var config = new Global.RNativeLibConfig { moneyDigit = 2, autoExecTime = 1500 };

            XmlManager.XMLSerialize(file, config, typeof(Global.RNativeLibConfig));
            var back = (Global.RNativeLibConfig)XmlManager.XMLDeserialize(file, typeof(Global.RNativeLibConfig));

            Assert.Equal(2, back.moneyDigit);
            Assert.Equal(1500, back.autoExecTime);
            // The overload without a file returns the XML text itself, with one element per field.
            Assert.Contains("<autoExecTime>1500</autoExecTime>", XmlManager.XMLSerialize(config, typeof(Global.RNativeLibConfig)));
            // A file that does not exist gives null rather than an exception.
            Assert.Null(XmlManager.XMLDeserialize(file + ".missing", typeof(Global.RNativeLibConfig)));
        }

        [Fact]
        public void LogManagerWritesTheLinesItsLevelAllows()
        {
            // The logger names its file after the log type and the current date, so the test
            // deletes any file left from an earlier run on the same day.
            string file = Path.Combine(startup, "log", "DRAVALIX_RManager(DB)_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            File.Delete(file);
            var log = new LogManager(LogType.Database);

            log.Debug("debug line");
            log.Info("info line");
            // For an exception, the logged text is its message, under the ERROR level.
            log.Error(new InvalidOperationException("broken"));

            string text = File.ReadAllText(file);
            Assert.DoesNotContain("debug line", text);
            Assert.Contains("[INFO ] info line", text);
            Assert.Contains("[ERROR ] broken", text);
        }

        [Fact]
        public void CryptoServiceDecryptsWhatItEncrypted()
        {
            var crypto = new CryptoService(CryptoService.SymmProvEnum.Rijndael);

            // The second argument is the key; decrypting with the same key must give back the
            // text.
            string cipher = crypto.Encrypting("UDB account", "secret");

            Assert.NotEqual("UDB account", cipher);
            Assert.Equal("UDB account", crypto.Decrypting(cipher, "secret"));
        }

        [Fact]
        public void Seed256DecryptsWhatItEncrypted()
        {
            // The 64 hex digits fit with a byte to spare, and GetString stops at the first zero
            // byte.
            byte[] buffer = new byte[65];
            Seed256.RNativeAPI_EncrytoString(buffer, "홍길동 (Hong Gildong)");
            string hex = Common.GetString(buffer);
            // Clearing the buffer makes sure the decrypted text is not left over from the
            // encryption.
            Array.Clear(buffer, 0, buffer.Length);
            Seed256.RNativeAPI_DecrytoString(buffer, hex);

            Assert.Matches("^[0-9A-F]{64}$", hex);
            Assert.Equal("홍길동 (Hong Gildong)", Common.GetString(buffer));

            // One 16-byte block, encrypted and decrypted in place.
            byte[] block = Encoding.ASCII.GetBytes("0123456789abcdef");
            Seed256.RNativeAPI_SeedEncrypt(block);
            Assert.NotEqual("0123456789abcdef", Encoding.ASCII.GetString(block));
            Seed256.RNativeAPI_SeedDecrypt(block);
            Assert.Equal("0123456789abcdef", Encoding.ASCII.GetString(block));
        }

        [Fact]
        public void CommonPacksHexDigitsAndBytes()
        {
            byte[] packed = new byte[0];
            // Three hex digits give two bytes: the odd count gets a leading zero, so "ABC" becomes
            // 0x0A, 0xBC, and the return value is the byte count.
            Assert.Equal(2, Common.StrToHex(Encoding.ASCII.GetBytes("ABC"), ref packed, 3));
            Assert.Equal(new byte[] { 0x0A, 0xBC }, packed);

            byte[] text = new byte[4];
            // Each byte becomes two uppercase hex characters, so two bytes fill four.
            Common.HexToStr(text, new byte[] { 0x5F, 0x0A }, 2);
            Assert.Equal("5F0A", Encoding.ASCII.GetString(text));

            // Bytes are read high first: 0x01 * 256 + 0x02 = 258.
            Assert.Equal(258, Common.HexToVal(new byte[] { 0x01, 0x02 }, 2));
            // MAKEWORD takes the low byte first, then the high one.
            Assert.Equal(0x1234, Common.MAKEWORD(0x34, 0x12));
            Assert.Equal(0x12, Common.HIBYTE(0x1234));
            Assert.True(Common.IsErrorCode(Common.ConvertErrorCode(7), 7));
        }

        [Fact]
        public void CommonReadsCodesAndNulPaddedText()
        {
            // The code is the text before " : ", and empty text gives the "****" code.
            Assert.Equal("01", Common.GetCode("01 : Head office"));
            Assert.Equal("****", Common.GetCode(""));
            Assert.Equal(2, Common.GetCodeSize("01 : Head office"));
            Assert.Equal("kim", Common.GetString(new byte[] { (byte)'k', (byte)'i', (byte)'m', 0, (byte)'x' }));
            // The count bounds the text too: a zero byte after the field does not lengthen it.
            Assert.Equal("AB", Common.GetString(Encoding.ASCII.GetBytes("ABCD\0"), 0, 2));
            // Two syllables give six bytes, three each, as in UTF-8, the encoding the constructor
            // sets.
            Assert.Equal(6, Common.GetBytes("홍길").Length);
            // Adding two days crosses the end of February in a leap year, passing the 29th.
            Assert.Equal("20240301", Common.GetDiffDate("20240228", 2));
        }
    }
}
