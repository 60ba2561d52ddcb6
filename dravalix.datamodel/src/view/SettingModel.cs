using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// The server's DDNS registration, sent with SocketManager.CMD.DDNS_CONFIG and given back in
    /// the reply: the host name "node{id}.ddns-provider.example", the contract number, and the
    /// update term in minutes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class PK_DDNS_CONFIG
    {
        public byte IsUse;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] HostName = new byte[32];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] ContractNo = new byte[12];
        public int UpdateTerm;
    }
}
