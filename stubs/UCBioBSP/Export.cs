// Part of the fingerprint scanner SDK stand-in (see UCBioAPI.cs): templates and images in and out of records.
namespace UNIONCOMM.SDK.UCBioBSP
{
    public partial class UCBioAPI
    {
        public class Export
        {
            public struct TEMPLATE_BLOCK
            {
                public byte[] Data;
            }

            public struct FINGER_BLOCK
            {
                public byte FingerID;
                public TEMPLATE_BLOCK[] Template;
            }

            public class EXPORT_DATA
            {
                public uint TemplateType;
                public byte FingerNum;
                public byte SamplesPerFinger;
                public FINGER_BLOCK[] FingerInfo;
            }

            public struct IMAGE_DATA
            {
                public byte[] Data;
            }

            public struct AUDIT_DATA
            {
                public byte FingerID;
                public IMAGE_DATA[] Image;
            }

            public class EXPORT_AUDIT_DATA
            {
                public byte FingerNum;
                public byte SamplesPerFinger;
                public uint ImageWidth;
                public uint ImageHeight;
                public AUDIT_DATA[] AuditData;
            }

            public Export(UCBioAPI bsp)
            {
            }

            /// <summary>Each sample becomes a template of (int)templateType bytes.</summary>
            public uint FIRToTemplate(Type.INPUT_FIR inputFIR, out EXPORT_DATA exportData, Type.TEMPLATE_TYPE templateType)
            {
                exportData = null;
                Fir fir;
                uint ret = Resolve(inputFIR, out fir);
                if (ret != Error.NONE)
                    return ret;
                int size = (int)templateType;
                if (size < Fir.FeatureSize)
                    return Error.INVALID_PARAMETER;
                exportData = new EXPORT_DATA
                {
                    TemplateType = (uint)size,
                    FingerNum = (byte)fir.Samples.Count,
                    SamplesPerFinger = fir.SamplesPerFinger,
                    FingerInfo = new FINGER_BLOCK[fir.Samples.Count],
                };
                for (int f = 0; f < fir.Samples.Count; f++)
                {
                    exportData.FingerInfo[f].FingerID = fir.FingerIds[f];
                    exportData.FingerInfo[f].Template = new TEMPLATE_BLOCK[fir.SamplesPerFinger];
                    for (int s = 0; s < fir.SamplesPerFinger; s++)
                        exportData.FingerInfo[f].Template[s].Data = Fir.ToTemplate(fir.Samples[f][s], size);
                }
                return Error.NONE;
            }

            /// <summary>One finger whose samples are the (int)templateType-byte templates laid end to end in data.</summary>
            public uint TemplateToFIREx(byte[] data, uint length, Type.TEMPLATE_TYPE templateType, Type.FIR_PURPOSE purpose, out Type.HFIR hFIR)
            {
                hFIR = null;
                int size = (int)templateType;
                if (data == null || size < Fir.FeatureSize || length < size || length > data.Length || length / size > byte.MaxValue)
                    return Error.INVALID_PARAMETER;
                byte[][] samples = new byte[length / size][];
                for (int s = 0; s < samples.Length; s++)
                    samples[s] = Fir.FeaturesOf(data, s * size, size);
                Fir fir = new Fir((byte)purpose, (byte)samples.Length);
                fir.AddFinger(1, samples);
                hFIR = new Type.HFIR { Fir = fir };
                return Error.NONE;
            }

            public uint ImportDataToFIR(EXPORT_DATA exportData, Type.FIR_PURPOSE purpose, out Type.HFIR hFIR)
            {
                hFIR = null;
                if (exportData == null || exportData.FingerInfo == null || exportData.FingerNum > exportData.FingerInfo.Length)
                    return Error.INVALID_PARAMETER;
                Fir fir = new Fir((byte)purpose, exportData.SamplesPerFinger);
                for (int f = 0; f < exportData.FingerNum; f++)
                {
                    FINGER_BLOCK finger = exportData.FingerInfo[f];
                    if (finger.Template == null || finger.Template.Length < exportData.SamplesPerFinger)
                        return Error.INVALID_PARAMETER;
                    byte[][] samples = new byte[exportData.SamplesPerFinger][];
                    for (int s = 0; s < samples.Length; s++)
                    {
                        byte[] template = finger.Template[s].Data;
                        if (template == null)
                            return Error.INVALID_PARAMETER;
                        samples[s] = Fir.FeaturesOf(template, 0, template.Length);
                    }
                    fir.AddFinger(finger.FingerID, samples);
                }
                hFIR = new Type.HFIR { Fir = fir };
                return Error.NONE;
            }

            /// <summary>A record whose samples are the features of the images.</summary>
            public uint ImageToAuditFIR(EXPORT_AUDIT_DATA auditData, out Type.HFIR hAuditFIR)
            {
                hAuditFIR = null;
                if (auditData == null || auditData.AuditData == null || auditData.FingerNum > auditData.AuditData.Length)
                    return Error.INVALID_PARAMETER;
                Fir fir = new Fir(0, auditData.SamplesPerFinger);
                for (int f = 0; f < auditData.FingerNum; f++)
                {
                    AUDIT_DATA finger = auditData.AuditData[f];
                    if (finger.Image == null || finger.Image.Length < auditData.SamplesPerFinger)
                        return Error.INVALID_PARAMETER;
                    byte[][] samples = new byte[auditData.SamplesPerFinger][];
                    for (int s = 0; s < samples.Length; s++)
                    {
                        if (finger.Image[s].Data == null)
                            return Error.INVALID_PARAMETER;
                        samples[s] = Fir.FeaturesOfImage(finger.Image[s].Data);
                    }
                    fir.AddFinger(finger.FingerID, samples);
                }
                hAuditFIR = new Type.HFIR { Fir = fir };
                return Error.NONE;
            }
        }
    }
}
