/*
 * Hosts a ScratchServer and lists its status lines. The start button parses the port, creates the
 * server on first use, gives it ShowMessage as its reporting delegate, and starts it. ShowMessage
 * posts each line to the UI thread with BeginInvoke, because the server reports from socket and
 * reader threads.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace scratchconnector
{
    public partial class ScratchServerControl : UserControl
    {
        private ScratchServer _scratchserver = null;
        public ScratchServerControl()
        {
            InitializeComponent();
        }

        private void ScratchServerControl_Load(object sender, EventArgs e)
        {
            txtserverport.Text = "8080";
        }

        public void ShowMessage(string message)
        {
            this.BeginInvoke(new ShowMessageDelegate(ShowMessageBeginInvoke), message);
        }

        private void ShowMessageBeginInvoke(string cmessage)
        {
            lstscratchservershowmessage.Items.Add(cmessage);
        }

        private void cmdscratchserverstart_Click(object sender, EventArgs e)
        {
            // Start the generic scratch server listening on the local address
            int nport = 0;
            // Text that is not a number skips server creation, and nothing is reported.
            if (Int32.TryParse(txtserverport.Text, out nport) == true)
            {
                // The server keeps the first valid port. Later clicks reuse it, so a changed port
                // has no effect and ServerStart reports it is already started.
                if (_scratchserver == null)
                    _scratchserver = new ScratchServer(nport);
                // Create server and start listening for incoming requests on a specified port
                ShowMessageDelegate odelegate = new ShowMessageDelegate(ShowMessage);
                _scratchserver.SetShowMessage(odelegate);
                _scratchserver.ServerStart();
            }
            Thread othread = new Thread (new ThreadStart (Process));
            othread.Start();
        }

        private void Process()
        {
        }

    }
}
