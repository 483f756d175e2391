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
        public void GetInterTimeReadsTheStandInUnderEveryCultureAndZone()
        {
            TcpListener server = DaytimeServer.DaytimeServer.Start(13);
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            string oldZone = Environment.GetEnvironmentVariable("TZ");
            SNTPTimeClient.TimeServerIP = "127.0.0.1";
            try
            {
                // 东八区与东五区半：本地时间须加上整个时差（时与分）
                foreach (string zone in new[] { "Etc/UTC", "America/New_York", "Asia/Shanghai", "Asia/Kolkata" })
                {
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
