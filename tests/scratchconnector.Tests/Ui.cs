using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// ScratchConnector and UdpToolbox keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace scratchconnector.Tests
{
    // Runs the windows on one thread with a message loop, as Application.Run does for the program.
    static class Ui
    {
        private static Form _host;
        private static frmScratchToScratch _main;

        static Ui()
        {
            // The thread touches no static field: it would wait for this constructor to end.
            ManualResetEvent oready = new ManualResetEvent(false);
            Form ohost = new Form();
            Thread othread = new Thread(() =>
            {
                // Reading Handle creates the window on this thread, so every Invoke on _host runs
                // here. It must happen before Set: Invoke on a control without a handle throws.
                IntPtr nhandle = ohost.Handle;
                oready.Set();
                // With no form given, the loop runs until the thread ends. The thread is a
                // background one, so it does not keep the test process alive.
                Application.Run();
            });
            othread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment.
            othread.SetApartmentState(ApartmentState.STA);
            othread.Start();
            oready.WaitOne();
            _host = ohost;
        }

        // The one main window: it hooks ScratchConnector's static events, as the program's only one does.
        public static frmScratchToScratch Main
        {
            get { return _main ?? (_main = Show(new frmScratchToScratch())); }
        }

        public static T Show<T>(T oform) where T : Form
        {
            return Get(() => { oform.Show(); return oform; });
        }

        public static T Get<T>(Func<T> ofunc)
        {
            // Invoke blocks until the call has run on the window thread, and passes back any
            // exception it throws.
            return (T)_host.Invoke(ofunc);
        }

        public static void Do(Action oaction)
        {
            _host.Invoke(oaction);
        }

        public static T Find<T>(Control oparent, string cname) where T : Control
        {
            // This searches nested controls too. It throws when no control has that name.
            return Get(() => (T)oparent.Controls.Find(cname, true)[0]);
        }

        public static void Click(Control oparent, string cname)
        {
            Button obutton = Find<Button>(oparent, cname);
            Do(() => obutton.PerformClick());
        }

        public static void SetText(Control oparent, string cname, string ctext)
        {
            Control ocontrol = Find<Control>(oparent, cname);
            Do(() => ocontrol.Text = ctext);
        }

        // cwhat is read at the time-out, so that it can tell what the window shows then.
        public static void WaitFor(Func<bool> ocondition, Func<string> cwhat)
        {
            // The limit is 10 seconds, polled every 20 ms. The condition is read on the window
            // thread, since Items and Text belong to it.
            DateTime ountil = DateTime.Now.AddSeconds(10);
            while (!Get(ocondition))
            {
                if (DateTime.Now > ountil)
                {
                    Assert.Fail("Timed out waiting for " + cwhat());
                }
                Thread.Sleep(20);
            }
        }

        public static void WaitForText(Control oparent, string cname, string ctext)
        {
            Control ocontrol = Find<Control>(oparent, cname);
            WaitFor(() => ocontrol.Text == ctext, () => cname + " = " + ctext + " (is " + Get(() => ocontrol.Text) + ")");
        }

        public static void WaitForItem(Control oparent, string cname, string citem)
        {
            ListBox olist = Find<ListBox>(oparent, cname);
            // Contains uses Equals, so the item must match exactly.
            WaitFor(() => olist.Items.Contains(citem), () => cname + " to list " + citem);
        }

        public static void WaitForItemStartingWith(Control oparent, string cname, string cstart)
        {
            ListBox olist = Find<ListBox>(oparent, cname);
            WaitFor(() => olist.Items.Cast<string>().Any(c => c.StartsWith(cstart)), () => cname + " to list " + cstart + "…");
        }
    }

    // A TCP peer that frames as Scratch does: a 4-byte big-endian length, then ASCII.
    sealed class ScratchPeer : IDisposable
    {
        private TcpListener _listener;
        private Socket _socket;

        // Listens, as Scratch does, on nport (0: any free port).
        public ScratchPeer(int nport)
        {
            _listener = new TcpListener(IPAddress.Loopback, nport);
            // This lets a test listen again on a port that was just closed.
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
        }

        // Connects, as a client does, to a server on this machine.
        public ScratchPeer(string chost, int nport)
        {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _socket.Connect(chost, nport);
            // Receive throws after 10 seconds instead of hanging the test.
            _socket.ReceiveTimeout = 10000;
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public string Address
        {
            get { return "127.0.0.1:" + Port; }
        }

        private Socket Socket
        {
            get
            {
                if (_socket == null)
                {
                    // The accept waits for the first Send or Receive and blocks until the peer
                    // connects.
                    _socket = _listener.AcceptSocket();
                    _socket.ReceiveTimeout = 10000;
                    _listener.Stop(); // one connection, as Scratch takes
                }
                return _socket;
            }
        }

        // One frame, one write, as Scratch sends it; with nsplit, its first nsplit bytes come a moment before the rest.
        public void Send(string cmessage, int nsplit = 0)
        {
            byte[] amessage = Encoding.ASCII.GetBytes(cmessage);
            byte[] aframe = new byte[4 + amessage.Length];
            // For a 5-byte message the prefix is 00 00 00 05. GetBytes writes host order, so the
            // swap makes it big-endian.
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(amessage.Length)).CopyTo(aframe, 0);
            amessage.CopyTo(aframe, 4);
            if (nsplit > 0)
            {
                // nsplit must not exceed the frame length. With 2, half of the length prefix
                // arrives first.
                Socket.Send(aframe, nsplit, SocketFlags.None);
                Thread.Sleep(200);
            }
            Socket.Send(aframe, nsplit, aframe.Length - nsplit, SocketFlags.None);
        }

        public string Receive()
        {
            int nlength = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(Read(4), 0));
            return Encoding.ASCII.GetString(Read(nlength));
        }

        private byte[] Read(int ncount)
        {
            byte[] adata = new byte[ncount];
            for (int nread = 0; nread < ncount; )
            {
                // A receive may return fewer bytes than asked for, and 0 means the peer closed.
                int n = Socket.Receive(adata, nread, ncount - nread, SocketFlags.None);
                Assert.True(n > 0, "the connection closed");
                nread += n;
            }
            return adata;
        }

        public void Dispose()
        {
            // Only one of the two is set, depending on the constructor used.
            if (_socket != null)
            {
                _socket.Close();
            }
            if (_listener != null)
            {
                _listener.Stop();
            }
        }
    }
}
