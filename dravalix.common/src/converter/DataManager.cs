/*
 * Converts between structures and raw bytes, computes single-byte additive checksums, and turns a
 * packed authentication value into a readable description. StructToByte and ByteToStruct pin a
 * managed byte array so the marshaller can copy a structure's layout into it or out of it. Both
 * checksums add bytes into a byte, so sums wrap modulo 256. GetAuthTypeFromAuthValue splits its
 * input into two flag bytes and joins the localized names of the set flags.
 */
using System;
using System.Drawing.Imaging;

using System.Runtime.InteropServices;
using System.Security.Permissions;
using dravalix.common;
using dravalix.datamodel;

namespace dravalix.common.converter
{
    public static class DataManager
    {

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public static unsafe byte[] StructToByte(object st)
        {
            // The buffer size comes from the marshaled layout of st, so StructureToPtr fills
            // exactly every byte of it.
            byte[] b = new byte[Marshal.SizeOf(st)];
            fixed (byte* ptr = b)
            {
                // The fixed block keeps the array from moving while the marshaller writes through
                // the raw pointer, and false is passed because the fresh buffer holds no old
                // structure to release.
                Marshal.StructureToPtr(st, (IntPtr)ptr, false);
            }
            return b;
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public static object ByteToStruct(byte[] by, object ob)
        {
            // The array is pinned so its address stays valid during the copy, and it should hold
            // at least the marshaled size of ob's type.
            GCHandle hObject = GCHandle.Alloc(by, GCHandleType.Pinned);
            IntPtr pObject = hObject.AddrOfPinnedObject();
            // This overload fills the existing ob in place, so ob must be a formatted class
            // instance, and the same instance is returned.
            Marshal.PtrToStructure(pObject, ob);
            hObject.Free();
            return ob;
        }
        public static byte GetHeaderCheckSum(byte[] pHeader)
        {
            byte checkSum = 0;
            // The last two header bytes are left out of the sum, and a header shorter than two
            // bytes yields 0. For example, {0xF0, 0x20, a, b} sums to 0x110, which wraps to 0x10.
            for (int i = 0; i < pHeader.Length - 2; i++)
            {
                checkSum += pHeader[i];
            }
            return checkSum;
        }


        public static byte GetExtraCheckSum(byte[] pExtraData)
        {
            return GetExtraCheckSum(pExtraData, pExtraData.Length);
        }

        public static byte GetExtraCheckSum(byte[] pExtraData, int dataLen)
        {
            byte checkSum = 0;
            // Only the first dataLen bytes are summed: 0 gives 0, and a dataLen beyond the array
            // length throws.
            for (int i = 0; i < dataLen; i++)
            {
                checkSum += pExtraData[i];
            }
            return checkSum;
        }

        /// <summary>
        /// 인증, 지문, 얼굴 인증값을 읽고 어떻게 인증하는것인지 정보를 가진 문자열을 리턴한다.
        /// </summary>
        public static string GetAuthTypeFromAuthValue(int nAuthValue)
        {
            string strAuthInfo = "";

            byte[] auth = new byte[2];
            Common.memcpy(auth, 0, nAuthValue);

            USER_PROPERTY authProperty = new USER_PROPERTY();
            // The first byte carries the finger, fingerprint-card, password, card and "operation"
            // flags, and the second byte carries the face, mobile key and iris flags.
            authProperty.SetByte(auth[0]);

            USER_PROPERTY_EX authPropertyEx = new USER_PROPERTY_EX();
            authPropertyEx.SetByte(auth[1]);

            string operType = "";
            // The operation flag picks one joiner for the whole list: with it set, finger plus
            // card reads "finger and card"; otherwise it reads "finger or card".
            if (authProperty.operation == true) operType = " and ";
            else operType = " or ";

            if (authProperty.finger == true)
            {
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.user_auth_finger);
            }
            if (authProperty.fpcard == true)
            {
                // The joiner is added only after a name is already present, so the text never
                // starts with one. The names always follow this fixed order, and the result is
                // empty when no flag is set.
                if (strAuthInfo.Length > 0) strAuthInfo += operType;
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.common_card_finger);
            }
            if (authProperty.password == true)
            {
                if (strAuthInfo.Length > 0) strAuthInfo += operType;
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.password);
            }
            if (authProperty.card == true)
            {
                if (strAuthInfo.Length > 0) strAuthInfo += operType;
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.card);
            }
            if (authPropertyEx.face == true)
            {
                if (strAuthInfo.Length > 0) strAuthInfo += operType;
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.user_auth_face);
            }

            if (authPropertyEx.mobilekey == true)
            {
                if (strAuthInfo.Length > 0) strAuthInfo += operType;
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.mobilecard_MobileCard);
            }
            if (authPropertyEx.iris == true)
            {
                if (strAuthInfo.Length > 0) strAuthInfo += operType;
                strAuthInfo += MultiLanguage.GetText(MultiLanUnique.user_auth_iris);
            }
            return strAuthInfo;
        }
    }
}
