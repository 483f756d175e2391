/*
 * Wraps one shared SQL Server connection and command in static members, so every caller uses the
 * same session. DoConnect or SetServer must run first, because every query and execute method uses
 * SQLConn or FSqlCommand. Most query helpers run on FSqlCommand and return a DataTable, DataView,
 * DataSet or scalar string. The parameterized execute and reader helpers build their own command,
 * but they still pick up FSqlTransaction. BeginTrans, CommitTrans and RollBackTrans manage that
 * shared transaction, while ExecMultiSQL opens and ends its own. The lookup methods near the top
 * are built on the generic helpers and work on family, customer and city tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Configuration;

namespace BaseComm
{
    /// <summary>
    /// Holds only static state, so every caller in the process shares one connection, one command
    /// and one transaction field.
    /// </summary>
    public class clsSQLDBObject
    {
        public static string FServerIP = "203.0.113.10";
        //服务器账号的密码取自程序的配置文件（appSettings：ServerPassword 为 dbuser 的，SaPassword 为 sa 的）
        private static string FPassword = ConfigurationManager.AppSettings["ServerPassword"];
        private static string FSaPassword = ConfigurationManager.AppSettings["SaPassword"];
        /// <summary>
        /// Persist Security Info=True keeps the password readable in
        /// SqlConnection.ConnectionString, which lets DoConnect compare the open connection's
        /// string with the requested one.
        /// </summary>
        private static string ConnStr = @"Password=" + FPassword + ";Persist Security Info=True;User ID=dbuser;Initial Catalog=ACE;Data Source=" + FServerIP;
        /// <summary>
        /// Set by BeginTrans and cleared by CommitTrans or RollBackTrans; GetSQLDataReader and the
        /// parameterized ExecSQL copy it onto the commands they create.
        /// </summary>
        public static SqlTransaction FSqlTransaction;
        public static SqlConnection SQLConn;
        public static SqlCommand FSqlCommand;

        //常用地区的datatable
        public static DataTable FdtRegion_Globe;


        /// <summary>
        /// Builds the same dbuser login string as the default, with only the data source replaced
        /// by IPAdress, then reconnects through DoConnect(string).
        /// </summary>
        public static void DoConnect(string IPAdress, bool OnlyIPAdress)
        {
            string strConn = string.Format(@"Password={1};Persist Security Info=True;User ID=dbuser;Initial Catalog=ACE;Data Source={0}", IPAdress, FPassword);
            DoConnect(strConn);
        }
        /// <summary>
        /// 连接SQL数据库
        /// </summary>
        /// <param name="ConnectionStr">可以为空。为空则连到默认地址</param>
        public static void DoConnect(string ConnectionStr)
        {
            string connStr = "";
            // An empty argument selects the built-in default string.
            if (ConnectionStr != "")
            {
                connStr = ConnectionStr;
            }
            else
            {
                connStr = ConnStr;
            }
            // Reconnects only when there is no connection, it is not open, or it points somewhere
            // else, so repeated calls with the same string reuse the open session.
            if (SQLConn == null || SQLConn.State != ConnectionState.Open || SQLConn.ConnectionString != connStr)
            {
                if (SQLConn == null) SQLConn = new SqlConnection();
                if (FSqlCommand == null) FSqlCommand = new SqlCommand();
                // Close on a connection that is already closed has no effect, so this is safe on a
                // freshly created one and it lets ConnectionString be changed.
                SQLConn.Close();
                SQLConn.ConnectionString = connStr;
                SQLConn.Open();
                FSqlCommand.Connection = SQLConn;
            }
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public static void CloseConnect()
        {
            // Needs a prior DoConnect or SetServer, because SQLConn is only created there.
            if (SQLConn.State != ConnectionState.Closed) SQLConn.Close();
        }

        /// <summary>
        /// /开始一个事务
        /// </summary>
        /// <returns></returns>
        public static bool BeginTrans()
        {
            // Only one transaction can be open on a SqlConnection, so calling this again before
            // commit or rollback throws, and so does ExecMultiSQL while this one is open.
            FSqlTransaction = SQLConn.BeginTransaction();
            FSqlCommand.Transaction = FSqlTransaction;
            return true;
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        /// <returns>成功则返回true，失败则抛出异常</returns>
        public static bool CommitTrans()
        {
            if (FSqlTransaction != null)
            {
                FSqlTransaction.Commit();
                // Clearing the field lets the next BeginTrans start fresh and makes a second
                // commit throw the exception below.
                FSqlTransaction = null;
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
        /// <returns>成功返回True,失败则抛出异常</returns>
        public static bool RollBackTrans()
        {
            if (FSqlTransaction != null)
            {
                FSqlTransaction.Rollback();
                FSqlTransaction = null;
                return true;
            }
            else
            {
                throw new System.Exception("不能回滚！原因：未建立事务，请先执行 BeginTransaction");
            }
        }


        #region 生僻深僻常用函数
        public static DataTable GetRegionsInParentCity(string FullCityCode_Parent)
        {
            // The LIKE pattern is the parent code followed by '_%', so it needs at least one more
            // character. For example, parent 3202 matches 320201 but not 3202 itself. Rows come
            // back sorted by full code, so parents come before their children.
            string strSql = @"select  FCITYCODE,FFULLCODE, FCITYNAME, FLEVEL,FDETAIL  from t_city where FFullCode like @FullCityCode_Parent + '_%' order by FFullCode asc ";
            List<SqlParameter> aryParam = new List<SqlParameter>();
            // A null code becomes an empty string, so the pattern is just '_%' and matches every
            // city with a non-empty full code.
            aryParam.Add(new SqlParameter("@FullCityCode_Parent", FullCityCode_Parent ?? ""));
            FdtRegion_Globe = GetSQLDataTable(strSql, aryParam);
            return FdtRegion_Globe;
        }

        /// <summary>
        /// 用户或此前的家庭，用以查找的公共方法1家庭名称2成员姓名3身份证4电话5设备
        /// </summary>
        /// <param name="KeyVal"></param>
        /// <param name="KeyType"></param>
        /// <returns></returns>
        public static DataView GroupFound(string KeyVal, int KeyType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select distinct u.FFamilyCode,u.FCityCode,u.FInstitutionCode,u.FMachineIMEI,u.FName,u.FAddress from t_family u ");
            strSql.Append("inner join t_customer v on u.FFamilyCode=v.FFamilyCode ");

            List<SqlParameter> aryParam = new List<SqlParameter>();
            aryParam.Add(new SqlParameter("@KeyVal", KeyVal ?? ""));

            //先看选中，再根据输入框搜索
            string strFound = "";
            // KeyType picks the column: 1 family name, 2 member name, 3 ID card, 4 phone, 5 device
            // IMEI. Every branch also requires FCustomerType=1 and that both the family and the
            // customer rows are in use. Any other KeyType leaves strFound empty, so no query is
            // built.
            switch (KeyType)
            {
                case 1:
                    strFound = strSql.ToString() + "where u.FName=@KeyVal and v.FCustomerType=1 and v.FUSE=1 and u.FUSE=1";
                    break;
                case 2:
                    strFound = strSql.ToString() + "where v.FName=@KeyVal and v.FCustomerType=1 and v.FUSE=1 and u.FUSE=1";
                    break;
                case 3:
                    strFound = strSql.ToString() + " where v.FIDCARD=@KeyVal and v.FCustomerType=1 and v.FUSE=1 and u.FUSE=1";
                    break;
                case 4:
                    strFound = strSql.ToString() + " where v.FPHONE=@KeyVal and v.FCustomerType=1 and v.FUSE=1 and u.FUSE=1";
                    break;
                case 5:
                    strFound = strSql.ToString() + " where v.FMACHINEIMEI=@KeyVal and v.FCustomerType=1 and v.FUSE=1 and u.FUSE=1";
                    break;
            }
            return GetSQLDataView(strFound, aryParam);
        }

        /// <summary>
        /// 机器号是否已被使用（机器号新增时用）
        /// </summary>
        /// <param name="MachineIMEI"></param>
        /// <returns></returns>
        public static bool MachineIMEIIsUsed(string MachineIMEI)
        {
            // Checks every t_family row regardless of FUSE, so an IMEI on a family that is no
            // longer in use still counts as taken.
            string strSql = "select 1 from t_family where  FMachineIMEI=@MachineIMEI ";
            List<SqlParameter> aryParam = new List<SqlParameter>();
            aryParam.Add(new SqlParameter("@MachineIMEI", MachineIMEI ?? ""));
            DataView dv = GetSQLDataView(strSql, aryParam);
            return dv.Count > 0;
        }

        public static DataSet GetOneGroupDataset(string FGroupCode)
        {
            // First of two statements sent in one batch. It becomes Tables[0], the family row with
            // its institution name looked up from t_city by full code.
            string strSql = @"select u.*,v.FCityName as FInstitutionName from t_family u inner join t_city v on u.FInstitutionCode=v.FFullcode where FFamilyCode=@FGroupCode and FUSE=1 ";
            // Becomes Tables[1], the active members ordered by FUserID. FSEXNAME maps 0 to 男 and 1
            // to 女, and any other value yields NULL. FMachineUser prefixes the user id, so id 3
            // gives 用户3. FAGE is DATEDIFF in years, which counts calendar-year boundaries rather
            // than whole years lived. FIDCardChanged starts at 0 for every row.
            string strSql2 = @"select *,case Fsex when 0 then '男' when 1 then '女' end as 'FSEXNAME','用户'+cast(FUserID as varchar(10)) as FMachineUser ,Datediff(year,FBirthday,getdate()) as FAGE,0 as FIDCardChanged  from t_customer where FFamilyCode=@FGroupCode and FUse=1 and FCustomerType=1 order by FUserID  asc ";
            // The parameter goes straight onto the shared command because GetSQLDataSet does not
            // touch Parameters. This only works if nothing else changes FSqlCommand between here
            // and the fill.
            FSqlCommand.Parameters.Clear();
            FSqlCommand.Parameters.Add(new SqlParameter("@FGroupCode", FGroupCode ?? ""));
            // The two statements are joined with a semicolon so a single Fill returns both result
            // sets into one DataSet.
            return GetSQLDataSet(strSql + ";" + strSql2);
        }

        /// <summary>
        /// 取某个区域下的所有子区域的值
        /// </summary>
        /// <param name="CityCode">3202</param>
        /// <param name="dtAllRegions">所在地的datatable</param>
        public static void GetRegionsInThisCity(string CityCode, DataTable dtAllRegions)
        {

        }

        /// <summary>
        /// 获取一个区域的名称
        /// </summary>
        /// <param name="CityCode"></param>
        /// <returns></returns>
        public static string GetRegionName(string CityCode)
        {
            // The 0=1 condition returns no rows, only the column schema, including FCITYCODE
            // copied under the alias FCITYCODEREAL that the filter below uses.
            string strSql = "select FCITYCODE,FCITYCODE  FCITYCODEREAL,FFULLCODE, FCITYNAME, FLEVEL,FDETAIL from t_city where 0=1";
            DataTable dt = GetSQLDataTable(strSql);
            dt.TableName = "City";
            // Names come only from the City.abc XML file in the startup folder. Without that file
            // the table stays empty and the method returns an empty string.
            if (File.Exists(Path.Combine(Application.StartupPath, "City.abc")))
            {
                dt.Rows.Clear();
                dt.ReadXml(Path.Combine(Application.StartupPath, "City.abc"));
            }
            DataView dv = dt.DefaultView;
            // CityCode is inserted into the filter text between single quotes.
            dv.RowFilter = string.Format("FCityCodeReal='{0}'", CityCode);
            // Exactly one match is required. Zero matches or duplicate codes both give an empty
            // string.
            if (dv.Count == 1) return dv[0]["FCityName"].ToString().Trim();
            else return "";
        }
        #endregion
        #region 连接服务器
        /// <summary>
        /// 设服务器。
        /// </summary>
        /// <param name="Server">服务器地址，为空则连到默认地址</param>
        public static void SetServer(string Server)
        {
            string connStr = "";
            // Only an exact empty string selects the default dbuser login. Any other value, null
            // included, takes the sa branch.
            if (Server == "")
            {
                connStr = ConnStr;
            }
            else
            {
                // A named server is reached with the sa account, using the password read from
                // SaPassword.
                connStr = "Password=" + FSaPassword + ";Persist Security Info=True;User ID=sa;Initial Catalog=ace;Data Source=" + Server;
            }
            if (SQLConn == null) SQLConn = new SqlConnection();
            if (FSqlCommand == null) FSqlCommand = new SqlCommand();
            SQLConn.Close();
            SQLConn.ConnectionString = connStr;
            SQLConn.Open();
            FSqlCommand.Connection = SQLConn;
        }
        public static bool IsConnection(string Server)
        {
            bool Flag = true;
            string connStr = "";
            if (Server == "")
            {
                connStr = ConnStr;
            }
            else
            {
                // Uses the same choice of login as SetServer but with a three-second connect
                // timeout on the named-server branch, so a probe fails fast. The default string
                // keeps the driver's own timeout.
                connStr = @"Password=" + FSaPassword + ";Persist Security Info=True;User ID=sa;Initial Catalog=ace;Connection Timeout=3;Data Source=" + Server;
            }
            SqlConnection sqlConn = new SqlConnection();
            try
            {
                sqlConn.ConnectionString = connStr;
                sqlConn.Open();
            }
            catch (System.Exception)
            {
                // Any failure to open, whether a bad address, timeout or login, is reported only
                // as false.
                Flag = false;
            }
            finally
            {
                sqlConn.Close();
            }
            return Flag;
        }
        #endregion
        #region SQLDataSet
        public static SqlDataReader GetSQLDataReader(string SqlStr)
        {
            SqlDataReader Reader;
            // A fresh command is used so an open reader does not tie up FSqlCommand. It still runs
            // inside any open FSqlTransaction.
            SqlCommand command = SQLConn.CreateCommand();
            command.Transaction = FSqlTransaction;
            command.CommandText = SqlStr;
            Reader = command.ExecuteReader();
            // Only the command is disposed. The returned reader keeps the shared connection busy
            // until the caller closes it.
            command.Dispose();
            return Reader;
        }
        public static SqlDataReader GetSQLDataReader(string SqlStr, List<SqlParameter> aryParam)
        {
            SqlDataReader Reader;
            SqlCommand command = SQLConn.CreateCommand();
            command.Transaction = FSqlTransaction;
            command.CommandText = SqlStr;
            // Parameters are attached to this throwaway command only, so FSqlCommand's parameters
            // are left as they were.
            command.Parameters.Clear();
            foreach (SqlParameter prm in aryParam)
            {
                command.Parameters.Add(prm);
            }
            Reader = command.ExecuteReader();
            command.Dispose();
            return Reader;
        }
        /// <summary>
        /// 获取SQL语句结果第一行第一列的值
        /// </summary>
        /// <param name="SqlStr">SQL语句（注意转义）</param>
        /// <returns>第一行第一列的值，无结果则为空字符串</returns>
        public static string GetSQLScalar(string SqlStr)
        {
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            FSqlCommand.CommandText = SqlStr;
            object retVal = FSqlCommand.ExecuteScalar();
            // Returns an empty string when there are no rows. A database NULL also prints as
            // empty, because DBNull's ToString is empty.
            if (retVal == null) return "";
            else return retVal.ToString();
        }
        public static string GetSQLScalar(string SqlStr, List<SqlParameter> aryParam)
        {
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            FSqlCommand.CommandText = SqlStr;
            // Clears whatever a previous call left on the shared command before adding this call's
            // parameters.
            FSqlCommand.Parameters.Clear();
            foreach (SqlParameter prm in aryParam)
            {
                FSqlCommand.Parameters.Add(prm);
            }
            object retVal = FSqlCommand.ExecuteScalar();
            if (retVal == null) return "";
            else return retVal.ToString();
        }
        /// <summary>
        /// 获取SQL字符串
        /// </summary>
        /// <param name="SqlStr">SQL语句（注意转义）</param>
        /// <returns>Table，采用if(iDataTable.Row.count>0)来判断</returns>
        public static DataTable GetSQLDataTable(string SqlStr)
        {
            DataTable retDataTable = new System.Data.DataTable();
            SqlDataAdapter iDataAdaptor = new SqlDataAdapter();
            // Only the text changes here. Any parameters left on FSqlCommand by an earlier call
            // are still sent with this query.
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            FSqlCommand.CommandText = SqlStr;
            iDataAdaptor.SelectCommand = FSqlCommand;
            retDataTable.TableName = "DataTable";
            iDataAdaptor.AcceptChangesDuringFill = true;
            //将自动在数据集创建的表添加到数据集中
            iDataAdaptor.Fill(retDataTable);
            return retDataTable;
        }
        /// <summary>
        /// 获取SQLSet
        /// </summary>
        /// <param name="SqlStrList">包括多个SQLStr</param>
        /// <returns></returns>
        public static DataSet GetSQLDataSet(string SqlStrList)
        {
            DataSet retval = new DataSet();
            SqlDataAdapter iDataAdaptor = new SqlDataAdapter();
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            // Several statements separated by semicolons give one table each, named Table, Table1
            // and so on, in statement order.
            FSqlCommand.CommandText = SqlStrList;
            iDataAdaptor.SelectCommand = FSqlCommand;
            //将自动在数据集创建的表添加到数据集中
            iDataAdaptor.AcceptChangesDuringFill = true;
            iDataAdaptor.Fill(retval);
            return retval;
        }

        /// <summary>
        /// 使用sqlparameter查询
        /// </summary>
        /// <param name="SqlStr">带@parametername的Sql语句</param>
        /// <param name="aryParam">SqlParameter类型的集合</param>
        public static DataTable GetSQLDataTable(string SqlStr, List<SqlParameter> aryParam)
        {
            DataTable retval = new System.Data.DataTable();
            SqlDataAdapter iDataAdaptor = new SqlDataAdapter();
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            FSqlCommand.CommandText = SqlStr;
            // Clearing first means that only aryParam is bound, whatever earlier calls left on the
            // shared command.
            FSqlCommand.Parameters.Clear();
            foreach (SqlParameter prm in aryParam)
            {
                FSqlCommand.Parameters.Add(prm);
            }
            iDataAdaptor.SelectCommand = FSqlCommand;
            retval.TableName = "DataTable";
            iDataAdaptor.AcceptChangesDuringFill = true;
            //将自动在数据集创建的表添加到数据集中
            iDataAdaptor.Fill(retval);
            return retval;
        }

        /// <summary>
        /// 获取SQL字符串的DefaultView
        /// </summary>
        /// <param name="SqlStr"></param>
        /// <returns>View，采用if(iDataView.Row.count>0)来判断</returns>
        public static DataView GetSQLDataView(string SqlStr)
        {
            // A new DataView over the filled table, so callers can filter or sort without another
            // round trip.
            DataView retDataView = new System.Data.DataView(GetSQLDataTable(SqlStr));
            return retDataView;
        }
        /// <summary>
        /// 获取带参数SQL字符串的DefaultView
        /// </summary>
        /// <param name="SqlStr"></param>
        /// <returns></returns>
        public static DataView GetSQLDataView(string SqlStr, List<SqlParameter> aryParam)
        {
            DataView retDataView = new System.Data.DataView(GetSQLDataTable(SqlStr, aryParam));
            return retDataView;
        }

        /// <summary>
        /// 执行SQL语句（注意：update等对数据有改变的情况）
        /// </summary>
        /// <param name="SqlStr"></param>
        /// <returns></returns>
        public static void ExecSQL(string SqlStr)
        {
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            FSqlCommand.CommandText = SqlStr;
            // CommandTimeout is in seconds, and this value stays on the shared command for every
            // later query that uses it.
            FSqlCommand.CommandTimeout = 30000;
            FSqlCommand.ExecuteNonQuery();
        }
        public static void ExecSQL(string SqlStr, List<SqlParameter> aryParam)
        {
            SqlCommand command = new System.Data.SqlClient.SqlCommand();
            command.Connection = SQLConn;
            command.Transaction = FSqlTransaction;
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = SqlStr;
            // Runs on its own command with a 1000-second timeout, bound to the current
            // FSqlTransaction if there is one.
            command.CommandTimeout = 1000;
            command.Parameters.Clear();
            foreach (SqlParameter prm in aryParam)
            {
                command.Parameters.Add(prm);
            }
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Only the message is passed on, so callers see a plain Exception without the
                // original type or stack trace.
                throw new System.Exception(e.Message);
            }
        }
        public static void ExecMultiSQL(List<string> SqlList)
        {
            //建立Sql执行事务，保证批量更新数据的原子性
            SqlTransaction Tx = SQLConn.BeginTransaction();
            FSqlCommand.Connection = SQLConn;
            FSqlCommand.Transaction = Tx;
            FSqlCommand.CommandType = System.Data.CommandType.Text;
            FSqlCommand.CommandTimeout = 1000;
            try
            {
                for (int n = 0; n < SqlList.Count; n++)
                {
                    // Blank entries are skipped, and each statement is trimmed before it runs.
                    if (SqlList[n].Trim() != "")
                    {
                        FSqlCommand.CommandText = SqlList[n].Trim();
                        FSqlCommand.ExecuteNonQuery();
                    }
                }
                //事务提交
                Tx.Commit();
            }
            catch (System.Exception e)
            {
                //事务回滚
                Tx.Rollback();
                // Every statement in the list is rolled back together before the error is rethrown
                // with its message only.
                throw new System.Exception(e.Message);
            }
        }
        #endregion
    }
}
