/*
 * Provides the panel for the remote side of the bridge: the connect button hands the typed
 * host:port text to ScratchConnector.RemoteConnect, and the start button sends a broadcast command
 * over that link. Once the main form registers them, ScratchConnector reports status and received
 * text through ShowMessage and ShowMessageReceived. These can run on socket threads, so they queue
 * label updates to the UI thread. On Load the control shows the prefixes and subscribes to
 * RemoteConnectionStateChanged, which keeps the read-only checkbox in step with the socket.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace scratchconnector
{
    public partial class RemoteConnectControl : UserControl
    {
        private delegate void CheckBoxSetDelegate(bool bchecked);
        private string _sendprefix = ":-->";
        private string _receiveprefix = "<--:";
        public RemoteConnectControl()
        {
            InitializeComponent();
        }

        private void cmdclientconnect_Click(object sender, EventArgs e)
        {

            // Passes the text unchanged. An empty box returns without any message, and the outcome
            // arrives later through ShowMessage and the connection event.
            ScratchConnector.RemoteConnect(txtclienturl.Text);
        }
        public void ShowMessage(string message)
        {
            // Called from socket callbacks on other threads, so the label update is queued to the
            // UI thread with BeginInvoke rather than set directly.
            ShowMessageDelegate oinvoker = new ShowMessageDelegate(ClientShowMessageBeginInvoke);
            this.BeginInvoke(oinvoker, new object[] { message });
        }
        private void ClientShowMessageBeginInvoke(string cmessage)
        {
            lblremoteshowmessage.Text = cmessage;
        }//Show Message
        public void ShowMessageReceived(string message)
        {
            ShowMessageDelegate oinvoker = new ShowMessageDelegate(ClientShowMessageReceivedBeginInvoke);
            this.BeginInvoke(oinvoker, new object[] { message });
        }
        private void ClientShowMessageReceivedBeginInvoke(string cmessage)
        {
            lblremoteshowmessagereceived.Text = cmessage;
        }//Show Message

        private void RemoteConnectControl_Load(object sender, EventArgs e)
        {
            ShowMessage(_sendprefix);
            ShowMessageReceived(_receiveprefix);
            // Starts unchecked until the first connection event arrives.
            chkremoteconnected.Checked = false;
            ScratchConnector.RemoteConnectionStateChanged += new EventHandler(ConnectionChanged);
        }//loaded

        private void cmdstartclient_Click(object sender, EventArgs e)
        {
            // Has an effect only while a remote link exists, because RemoteSend does nothing when
            // no remote socket is stored.
            ScratchConnector.RemoteSend("broadcast \"Scratch-StartClicked\"");
        }

        private void ConnectionChanged(object sender, EventArgs e)
        {
            bool bconnected = false;
            // ScratchConnector raises the event with the remote socket as sender, and that sender
            // is null after the link closes, so null counts as disconnected.
            Socket osocket = (Socket) sender;
            if (osocket == null)
            {
                bconnected = false;
            }
            else
            {
                bconnected = osocket.Connected;
            }
            // The event can fire on a socket callback thread, so the checkbox is set through
            // BeginInvoke on the UI thread.
            CheckBoxSetDelegate oinvoker = new CheckBoxSetDelegate(frmConnectionChecked);
            this.BeginInvoke(oinvoker, new object[] { bconnected });
        }

        private void frmConnectionChecked(bool bchecked)
        {
            chkremoteconnected.Checked = bchecked;
        }
    }
}
