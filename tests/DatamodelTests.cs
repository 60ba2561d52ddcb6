using System.Runtime.InteropServices;
using dravalix.datamodel;
using Xunit;

namespace Dravalix.Tests
{
    public class DatamodelTests
    {
        // Flag structs use [BitfieldLength] packing. Fields go in declaration order, and the first
        // field takes the lowest bits. The terminal status word and the sync bytes both rely on
        // this order.
        [Fact]
        public void TerminalStatusBitsUnpackInDeclarationOrder()
        {
            // conn = 1 (bit 0), tlock = 2 (bits 1-2), door = 5 (bits 4-6), fire = 1 (bit 9).
            var status = new Terminal_status_2 { nTS = 0x1u | (2u << 1) | (5u << 4) | (1u << 9) };

            Terminal_state state = status.GetTerminalStatus();

            Assert.Equal(1u, state.conn);
            Assert.Equal(2u, state.tlock);
            Assert.Equal(0u, state.dlock);
            Assert.Equal(5u, state.door);
            Assert.Equal(0u, state.cover);
            Assert.Equal(1u, state.fire);
            Assert.Equal(0u, state.panic);
        }

        [Fact]
        public void ChangedUserDataPropertyPacksFingerIntoBitZero()
        {
            Assert.Equal(0, CHANGED_USERDATA_PROPERTY_1.NONE.GetByte());
            Assert.Equal(1, new CHANGED_USERDATA_PROPERTY_1 { finger = true }.GetByte());
            Assert.Equal(2, new CHANGED_USERDATA_PROPERTY_1 { rfid = true }.GetByte());
            Assert.Equal(3, new CHANGED_USERDATA_PROPERTY_1 { finger = true, rfid = true }.GetByte());
        }

        // Every packet starts with this header. Senders write it as 32 bytes and ExtraDataLen
        // sits at offset 28.
        [Fact]
        public void PacketHeaderIsThirtyTwoBytes()
        {
            Assert.Equal(32, Marshal.SizeOf(typeof(PACKET_HEADER)));
            Assert.Equal(28, (int)Marshal.OffsetOf(typeof(PACKET_HEADER), "ExtraDataLen"));
        }
    }
}
