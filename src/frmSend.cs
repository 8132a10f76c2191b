/*
 * Sends the multiline text one line at a time, split at Environment.NewLine. Lines go to
 * ScratchConnector.RemoteSend when Remote is checked, and to ScratchSend otherwise.
 */
using System;
using System.Windows.Forms;

namespace scratchconnector
{
    public partial class frmSend : Form
    {
        public frmSend()
        {
            InitializeComponent();
        }

        private void cmdscratchsend_Click(object sender, EventArgs e)
        {
            // Parse the text 
            string sscreenname = (radremote.Checked == true) ? "REMOTE" : "SCRATCH";
            string sscratchtext = txtscratchtext.Text;
            // Run it thru a parser... 
            if (sscratchtext.Length == 0)
                return;
            int nbreak = sscratchtext.IndexOf(System.Environment.NewLine);
            while (sscratchtext.Length > 0)
            {
                // The search runs on the shrinking remainder on each pass.
                nbreak = sscratchtext.IndexOf(System.Environment.NewLine);
                if (nbreak < 0)
                {
                    // No more line breaks
                    if (sscreenname.Equals("REMOTE") == true)
                        ScratchConnector.RemoteSend(sscratchtext);
                    else
                        ScratchConnector.ScratchSend(sscratchtext);
                    break;
                }
                // Blank lines send empty chunks. For example, "a", blank, "b" sends "a", "" and
                // "b".
                string schunk = sscratchtext.Substring(0, nbreak);
                if (sscreenname.Equals("REMOTE") == true)
                    ScratchConnector.RemoteSend (schunk);
                else
                    ScratchConnector.ScratchSend(schunk);
                // A trailing newline leaves an empty remainder, so the loop ends without an extra
                // send.
                sscratchtext = sscratchtext.Substring (nbreak+System.Environment.NewLine.Length);
            }
        }
    }
}
