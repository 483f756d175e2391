/*
 * Fetches the current time as text from Daytime servers over TCP port 13, trying servers in a
 * fixed sequence until one connection yields data. The reply's second and third space-separated
 * fields are parsed as a UTC date and time and converted to local time. On any failure the method
 * returns false and passes back the machine's own clock, so callers must check the result before
 * trusting the value.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace InternetTime
{
    public class SNTPTimeClient
    {
        // 设定后只向此地址取时间（如 127.0.0.1），不设定则用下面的服务器列表
        public static string TimeServerIP = "";

        public static bool GetInterTime(out DateTime LocalTime)
        {
            string[,] hostAndIp = new string[14,2]
                {
                    { "time-a.nist.gov", "129.6.15.28" },
                    { "time-b.nist.gov", "129.6.15.29" },
                    { "time-a.timefreq.bldrdoc.gov", "132.163.4.101" },
                    { "time-b.timefreq.bldrdoc.gov", "132.163.4.102" },
                    { "time-c.timefreq.bldrdoc.gov", "132.163.4.103" },
                    { "utcnist.colorado.edu", "128.138.140.44" },
                    { "time.nist.gov", "192.43.244.18" },
                    { "time-nw.nist.gov", "131.107.1.10" },
                    { "nist1.symmetricom.com", "69.25.96.13" },
                    { "nist1-dc.glassey.com", "216.200.93.8" },
                    { "nist1-ny.glassey.com", "208.184.49.9" },
                    { "nist1-sj.glassey.com", "207.126.98.204" },
                    { "nist1.aol-ca.truetime.com", "207.200.81.113" },
                    { "nist1.aol-va.truetime.com", "64.236.96.53" }
                };
            // Indices into hostAndIp that set the try sequence; the loop makes at most 13
            // attempts.
            int[] order = new int[13] { 3, 2, 4, 8, 9, 6, 11, 5, 10, 0, 1, 7, 12 };
            int port = 13;
            string ipAddress;
            const int maxBytesToRead = 1024;
            byte[] data = new byte[maxBytesToRead];
            int numberOfBytesRead = 0;

            for (int i = 0; i < order.Length; i++)
            {
                ipAddress = TimeServerIP != "" ? TimeServerIP : hostAndIp[order[i], 1];
                //每个服务器用新的连接，失败的连接在 finally 中关闭
                TcpClient tcpClient = new TcpClient();

                // Connection and read errors are swallowed so the loop moves on to the next
                // server.
                try
                {
                    tcpClient.Connect(ipAddress, port);

                    // Used using System.Net.Sockets library
                    NetworkStream ns = tcpClient.GetStream();

                    // A single Read is taken as the whole reply, and the loop stops even if it
                    // returned 0 bytes.
                    numberOfBytesRead = ns.Read(data, 0, data.Length);
                    break;
                }
                catch (Exception)
                {
                }
                finally
                {
                    tcpClient.Close();
                }
            }

            // Zero bytes means no attempt produced data, including when every attempt threw.
            if (numberOfBytesRead == 0)
            {
                LocalTime = System.DateTime.Now;
                return false;
            }


            char[] charDelimiters = new char[] { ' ' };
            // Used using System.Text library
            // Format of network response is: 
            // buffer: 
            // 52133 10-09-19 20:08:50 00 0 0 748.9 UTC(NIST) *

            string serverResponse = Encoding.ASCII.GetString(
            data, 0, numberOfBytesRead);

            String[] tokens = serverResponse.Split(charDelimiters);

            //不是 NIST 格式（或只收到一部分）则取不到时间
            if (tokens.Length < 3 || !DateTime.TryParseExact(tokens[1] + " " + tokens[2], "yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out LocalTime))
            {
                LocalTime = System.DateTime.Now;
                return false;
            }

            // Marking the parsed value as Utc records that the server's fields are UTC, and
            // ToLocalTime then applies the machine's offset.
            LocalTime = DateTime.SpecifyKind(LocalTime, DateTimeKind.Utc).ToLocalTime();

            return true;
        }
    }
}
