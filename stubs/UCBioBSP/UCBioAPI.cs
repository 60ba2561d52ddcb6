// Stand-in for a fingerprint scanner SDK and its device: no hardware is opened. One scanner is
// attached; each capture reads a new finger (random features, as a real enroll gives a new FIR).
// Records are the stand-in's own (see Fir.cs), text-encoded in base64; matching compares features
// exactly. The fast-search engine is an in-memory list. The card reader holds no card.
// Only the members that the program calls are here.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("1.0.0.0")]

namespace UNIONCOMM.SDK.UCBioBSP
{
    public enum UCBioAPI_RET_ENUM : uint
    {
        UCBioAPIERR_SUCCESS = UCBioAPI.Error.NONE,
        UCBioAPIERR_FASTSEARCH_USERID_NOT_FOUND = 1029, // the code InfoEmployeeFm.7 checks for "not found"
    }

    public partial class UCBioAPI
    {
        // Nested, so that a "using static" of UCBioAPI reaches them as the callers name them.
        public enum UCBioAPI_RETURN : uint
        {
            UCBioAPIERROR_NONE = Error.NONE,
            UCBAPI_RETURN_USER_NOT_FOUND = UCBioAPI_RET_ENUM.UCBioAPIERR_FASTSEARCH_USERID_NOT_FOUND,
        }

        public enum UCBioAPIERROR : uint
        {
            UCBioAPIERROR_NONE = Error.NONE,
        }

        public static class Error
        {
            public const uint NONE = 0;
            public const uint INVALID_PARAMETER = 0x0003;
            public const uint UCBSP_RV_TIMEOUT = 0x0203;
            public const uint SMARTCARD = 0x0600;
            public const uint SMARTCARD_UNKOWN = 0x06FF;
        }

        public class Type
        {
            public enum DEVICE_ID : short
            {
                AUTO = 0xFF,
            }

            public enum TIMEOUT
            {
                DEFAULT = -1,
            }

            public enum FIR_PURPOSE
            {
                VERIFY = 1,
                IDENTIFY = 2,
                ENROLL = 3,
                FIR_PURPOSE_IDENTIFY = IDENTIFY,
            }

            public enum INPUT_FIR_FORM
            {
                FIR_HANDLE = 1,
                BIR_HANDLE = FIR_HANDLE,
                FIR_BIR_HANDLE = FIR_HANDLE,
                TEXTENCODE = 4,
            }

            /// <summary>Each value is the byte size of one template; formats 0, 1, 2 are 400, 500, 600.</summary>
            public enum TEMPLATE_TYPE
            {
                SIZE400 = 400,
                SIZE500 = 500,
                SIZE600 = 600,
                URFV400 = SIZE400,
                ANSI378 = SIZE500,
                ISO19794_2 = SIZE600,
                ISO19794 = SIZE600,
                ISO = SIZE400,
                ANSI = SIZE500,
                SUPREMA = SIZE600,
                ISOTEMPLATE = SIZE400,
                UNIONTEMPLATE = SIZE500,
                KDTTEMPLATE = SIZE600,
                TEMPLATE_TYPE_ISO = SIZE400,
                TEMPLATE_TYPE_ANSI = SIZE500,
                TEMPLATE_TYPE_ISO_COMPACT = SIZE600,
            }

            public enum INIT_INFO_STRUCTURE_TYPE : uint
            {
                ENROLL_INIT_INFO = 1,
            }

            public enum WINDOW_MESSAGE_TYPE : uint
            {
                WINDOW_MESSAGE_USER_CANCEL = 769,
                WINDOW_MESSAGE_TIMEOUT = 771,
                WINDOW_MESSAGE_WAITING_FINGER_FOR_ENROLL = 773,
                WINDOW_MESSAGE_WAITING_FINGER_FOR_ENROLL_FINISHED = 774,
                WINDOW_MESSAGE_MOVE_FINGER_UP = 775,
                WINDOW_MESSAGE_SHOW_DO_SCAN = 776,
                WINDOW_MESSAGE_PROCESSING = 777,
                WINDOW_MESSAGE_MATCH_FAIL = 778,
            }

            /// <summary>Handle of a record held by the SDK.</summary>
            public class HFIR
            {
                internal Fir Fir;
            }

            public class FIR_TEXTENCODE
            {
                public bool IsWideChar;
                public string TextFIR;
            }

            public class FIR_PAYLOAD
            {
            }

            public struct INPUT_FIR_DATA
            {
                public HFIR FIRinBSP;
                public FIR_TEXTENCODE TextFIR;
            }

            public class INPUT_FIR
            {
                public INPUT_FIR_FORM Form;
                public INPUT_FIR_DATA InputFIR;
            }

            public struct VERSION
            {
                public uint Major1;
                public uint Major2;
                public uint Minor1;
                public uint Minor2;
            }

            public struct INIT_INFO_0
            {
                public uint SecurityLevelForEnroll;
            }

            public struct DEVICE_INFO_EX
            {
            }

            public class WINDOW_OPTION
            {
            }

            public struct WINDOW_CALLBACK_PARAM_0
            {
                public IntPtr ImageBuf;
            }

            public struct WINDOW_CALLBACK_PARAM_1
            {
                public uint Result;
            }

            public struct ENROLL_CALLBACK_PARAM_0
            {
                public uint TemplateSize1;
                public uint TemplateSize2;
                public IntPtr Template1;
                public IntPtr Template2;
            }

            /// <summary>Called during an enroll capture with the finger's two templates; nonzero rejects it.</summary>
            public delegate uint ENROLL_CALLBACK_0(ref ENROLL_CALLBACK_PARAM_0 pParam0, IntPtr pUserParam);

            public class ENROLL_CALLBACK_INFO_0
            {
                public ENROLL_CALLBACK_0 CallBackFunction;
            }

            public class ENROLL_INIT_INFO
            {
                public uint StructureType;
                public ENROLL_CALLBACK_INFO_0 EnrollCallBackInfo;
            }
        }

        private const short ScannerId = 1;
        private Type.ENROLL_INIT_INFO enrollInitInfo;

        public uint GetVersion(out Type.VERSION version)
        {
            Version v = typeof(UCBioAPI).Assembly.GetName().Version;
            version = new Type.VERSION { Major1 = (uint)v.Major, Major2 = (uint)v.Minor, Minor1 = (uint)v.Build, Minor2 = (uint)v.Revision };
            return Error.NONE;
        }

        /// <summary>The stand-in shows no window, so a skin is only looked for.</summary>
        public bool SetSkinResource(string path)
        {
            return File.Exists(path);
        }

        /// <summary>Captures read features exactly, so no quality threshold applies.</summary>
        public uint SetCaptureQuality(uint deviceId, uint quality, uint reserved1, uint reserved2)
        {
            return Error.NONE;
        }

        /// <summary>Matching is exact, so the enroll security level changes nothing.</summary>
        public uint SetInitInfo(Type.INIT_INFO_0 info)
        {
            return Error.NONE;
        }

        public uint SetEnrollInitInfo(Type.ENROLL_INIT_INFO info)
        {
            enrollInitInfo = info;
            return Error.NONE;
        }

        /// <summary>
        /// This always lists one scanner, ID 1, with an empty DEVICE_INFO_EX, where the SDK lists
        /// the scanners actually attached, which may be none.
        /// </summary>
        public uint EnumerateDevice(out uint count, out short[] ids, out Type.DEVICE_INFO_EX[] infos)
        {
            ids = new short[] { ScannerId };
            infos = new Type.DEVICE_INFO_EX[ids.Length];
            count = (uint)ids.Length;
            return Error.NONE;
        }

        public uint OpenDevice(short deviceId)
        {
            return deviceId == (short)Type.DEVICE_ID.AUTO || deviceId == ScannerId ? Error.NONE : Error.INVALID_PARAMETER;
        }

        /// <summary>
        /// Closing releases nothing here and only checks the ID as OpenDevice does.
        /// </summary>
        public uint CloseDevice(short deviceId)
        {
            return OpenDevice(deviceId);
        }

        /// <summary>
        /// Reads a finger (ID 1). An enroll takes two samples and hands them, as SIZE400
        /// templates, to the enroll callback, whose nonzero answer is returned.
        /// </summary>
        public uint Capture(Type.FIR_PURPOSE purpose, out Type.HFIR hFIR, int timeout, Type.HFIR hAuditData, Type.WINDOW_OPTION windowOption)
        {
            // The timeout, audit handle and window option are ignored, so no dialog appears and
            // UCBSP_RV_TIMEOUT is never returned, where the SDK waits up to the timeout for a
            // finger and fails when none comes.
            hFIR = null;
            bool enroll = purpose == Type.FIR_PURPOSE.ENROLL;
            Fir fir = Fir.Scan((byte)purpose, 1, (byte)(enroll ? 2 : 1));
            if (enroll && enrollInitInfo != null && enrollInitInfo.EnrollCallBackInfo != null
                && enrollInitInfo.EnrollCallBackInfo.CallBackFunction != null)
            {
                uint ret = CallEnrollCallback(enrollInitInfo.EnrollCallBackInfo.CallBackFunction, fir.Samples[0]);
                if (ret != Error.NONE)
                    return ret;
            }
            hFIR = new Type.HFIR { Fir = fir };
            return Error.NONE;
        }

        private static uint CallEnrollCallback(Type.ENROLL_CALLBACK_0 callback, byte[][] samples)
        {
            byte[] t1 = Fir.ToTemplate(samples[0], (int)Type.TEMPLATE_TYPE.SIZE400);
            byte[] t2 = Fir.ToTemplate(samples[1], (int)Type.TEMPLATE_TYPE.SIZE400);
            IntPtr p1 = Marshal.AllocHGlobal(t1.Length);
            IntPtr p2 = Marshal.AllocHGlobal(t2.Length);
            try
            {
                Marshal.Copy(t1, 0, p1, t1.Length);
                Marshal.Copy(t2, 0, p2, t2.Length);
                Type.ENROLL_CALLBACK_PARAM_0 param = new Type.ENROLL_CALLBACK_PARAM_0
                {
                    TemplateSize1 = (uint)t1.Length, Template1 = p1, TemplateSize2 = (uint)t2.Length, Template2 = p2,
                };
                return callback(ref param, IntPtr.Zero);
            }
            finally
            {
                Marshal.FreeHGlobal(p1);
                Marshal.FreeHGlobal(p2);
            }
        }

        /// <summary>Captures a finger and tells whether it matches the stored record.</summary>
        public uint Verify(Type.FIR_TEXTENCODE storedFIR, out bool result, Type.FIR_PAYLOAD payload, int timeout, Type.HFIR hAuditData, Type.WINDOW_OPTION windowOption)
        {
            result = false;
            Fir stored;
            uint ret = Resolve(new Type.INPUT_FIR { Form = Type.INPUT_FIR_FORM.TEXTENCODE, InputFIR = { TextFIR = storedFIR } }, out stored);
            if (ret != Error.NONE)
                return ret;
            Type.HFIR captured;
            ret = Capture(Type.FIR_PURPOSE.VERIFY, out captured, timeout, hAuditData, windowOption);
            if (ret == Error.NONE)
                result = captured.Fir.Matches(stored);
            return ret;
        }

        public uint VerifyMatch(Type.INPUT_FIR fir1, Type.INPUT_FIR fir2, out bool result, Type.FIR_PAYLOAD payload)
        {
            result = false;
            Fir a, b = null;
            uint ret = Resolve(fir1, out a);
            if (ret == Error.NONE)
                ret = Resolve(fir2, out b);
            if (ret == Error.NONE)
                result = a.Matches(b);
            return ret;
        }

        public uint Process(Type.INPUT_FIR capturedFIR, out Type.HFIR hProcessedFIR)
        {
            hProcessedFIR = null;
            Fir fir;
            uint ret = Resolve(capturedFIR, out fir);
            if (ret == Error.NONE)
                hProcessedFIR = new Type.HFIR { Fir = fir.Copy() };
            return ret;
        }

        public uint GetTextFIRFromHandle(Type.HFIR hFIR, out Type.FIR_TEXTENCODE textFIR)
        {
            textFIR = null;
            if (hFIR == null || hFIR.Fir == null)
                return Error.INVALID_PARAMETER;
            textFIR = new Type.FIR_TEXTENCODE { IsWideChar = false, TextFIR = hFIR.Fir.ToText() };
            return Error.NONE;
        }

        internal static uint Resolve(Type.INPUT_FIR input, out Fir fir)
        {
            fir = null;
            if (input == null)
                return Error.INVALID_PARAMETER;
            if (input.Form == Type.INPUT_FIR_FORM.TEXTENCODE)
            {
                if (input.InputFIR.TextFIR != null && input.InputFIR.TextFIR.TextFIR != null)
                    fir = Fir.FromText(input.InputFIR.TextFIR.TextFIR);
            }
            else if (input.Form == Type.INPUT_FIR_FORM.FIR_HANDLE && input.InputFIR.FIRinBSP != null)
            {
                fir = input.InputFIR.FIRinBSP.Fir;
            }
            return fir == null ? Error.INVALID_PARAMETER : Error.NONE;
        }
    }
}
