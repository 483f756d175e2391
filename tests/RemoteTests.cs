/*
 * Runs clsSQLDBObject, its region and group lookups and T_BodyTest.getBodyTest_Remote against the
 * server that RemoteDb starts once per run. Family seeds shared rows on first use and caches their
 * code in a static field. The other tests make their own random codes and accounts, so they do not
 * see each other's rows. clsSQLDBObject keeps one static connection and transaction, so these
 * tests depend on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using BaseComm;
using BodyTest;
using Setting;
using Xunit;

namespace Tests
{
    public class RemoteTests
    {
        /// <summary>
        /// Null until Family first runs; after that, the code of the seeded family.
        /// </summary>
        static string family;

        // 一个家庭（在用）与其成员，另一个停用的家庭
        static string Family()
        {
            // Connect comes first so the connection exists even when the rows are already seeded.
            RemoteDb.Connect();
            if (family != null) return family;
            // Six hex digits of a GUID form the code; the disabled family uses the same code with
            // an X prefix.
            family = "F" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // ExecMultiSQL runs the batch as one unit, as ExecAndTransactions shows, so a failed
            // seed leaves no rows. The city rows form a three-level chain under code 32, plus a
            // second top-level code 33. The active family ends in 1 and the other in 0. The third
            // member has no machine and 0 in the last column, which the queries below read as
            // FUSE.
            clsSQLDBObject.ExecMultiSQL(new List<string>() {
                "insert into t_city values ('32', '32', 'Jiangsu', 1, '')",
                "insert into t_city values ('01', '3201', 'Nanjing', 2, '')",
                "insert into t_city values ('0101', '32010101', 'Gulou Clinic', 3, '')",
                "insert into t_city values ('33', '33', 'Zhejiang', 1, '')",
                "insert into t_family values ('" + family + "', '3201', '32010101', 'IMEI-" + family + "', 'Zhang " + family + "', 'Road 1', 1)",
                "insert into t_family values ('X" + family + "', '3201', '32010101', 'IMEI-X', 'Li " + family + "', 'Road 2', 0)",
                "insert into t_customer values ('" + family + "', 2, 1, 'Wang " + family + "', 1, '1995-03-04', 'IDW', '137', 'IMEI-" + family + "', 1)",
                "insert into t_customer values ('" + family + "', 1, 1, 'Zhang " + family + "', 0, '1990-06-01', 'IDZ', '139', 'IMEI-" + family + "', 1)",
                "insert into t_customer values ('" + family + "', 3, 1, 'Old " + family + "', 0, '1950-01-01', 'IDO', '130', '', 0)",
                "insert into t_customer values ('X" + family + "', 1, 1, 'Li " + family + "', 0, '1980-01-01', 'IDL', '131', 'IMEI-X', 1)" });
            return family;
        }

        [Fact]
        public void ConnectionsFollowTheServerSetting()
        {
            int port = RemoteDb.Connect().Port;
            Assert.Equal("127.0.0.1," + port, clsSetting.ServerIP);
            Assert.True(clsSQLDBObject.IsConnection(clsSetting.ServerIP));
            Assert.False(clsSQLDBObject.IsConnection("127.0.0.1,1"));
            clsSQLDBObject.CloseConnect();
            Assert.Equal(ConnectionState.Closed, clsSQLDBObject.SQLConn.State);
            // SetServer reopens the closed connection; GetSQLScalar gives its value as a string.
            clsSQLDBObject.SetServer(clsSetting.ServerIP);
            Assert.Equal("1", clsSQLDBObject.GetSQLScalar("select 1"));
            SqlConnection old = clsSQLDBObject.SQLConn;
            // With SQLConn cleared, DoConnect opens a new connection from the full connection
            // string; the old one is closed at the end.
            clsSQLDBObject.SQLConn = null;
            clsSQLDBObject.DoConnect("Data Source=" + clsSetting.ServerIP + ";User ID=u;Password=p;Initial Catalog=ACE");
            Assert.Equal(ConnectionState.Open, clsSQLDBObject.SQLConn.State);
            Assert.Equal("2", clsSQLDBObject.GetSQLScalar("select 1+1"));
            old.Close();
        }

        [Fact]
        public void ExecAndTransactions()
        {
            RemoteDb.Connect();
            // A random code keeps this test's city rows apart from other tests' rows.
            string code = Guid.NewGuid().ToString("N").Substring(0, 8);
            clsSQLDBObject.ExecSQL("insert into t_city values ('A', 'A" + code + "', 'plain', 1, '')");
            // Named parameters carry a non-ASCII name, which reads back unchanged.
            clsSQLDBObject.ExecSQL("insert into t_city values ('B', @code, @name, @level, '')", new List<SqlParameter>() {
                new SqlParameter("@code", "B" + code), new SqlParameter("@name", "南京"), new SqlParameter("@level", 2) });
            Assert.Equal("南京", clsSQLDBObject.GetSQLScalar("select FCITYNAME from t_city where FFULLCODE='B" + code + "'"));

            // The empty statement and the unknown table make the batch throw an Exception that
            // names the table, and the first insert is undone.
            Exception e = Assert.Throws<Exception>(() => clsSQLDBObject.ExecMultiSQL(new List<string>() {
                "insert into t_city values ('C', 'C" + code + "', 'first', 1, '')", "", "insert into no_table values (1)" }));
            Assert.Contains("no_table", e.Message);
            Assert.Equal("", clsSQLDBObject.GetSQLScalar("select FCITYNAME from t_city where FFULLCODE='C" + code + "'"));
            clsSQLDBObject.ExecMultiSQL(new List<string>() { "insert into t_city values ('C', 'C" + code + "', 'first', 1, '')", "update t_city set FLEVEL=5 where FFULLCODE='C" + code + "'" });
            Assert.Equal("5", clsSQLDBObject.GetSQLScalar("select FLEVEL from t_city where FFULLCODE='C" + code + "'"));

            // Without BeginTrans there is nothing to commit or roll back, and both calls throw.
            Assert.Throws<Exception>(() => clsSQLDBObject.CommitTrans());
            Assert.Throws<Exception>(() => clsSQLDBObject.RollBackTrans());
            clsSQLDBObject.BeginTrans();
            clsSQLDBObject.ExecSQL("update t_city set FCITYNAME='rolled' where FFULLCODE='A" + code + "'");
            // 带参数的语句与读取器也在事务中
            clsSQLDBObject.ExecSQL("update t_city set FCITYNAME=@name where FFULLCODE=@code", new List<SqlParameter>() { new SqlParameter("@name", "rolled"), new SqlParameter("@code", "B" + code) });
            // The reader runs inside the open transaction and sees its uncommitted change.
            using (SqlDataReader r = clsSQLDBObject.GetSQLDataReader("select FCITYNAME from t_city where FFULLCODE='B" + code + "'"))
            {
                Assert.True(r.Read());
                Assert.Equal("rolled", r.GetString(0));
            }
            // Rollback restores both rows: the one changed by literal SQL and the one changed
            // through parameters.
            Assert.True(clsSQLDBObject.RollBackTrans());
            Assert.Equal("plain", clsSQLDBObject.GetSQLScalar("select FCITYNAME from t_city where FFULLCODE='A" + code + "'"));
            Assert.Equal("南京", clsSQLDBObject.GetSQLScalar("select FCITYNAME from t_city where FFULLCODE='B" + code + "'"));
            clsSQLDBObject.BeginTrans();
            clsSQLDBObject.ExecSQL("update t_city set FCITYNAME='kept' where FFULLCODE='A" + code + "'");
            Assert.True(clsSQLDBObject.CommitTrans());
            Assert.Equal("kept", clsSQLDBObject.GetSQLScalar("select FCITYNAME from t_city where FFULLCODE='A" + code + "'"));
        }

        [Fact]
        public void QueriesWithAndWithoutParameters()
        {
            string f = Family();
            List<SqlParameter> p = new List<SqlParameter>() { new SqlParameter("@f", f) };
            Assert.Equal("Road 1", clsSQLDBObject.GetSQLScalar("select FAddress from t_family where FFamilyCode=@f", p));
            // A query that finds no row gives an empty string.
            Assert.Equal("", clsSQLDBObject.GetSQLScalar("select FAddress from t_family where FFamilyCode='none'"));
            // The seed puts three members in the family, and ordering by FUserID puts user 1
            // first; FBirthday comes back typed as DateTime.
            DataTable dt = clsSQLDBObject.GetSQLDataTable("select * from t_customer where FFamilyCode=@f order by FUserID", new List<SqlParameter>() { new SqlParameter("@f", f) });
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal(typeof(DateTime), dt.Columns["FBirthday"].DataType);
            Assert.Equal(new DateTime(1990, 6, 1), dt.Rows[0]["FBirthday"]);
            Assert.Equal(3, clsSQLDBObject.GetSQLDataView("select * from t_customer where FFamilyCode='" + f + "'").Count);
            // Only one member has FUSE 0.
            Assert.Equal(1, clsSQLDBObject.GetSQLDataView("select * from t_customer where FFamilyCode=@f and FUSE=0", new List<SqlParameter>() { new SqlParameter("@f", f) }).Count);
            // Two statements in one string fill two tables.
            DataSet ds = clsSQLDBObject.GetSQLDataSet("select FName from t_family where FFamilyCode='" + f + "'; select FName from t_customer where FFamilyCode='" + f + "'");
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal(3, ds.Tables[1].Rows.Count);
            using (SqlDataReader r = clsSQLDBObject.GetSQLDataReader("select FUserID from t_customer where FFamilyCode='" + f + "' order by FUserID"))
            {
                Assert.True(r.Read());
                Assert.Equal(1, r.GetInt32(0));
            }
            using (SqlDataReader r = clsSQLDBObject.GetSQLDataReader("select FName from t_customer where FIDCARD=@id", new List<SqlParameter>() { new SqlParameter("@id", "IDW") }))
            {
                Assert.True(r.Read());
                Assert.Equal("Wang " + f, r.GetString(0));
            }
        }

        [Fact]
        public void RegionsAndGroups()
        {
            string f = Family();
            // Parent 32 yields its two rows beneath it but not the row under 33; an unknown parent
            // gives an empty table.
            DataTable regions = clsSQLDBObject.GetRegionsInParentCity("32");
            Assert.Equal(new[] { "3201", "32010101" }, new[] { regions.Rows[0]["FFULLCODE"], regions.Rows[1]["FFULLCODE"] });
            Assert.Equal(2, regions.Rows.Count);
            Assert.Equal(0, clsSQLDBObject.GetRegionsInParentCity("99").Rows.Count);

            // The second argument picks the field searched. Mode 1 finds the active family by name
            // but not the disabled one. Mode 2 finds a member by name, but neither the FUSE 0
            // member nor the member of the disabled family. Mode 3 searches the ID card and
            // returns the family code, mode 4 matches the '137' value, and mode 5 matches the
            // machine IMEI and returns the institution code.
            Assert.Equal(1, clsSQLDBObject.GroupFound("Zhang " + f, 1).Count);
            Assert.Equal(0, clsSQLDBObject.GroupFound("Li " + f, 1).Count);
            Assert.Equal(1, clsSQLDBObject.GroupFound("Wang " + f, 2).Count);
            Assert.Equal(0, clsSQLDBObject.GroupFound("Old " + f, 2).Count);
            Assert.Equal(0, clsSQLDBObject.GroupFound("Li " + f, 2).Count);
            Assert.Equal(f, clsSQLDBObject.GroupFound("IDZ", 3)[0]["FFamilyCode"]);
            Assert.Equal(1, clsSQLDBObject.GroupFound("137", 4).Count);
            DataView byMachine = clsSQLDBObject.GroupFound("IMEI-" + f, 5);
            Assert.Equal(1, byMachine.Count);
            Assert.Equal("32010101", byMachine[0]["FInstitutionCode"]);
            Assert.True(clsSQLDBObject.MachineIMEIIsUsed("IMEI-" + f));
            Assert.False(clsSQLDBObject.MachineIMEIIsUsed("IMEI-none"));

            // Table 0 holds the family, with its institution name taken from t_city. Table 1 holds
            // the two active members and leaves out the FUSE 0 member.
            DataSet group = clsSQLDBObject.GetOneGroupDataset(f);
            Assert.Equal("Gulou Clinic", group.Tables[0].Rows[0]["FInstitutionName"]);
            DataTable members = group.Tables[1];
            Assert.Equal(2, members.Rows.Count);
            // FSEXNAME maps sex 0 to 男 and sex 1 to 女, and FMachineUser for user 2 reads 用户2.
            Assert.Equal("男", members.Rows[0]["FSEXNAME"]);
            Assert.Equal("女", members.Rows[1]["FSEXNAME"]);
            Assert.Equal("用户2", members.Rows[1]["FMachineUser"]);
            // FAGE is the current year minus the birth year, whatever the month, as the expected
            // value shows.
            Assert.Equal(DateTime.Now.Year - 1990, Convert.ToInt32(members.Rows[0]["FAGE"]));
            // The disabled family gives an empty family table.
            Assert.Equal(0, clsSQLDBObject.GetOneGroupDataset("X" + f).Tables[0].Rows.Count);
        }

        [Fact]
        public void RegionNameComesFromTheShippedCityAbc()
        {
            RemoteDb.Connect();
            // 测试宿主的程序目录（Application.StartupPath）不是测试的输出目录：把构建放在这里的 City.abc 放到它旁边
            string file = Path.Combine(Application.StartupPath, "City.abc");
            // copied records whether the test placed the file, so only that copy is deleted
            // afterwards.
            bool copied = !File.Exists(file);
            if (copied) File.Copy("City.abc", file);
            try
            {
                // The seeded t_city names code 32 in English, yet the result is read from
                // City.abc; a code missing there gives an empty string.
                Assert.Equal("江苏省", clsSQLDBObject.GetRegionName("32"));
                Assert.Equal("", clsSQLDBObject.GetRegionName("3202"));
            }
            finally
            {
                if (copied) File.Delete(file);
            }
        }

        [Fact]
        public void BodyTestFromTheServer()
        {
            RemoteDb.Connect();
            string account = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            clsSQLDBObject.ExecSQL("insert into t_BodyTest (UUID, FLOGACCOUNT, FDATE, FTIME, FNAME, FSEX, FMANTYPE, FAGE, FWEIGHT, FIDEALWEIGHT, FCONTROLWEIGHT, FCONTROLTBF, FCONTROLSM, FBMIEVALUATIONV, FInstitutionCode, FTestNo) " +
                "values (@uuid, @account, @date, '09:30', 'Remote', 1, 2, 36, 58.5, 60, -1.5, 2, 0, 7, '32010101', '00000012')", new List<SqlParameter>() {
                new SqlParameter("@uuid", Guid.NewGuid().ToString()), new SqlParameter("@account", account), new SqlParameter("@date", new DateTime(2026, 12, 1)) });
            // Rows are filtered by account and by a yyyy-MM-dd date string; the following day
            // gives none, as checked at the end.
            DataTable dt = T_BodyTest.getBodyTest_Remote(account, "2026-12-01");
            Assert.Equal(1, dt.Rows.Count);
            DataRow row = dt.Rows[0];
            Assert.Equal(58.5m, row["FWEIGHT"]);
            Assert.Equal(new DateTime(2026, 12, 1), row["FDATE"]);
            Assert.Equal(7, row["FBMIEVALUATIONV"]);
            // The derived labels follow from the inserted values. Sex 1 gives Female and man type
            // 2 gives W. A weight of 58.5 under an ideal of 60 gives Lower. Control values of
            // -1.5, 2 and 0 give Increase, Reduce and Maintain.
            Assert.Equal("Female", row["FSexName"]);
            Assert.Equal("Lower", row["FCompareWeight"]);
            Assert.Equal("W", row["FManTypeName"]);
            Assert.Equal("Increase", row["FControlWeightAction"]);
            Assert.Equal("Reduce", row["FControlTBFAction"]);
            Assert.Equal("Maintain", row["FControlSMAction"]);
            // FTestNo keeps its leading zeros.
            Assert.Equal("00000012", row["FTestNo"]);
            Assert.Equal(0, T_BodyTest.getBodyTest_Remote(account, "2026-12-02").Rows.Count);
        }
    }
}
