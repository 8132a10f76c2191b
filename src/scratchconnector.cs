/*
 * Bridges two TCP connections, one to Scratch and one to a remote peer, and relays each framed
 * message received on one side to the other. Both sides follow the same pattern: a Connect method
 * parses "host:port" and calls BeginConnect. The Connected callback then stores the socket in a
 * static field and arms a Peek receive. Each Receive callback reads one message through
 * SocketReceive, shows it, forwards it and re-arms itself. Messages are a 4-byte big-endian length
 * followed by ASCII text, built by GetSendBytes or SocketSend and parsed by SocketReceive.
 */
using System;
using System.Collections;
using System.Text;
using System.Management;
using System.Security.Principal;
using System.Net;
using System.Net.Sockets;

namespace scratchconnector
{
    static class ScratchConnector
    {
        public delegate void ShowMessageDelegate(string message);
        public static event System.EventHandler ScratchConnectionStateChanged;
        public static event System.EventHandler RemoteConnectionStateChanged;
        /// <summary>
        /// Passes the current remote socket as sender, so subscribers see a live socket after
        /// connecting and null after RemoteReceive clears it.
        /// </summary>
        private static void OnRemoteConnectionStateChanged()
        {
            if (RemoteConnectionStateChanged != null)
            {
                RemoteConnectionStateChanged(_remotesocket, new System.EventArgs());
            }
        }

        // begin - scratch socket private variables
        private static Socket _scratchsocket = null;
        // end - scratch socket private variables

        // begin - server socket private variables
        private static Socket _serversocket = null;
        // end - server socket private variables

        // begin - remote socket private variables
        private static Socket _remotesocket = null;
        /// <summary>
        /// Sizes both peek buffers. The actual message length comes from each frame header, not
        /// from this value.
        /// </summary>
        private static int _size = 1024;
        /// <summary>
        /// Receives only peeked bytes. Peek leaves the data queued, so SocketReceive reads the real
        /// frame from the socket afterwards.
        /// </summary>
        private static byte[] _remotedata = new byte[_size];
        // end - remote socket private variables

        private static byte[] _scratchdata = new byte[_size];
        /// <summary>
        /// Each delegate stays null until its Set method is called. The Show helpers skip null
        /// delegates, so any message sent before registration is not displayed.
        /// </summary>
        private static ShowMessageDelegate _scratchshowmessagedelegate = null;
        private static ShowMessageDelegate _remoteshowmessagedelegate = null;
        private static ShowMessageDelegate _servershowmessagedelegate = null;
        private static ShowMessageDelegate _scratchshowmessagereceiveddelegate = null;
        private static ShowMessageDelegate _remoteshowmessagereceiveddelegate = null;
        private static void OnScratchConnectionStateChanged()
        {
            if (ScratchConnectionStateChanged != null)
            {
                ScratchConnectionStateChanged(_scratchsocket, new System.EventArgs());
            }
        }
        public static void RemoteConnect(string cserverurl)
        {
            if (cserverurl.Length <= 0)
            {
                return;
            }
            string chost = cserverurl;
            string cport = "";
            int nport = 0;
            if (cserverurl.IndexOf(":") > -1)
            {
                chost = cserverurl.Substring(0, cserverurl.IndexOf(":"));
                cport = cserverurl.Substring(cserverurl.IndexOf(":") + 1);
            }
            if (!int.TryParse(cport, out nport))
            {
                RemoteShowMessage("Error with server url..");
                return;
            }

            // Create a new socket
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            RemoteShowMessage("Remote Connecting...");
            // The connection completes on a callback thread, and the socket travels as AsyncState
            // so RemoteConnected can finish it.
            osocket.BeginConnect(chost, nport, new AsyncCallback(RemoteConnected), osocket);
        }
        private static void RemoteConnected(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            try
            {
                // EndConnect throws if the connection failed, which lands in the catch and leaves
                // _remotesocket unchanged.
                osocket.EndConnect(iar);
                // Stored before the event is raised, so handlers and RemoteSend already see the
                // new socket.
                _remotesocket = osocket;

                // Peek only waits for data without consuming it, so RemoteReceive can then read
                // the whole length-prefixed frame synchronously.
                osocket.BeginReceive(_remotedata, 0, _size, SocketFlags.Peek, new AsyncCallback(RemoteReceive), osocket);
                RemoteShowMessage("Remote Connected.");
                OnRemoteConnectionStateChanged();
            }
            catch (Exception oerror)
            {
                RemoteShowMessage("Error - Remote not Connected." + oerror.Message);
            }
        }
        private static void RemoteReceive(IAsyncResult iar)
        {
            Socket remote = (Socket)iar.AsyncState;

            // A null result means the peer closed, the read failed or the frame header was
            // unusable. The socket is then closed and cleared, and the state change is raised with
            // a null sender.
            string cmessage = SocketReceive(remote);
            if (cmessage == null)
            {
                RemoteShowMessage("Connection terminated.");
                _remotesocket.Close();
                _remotesocket = null;
                OnRemoteConnectionStateChanged();
                return;
            }
            RemoteShowMessageReceived("<-- " + cmessage);

            // Remote messages are forwarded to Scratch only when a Scratch socket is stored;
            // otherwise they are only displayed.
            if (_scratchsocket != null)
            {
                ScratchSend(cmessage);
            }
            // Re-arms the wait for the next frame, because each callback handles exactly one
            // message.
            remote.BeginReceive(_remotedata, 0, _size, SocketFlags.Peek, new AsyncCallback(RemoteReceive), remote);
        }
        public static void RemoteSend(string cmessage)
        {
            // Builds the framed bytes with GetSendBytes and sends them asynchronously, with
            // RemoteSendComplete finishing the send. Without a remote socket the call does nothing
            // and shows nothing.
            Socket remote = _remotesocket;
            if (_remotesocket != null)
            {
                byte[] senddata = GetSendBytes(cmessage);
                remote.BeginSend(senddata, 0, senddata.Length, 0, new AsyncCallback(RemoteSendComplete), remote);
                RemoteShowMessage("-->" + cmessage);
            }
        }// RemoteSend
        private static void RemoteSendComplete(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            osocket.EndSend(iar); //done!
        }
        private static void RemoteShowMessage(string message)
        {
            if (_remoteshowmessagedelegate != null)
            {
                _remoteshowmessagedelegate(message);
            }
        }// ShowMessage
        private static void RemoteShowMessageReceived(string cmessage)
        {
            if (_remoteshowmessagereceiveddelegate != null)
            {
                _remoteshowmessagereceiveddelegate(cmessage);
            }

        }
        public static string GetHostname()
        {
            return Dns.GetHostName();
        }
        public static string[] GetDnsLocalIpAddress()
        {
            string chostname = Dns.GetHostName();
            // Returns every address the DNS lookup reports for this host name, in the order given.
            IPHostEntry ipHostEntry = Dns.GetHostByName(chostname);
            string[] calist = new string[ipHostEntry.AddressList.Length];
            for (int nloop= 0; nloop < ipHostEntry.AddressList.Length; nloop++)
            {
                calist[nloop] = ipHostEntry.AddressList[nloop].ToString();
            }
            return calist;
        }
        public static string[] GetLocalIpAddresses()
        {
            ArrayList olist = new ArrayList();
            string cquery = "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'";
            ManagementObjectSearcher osearcher = new ManagementObjectSearcher(cquery);
            ManagementObjectCollection ocollection = osearcher.Get();
            foreach (ManagementObject oresults in ocollection)
            {
                String[] caddresses = (String[])oresults["IPAddress"];
                foreach (String caddress in caddresses)
                {
                    olist.Add(caddress);
                }
            }
            string[] careturn = new string[olist.Count];
            for (int nloop = 0; nloop < olist.Count; nloop++)
            {
                careturn[nloop] = (string) olist[nloop];
            }
            return careturn;
        }
        public static string GetWindowsUser()
        {
            return WindowsIdentity.GetCurrent().Name;
        }
        public static void ScratchConnect()
        {
            // Defaults to the local machine on port 42001, parsed by the overload below.
            ScratchConnect("127.0.0.1:42001");
        }
        /// <summary>
        /// Parses like RemoteConnect but has no empty check, so an empty address fails TryParse and
        /// shows the error message.
        /// </summary>
        public static void ScratchConnect(string caddress)
        {
            string chost = caddress;
            string cport = "";
            int nport = 0;
            if (caddress.IndexOf(":") > -1)
            {
                chost = caddress.Substring(0, caddress.IndexOf(":"));
                cport = caddress.Substring(caddress.IndexOf(":") + 1);
            }
            if (!int.TryParse(cport, out nport))
            {
                ScratchShowMessage("Error with server url..");
                return;
            }

            // Create a new socket
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            ScratchShowMessage("Connecting to Scratch...");
            osocket.BeginConnect(chost, nport, new AsyncCallback(ScratchConnected), osocket);
        }
        private static void ScratchConnected(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            try
            {
                osocket.EndConnect(iar);
                _scratchsocket = osocket;

                // Same peek-then-read pattern as the remote side, with _scratchdata as the peek
                // buffer.
                osocket.BeginReceive(_scratchdata, 0, _size, SocketFlags.Peek, new AsyncCallback(ScratchReceive), osocket);
                ScratchShowMessage("Scratch Connected.");
                OnScratchConnectionStateChanged();
            }
            catch (Exception oerror)
            {
                // On failure the socket is closed only if it reports connected, then the error is
                // shown. _scratchsocket keeps whatever value it had before.
                if (osocket != null)
                {
                    if (osocket.Connected)
                    {
                        osocket.Close();
                    }
                }
                ScratchShowMessage("Error - Scratch not Connected." + oerror.Message);
            }
        }
        private static void ScratchReceive(IAsyncResult iar)
        {
            Socket socket = (Socket)iar.AsyncState;

            // Null means the connection ended or the read failed. The socket is closed and
            // subscribers are notified.
            string cmessage = SocketReceive(socket);
            if (cmessage == null)
            {
                ScratchShowMessage("Connection terminated.");
                socket.Close();
                socket = null;
                OnScratchConnectionStateChanged();
                return;
            }
            // Text from Scratch is sent on to the remote peer when one is connected, mirroring the
            // forwarding in RemoteReceive.
            ScratchShowMessage(":-->" + cmessage);

            if (_remotesocket != null)
            {
                RemoteSend(cmessage);
            }
            socket.BeginReceive(_scratchdata, 0, _size, SocketFlags.Peek, new AsyncCallback(ScratchReceive), socket);
        }
        public static void ScratchSend(string cmessage)
        {
            // The message is displayed before the Connected check, so it appears even when it is
            // not sent. A disconnected socket raises the state change instead of sending.
            Socket socket = _scratchsocket;
            if (socket != null)
            {
                byte[] senddata = GetSendBytes(cmessage);
                ScratchShowMessageReceived("<--:" + cmessage);
                if (!socket.Connected)
                {
                    ScratchShowMessage("Scratch disconnected.");
                    OnScratchConnectionStateChanged();
                    return;
                }

                socket.BeginSend(senddata, 0, senddata.Length, 0, new AsyncCallback(ScratchSendComplete), socket);
            }
        }// ScratchSend
        private static void ScratchSendComplete(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            osocket.EndSend(iar); //done!
        }
        private static void ScratchShowMessage(string message)
        {
            if (_scratchshowmessagedelegate != null)
            {
                _scratchshowmessagedelegate(message);
            }
        }// ShowMessage
        private static void ScratchShowMessageReceived(string message)
        {
            if (_scratchshowmessagereceiveddelegate != null)
            {
                _scratchshowmessagereceiveddelegate(message);
            }

        } // ScratchShowMessageReceived

        /// <summary>
        /// Binds to every local IPv4 address on the given port with a backlog of 2 pending
        /// connections, and Bind throws if the port is unavailable. SetServerShowMessageDelegate
        /// must be called first, since ServerShowMessage invokes its delegate without a null check.
        /// </summary>
        public static void ServerStart(int nserverport) {
            Socket oserver = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint oendpt = new IPEndPoint(IPAddress.Any, nserverport);
            oserver.Bind(oendpt);
            oserver.Listen(2);
            ServerShowMessage(string.Format("Server started on port {0}.", nserverport));

            // Setup a callback to process connection requests
            oserver.BeginAccept(new AsyncCallback(ServerConnect), oserver);
            ServerShowMessage("Waiting for client...");
            _serversocket = oserver;
        }//serverstart
        /// <summary>
        /// Accepts one client and greets it with a framed message through the synchronous
        /// SocketSend. It then re-arms BeginAccept so further clients can connect; the accepted
        /// socket is used here only for the greeting.
        /// </summary>
        private static void ServerConnect(IAsyncResult iar)
        {
            // This is a callback for connecting to the server
            Socket oserverold = (Socket)iar.AsyncState;

            // Get the connected client's socket
            // There can also be several clients connected simultaniously
            Socket oclient = oserverold.EndAccept(iar);

            ServerShowMessage(string.Format("Connected to - {0}.", oclient.RemoteEndPoint.ToString()));
            string cmessage = "Welcome to the sytalor Scratch Connector";
            SocketSend(oclient, cmessage);
            ServerShowMessage(">" + cmessage);

            oserverold.BeginAccept(new AsyncCallback(ServerConnect), oserverold);
            ServerShowMessage("Waiting for client...");
        }//ServerConnect
        private static void ServerShowMessage(string message)
        {
            _servershowmessagedelegate(message);
        }
        // Setup remote
        public static void SetRemoteShowMessageDelegate(ShowMessageDelegate sdelegate)
        {
            _remoteshowmessagedelegate = sdelegate;
        }
        public static void SetRemoteShowMessageReceivedDelegate(ShowMessageDelegate sdelegate)
        {
            _remoteshowmessagereceiveddelegate = sdelegate;
        }

        // Setup Scratch
        public static void SetScratchShowMessageDelegate(ShowMessageDelegate sdelegate)
        {
            _scratchshowmessagedelegate = sdelegate;
        }
        public static void SetScratchShowMessageReceivedDelegate(ShowMessageDelegate sdelegate)
        {
            _scratchshowmessagereceiveddelegate = sdelegate;
        }

        // Setup Server
        public static void SetServerShowMessageDelegate(ShowMessageDelegate sdelegate)
        {
            _servershowmessagedelegate = sdelegate;
        }
        /// <summary>
        /// Reads one frame: a 4-byte big-endian length, then that many ASCII bytes. Header 00 00 00
        /// 05 followed by "hello" returns "hello". Returns null if the socket is not connected, the
        /// header read got nothing, the length is negative, the socket is disconnected afterwards,
        /// or an exception was thrown before cmessage was set.
        /// </summary>
        public static string SocketReceive(Socket osocket)
        {
            string cmessage = null;
            if (!osocket.Connected)
            {
                return cmessage;
            }
            try
            {
                byte[] bytechunk = new byte[4];
                int nrecv = SocketReceiveAll(osocket, bytechunk);
                // Combines the bytes most significant first, so 00 00 01 02 gives 258.
                int nmessage = (bytechunk[0] << 24) | (bytechunk[1] << 16) | (bytechunk[2] << 8) | bytechunk[3]; // network byte order
                if (nrecv == 0 || nmessage < 0)
                {
                    return null;
                }
                // a single Receive returns no more than the socket has buffered: receive until the whole message is in
                byte[] arrayraw = new byte[nmessage];
                nrecv = SocketReceiveAll(osocket, arrayraw);
                // Decodes only the bytes actually received, so a connection closed mid-body yields
                // a shorter string.
                cmessage = Encoding.ASCII.GetString(arrayraw, 0, nrecv);
            }
            catch (Exception)
            {
            }

            // Any decoded text is discarded if the socket no longer reports connected after the
            // read.
            if (!osocket.Connected)
            {
                cmessage = null;
            }
            return cmessage;
        }//SocketReceive
        // Receives until arraydata is full or the connection closes; returns the number of bytes received
        private static int SocketReceiveAll(Socket osocket, byte[] arraydata)
        {
            // Loops because one Receive may return fewer bytes than asked for; a 4-byte buffer
            // filled as 3 then 1 returns 4. A Receive of 0 stops the loop with the partial count.
            // An empty array returns 0 without reading, so a zero-length frame decodes to an empty
            // string.
            int nrecv = 0;
            int nread = 1;
            while (nread > 0 && nrecv < arraydata.Length)
            {
                nread = osocket.Receive(arraydata, nrecv, arraydata.Length - nrecv, SocketFlags.None);
                nrecv += nread;
            }
            return nrecv;
        }
        public static void SocketSend(Socket osocket, string cmessage)
        {
            // The header uses the character count, which matches the ASCII byte count because
            // ASCII encoding writes one byte per character. Header and body go out in two separate
            // blocking Send calls.
            byte[] size = BitConverter.GetBytes(cmessage.Length);
            Array.Reverse(size); // turn hton
            osocket.Send(size);
            osocket.Send(Encoding.ASCII.GetBytes(cmessage));
        }// SocketSend
        /// <summary>
        /// Builds header and body in one array. For "abc", BitConverter gives 03 00 00 00 on
        /// little-endian Windows, which the reverse turns into 00 00 00 03. The result is 00 00 00
        /// 03 61 62 63, 7 bytes in all.
        /// </summary>
        public static byte[] GetSendBytes(string cmessage)
        {
            byte[] arraymessage = Encoding.ASCII.GetBytes(cmessage);
            byte[] bytechunk = BitConverter.GetBytes(cmessage.Length);
            Array.Reverse(bytechunk); // turn hton

            byte[] senddata = new byte[arraymessage.Length + 4];
            for (int nloop = 0; nloop < bytechunk.Length; nloop++) {
                senddata[nloop] = bytechunk[nloop];
            }
            int nstart = bytechunk.Length;
            for (int nloop2 = 0; nloop2 < arraymessage.Length; nloop2++) {
                senddata[nstart + nloop2] = arraymessage[nloop2];
            }
            return senddata;
        }

    }

}
