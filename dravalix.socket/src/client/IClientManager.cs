/*
 * Contract for the connection that SocketFunction sends through, held in SocketManager.Client.
 * Besides the raw-byte send overloads, it also takes a PACKET_HEADER struct directly. Only the
 * first overload defaults isExistRetValue to false, and each send returns a byte array.
 */
using System;
using dravalix.datamodel;

namespace dravalix.socket.client
{
    public interface IClientManager
    {
        event EventHandler<SocketReceivedInfoEvent> onSocketReceive;

        bool Connect(string ip, int port);
        bool IsConnected { get; }
        DateTime LastReceivedTime { get; }
        void Disconnect();
        void Close();

        byte[] SendMessage(byte[] info, bool isExistRetValue = false);
        byte[] SendMessage(byte[] info, byte[] exinfo, bool isExistRetValue);
        byte[] SendMessage(byte[] info, byte[] exinfo, int exLen, bool isExistRetValue);
        byte[] SendMessage(PACKET_HEADER info, bool isExistRetValue);
        byte[] SendMessage(PACKET_HEADER info, byte[] exinfo, bool isExistRetValue);
        byte[] SendMessage(PACKET_HEADER info, byte[] exinfo, int exLen, bool isExistRetValue);
    }
}
