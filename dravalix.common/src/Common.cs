/*
 * Provides static helpers that turn fixed-width device byte fields into text and numbers and back,
 * map numeric codes from devices and services to localized text, and check codes, pictures and
 * numeric strings. Text conversion goes through GetString and GetBytes. Both pick the encoding
 * named in SystemConfig.RemoteConfig.General.Encoding, so bytes written by one read back with the
 * other under the same setting. The memcpy overloads and the hex helpers pack and unpack packet
 * fields, with multi-byte integers in the machine byte order BitConverter uses. Two-way lookups
 * such as GetMonthStr/GetMonthInt and GetFingerName/GetFingerIndex both go through MultiLanguage,
 * so the reverse direction matches only text in the language currently loaded. The class keeps no
 * fields of its own; it reads SystemConfig and uses Global.BioAPI_fastSearch.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using UNIONCOMM.SDK.UCBioBSP;
using dravalix.datamodel;

namespace dravalix.common
{
    public class Common
    {
        #region 예외 / 네트워크
        /// <summary>
        /// Builds a multi-line diagnostic text from three parts: the outer message, then one "-&gt;
        /// InnerException" line for each nested exception down the chain, then the stack trace of
        /// the outer exception only. Stack traces of inner exceptions are not included. A null ex
        /// throws inside the try, and the method then returns null instead of text.
        /// </summary>
        public static string ExtractExceptionMsg(Exception ex)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ex.Message);
                sb.Append(Environment.NewLine);
                Exception inner = ex.InnerException;
                while (inner != null)
                {
                    sb.Append("-> InnerException : ");
                    sb.Append(inner.Message);
                    sb.Append(Environment.NewLine);
                    inner = inner.InnerException;
                }
                sb.Append("-> StackTrace : ");
                sb.Append(ex.StackTrace);
                return sb.ToString();
            }
            catch
            {
                return null;
            }
        }

        public static string GetipAddress()
        {
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in interfaces)
            {
                foreach (UnicastIPAddressInformation info in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (info.Address.AddressFamily == AddressFamily.InterNetwork && info.IsDnsEligible)
                    {
                        Console.WriteLine(" IPAddress ........ : {0:x}", info.Address.ToString());
                        return info.Address.ToString();
                    }
                }
            }
            return "127.0.0.1";
        }
        #endregion

        #region 변환
        /// <summary>
        /// Fills pData from a 15-character alarm text. It returns 0 only for a null or empty buffer
        /// and 1 in every other case, including when the text is not 15 characters long and pData
        /// is left unchanged.
        /// </summary>
        public static int ParsingACUAlarmString(byte[] pszData, int pszLen, Alarm_data pData)
        {
            if (pszData == null || pszLen == 0)
                return 0;

            // The last of the pszLen bytes is left out, and GetString also stops at the first zero
            // byte, so the 15 characters must lie before both of these ends.
            string text = GetString(pszData, 0, pszLen - 1);
            if (text.Length == 15)
            {
                // Fields by character position: 0-3 Account, 4-5 skipped, 6 Qualifier, 7-9 Event,
                // 10-11 Partition, 12-14 TargetID. For example, "123418113001005" gives Account
                // 1234, Qualifier 1, Event 130, Partition 1 and TargetID 5. A non-digit in any
                // read field makes Convert.ToInt32 throw.
                pData.Account = Convert.ToInt32(text.Remove(4));
                pData.Qualifier = Convert.ToInt32(text.Substring(6, 1));
                pData.Event = Convert.ToInt32(text.Substring(7, 3));
                pData.Partition = Convert.ToInt32(text.Substring(10, 2));
                pData.TargetID = Convert.ToInt32(text.Substring(12, 3));
            }
            return 1;
        }

        /// <summary>
        /// Packs sLen ASCII hex digits into bytes, two digits per byte, right-aligned, and returns
        /// the byte count. dest is resized to that count. Digits are read from the end, so with an
        /// odd count the first byte holds one digit in its low nibble: "1A3" gives {0x01, 0xA3},
        /// while "1A2B" gives {0x1A, 0x2B}. A character that is not a hex digit counts as 0.
        /// </summary>
        public static int StrToHex(byte[] source, ref byte[] dest, int sLen)
        {
            // This is sLen / 2 rounded up, so 3 digits need 2 bytes and 4 digits also need 2.
            int destIdx = sLen / 2;
            if (sLen % 2 == 1)
                destIdx++;
            int result = destIdx;
            Array.Resize<byte>(ref dest, destIdx);
            destIdx--;
            for (int i = sLen - 1; i >= 0; i--)
            {
                byte value;
                // The same mapping as CharToByte: 48 is '0', 87 is 'a' minus 10 and 55 is 'A'
                // minus 10, giving 0-15.
                if (source[i] >= '0' && source[i] <= '9')
                    value = (byte)(source[i] - 48);
                else if (source[i] >= 'a' && source[i] <= 'f')
                    value = (byte)(source[i] - 87);
                else if (source[i] >= 'A' && source[i] <= 'F')
                    value = (byte)(source[i] - 55);
                else
                    value = 0;

                // Whether a digit is a low or high nibble depends on its distance from the end. In
                // an even-length string even positions are high nibbles; in an odd-length string
                // they are low nibbles. After each high nibble the write index moves one byte to
                // the left.
                if (i % 2 == 0)
                {
                    if (sLen % 2 == 1)
                    {
                        // Array.Resize keeps old contents. Each byte therefore gets its low nibble
                        // by plain assignment first, which replaces any leftover value, and only
                        // then is the high nibble ORed in.
                        dest[destIdx] = (byte)(value & 0x0F);
                    }
                    else
                    {
                        dest[destIdx] |= (byte)((value << 4) & 0xF0);
                        destIdx--;
                    }
                }
                else if (sLen % 2 == 1)
                {
                    dest[destIdx] |= (byte)((value << 4) & 0xF0);
                    destIdx--;
                }
                else
                {
                    dest[destIdx] = (byte)(value & 0x0F);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes each of the first length bytes of source as two uppercase hex characters into
        /// target, so target needs 2 * length bytes: {0x1A, 0xFF} becomes "1AFF". The result is
        /// always true; a target that is too short throws instead.
        /// </summary>
        public static bool HexToStr(byte[] target, byte[] source, byte length)
        {
            uint targetIdx = 0;
            for (uint i = 0; i < length; i++)
            {
                Conv1To2(source[i], target, (int)targetIdx);
                targetIdx += 2;
            }
            return true;
        }

        /// <summary>
        /// Copies length bytes starting at startidx and reads them as a big-endian number through
        /// the overload below.
        /// </summary>
        public static int HexToVal(byte[] str, int startidx, byte length)
        {
            byte[] buffer = new byte[length];
            Buffer.BlockCopy(str, startidx, buffer, 0, length);
            return HexToVal(buffer, length);
        }

        /// <summary>
        /// Reads the first length bytes as a big-endian unsigned number: {0x01, 0x02} gives 1 * 256
        /// + 2 = 258. Beyond four bytes, or with four bytes and a first byte of 0x80 or more, the
        /// value no longer fits a positive int.
        /// </summary>
        public static int HexToVal(byte[] str, byte length)
        {
            int result = 0;
            for (byte i = 0; i < length; i++)
            {
                // Taking bytes from the end makes i the power of 256 for that byte, so the last
                // byte has weight 1.
                byte value = str[length - i - 1];
                int weight = 1;
                for (byte j = 0; j < i; j++)
                    weight *= 256;
                result += value * weight;
            }
            return result;
        }

        /// <summary>
        /// Reads length ASCII digits as a number in base radix, most significant digit first, so "1A"
        /// in base 16 gives 26. A character outside 0-9/A-F/a-f counts as 0, and a digit at or
        /// above radix is not rejected.
        /// </summary>
        public static int StrToVal(byte[] str, byte length, byte radix)
        {
            int result = 0;
            for (byte i = 0; i < length; i++)
            {
                // Walking from the last character makes i the power of radix for that digit, so in
                // "1A" base 16 'A' has weight 1 and '1' has weight 16.
                byte value = CharToByte(str[length - i - 1]);
                int weight = 1;
                for (byte j = 0; j < i; j++)
                    weight *= radix;
                result += value * weight;
            }
            return result;
        }

        /// <summary>
        /// Maps one ASCII hex digit in either case to 0-15. Anything else gives 0, so a caller
        /// cannot tell '0' from a character that is not a digit.
        /// </summary>
        public static byte CharToByte(byte chr)
        {
            byte result;
            if (chr >= '0' && chr <= '9')
                result = (byte)(chr - '0');
            else if (chr >= 'a' && chr <= 'f')
                result = (byte)(chr - 'a' + 10);
            else if (chr >= 'A' && chr <= 'F')
                result = (byte)(chr - 'A' + 10);
            else
                result = 0;
            return result;
        }

        /// <summary>
        /// Writes ch as two uppercase ASCII hex characters: the high nibble at Temp[idx] and the
        /// low nibble at Temp[idx + 1]. ORing a nibble with 0x30 gives '0'-'9' for 0-9; values
        /// 10-15 give 0x3A-0x3F, and adding 7 moves them to 'A'-'F' (0x41-0x46). Example: 0x3C
        /// gives high 3, written as '3', and low 0x0C, written as 0x3C + 7 = 0x43, 'C'.
        /// </summary>
        public static void Conv1To2(byte ch, byte[] Temp, int idx)
        {
            byte high = ch;
            ch &= 0x0F;
            ch |= 0x30;
            if (ch > 0x39)
                ch += 7;
            Temp[idx + 1] = ch;
            high >>= 4;
            high &= 0x0F;
            high |= 0x30;
            if (high > 0x39)
                high += 7;
            Temp[idx] = high;
        }

        /// <summary>
        /// Joins two bytes into a 16-bit word with a as the low byte and b as the high byte:
        /// MAKEWORD(0x34, 0x12) is 0x1234. A high byte of 0x80 or more gives a negative short.
        /// </summary>
        public static short MAKEWORD(byte a, byte b)
        {
            return (short)((a & 0xFF) | ((b & 0xFF) << 8));
        }

        public static byte LOBYTE(short a)
        {
            return (byte)(a & 0xFF);
        }

        /// <summary>
        /// The shift keeps the sign for a negative a, but the cast keeps only the low 8 bits, so
        /// HIBYTE(-1) is 0xFF and HIBYTE(0x1234) is 0x12.
        /// </summary>
        public static byte HIBYTE(short a)
        {
            return (byte)(a >> 8);
        }

        public static int HIWORD(int Number)
        {
            // Masking after the shift makes a negative Number give 0 to 0xFFFF rather than a
            // negative result.
            return (Number >> 16) & 0xFFFF;
        }

        public static int LOWORD(int Number)
        {
            return Number & 0xFFFF;
        }

        /// <summary>
        /// a becomes the low word and b the high word: MAKELONG(0x5678, 0x1234) is 0x12345678. A
        /// high word of 0x8000 or more gives a negative int.
        /// </summary>
        public static int MAKELONG(ushort a, ushort b)
        {
            return (a & 0xFFFF) | ((b & 0xFFFF) << 16);
        }

        /// <summary>
        /// Takes bits 8-15 of an int, while HIBYTE works on a short; both return the same 8 bits
        /// for values that fit a short.
        /// </summary>
        public static int HiByte(int b)
        {
            return (b >> 8) & 0xFF;
        }

        public static int LoByte(int b)
        {
            return b & 0xFF;
        }
        #endregion

        #region 코드 / 이름
        /// <summary>
        /// Formats a CodeName as "Code : Name". A null entry, an empty code or the code "****"
        /// gives "****" with the localized unassigned text. GetCode and GetCodeSize split this " :
        /// " form back apart.
        /// </summary>
        public static string GetCodeNameString(CodeName cn)
        {
            if (cn != null && !string.IsNullOrEmpty(cn.Code) && cn.Code != "****")
                return string.Format("{0} : {1}", cn.Code, cn.Name);
            return string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE));
        }

        /// <summary>
        /// Produces the same "code : name" text from a list lookup. The first entry whose Code
        /// equals code wins, and when none matches the result is the "****" unassigned text.
        /// </summary>
        public static string GetCodeNameString(CodeNames destList, string code)
        {
            string result = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE));
            foreach (CodeName cn in destList.GetCodeNames())
            {
                if (cn.Code == code)
                {
                    result = string.Format("{0} : {1}", code, cn.Name);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the length of the code part, which is the position of " : ", or the whole length
        /// when there is no separator: "A01 : Lobby" gives 3. A null argument throws.
        /// </summary>
        public static int GetCodeSize(string sCodeName)
        {
            int size = sCodeName.IndexOf(" : ");
            if (size < 0)
                size = sCodeName.Length;
            return size;
        }

        /// <summary>
        /// Extracts the code part of a display text; null or empty gives "****". If the text holds
        /// a colon anywhere, it cuts at " : ", and otherwise at " - ": "A01 : Lobby" and "A01 -
        /// Lobby" both give "A01". When the chosen separator is not found, the whole text is
        /// returned.
        /// </summary>
        public static string GetCode(string sCodeName)
        {
            string code;
            if (string.IsNullOrEmpty(sCodeName))
            {
                code = "****";
            }
            else
            {
                int pos = sCodeName.Contains(':') ? sCodeName.IndexOf(" : ") : sCodeName.IndexOf(" - ");
                if (pos < 0)
                    code = sCodeName;
                else
                    code = sCodeName.Remove(pos);
            }
            return code;
        }
        #endregion

        #region 검사
        /// <summary>
        /// Accepts picture data only when it is longer than the marshalled size of Picture_header
        /// and the header's Type field starts with "JPG" in any case. Any exception while
        /// converting the header also counts as invalid.
        /// </summary>
        public static bool IsValidPicture(byte[] pPictureData, int PictureLen)
        {
            try
            {
                Picture_header header = new Picture_header();
                // The header must be followed by at least one byte of image data, so a length
                // equal to the header size is refused.
                if (PictureLen <= Marshal.SizeOf(header))
                    return false;
                converter.DataManager.ByteToStruct(pPictureData, header);
                if (GetString(header.Type, 0, 3).ToUpper() == "JPG")
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// NumberStyles.Any with the invariant culture accepts signs, a decimal point, thousands
        /// separators, an exponent, parentheses and surrounding white space, so "1,000", "-2.5e3"
        /// and "(5)" all count as numeric. Null or empty text returns false.
        /// </summary>
        public static bool IsNumeric(string sText)
        {
            try
            {
                double value;
                if (double.TryParse(sText, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out value))
                    return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// An ASCII-only letter-or-digit test: letters outside A-Z and a-z, such as accented
        /// letters or Hangul, fail.
        /// </summary>
        public static bool isalnum(char c)
        {
            if (c >= 'a' && c <= 'z')
                return true;
            if (c >= 'A' && c <= 'Z')
                return true;
            if (c >= '0' && c <= '9')
                return true;
            return false;
        }

        /// <summary>
        /// With len greater than 0 the code must be exactly len ASCII letters or digits. With len
        /// of 0 or less, any length up to 30 passes, including an empty string. A null code throws.
        /// </summary>
        public static bool IsRightCode(string code, int len)
        {
            if (len > 0)
            {
                if (code.Length != len)
                    return false;
                char[] chars = code.ToCharArray();
                for (int i = 0; i < len; i++)
                {
                    if (!isalnum(chars[i]))
                        return false;
                }
            }
            else
            {
                int length = code.Length;
                if (length > 30)
                    return false;
                char[] chars = code.ToCharArray();
                for (int i = 0; i < length; i++)
                {
                    if (!isalnum(chars[i]))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// What a code may hold: TYPE_INT digits only, TYPE_STR letters and digits.
        /// </summary>
        public enum ENUM_CODE_TYPE
        {
            TYPE_INT,
            TYPE_STR
        }

        /// <summary>
        /// Any length up to 30, as IsRightCode(code, 0); TYPE_INT also refuses letters.
        /// </summary>
        public static bool IsRightCode(string code, ENUM_CODE_TYPE type)
        {
            // Length and characters are checked first. TYPE_INT then also rejects letters, so
            // "0012" passes and "12A" fails.
            if (!IsRightCode(code, 0))
                return false;
            if (type == ENUM_CODE_TYPE.TYPE_INT)
            {
                foreach (char c in code)
                {
                    if (c < '0' || c > '9')
                        return false;
                }
            }
            return true;
        }
        #endregion

        #region 지문 고속검색
        /// <summary>
        /// Rebuilds the fingerprint fast-search database from userFingers. It returns false without
        /// touching the database when InitFastSearch is off. Otherwise it clears the database, adds
        /// each template under its user finger ID, and returns true.
        /// </summary>
        public static bool CreateFastSearchData(UserFinger[] userFingers)
        {
            if (!SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                return false;

            // Clearing first makes every call a full rebuild: a finger missing from userFingers is
            // no longer in the database afterwards.
            Global.BioAPI_fastSearch.ClearDB();
            for (int i = 0; i < userFingers.Length; i++)
            {
                // Each template is handed over as a text-encoded FIR. The stored IsWideChar value
                // becomes the SDK flag, with any nonzero value meaning true.
                UCBioAPI.Type.FIR_TEXTENCODE textFIR = new UCBioAPI.Type.FIR_TEXTENCODE();
                textFIR.IsWideChar = userFingers[i].IsWideChar != 0;
                textFIR.TextFIR = userFingers[i].strTextFIR;
                UCBioAPI.Type.INPUT_FIR inputFIR = new UCBioAPI.Type.INPUT_FIR();
                inputFIR.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                inputFIR.InputFIR.TextFIR = textFIR;
                UCBioAPI.FastSearch.FP_INFO[] fpInfo;
                // The ID is cast to uint, so a negative ID becomes a large unsigned value.
                Global.BioAPI_fastSearch.AddFIR(inputFIR, (uint)userFingers[i].ID, out fpInfo);
            }
            return true;
        }
        #endregion

        #region 에러코드
        /// <summary>
        /// Turns an error code into its ASCII digits padded to at least four: 7 gives "0007", which
        /// is {0x30, 0x30, 0x30, 0x37}. Codes with more digits give longer arrays.
        /// </summary>
        public static byte[] ConvertErrorCode(int ErrorCode)
        {
            string text = string.Format("{0:d4}", ErrorCode);
            char[] chars = text.ToCharArray();
            byte[] result = new byte[chars.Length];
            for (int i = 0; i < chars.Length; i++)
                result[i] = Convert.ToByte(chars[i]);
            return result;
        }

        /// <summary>
        /// Compares a device's ASCII error field with ErrorCode padded to four digits. GetString
        /// stops at the first zero byte, so a NUL-padded field such as "0007\0" matches 7. The
        /// field is decoded with the configured encoding.
        /// </summary>
        public static bool IsErrorCode(byte[] pErrorCode, int ErrorCode)
        {
            string expected = ErrorCode.ToString().PadLeft(4, '0');
            string actual = GetString(pErrorCode);
            if (actual == expected)
                return true;
            return false;
        }
        #endregion

        #region 이미지
        /// <summary>
        /// Maps an extension name to an ImageFormat, ignoring case. Unknown names, including "jpeg"
        /// and "tiff", fall back to BMP.
        /// </summary>
        public static byte[] ImageToByteArray(Image imageIn, string format)
        {
            ImageFormat imageFormat;
            switch (format.ToLower())
            {
                case "jpg":
                    imageFormat = ImageFormat.Jpeg;
                    break;
                case "bmp":
                    imageFormat = ImageFormat.Bmp;
                    break;
                case "gif":
                    imageFormat = ImageFormat.Gif;
                    break;
                case "png":
                    imageFormat = ImageFormat.Png;
                    break;
                case "tif":
                    imageFormat = ImageFormat.Tiff;
                    break;
                default:
                    imageFormat = ImageFormat.Bmp;
                    break;
            }
            return ImageToByteArray(imageIn, imageFormat);
        }

        public static byte[] ImageToByteArray(Image imageIn, ImageFormat format)
        {
            // A null image gives an empty array rather than null. A null format saves the image in
            // its own RawFormat.
            if (imageIn == null)
                return new byte[0];
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, format ?? imageIn.RawFormat);
            return ms.ToArray();
        }

        /// <summary>
        /// The stream is not disposed: an Image made by Image.FromStream needs its stream open for
        /// the image's lifetime. Data that is not a readable image throws ArgumentException.
        /// </summary>
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image image = Image.FromStream(ms);
            return image;
        }
        #endregion

        #region 날짜
        /// <summary>
        /// Dates are yyyyMMdd text, and only the first eight characters are read. The result is the
        /// DayOfWeek number, from 0 for Sunday to 6 for Saturday. Short text, non-digits or an
        /// impossible date throw.
        /// </summary>
        public static int GetDayOfWeek(string sDate)
        {
            DateTime date = new DateTime(Convert.ToInt32(sDate.Substring(0, 4)), Convert.ToInt32(sDate.Substring(4, 2)), Convert.ToInt32(sDate.Substring(6, 2)), 0, 0, 0);
            return (int)date.DayOfWeek;
        }

        /// <summary>
        /// Adds diff days, where a negative value goes back, and formats the result as yyyyMMdd.
        /// DateTime carries month and year boundaries.
        /// </summary>
        public static string GetDiffDate(string sDate, int diff)
        {
            DateTime date = new DateTime(Convert.ToInt32(sDate.Substring(0, 4)), Convert.ToInt32(sDate.Substring(4, 2)), Convert.ToInt32(sDate.Substring(6, 2)), 0, 0, 0);
            return date.AddDays(diff).ToString("yyyyMMdd");
        }

        /// <summary>
        /// Counts whole days from sDate to eDate: positive when eDate is later, 0 for the same day,
        /// negative when earlier. Both dates are midnight, so the count is exact.
        /// </summary>
        public static int GetDiffDays(string sDate, string eDate)
        {
            DateTime start = new DateTime(Convert.ToInt32(sDate.Substring(0, 4)), Convert.ToInt32(sDate.Substring(4, 2)), Convert.ToInt32(sDate.Substring(6, 2)), 0, 0, 0);
            DateTime end = new DateTime(Convert.ToInt32(eDate.Substring(0, 4)), Convert.ToInt32(eDate.Substring(4, 2)), Convert.ToInt32(eDate.Substring(6, 2)), 0, 0, 0);
            return (end - start).Days;
        }

        /// <summary>
        /// Numbers 1 to 12 give the month name in the current language; any other number gives an
        /// empty string.
        /// </summary>
        public static string GetMonthStr(int nMonth)
        {
            switch (nMonth)
            {
                case 1: return MultiLanguage.GetText(MultiLanUnique.TDS_JANUARY);
                case 2: return MultiLanguage.GetText(MultiLanUnique.TDS_FEBRUARY);
                case 3: return MultiLanguage.GetText(MultiLanUnique.TDS_MARCH);
                case 4: return MultiLanguage.GetText(MultiLanUnique.TDS_APRIL);
                case 5: return MultiLanguage.GetText(MultiLanUnique.TDS_MAY);
                case 6: return MultiLanguage.GetText(MultiLanUnique.TDS_JUNE);
                case 7: return MultiLanguage.GetText(MultiLanUnique.TDS_JULY);
                case 8: return MultiLanguage.GetText(MultiLanUnique.TDS_AUGUST);
                case 9: return MultiLanguage.GetText(MultiLanUnique.TDS_SEPTEMBER);
                case 10: return MultiLanguage.GetText(MultiLanUnique.TDS_OCTOBER);
                case 11: return MultiLanguage.GetText(MultiLanUnique.TDS_NOVEMBER);
                case 12: return MultiLanguage.GetText(MultiLanUnique.TDS_DECEMBER);
                default: return "";
            }
        }

        /// <summary>
        /// Reverse of GetMonthStr through an exact, case-sensitive match against the current
        /// language's texts. Text matching no month gives 0.
        /// </summary>
        public static int GetMonthInt(string strMonth)
        {
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_JANUARY)) return 1;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_FEBRUARY)) return 2;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_MARCH)) return 3;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_APRIL)) return 4;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_MAY)) return 5;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_JUNE)) return 6;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_JULY)) return 7;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_AUGUST)) return 8;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_SEPTEMBER)) return 9;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_OCTOBER)) return 10;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_NOVEMBER)) return 11;
            if (strMonth == MultiLanguage.GetText(MultiLanUnique.TDS_DECEMBER)) return 12;
            return 0;
        }
        #endregion

        #region 색상 / 유니코드
        /// <summary>
        /// Text without a comma is taken as a color name such as "Red". Otherwise the first three
        /// comma-separated numbers are red, green and blue: "255,128,0" gives orange. Fewer than
        /// three numbers or a value outside 0-255 throws, and parts after the third are ignored.
        /// </summary>
        public static Color GetColor(string rgb)
        {
            string[] parts = rgb.Split(new char[] { ',' });
            if (parts.Length == 1)
                return Color.FromName(rgb);
            if (parts.Length > 1)
                return Color.FromArgb(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]));
            return Color.Yellow;
        }

        /// <summary>
        /// Replaces each character in Unicode category OtherLetter, such as Hangul syllables and
        /// CJK ideographs, with "&amp;#" and its decimal code; all other characters pass unchanged.
        /// U+AC00 becomes "&amp;#44032".
        /// </summary>
        public static string getStringToUnicodeHTML(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in str.ToCharArray())
            {
                if (char.GetUnicodeCategory(ch) == UnicodeCategory.OtherLetter)
                {
                    int code = Convert.ToInt32(ch);
                    sb.Append("&#" + code);
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        public static string getStringToUnicode(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in str.ToCharArray())
            {
                if (char.GetUnicodeCategory(ch) == UnicodeCategory.OtherLetter)
                {
                    int code = Convert.ToInt32(ch);
                    string hex = string.Format("{0:X}", code);
                    sb.Append("\\u" + hex);
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        public static string UnicodeToString(string str, int codePage)
        {
            Encoding encoding = Encoding.GetEncoding(codePage);
            encoding.GetBytes(str);
            return str;
        }
        #endregion

        #region 인코딩
        /// <summary>
        /// Decodes the whole array, stopping at the first zero byte.
        /// </summary>
        public static string GetString(byte[] bytes)
        {
            return GetString(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Decodes count bytes from index with the configured encoding. count is first limited to
        /// the array length.
        /// </summary>
        public static string GetString(byte[] bytes, int index, int count)
        {
            if (count > bytes.Length)
                count = bytes.Length;
            string result = "";
            // Text stops at the first zero byte within the count bytes from index, so NUL-padded
            // fixed-size fields decode without trailing NULs. If there is no zero byte there,
            // count is only clamped to the array length.
            int zeroIdx = Array.IndexOf<byte>(bytes, 0, index, Math.Min(count, bytes.Length - index));
            // count becomes the number of bytes before the zero, so a zero at index gives an empty
            // string.
            if (zeroIdx >= 0)
                count = zeroIdx - index;

            // The configuration holds an encoding's EncodingName, which is compared with each
            // built-in encoding in turn. Null or an unrecognized name falls back to
            // Encoding.Default. GetBytes checks the same list, so an encoding added here also
            // needs adding there.
            string encodingName = SystemConfig.RemoteConfig.General.Encoding;
            if (encodingName == null)
                result = Encoding.Default.GetString(bytes, index, count);
            else if (encodingName == Encoding.Default.EncodingName)
                result = Encoding.Default.GetString(bytes, index, count);
            else if (encodingName == Encoding.ASCII.EncodingName)
                result = Encoding.ASCII.GetString(bytes, index, count);
            else if (encodingName == Encoding.UTF7.EncodingName)
                result = Encoding.UTF7.GetString(bytes, index, count);
            else if (encodingName == Encoding.UTF8.EncodingName)
                result = Encoding.UTF8.GetString(bytes, index, count);
            else if (encodingName == Encoding.UTF32.EncodingName)
                result = Encoding.UTF32.GetString(bytes, index, count);
            else if (encodingName == Encoding.Unicode.EncodingName)
                result = Encoding.Unicode.GetString(bytes, index, count);
            else if (encodingName == Encoding.BigEndianUnicode.EncodingName)
                result = Encoding.BigEndianUnicode.GetString(bytes, index, count);
            else
                result = Encoding.Default.GetString(bytes, index, count);
            return result;
        }

        /// <summary>
        /// Encodes with the same configured encoding as GetString, so text written here reads back
        /// there under the same setting. No terminating zero byte is added.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            byte[] result;
            string encodingName = SystemConfig.RemoteConfig.General.Encoding;
            if (encodingName == null)
                result = Encoding.Default.GetBytes(str);
            else if (encodingName == Encoding.Default.EncodingName)
                result = Encoding.Default.GetBytes(str);
            else if (encodingName == Encoding.ASCII.EncodingName)
                result = Encoding.ASCII.GetBytes(str);
            else if (encodingName == Encoding.UTF7.EncodingName)
                result = Encoding.UTF7.GetBytes(str);
            else if (encodingName == Encoding.UTF8.EncodingName)
                result = Encoding.UTF8.GetBytes(str);
            else if (encodingName == Encoding.UTF32.EncodingName)
                result = Encoding.UTF32.GetBytes(str);
            else if (encodingName == Encoding.Unicode.EncodingName)
                result = Encoding.Unicode.GetBytes(str);
            else if (encodingName == Encoding.BigEndianUnicode.EncodingName)
                result = Encoding.BigEndianUnicode.GetBytes(str);
            else
                result = Encoding.Default.GetBytes(str);
            return result;
        }

        /// <summary>
        /// Gives the byte size of a value as packed into a packet. A string gives its encoded byte
        /// count, a char 1, a byte array its length, an int 4, a short 2 and a long 8. An array
        /// with another element type throws at the cast, and any other type, such as byte or
        /// double, throws because bytes is still null.
        /// </summary>
        public static int GetLength(object obj)
        {
            byte[] bytes = null;
            if (obj is string)
            {
                bytes = GetBytes((string)obj);
            }
            else
            {
                if (obj is char)
                    return 1;
                if (obj is Array)
                {
                    bytes = (byte[])obj;
                }
                else
                {
                    if (obj is int)
                        return 4;
                    if (obj is short)
                        return 2;
                    if (obj is long)
                        return 8;
                }
            }
            return bytes.Length;
        }
        #endregion

        #region 지문 이름
        /// <summary>
        /// Numbers 1 to 9 give their localized finger names. Any other value, including 0 and 10,
        /// gets the TDS_FINGER_10 name.
        /// </summary>
        public static string GetFingerName(int fingerID)
        {
            string name = "";
            switch (fingerID)
            {
                case 1:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_1);
                    break;
                case 2:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_2);
                    break;
                case 3:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_3);
                    break;
                case 4:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_4);
                    break;
                case 5:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_5);
                    break;
                case 6:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_6);
                    break;
                case 7:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_7);
                    break;
                case 8:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_8);
                    break;
                case 9:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_9);
                    break;
                default:
                    name = MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_10);
                    break;
            }
            return name;
        }

        /// <summary>
        /// Reverse of GetFingerName for 1 to 9 only. Any other text, including the TDS_FINGER_10
        /// name, returns 0.
        /// </summary>
        public static int GetFingerIndex(string fingerString)
        {
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_1)) return 1;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_2)) return 2;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_3)) return 3;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_4)) return 4;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_5)) return 5;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_6)) return 6;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_7)) return 7;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_8)) return 8;
            if (fingerString == MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_9)) return 9;
            return 0;
        }
        #endregion

        #region memcpy
        /// <summary>
        /// Converts eight ASCII digits in yyyyMMdd order at idx into 4 bytes. The year is stored as
        /// an Int16 in bytes 0-1 in machine byte order, the month in byte 2 and the day in byte 3.
        /// On any copy or parse error, the array is returned as filled so far with the rest zero,
        /// so an all-zero field gives four zero bytes.
        /// </summary>
        public static byte[] ConvertDateLimit(byte[] pDateLimit, int idx)
        {
            byte[] result = new byte[4];
            byte[] buffer = new byte[5];
            try
            {
                memcpy(buffer, 0, pDateLimit, idx, 4);
                string text = GetString(buffer, 0, 4);
                // A year above 32767 or any non-digit throws and lands in the catch.
                short year = Convert.ToInt16(text);
                Marshal.WriteInt16(result, 0, year);

                buffer = new byte[2];
                memcpy(buffer, 0, pDateLimit, idx + 4, 2);
                text = GetString(buffer, 0, 2);
                text = text.Replace("\0\0", "0");
                result[2] = Convert.ToByte(text);

                buffer = new byte[2];
                memcpy(buffer, 0, pDateLimit, idx + 6, 2);
                text = GetString(buffer, 0, 2);
                text = text.Replace("\0\0", "0");
                result[3] = Convert.ToByte(text);
                return result;
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Copies len bytes between the given offsets. len is first cut to the total length of each
        /// array. A copy that still runs past either end, counting the offsets, is rethrown as
        /// InvalidDataException with the sizes, offsets and the source decoded as text.
        /// </summary>
        public static void memcpy(byte[] dest, int destIdx, byte[] source, int sourceIdx, int len)
        {
            try
            {
                if (len > source.Length)
                    len = source.Length;
                if (len > dest.Length)
                    len = dest.Length;
                Buffer.BlockCopy(source, sourceIdx, dest, destIdx, len);
            }
            catch
            {
                string format = "Index range error (dest:{0}, destIdx:{1}, source:{2}={3}, sourceIdx:{4}, len:{5})";
                object[] args = new object[6];
                args[0] = dest.Length;
                args[1] = destIdx;
                args[2] = source.Length;
                args[3] = GetString(source);
                args[4] = sourceIdx;
                args[5] = len;
                throw new InvalidDataException(string.Format(format, args));
            }
        }

        /// <summary>
        /// Reads 2 bytes at idx as a short in BitConverter's machine byte order, so {0x34, 0x12}
        /// gives 0x1234 on a little-endian machine. Both branches give the same value.
        /// </summary>
        public static void memcpy(ref short dest, byte[] source, int idx)
        {
            if (source.Length > 2)
            {
                byte[] buffer = new byte[2];
                Buffer.BlockCopy(source, idx, buffer, 0, 2);
                dest = BitConverter.ToInt16(buffer, 0);
                return;
            }
            dest = BitConverter.ToInt16(source, idx);
        }

        /// <summary>
        /// Same as the short version, but the 2 bytes are read as unsigned.
        /// </summary>
        public static void memcpy(ref ushort dest, byte[] source, int idx)
        {
            if (source.Length > 2)
            {
                byte[] buffer = new byte[2];
                Buffer.BlockCopy(source, idx, buffer, 0, 2);
                dest = BitConverter.ToUInt16(buffer, 0);
                return;
            }
            dest = BitConverter.ToUInt16(source, idx);
        }

        public static void memcpy(ref int dest, byte[] source, int idx)
        {
            // Reads 4 bytes at idx in machine byte order; fewer than 4 bytes from idx throws.
            dest = BitConverter.ToInt32(source, idx);
        }

        /// <summary>
        /// Reads 8 bytes as a long and keeps only its low 32 bits as a whole number. dest therefore
        /// holds an integer value, not the bytes reinterpreted as an IEEE double, unlike the object
        /// overload below, which writes a double's IEEE bytes.
        /// </summary>
        public static void memcpy(ref double dest, byte[] source, int idx)
        {
            dest = (int)BitConverter.ToInt64(source, idx);
        }

        /// <summary>
        /// Writes the 4 bytes of the value (little-endian), as the 32-bit program did; fewer when
        /// dest ends first, as callers that fill a 2-byte length field expect.
        /// </summary>
        public static void memcpy(byte[] dest, int idx, int source)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(source), 0, dest, idx, Math.Min(4, dest.Length - idx));
        }

        /// <summary>
        /// The double is cut toward zero and its low 32 bits are written through the int overload,
        /// so 3.9 writes 3.
        /// </summary>
        public static void memcpy(byte[] dest, int idx, double source)
        {
            memcpy(dest, idx, (int)(long)source);
        }

        /// <summary>
        /// source must be a boxed IntPtr, and any other boxed type throws InvalidCastException. In
        /// a 64-bit process, a pointer value that does not fit an int throws OverflowException.
        /// </summary>
        public static void memcpy(byte[] dest, int idx, object source)
        {
            memcpy(dest, idx, (int)(IntPtr)source);
        }

        /// <summary>
        /// Copies src into dest according to its runtime type. A string is encoded with GetBytes
        /// and copied whole, ignoring srcIdx and len. An int, long or byte is written as 4 bytes. An array must be a byte[], or the cast throws. A short, ushort or
        /// double is taken from its BitConverter bytes at srcIdx for len bytes.
        /// </summary>
        public static void memcpy(byte[] dest, int dstIdx, object src, int srcIdx, int len)
        {
            if (src is string)
            {
                byte[] bytes = GetBytes((string)src);
                // All encoded bytes are copied; dest needs room for them from dstIdx, or BlockCopy
                // throws.
                Buffer.BlockCopy(bytes, 0, dest, dstIdx, bytes.Length);
                return;
            }
            if (src is int)
            {
                memcpy(dest, dstIdx, (int)src);
                return;
            }
            if (src is long)
            {
                // Only the low 32 bits of a long are written.
                memcpy(dest, dstIdx, (int)(long)src);
                return;
            }
            if (src is Array)
            {
                // srcIdx and len are used exactly as given.
                Buffer.BlockCopy((byte[])src, srcIdx, dest, dstIdx, len);
                return;
            }
            if (src is short || src is ushort)
            {
                // The buffer has len bytes; the value's two bytes fill the start and the rest stay
                // zero. With len 2 and srcIdx 0 exactly the value's two bytes are copied, and len
                // 1 copies only the first. The final copy reads len bytes from a len-byte buffer,
                // so srcIdx must be 0.
                byte[] buffer = new byte[len];
                if (src is short)
                    memcpy(buffer, 0, BitConverter.GetBytes((short)src), 0, 2);
                if (src is ushort)
                    memcpy(buffer, 0, BitConverter.GetBytes((ushort)src), 0, 2);
                Buffer.BlockCopy(buffer, srcIdx, dest, dstIdx, len);
                return;
            }
            if (src is byte)
            {
                // A byte binds to the int overload, so four bytes are written with the value first
                // in little-endian order.
                memcpy(dest, dstIdx, (byte)src);
                return;
            }
            if (src is double)
            {
                // Unlike memcpy(ref double), this writes the double's IEEE bytes, taking len of
                // them from srcIdx.
                byte[] bytes = BitConverter.GetBytes((double)src);
                Buffer.BlockCopy(bytes, srcIdx, dest, dstIdx, len);
            }
        }
        #endregion

        #region 사용자 속성
        /// <summary>
        /// Derives USER_PROPERTY flags from AuthTypeEx. When it is positive, all four flags are
        /// cleared, the flags for codes 15 to 26 are set (23 gives operation, card and finger), and
        /// the result is written back through the User_Property setter. Codes 16 and 20 both give
        /// card only, and positive codes outside 15 to 26 leave all four false. Zero or negative
        /// values leave the property untouched.
        /// </summary>
        public static void GetUserPropertyFromAuthTypeEx(PK_USER_INFO pUserInfo)
        {
            if (pUserInfo.AuthTypeEx > 0)
            {
                USER_PROPERTY property = pUserInfo.User_Property();
                property.operation = false;
                property.card = false;
                property.finger = false;
                property.password = false;
                switch (pUserInfo.AuthTypeEx)
                {
                    case 15:
                        property.password = true;
                        break;
                    case 16:
                        property.card = true;
                        break;
                    case 17:
                        property.finger = true;
                        break;
                    case 18:
                        property.card = true;
                        property.finger = true;
                        break;
                    case 19:
                        property.card = true;
                        property.operation = true;
                        break;
                    case 20:
                        property.card = true;
                        break;
                    case 21:
                        property.finger = true;
                        property.operation = true;
                        break;
                    case 22:
                        property.password = true;
                        property.operation = true;
                        break;
                    case 23:
                        property.operation = true;
                        property.card = true;
                        property.finger = true;
                        break;
                    case 24:
                        property.operation = true;
                        property.card = true;
                        property.password = true;
                        break;
                    case 25:
                        property.operation = true;
                        property.finger = true;
                        property.password = true;
                        break;
                    case 26:
                        property.operation = true;
                        property.card = true;
                        property.finger = true;
                        property.password = true;
                        break;
                }
                pUserInfo.User_Property(property);
            }
        }
        #endregion

        #region 알람 / 결과 텍스트
        /// <summary>
        /// Decides whether an ACU alarm of log_class may pop up. Classes below 100 always pass.
        /// Each listed class reads its AlarmPopup.ACUAlarm flag, and classes 100 or above that are
        /// not listed also pass. Classes 651 and 654 share the SpecialCodes flag.
        /// </summary>
        public static bool CheckACUAlarmAuthority(int log_class)
        {
            if (log_class < 100)
                return true;

            bool result = true;
            switch (log_class)
            {
                case 100:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.Medical;
                    break;
                case 110:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.FireAlarms;
                    break;
                case 120:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.PanicAlarms;
                    break;
                case 130:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.BurglarAlarms;
                    break;
                case 140:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.GeneralAlarms;
                    break;
                case 150:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.HourNonBurglary;
                    break;
                case 200:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.FireSupervisory;
                    break;
                case 300:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SystemTroubles;
                    break;
                case 320:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SounderRelayTroubles;
                    break;
                case 330:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SystemPeripheralTroubles;
                    break;
                case 350:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.CommunicationTroubles;
                    break;
                case 370:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.ProtectionLoop;
                    break;
                case 380:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.Sensor;
                    break;
                case 400:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.OpenClose;
                    break;
                case 411:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.RemoteAccess;
                    break;
                case 421:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.AccessControl;
                    break;
                case 501:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SystemDisables;
                    break;
                case 520:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SounderRelayDisables;
                    break;
                case 531:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SystemPeripheralDisables;
                    break;
                case 551:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.CommunicationDisables;
                    break;
                case 570:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.Bypasses;
                    break;
                case 601:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.TestMisc;
                    break;
                case 621:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.EventLog;
                    break;
                case 630:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.Scheduling;
                    break;
                case 641:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.PersonnelMonitoring;
                    break;
                case 651:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SpecialCodes;
                    break;
                case 654:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.SpecialCodes;
                    break;
                case 700:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.Expand;
                    break;
                case 999:
                    result = SystemConfig.RemoteConfig.AlarmPopup.ACUAlarm.Other;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps an authentication result code to localized text. Unlisted codes, such as 7, 8, 12,
        /// 18 to 31, values above 33 and negatives, give the generic failure text. Code 32 has its
        /// own soft-passback success text, apart from 0.
        /// </summary>
        public static string GetAuthResultText(int Result)
        {
            string text;
            switch (Result)
            {
                case 0:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
                    break;
                case 1:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_INVALID_USER);
                    break;
                case 2:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_MATCHING_FAILED);
                    break;
                case 3:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_NO_PERMISSION);
                    break;
                case 4:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_CAPTURE_FAILED);
                    break;
                case 5:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_DUPLICATE);
                    break;
                case 6:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_BAD_PASSBACK);
                    break;
                case 9:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FACE_DETECTION);
                    break;
                case 10:
                    text = MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_ATTEMPT);
                    break;
                case 11:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_MEALPAY);
                    break;
                case 13:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOT_EXISTS_MEALCODE);
                    break;
                case 14:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_PERIOD);
                    break;
                case 15:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_MEAL_LIMIT);
                    break;
                case 16:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_DAY_LIMIT);
                    break;
                case 17:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_MONTH_LIMIT);
                    break;
                case 32:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_SOFT_PASSBACK_SUCCESS);
                    break;
                case 33:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_DURESS);
                    break;
                default:
                    text = MultiLanguage.GetText(MultiLanUnique.TDS_FAIL);
                    break;
            }
            return text;
        }

        /// <summary>
        /// Maps a mobile key error number to localized text. Codes 1 to 3 share one text and 4 to 6
        /// another. Code 204 shows the same text as 101, and 599 shows the MSG509 text. Any
        /// unlisted number gives the generic other-error text.
        /// </summary>
        public static string GetMkeyErrorCode(int err)
        {
            switch (err)
            {
                case 0: return MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS);
                case 1:
                case 2:
                case 3: return MultiLanguage.GetText(MultiLanUnique.TDS_MOBILEKEY_NOT_ADMIN_LOGON);
                case 4:
                case 5:
                case 6: return MultiLanguage.GetText(MultiLanUnique.TDS_MOBILEKEY_REQ_FAILED);
                case 10: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG010);
                case 20: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG020);
                case 30: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG030);
                case 101: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG101);
                case 102: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG102);
                case 103: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG103);
                case 201: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG201);
                case 202: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG202);
                case 203: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG203);
                case 204: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG101);
                case 205: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG205);
                case 206: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG206);
                case 207: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG207);
                case 208: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG208);
                case 209: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG209);
                case 210: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG210);
                case 211: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG211);
                case 301: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG301);
                case 302: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG302);
                case 303: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG303);
                case 304: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG304);
                case 401: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG401);
                case 402: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG402);
                case 403: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG403);
                case 404: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG404);
                case 405: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG405);
                case 406: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG406);
                case 407: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG407);
                case 408: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG408);
                case 409: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG409);
                case 410: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG410);
                case 411: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG411);
                case 501: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG501);
                case 502: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG502);
                case 503: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG503);
                case 504: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG504);
                case 505: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG505);
                case 506: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG506);
                case 507: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG507);
                case 508: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG508);
                case 599: return MultiLanguage.GetText(MultiLanUnique.TDS_IMKEY_MSG509);
                default: return MultiLanguage.GetText(MultiLanUnique.TDS_OTHER_ERROR);
            }
        }
        #endregion
    }
}
