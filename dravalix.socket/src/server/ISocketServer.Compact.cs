/*
 * Contract for a single peer connection. It holds the peer socket, its ID and address, connection
 * and last-receive times and a ClientInfo, sends string messages with or without an extra byte
 * buffer, and raises onClientInfo.
 */
using System;
using System.Net.Sockets;
using dravalix.datamodel;

namespace dravalix.socket.server
{
    public interface ISocketServer
    {
        event EventHandler<SocketReceivedInfoEvent> onClientInfo;

        string ID { get; set; }
        string IPAddress { get; set; }
        Socket clientSocket { get; set; }
        ClientInfo m_clientinfo { get; set; }
        DateTime ConnectionTime { get; set; }
        DateTime LastReceivedTime { get; set; }
        bool Connected { get; }

        bool SendMessage(string msg);
        bool SendMessage(string message, byte[] exSendBuffer);
        ClientInfo SendAndReceiveMessage(string msg, string guid);
        void Close();
    }
}
