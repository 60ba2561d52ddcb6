/*
 * Holds the MCP040 terminal's whole configuration as one packed, sequential block that converts to
 * and from a flat byte buffer. Field order and the fixed array sizes set each section's byte
 * offset, so Get and Set depend on them matching the buffer layout. Get serializes the current
 * fields, and Set fills them from a received buffer after padding or truncating it to the
 * marshaled size.
 */
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using System.Runtime.InteropServices;

namespace dravalix.presentation.view.terminal
{
    ///
    /// MCP040에서 사용하는 구조체
    ///
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MCP040_Appconfig
    {
        public MCP_NetInfo netSettings;                                // 단말기 네트웍 세팅
        /// <summary>
        /// Each SizeConst fixes how many elements are marshaled, so changing one shifts the offset
        /// of every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public ReaderOptions[] reader;                              // 리더기 사용유무
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public MCP_Partition[] part;                                // 사용자 설정 (12bytes * 4EA)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public MCP_Zone[] zone;                                     // 존 정보 (16bytes * 8EA)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public MCP_Output[] pgm;                                    // PGM (32bytes * 8EA)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public MCP_DoorOption[] door;                               // 도어 설정 (24bytes * 4EA)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public MCP_Input[] inputs;                                  // 입력장치 설정 (16bytes * 4EA)
        public MCP_SystemOptions sysOpt;                            // 시스템 설정 (24bytes * 1EA)
        public Udp_setconfig udpset;                                // 통신 설정 (56bytes * 1EA)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 116)]
        public byte[] resv;                                         // 116 bytes

        public MCP040_Appconfig()
        {
            resv = new byte[116];
        }

        public byte[] Get()
        {
            byte[] buff = DataManager.StructToByte(this);
            return buff;
        }

        public void Set(byte[] buff)
        {
            // The input is copied into a zeroed buffer of exactly the marshaled size, taking at
            // most that many bytes. A longer input has its tail ignored, and a shorter one leaves
            // the remaining fields zero, so ByteToStruct always receives a full-size buffer.
            byte[] r = new byte[Marshal.SizeOf(new MCP040_Appconfig())];
            if (buff.Length > r.Length)
                Common.memcpy(r, 0, buff, 0, r.Length);
            else
                Common.memcpy(r, 0, buff, 0, buff.Length);

            DataManager.ByteToStruct(r, this);
        }
    }
}
