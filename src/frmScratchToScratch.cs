/*
 * Runs the main window: on Load it fills the details label with user, host name and local
 * addresses. It then registers the two child controls' ShowMessage and ShowMessageReceived methods
 * as ScratchConnector's output delegates. Until that registration, status text from
 * ScratchConnector is not displayed, because its helpers skip null delegates. The buttons open the
 * send and server forms or start UDP listening or broadcasting through UdpToolbox. UdpToolbox
 * reports back through ShowUdpMessage, which appends to the list box on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace scratchconnector
{
    public partial class frmScratchToScratch : Form
    {
        public frmScratchToScratch()
        {
            InitializeComponent();
        }

        private void frmScratchToScratch_Load(object sender, EventArgs e)
        {
            // The version is appended with a hyphen only when it is non-empty.
            if (Program._cversion != null && Program._cversion.Length > 0)
            {
                this.Text = this.Text + "-" + Program._cversion;
            }
            string cips = "";
            string[] arrayips = ScratchConnector.GetLocalIpAddresses();
            if (arrayips != null)
            {
                if (arrayips.Length > 0)
                {
                    foreach (string cip in arrayips)
                    {
                        if (!cip.Equals("0.0.0.0"))
                        {
                            if (cips.Length > 0)
                            {
                                cips += " ";
                            }
                            cips += cip;
                        }
                    }
                }
            }

            // The label receives three lines: user, host name, then the joined addresses.
            string coutput = string.Format("User: {0}", ScratchConnector.GetWindowsUser()) + Environment.NewLine;
            coutput += string.Format("Hostname: {0}", ScratchConnector.GetHostname()) + Environment.NewLine;
            coutput += string.Format("IP Address: {0}", cips);
            label1.Text = coutput;

            // Setup remote client
            ScratchConnector.SetRemoteShowMessageDelegate(clientConnectControl1.ShowMessage);

            // Setup scratch connector
            ScratchConnector.SetScratchShowMessageDelegate(scratchConnectionControl1.ShowMessage);
            // The Scratch side gets both a status delegate and a received-message delegate, so its
            // panel shows outgoing and incoming traffic on separate labels.
            ScratchConnector.SetScratchShowMessageReceivedDelegate(scratchConnectionControl1.ShowMessageReceived);

            ScratchConnector.SetRemoteShowMessageReceivedDelegate(clientConnectControl1.ShowMessageReceived);
        }

        private void scratchConnectionControl1_Load(object sender, EventArgs e)
        {

        }

        private void clientConnectControl1_Load(object sender, EventArgs e)
        {

        }

        private void cmdscratchserver_Click(object sender, EventArgs e)
        {
            frmScratchServer frm = new frmScratchServer();
            frm.Show();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The callback is registered before listening starts, so the earliest UDP messages
            // already have somewhere to go. DoEvents then processes pending window messages.
            UdpToolbox.SetShowMessage(ShowUdpMessage);
            UdpToolbox.StartUdpListen();
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// May be called from a non-UI thread, so the list box update is queued with BeginInvoke
        /// instead of run directly.
        /// </summary>
        public void ShowUdpMessage(string message)
        {
            ShowMessageDelegate oinvoker = new ShowMessageDelegate(ScratchShowUdpMessageBeginInvoke);
            this.BeginInvoke(oinvoker, new object[] { message });
        }
        private void ScratchShowUdpMessageBeginInvoke(string cmessage)
        {
            lstudpmessage.Items.Add(cmessage);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            UdpToolbox.SetShowMessage(ShowUdpMessage);
            UdpToolbox.StartUdpBroadcast();
            System.Windows.Forms.Application.DoEvents();
        }

        private void cmdsend_Click(object sender, EventArgs e)
        {
            frmSend frm = new frmSend();
            frm.Show();
        }

        private void lnksytalorscratch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the system's default handler.
            string target = "http://www.sytalor.com/scratch";

            try
            {
                System.Diagnostics.Process.Start(target);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // A message is shown only for this one error code, so other Win32Exception codes
                // produce no message.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                // Any other exception type is reported to the user with its message.
                MessageBox.Show(other.Message);
            }
        }

    }
}
