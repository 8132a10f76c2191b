using System;
using System.Windows.Forms;
using Xunit;

namespace scratchconnector.Tests
{
    // The Poll and Socket windows, which connect to Scratch at 127.0.0.1:42001.
    public class PollAndSocketTests
    {
        // Stays open: frmScratchPoll.ScratchReceive has no end for a closed connection.
        private static ScratchPeer _pollscratch;

        [Fact]
        public void PollRelaysScratchToItsServerAndSendsToScratch()
        {
            frmScratchPoll oform = Ui.Show(new frmScratchPoll());
            Assert.Equal(Environment.UserName, Ui.Find<TextBox>(oform, "txtusername").Text);
            Assert.Equal("127.0.0.1:5678", Ui.Find<TextBox>(oform, "txtserver").Text);

            Ui.SetText(oform, "txtserverport", "port");
            Ui.Click(oform, "cmdserverstart");
            Ui.WaitForText(oform, "lblshowmessage", "Please enter valid port.");
            Ui.SetText(oform, "txtserverport", "5678");
            Ui.Click(oform, "cmdserverstart");
            Ui.WaitForItem(oform, "lstservermessage", "Server started on port 5678.");
            Ui.Click(oform, "cmdserverconnect");
            Ui.WaitForItem(oform, "lstclientmessage", "<Welcome to the Fabrikam Scratch Connector");

            _pollscratch = new ScratchPeer(42001);
            Ui.Click(oform, "cmdconnectscratch");
            _pollscratch.Send("broadcast \"one\"");
            _pollscratch.Send("broadcast \"two\"");
            Ui.WaitForItem(oform, "lstscratchmessage", "<--:broadcast \"one\"");
            Ui.WaitForItem(oform, "lstscratchmessage", "<--:broadcast \"two\"");
            Ui.WaitForItem(oform, "lstclientmessage", "-->broadcast \"two\"");

            Ui.SetText(oform, "txtscratchtext", "sensor-update \"x\" 5");
            Ui.Click(oform, "cmdscratchsend");
            Assert.Equal("sensor-update \"x\" 5", _pollscratch.Receive());
            Ui.Click(oform, "cmdstartscratch");
            Assert.Equal("broadcast \"Scratch-StartClicked\"", _pollscratch.Receive());
        }

        [Fact]
        public void SocketWindowSendsOneFrameAndListsWhatScratchSends()
        {
            using (ScratchPeer oscratch = new ScratchPeer(42001))
            {
                frmScratchSocket oform = Ui.Show(new frmScratchSocket());
                Ui.Click(oform, "button1");
                Ui.WaitForItem(oform, "lstshowmessage", "Connected to: 127.0.0.1:42001");

                Ui.Click(oform, "button2");
                Assert.Equal("broadcast \"cat\"", oscratch.Receive());
                oscratch.Send("broadcast \"dog\"");
                Ui.WaitForItem(oform, "lstshowmessage", "broadcast \"dog\"");
            }
        }
    }
}
