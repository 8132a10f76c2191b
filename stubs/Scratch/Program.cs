// Stand-in for Scratch 1.4 (not rebuilt): only its remote sensor connection. It listens on the TCP port
// given as its argument (default 42001), accepts connections one after another, prints each message it
// receives (4-byte big-endian length, then ASCII) and sends each line typed on its standard input to the
// connection as one such message.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace scratchstandin
{
    static class Program
    {
        private static Socket _osocket = null;

        static void Main(string[] args)
        {
            int nport = (args.Length > 0) ? int.Parse(args[0]) : 42001;
            // Binds to loopback only, so unlike Scratch 1.4, which also takes remote sensor
            // connections from other computers, only clients on this machine can connect.
            TcpListener olistener = new TcpListener(IPAddress.Loopback, nport);
            olistener.Start();
            Console.WriteLine("Scratch stand-in listening on port {0}.", nport);
            Thread othread = new Thread(() =>
            {
                while (true)
                {
                    Socket osocket = olistener.AcceptSocket();
                    _osocket = osocket;
                    Console.WriteLine("Connected to - {0}.", osocket.RemoteEndPoint);
                    new Thread(() => Receive(osocket)) { IsBackground = true }.Start();
                }
            });
            othread.IsBackground = true;
            othread.Start();

            string cline;
            while ((cline = Console.ReadLine()) != null)
            {
                byte[] amessage = Encoding.ASCII.GetBytes(cline);
                byte[] aframe = new byte[4 + amessage.Length];
                BitConverter.GetBytes(IPAddress.HostToNetworkOrder(amessage.Length)).CopyTo(aframe, 0);
                amessage.CopyTo(aframe, 4);
                Socket osocket = _osocket;
                if (osocket == null)
                {
                    Console.WriteLine("Not connected.");
                    continue;
                }
                osocket.Send(aframe); // one frame, one write
            }
        }

        private static void Receive(Socket osocket)
        {
            try
            {
                while (true)
                {
                    byte[] alength = ReadExactly(osocket, 4);
                    int nlength = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(alength, 0));
                    Console.WriteLine(Encoding.ASCII.GetString(ReadExactly(osocket, nlength)));
                }
            }
            catch (Exception oerror)
            {
                Console.WriteLine("Disconnected: " + oerror.Message);
                osocket.Close();
            }
        }

        private static byte[] ReadExactly(Socket osocket, int ncount)
        {
            byte[] adata = new byte[ncount];
            int nread = 0;
            while (nread < ncount)
            {
                int n = osocket.Receive(adata, nread, ncount - nread, SocketFlags.None);
                if (n == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                nread += n;
            }
            return adata;
        }
    }
}
