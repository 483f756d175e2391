/*
 * Keeps one process-wide embedded Firebird connection and its command in static fields. DoConnect
 * opens them against a database file in the application's base directory. GetFBScalar reuses that
 * shared command to run SQL text and return the first value as a string, so DoConnect must run
 * first. CloseConnect ends the session.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace clsDBUpdateAction
{
    public class DBUpdateAction
    {

        public static string APPPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        public static FbCommand FFbCommand;

        public static FbConnection FFbConnection;

        public static FbTransaction GlobeTrans;

        public static bool IsDBConnected = false;

        static string GetConnectionString(string dbName)
        {
            FbConnectionStringBuilder FbCsString = new FbConnectionStringBuilder();
            // A relative dbName resolves under the application base, while Path.Combine returns
            // dbName unchanged when it is rooted.
            FbCsString.Database = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, dbName);
            FbCsString.UserID = "SYSDBA";
            FbCsString.Password = "masterkey";
            FbCsString.Charset = "none";
            FbCsString.ServerType = FbServerType.Embedded;
            
            return FbCsString.ToString();
        }

        public static void DoConnect(string dbName)
        {
            // Only a null or not-Open connection is replaced, so a repeat call while open keeps
            // the existing connection and command.
            if (FFbConnection == null || (FFbConnection.State != System.Data.ConnectionState.Open))
            {
                FFbConnection = new FbConnection(GetConnectionString(dbName));
                FFbConnection.Open();
                FFbCommand = FFbConnection.CreateCommand();
                IsDBConnected = true;
            }
        }

        public static void CloseConnect()
        {
            // The disposed connection stays referenced here, so a later DoConnect sees it is not
            // Open and builds a new one.
            FFbConnection.Close();
            FFbConnection.Dispose();
            IsDBConnected = false;
        }
        public static string GetFBScalar(string SqlStr)
        {
            FFbCommand.CommandType = CommandType.Text;
            FFbCommand.CommandText = SqlStr;

            object dsCount = FFbCommand.ExecuteScalar();
            // ExecuteScalar gives null when no row returns. A null column comes back as DBNull,
            // whose ToString is also empty.
            if (dsCount == null)
                return "";
            else
                return dsCount.ToString();
        }
    }
}
