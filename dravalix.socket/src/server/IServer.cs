/*
 * Contract for a listening server that starts on a port, stops, and raises SocketReceivedInfoEvent
 * notifications.
 */
using System;
using dravalix.datamodel;

namespace dravalix.socket.server
{
    public interface IServer
    {
        event EventHandler<SocketReceivedInfoEvent> onSocketReceivedInfoEventHandle;

        void Start(int port);
        void Stop();
    }
}
