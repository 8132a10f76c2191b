/*
 * Checks the shared main window through Ui, which runs it on a thread with its own message loop.
 * The tests cover its title and details label, the button that opens the Scratch Server window,
 * and the UDP buttons on port 8080.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace scratchconnector.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithVersionInTitleAndUserHostnameAndIpAddress()
        {
            frmScratchToScratch oform = Ui.Main;

            Assert.Equal("Scratch To Scratch-" + Program._cversion, Ui.Get(() => oform.Text));
            // The label holds three lines joined by Environment.NewLine, so splitting on that
            // exact string leaves no stray "\r".
            string[] adetails = Ui.Find<Label>(oform, "label1").Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("User: " + Environment.UserName, adetails[0]);
            Assert.Equal("Hostname: " + Dns.GetHostName(), adetails[1]);
            Assert.StartsWith("IP Address: ", adetails[2]);
            // The addresses follow the prefix, separated by single spaces; each must parse as an
            // IP address and none may be 0.0.0.0.
            string[] aips = adetails[2].Substring("IP Address: ".Length).Split(' ');
            IPAddress oaddress;
            Assert.All(aips, cip => Assert.True(IPAddress.TryParse(cip, out oaddress) && cip != "0.0.0.0", cip));
        }

        [Fact]
        public void ScratchServerButtonOpensScratchServerWindow()
        {
            frmScratchToScratch oform = Ui.Main;
            // Only visible forms with the designer's title count, and nbefore keeps the check
            // relative to windows other tests left open.
            Func<int> ncount = () => Application.OpenForms.OfType<frmScratchServer>().Count(o => o.Visible && o.Text == "Scratch Server");
            int nbefore = Ui.Get(ncount);

            Ui.Click(oform, "cmdscratchserver");

            Assert.Equal(nbefore + 1, Ui.Get(ncount));
        }

        [Fact]
        public void UdpListenAnswersBroadcastThenEchoesIt()
        {
            frmScratchToScratch oform = Ui.Main;
            string chost = Dns.GetHostName();

            // The waits keep this order: first the listening line, then after one button2 press
            // the "Sent(Listener)" line with this host's name, and after a second press the
            // welcome line.
            Ui.Click(oform, "button1");
            Ui.WaitForItem(oform, "lstudpmessage", "Listening on port 8080.");
            Ui.Click(oform, "button2");
            Ui.WaitForItem(oform, "lstudpmessage", "Listener: message 8080 - Sent(Listener): " + chost);
            Ui.Click(oform, "button2");
            Ui.WaitForItem(oform, "lstudpmessage", "Listener: message 8080 - Scratch Welcome from " + chost);
        }
    }
}
