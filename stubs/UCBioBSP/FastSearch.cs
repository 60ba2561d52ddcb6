// Part of the fingerprint scanner SDK stand-in (see UCBioAPI.cs): the in-memory 1:N search engine.
using System.Collections.Generic;

namespace UNIONCOMM.SDK.UCBioBSP
{
    public partial class UCBioAPI
    {
        // The engine lives in the UCBioAPI, so every FastSearch made over it sees the same records.
        private readonly List<SearchEntry> searchDb = new List<SearchEntry>();
        private FastSearch.INIT_INFO_0 searchInfo;

        private struct SearchEntry
        {
            public uint ID;
            public byte FingerID;
            public Fir Fir;
        }

        public class FastSearch
        {
            public struct INIT_INFO_0
            {
                public uint SearchType;
            }

            public struct FP_INFO
            {
                public uint ID;
                public byte FingerID;
            }

            public class CALLBACK_INFO_0
            {
            }

            private readonly UCBioAPI bsp;

            public FastSearch(UCBioAPI bsp)
            {
                this.bsp = bsp;
            }

            public uint InitEngine()
            {
                return ClearDB();
            }

            public uint TerminateEngine()
            {
                return ClearDB();
            }

            public uint GetInitInfo(out INIT_INFO_0 info)
            {
                lock (bsp.searchDb)
                    info = bsp.searchInfo;
                return Error.NONE;
            }

            public uint SetInitInfo(INIT_INFO_0 info)
            {
                lock (bsp.searchDb)
                    bsp.searchInfo = info;
                return Error.NONE;
            }

            public uint ClearDB()
            {
                lock (bsp.searchDb)
                    bsp.searchDb.Clear();
                return Error.NONE;
            }

            /// <summary>Adds each finger of the record under userID; fpInfo lists them.</summary>
            public uint AddFIR(Type.INPUT_FIR inputFIR, uint userID, out FP_INFO[] fpInfo)
            {
                fpInfo = new FP_INFO[0];
                Fir fir;
                uint ret = Resolve(inputFIR, out fir);
                if (ret != Error.NONE)
                    return ret;
                fpInfo = new FP_INFO[fir.Samples.Count];
                lock (bsp.searchDb)
                {
                    for (int f = 0; f < fir.Samples.Count; f++)
                    {
                        Fir finger = new Fir(fir.Purpose, fir.SamplesPerFinger);
                        finger.AddFinger(fir.FingerIds[f], fir.Samples[f]);
                        bsp.searchDb.Add(new SearchEntry { ID = userID, FingerID = fir.FingerIds[f], Fir = finger });
                        fpInfo[f] = new FP_INFO { ID = userID, FingerID = fir.FingerIds[f] };
                    }
                }
                return Error.NONE;
            }

            public uint RemoveUser(uint userID)
            {
                lock (bsp.searchDb)
                    bsp.searchDb.RemoveAll(e => e.ID == userID);
                return Error.NONE;
            }

            /// <summary>The first added finger that matches; matching is exact, so securityLevel changes nothing.</summary>
            public uint Identify(Type.INPUT_FIR inputFIR, uint securityLevel, out FP_INFO fpInfo, CALLBACK_INFO_0 callbackInfo)
            {
                fpInfo = new FP_INFO();
                Fir fir;
                uint ret = Resolve(inputFIR, out fir);
                if (ret != Error.NONE)
                    return ret;
                lock (bsp.searchDb)
                {
                    foreach (SearchEntry entry in bsp.searchDb)
                    {
                        if (entry.Fir.Matches(fir))
                        {
                            fpInfo = new FP_INFO { ID = entry.ID, FingerID = entry.FingerID };
                            return Error.NONE;
                        }
                    }
                }
                return (uint)UCBioAPI_RET_ENUM.UCBioAPIERR_FASTSEARCH_USERID_NOT_FOUND;
            }

            public uint Identify(Type.HFIR hFIR, uint securityLevel, out FP_INFO fpInfo, CALLBACK_INFO_0 callbackInfo)
            {
                return Identify(new Type.INPUT_FIR { Form = Type.INPUT_FIR_FORM.FIR_HANDLE, InputFIR = { FIRinBSP = hFIR } }, securityLevel, out fpInfo, callbackInfo);
            }
        }
    }
}
