using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Threading;

namespace scratchconnector
{
    public partial class frmScratchPoll : Form
    {
        /// <summary>
        /// Nested delegate with the same signature as the namespace one; inside this form the name
        /// refers to this type, which the *ShowMessage helpers hand to BeginInvoke.
        /// </summary>
        public delegate void ShowMessageDelegate(string message);

        string _user = "";
        /// <summary>
        /// Byte count passed to every peek; it must not exceed the 1024-byte buffers below.
        /// </summary>
        int _size = 1024;
        /// <summary>
        /// Target of the peeks on the server connection only; the message itself is read through
        /// ScratchConnector.SocketReceive.
        /// </summary>
        byte[] _clientdata = new byte[1024];
        byte[] _scratchdata = new byte[1024];
        string _sendmessage;
        /// <summary>
        /// Set by ScratchConnected and cleared when ScratchReceive sees a disconnect.
        /// </summary>
        Socket _scratchsocket;
        Socket _serversocket;
        /// <summary>
        /// Set by ClientConnected; ScratchReceive checks it to decide whether to forward.
        /// </summary>
        Socket _clientsocket;
        ArrayList _serverclientsockets = new ArrayList(); // the server's clients, held so that no collection closes them

        public frmScratchPoll()
        {
            InitializeComponent();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void lstshowmessage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void frmScratchPoll_Load(object sender, EventArgs e)
        {
            txtusername.Text = GetCurrentWindowsUser();
            _user = txtusername.Text;
            // Default server address in host:port form, which ClientConnect splits at the colon.
            txtserver.Text = "127.0.0.1:5678";
            txtserverport.Text = "5678";
        }

        private void ShowMessage(string message)
        {
            // BeginInvoke queues the update on the UI thread and returns at once, so socket
            // callbacks can call this; it needs the window handle to exist.
            ShowMessageDelegate odelegate = new ShowMessageDelegate(ShowMessageBeginInvoke);
            BeginInvoke(odelegate, message);
        }

        private void ShowMessageBeginInvoke(string message)
        {
            lblshowmessage.Text = message;
            lblshowmessage.Refresh();
            // Each message is preceded by a newline, so the log starts with an empty line.
            txtserverlog.Text = txtserverlog.Text + System.Environment.NewLine + message;
        }

        void textBox1_TextChanged_1(object sender, EventArgs e)
        {
            _user = txtusername.Name;
        }

        private void cmdconnectscratch_Click(object sender, EventArgs e)
        {
            ScratchConnect();
        }

        private void cmdstartscratch_Click(object sender, EventArgs e)
        {
            ScratchSend("broadcast \"Scratch-StartClicked\"");
            
        }

        static string GetCurrentWindowsUser()
        {
            // Makes Thread.CurrentPrincipal a WindowsPrincipal so the cast below succeeds.
            System.AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal principal = (WindowsPrincipal) Thread.CurrentPrincipal;
            return principal.Identity.Name;
        }

        private void cmdscratchsend_Click(object sender, EventArgs e)
        {
            ScratchSend(txtscratchtext.Text);
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void cmdserverconnect_Click(object sender, EventArgs e)
        {
            ClientConnect(txtserver.Text);
        }

        private void cmdserverstart_Click(object sender, EventArgs e)
        {
            int nserverport = 0;
            // A non-numeric port is reported through ShowMessage, and no server is started.
            if (int.TryParse(txtserverport.Text, out nserverport) == false)
            {
                ShowMessage("Please enter valid port.");
                return;
            }
            ServerStart(nserverport);
        }

        private void ClientConnect(string cserverurl)
        {
            if (cserverurl.Length == 0)
                return;
            string chost = cserverurl;
            string cport = "";
            int nport = 0;
            if (cserverurl.IndexOf(":") > -1)
            {
                chost = cserverurl.Substring(0, cserverurl.IndexOf(":"));
                cport = cserverurl.Substring(cserverurl.IndexOf(":") + 1);
            }
            if (int.TryParse(cport, out nport) == false)
            {
                ClientShowMessage("Error with server url..");
                return;
            }
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The socket travels as the async state, and ClientConnected receives it on a pool
            // thread.
            osocket.BeginConnect(chost, nport, new AsyncCallback(ClientConnected), osocket);
            ClientShowMessage("Client Connecting...");
        }

        private void ClientConnected(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            try
            {
                // EndConnect throws if the connect failed, so _clientsocket is set only on
                // success.
                osocket.EndConnect(iar);
                _clientsocket = osocket;
                // Peek completes when data arrives but leaves the bytes queued in the socket;
                // ScratchConnector.SocketReceive then takes the message.
                osocket.BeginReceive(_clientdata, 0, _size, SocketFlags.Peek, new AsyncCallback(ClientReceive), osocket);
                ClientShowMessage("Client Connected.");
            }
            catch (Exception ex)
            {
                ClientShowMessage("Error - Client not Connected." + ex.Message);
            }
        }

        private void ClientReceive(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            osocket.EndReceive(iar);
            string recv = ScratchConnector.SocketReceive(osocket);
            // A null result is treated as a closed connection.
            if (recv == null)
            {
                ClientShowMessage("Client Disconnected.");
                osocket.Close();
                _clientsocket = null;
                return;
            }
            ClientShowMessage("<" + recv);
            // Re-arming the peek keeps the receive loop running until a disconnect.
            osocket.BeginReceive(_clientdata, 0, _size, SocketFlags.Peek, new AsyncCallback(ClientReceive), osocket);
        }

        private void ClientSend(string cmessage)
        {
            // The field is copied before the check, so both use one socket even if another thread
            // clears _clientsocket.
            Socket osocket = _clientsocket;
            if (_clientsocket == null)
                return;
            byte[] data = ScratchConnector.GetSendBytes(cmessage);
            osocket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(ClientSendComplete), osocket);
            ClientShowMessage("-->" + cmessage);
        }

        private void ClientSendComplete(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            osocket.EndSend(iar);
        }

        private void ClientShowMessage(string message)
        {
            ShowMessageDelegate odelegate = new ShowMessageDelegate(ClientShowMessageBeginInvoke);
            BeginInvoke(odelegate, message);
        }

        private void ClientShowMessageBeginInvoke(string message)
        {
            lstclientmessage.Items.Add(message);
        }

        private void ScratchConnect()
        {
            string serverip = "127.0.0.1";
            // Fixed local endpoint; nothing on the form changes it.
            int nport = 42001;
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint oipendpoint = new IPEndPoint(IPAddress.Parse(serverip), nport);
            osocket.BeginConnect(oipendpoint, new AsyncCallback(ScratchConnected), osocket);
            ScratchShowMessage("Connecting to Scratch...");
        }

        private void ScratchConnected(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            try
            {
                osocket.EndConnect(iar);
                _scratchsocket = osocket;
                osocket.BeginReceive(_scratchdata, 0, _size, SocketFlags.Peek, new AsyncCallback(ScratchReceive), osocket);
                ScratchShowMessage("Scratch Connected.");
            }
            catch (Exception ex)
            {
                // On failure the socket is not stored, so _scratchsocket keeps its previous value.
                if ((osocket != null) && (osocket.Connected))
                {
                    osocket.Close();
                }
                ScratchShowMessage("Error - Scratch not Connected." + ex.Message);
            }
        }

        private void ScratchReceive(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            osocket.EndReceive(iar);
            string recv = ScratchConnector.SocketReceive(osocket);
            if (recv == null)
            {
                ScratchShowMessage("Scratch Disconnected.");
                osocket.Close();
                _scratchsocket = null;
                return;
            }
            ScratchShowMessage("<--:" + recv);
            // Forwards each message from the 42001 connection to the server connection when one is
            // open.
            if (_clientsocket != null)
                ClientSend(recv);
            osocket.BeginReceive(_scratchdata, 0, _size, SocketFlags.Peek, new AsyncCallback(ScratchReceive), osocket);
        }

        private void ScratchSend(string cmessage)
        {
            // Bytes are built before the null check; with no connection they are discarded and
            // nothing is shown.
            byte[] data = ScratchConnector.GetSendBytes(cmessage);
            Socket osocket = _scratchsocket;
            if (osocket == null)
                return;
            osocket.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(ScratchSendComplete), osocket);
            ScratchShowMessage("-->" + cmessage);
        }

        private void ScratchSendComplete(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            osocket.EndSend(iar);
        }

        private void ScratchShowMessage(string message)
        {
            ShowMessageDelegate odelegate = new ShowMessageDelegate(ScratchShowMessageBeginInvoke);
            BeginInvoke(odelegate, message);
        }

        private void ScratchShowMessageBeginInvoke(string cmessage)
        {
            lstscratchmessage.Items.Add(cmessage);
        }

        private void ServerStart(int nserverport)
        {
            Socket osocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint oipendpoint = new IPEndPoint(IPAddress.Any, nserverport);
            try
            {
                osocket.Bind(oipendpoint);
                // Backlog of 2 pending connections; a bind or listen failure, such as a port in
                // use, closes the socket and reports the error.
                osocket.Listen(2);
            }
            catch (SocketException ex)
            {
                osocket.Close();
                ServerShowMessage("Error - Server not started." + ex.Message);
                return;
            }
            ServerShowMessage(string.Format("Server started on port {0}.", nserverport));
            // Starts the accept chain; each ServerConnect call starts the next accept.
            osocket.BeginAccept(new AsyncCallback(ServerConnect), osocket);
            ServerShowMessage("Waiting for client...");
            _serversocket = osocket;
        }

        private void ServerConnect(IAsyncResult iar)
        {
            Socket osocket = (Socket)iar.AsyncState;
            Socket oclientsocket = osocket.EndAccept(iar);
            // No receive is started on accepted sockets; they are greeted and kept in this list.
            _serverclientsockets.Add(oclientsocket);
            ServerShowMessage(string.Format("Connected to - {0}.", oclientsocket.RemoteEndPoint.ToString()));
            string cwelcome = "Welcome to the Fabrikam Scratch Connector";
            ScratchConnector.SocketSend(oclientsocket, cwelcome);
            ServerShowMessage(">" + cwelcome);
            // Re-arms accept so that further clients can connect.
            osocket.BeginAccept(new AsyncCallback(ServerConnect), osocket);
            ServerShowMessage("Waiting for client...");
        }

        private void ServerShowMessage(string message)
        {
            ShowMessageDelegate odelegate = new ShowMessageDelegate(ServerShowMessageBeginInvoke);
            BeginInvoke(odelegate, message);
        }

        private void ServerShowMessageBeginInvoke(string message)
        {
            lstservermessage.Items.Add(message);
        }

        private void cmdclientconnect_Click(object sender, EventArgs e)
        {
            ClientConnect(txtserver.Text);
        }

        private void lstclientmessage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtserver_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
