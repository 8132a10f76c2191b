using System;
using System.Net;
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
            string[] adetails = Ui.Find<System.Windows.Forms.Label>(oform, "label1").Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("User: " + Environment.UserName, adetails[0]);
            Assert.Equal("Hostname: " + Dns.GetHostName(), adetails[1]);
            Assert.StartsWith("IP Address: ", adetails[2]);
            string[] aips = adetails[2].Substring("IP Address: ".Length).Split(' ');
            IPAddress oaddress;
            Assert.All(aips, cip => Assert.True(IPAddress.TryParse(cip, out oaddress) && cip != "0.0.0.0", cip));
        }
    }
}
