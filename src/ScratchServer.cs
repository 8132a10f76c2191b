/*
 * Accepts TCP clients on the given port on every IPv4 address, greets each one, and reads its
 * messages on a separate background thread. ServerStart binds and listens, then starts an
 * asynchronous accept chain. Each ServerConnect completion sends the welcome text, records the
 * client socket, hands it to Process for reading, and rearms BeginAccept for the next client. All
 * status text goes through the delegate set by SetShowMessage.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace scratchconnector
{
    class ScratchServer
    {
        private int _nport;
        private IPEndPoint _serveripendpoint = null;
        private Socket _serversocket = null;
        /// <summary>
        /// Accepted client sockets, appended from accept callbacks running on thread-pool threads.
        /// </summary>
        private ArrayList _clientsocketlist = new ArrayList();
        private ArrayList _threads = new ArrayList();
        private ShowMessageDelegate _showmessagedelegate = null;

        public ScratchServer(int nport)
        {
            _nport = nport;
        }

        public void ServerStart()
        {
            // A non-null _serversocket marks the server as started, so repeat calls only report
            // and return.
            if (_serversocket != null)
            {
                ShowMessage("Server already started.");
                return;
            }
            int nport = _nport;

            Socket serversocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint serveripendpoint = new IPEndPoint(IPAddress.Any, nport);
            try
            {
                serversocket.Bind(serveripendpoint);
                // The backlog of 2 limits how many pending connections wait before being accepted.
                serversocket.Listen(2);
            }
            catch (SocketException oerror)
            {
                // _serversocket is still null here, so a later ServerStart can retry, for example
                // after the port is freed.
                serversocket.Close();
                ShowMessage("Error - Server not started." + oerror.Message);
                return;
            }
            ShowMessage(String.Format("Server started on port {0}.",nport));
            // ServerConnect runs on a thread-pool thread when a client arrives and gets the
            // listening socket as AsyncState.
            serversocket.BeginAccept(new AsyncCallback(ServerConnect), serversocket);

            ShowMessage("Waiting for client...");

            _serversocket = serversocket;
            _serveripendpoint = serveripendpoint;
        }

        private void ServerConnect(IAsyncResult iar)
        {
            Socket serversocket = (Socket)iar.AsyncState;
            // EndAccept completes the pending accept and returns a new socket for this client
            // only.
            Socket osocket = serversocket.EndAccept(iar);

            ShowMessage(String.Format("Connected to - {0}.",osocket.RemoteEndPoint.ToString()));
            string smessage = "Welcome to the sytalor Scratch Server";
            ScratchConnector.SocketSend(osocket, smessage);
            ShowMessage(">" + smessage);

            _clientsocketlist.Add(osocket);

            // Reading moves to its own thread so this callback can return and rearm the accept.
            Process(osocket);

            // BeginAccept next client
            serversocket.BeginAccept(new AsyncCallback(ServerConnect), serversocket);
            ShowMessage("Waiting for client...");
        }

        private void Process(Socket osocket)
        {
            // Run the process on a per thread basis
            Thread wthread = new Thread(new ParameterizedThreadStart(ProcessSocket));
            wthread.IsBackground = true; // ends with the program
            wthread.Start(osocket);
        }

        public void ProcessSocket(object osocketobject)
        {
            Socket osocket = (Socket)osocketobject;
            // Here is where we handle the incoming information
            while(true) 
            {
                // This blocks until a full message arrives. A null result is treated as a
                // disconnect and ends this thread.
                string smessage = ScratchConnector.SocketReceive(osocket);
                if (smessage == null)
                {
                    ShowMessage ("Disconnected from client.");
                    return;
                }
                else
                {
                    ShowMessage(smessage);
                }
            }
        }

        public void SetShowMessage(ShowMessageDelegate odelegate)
        {
            _showmessagedelegate = odelegate;
        }

        private void ShowMessage(string cmessage)
        {
            // The null check lets the server run silently until SetShowMessage has been called.
            if (_showmessagedelegate != null)
            {
                _showmessagedelegate(cmessage);
            }
        }

        
    }
}
