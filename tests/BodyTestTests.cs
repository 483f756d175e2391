/*
 * Exercises saving and loading body-composition measurements through T_BodyTest against the
 * database. A helper builds one fixed measurement for a given account and weight. The tests save
 * it through the user, guest and no-transaction paths, read it back by date and by UUID, and check
 * the derived name columns and the export row. A second save for the same account on the same day
 * is expected to reuse the first UUID and overwrite the values. GetBodyAgeAdjusted is checked with
 * three worked ages.
 */
using System;
using System.Data;
using BodyTest;
using Xunit;

namespace Tests
{
    public class BodyTestTests
    {
        /// <summary>
        /// Fixed values feed the assertions below: FCONTROLWEIGHT is weight minus FIDEALWEIGHT, so
        /// 80 gives 10, and FPJINFO carries a non-ASCII character so Unicode text is checked on the
        /// way back.
        /// </summary>
        static T_BodyTest Measure(string account, decimal weight)
        {
            return new T_BodyTest() { FLOGACCOUNT = account, FNAME = "N", FSEX = 0, FMANTYPE = 1, FAGE = 30, FHEIGHT = 175m,
                FWEIGHT = weight, FIDEALWEIGHT = 70m, FCONTROLWEIGHT = weight - 70m, FCONTROLTBF = -1m, FCONTROLSM = 2m, FTBFTESTV = 18.2m,
                FBMITESTV = 23.7m, FBMIEVALUATIONV = 9, FPJINFO = "pj ①", FJYINFO = "jy", FYJINFO = "yj", FBODYAGE = 28, FBLANCETOTAL = 1.5m };
        }

        [Fact]
        public void SaveAndLoadACustomersTest()
        {
            LocalDb.Register("body1", 0, 1, new DateTime(1990, 1, 1), new byte[0]);
            T_BodyTest t = Measure("body1", 80m);
            t.SaveBodyTest_USER();
            string uuid = t.UUID;
            T_BodyTest again = Measure("body1", 75m);
            again.SaveBodyTest_USER();
            // A second save for the same account on the same day must update the existing record
            // rather than add one, so it keeps the first UUID while the lookup by date sees the
            // newer weight 75.
            Assert.Equal(uuid, again.UUID);

            T_BodyTest byDate = new T_BodyTest("body1", DateTime.Today);
            Assert.Equal(uuid, byDate.UUID);
            Assert.Equal(75m, byDate.FWEIGHT);
            Assert.Equal("pj ①", byDate.FPJINFO);
            Assert.Equal(9, byDate.FBMIEVALUATIONV);
            T_BodyTest byUUID = new T_BodyTest(uuid);
            // Accounts come back upper-cased: body1 is read as BODY1, and the static getBodyTest
            // and the export filter below use that form.
            Assert.Equal("BODY1", byUUID.FLOGACCOUNT);
            Assert.Equal(23.7m, byUUID.FBMITESTV);
            // 载入的记录再保存：身体年龄与平衡值不变
            byUUID.SaveBodyTest_USER();

            DataTable dt = t.getBodyTest(uuid);
            Assert.Equal(1, dt.Rows.Count);
            // The expected names follow from Measure's values, FSEX 0 showing as Male and FMANTYPE
            // 1 as E; Trim drops any padding the columns carry.
            Assert.Equal("Male", dt.Rows[0]["FSexName"].ToString().Trim());
            Assert.Equal("Higher", dt.Rows[0]["FCompareWeight"].ToString().Trim());
            Assert.Equal("E", dt.Rows[0]["FManTypeName"].ToString().Trim());
            Assert.Equal("Reduce", dt.Rows[0]["FControlWeightAction"].ToString().Trim());
            Assert.Equal("Increase", dt.Rows[0]["FControlTBFAction"].ToString().Trim());
            Assert.Equal("Increase", dt.Rows[0]["FControlSMAction"].ToString().Trim());
            Assert.Equal(uuid, t.getBodyTest("body1", DateTime.Today).Rows[0]["UUID"]);
            // The static overload takes the date as yyyy-MM-dd text rather than a DateTime.
            Assert.Equal(uuid, T_BodyTest.getBodyTest("BODY1", DateTime.Today.ToString("yyyy-MM-dd")).Rows[0]["UUID"]);
            // An unknown account gives an empty table, not an exception.
            Assert.Equal(0, t.getBodyTest("nobody", DateTime.Today).Rows.Count);

            DataRow export = t.getExportData().Select("FLOGACCOUNT='BODY1'")[0];
            // Body age 28 and balance 1.5 from Measure are still in the export after the loaded
            // record was saved again.
            Assert.Equal(28, export["FBODYAGE"]);
            Assert.Equal(1.5m, export["FBLANCETOTAL"]);
        }

        [Fact]
        public void OtherSavePathsInsertOrUpdate()
        {
            T_BodyTest guest = Measure("", 60m);
            guest.SaveBodyTest_GUEST();
            T_BodyTest guest2 = Measure("", 61m);
            guest2.SaveBodyTest_GUEST();
            // Guest saves use an empty account and, like user saves, the second one on the same
            // day updates the first record.
            Assert.Equal(guest.UUID, guest2.UUID);
            Assert.Equal(61m, new T_BodyTest(guest.UUID).FWEIGHT);

            T_BodyTest nt = Measure("body2", 66m);
            nt.SaveBodyTest_USER_NoTrans();
            T_BodyTest nt2 = Measure("body2", 67m);
            nt2.SaveBodyTest_USER_NoTrans();
            Assert.Equal(nt.UUID, nt2.UUID);
            Assert.Equal(67m, new T_BodyTest(nt.UUID).FWEIGHT);

            T_BodyTest old = Measure("body2", 50m);
            // A past date and a fresh UUID make InsertBodyTest add a separate record, found again
            // by its date three days back.
            old.FDATE = DateTime.Today.AddDays(-3);
            old.UUID = Guid.NewGuid().ToString();
            old.InsertBodyTest();
            Assert.Equal(50m, new T_BodyTest("body2", DateTime.Today.AddDays(-3)).FWEIGHT);
            // Assert.Throws needs exactly Exception, not a subclass, so the repeated insert must
            // surface as a plain Exception whose message holds ||.
            Exception e = Assert.Throws<Exception>(() => old.InsertBodyTest());
            Assert.Contains("||", e.Message);
        }

        [Fact]
        public void BodyAgeIsKeptNearTheRealAge()
        {
            // With a real age of 30, a body age of 45 is expected as 38 and 15 as 20, while 33
            // stays unchanged.
            Assert.Equal(38, T_BodyTest.GetBodyAgeAdjusted(45, 30));
            Assert.Equal(20, T_BodyTest.GetBodyAgeAdjusted(15, 30));
            Assert.Equal(33, T_BodyTest.GetBodyAgeAdjusted(33, 30));
        }
    }
}
