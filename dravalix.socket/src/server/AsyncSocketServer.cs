/*
 * Wraps one accepted client socket and rebuilds UTF-8 XML ClientInfo messages that arrive in
 * chunks over an asynchronous receive chain. The constructor starts the chain. Each
 * ReceiveCallBack handles one chunk, joins it with the partial text in m_tempReceivedStr until the
 * closing tag is seen, deserializes the finished message and then posts the next receive, so at
 * most one receive is outstanding per connection. A finished message refreshes LastReceivedTime
 * and raises onClientInfo. Sends share one lock across all instances and complete in SendCallBack.
 * A zero-byte read, a failed or empty send, or a disconnect-type socket error ends in Close, which
 * nulls clientSocket so Connected turns false.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Remoting;
using dravalix.datamodel;
using System.Text;
using dravalix.common;

namespace dravalix.socket.server
{
    public class AsyncSocketServer: ISocketServer
    {
       /// <summary>
       /// Raised on whichever thread runs the receive callback, once per finished message, with
       /// this instance as sender and a new SocketReceivedInfoEvent as argument.
       /// </summary>
       public event EventHandler<SocketReceivedInfoEvent> onClientInfo;
        public string ID { get; set; }

        public string IPAddress { get; set; }

        public Socket clientSocket { get; set; }

        public ClientInfo m_clientinfo { get; set; }

        public DateTime ConnectionTime { get; set; }

        /// <summary>
        /// Set at construction and refreshed for every finished message, so comparing it with the
        /// current time gives how long the client has been silent.
        /// </summary>
        public DateTime LastReceivedTime { get; set; }

        private LogManager log = new LogManager(LogType.Socket);
        /// <summary>
        /// The 38-character XML declaration that marks a chunk as the start of a new message.
        /// </summary>
        private readonly string m_startStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        /// <summary>
        /// The 13-character closing tag that ends a message; any text after it belongs to the next
        /// message.
        /// </summary>
        private readonly string m_endStr = "</ClientInfo>";
        /// <summary>
        /// Holds a message whose closing tag has not arrived yet, carried from one callback to the
        /// next; because callbacks are chained, only one touches it at a time.
        /// </summary>
        private string m_tempReceivedStr = "";
        /// <summary>
        /// Static, so every instance shares one lock and sends on different connections wait for
        /// each other; it guards only the start of BeginSend, not its completion.
        /// </summary>
        private static readonly object syncLock = new object();
        /// <summary>
        /// Receive is posted before the constructor returns, so a handler attached to onClientInfo
        /// afterwards misses any message that finishes first.
        /// </summary>
        public AsyncSocketServer(Socket soc, ClientInfo info)
        {
            this.clientSocket = soc;
            this.m_clientinfo = info;
            this.ConnectionTime = DateTime.Now;
            this.LastReceivedTime = DateTime.Now;
            Receive();
        }

        /// <summary>
        /// Posts one BeginReceive into a fresh StateObject buffer. ReceiveCallBack calls this again
        /// after each chunk, which forms the read loop. A null or disconnected socket, or a throw
        /// from BeginReceive, ends the loop without notice.
        /// </summary>
        private void Receive()
        {
            if (clientSocket == null)
            {
                return;
            }
            if (clientSocket.Connected)
            {
                try
                {
                    StateObject state = new StateObject(clientSocket);
                    clientSocket.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallBack), state);
                }
                catch
                {
                }
            }
        }
        
        private void ReceiveCallBack(IAsyncResult ar)
        {
            try
            {
                StateObject state = (StateObject)ar.AsyncState;
                Socket recSocket = state.Worker;
                // The return value is the byte count of this chunk; zero means the peer has closed
                // the connection.
                int readsize = recSocket.EndReceive(ar);
                if (readsize > 0)
                {
                    string msg = Encoding.UTF8.GetString(state.Buffer, 0, readsize);

                    // A chunk that begins with the declaration starts a new message, so the
                    // earlier partial text is replaced or cleared (except in the POOLING case
                    // below). Remove(38) keeps only the first 38 characters for the comparison.
                    if (msg.Length >= m_startStr.Length && msg.Remove(m_startStr.Length) == m_startStr) //新建xml头文件 
                    {
                        int index = msg.IndexOf(m_endStr);
                        // The check is index > 0 because the tag cannot sit at position 0 after
                        // the declaration; -1 means the message continues in later chunks.
                        if (index > 0)
                        {
                            string str = null;
                            // Example: a 200-character chunk that ends with the tag has index 187
                            // (200 - 13), so the whole chunk is one message.
                            if (index == msg.Length - m_endStr.Length)
                            {
                                str = msg;
                                // IndexOf < 1 covers both not found (-1) and found at position 0.
                                // Only when POOLING appears later in the text is the partial
                                // buffer left as it was.
                                if (str.IndexOf("POOLING") < 1)
                                {
                                    m_tempReceivedStr = "";
                                }
                            }
                            else
                            {
                                // Example: with the tag at index 100, the message is the first 113
                                // characters and the text from 113 on is kept. Only one message is
                                // taken per chunk, so a second complete one in the remainder waits
                                // until another chunk arrives.
                                str = msg.Remove(index + m_endStr.Length);
                                m_tempReceivedStr = msg.Remove(0, index + m_endStr.Length);
                            }
                            // An exception from this call, or from any step above, jumps to the
                            // catch blocks and skips the Receive at the end, so reading stops on
                            // this connection.
                            ProcessClientinfo(dravalix.common.converter.XmlManager.XMLDeserialize(new System.IO.MemoryStream(Encoding.UTF8.GetBytes(str)), typeof(ClientInfo)) as ClientInfo);
                        }
                        else
                        {
                            // No closing tag yet, so this chunk becomes the new partial message.
                            m_tempReceivedStr = msg;
                        }
                    }
                    else
                    {
                        // A chunk without the declaration continues the partial message. The tag
                        // is searched in the joined text, so a tag split across two chunks is
                        // still found.
                        m_tempReceivedStr += msg;
                        int index = m_tempReceivedStr.IndexOf(m_endStr);
                        if (index > 0) //有结束字符串
                        {
                            string str = null;
                            if (index == m_tempReceivedStr.Length - m_endStr.Length)
                            {
                                str = m_tempReceivedStr;
                                if (str.IndexOf("POOLING") < 1)
                                {
                                    m_tempReceivedStr = "";
                                }
                            }
                            else
                            {
                                str = m_tempReceivedStr.Remove(index + m_endStr.Length);
                                m_tempReceivedStr = m_tempReceivedStr.Remove(0, index + m_endStr.Length);
                            }
                            ProcessClientinfo(dravalix.common.converter.XmlManager.XMLDeserialize(new System.IO.MemoryStream(Encoding.UTF8.GetBytes(str)), typeof(ClientInfo)) as ClientInfo);
                        }
                    }
                }
                else
                {
                    // The peer has closed, so the socket is shut down and the read loop is not
                    // restarted.
                    this.ProcessLogoff();
                    this.Close();
                    return;
                }
                // Posted only after the chunk is fully handled, which keeps m_tempReceivedStr in
                // the hands of one callback at a time.
                Receive();
            }
            catch (NullReferenceException ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
            catch (SocketException ex)
            {
                int iErrorCode = ex.ErrorCode;
                // WinSock codes 10053 (connection aborted), 10054 (reset by peer) and 10057 (not
                // connected) close the connection. Other socket errors are not logged, and no
                // further receive is posted.
                if (iErrorCode == 10053 || iErrorCode == 10054 || iErrorCode == 10057)
                {
                    this.ProcessLogoff();
                    this.Close();
                    log.Error(ExtractExceptionMsg(ex));
                }
            }
            catch (Exception ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
        }

        delegate void ReceivedEventDelegate(ClientInfo info);
        /// <summary>
        /// The parsed ClientInfo is not passed on; handlers receive only this instance and a new
        /// SocketReceivedInfoEvent.
        /// </summary>
        private void ProcessClientinfo(ClientInfo clientinfo)
        {
            LastReceivedTime = DateTime.Now;
            if (onClientInfo != null)
            {
                onClientInfo(this, new SocketReceivedInfoEvent());
            }
        }

        /// <summary>
        /// Send Message
        /// </summary>
        /// <param name="msg">message</param>
        /// <returns></returns>
        public bool SendMessage(string msg)
        {
            // Returns true once the send has started, not once it has finished; completion and its
            // errors are handled in SendCallBack. Returns false when the socket has already been
            // closed. A synchronous throw closes the connection and is rethrown to the caller.
            lock (syncLock)
            {
                try
                {
                    byte[] byteSendMsg = Encoding.UTF8.GetBytes(msg);

                    if (this.clientSocket != null)
                    {
                        // The field is copied to a local because Close, which takes no lock, can
                        // null it from another thread between the check and the call.
                        Socket socket = this.clientSocket;
                        socket.BeginSend(byteSendMsg, 0, byteSendMsg.Length, SocketFlags.None, new AsyncCallback(SendCallBack), socket);
                        return true;
                    }
                }
                catch
                {
                    Close();
                    throw;
                }

                return false;
            }

        }
        
        public bool SendMessage(string message, byte[] exSendBuffer)
        {
            lock (syncLock)
            {
                try
                {
                    byte[] byteSendMsg = Encoding.UTF8.GetBytes(message);

                    if (this.clientSocket != null)
                    {
                        Socket socket = this.clientSocket;
                        socket.BeginSend(byteSendMsg, 0, byteSendMsg.Length, SocketFlags.None, new AsyncCallback(SendCallBack), socket);
                        // Both sends start while the lock is held, so no other send through this
                        // lock can start between the text and the extra buffer.
                        socket.BeginSend(exSendBuffer, 0, exSendBuffer.Length, SocketFlags.None, new AsyncCallback(SendCallBack), socket);
                        return true;
                    }

                }
                catch
                {
                    Close();
                    throw;
                }
                return false;
            }
        }

        public bool Connected
        {
            get
            {
                // Read once into a local for the same reason as in SendMessage: a concurrent Close
                // cannot null it between the two checks.
                Socket soc = this.clientSocket;
                return soc != null && soc.Connected;
            }
        }

        /// <summary>
        /// A return of 0 bytes, or any exception from EndSend, closes the connection. The
        /// SendMessage caller has already returned true and never sees these errors.
        /// </summary>
        private void SendCallBack(IAsyncResult ar)
        {
            try
            {
                Socket sendSocket = (Socket)ar.AsyncState;
                int ret = sendSocket.EndSend(ar);
                if (ret == 0)
                {
                    Close();
                }
            }
            catch
            {
                Close();
            }
        }
        /// <summary>
        /// Close socket
        /// </summary>
        public void Close()
        {
            // Shutdown stops both directions, then BeginDisconnect finishes in OnCloseCallBack,
            // which releases the socket. The finally nulls clientSocket even if Shutdown throws,
            // so a second Close does nothing and later sends return false.
            try
            {
                if (this.clientSocket != null)
                {
                    Socket soc = this.clientSocket;
                    soc.Shutdown(SocketShutdown.Both);
                    soc.BeginDisconnect(false, new AsyncCallback(OnCloseCallBack), soc);
                }
            }
            catch (SocketException ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
            finally
            {
                clientSocket = null;
            }
        }
        /// <summary>
        /// Ends the disconnect and closes the socket passed as state; any failure is ignored.
        /// </summary>
        private void OnCloseCallBack(IAsyncResult ar)
        {
            try
            {
                Socket sendSocket = (Socket)ar.AsyncState;
                sendSocket.EndDisconnect(ar);
                sendSocket.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// distrance connection
        /// </summary>
        private void Disconnect()
        {
            try
            {
                if (this.clientSocket != null && this.clientSocket.IsBound)
                {
                    this.clientSocket.Disconnect(true);
                }
            }
            catch (SocketException ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
        }

        private void ProcessLogoff()
        {
        }

        private void ProcessLogoff(ClientInfo clientinfo)
        {
            try
            {
                if (onClientInfo != null)
                {
                    onClientInfo(this, new SocketReceivedInfoEvent());
                }

            }
            catch (Exception)
            {
            }
        }

        private void ProcessFileTransfer(ClientInfo info)
        {
        }

        /// <summary>
        /// Builds the outer message, then one line per inner exception down the chain, then the
        /// outer stack trace. Example: "A" wrapping "B" gives "A", "-&gt; InnerException : B", then
        /// "-&gt; StackTrace : " with the trace.
        /// </summary>
        public string ExtractExceptionMsg(Exception ex)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ex.Message);
                sb.Append(Environment.NewLine);

                for (Exception innerEx = ex.InnerException; innerEx != null; innerEx = (innerEx.InnerException == null ? null : innerEx.InnerException))
                {
                    sb.Append("-> InnerException : ");
                    sb.Append(innerEx.Message);
                    sb.Append(Environment.NewLine);
                } // end for
                sb.Append("-> StackTrace : ");
                sb.Append(ex.StackTrace);

                return sb.ToString();
            } // end try
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public ClientInfo SendAndReceiveMessage(string msg, string guid)
        {
            throw new NotSupportedException();
        }

    }
}
