/*
 * Runs one demo session through the libraries from top to bottom. It opens the local Firebird
 * database, loads settings and registers a customer. It then drives one measurement through the
 * static ACEDriver events, evaluates and saves the result, and uploads it to a server on this
 * machine. Finally it reads the record back for a report and fetches the time from a local daytime
 * listener. Much of the state is static (clsDBObject, clsSetting, ACEDriver, clsSQLDBObject), so
 * the order of calls matters: the connection comes before settings, and settings are reread after
 * T_SETTING changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using AnalyzerStandIn;
using Driver;
using BaseComm;
using BodyTest;
using BuildReport;
using Customer;
using InternetTime;
using SqlServerStandIn;
using Setting;

namespace Example
{
    /// <summary>
    /// 示例：扮演调用这些类库的桌面程序
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // The local connection is opened first because the settings and customer tables below
            // are read through it.
            clsDBObject.DoConnect("BodyComp.fdb");
            clsSetting.InitSetting();
            Console.WriteLine("Language={0} Measure={1} Unit={2} ServerIP={3}", clsSetting.Language, clsSetting.Measure, clsSetting.getWeightUnitName(), clsSetting.ServerIP);

            // 注册客户
            string account = "DEMO" + DateTime.Now.ToString("HHmmss");
            T_Customer customer = new T_Customer();
            // GetNewUser supplies the table schema for the new row; nothing is stored until
            // InsertCustomer receives the first row of each DefaultView.
            DataTable dtUser = customer.GetNewUser();
            DataRow user = dtUser.NewRow();
            // The same interior ID is copied into the customer row, which ties the user and
            // customer records together.
            user["FInterID"] = customer.GetNewUserInterID();
            user["FLogAccount"] = account;
            user["FName"] = "Demo";
            user["FPSW"] = "";
            user["FMachine"] = "";
            dtUser.Rows.Add(user);
            DataTable dtCustomer = customer.GetNewCustomer();
            DataRow row = dtCustomer.NewRow();
            // Every column first gets a type-appropriate default so none is left DBNull, except
            // byte[] columns, which are skipped; the explicit assignments that follow overwrite
            // these defaults.
            foreach (DataColumn col in dtCustomer.Columns)
            {
                if (col.DataType == typeof(string)) row[col] = "";
                else if (col.DataType == typeof(DateTime)) row[col] = DateTime.Today;
                else if (col.DataType != typeof(byte[])) row[col] = 0;
            }
            row["FInterID"] = user["FInterID"];
            row["FLogAccount"] = account;
            row["FName"] = "Demo";
            row["FCustomerType"] = 1;
            row["FManType"] = 1;
            row["FHeight"] = 175m;
            row["FWeight"] = 72.5m;
            row["FBirthday"] = new DateTime(1986, 5, 20);
            row["FUSE"] = 1;
            dtCustomer.Rows.Add(row);
            customer.InsertCustomer(dtUser.DefaultView[0], dtCustomer.DefaultView[0], new byte[0]);
            // The customer is rebuilt from the account, so the age and man-type name printed next
            // come from that constructor, not from the row built above.
            customer = new T_Customer(account);
            Console.WriteLine("Customer {0} {1}, age {2}, man type {3}", customer.FLogAccount, customer.FName, customer.FAge, customer.FManTypeName);

            // 体测仪（替身）测量，收到的数据评估后保存
            Dictionary<string, decimal> received = new Dictionary<string, decimal>();
            // Both events are set from driver callbacks on another path, and the main thread waits
            // on each for at most 10 seconds.
            ManualResetEvent measured = new ManualResetEvent(false), connected = new ManualResetEvent(false);
            // Only text that parses as a decimal is kept, keyed by control name; any control that
            // never sends a number makes a later lookup such as "txtFWeight" throw
            // KeyNotFoundException.
            ACEDriver.SetText += e => { decimal v; if (decimal.TryParse(e.strtext, out v)) received[e.strcontrol] = v; };
            ACEDriver.SaveData += e => measured.Set();
            // The callback receives a bool, and only true signals the connection.
            ACEDriver.FSetLogoForm = c => { if (c) connected.Set(); };
            ACEDriver.VersionType = "OLD";
            Analyzer analyzer = Analyzer.Attach(new Readings() { Weight = 72.5m, TBF = 18.2m, TBW = 55.1m, SM = 32.4m, VFI = 6.5m, BMI = 23.7m,
                BMR = 1650m, BMC = 2.9m, Score = 81.3m, BodyAge = 33m, BalanceUp = 1.2m, BalanceDown = 0.8m, BalanceTotal = 2.1m });
            // The result of the connection wait is ignored, so StartTest is attempted even if no
            // connection was reported within 10 seconds.
            ACEDriver.StartCheck();
            connected.WaitOne(10000);
            bool started;
            // The height is truncated by the int cast, e.g. 175.9 becomes 175; whether the test
            // began comes back through started.
            ACEDriver.StartTest(9, customer.FSexType, customer.FManType, customer.FAge, (int)customer.FHeight, customer.FBirthday, "", out started);
            // A test that did not start and a test without a SaveData event within 10 seconds both
            // end the program here.
            if (!started || !measured.WaitOne(10000)) throw new Exception("The analyzer did not measure");
            analyzer.Detach();
            Console.WriteLine("Analyzer test no. {0}: weight {1}", received["txtTestNO"], received["txtFWeight"]);

            // The argument order maps controls to parameters: TestData2 to tbf, 3 to tbw, 7 to sm,
            // 4 to vfi, 1 to bmi, 5 to bmr, 6 to bmc.
            T_BodyTest test = Evaluate(customer, received["txtFWeight"], received["txtFTestData2"], received["txtFTestData3"], received["txtFTestData7"],
                received["txtFTestData4"], received["txtFTestData1"], received["txtFTestData5"], received["txtFTestData6"]);
            test.FZHPF = received["txtZHPFG"];
            // The received body age is truncated to int before it is adjusted against the
            // customer's age.
            test.FBODYAGE = T_BodyTest.GetBodyAgeAdjusted((int)received["txtBodyAge"], customer.FAge);
            test.FBLANCEUP = received["txtFTestData8"];
            test.FBLANCEDOWN = received["txtFTestData9"];
            test.FBLANCETOTAL = received["txtFTestData10"];
            test.SaveBodyTest_USER();
            // The saved test is read back by account and today's date, and Rows[0] is assumed to
            // exist.
            DataTable saved = test.getBodyTest(account, DateTime.Today);
            Console.WriteLine("Saved test {0}: weight {1}, BMI {2} (level {3}), TBF {4} (level {5}), body age {6}", saved.Rows[0]["UUID"], saved.Rows[0]["FWEIGHT"],
                saved.Rows[0]["FBMITESTV"], saved.Rows[0]["FBMIEVALUATIONV"], saved.Rows[0]["FTBFTESTV"], saved.Rows[0]["FTBFEVALUATIONV"], saved.Rows[0]["FBODYAGE"]);
            Console.WriteLine("Evaluation: {0}", saved.Rows[0]["FPJINFO"]);
            Console.WriteLine("Plan: {0}", saved.Rows[0]["FJYINFO"]);
            Console.WriteLine("Warnings: {0}", saved.Rows[0]["FYJINFO"]);

            // 中心服务器（替身）：设定 ServerIP 指向它，上传这次测量，再查家庭与服务器上的记录
            File.Delete("ACE.db3");
            // The old database file is deleted first so the server starts from a new file; the
            // port it reports is then written into the settings.
            SqlServer server = SqlServer.Start(0, "ACE.db3");
            clsDBObject.ExecSQL_NoTrans("update T_SETTING set FVALUE='127.0.0.1," + server.Port + "' where FKEY='ServerIP'", new List<FirebirdSql.Data.FirebirdClient.FbParameter>());
            clsSetting.InitSetting();
            clsSQLDBObject.DoConnect(clsSetting.ServerIP, true);
            // These seed rows link the demo account to family F001 and institution 32010101, which
            // the upload and the family lookup below depend on.
            clsSQLDBObject.ExecMultiSQL(new List<string>() {
                "insert into t_city values ('0101', '32010101', 'Gulou Clinic', 3, '')",
                "insert into t_family values ('F001', '3201', '32010101', 'IMEI-001', 'Demo family', 'Road 1', 1)",
                "insert into t_customer values ('F001', 1, 1, 'Demo', 0, '1986-05-20', '" + account + "', '139', 'IMEI-001', 1)" });
            DataTable record = clsDBObject.GetFBDataTable("select * from T_BodyTest where UUID='" + test.UUID + "'");
            List<string> columns = new List<string>();
            // The test number is padded to eight digits, e.g. 123 becomes "00000123".
            List<SqlParameter> values = new List<SqlParameter>() { new SqlParameter("@FInstitutionCode", "32010101"), new SqlParameter("@FTestNo", received["txtTestNO"].ToString("00000000")) };
            // Each column of the local row becomes an SQL parameter named after the column, so the
            // column list and the parameter list are built in the same order.
            foreach (DataColumn col in record.Columns)
            {
                columns.Add(col.ColumnName);
                values.Add(new SqlParameter("@" + col.ColumnName, record.Rows[0][col]));
            }
            // Join turns ["A","B"] into "A,B" and "@A,@B", so each column pairs with its own
            // parameter.
            clsSQLDBObject.ExecSQL("insert into t_BodyTest (" + string.Join(",", columns) + ",FInstitutionCode,FTestNo) values (@" + string.Join(",@", columns) + ",@FInstitutionCode,@FTestNo)", values);
            DataView found = clsSQLDBObject.GroupFound(account, 3);
            Console.WriteLine("Family by ID card: {0} {1} at {2}", found[0]["FFamilyCode"], found[0]["FName"], clsSQLDBObject.GetOneGroupDataset("F001").Tables[0].Rows[0]["FInstitutionName"]);
            Console.WriteLine("Region 32 (City.abc): {0}", clsSQLDBObject.GetRegionName("32"));
            // The remote query takes the date as a yyyy-MM-dd string rather than a DateTime.
            DataTable remote = T_BodyTest.getBodyTest_Remote(account, DateTime.Today.ToString("yyyy-MM-dd"));
            Console.WriteLine("Server record: test no. {0}, {1}, weight {2} ({3})", remote.Rows[0]["FTestNo"], remote.Rows[0]["FSexName"], remote.Rows[0]["FWEIGHT"], remote.Rows[0]["FCompareWeight"]);


            // BCM 报告（FastReport 替身把报告写到控制台）
            FastReport.Report report = new FastReport.Report();
            // The template is loaded before the generator fills it from the server record, and
            // Show comes last.
            report.Load("BCMReport.frx");
            new BCMReportGenerator(report).GenerateReport(remote, 1);
            report.Show();

            // 网络时间：由本机的 daytime 替身提供
            DaytimeServer.DaytimeServer.Start(13);
            SNTPTimeClient.TimeServerIP = "127.0.0.1";
            DateTime internetTime;
            // The time is printed whether or not GetInterTime succeeded; the bool only chooses
            // "read" or "not read".
            Console.WriteLine("Internet time: {0} ({1})", SNTPTimeClient.GetInterTime(out internetTime) ? "read" : "not read", internetTime);
        }

        /// <summary>
        /// 由测量值求各项等级、标准范围与评语
        /// </summary>
        static T_BodyTest Evaluate(T_Customer customer, decimal weight, decimal tbf, decimal tbw, decimal sm, decimal vfi, decimal bmi, decimal bmr, decimal bmc)
        {
            // The same BaseCustom and weight feed every level calculation below, so all items are
            // graded for one person profile.
            BaseCustom bc = new BaseCustom() { ManType = customer.FManType, Sex = customer.FSexType, Age = customer.FAge, Height = customer.FHeight, Weight = weight };
            T_BodyTest test = new T_BodyTest() { FLOGACCOUNT = customer.FLogAccount, FNAME = customer.FName, FSEX = bc.Sex, FMANTYPE = bc.ManType, FAGE = bc.Age,
                FHEIGHT = bc.Height, FWEIGHT = weight, FTBFTESTV = tbf, FTBWTESTV = tbw, FSMTESTV = sm, FVFITESTV = vfi, FBMITESTV = bmi, FBMRTESTV = bmr, FBMCTESTV = bmc };
            test.FBMIEVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.BMI, weight, bmi);
            test.FTBFEVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.TBF, weight, tbf);
            test.FTBWEVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.TBW, weight, tbw);
            test.FVFIEVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.VFI, weight, vfi);
            test.FBMREVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.BMR, weight, bmr);
            test.FBMCEVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.BMC, weight, bmc);
            test.FSMEVALUATIONV = clsTestData.TestResultLever(bc, TestItemType.SM, weight, sm);
            // TestResult takes doubles and returns three strings: evaluation text, a
            // pipe-separated plan and warnings.
            string[] texts = clsTestResult.TestResult(new TestItemValue() { FSex = bc.Sex, FAge = bc.Age, FWeight = (double)weight, FHeight = (double)bc.Height,
                FBMI = (double)bmi, FTBF = (double)tbf, FTBW = (double)tbw, FVFI = (double)vfi, FBMR = (double)bmr, FBMC = (double)bmc, FSM = (double)sm });
            // Plan fields hold ideal weight, control weight, control TBF, control SM, kcal and a
            // format string; TrimStart('-') drops only the displayed minus sign, e.g. "-3.2"
            // becomes "3.2", while the decimal fields below keep the sign.
            string[] plan = texts[1].Split('|');
            test.FPJINFO = texts[0];
            test.FJYINFO = string.Format(plan[5], plan[0], plan[1].TrimStart('-'), plan[2].TrimStart('-'), plan[3].TrimStart('-'), clsSetting.getWeightUnitName());
            test.FYJINFO = texts[2];
            test.FIDEALWEIGHT = decimal.Parse(plan[0]);
            test.FCONTROLWEIGHT = decimal.Parse(plan[1]);
            test.FCONTROLTBF = decimal.Parse(plan[2]);
            test.FCONTROLSM = decimal.Parse(plan[3]);
            // The kcal value is parsed as a decimal and truncated, e.g. "1820.6" becomes 1820.
            test.FKCAL = (int)decimal.Parse(plan[4]);
            return test;
        }
    }
}
