/*
 * Tests SNTPTimeClient.GetInterTime, which reads the time from port 13 at the static TimeServerIP;
 * every test points it at a local address and resets it to an empty string in finally. The first
 * test lets DaytimeServer answer under several zones and cultures. The second plays the server
 * itself, first resetting one connection and then sending half a line. The third aims at an
 * address with nothing listening.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using InternetTime;
using Xunit;

namespace Tests
{
    public class InternetTimeTests
    {
        [Fact]
        public void GetInterTimeReadsTheStandInUnderEveryCultureAndZone()
        {
            // The time it answers must match DateTime.Now within five seconds under every zone and
            // culture below.
            TcpListener server = DaytimeServer.DaytimeServer.Start(13);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            string oldZone = Environment.GetEnvironmentVariable("TZ");
            SNTPTimeClient.TimeServerIP = "127.0.0.1";
            try
            {
                // 东八区与东五区半：本地时间须加上整个时差（时与分）
                foreach (string zone in new[] { "Etc/UTC", "America/New_York", "Asia/Shanghai", "Asia/Kolkata" })
                {
                    // TZ takes effect only after ClearCachedData drops the cached local zone;
                    // finally does the same to restore it.
                    Environment.SetEnvironmentVariable("TZ", zone);
                    TimeZoneInfo.ClearCachedData();
                    foreach (string culture in new[] { "en-US", "pt-BR", "zh-CN" })
                    {
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                        DateTime local;
                        Assert.True(SNTPTimeClient.GetInterTime(out local));
                        Assert.InRange((local - DateTime.Now).TotalSeconds, -5, 5);
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", oldZone);
                TimeZoneInfo.ClearCachedData();
                Thread.CurrentThread.CurrentCulture = old;
                SNTPTimeClient.TimeServerIP = "";
                server.Stop();
            }
        }

        static TcpClient Accept(TcpListener server)
        {
            Task<TcpClient> accept = server.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            return accept.Result;
        }

        /// <summary>
        /// Runs the client on a pool thread so the test thread can accept and answer its
        /// connection.
        /// </summary>
        static Task<bool> Read()
        {
            return Task.Run(() => { DateTime local; return SNTPTimeClient.GetInterTime(out local); });
        }

        static void Reply(TcpListener server, string line)
        {
            using (TcpClient client = Accept(server))
            {
                byte[] data = Encoding.ASCII.GetBytes(line);
                client.GetStream().Write(data, 0, data.Length);
                // Waits for the client to close its end, so the line is fully read before this
                // side disposes the connection.
                client.GetStream().Read(new byte[1], 0, 1);
            }
        }

        [Fact]
        public void GetInterTimeTriesAgainAfterAResetAndRefusesAShortReply()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 13);
            server.Start();
            SNTPTimeClient.TimeServerIP = "127.0.0.1";
            try
            {
                // 第一个连接读时被重置，下一个连接答出时间
                Task<bool> read = Read();
                Socket first = Accept(server).Client;
                // Linger on with a zero timeout makes Close send a reset, so the client's read
                // fails and it must connect again to get the reply below.
                first.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption(true, 0));
                first.Close();
                Reply(server, "\n61385 26-12-11 08:00:00 00 0 0 50.0 UTC(NIST) * \n");
                Assert.True(read.Result);
                // 只收到半行
                read = Read();
                // A reply cut off before the time makes GetInterTime return false.
                Reply(server, "61385 26-12-11");
                Assert.False(read.Result);
            }
            finally
            {
                SNTPTimeClient.TimeServerIP = "";
                server.Stop();
            }
        }

        [Fact]
        public void GetInterTimeFailsWhereNothingListens()
        {
            // Nothing listens on port 13 at this address, so the connection fails.
            SNTPTimeClient.TimeServerIP = "127.0.0.2";
            try
            {
                DateTime local;
                Assert.False(SNTPTimeClient.GetInterTime(out local));
                // Even on failure the out value holds a time near the local clock, at most one
                // second ahead of it.
                Assert.InRange((local - DateTime.Now).TotalSeconds, -5, 1);
            }
            finally
            {
                SNTPTimeClient.TimeServerIP = "";
            }
        }
    }
}
