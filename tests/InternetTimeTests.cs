using System;
using System.Globalization;
using System.Net.Sockets;
using System.Threading;
using InternetTime;
using Xunit;

namespace Tests
{
    public class InternetTimeTests
    {
        [Fact]
        public void GetInterTimeReadsTheStandInUnderEveryCulture()
        {
            TcpListener server = DaytimeServer.DaytimeServer.Start(13);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            SNTPTimeClient.TimeServerIP = "127.0.0.1";
            try
            {
                foreach (string culture in new[] { "en-US", "pt-BR", "zh-CN" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    DateTime local;
                    Assert.True(SNTPTimeClient.GetInterTime(out local));
                    Assert.InRange((local - DateTime.Now).TotalSeconds, -60, 60);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
                SNTPTimeClient.TimeServerIP = "";
                server.Stop();
            }
        }

        [Fact]
        public void GetInterTimeFailsWhereNothingListens()
        {
            SNTPTimeClient.TimeServerIP = "127.0.0.2";
            try
            {
                DateTime local;
                Assert.False(SNTPTimeClient.GetInterTime(out local));
                Assert.InRange((local - DateTime.Now).TotalSeconds, -5, 1);
            }
            finally
            {
                SNTPTimeClient.TimeServerIP = "";
            }
        }
    }
}
