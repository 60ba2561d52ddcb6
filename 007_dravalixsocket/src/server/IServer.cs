using System;
using dravalix.datamodel;

namespace dravalix.socket.server
{
    public interface IServer
    {
        event EventHandler<SocketReceivedInfoEvent> onSocketReceivedInfoEventHandle;
       
    }
}
