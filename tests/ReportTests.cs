/*
 * Tests the body-composition report generator and the report helper against the layouts
 * BCMReport.frx and List.frx. They check the rendered output rather than the report objects:
 * Capture redirects Console.Out while a report is shown, printed or designed, and Line picks one
 * object's output line, in the form "Name (x,y,w,h) text", by its name. ServerRecord first inserts
 * a body-test row into the remote database and then reads it back, so each record is in the same
 * state the generator sees in production. Any test that changes the shared clsSetting.Language
 * restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using BaseComm;
using BodyTest;
using BuildReport;
using FastReport;
using Setting;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Runs the action with console output sent to a StringWriter and returns everything it
        /// wrote. The old writer is restored in finally, so a failing report does not leave later
        /// tests writing into a dead buffer.
        /// </summary>
        static string Capture(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return sw.ToString();
        }

        /// <summary>
        /// Returns the one line that starts with the object name followed by " (", with any
        /// trailing carriage return removed. The result is null when no object of that name was
        /// rendered, which the tests use to check that an object is hidden. SingleOrDefault throws
        /// if two lines match.
        /// </summary>
        static string Line(string output, string name)
        {
            return output.Split('\n').Select(l => l.TrimEnd('\r')).SingleOrDefault(l => l.StartsWith(name + " ("));
        }

        /// <summary>
        /// Connects, inserts one row with a fresh UUID under the given account, and returns what
        /// getBodyTest_Remote reads back for that account and the row's date. Values are passed as
        /// parameters only for the UUID and account; every other column is a literal that the
        /// assertions below depend on.
        /// </summary>
        static DataTable ServerRecord(string account)
        {
            RemoteDb.Connect();
            clsSQLDBObject.ExecSQL("insert into t_BodyTest (UUID, FLOGACCOUNT, FDATE, FTIME, FNAME, FSEX, FMANTYPE, FAGE, FWEIGHT, FHEIGHT, FBMITESTV, FTBFTESTV, FTBWTESTV, FVFITESTV, " +
                "FBMRTESTV, FBMCTESTV, FSMTESTV, FZHPF, FKCAL, FIDEALWEIGHT, FCONTROLWEIGHT, FCONTROLTBF, FCONTROLSM, FPJINFO, FYJINFO, FBMILSTANDARDV, FBMIHSTANDARDV, " +
                "FWEIGHTLSTANDARDV, FWEIGHTHSTANDARDV, FBMIEVALUATIONV, FTBFEVALUATIONV, FTBWEVALUATIONV, FVFIEVALUATIONV, FBMREVALUATIONV, FBMCEVALUATIONV, FSMEVALUATIONV, " +
                "FBODYAGE, FBLANCEUP, FInstitutionCode, FTestNo, FGlobalReportID, FPHONE) values (@uuid, @account, '2026-12-01', '09:30', 'Remote', 1, 2, 36, 60, 160, 23.4, 30, " +
                "45, 5, 1300, 2.2, 35, 80, 1800, 56.3, 3.7, 2.5, 0, 'Good figure', 'No warning', 18.5, 23.9, 50.6, 65.3, 7, 11, 6, 5, 8, 9, 4, 33, 1.25, '32058807', '00000042', 'G-77', '13900001111')",
                new List<SqlParameter>() { new SqlParameter("@uuid", Guid.NewGuid().ToString()), new SqlParameter("@account", account) });
            return T_BodyTest.getBodyTest_Remote(account, "2026-12-01");
        }

        /// <summary>
        /// Loads the template fresh on each call, so the two layouts never share state left over
        /// from an earlier run.
        /// </summary>
        static string Generate(DataTable record, int layout, bool print = false)
        {
            Report report = new Report();
            report.Load("BCMReport.frx");
            new BCMReportGenerator(report).GenerateReport(record, layout);
            // The cast gives the conditional expression a delegate type, since two bare method
            // groups have no common type of their own.
            return Capture(print ? (Action)report.Print : report.Show);
        }

        [Fact]
        public void BcmReportOfAServerRecordInBothLayouts()
        {
            // The first account has the 18-character ID-card form, so the ID-specific fields are
            // rendered. The second account is random, so this row cannot be mixed up with rows
            // that other runs inserted.
            DataTable idCardRecord = ServerRecord("11010519491231002X"), record = ServerRecord("R" + Guid.NewGuid().ToString("N").Substring(0, 8));
            clsSetting.eLanguage old = clsSetting.Language;
            clsSetting.Language = clsSetting.eLanguage.CHT;
            string small, big;
            try
            {
                small = Generate(idCardRecord, 1);
                big = Generate(record, 0);
            }
            finally
            {
                clsSetting.Language = old;
            }
            // Layout 1 shifts the page by (40,60), and every object in it sits 13 lower and 13
            // further right than in layout 0, for example Text_Name at 94.6 against 107.6.
            Assert.Contains("Page 1 (40,60)", small);
            Assert.Equal("Text_Name (94.6,184.85,75.6,22.68) Remote", Line(small, "Text_Name"));
            Assert.EndsWith(") 女", Line(small, "Text_Sex"));
            Assert.EndsWith(") 36", Line(small, "Text_AGE"));
            Assert.EndsWith(") 160.0", Line(small, "Text_Height"));
            Assert.EndsWith(") 2026-12-01", Line(small, "Text_RptDate"));
            Assert.EndsWith(") 09:30", Line(small, "Text_Time"));
            Assert.EndsWith(") 60.0", Line(small, "Text_Weight"));
            // Both ranges are the inserted low and high standard columns joined by a full-width
            // tilde, each with one decimal.
            Assert.EndsWith(") 50.6 ～ 65.3", Line(small, "Text_WeightPeriod"));
            Assert.EndsWith(") 23.4", Line(small, "Text_BMI"));
            Assert.EndsWith(") 18.5 ～ 23.9", Line(small, "Text_BMIPeriod"));
            Assert.EndsWith(") 1300", Line(small, "Text_BMR"));
            Assert.EndsWith(") Good figure", Line(small, "Text_BodyEvaluation"));
            Assert.EndsWith(") No warning", Line(small, "Text_HealthAdvice"));
            Assert.EndsWith(") 减少", Line(small, "TextWeightControl"));
            Assert.Equal("Line0 (310.6,317.6,64.26,0) ", Line(small, "Line0"));
            Assert.Equal("Line1 (310.6,343.95,64.26,0) ", Line(small, "Line1"));
            Assert.Equal("Line2 (310.6,368.3,97.52,0) ", Line(small, "Line2"));
            // These figures match arithmetic on the inserted row: 60 × 30 / 100 = 18.0 and 60 − 18
            // = 42.0, 18 / 1.6² ≈ 7.0, 42 / 1.6² ≈ 16.4, and 35 / 30 ≈ 1.17.
            Assert.EndsWith(") 18.0", Line(small, "Text_FM"));
            Assert.EndsWith(") 42.0", Line(small, "Text_FFM"));
            Assert.EndsWith(") 7.0", Line(small, "Text_FMI"));
            Assert.EndsWith(") 16.4", Line(small, "Text_FFMI"));
            Assert.EndsWith(") 1.17", Line(small, "Text_SM_TBF"));
            Assert.EndsWith(") [x]", Line(small, "CheckBox_ReduceFat"));
            Assert.EndsWith(") [ ]", Line(small, "CheckBox_IncreaseMuscle"));
            Assert.EndsWith(") [ ]", Line(small, "CheckBox_MaintainWeight"));
            Assert.EndsWith(") 00000042", Line(small, "Text_TestNo"));
            // Both expected values are two-digit slices of the inserted institution code: digits
            // five and six, then digits seven and eight.
            Assert.EndsWith(") 88", Line(small, "Text_CityName"));
            Assert.EndsWith(") 07", Line(small, "Text_InstitutionCode"));
            Assert.EndsWith(") G-77", Line(small, "Text_GlobalID"));
            // A valid ID-card account is replaced by placeholder text rather than printed. The
            // next assertion shows that an account which fails the ID check drops this object
            // entirely.
            Assert.EndsWith(") (您的身份证号)", Line(small, "Text_LogAccount"));
            Assert.EndsWith(") 13900001111", Line(small, "Text_Password"));
            Assert.Null(Line(small, "picLOGO"));
            Assert.Null(Line(Generate(ServerRecord("1101051949X231002X"), 1), "Text_LogAccount"));

            // Layout 0 is not offset and omits both the account and password objects.
            Assert.Contains("Page 1 (0,0)", big);
            Assert.Equal("Text_Name (107.6,197.85,75.6,22.68) Remote", Line(big, "Text_Name"));
            Assert.Equal("Line1 (346.75,368.75,68.04,0) ", Line(big, "Line1"));
            Assert.Null(Line(big, "Text_LogAccount"));
            Assert.Null(Line(big, "Text_Password"));
        }

        [Fact]
        public void BigPaperPrintsWithoutTheBackground()
        {
            DataTable record = ServerRecord("P" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The background picture is kept when layout 1 is printed but is left out when layout
            // 0 is printed, so the same record gives different printed output depending on the
            // layout.
            Assert.Equal("pic_background (0,0.78,756,1001.7) ", Line(Generate(record, 1, true), "pic_background"));
            Assert.Null(Line(Generate(record, 0, true), "pic_background"));
        }

        [Fact]
        public void CheckIDCardRules()
        {
            // Two inputs are accepted. The one ending in 1234 differs from an accepted one only in
            // its last character, so the check covers that final character and not just the
            // format. Rejections also cover a 17-character input and a letter in the middle.
            Assert.True(BCMReportGenerator.CheckIDCard("11010519491231002X"));
            Assert.True(BCMReportGenerator.CheckIDCard("320588199006011233"));
            Assert.False(BCMReportGenerator.CheckIDCard("320588199006011234"));
            Assert.False(BCMReportGenerator.CheckIDCard("32058819900601123"));
            Assert.False(BCMReportGenerator.CheckIDCard("320588199013011233"));
            Assert.False(BCMReportGenerator.CheckIDCard("440524188001010014"));
            Assert.False(BCMReportGenerator.CheckIDCard("3205881990060112A3"));
        }

        /// <summary>
        /// The kinds are deliberately out of order (B, A, B), so grouped output shows a reordering
        /// that a plain table walk would not.
        /// </summary>
        static DataSet Items()
        {
            DataTable t = new DataTable("Items");
            t.Columns.Add("Kind");
            t.Columns.Add("Name");
            t.Columns.Add("Qty", typeof(decimal));
            t.Rows.Add("B", "banana", 4m);
            t.Rows.Add("A", "apple", 2m);
            t.Rows.Add("B", "blueberry", 3m);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        [Fact]
        public void LorvavioReportFillsAndPrints()
        {
            // A missing template yields false rather than an exception. The setters likewise
            // return false when the named object or band is not in the report.
            Assert.False(Lorvavio.report.loadReport("none.frx"));
            Assert.True(Lorvavio.report.loadReport("List.frx"));
            Lorvavio.report.setParameterValue("Title", "Fruit");
            Lorvavio.report.setParameterValue("Count", 3);
            Assert.True(Lorvavio.report.setMemoText("Memo", "hello"));
            Assert.False(Lorvavio.report.setMemoText("Missing", "x"));
            Assert.True(Lorvavio.report.setRichText("Rich", "rich text"));
            Assert.True(Lorvavio.report.setDataSource("Data1", Items(), "Items"));
            Assert.False(Lorvavio.report.setDataSource("Missing", Items(), "Items"));
            string preview = Capture(Lorvavio.report.Preview);
            // Title renders both parameters together, so the template reads Title and Count.
            Assert.EndsWith(") Fruit (3)", Line(preview, "Title"));
            Assert.EndsWith(") hello", Line(preview, "Memo"));
            Assert.EndsWith(") rich text", Line(preview, "Rich"));
            Assert.DoesNotContain("secret", preview);
            Assert.Contains("preview", preview);
            // Without a group header the items come out in table order, and no Kind heading lines
            // appear.
            Assert.Equal(new[] { "banana x4.0", "apple x2.0", "blueberry x3.0" }, preview.Split('\n').Where(l => l.StartsWith("Item (")).Select(l => l.Substring(l.IndexOf(") ") + 2).TrimEnd('\r')));
            Assert.DoesNotContain("Kind A", preview);

            // Reloading discards the preview settings, so the data source must be set again before
            // the group header can be attached.
            Assert.True(Lorvavio.report.loadReport("List.frx"));
            Assert.True(Lorvavio.report.setMemoText("Memo", "big", "Arial", 14));
            Lorvavio.report.setDataSource("Data1", Items(), "Items");
            Assert.True(Lorvavio.report.setGroupHeaderData("Group1", "Data1", "[Items.Kind]"));
            Assert.False(Lorvavio.report.setGroupHeaderData("Group1", "Missing", "[Items.Kind]"));
            Assert.False(Lorvavio.report.setGroupHeaderData("Missing", "Data1", "[Items.Kind]"));
            Lorvavio.report.setCopies(2);
            string printed = Capture(Lorvavio.report.Print);
            Assert.Contains("Copy 1 of 2", printed);
            Assert.Contains("Copy 2 of 2", printed);
            Assert.DoesNotContain("preview", printed);
            string[] body = printed.Split('\n').Where(l => l.StartsWith("Kind (") || l.StartsWith("Item (")).Select(l => l.Substring(l.IndexOf(") ") + 2).TrimEnd('\r')).ToArray();
            // With the group condition the rows are sorted by kind, and each kind gets a heading.
            // Five lines per copy times two copies makes ten.
            Assert.Equal(new[] { "Kind A", "apple x2.0", "Kind B", "banana x4.0", "blueberry x3.0" }, body.Take(5));
            Assert.Equal(10, body.Length);

            Assert.True(Lorvavio.report.loadReport("List.frx"));
            // Design output lists the template's objects with their raw expressions, not filled
            // values.
            string design = Capture(Lorvavio.report.DesignReport);
            Assert.Contains("TextObject Item (20,0,200,20) [Items.Name] x[Items.Qty]", design);
            Assert.Contains("GroupHeaderBand Group1", design);
        }
    }
}
