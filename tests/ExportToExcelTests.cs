/*
 * Tests how ExportToExcel finds an Excel install and builds OLE DB connection strings. Install and
 * Uninstall write and remove Office version keys under HKEY_LOCAL_MACHINE, which ExistsRegedit and
 * GetConnStrByOfficeVer read. The registry is therefore state shared across runs, and the test
 * clears it before and after. The 64-bit string builder is private and is reached by reflection.
 * SaveExcel is checked against the local Firebird database.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using BaseComm;
using BodyTest;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ExportToExcelTests
    {
        const string Office = @"SOFTWARE\Microsoft\Office\";

        /// <summary>
        /// The Path value names the directory where ExistsRegedit looks for Excel.exe; callers pass
        /// it with a trailing separator.
        /// </summary>
        static void Install(string version, string dir)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Office + version + @"\Excel\InstallRoot"))
            {
                key.SetValue("Path", dir);
            }
        }

        /// <summary>
        /// A missing version is tolerated: OpenSubKey then returns null, and DeleteSubKeyTree with
        /// false does not throw.
        /// </summary>
        static void Uninstall(string version)
        {
            // Mono 仍缓存以 \ 结尾路径的已删除键：先清空 Path 再删除
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Office + version + @"\Excel\InstallRoot\", true))
            {
                if (key != null) key.SetValue("Path", "");
            }
            // CreateSubKey opens the Office root, creating it if absent, so the delete has a
            // parent key to work on.
            using (RegistryKey office = Registry.LocalMachine.CreateSubKey(Office))
            {
                office.DeleteSubKeyTree(version, false);
            }
        }

        [Fact]
        public void GetOSBitFallsBackTo32WithoutWmi()
        {
            Assert.Equal(32, ExportToExcel.GetOSBit());
        }

        [Fact]
        public void OfficeIsFoundFromTheRegistryAndPicksTheConnectionString()
        {
            // The trailing separator lets the test form the executable's path as dir +
            // "Excel.exe".
            string dir = Path.Combine(Path.GetTempPath(), "office-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            // Removes keys that a failed earlier run may have left, so the empty-registry checks
            // below hold.
            foreach (string v in new[] { "11.0", "12.0", "13.0" }) Uninstall(v);
            try
            {
                Assert.Equal(0, ExportToExcel.ExistsRegedit("Office2003"));
                Assert.Equal("", ExportToExcel.GetConnStrByOfficeVer("a.xls"));
                Install("11.0", dir);
                // A key alone is not enough: ExistsRegedit gives 1 only once Excel.exe exists in
                // the Path directory.
                Assert.Equal(0, ExportToExcel.ExistsRegedit("Office2003"));
                File.WriteAllText(dir + "Excel.exe", "");
                Assert.Equal(1, ExportToExcel.ExistsRegedit("Office2003"));
                Assert.Contains("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"a.xls\";Extended Properties=\"Excel 8.0;HDR=YES\"", ExportToExcel.GetConnStrByOfficeVer("a.xls"));
                Uninstall("11.0");
                Install("12.0", dir);
                // Each version has its own code: 1, 2 and 4 for 11.0, 12.0 and 13.0. Here the name
                // is matched in lower case.
                Assert.Equal(2, ExportToExcel.ExistsRegedit("office2007"));
                Assert.Equal("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=a.xlsx;Extended Properties='Excel 12.0 Xml;HDR=YES;'", ExportToExcel.GetConnStrByOfficeVer("a.xlsx"));
                // .xlsb drops the Xml word that .xlsx carries.
                Assert.Equal("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=a.xlsb;Extended Properties='Excel 12.0;HDR=YES;'", ExportToExcel.GetConnStrByOfficeVer("a.xlsb"));
                Uninstall("12.0");
                Install("13.0", dir);
                Assert.Equal(4, ExportToExcel.ExistsRegedit("Office2010"));
                Assert.Equal("Provider=Microsoft.ACE.OLEDB.13.0;Data Source=a.xlsx;Extended Properties='Excel 13.0 Xml;HDR=YES;'", ExportToExcel.GetConnStrByOfficeVer("a.xlsx"));
                // A name whose version key is absent gives 0 even while 13.0 is installed.
                Assert.Equal(0, ExportToExcel.ExistsRegedit("Office2016"));
            }
            finally
            {
                // Keys 11.0 and 12.0 were removed along the way; if an assertion stops the test
                // early, the loop at the start of the next run clears what remains.
                Uninstall("13.0");
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void The64BitPathChoosesByExtension()
        {
            // The method is private static, so an exception thrown inside it arrives wrapped in
            // TargetInvocationException.
            MethodInfo conn64 = typeof(ExportToExcel).GetMethod("GetConnStrByOfficeVer64", BindingFlags.NonPublic | BindingFlags.Static);
            Func<string, string> get = f => (string)conn64.Invoke(null, new object[] { f });
            string full = Path.GetFullPath("a.xlsx");
            Assert.Equal("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"" + full + "\";Extended Properties=\"Excel 12.0 Xml;HDR=Yes;\";", get("a.xlsx"));
            Assert.Contains("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + Path.GetFullPath("a.xls") + "\";Extended Properties=\"Excel 8.0;", get("a.xls"));
            // For .csv the data source is the containing directory, read with the text driver.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"/tmp\";Extended Properties=\"text;HDR=Yes;\";", get("/tmp/a.csv"));
            Exception e = Assert.Throws<TargetInvocationException>(() => get("a.txt"));
            Assert.Equal("File Not Supported!", e.InnerException.Message);
        }

        [Fact]
        public void SaveExcelRefusesAnEmptyNameAndReadsOnlyExportColumns()
        {
            LocalDb.Connect();
            DataTable dt = new T_BodyTest().getExportData();
            // An empty file name makes SaveExcel return false; the loop then checks that the
            // export table has each listed column.
            Assert.False(new ExportToExcel().SaveExcel(dt, "", "", "Sheet1"));
            foreach (string col in new[] { "FDATE", "FTIME", "FNAME", "FSEX", "FBIRTHDAY", "FAGE", "FWEIGHT", "FHEIGHT", "FBODYAGE", "FBMITESTV", "FTBFTESTV",
                "FTBWTESTV", "FVFITESTV", "FBMRTESTV", "FBMCTESTV", "FSMTESTV", "FZHPF", "FKCAL", "FBLANCEUP", "FBLANCEDOWN", "FBLANCETOTAL" })
            {
                Assert.True(dt.Columns.Contains(col), col);
            }
        }
    }
}
