/*
 * Static helpers for a Firebird database that keep no connection of their own and share
 * DBUpdateAction's connection, command and global transaction. DoConnect must run before any other
 * call. BeginTrans stores a new transaction in DBUpdateAction.GlobeTrans and puts it on the shared
 * FFbCommand, and CommitTrans or RollbackTrans ends it and clears both. Every command built
 * through NewCommand picks up GlobeTrans, so queries and statements join an open transaction when
 * there is one and run on their own otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using clsDBUpdateAction;

namespace BaseComm
{
    /// <summary>
    /// 本地Firebird数据库（clsSQLDBObject的Firebird版），连接沿用DBUpdateAction
    /// </summary>
    public class clsDBObject
    {
        public static FbConnection FFbConnection
        {
            get { return DBUpdateAction.FFbConnection; }
        }

        /// <summary>
        /// 连接程序目录下的数据库文件
        /// </summary>
        public static void DoConnect(string dbName)
        {
            DBUpdateAction.DoConnect(dbName);
        }

        /// <summary>
        /// /开始一个事务
        /// </summary>
        public static bool BeginTrans()
        {
            // The transaction is also put on DBUpdateAction's shared command, so work done through
            // that command joins it until CommitTrans or RollbackTrans takes it off again.
            DBUpdateAction.GlobeTrans = FFbConnection.BeginTransaction();
            DBUpdateAction.FFbCommand.Transaction = DBUpdateAction.GlobeTrans;
            return true;
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public static bool CommitTrans()
        {
            // Both the commit and rollback paths clear GlobeTrans and the shared command's
            // Transaction, so later NewCommand calls run outside a transaction. A second commit or
            // rollback without a new BeginTrans reaches the throw.
            if (DBUpdateAction.GlobeTrans != null)
            {
                DBUpdateAction.GlobeTrans.Commit();
                DBUpdateAction.GlobeTrans = null;
                DBUpdateAction.FFbCommand.Transaction = null;
                return true;
            }
            else
            {
                throw new System.Exception("不能回提交！原因：未建立事务，请先执行 BeginTransaction");
            }
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public static bool RollbackTrans()
        {
            if (DBUpdateAction.GlobeTrans != null)
            {
                DBUpdateAction.GlobeTrans.Rollback();
                DBUpdateAction.GlobeTrans = null;
                DBUpdateAction.FFbCommand.Transaction = null;
                return true;
            }
            else
            {
                throw new System.Exception("不能回滚！原因：未建立事务，请先执行 BeginTransaction");
            }
        }

        /// <summary>
        /// 获取SQL语句结果第一行第一列的值，无结果则为空字符串
        /// </summary>
        public static string GetFBScalar(string SqlStr)
        {
            return DBUpdateAction.GetFBScalar(SqlStr);
        }

        public static DataTable GetFBDataTable(string SqlStr)
        {
            // Passes an empty list, so NewCommand adds no parameters.
            return GetFBDataTable(SqlStr, new List<FbParameter>());
        }

        public static DataTable GetFBDataTable(string SqlStr, List<FbParameter> aryParam)
        {
            // Gives the table a name, because DataTable.WriteXml cannot serialize a table whose
            // TableName is empty.
            DataTable retval = new DataTable();
            retval.TableName = "DataTable";
            using (FbCommand command = NewCommand(SqlStr, aryParam))
            using (FbDataAdapter iDataAdaptor = new FbDataAdapter(command))
            {
                // Fill opens the connection itself only if it is closed and closes it again
                // afterwards; an already open connection stays open.
                iDataAdaptor.Fill(retval);
            }
            return retval;
        }

        public static FbDataReader GetFBDataReader(string SqlStr, List<FbParameter> aryParam)
        {
            // The command is not disposed here and the reader is returned open, so the caller owns
            // the reader and must close it.
            return NewCommand(SqlStr, aryParam).ExecuteReader();
        }

        /// <summary>
        /// 执行SQL语句，不另开事务（已开始的事务则加入）
        /// </summary>
        public static void ExecSQL_NoTrans(string SqlStr, List<FbParameter> aryParam)
        {
            using (FbCommand command = NewCommand(SqlStr, aryParam))
            {
                command.ExecuteNonQuery();
            }
        }

        private static FbCommand NewCommand(string SqlStr, List<FbParameter> aryParam)
        {
            FbCommand command = FFbConnection.CreateCommand();
            // GlobeTrans is null outside BeginTrans…CommitTrans/RollbackTrans, so the command then
            // runs by itself.
            command.Transaction = DBUpdateAction.GlobeTrans;
            command.CommandType = CommandType.Text;
            command.CommandText = SqlStr;
            // Parameters are added in list order; an empty list leaves the statement without
            // parameters.
            foreach (FbParameter prm in aryParam)
            {
                command.Parameters.Add(prm);
            }
            return command;
        }
    }
}
