// Part of the fingerprint scanner SDK stand-in (see UCBioAPI.cs): the card reader, which holds no card.
namespace UNIONCOMM.SDK.UCBioBSP
{
    public partial class UCBioAPI
    {
        /// <summary>The scanner's card reader. No card is ever placed on it, so every card access answers NoCard.</summary>
        public class SmartCard
        {
            public enum AUTH_MODE
            {
                KEY_A = 0x60,
                A = KEY_A,
                KEY_B = 0x61,
            }

            public enum LED_MODE
            {
                ON = 1,
                GREEN_ON = ON,
                RED = 2,
            }

            /// <summary>What the callers show as "place the card".</summary>
            private const uint NoCard = Error.SMARTCARD + 2;

            public SmartCard(UCBioAPI bsp)
            {
            }

            public uint RFPowerOn()
            {
                return Error.NONE;
            }

            public uint RFPowerOff()
            {
                return Error.NONE;
            }

            public uint ReadSerial(out byte[] serial)
            {
                serial = new byte[0];
                return NoCard;
            }

            public uint ReadBlock(byte sector, byte block, out byte[] data, byte[] key, AUTH_MODE authMode, LED_MODE ledMode)
            {
                data = new byte[0];
                return NoCard;
            }

            public uint WriteSector(byte sector, byte[] data, byte[] key, AUTH_MODE authMode, LED_MODE ledMode)
            {
                return NoCard;
            }

            public uint WriteSectorTrailer(byte sector, byte block, byte[] accessBit, byte[] keyA, byte[] keyB, byte[] keyValue, AUTH_MODE authMode, LED_MODE ledMode)
            {
                return NoCard;
            }
        }
    }
}
