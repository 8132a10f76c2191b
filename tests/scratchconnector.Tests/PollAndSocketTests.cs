using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace scratchconnector.Tests
{
    // The Poll and Socket windows, which connect to Scratch at 127.0.0.1:42001.
    public class PollAndSocketTests
    {
        // A message over 255 characters, as Scratch sends for many variables: it needs more than the length's last byte.
        private static string _clong = "sensor-update" + string.Concat(Enumerable.Range(0, 30).Select(n => " \"v" + n + "\" " + n));

        [Fact]
        public void PollRelaysScratchToItsServerAndSendsToScratch()
        {
            frmScratchPoll oform = Ui.Show(new frmScratchPoll());
            Assert.Equal(Environment.UserName, Ui.Find<TextBox>(oform, "txtusername").Text);
            Assert.Equal("127.0.0.1:5678", Ui.Find<TextBox>(oform, "txtserver").Text);

            // A non-numeric port must be refused. The second start on 5678 must fail while the
            // first server still holds the port, so these clicks must stay in this order.
            Ui.SetText(oform, "txtserverport", "port");
            Ui.Click(oform, "cmdserverstart");
            Ui.WaitForText(oform, "lblshowmessage", "Please enter valid port.");
            Ui.SetText(oform, "txtserverport", "5678");
            Ui.Click(oform, "cmdserverstart");
            Ui.WaitForItem(oform, "lstservermessage", "Server started on port 5678.");
            Ui.Click(oform, "cmdserverstart");
            Ui.WaitForItemStartingWith(oform, "lstservermessage", "Error - Server not started.");
            // Dials the server just started by host name rather than by the default address; the
            // welcome line shows the two ends met.
            Ui.SetText(oform, "txtserver", "localhost:5678");
            Ui.Click(oform, "cmdserverconnect");
            Ui.WaitForItem(oform, "lstclientmessage", "<Welcome to the Fabrikam Scratch Connector");
            GC.Collect(); // the server holds its client: no collection closes it
            GC.WaitForPendingFinalizers();

            // The listener must exist before cmdconnectscratch is clicked. The first Send then
            // blocks in AcceptSocket until the window connects.
            using (ScratchPeer oscratch = new ScratchPeer(42001))
            {
                Ui.Click(oform, "cmdconnectscratch");
                oscratch.Send("broadcast \"one\"");
                // Split after 100 bytes with a 200 ms pause, so the reader has to join a frame
                // that arrives in two parts.
                oscratch.Send(_clong, 100);
                oscratch.Send("broadcast \"two\"");
                Ui.WaitForItem(oform, "lstscratchmessage", "<--:broadcast \"one\"");
                Ui.WaitForItem(oform, "lstscratchmessage", "<--:" + _clong);
                Ui.WaitForItem(oform, "lstscratchmessage", "<--:broadcast \"two\"");
                // Besides the Scratch list, the client list must show a Scratch broadcast passed
                // on to the server side.
                Ui.WaitForItem(oform, "lstclientmessage", "-->broadcast \"two\"");

                Ui.SetText(oform, "txtscratchtext", _clong);
                Ui.Click(oform, "cmdscratchsend");
                // Receive reads the 4-byte length, then exactly that many bytes, so this checks
                // the window's sending side with _clong too.
                Assert.Equal(_clong, oscratch.Receive());
                Ui.Click(oform, "cmdstartscratch");
                Assert.Equal("broadcast \"Scratch-StartClicked\"", oscratch.Receive());
            }
            // Leaving the using block closes the peer's socket, which the window must report.
            Ui.WaitForItem(oform, "lstscratchmessage", "Scratch Disconnected.");
        }

        [Fact]
        public void PollClientListsEveryServerMessageUntilTheServerLeaves()
        {
            frmScratchPoll oform = Ui.Show(new frmScratchPoll());
            using (ScratchPeer oserver = new ScratchPeer(0))
            {
                Ui.SetText(oform, "txtserver", oserver.Address);
                Ui.Click(oform, "cmdclientconnect");
                oserver.Send("one");
                oserver.Send("two");
                Ui.WaitForItem(oform, "lstclientmessage", "<one");
                Ui.WaitForItem(oform, "lstclientmessage", "<two");
            }
            // Closing the server's socket must end the client's read loop with this line.
            Ui.WaitForItem(oform, "lstclientmessage", "Client Disconnected.");
        }

        [Fact]
        public void SocketWindowSendsOneFrameAndListsWhatScratchSends()
        {
            frmScratchSocket oform = Ui.Show(new frmScratchSocket());
            Ui.Click(oform, "button2"); // not connected yet: sends nothing
            Ui.Click(oform, "button1"); // nothing listens yet
            Ui.WaitForItemStartingWith(oform, "lstshowmessage", "Error - Scratch not Connected.");

            using (ScratchPeer oscratch = new ScratchPeer(42001))
            {
                // Only once a listener holds 42001 does the same button connect.
                Ui.Click(oform, "button1");
                Ui.WaitForItem(oform, "lstshowmessage", "Connected to: 127.0.0.1:42001");

                Ui.Click(oform, "button2");
                Assert.Equal("broadcast \"cat\"", oscratch.Receive());
                Ui.WaitForItem(oform, "lstshowmessage", "Data Sent");
                oscratch.Send("broadcast \"dog\"");
                // "bird" is split after 10 bytes, inside its text, while "dog" went in one piece.
                oscratch.Send("broadcast \"bird\"", 10);
            }
            Ui.WaitForItem(oform, "lstshowmessage", "Scratch Disconnected...");
            // Ordinal sorting compares the lines after the connect line as a set, without
            // depending on the order in which they were added. Skip(1) drops the connect line
            // itself, and the set must match exactly, including the "Send System.Byte[]" line.
            string[] aitems = Ui.Get(() => Ui.Find<ListBox>(oform, "lstshowmessage").Items.Cast<string>().ToArray());
            Assert.Equal(new[] { "Data Sent", "Scratch Disconnected...", "Send System.Byte[]", "broadcast \"bird\"", "broadcast \"dog\"" },
                aitems.SkipWhile(c => c != "Connected to: 127.0.0.1:42001").Skip(1).OrderBy(c => c, StringComparer.Ordinal));
        }
    }
}
