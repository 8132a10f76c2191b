/*
 * Sends one UDP datagram naming this host to a fixed local port and reports the reply, and also
 * runs a background UDP listener on that same port. Sender and listener share the static port,
 * receive buffer size and message callback. SetShowMessage should be called first, since
 * ShowMessage drops text while no callback is set. StartUdpBroadcast relies on AdvSndRcvData,
 * which resends up to five times and leaves the reply in the static _clientdata buffer for the
 * caller to decode. The listener answers the first datagram with a text naming this host and
 * echoes each later datagram back unchanged.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace scratchconnector
{
    class UdpToolbox
    {
        static int _port = 8080;
        /// <summary>
        /// Reply buffer that AdvSndRcvData replaces and fills; StartUdpBroadcast decodes the reply
        /// from it afterwards, so the two must not overlap with another caller.
        /// </summary>
        static Byte[] _clientdata = new byte[1024];
        /// <summary>
        /// Size of each new receive buffer; it grows by 10 whenever a datagram is too big, e.g.
        /// 1024 to 1034, and later listener buffers use the larger size.
        /// </summary>
        static int _datasize = 1024;
        static ShowMessageDelegate _showmessagedelegate = null;

        public static void StartUdpBroadcast()
        {
            int n;
            int nport = _port;
            IPEndPoint oendpoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), nport);
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Three-second receive timeout; an expired wait throws a SocketException, which
            // AdvSndRcvData reports and counts as a failed try.
            osocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 3000);
            string csendmessage = "Scratch Welcome from " + ScratchConnector.GetHostname();
            _clientdata = Encoding.ASCII.GetBytes(csendmessage);
            string creply = "";
            // AdvSndRcvData swaps in a fresh _clientdata before receiving, so the reply is read
            // from the new buffer and not from the outgoing bytes.
            n = AdvSndRcvData(osocket, _clientdata, oendpoint);
            if (n > 0)
            {
                creply = Encoding.ASCII.GetString(_clientdata, 0, n);

                ShowMessage(string.Format("Listener: message {0} - {1}", nport, creply));
            }
            else
            {
                // No reply after all tries, so nothing further is shown.
                return;
            }
            if (creply.Length == 0)
                ShowMessage("Nothing");
            else
                ShowMessage(creply);
        }

        public static void StartUdpListen()
        {
            Thread othread = new Thread(StartUdpListenThread);
            othread.IsBackground = true; // ends with the program
            // The port is passed boxed as the thread's start argument and converted back in
            // StartUdpListenThread.
            othread.Start(_port);
        }

        public static void StartUdpListenThread(object oport)
        {
            int nport = Convert.ToInt32(oport);
            int n = 0;
            Byte[] adata = new byte[_datasize];
            EndPoint oendpoint = new IPEndPoint(IPAddress.Any, nport);
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            osocket.Bind(oendpoint);
            ShowMessage("Listening on port " + nport + ".");
            IPEndPoint orendpoint = new IPEndPoint(IPAddress.Any, 0);
            EndPoint oremoteendpoint = orendpoint;
            // The first datagram is handled apart from the loop: it gets a reply naming this host
            // instead of an echo.
            n = osocket.ReceiveFrom(adata, ref oremoteendpoint);
            string sremoteendpoint = oremoteendpoint.ToString();
            string csenddata = Encoding.ASCII.GetString(adata, 0, n);
            ShowMessage("Recevied (Listener): " + sremoteendpoint + ":" + csenddata);
            string csendtext = "Sent(Listener): " + ScratchConnector.GetHostname();
            adata = Encoding.ASCII.GetBytes(csendtext);
            osocket.SendTo(adata, adata.Length, SocketFlags.None, oremoteendpoint);
            while (true)
            {
                adata = new byte[_datasize];
                // Blocks with no timeout and overwrites oremoteendpoint with each sender, so every
                // echo goes back to whoever sent that datagram.
                n = osocket.ReceiveFrom(adata, ref oremoteendpoint);
                csenddata = Encoding.ASCII.GetString(adata, 0, n);
                sremoteendpoint = oremoteendpoint.ToString();
                ShowMessage("Recevied: " + sremoteendpoint + ":" + csenddata);
                // Echoes exactly the n bytes received, not the whole buffer.
                osocket.SendTo(adata, n, SocketFlags.None, oremoteendpoint);
            }
        }

        public static void SetShowMessage(ShowMessageDelegate odelegate)
        {
            _showmessagedelegate = odelegate;
        }

        /// <summary>
        /// Runs the callback on the calling thread, which may be the listener thread, so the
        /// callback itself must marshal any UI work.
        /// </summary>
        static void ShowMessage(string cmessage)
        {
            if (_showmessagedelegate != null)
            {
                _showmessagedelegate(cmessage);
            }
        }

        /// <summary>
        /// Sends the message and waits for one reply, repeating on failure. nerror counts finished
        /// tries, and the loop continues while it is at most 4, so there are at most five tries.
        /// Returns the byte count of the first non-empty reply, or 0. A connection reset or an
        /// oversized datagram is a silent failed try; any other socket error is shown and also
        /// counts as one.
        /// </summary>
        static int AdvSndRcvData(Socket osocket, byte[] messagebytes, EndPoint oremoteendpoint)
        {
            int n = 0;
            int nerror = 0;
            do
            {
                try
                {
                    osocket.SendTo(messagebytes, messagebytes.Length, SocketFlags.None, oremoteendpoint);
                    _clientdata = new byte[_datasize];
                    // ReceiveFrom rewrites the local oremoteendpoint to the replier's address, so
                    // a retry after this point sends there instead of to the original endpoint.
                    n = osocket.ReceiveFrom(_clientdata, ref oremoteendpoint);
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode == SocketError.ConnectionReset)
                    {
                        n = 0;
                    }
                    else if (ex.SocketErrorCode == SocketError.MessageSize)
                    {
                        _datasize = _datasize + 10;
                        n = 0;
                    }
                    else
                    {
                        ShowMessage("ERROR" + ex.Message);
                    }
                }
                if (n > 0)
                {
                    return n;
                }
                nerror++;
            }
            while (nerror <= 4);
            return 0;
        }
    }
}
