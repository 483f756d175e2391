/*
 * Gives the tests the local Firebird database through the static clsDBObject, plus a way to add a
 * customer. The assembly attribute runs tests one at a time because they share these static
 * connections, the registry and the databases.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BaseComm;
using Customer;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// 测试用：连接构建时新建的 BodyComp.fdb，并登记客户
    /// </summary>
    static class LocalDb
    {
        /// <summary>
        /// Each helper calls this first, so tests need not connect beforehand.
        /// </summary>
        public static void Connect()
        {
            clsDBObject.DoConnect("BodyComp.fdb");
        }

        public static void Exec(string sql)
        {
            Connect();
            clsDBObject.ExecSQL_NoTrans(sql, new List<FbParameter>());
        }

        public static T_Customer Register(string account, int sex, int manType, DateTime birthday, byte[] photo)
        {
            Connect();
            T_Customer customer = new T_Customer();
            DataTable dtUser = customer.GetNewUser();
            DataRow user = dtUser.NewRow();
            // The user row and the customer row share this one FInterID.
            user["FInterID"] = customer.GetNewUserInterID();
            user["FLogAccount"] = account;
            user["FName"] = "Name " + account;
            user["FPSW"] = "pw";
            user["FMachine"] = "M1";
            dtUser.Rows.Add(user);
            DataTable dtCustomer = customer.GetNewCustomer();
            DataRow row = dtCustomer.NewRow();
            // Every column except byte arrays gets a default by type. The assignments below then
            // set the fields the tests check, and the photo goes to InsertCustomer separately.
            foreach (DataColumn col in dtCustomer.Columns)
            {
                if (col.DataType == typeof(string)) row[col] = "x";
                else if (col.DataType == typeof(DateTime)) row[col] = new DateTime(2020, 1, 2);
                else if (col.DataType != typeof(byte[])) row[col] = 1;
            }
            row["FInterID"] = user["FInterID"];
            row["FLogAccount"] = account;
            row["FName"] = "Name " + account;
            row["FSex"] = sex;
            row["FManType"] = manType;
            row["FWeight"] = 70.5m;
            row["FHeight"] = 172.3m;
            row["FBirthday"] = birthday;
            row["FCardID"] = 42;
            row["FKFACTOR"] = 1.25m;
            dtCustomer.Rows.Add(row);
            customer.InsertCustomer(dtUser.DefaultView[0], dtCustomer.DefaultView[0], photo);
            // The customer is read back by account.
            return new T_Customer(account);
        }
    }
}
