/*
 * Asks a directory server, over a blocking TCP connection, for the IPv4 address registered under a
 * host name. GetHostFromDDNS resolves the server and sends a DDNS_PACKET_HEADER followed by a
 * DDNS_GET_HOST_REQ. The request holds this machine's address from GetLocalIP and the requested
 * name. It then reads one reply and builds a dotted address from it. Every failure is written to
 * the console and yields an empty string.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using dravalix.datamodel;
using dravalix.common.converter;
using System.Runtime.InteropServices;
using dravalix.common;

namespace dravalix.socket.client
{
    public class DDNSSocketClient
    {
        public string GetHostFromDDNS(string HostName)
        {
            #region Exception
            // The reply is read with a single Receive into this 100-byte buffer. If the reply
            // arrives split across reads, it is parsed with zeros in place of the missing bytes.
            byte[] bytes = new byte[100];
            string IPFromDDNS = "";

            try
            {
                // Obtain the IP Address of the server automatically in real time By DNS server.
                IPHostEntry host = Dns.GetHostEntry("ddns.directory.example");
                // The first address the resolver lists is used whatever its family, and the socket
                // below takes that address's family.
                IPAddress ipAddress = host.AddressList[0];
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, 9970);

                // Create a TCP/IP  socket.  
                Socket sender = new Socket(ipAddress.AddressFamily,
                    System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);

                // Connect the socket to the remote endpoint. Catch any errors.  
                try
                {
                    sender.Connect(remoteEP);

                    System.Console.WriteLine("Socket connected to {0}",
                        sender.RemoteEndPoint.ToString());

                    DDNS_PACKET_HEADER stHeader = new DDNS_PACKET_HEADER();
                    DDNS_GET_HOST_REQ stReq = new DDNS_GET_HOST_REQ();
                    stReq.AdFamily = 2;
                    // GetLocalIP can throw while resolving; the handlers below catch that, and the
                    // result stays empty.
                    string LocalIP = GetLocalIP();

                    Common.memcpy(stReq.LocalIP, 0, Common.GetBytes(LocalIP), 0, Common.GetLength(LocalIP));
                    Common.memcpy(stReq.HostName, 0, Common.GetBytes(HostName), 0, Common.GetLength(HostName));

                    stHeader.Command = 0xD3;
                    stHeader.Param[0] = 0x01;
                    stHeader.Param[1] = 0x01;
                    // ExtraDataLen is the marshalled size of the request, which is what the second
                    // Send below writes.
                    stHeader.ExtraDataLen = (ushort)Marshal.SizeOf(stReq);
                    // The header checksum is computed before ExtraCheckSum is set, so it covers
                    // the header with that field still at its initial value.
                    stHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(stHeader));
                    stHeader.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(stReq));

                    // The header and the request go out as two separate sends; the byte counts are
                    // summed but never checked.
                    int bytesSent = sender.Send(DataManager.StructToByte(stHeader));
                    bytesSent = bytesSent + sender.Send(DataManager.StructToByte(stReq));

                    int bytesRec = sender.Receive(bytes);
                    if (bytesRec > 0)
                    {
                        //해주는 Host 확인
                        DDNS_GET_HOST_RES stRes = new DDNS_GET_HOST_RES();

                        byte[] headerByte = new byte[Marshal.SizeOf(stHeader)];
                        byte[] resByte = new byte[Marshal.SizeOf(stRes)];

                        Common.memcpy(headerByte, 0, bytes, 0, Marshal.SizeOf(stHeader));
                        // The response struct is read from offset 20, so the reply's header is
                        // taken to fill its first 20 bytes.
                        Common.memcpy(resByte, 0, bytes, 20, Marshal.SizeOf(stRes));

                        DataManager.ByteToStruct(headerByte, stHeader);
                        DataManager.ByteToStruct(resByte, stRes);

                        // Only a reply whose first error byte is 0x30 yields an address; any other
                        // code leaves the result empty.
                        if (stHeader.ErrorCode[0] == 0x30)
                        {
                            // The first four HostIP bytes are written as decimal numbers joined by
                            // dots.
                            IPFromDDNS = String.Format("{0}.{1}.{2}.{3}", stRes.HostIP[0], stRes.HostIP[1], stRes.HostIP[2], stRes.HostIP[3]);
                        }

                    }

                    // Release the socket.  
                    sender.Shutdown(SocketShutdown.Both);
                    sender.Close();

                }
                catch (ArgumentNullException ae)
                {
                    System.Console.WriteLine("ArgumentNullException : {0}", ae.ToString());
                }
                catch (SocketException se)
                {
                    System.Console.WriteLine("SocketException : {0}", se.ToString());
                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Unexpected exception : {0}", e.ToString());
                }

                // An empty string means no address: the connection failed, the reply was empty, or
                // the reply carried a non-success error code.
                return IPFromDDNS;

            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
                return IPFromDDNS;
            }
            #endregion
        }

        /// <summary>
        /// Returns the first IPv4 address of this host. If there is none, it returns the fixed
        /// message text, which then goes into the request's LocalIP field unchanged. A resolver
        /// failure is not caught here.
        /// </summary>
        public string GetLocalIP()
        {
            string localIP = "Not available, please check your network seetings!";
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                    break;
                }
            }
            return localIP;
        }

    }
}
