using System;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using dravalix.datamodel;

namespace dravalix.socket.server
{
    public interface ISocketServer
    {
         event EventHandler<SocketReceivedInfoEvent> onClientInfo;
        /// <summary>
        /// Session identifier
        /// </summary>
        string ID { get; set; }
        /// <summary>
        /// Client IPAddress
        /// </summary>
        string IPAddress { get; set; }

        Socket clientSocket { get; set; }

        ClientInfo m_clientinfo { get; set; }

        /// <summary>
        /// Connection establishing time
        /// </summary>
        DateTime ConnectionTime { get; set; }

        /// <summary>
        /// Last received time
        /// </summary>
        DateTime LastReceivedTime { get; set; }

        /// <summary>
        /// SendMsg message to client
        /// </summary>
        /// <param name="message">Message to be sent</param>
        /// <returns>boolean value based the successful reception of message</returns>
        bool SendMessage(string message);

        /// <summary>
        /// Overload of SendMessage that also takes a caller-supplied byte array; it returns a bool
        /// like the string-only form.
        /// </summary>
        bool SendMessage(string message, byte[] exSendBuffer);
        /// <summary>
        /// Unlike SendMessage, this returns a ClientInfo rather than a success flag.
        /// </summary>
        ClientInfo SendAndReceiveMessage(string msg, string guid);

        /// <summary>
        /// Read-only, unlike the other properties, so callers cannot set the connection state
        /// through this interface.
        /// </summary>
        bool Connected { get; }
        void Close();
    }
}
