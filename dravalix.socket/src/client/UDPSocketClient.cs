namespace dravalix.socket.client
{
    /// <summary>
    /// Terminal finder link; the finder form only names it in its field and handler signatures.
    /// </summary>
    public class UDPSocketClient
    {
    }
}
