// Stand-in for a NIST daytime server (RFC 867, TCP port 13), for InternetTime.SNTPTimeClient.
// Not NIST's code: it answers each connection with one line of the current UTC time in NIST's format
// "JJJJJ YY-MM-DD HH:MM:SS TT L H msADV UTC(NIST) *" and closes it.
// Start: mono DaytimeServer.exe [port]   (listens on 127.0.0.1, port 13 unless given)
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DaytimeServer
{
    public class DaytimeServer
    {
        public static TcpListener Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(() => Serve(listener)) { IsBackground = true };
            thread.Start();
            return listener;
        }

        static void Serve(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        DateTime utc = DateTime.UtcNow;
                        int mjd = (utc.Date - new DateTime(1858, 11, 17)).Days;
                        string line = string.Format("\n{0} {1} 00 0 0 50.0 UTC(NIST) * \n", mjd, utc.ToString("yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                        byte[] data = Encoding.ASCII.GetBytes(line);
                        client.GetStream().Write(data, 0, data.Length);
                    }
                }
            }
            catch (Exception)
            {
                // 监听已停止
            }
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 13;
            Start(port);
            Console.WriteLine("Daytime stand-in on 127.0.0.1:{0}", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
