/*
 * Starts one SqlServer for the whole run on a new temporary file, sets its logins from the app
 * config and connects clsSQLDBObject to it; later calls return the same server.
 */
using System;
using System.Configuration;
using System.IO;
using BaseComm;
using Setting;
using SqlServerStandIn;

namespace Tests
{
    /// <summary>
    /// 测试用：启动 SQL Server 替身（新库，dbuser 与 sa 须用配置文件中的密码），经设定 ServerIP 连接
    /// </summary>
    static class RemoteDb
    {
        static SqlServer server;

        public static SqlServer Connect()
        {
            if (server == null)
            {
                string file = Path.Combine(Path.GetTempPath(), "ace-" + Guid.NewGuid().ToString("N") + ".db3");
                server = SqlServer.Start(0, file);
                server.Logins["dbuser"] = ConfigurationManager.AppSettings["ServerPassword"];
                server.Logins["sa"] = ConfigurationManager.AppSettings["SaPassword"];
                LocalDb.Exec("update T_SETTING set FVALUE='127.0.0.1," + server.Port + "' where FKEY='ServerIP'");
                clsSetting.InitSetting();
                clsSQLDBObject.DoConnect(clsSetting.ServerIP, true);
            }
            return server;
        }
    }
}
