/*
 * Exports rows of a DataTable into a new Excel worksheet through OLE DB. SaveExcel deletes any
 * existing target file, then asks GetConnStrByOfficeVer for a connection string; that call first
 * runs GetOSBit, which queries the processor address width over WMI and stores it in the static
 * OSBit, then either probes the registry for an installed Excel (32-bit path) or picks a provider
 * from the file extension (64-bit path). SaveExcel runs a CREATE TABLE to make the sheet, fills an
 * adapter from it to get the column schema, copies filtered source rows into that table and pushes
 * them through a matching parameterised InsertCommand. Type-mapping helpers and a wider 34-column
 * create/insert pair are also defined.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using FirebirdSql.Data.FirebirdClient;
using System.Management;

namespace BaseComm
{
    public class ExportToExcel
    {
        /// <summary>
        /// Shared by every caller; GetOSBit writes it and GetConnStrByOfficeVer reads it
        /// immediately afterwards, so it must be refreshed by GetOSBit before being read.
        /// </summary>
        private static int OSBit;
        /// <summary>
        /// 取操作系统位数(32位or64位)
        /// </summary>
        /// <returns></returns>
        public static int GetOSBit()
        {
            // Any failure in the WMI query or in parsing the width falls through to the catch,
            // which reports 32.
            try
            {
                #region wmi查询操作系统位数
                string OSBitstr = string.Empty;
                // Default connection options against the local machine's WMI namespace.
                ConnectionOptions connOp = new ConnectionOptions();
                ManagementScope msStr = new ManagementScope("\\\\localhost", connOp);
                ObjectQuery oqStr = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher MOStr = new ManagementObjectSearcher(msStr, oqStr);
                ManagementObjectCollection MOCStr = MOStr.Get();

                // With several processors the loop keeps the last AddressWidth seen; with none,
                // OSBitstr stays empty, int.Parse throws FormatException and the result becomes
                // 32.
                foreach (ManagementObject obj in MOCStr)
                {
                    OSBitstr = obj["AddressWidth"].ToString();
                }

                // Stored in the static field as well as returned because GetConnStrByOfficeVer
                // reads the field rather than the return value.
                OSBit = int.Parse(OSBitstr);
                return OSBit;
                #endregion
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                // Fallback when WMI is unavailable or the value cannot be parsed.
                OSBit = 32;
                return OSBit;
            }
        }
        /// <summary>
        /// 检查指定版本Office的注册表项是否存在
        /// </summary>
        /// <param name="OfficeVer">Office2003,Office2007,Office2010</param>
        /// <returns>Office版本和相应的位数</returns>
        public static int ExistsRegedit(String OfficeVer)
        {
            // All lookups are under HKEY_LOCAL_MACHINE.
            RegistryKey Regedit = Registry.LocalMachine;
            RegistryKey Excel = null;
            // Each call checks only the one version named by OfficeVer, so at most one of the
            // codes 1, 2 or 4 is returned, never a combination.
            int result = 0; //0:表示没有安装Excel; 1:表示已安装2003;2:表示已安装2007;4:表示已安装2010
            // Both sides are lowered, so "OFFICE2003" matches too; an unrecognised string matches
            // no branch, leaves Excel null and returns 0.
            if (OfficeVer.ToLower() == "Office2003".ToLower())
            {
                Excel = Regedit.OpenSubKey(@"SOFTWARE\Microsoft\Office\11.0\Excel\InstallRoot\");
                if (Excel != null)
                {
                    // The Path value is joined directly to "Excel.exe", so the stored path must
                    // end with a directory separator for File.Exists to succeed; if the key has no
                    // Path value, GetValue returns null and ToString throws.
                    String ExcelInstallPath = Excel.GetValue("Path").ToString();
                    if (File.Exists(ExcelInstallPath + "Excel.exe"))
                        result = 1;
                }
            }
            else if (OfficeVer.ToLower() == "Office2007".ToLower())
            {
                Excel = Regedit.OpenSubKey(@"SOFTWARE\Microsoft\Office\12.0\Excel\InstallRoot\");
                if (Excel != null)
                {
                    String ExcelInstallPath = Excel.GetValue("Path").ToString();
                    if (File.Exists(ExcelInstallPath + "Excel.exe"))
                        result = 2;
                }
            }
            else if (OfficeVer.ToLower() == "Office2010".ToLower())
            {
                Excel = Regedit.OpenSubKey(@"SOFTWARE\Microsoft\Office\13.0\Excel\InstallRoot\");
                if (Excel != null)
                {
                    String ExcelInstallPath = Excel.GetValue("Path").ToString();
                    if (File.Exists(ExcelInstallPath + "Excel.exe"))
                        result = 4;
                }
            }
            // Closes whichever key was opened; Excel is null when no branch matched or the key was
            // absent.
            if (Excel != null) Excel.Close();
            return result;
        }
        /// <summary>
        /// 根据当前系统中检测到的Office版本获取链接excel的连接字符串(兼容32位和64位)
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string GetConnStrByOfficeVer(string FileName)
        {
            // Called for its side effect on OSBit; any width other than 32 or 64 yields an empty
            // connection string.
            GetOSBit();
            if (OSBit == 32)
                return GetConnStrByOfficeVer32(FileName);
            else if (OSBit == 64)
                return GetConnStrByOfficeVer64(FileName);
            else
                return "";
        }
        /// <summary>
        /// Checks 2003, then 2007, then 2010, and the first version found wins, so a machine with
        /// the 2003 key always gets the Jet string whatever the file extension.
        /// </summary>
        private static string GetConnStrByOfficeVer32(string FileName)
        {
            string strCon = "";

            // Example: FileName C:\out\a.xls with 2003 found gives
            // Provider=Microsoft.Jet.OLEDB.4.0;Data Source="C:\out\a.xls";Extended
            // Properties="Excel 8.0;HDR=YES".
            if (ExistsRegedit("Office2003") == 1) //安装32位2003版
            {
                strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + FileName + "\";Extended Properties=\"Excel 8.0;HDR=YES\"";
            }
            else if (ExistsRegedit("Office2007") == 2) //安装32位2007版
            {
                // EndsWith here is case-sensitive, so "A.XLSX" matches neither branch, and a .xls
                // name under 2007 also matches neither; strCon then stays empty.
                if (FileName.EndsWith("xlsx")) //适用于 Excel 的 Microsoft Office 12.00 对象库
                {
                    strCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";" + "Extended Properties='Excel 12.0 Xml;HDR=YES;'";
                }
                else if (FileName.EndsWith("xlsb")) //适用于 Excel 的 Microsoft Office 12.0 对象库
                {
                    strCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileName + ";" + "Extended Properties='Excel 12.0;HDR=YES;'";
                }
            }
            else if (ExistsRegedit("Office2010") == 4) //安装32位2010版
            {
                if (FileName.EndsWith("xlsx")) //适用于 Excel 的 Microsoft Office 13.00 对象库
                {
                    strCon = "Provider=Microsoft.ACE.OLEDB.13.0;Data Source=" + FileName + ";" + "Extended Properties='Excel 13.0 Xml;HDR=YES;'";
                }
                else if (FileName.EndsWith("xlsb")) //适用于 Excel 的 Microsoft Office 13.0 对象库
                {
                    strCon = "Provider=Microsoft.ACE.OLEDB.13.0;Data Source=" + FileName + ";" + "Extended Properties='Excel 13.0;HDR=YES;'";
                }
            }
            // Empty when no Excel was found or the extension matched no branch; the caller assigns
            // it as the connection string, so Open then fails.
            return strCon;
        }
        /// <summary>
        /// Chooses the provider purely from the file extension, without any registry check.
        /// </summary>
        private static string GetConnStrByOfficeVer64(string FileName)
        {
            const string Provider2007 = "Microsoft.ACE.OLEDB.12.0";
            const string Provider2003 = "Microsoft.Jet.OLEDB.4.0";
            const string Extend2007 = "Excel 12.0 Xml";
            const string Extend2003 = "Excel 8.0";
            const string IMEX = "IMEX=1";//IMEX=1 读取导入
            const string DelimKeyword = "text";
            const string DelimFormatKeyword = "FMT=Delimited";
            const string ExtendedType = "Yes";
            // Four placeholders: provider, data source, extended-properties type, and the HDR
            // value.
            const string connectionStringKeywords = @"Provider={0};Data Source=""{1}"";Extended Properties=""{2};HDR={3};"";";

            // The extension is lowered before the switch, so upper-case extensions work here; a
            // name without an extension gives "" and reaches the default branch.
            string ext = Path.GetExtension(FileName);
            string _connectionString = "";
            switch (ext.ToLower())
            {
                case ".xlsx"://2007版本
                    // Example: a.xlsx in C:\out as current directory gives
                    // Provider=Microsoft.ACE.OLEDB.12.0;Data Source="C:\out\a.xlsx";Extended
                    // Properties="Excel 12.0 Xml;HDR=Yes;"; GetFullPath resolves relative names
                    // against the current directory.
                    _connectionString = string.Format(connectionStringKeywords, Provider2007, Path.GetFullPath(FileName), Extend2007, ExtendedType, IMEX);
                    break;
                case ".xls"://2003版本
                    _connectionString = string.Format(connectionStringKeywords, Provider2003, Path.GetFullPath(FileName), Extend2003, ExtendedType);
                    break;
                case ".csv"://可当纯文本字符处理
                    // For text files the data source is the containing directory, not the file,
                    // and the extended properties become "text;HDR=Yes;".
                    _connectionString = string.Format(connectionStringKeywords, Provider2003, Path.GetDirectoryName(FileName), DelimKeyword, ExtendedType, DelimFormatKeyword);
                    break;
                default:
                    // Unsupported extensions throw a plain Exception, which propagates out of
                    // SaveExcel.
                    throw new Exception("File Not Supported!");
            }
            return _connectionString;
        }
        /// <summary>
        /// Filter is a DataTable.Select expression over dt. Returns false for an empty name or when
        /// the old file cannot be deleted; any other error propagates as an exception, since this
        /// method only has a finally block.
        /// </summary>
        public bool SaveExcel(DataTable dt, string Filter, string FileName, string SheetName)
        {
            if (FileName == "") { return false; }

            try
            {
                // The provider then creates the workbook from scratch when CREATE TABLE runs,
                // rather than adding a sheet to an older file.
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
            }
            catch (Exception)
            {
                return false;
            }

            OleDbConnection conn_excel = new OleDbConnection();
            try
            {
                if (SheetName != null)
                {
                    // The name is later wrapped in [ ] in SQL, so brackets inside it would end the
                    // identifier early; a null name skips this and is concatenated as empty text.
                    SheetName = SheetName.Replace("[", "").Replace("]", "");
                }

                // May return "" (32-bit path, nothing matched) or throw (64-bit path, unsupported
                // extension).
                string strCon = GetConnStrByOfficeVer(FileName);

                conn_excel.ConnectionString = strCon;

                OleDbCommand cmd = new OleDbCommand();
                string sql_create = SqlCreate_ForExportToExcel(SheetName);
                // The connection is opened only for the CREATE TABLE and closed again; Fill and
                // Update below open and close it themselves when it is closed.
                conn_excel.Open();
                cmd.Connection = conn_excel;
                cmd.CommandText = sql_create;
                cmd.ExecuteNonQuery();
                conn_excel.Close();


                //连接Excel读写
                OleDbDataAdapter ad = new OleDbDataAdapter("Select * From [" + SheetName + "$]", conn_excel);
                DataTable dt_excel = new DataTable();
                ad.Fill(dt_excel);
                // Each insert parameter's SourceColumn equals a dt_excel column name, which is how
                // Update binds every new row's values.
                ad.InsertCommand = SqlInsert_ForExportToExcel(SheetName, dt, conn_excel);

                DataRow r1;
                // A null or empty Filter selects all rows; every source field read below must
                // exist in dt, or the indexer throws.
                foreach (DataRow drow in dt.Select(Filter))
                {
                    r1 = dt_excel.NewRow();
                    r1["日期"] = drow["FDATE"];
                    r1["时间"] = drow["FTIME"];
                    r1["姓名"] = drow["FNAME"];
                    // "0" maps to "男"; every other value, including DBNull, whose ToString is
                    // empty, maps to "女".
                    if (drow["FSEX"].ToString() == "0")
                    {
                        r1["性别"] = "男";
                    }
                    else
                    {
                        r1["性别"] = "女";
                    }
                    r1["出生日期"] = drow["FBIRTHDAY"];
                    r1["年龄"] = drow["FAGE"];
                    r1["体重"] = drow["FWEIGHT"];
                    r1["身高"] = drow["FHEIGHT"];
                    r1["身体年龄"] = drow["FBODYAGE"];
                    r1["体格指数"] = drow["FBMITESTV"];
                    r1["体脂率"] = drow["FTBFTESTV"];
                    r1["体水份"] = drow["FTBWTESTV"];
                    r1["内脏脂肪率"] = drow["FVFITESTV"];
                    r1["基础代谢"] = drow["FBMRTESTV"];
                    r1["骨矿含量"] = drow["FBMCTESTV"];
                    r1["骨骼肌率"] = drow["FSMTESTV"];
                    r1["综合评分"] = drow["FZHPF"];
                    r1["卡路里"] = drow["FKCAL"];
                    r1["上肢平衡"] = drow["FBLANCEUP"];
                    r1["下肢平衡"] = drow["FBLANCEDOWN"];
                    r1["全身平衡"] = drow["FBLANCETOTAL"];
                    dt_excel.Rows.Add(r1);
                }
                // Update runs InsertCommand once for each row in the Added state, that is, for
                // each row added in the loop.
                ad.Update(dt_excel);
                conn_excel.Close();
                // The export has already succeeded here, and the prompt only offers to open the
                // file; Yes passes the path to Process.Start.
                if (MessageBox.Show("数据成功导出到『" + FileName + "』，是否现在打开？", "导出", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(FileName);
                }
                return true;
            }
            finally
            {
                // Runs on success and on exceptions alike; exceptions are not caught and still
                // reach the caller.
                conn_excel.Dispose();
            }

        }
        /// <summary>
        /// Removes rows of dt_v whose "列名" value is not a column name in dt. Select() returns a
        /// separate array, so deleting while looping is allowed, and AcceptChanges then commits the
        /// deletions.
        /// </summary>
        private void CheckColumn(DataTable dt, DataTable dt_v)
        {
            DataRow r1;
            foreach (DataRow drow in dt_v.Select())
            {
                r1 = drow;
                if (!dt.Columns.Contains(r1["列名"].ToString()))
                {
                    r1.Delete();
                }
            }
            dt_v.AcceptChanges();
        }
        /// <summary>
        /// Maps a .NET type to the type keyword used in CREATE TABLE text, comparing only
        /// Type.Name, so namespace is ignored; e.g. typeof(long) has Name "Int64" and gives "Int",
        /// and any unlisted type gives "Char".
        /// </summary>
        private string GetDataType(Type i)
        {
            string tp;
            switch (i.Name)
            {
                case "String":
                    tp = "Char";
                    break;
                case "Int32":
                    tp = "Int";
                    break;
                case "Int64":
                    tp = "Int";
                    break;
                case "Int16":
                    tp = "Int";
                    break;
                case "Double":
                    tp = "Double";
                    break;
                case "Decimal":
                    tp = "Double";
                    break;
                case "DateTime":
                    tp = "Date";
                    break;
                default:
                    tp = "Char";
                    break;
            }
            return tp;
        }
        /// <summary>
        /// Parallel mapping to OleDbType for command parameters; it differs from GetDataType only
        /// for Decimal, which stays OleDbType.Decimal here but becomes "Double" there.
        /// </summary>
        private OleDbType StringToOleDbType(Type i)
        {
            OleDbType tp;
            switch (i.Name)
            {
                case "String":
                    tp = OleDbType.Char;
                    break;
                case "Int32":
                    tp = OleDbType.Integer;
                    break;
                case "Int64":
                    tp = OleDbType.Integer;
                    break;
                case "Int16":
                    tp = OleDbType.Integer;
                    break;
                case "Double":
                    tp = OleDbType.Double;
                    break;
                case "Decimal":
                    tp = OleDbType.Decimal;
                    break;
                case "DateTime":
                    tp = OleDbType.Date;
                    break;
                default:
                    tp = OleDbType.Char;
                    break;
            }
            return tp;
        }
        /// <summary>
        /// Builds the 34-column layout; the sheet name is not bracketed here, so it must be a plain
        /// identifier without spaces or special characters.
        /// </summary>
        private string SqlCreate(string SheetName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("CREATE TABLE " + SheetName + " (");
            sql.Append("[日期] Date ,");
            sql.Append("[时间] Char ,");
            sql.Append("[地区码] Char ,");
            sql.Append("[监测点] Char ,");
            sql.Append("[测试序号] Char ,");
            sql.Append("[身份证号] Char ,");
            sql.Append("[姓名] Char ,");
            sql.Append("[性别] Char ,");
            sql.Append("[出生日期] Date ,");
            sql.Append("[年龄] Int ,");
            sql.Append("[电话] Char ,");
            sql.Append("[电子邮箱] Char ,");
            sql.Append("[体重] Double ,");
            sql.Append("[身高] Double ,");
            sql.Append("[学历] Char ,");
            sql.Append("[公司性质] Char ,");
            sql.Append("[职业编号] Char ,");
            sql.Append("[身体年龄] Int ,");
            sql.Append("[体格指数] Double ,");
            sql.Append("[体脂率] Double ,");
            sql.Append("[体水份] Double ,");
            sql.Append("[内脏脂肪率] Double ,");
            sql.Append("[基础代谢] Double ,");
            sql.Append("[骨矿含量] Double ,");
            sql.Append("[骨骼肌率] Double ,");
            sql.Append("[综合评分] Double ,");
            sql.Append("[卡路里] Double ,");
            sql.Append("[上肢平衡] Double ,");
            sql.Append("[下肢平衡] Double ,");
            sql.Append("[全身平衡] Double ,");
            sql.Append("[原始值1] Double ,");
            sql.Append("[原始值2] Double ,");
            sql.Append("[原始值3] Double ,");
            sql.Append("[原始值4] Double ");
            sql.Append(")");
            return sql.ToString();

        }
        /// <summary>
        /// Builds the insert for the 34-column layout; dt is not read here, and the column names
        /// come only from the text and the parameter SourceColumns.
        /// </summary>
        private OleDbCommand SqlInsert(string SheetName, DataTable dt, OleDbConnection conn_excel)
        {
            OleDbCommand cmd;
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO [" + SheetName + "$] (");
            sql.Append("[日期]  ,");
            sql.Append("[时间]  ,");
            sql.Append("[地区码]  ,");
            sql.Append("[监测点]  ,");
            sql.Append("[测试序号]  ,");
            sql.Append("[身份证号]  ,");
            sql.Append("[姓名]  ,");
            sql.Append("[性别]  ,");
            sql.Append("[出生日期]  ,");
            sql.Append("[年龄]  ,");
            sql.Append("[电话]  ,");
            sql.Append("[电子邮箱]  ,");
            sql.Append("[体重]  ,");
            sql.Append("[身高]  ,");
            sql.Append("[学历]  ,");
            sql.Append("[公司性质]  ,");
            sql.Append("[职业编号]  ,");
            sql.Append("[身体年龄]  ,");
            sql.Append("[体格指数]  ,");
            sql.Append("[体脂率]  ,");
            sql.Append("[体水份]  ,");
            sql.Append("[内脏脂肪率]  ,");
            sql.Append("[基础代谢]  ,");
            sql.Append("[骨矿含量]  ,");
            sql.Append("[骨骼肌率]  ,");
            sql.Append("[综合评分]  ,");
            sql.Append("[卡路里]  ,");
            sql.Append("[上肢平衡]  ,");
            sql.Append("[下肢平衡]  ,");
            sql.Append("[全身平衡]  ,");
            sql.Append("[原始值1]  ,");
            sql.Append("[原始值2]  ,");
            sql.Append("[原始值3]  ,");
            sql.Append("[原始值4]  ");
            sql.Append(") VALUES (");
            // One ? per listed column, 34 in all; the column list, the placeholders and the
            // parameters must stay the same length.
            sql.Append("?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?");
            sql.Append(")");
            cmd = new OleDbCommand(sql.ToString(), conn_excel);
            // With ? placeholders OLE DB binds parameters by position, not by name, so this order
            // must follow the column list exactly; size 0 lets the provider infer the length.
            cmd.Parameters.Add("@Value01", OleDbType.Date, 0, "日期");
            cmd.Parameters.Add("@Value02", OleDbType.Char, 0, "时间");
            cmd.Parameters.Add("@Value02", OleDbType.Char, 0, "地区码");
            cmd.Parameters.Add("@Value04", OleDbType.Char, 0, "监测点");
            cmd.Parameters.Add("@Value05", OleDbType.Char, 0, "测试序号");
            cmd.Parameters.Add("@Value06", OleDbType.Char, 0, "身份证号");
            cmd.Parameters.Add("@Value07", OleDbType.Char, 0, "姓名");
            cmd.Parameters.Add("@Value08", OleDbType.Char, 0, "性别");
            cmd.Parameters.Add("@Value09", OleDbType.Date, 0, "出生日期");
            cmd.Parameters.Add("@Value10", OleDbType.Integer, 0, "年龄");
            cmd.Parameters.Add("@Value11", OleDbType.Char, 0, "电话");
            cmd.Parameters.Add("@Value12", OleDbType.Char, 0, "电子邮箱");
            cmd.Parameters.Add("@Value12", OleDbType.Double, 0, "体重");
            cmd.Parameters.Add("@Value14", OleDbType.Double, 0, "身高");
            cmd.Parameters.Add("@Value15", OleDbType.Char, 0, "学历");
            cmd.Parameters.Add("@Value16", OleDbType.Char, 0, "公司性质");
            cmd.Parameters.Add("@Value17", OleDbType.Char, 0, "职业编号");
            cmd.Parameters.Add("@Value18", OleDbType.Integer, 0, "身体年龄");
            cmd.Parameters.Add("@Value19", OleDbType.Double, 0, "体格指数");
            cmd.Parameters.Add("@Value20", OleDbType.Double, 0, "体脂率");
            cmd.Parameters.Add("@Value21", OleDbType.Double, 0, "体水份");
            cmd.Parameters.Add("@Value22", OleDbType.Double, 0, "内脏脂肪率");
            cmd.Parameters.Add("@Value22", OleDbType.Double, 0, "基础代谢");
            cmd.Parameters.Add("@Value24", OleDbType.Double, 0, "骨矿含量");
            cmd.Parameters.Add("@Value25", OleDbType.Double, 0, "骨骼肌率");
            cmd.Parameters.Add("@Value26", OleDbType.Double, 0, "综合评分");
            cmd.Parameters.Add("@Value27", OleDbType.Double, 0, "卡路里");
            cmd.Parameters.Add("@Value28", OleDbType.Double, 0, "上肢平衡");
            cmd.Parameters.Add("@Value29", OleDbType.Double, 0, "下肢平衡");
            cmd.Parameters.Add("@Value30", OleDbType.Double, 0, "全身平衡");
            cmd.Parameters.Add("@Value31", OleDbType.Double, 0, "原始值1");
            cmd.Parameters.Add("@Value32", OleDbType.Double, 0, "原始值2");
            cmd.Parameters.Add("@Value33", OleDbType.Double, 0, "原始值3");
            cmd.Parameters.Add("@Value34", OleDbType.Double, 0, "原始值4");
            return cmd;
        }
        /// <summary>
        /// Creates the 21-column export sheet; the name is bracketed, so spaces are allowed, and
        /// these headers must match the column names assigned in SaveExcel's loop.
        /// </summary>
        private string SqlCreate_ForExportToExcel(string SheetName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("CREATE TABLE [" + SheetName + "] (");
            sql.Append("[日期] Date ,");
            sql.Append("[时间] Char ,");
            sql.Append("[姓名] Char ,");
            sql.Append("[性别] Char ,");
            sql.Append("[出生日期] Date ,");
            sql.Append("[年龄] Int ,");
            sql.Append("[体重] Double ,");
            sql.Append("[身高] Double ,");
            sql.Append("[身体年龄] Int ,");
            sql.Append("[体格指数] Double ,");
            sql.Append("[体脂率] Double ,");
            sql.Append("[体水份] Double ,");
            sql.Append("[内脏脂肪率] Double ,");
            sql.Append("[基础代谢] Double ,");
            sql.Append("[骨矿含量] Double ,");
            sql.Append("[骨骼肌率] Double ,");
            sql.Append("[综合评分] Double ,");
            sql.Append("[卡路里] Double ,");
            sql.Append("[上肢平衡] Double ,");
            sql.Append("[下肢平衡] Double ,");
            sql.Append("[全身平衡] Double ");
            sql.Append(")");
            return sql.ToString();

        }
        /// <summary>
        /// Insert command for the 21-column sheet; adding a column means changing this list, the
        /// placeholders, the parameters, SqlCreate_ForExportToExcel and SaveExcel's loop together.
        /// </summary>
        private OleDbCommand SqlInsert_ForExportToExcel(string SheetName, DataTable dt, OleDbConnection conn_excel)
        {
            OleDbCommand cmd;
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO [" + SheetName + "$] (");
            sql.Append("[日期]  ,");
            sql.Append("[时间]  ,");
            sql.Append("[姓名]  ,");
            sql.Append("[性别]  ,");
            sql.Append("[出生日期]  ,");
            sql.Append("[年龄]  ,");
            sql.Append("[体重]  ,");
            sql.Append("[身高]  ,");
            sql.Append("[身体年龄]  ,");
            sql.Append("[体格指数]  ,");
            sql.Append("[体脂率]  ,");
            sql.Append("[体水份]  ,");
            sql.Append("[内脏脂肪率]  ,");
            sql.Append("[基础代谢]  ,");
            sql.Append("[骨矿含量]  ,");
            sql.Append("[骨骼肌率]  ,");
            sql.Append("[综合评分]  ,");
            sql.Append("[卡路里]  ,");
            sql.Append("[上肢平衡]  ,");
            sql.Append("[下肢平衡]  ,");
            sql.Append("[全身平衡] ");
            sql.Append(") VALUES (");
            // 21 placeholders, one per column listed above.
            sql.Append("?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?");
            sql.Append(")");
            cmd = new OleDbCommand(sql.ToString(), conn_excel);
            // Bound by position in the same order as the column list, and each SourceColumn names
            // the dt_excel column whose value it carries.
            cmd.Parameters.Add("@Value01", OleDbType.Date, 0, "日期");
            cmd.Parameters.Add("@Value02", OleDbType.Char, 0, "时间");
            cmd.Parameters.Add("@Value07", OleDbType.Char, 0, "姓名");
            cmd.Parameters.Add("@Value08", OleDbType.Char, 0, "性别");
            cmd.Parameters.Add("@Value09", OleDbType.Date, 0, "出生日期");
            cmd.Parameters.Add("@Value10", OleDbType.Integer, 0, "年龄");
            cmd.Parameters.Add("@Value12", OleDbType.Double, 0, "体重");
            cmd.Parameters.Add("@Value14", OleDbType.Double, 0, "身高");
            cmd.Parameters.Add("@Value18", OleDbType.Integer, 0, "身体年龄");
            cmd.Parameters.Add("@Value19", OleDbType.Double, 0, "体格指数");
            cmd.Parameters.Add("@Value20", OleDbType.Double, 0, "体脂率");
            cmd.Parameters.Add("@Value21", OleDbType.Double, 0, "体水份");
            cmd.Parameters.Add("@Value22", OleDbType.Double, 0, "内脏脂肪率");
            cmd.Parameters.Add("@Value22", OleDbType.Double, 0, "基础代谢");
            cmd.Parameters.Add("@Value24", OleDbType.Double, 0, "骨矿含量");
            cmd.Parameters.Add("@Value25", OleDbType.Double, 0, "骨骼肌率");
            cmd.Parameters.Add("@Value26", OleDbType.Double, 0, "综合评分");
            cmd.Parameters.Add("@Value27", OleDbType.Double, 0, "卡路里");
            cmd.Parameters.Add("@Value28", OleDbType.Double, 0, "上肢平衡");
            cmd.Parameters.Add("@Value29", OleDbType.Double, 0, "下肢平衡");
            cmd.Parameters.Add("@Value30", OleDbType.Double, 0, "全身平衡");
            return cmd;
        }
    }
}
