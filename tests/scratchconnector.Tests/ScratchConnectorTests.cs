/*
 * Tests the shared main window's relay, with one ScratchPeer for Scratch and another for the
 * remote end, each on a free port. Connect and Close open and end each relay test. Close must run
 * so that the next test, which reuses the same window, starts with both boxes cleared. Frames sent
 * whole or split must reach the other peer unchanged and in order.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace scratchconnector.Tests
{
    // The main window's Scratch and Remote panels and its Send window, against peers that frame as Scratch does.
    public class ScratchConnectorTests
    {
        /// <summary>
        /// Every instance gets the same window from Ui.Main, so what one test leaves connected or
        /// typed carries into the next.
        /// </summary>
        private frmScratchToScratch _form = Ui.Main;

        /// <summary>
        /// Each click is followed by a wait for its label, then both check boxes are awaited, so
        /// sending starts only once both links are up. chost lets a test dial by name.
        /// </summary>
        private void Connect(ScratchPeer oscratch, ScratchPeer oremote, string chost = "127.0.0.1")
        {
            Ui.SetText(_form, "txtscratchaddress", chost + ":" + oscratch.Port);
            Ui.Click(_form, "cmdconnectscratch");
            Ui.WaitForText(_form, "lblmessage", "Scratch Connected.");
            Ui.SetText(_form, "txtclienturl", chost + ":" + oremote.Port);
            Ui.Click(_form, "cmdclientconnect");
            Ui.WaitForText(_form, "lblremoteshowmessage", "Remote Connected.");
            Ui.WaitFor(() => Ui.Find<CheckBox>(_form, "chkscratchconnected").Checked && Ui.Find<CheckBox>(_form, "chkremoteconnected").Checked, () => "both boxes ticked");
        }

        /// <summary>
        /// Each peer is disposed in turn and its own label awaited. Both boxes must then clear,
        /// leaving the window ready for the next test.
        /// </summary>
        private void Close(ScratchPeer oscratch, ScratchPeer oremote)
        {
            oscratch.Dispose();
            Ui.WaitForText(_form, "lblmessage", "Connection terminated.");
            oremote.Dispose();
            Ui.WaitForText(_form, "lblremoteshowmessage", "Connection terminated.");
            Ui.WaitFor(() => !Ui.Find<CheckBox>(_form, "chkscratchconnected").Checked && !Ui.Find<CheckBox>(_form, "chkremoteconnected").Checked, () => "both boxes cleared");
        }

        [Fact]
        public void RelaysEveryMessageBothWaysUntilClosed()
        {
            using (ScratchPeer oscratch = new ScratchPeer(0))
            using (ScratchPeer oremote = new ScratchPeer(0))
            {
                Connect(oscratch, oremote, "localhost");

                oscratch.Send("broadcast \"one\"");
                // A split at 2 bytes cuts the length prefix itself; a split at 10 cuts inside the
                // text.
                oscratch.Send("sensor-update \"x\" 5", 2);
                oscratch.Send("broadcast \"three\"", 10);
                Assert.Equal("broadcast \"one\"", oremote.Receive());
                Assert.Equal("sensor-update \"x\" 5", oremote.Receive());
                Assert.Equal("broadcast \"three\"", oremote.Receive());
                // The label must end on the last of the three relayed messages.
                Ui.WaitForText(_form, "lblmessage", ":-->broadcast \"three\"");

                oremote.Send("broadcast \"from remote\"");
                Assert.Equal("broadcast \"from remote\"", oscratch.Receive());
                Ui.WaitForText(_form, "lblremoteshowmessagereceived", "<-- broadcast \"from remote\"");

                Close(oscratch, oremote);
            }
        }

        [Fact]
        public void StartScratchBroadcastsToScratchAndToRemote()
        {
            using (ScratchPeer oscratch = new ScratchPeer(0))
            using (ScratchPeer oremote = new ScratchPeer(0))
            {
                Connect(oscratch, oremote);

                // Each start button sends the same broadcast, but only to its own peer.
                Ui.Click(_form, "cmdstartscratch");
                Assert.Equal("broadcast \"Scratch-StartClicked\"", oscratch.Receive());
                Ui.Click(_form, "cmdstartclient");
                Assert.Equal("broadcast \"Scratch-StartClicked\"", oremote.Receive());

                Close(oscratch, oremote);
            }
        }

        [Fact]
        public void AddressWithoutPortIsRefused()
        {
            // Without a colon and port, the address is refused. An empty remote address is clicked
            // too, with no message awaited for it.
            Ui.SetText(_form, "txtscratchaddress", "127.0.0.1");
            Ui.Click(_form, "cmdconnectscratch");
            Ui.WaitForText(_form, "lblmessage", "Error with server url..");

            Ui.SetText(_form, "txtclienturl", "");
            Ui.Click(_form, "cmdclientconnect");
            Ui.SetText(_form, "txtclienturl", "127.0.0.1");
            Ui.Click(_form, "cmdclientconnect");
            Ui.WaitForText(_form, "lblremoteshowmessage", "Error with server url..");
        }

        [Fact]
        public void SendWindowSendsEachLineToScratchOrToRemote()
        {
            using (ScratchPeer oscratch = new ScratchPeer(0))
            using (ScratchPeer oremote = new ScratchPeer(0))
            {
                Connect(oscratch, oremote);
                Ui.Click(_form, "cmdsend");
                // cmdsend opens the Send window, which is looked up by name among the open forms
                // on the UI thread.
                frmSend osend = Ui.Get(() => (frmSend)Application.OpenForms["frmSend"]);

                // Two lines in the box must arrive as two frames, one per line, in order.
                Ui.SetText(osend, "txtscratchtext", "broadcast \"a\"" + Environment.NewLine + "broadcast \"b\"");
                Ui.Click(osend, "cmdscratchsend");
                Assert.Equal("broadcast \"a\"", oscratch.Receive());
                Assert.Equal("broadcast \"b\"", oscratch.Receive());

                // radremote sends the same text to the remote peer instead.
                Ui.Do(() => Ui.Find<RadioButton>(osend, "radremote").Checked = true);
                Ui.Click(osend, "cmdscratchsend");
                Assert.Equal("broadcast \"a\"", oremote.Receive());
                Assert.Equal("broadcast \"b\"", oremote.Receive());

                // Closing the Send window before Close leaves only the main window for later
                // tests.
                Ui.Do(() => osend.Close());
                Close(oscratch, oremote);
            }
        }
    }
}
