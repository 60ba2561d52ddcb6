/*
 * Listens for TCP connections on every IPv4 interface and reads a single message from each
 * accepted connection before closing it. Accepting is a chain: each accept callback starts the
 * next accept, either right after accepting or, if accepting failed, in its finally block. The
 * listener is shared by Start, Stop and the callbacks. A message is read into a 65503-byte buffer
 * until the client info end tag arrives, the peer closes or the buffer is full. It is then checked
 * for the XML declaration prefix. Exceptions during accept and read are logged with their full
 * inner-exception chain through ExtractExceptionMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using dravalix.common;
using System.Threading;
using dravalix.datamodel;

namespace dravalix.socket.server
{
    /// <summary>
    /// TCP listener that accepts connections and reads one message from each
    /// connection. A message is treated as client information when it starts with the UTF-8 XML
    /// declaration.
    /// </summary>
    public class AsyncSocket : IServer
    {
        /// <summary>
        /// Used both as the Listen backlog and as the timeout in seconds given to Close in Stop.
        /// </summary>
        private const int backLog = 100;
        private LogManager log = new LogManager(LogType.Socket);

        /// <summary>
        /// A message must start with this exact text to count as client information. The end tag
        /// below ends reading early.
        /// </summary>
        private readonly string m_startStr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        private readonly string m_endStr = "</ClientInfo>";

        private Socket m_socketListener;
        protected Thread serverThread;

        public event EventHandler<SocketReceivedInfoEvent> onSocketReceivedInfoEventHandle;

        #region WinSocketIF Members

        /// <summary>
        /// A negative port becomes 9900, while 0 is passed through to Bind. Bind or Listen errors
        /// are logged and not rethrown, so the caller cannot tell a failed start from a good one.
        /// </summary>
        public void Start(int port)
        {
            if (port < 0)
            {
                port = 9900;
            }
            try
            {
                m_socketListener = new Socket(AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
                m_socketListener.Bind(new IPEndPoint(IPAddress.Any, port));
                
                m_socketListener.Listen(backLog);
                StartAccept();
                
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Only a bound listener is closed, and any exception from closing is ignored.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (m_socketListener != null && m_socketListener.IsBound == true)
                {
                    m_socketListener.Close(backLog);
                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Exceptions from BeginAccept are swallowed, so a failed accept start ends the accept
        /// chain without a log entry.
        /// </summary>
        private void StartAccept()
        {
            try
            {
                m_socketListener.BeginAccept(new AsyncCallback(OnListenCallBack), m_socketListener);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles one accepted connection, starting the next accept as soon as the connection is
        /// accepted, or in the finally block if the accept failed. Once the listener is closed,
        /// that next accept throws and is swallowed inside
        /// StartAccept, which ends the loop.
        /// </summary>
        private void OnListenCallBack(IAsyncResult ar)
        {
            
            
            Socket socket = null;
            try
            {
                Socket listener = (Socket)ar.AsyncState;
                socket = listener.EndAccept(ar);
                StartAccept();

                // One buffer is allocated per connection, and the whole message must fit in it;
                // bytes beyond 65503 are never read.
                byte[] buffer = new byte[65503];
                // A message may come in several segments, so reading goes on until its end tag has
                // arrived, the client closes or the buffer is full.
                int received = 0;
                int count;
                // Receive returns 0 when the peer closes, which ends the loop just as a full
                // buffer does.
                while (received < buffer.Length &&
                       (count = socket.Receive(buffer, received, buffer.Length - received, SocketFlags.None)) > 0)
                {
                    received += count;
                    // Everything received so far is decoded on each pass, so an end tag split
                    // across two segments is still found once its second part arrives.
                    if (Encoding.UTF8.GetString(buffer, 0, received).Contains(m_endStr))
                    {
                        break;
                    }
                }
                buffer.Initialize();

                // The whole buffer is decoded, and removing NULs drops the zero bytes after the
                // received data.
                string message = Encoding.UTF8.GetString(buffer).Replace("\0", "").Trim();

                // The length check keeps the Remove index within the string. Remove then keeps
                // only the first m_startStr.Length characters, making this an exact prefix
                // comparison.
                if (message.Length >= m_startStr.Length &&
                        message.Remove(m_startStr.Length) == m_startStr)
                {
                    int position = message.IndexOf(m_endStr);
                }
            }
            catch (ObjectDisposedException ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
            catch (Exception ex)
            {
                log.Error(ExtractExceptionMsg(ex));
            }
            finally
            {
                if (socket != null)
                    socket.Close();
                else
                    StartAccept();
            }
        }

        private void ProcessClientinfo(Socket socket, ClientInfo clientinfo)
        {
            // The event is raised only when at least one handler is attached.
            SocketReceivedInfoEvent e = new SocketReceivedInfoEvent();

            if (onSocketReceivedInfoEventHandle != null)
                onSocketReceivedInfoEventHandle(this, e);
        }

        /// <summary>
        /// Builds the top message, then each inner exception's message on its own line prefixed
        /// with -&gt; InnerException :, then the top-level stack trace only. An outer "A" wrapping
        /// an inner "B" gives "A", then "-&gt; InnerException : B", then "-&gt; StackTrace : ...".
        /// </summary>
        public string ExtractExceptionMsg(Exception ex)
        {
            try
            {
                StringBuilder msg = new StringBuilder();
                msg.Append(ex.Message);
                msg.Append(System.Environment.NewLine);

                Exception innerEx = ex.InnerException;

                while (innerEx != null)
                {
                    msg.Append("-> InnerException : ");
                    msg.Append(innerEx.Message);
                    msg.Append(System.Environment.NewLine);

                    innerEx = (innerEx.InnerException == null) ? null : innerEx.InnerException;
                }

                msg.Append("-> StackTrace : ");
                msg.Append(ex.StackTrace);

                return msg.ToString();
            }
            catch (Exception innerEx)
            {
                throw innerEx;
            }
        }


    }
}
