/*
 * Contract for one socket connection addressed by IpAddress and Port. It connects, disconnects or
 * closes, sends a message with optional extra bytes and returns a byte array, and reports
 * connection state, last receive time and onSocketReceive events.
 */
using System;
using dravalix.datamodel;

namespace dravalix.socket.client
{
    public interface IClient
    {
        event EventHandler<SocketReceivedInfoEvent> onSocketReceive;

        bool Connect(string ip, int port);
        void Disconnect();
        void Close();

        byte[] SendMessage(byte[] info, bool isExistRetValue);
        byte[] SendMessage(byte[] info, byte[] exinfo, bool isExistRetValue);
        byte[] SendMessage(byte[] info, byte[] exinfo, int exLen, bool isExistRetValue);

        bool IsConnected { get; }
        DateTime LastReceivedTime { get; }
        string IpAddress { get; set; }
        int Port { get; set; }
    }
}
