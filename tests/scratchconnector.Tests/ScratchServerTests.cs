/*
 * Takes a Scratch Server window through a start, a client's welcome and message, the client
 * leaving, a repeated start, and a second window that cannot take port 8080. The order matters
 * because the first window keeps listening to the end, which is what makes the second window's
 * start fail.
 */
using Xunit;

namespace scratchconnector.Tests
{
    public class ScratchServerTests
    {
        [Fact]
        public void StartServerWelcomesClientListsItsMessagesAndItsLeaving()
        {
            frmScratchServer oform = Ui.Show(new frmScratchServer());
            Assert.Equal("8080", Ui.Find<System.Windows.Forms.TextBox>(oform, "txtserverport").Text);
            Ui.Click(oform, "cmdscratchserverstart");
            Ui.WaitForItem(oform, "lstscratchservershowmessage", "Server started on port 8080.");

            // Connects as a client; the welcome frame must arrive before anything is sent.
            using (ScratchPeer oclient = new ScratchPeer("127.0.0.1", 8080))
            {
                Assert.Equal("Welcome to the sytalor Scratch Server", oclient.Receive());
                oclient.Send("sensor-update \"x\" 5");
                Ui.WaitForItem(oform, "lstscratchservershowmessage", "sensor-update \"x\" 5");
            }
            Ui.WaitForItem(oform, "lstscratchservershowmessage", "Disconnected from client.");
            // The server still listens after its client left, so a second start is refused with a
            // message.
            Ui.Click(oform, "cmdscratchserverstart");
            Ui.WaitForItem(oform, "lstscratchservershowmessage", "Server already started.");

            frmScratchServer osecond = Ui.Show(new frmScratchServer());
            Ui.Click(osecond, "cmdscratchserverstart"); // the port is in use
            Ui.WaitForItemStartingWith(osecond, "lstscratchservershowmessage", "Error - Server not started.");
        }
    }
}
