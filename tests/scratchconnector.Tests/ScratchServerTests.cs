using Xunit;

namespace scratchconnector.Tests
{
    public class ScratchServerTests
    {
        // Stays connected: a client that leaves makes ScratchServer.ProcessSocket list empty lines forever.
        private static ScratchPeer _client;

        [Fact]
        public void StartServerWelcomesEachClient()
        {
            frmScratchServer oform = Ui.Show(new frmScratchServer());
            Assert.Equal("8080", Ui.Find<System.Windows.Forms.TextBox>(oform, "txtserverport").Text);
            Ui.Click(oform, "cmdscratchserverstart");
            Ui.WaitForItem(oform, "lstscratchservershowmessage", "Server started on port 8080.");

            _client = new ScratchPeer("127.0.0.1", 8080);
            Assert.Equal("Welcome to the sytalor Scratch Server", _client.Receive());
            Ui.WaitForItem(oform, "lstscratchservershowmessage", ">Welcome to the sytalor Scratch Server");
        }
    }
}
