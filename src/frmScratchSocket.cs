/*
 * Test form that connects to the local Scratch port, lists messages it receives, and sends the
 * text box content as a length-prefixed frame. ScratchConnected stores the socket and starts a
 * receive loop. In that loop each peek completion hands the actual read to
 * ScratchConnector.SocketReceive and then rearms. Socket callbacks run on thread-pool threads, so
 * ShowMessage posts to the UI thread.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace scratchconnector
{
    public partial class frmScratchSocket : Form
    {
        private Socket _clientsocket;
        /// <summary>
        /// The peek target. Receive completions only signal that data is waiting, and SocketReceive
        /// reads those bytes again.
        /// </summary>
        private byte[] _data = new byte[1024];
        private int _size = 1024;
        public frmScratchSocket()
        {
            InitializeComponent();
        }

        private void frmScratchSocket_Load(object sender, EventArgs e)
        {
            ShowMessage("Welcome");
            textBox1.Text = "broadcast \"cat\"";
        }
        private void ShowMessage(string message)
        {
            this.BeginInvoke(new ShowMessageDelegate(ShowMessageBeginInvoke),message);
        }
        private void ShowMessageBeginInvoke(string message)
        {
            lstshowmessage.Items.Add(message);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ShowMessage("Connecting..");
            Socket osocketscratch = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint opoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"),42001);
            osocketscratch.BeginConnect(opoint, new AsyncCallback(ScratchConnected), osocketscratch);
        }

        private void  ScratchConnected(IAsyncResult iar)
        {
            // The socket is stored before EndConnect, so after a failure _clientsocket holds an
            // unconnected socket that ScratchSendData's Connected check rejects.
            _clientsocket = (Socket)iar.AsyncState;
            try
            {
                _clientsocket.EndConnect(iar);
            }
            catch (SocketException oerror)
            {
                ShowMessage("Error - Scratch not Connected." + oerror.Message);
                return;
            }
            // Peek leaves the bytes queued, so SocketReceive later reads the whole frame,
            // including its 4-byte length prefix.
            _clientsocket.BeginReceive(_data, 0, _size, SocketFlags.Peek, new AsyncCallback(ScratchReceiveData), _clientsocket);
            ShowMessage(String.Format("Connected to: " + _clientsocket.RemoteEndPoint.ToString()));
        }

        private void ScratchDisconnect()
        {
            // if socket is doing something - stop it 
            _clientsocket.Close ();
            ShowMessage ("Scratch Disconnected...");
        }

        private void ScratchReceiveData (IAsyncResult iar)
        {
            Socket osocketscratch = (Socket) iar.AsyncState;
            // We read in the message - the peek shows it is there; SocketReceive takes the whole frame
            osocketscratch.EndReceive(iar);
            // A null result ends the loop by closing the socket, and no further receive is posted.
            string smessagereceived = ScratchConnector.SocketReceive(osocketscratch);
            if (smessagereceived == null)
            {
                ScratchDisconnect();
                return;
            }
            ShowMessage(smessagereceived);
            // The next peek is posted only after this message is handled, so frames are read one
            // at a time.
            osocketscratch.BeginReceive(_data, 0, _size, SocketFlags.Peek, new AsyncCallback(ScratchReceiveData), osocketscratch);
        }
        private void ScratchSendData(string cmessage)
        {
            // Sends before a successful connect, or after a disconnect, are dropped without a
            // message.
            if (_clientsocket == null || !_clientsocket.Connected)
                return;
            int ndatalength = cmessage.Length;
            // convert the int to 4 bytes
            byte[] bytedatalength = BitConverter.GetBytes(ndatalength);
            // On a little-endian machine GetBytes(15) gives 0F 00 00 00. Reversing it yields 00 00
            // 00 0F, the big-endian prefix.
            Array.Reverse(bytedatalength); // turn hton
            // convert the message to bytes
            byte[] bytedatamessage = System.Text.Encoding.ASCII.GetBytes(cmessage);

            // For example, the default text broadcast "cat" has 15 characters, so the frame is 4 +
            // 15 = 19 bytes.
            int nfullmessagelength = bytedatalength.Length + bytedatamessage.Length;
            // Inefficient append code
            byte[] fullmessage = new byte[nfullmessagelength];
            // Indexes 0 to 3 take the prefix, and every later index i takes message byte i - 4.
            for (int i = 0; i < nfullmessagelength; i++)
            {
                if (i < 4)
                {
                    // Clip out the first four bytes of the datalength
                    fullmessage[i] = bytedatalength[i];
                }
                else
                {
                    int nival = i - 4;
                    fullmessage[i] = bytedatamessage[nival];
                }
            }
            // Every single packet sent to a Scratch client from perspective of the 
            // server needs to contain the length of the message in the first 4 bytes 
            // of the packet.
            _clientsocket.BeginSend(fullmessage, 0, fullmessage.Length, SocketFlags.None, new AsyncCallback(ScratchSendDataCallback), _clientsocket);
            ShowMessage("Send " + fullmessage.ToString());

        }
        private void ScratchSendDataCallback(IAsyncResult iar)
        {
            Socket osocketscratch = (Socket)iar.AsyncState;
            // EndSend completes the asynchronous send. This callback runs on a thread-pool thread.
            osocketscratch.EndSend(iar);
            ShowMessage("Data Sent");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ScratchSendData(textBox1.Text);
        }

        private void lstshowmessage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
