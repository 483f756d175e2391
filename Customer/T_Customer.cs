/*
 * Loads, creates and edits one customer in a Firebird database, where each T_Customer row is
 * paired with a t_User login row through the upper-cased FLogAccount. Constructing with a login
 * account runs a joined query and copies the single matching row into the private fields behind
 * the public properties, while the parameterless constructor leaves every field at its default.
 * Separate helpers return raw DataTables: empty schemas, lookups by account, a duplicate-account
 * check and the next t_User id. InsertCustomer and UpdateCustomer write both tables inside one
 * transaction on the shared connection of BaseComm.clsDBObject and roll back on any error. Image
 * shrinking and whole-year age calculation are standalone utilities, and the loader uses the age
 * calculation.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Drawing;

namespace Customer
{
    /// <summary>
    /// 类名：T_Customer
    /// </summary>
    public class T_Customer
    {
        #region 字段
        /// <summary>
        /// FSys, FISUser, FMachine and FDisable are filled from the joined t_User row, not from
        /// T_Customer.
        /// </summary>
        private int fSys;
        private int fISUser;
        private string fMachine = string.Empty;
        private bool fDisable;
        private int fInterID;
        private string fLogAccount = string.Empty;
        private int fCustomerType;
        private string fName = string.Empty;
        /// <summary>
        /// Holds true when the stored FSex text is "0"; fSexType below holds the same fact as 0 or
        /// 1.
        /// </summary>
        private bool fSex;
        private int fSexType;
        private int fManType;
        /// <summary>
        /// Comes from T_BasicInfo.FName through a left join, so it is loaded as an empty string
        /// when FManType has no matching row; it has no initializer and stays null if nothing is
        /// loaded.
        /// </summary>
        private string fManTypeName;
        private decimal fWeight;
        private decimal engWeight;
        private decimal fHeight;
        private decimal engHeight;
        private DateTime fBirthday;
        /// <summary>
        /// Not read from the database; setCustomer derives it from the birthday and today's date.
        /// </summary>
        private int fAge;
        private string fKeepFitTargetID = string.Empty;
        private string fContactMth = string.Empty;
        private string fMobilePhone = string.Empty;
        private string fPhone = string.Empty;
        private string fFax = string.Empty;
        private string fEmail = string.Empty;
        private string fQQ = string.Empty;
        private string fMSN = string.Empty;
        private string fPostcode = string.Empty;
        private string fAddress = string.Empty;
        private string fCompany = string.Empty;
        private string fJobPosition = string.Empty;
        private string fMemo = string.Empty;
        private int fUse;
        /// <summary>
        /// Both photo arrays are set only by setCustomer and stay null when the column is null or
        /// no row was loaded.
        /// </summary>
        private byte[] fPhoto;
        private byte[] fPhoto_Gray;
        private DateTime fJoinDate;
        private string fCardID = string.Empty;
        private int fCardType;
        private DateTime fCardDate;
        private DateTime fExpireDate;
        private int fActivityLevel;
        private decimal fKFactor;
        /// <summary>
        /// Has no initializer, so it stays null unless a non-null FACTIVITYNAME is loaded.
        /// </summary>
        private string fActivityName;
        #endregion

        #region 属性
        public int FSys
        {
            get { return fSys; }
            set { fSys = value; }
        }

        public int FISUser
        {
            get { return fISUser; }
            set { fISUser = value; }
        }

        public string FMachine
        {
            get { return fMachine; }
            set { fMachine = value; }
        }

        public bool FDisable
        {
            get { return fDisable; }
            set { fDisable = value; }
        }

        public int FInterID
        {
            get { return fInterID; }
            set { fInterID = value; }
        }

        public string FLogAccount
        {
            get { return fLogAccount; }
            set { fLogAccount = value.ToUpper(); }
        }

        public int FCustomerType
        {
            get { return fCustomerType; }
            set { fCustomerType = value; }
        }

        public string FName
        {
            get { return fName; }
            set { fName = value; }
        }

        public bool FSex
        {
            get { return fSex; }
            set { fSex = value; }
        }

        /// <summary>
        /// Independent of FSex: setting one does not update the other, and only setCustomer assigns
        /// both from the same column.
        /// </summary>
        public int FSexType
        {
            get { return fSexType; }
            set { fSexType = value; }
        }

        public int FManType
        {
            get { return fManType; }
            set { fManType = value; }
        }

        public string FManTypeName
        {
            get { return fManTypeName; }
            set { fManTypeName = value; }
        }

        public decimal FWeight
        {
            get { return fWeight; }
            set { fWeight = value; }
        }

        public decimal ENGWeight
        {
            get { return engWeight; }
            set { engWeight = value; }
        }

        public decimal FHeight
        {
            get { return fHeight; }
            set { fHeight = value; }
        }

        public decimal ENGHeight
        {
            get { return engHeight; }
            set { engHeight = value; }
        }

        public DateTime FBirthday
        {
            get { return fBirthday; }
            set { fBirthday = value; }
        }

        /// <summary>
        /// Writable, but setCustomer overwrites it with the age computed from FBirthday whenever
        /// the birthday is not null.
        /// </summary>
        public int FAge
        {
            get { return fAge; }
            set { fAge = value; }
        }

        public string FKeepFitTargetID
        {
            get { return fKeepFitTargetID; }
            set { fKeepFitTargetID = value; }
        }

        public string FContactMth
        {
            get { return fContactMth; }
            set { fContactMth = value; }
        }

        public string FMobilePhone
        {
            get { return fMobilePhone; }
            set { fMobilePhone = value; }
        }

        public string FPhone
        {
            get { return fPhone; }
            set { fPhone = value; }
        }

        public string FFax
        {
            get { return fFax; }
            set { fFax = value; }
        }

        public string FEmail
        {
            get { return fEmail; }
            set { fEmail = value; }
        }

        public string FQQ
        {
            get { return fQQ; }
            set { fQQ = value; }
        }

        public string FMSN
        {
            get { return fMSN; }
            set { fMSN = value; }
        }

        public string FPostcode
        {
            get { return fPostcode; }
            set { fPostcode = value; }
        }

        public string FAddress
        {
            get { return fAddress; }
            set { fAddress = value; }
        }

        public string FCompany
        {
            get { return fCompany; }
            set { fCompany = value; }
        }

        public string FJobPosition
        {
            get { return fJobPosition; }
            set { fJobPosition = value; }
        }

        public string FMemo
        {
            get { return fMemo; }
            set { fMemo = value; }
        }

        public int FUse
        {
            get { return fUse; }
            set { fUse = value; }
        }

        /// <summary>
        /// Read-only. Saving a photo goes through the photo argument of InsertCustomer or
        /// UpdateCustomer, not through this property.
        /// </summary>
        public byte[] FPhoto
        {
            get { return fPhoto; }
        }

        public byte[] FPhoto_Gray
        {
            get { return fPhoto_Gray; }
        }

        public DateTime FJoinDate
        {
            get { return fJoinDate; }
            set { fJoinDate = value; }
        }

        public string FCardID
        {
            get { return fCardID; }
            set { fCardID = value; }
        }

        public int FCardType
        {
            get { return fCardType; }
            set { fCardType = value; }
        }

        public DateTime FCardDate
        {
            get { return fCardDate; }
            set { fCardDate = value; }
        }

        public DateTime FExpireDate
        {
            get { return fExpireDate; }
            set { fExpireDate = value; }
        }

        public int FActivityLevel
        {
            get { return fActivityLevel; }
            set { fActivityLevel = value; }
        }

        public decimal FKFactor
        {
            get { return fKFactor; }
            set { fKFactor = value; }
        }

        public string FActivityName
        {
            get { return fActivityName; }
            set { fActivityName = value; }
        }
        #endregion

        #region T_Customer的初始化和构造函数
        /// <summary>
        /// Leaves strings empty (or null where there is no initializer), numbers zero, dates at
        /// DateTime.MinValue and photos null.
        /// </summary>
        public T_Customer()
        {
        }

        /// <summary>
        /// Loads immediately. If zero or several rows match, no error is raised and the object
        /// keeps its defaults, so callers cannot tell "not found" from an empty record by this
        /// constructor alone.
        /// </summary>
        public T_Customer(string LogAccount)
        {
            //得到一个客户的资料
            GetCustomerByLogAccount(LogAccount);
        }

        /// <summary>
        /// 获得T_Customer的数据表
        /// </summary>
        public void GetCustomerByLogAccount(string LogAccount)
        {
            // The inner join drops customers with no t_User row, so such a customer is treated as
            // not found; the left join keeps customers whose FManType has no T_BasicInfo entry.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select a.*, ");
            strSql.Append("t1.FSys,t1.FISUser,t1.FMachine,t1.FDisable, ");
            strSql.Append("b.FName As FManTypeName ");
            strSql.Append("From T_Customer a ");
            strSql.Append("Inner Join t_User t1 on a.FLogAccount=t1.FLogAccount ");
            strSql.Append("Left Join T_BasicInfo b On a.FManType=b.FInterID ");
            strSql.Append("Where a.FLOGACCOUNT=@FLOGACCOUNT ");

            string strwhere = strSql.ToString();
            List<FbParameter> param = new List<FbParameter>();
            // The account is upper-cased to match the stored values, which are always written
            // upper-cased by the insert and update methods; a null LogAccount throws here.
            param.Add(new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50) { Value = LogAccount.ToUpper() });
            DataTable dt = BaseComm.clsDBObject.GetFBDataTable(strwhere, param);
            // setCustomer fills fields only when exactly one row came back.
            setCustomer(dt);
        }

        /// <summary>
        /// 填充T_Customer
        /// </summary>
        /// <param name="dt"></param>
        private void setCustomer(DataTable dt)
        {
            // The catch rethrows, so a failing cast or parse stops the copy midway; fields
            // assigned before the failing column keep their new values.
            try
            {
                // An empty result or duplicate accounts both skip the copy entirely.
                if (dt.Rows.Count == 1)
                {
                    if (!(dt.Rows[0]["FSys"] is DBNull))
                    {
                        // Converted through the value's text, so any numeric column type whose
                        // text is a whole number works here, unlike the direct casts used for
                        // FInterID and similar columns.
                        this.FSys = Convert.ToInt32(dt.Rows[0]["FSys"].ToString());
                    }

                    if (!(dt.Rows[0]["FISUser"] is DBNull))
                    {
                        this.FISUser = Convert.ToInt32(dt.Rows[0]["FISUser"].ToString());
                    }

                    // No null check is needed for strings: DBNull.ToString() returns an empty
                    // string.
                    this.FMachine = dt.Rows[0]["FMACHINE"].ToString();

                    if (!(dt.Rows[0]["FDISABLE"] is DBNull))
                    {
                        // Only the text "0" means enabled; any other non-null value, for example
                        // "1" or "2", sets FDisable to true.
                        this.FDisable = dt.Rows[0]["FDISABLE"].ToString() == "0" ? false : true;
                    }

                    if (!(dt.Rows[0]["FInterID"] is DBNull))
                    {
                        // A direct unboxing cast: the column value must be exactly an Int32,
                        // otherwise an InvalidCastException is thrown and rethrown by the catch.
                        this.FInterID = (int)dt.Rows[0]["FInterID"];
                    }

                    // Upper-cased here and again by the property setter.
                    this.FLogAccount = dt.Rows[0]["FLogAccount"].ToString().ToUpper();

                    if (!(dt.Rows[0]["FCustomerType"] is DBNull))
                    {
                        this.FCustomerType = (int)dt.Rows[0]["FCustomerType"];
                    }

                    this.FName = dt.Rows[0]["FName"].ToString();

                    if (!(dt.Rows[0]["FSex"] is DBNull))
                    {
                        // Stored "0" gives FSex true and FSexType 0; any other value, such as "1",
                        // gives false and 1. When the column is null, both keep their defaults,
                        // false and 0.
                        this.FSex = dt.Rows[0]["FSex"].ToString() == "0" ? true : false;
                        FSexType = FSex == true ? 0 : 1;
                    }

                    if (!(dt.Rows[0]["FManType"] is DBNull))
                    {
                        this.FManType = (int)dt.Rows[0]["FManType"];
                    }
                    // When the left join finds no T_BasicInfo row, the DBNull value becomes an
                    // empty string.
                    this.FManTypeName = dt.Rows[0]["FManTypeName"].ToString();

                    if (!(dt.Rows[0]["FWeight"] is DBNull))
                    {
                        // Weight and height values are read through their text form and
                        // decimal.Parse, which uses the current culture for both the ToString and
                        // the Parse.
                        this.FWeight = decimal.Parse(dt.Rows[0]["FWeight"].ToString());
                    }

                    if (!(dt.Rows[0]["ENGWeight"] is DBNull))
                    {
                        this.ENGWeight = decimal.Parse(dt.Rows[0]["ENGWeight"].ToString());
                    }

                    if (!(dt.Rows[0]["FHeight"] is DBNull))
                    {
                        this.FHeight = decimal.Parse(dt.Rows[0]["FHeight"].ToString());
                    }

                    if (!(dt.Rows[0]["ENGHeight"] is DBNull))
                    {
                        this.ENGHeight = decimal.Parse(dt.Rows[0]["ENGHeight"].ToString());
                    }

                    if (!(dt.Rows[0]["FBirthday"] is DBNull))
                    {
                        // The same birthday value feeds GetFullAge against today's date without a
                        // time part, so FAge is correct as of the moment of loading and is not
                        // refreshed afterwards.
                        this.FBirthday = (DateTime)dt.Rows[0]["FBirthday"];
                        FAge = GetFullAge(DateTime.Parse(dt.Rows[0]["FBirthday"].ToString()), DateTime.Now.Date);
                    }

                    // These text columns have no null checks; a null value in the database arrives
                    // as an empty string.
                    this.FKeepFitTargetID = dt.Rows[0]["FKeepFitTargetID"].ToString();
                    this.FContactMth = dt.Rows[0]["FContactMth"].ToString();
                    this.FPhone = dt.Rows[0]["FPhone"].ToString();
                    this.FMobilePhone = dt.Rows[0]["FMobilePhone"].ToString();
                    this.FFax = dt.Rows[0]["FFax"].ToString();
                    this.FEmail = dt.Rows[0]["FEmail"].ToString();
                    this.FQQ = dt.Rows[0]["FQQ"].ToString();
                    this.FMSN = dt.Rows[0]["FMSN"].ToString();
                    this.FPostcode = dt.Rows[0]["FPostcode"].ToString();
                    this.FAddress = dt.Rows[0]["FAddress"].ToString();
                    this.FCompany = dt.Rows[0]["FCompany"].ToString();
                    this.FJobPosition = dt.Rows[0]["FJobPosition"].ToString();
                    this.FMemo = dt.Rows[0]["FMEMO"].ToString();

                    if (!(dt.Rows[0]["FUse"] is DBNull))
                    {
                        this.FUse = (int)dt.Rows[0]["FUse"];
                    }

                    if (!(dt.Rows[0]["FPhoto"] is DBNull))
                    {
                        // Assigned to the fields because the photo properties have no setters; the
                        // array is the object held by the DataTable row.
                        this.fPhoto = (byte[])dt.Rows[0]["FPhoto"];
                    }

                    if (!(dt.Rows[0]["FPhoto_gray"] is DBNull))
                    {
                        this.fPhoto_Gray = (byte[])dt.Rows[0]["FPhoto_gray"];
                    }

                    if (!(dt.Rows[0]["FJoinDate"] is DBNull))
                    {
                        this.FJoinDate = (DateTime)dt.Rows[0]["FJoinDate"];
                    }

                    // Read as text here, even though the insert and update methods send FCardID as
                    // an integer parameter.
                    this.FCardID = dt.Rows[0]["FCardID"].ToString();

                    if (!(dt.Rows[0]["FCardType"] is DBNull))
                    {
                        this.FCardType = (int)dt.Rows[0]["FCardType"];
                    }

                    if (!(dt.Rows[0]["FCardDate"] is DBNull))
                    {
                        this.FCardDate = (DateTime)dt.Rows[0]["FCardDate"];
                    }

                    if (!(dt.Rows[0]["FExpireDate"] is DBNull))
                    {
                        this.FExpireDate = (DateTime)dt.Rows[0]["FExpireDate"];
                    }

                    if (!(dt.Rows[0]["FACTIVITYLEVEL"] is DBNull))
                    {
                        // These three assign the fields directly, with no setter logic involved,
                        // and are parsed through text like the weight columns.
                        this.fActivityLevel = int.Parse(dt.Rows[0]["FACTIVITYLEVEL"].ToString());
                    }

                    if (!(dt.Rows[0]["FKFACTOR"] is DBNull))
                    {
                        this.fKFactor = decimal.Parse(dt.Rows[0]["FKFACTOR"].ToString());
                    }

                    if (!(dt.Rows[0]["FACTIVITYNAME"] is DBNull))
                    {
                        this.fActivityName = dt.Rows[0]["FACTIVITYNAME"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller of the constructor or of
                // GetCustomerByLogAccount.
                throw ex;
            }
        }

        /// <summary>
        /// 得到新用户
        /// </summary>
        /// <returns></returns>
        public DataTable GetNewUser()
        {
            // The condition 1=2 is never true, so the result has t_User's full column schema and
            // zero rows, ready to hold a new row with the right columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select * ");
            strSql.Append("From t_User ");
            strSql.Append("Where 1=2 ");
            DataTable dt = BaseComm.clsDBObject.GetFBDataTable(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// 得到用户
        /// </summary>
        /// <returns></returns>
        public DataTable GetUser(string LogAccount)
        {
            // Returns every t_User row for the upper-cased account; the table is empty when the
            // account does not exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select * ");
            strSql.Append("From t_User ");
            strSql.Append("Where FLOGACCOUNT=@FLOGACCOUNT ");

            string strwhere = strSql.ToString();
            List<FbParameter> param = new List<FbParameter>();
            param.Add(new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50) { Value = LogAccount.ToUpper() });
            DataTable dt = BaseComm.clsDBObject.GetFBDataTable(strwhere, param);

            return dt;
        }

        /// <summary>
        /// 得到新客户
        /// </summary>
        /// <returns></returns>
        public DataTable GetNewCustomer()
        {
            // Same empty-schema query as GetNewUser, but for T_Customer's columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select * ");
            strSql.Append("From T_Customer ");
            strSql.Append("Where 1=2 ");

            DataTable dt = BaseComm.clsDBObject.GetFBDataTable(strSql.ToString());
            return dt;
        }

        /// <summary>
        /// 得到客户
        /// </summary>
        /// <returns></returns>
        public DataTable GetCustomer(string LogAccount)
        {
            // Plain T_Customer lookup without the joins used by GetCustomerByLogAccount, so a
            // customer with no t_User row is still returned here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select * ");
            strSql.Append("From T_Customer ");
            strSql.Append("Where FLOGACCOUNT=@FLOGACCOUNT ");

            string strwhere = strSql.ToString();
            List<FbParameter> param = new List<FbParameter>();
            param.Add(new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50) { Value = LogAccount.ToUpper() });
            DataTable dt = BaseComm.clsDBObject.GetFBDataTable(strwhere, param);

            return dt;
        }

        /// <summary>
        /// 检测客户登入名是否已经存在
        /// </summary>
        /// <returns></returns>
        public bool ExistsUser(string LogAccount, int InterID)
        {
            // Checks T_Customer only. It ignores the row whose FInterID equals InterID, so an
            // edited record does not clash with itself: with "ABC" stored under id 7,
            // ExistsUser("abc", 7) is false and ExistsUser("abc", 8) is true.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select FInterID ");
            strSql.Append("From T_Customer a ");
            strSql.Append("Where FLOGACCOUNT=@FLOGACCOUNT And FInterID<>@FINTERID ");
            string strwhere = strSql.ToString();
            List<FbParameter> param = new List<FbParameter>();
            param.Add(new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50) { Value = LogAccount.ToUpper() });
            param.Add(new FbParameter("@FINTERID", FbDbType.Integer) { Value = InterID });
            DataTable dt = BaseComm.clsDBObject.GetFBDataTable(strwhere, param);
            // Any matching row, one or several, counts as a duplicate.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到新客户的InterID
        /// </summary>
        public int GetNewUserInterID()
        {
            // Takes the largest t_User FInterID and adds one, for example a maximum of 41 gives
            // 42; the value is parsed from the scalar's text, so a result that is not an integer
            // string makes int.Parse throw.
            string strSql = "select max(FInterID) as MaxFInterID from t_User";
            int newID = int.Parse(BaseComm.clsDBObject.GetFBScalar(strSql)) + 1;
            return newID;
        }

        /// <summary>
        /// 插入客户
        /// </summary>
        public void InsertCustomer(DataRowView drUser, DataRowView drCustomer, byte[] photo)
        {
            StringBuilder strSql;
            int result = 0;
            #region 保存
            FbTransaction Transaction;
            // Starts a transaction on the shared connection, which must already be open. All three
            // statements below run on one command bound to it, so they commit or roll back
            // together.
            Transaction = BaseComm.clsDBObject.FFbConnection.BeginTransaction();
            FbCommand cmm = BaseComm.clsDBObject.FFbConnection.CreateCommand();
            cmm.Transaction = Transaction;
            cmm.Connection = BaseComm.clsDBObject.FFbConnection;
            cmm.CommandType = CommandType.Text;
            // The timeout is in seconds and applies to each statement run on this command.
            cmm.CommandTimeout = 1000;
            try
            {
                //增加新客户的用户资料
                strSql = new StringBuilder();
                strSql.Append("INSERT INTO T_User (FInterID, FLogAccount, FName, FPSW, FMachine, FSys, FISUser, FDisable) ");
                // FSys, FISUser and FDisable are fixed literals, so every login created here gets
                // 0, 1 and 0 regardless of drUser's values.
                strSql.Append("VALUES( @FInterID, @FLogAccount, @FName, @FPSW, @FMachine, 0, 1, 0 ) ");
                // The command object is reused for every statement, so its parameters are cleared
                // before each new statement.
                cmm.Parameters.Clear();
                cmm.CommandText = strSql.ToString();

                cmm.Parameters.Add("@FInterID", FbDbType.Integer).Value = drUser["FInterID"];
                // Upper-cased so later lookups, which also upper-case, find this login.
                cmm.Parameters.Add("@FLogAccount", FbDbType.VarChar, 50).Value = drUser["FLogAccount"].ToString().ToUpper();
                cmm.Parameters.Add("@FName", FbDbType.VarChar, 50).Value = drUser["FName"].ToString();
                cmm.Parameters.Add("@FPSW", FbDbType.VarChar, 50).Value = drUser["FPSW"].ToString();
                cmm.Parameters.Add("@FMachine", FbDbType.VarChar, 50).Value = drUser["FMachine"].ToString();
                result += cmm.ExecuteNonQuery();

                //修改登入号码流水号
                cmm.Parameters.Clear();
                // Sets FUse to 1 on one T_Customer row chosen by fixed literals; if no such row
                // exists it affects zero rows without error and the insert continues.
                cmm.CommandText = "Update T_Customer Set FUse=1 Where FLogAccount='MORE' And FInterID=9";
                result += cmm.ExecuteNonQuery();

                //增加新客户
                strSql = new StringBuilder();
                strSql.Append("INSERT INTO T_Customer ");
                strSql.Append("(FInterID, FLogAccount, FCustomerType, FName, FSex, FManType, ");
                strSql.Append("FWeight, ENGWeight, FHeight, ENGHeight, FBirthday, FKeepFitTargetID, ");
                strSql.Append("FContactMth, FMobilePhone, FPhone, FFax, FEmail, FQQ, FMSN, ");
                strSql.Append("FPostcode, FAddress, FCompany, FJobPosition, FMemo, FUSE, ");
                // The column list and the VALUES list must stay in the same order; FPhoto receives
                // @imgdata1 and FRegionCode is written even though this class has no property for
                // it.
                strSql.Append("FJoinDate, FCardID, FCardType, FCardDate, FExpireDate, FPhoto,FRegionCode ,FACTIVITYLEVEL,FKFACTOR,FACTIVITYNAME) ");
                strSql.Append("VALUES( @FInterID, @FLogAccount, @FCustomerType, @FName, @FSex, @FManType, ");
                strSql.Append("@FWeight, @ENGWeight, @FHeight, @ENGHeight, ");
                strSql.Append("@FBirthday, @FKeepFitTargetID, ");
                strSql.Append("@FContactMth, @FMobilePhone, @FPhone, @FFax, ");
                strSql.Append("@FEmail, @FQQ, @FMSN, @FPostcode, @FAddress, ");
                strSql.Append("@FCompany, @FJobPosition, @FMemo, @FUSE, ");
                strSql.Append("@FJoinDate, @FCardID, @FCardType, ");
                strSql.Append("@FCardDate, @FExpireDate, ");
                strSql.Append("@imgdata1,@FRegionCode,@FACTIVITYLEVEL,@FKFACTOR,@FACTIVITYNAME ) ");

                cmm.Parameters.Clear();
                cmm.CommandText = strSql.ToString();

                // Non-text values are passed from drCustomer as they are, without conversion, so
                // their runtime types must suit the declared parameter types.
                cmm.Parameters.Add("@FInterID", FbDbType.Integer).Value = drCustomer["FInterID"];
                cmm.Parameters.Add("@FLogAccount", FbDbType.VarChar, 50).Value = drCustomer["FLogAccount"].ToString().ToUpper();
                cmm.Parameters.Add("@FCustomerType", FbDbType.Integer).Value = drCustomer["FCustomerType"];
                cmm.Parameters.Add("@FName", FbDbType.VarChar, 50).Value = drCustomer["FName"].ToString();
                cmm.Parameters.Add("@FSex", FbDbType.Integer).Value = drCustomer["FSex"];
                cmm.Parameters.Add("@FManType", FbDbType.Integer).Value = drCustomer["FManType"];
                cmm.Parameters.Add("@FWeight", FbDbType.Decimal).Value = drCustomer["FWeight"];
                cmm.Parameters.Add("@ENGWeight", FbDbType.Decimal).Value = drCustomer["ENGWeight"];
                cmm.Parameters.Add("@FHeight", FbDbType.Decimal).Value = drCustomer["FHeight"];
                cmm.Parameters.Add("@ENGHeight", FbDbType.Decimal).Value = drCustomer["ENGHeight"];
                // Dates go through their text form and DateTime.Parse and keep only the date part;
                // an empty or DBNull cell becomes "" and makes Parse throw, which rolls back the
                // login insert as well.
                cmm.Parameters.Add("@FBirthday", FbDbType.Date).Value = DateTime.Parse(drCustomer["FBirthday"].ToString()).Date;
                cmm.Parameters.Add("@FKeepFitTargetID", FbDbType.VarChar, 50).Value = drCustomer["FKeepFitTargetID"].ToString();
                cmm.Parameters.Add("@FContactMth", FbDbType.VarChar, 50).Value = drCustomer["FContactMth"].ToString();
                cmm.Parameters.Add("@FMobilePhone", FbDbType.VarChar, 50).Value = drCustomer["FMobilePhone"].ToString();
                cmm.Parameters.Add("@FPhone", FbDbType.VarChar, 50).Value = drCustomer["FPhone"].ToString();
                cmm.Parameters.Add("@FFax", FbDbType.VarChar, 50).Value = drCustomer["FFax"].ToString();
                cmm.Parameters.Add("@FEmail", FbDbType.VarChar, 50).Value = drCustomer["FEmail"].ToString();
                cmm.Parameters.Add("@FQQ", FbDbType.VarChar, 50).Value = drCustomer["FQQ"].ToString();
                cmm.Parameters.Add("@FMSN", FbDbType.VarChar, 50).Value = drCustomer["FMSN"].ToString();
                cmm.Parameters.Add("@FPostcode", FbDbType.VarChar, 50).Value = drCustomer["FPostcode"].ToString();
                cmm.Parameters.Add("@FAddress", FbDbType.VarChar, 50).Value = drCustomer["FAddress"].ToString();
                cmm.Parameters.Add("@FCompany", FbDbType.VarChar, 50).Value = drCustomer["FCompany"].ToString();
                cmm.Parameters.Add("@FJobPosition", FbDbType.VarChar, 50).Value = drCustomer["FJobPosition"].ToString();
                cmm.Parameters.Add("@FMemo", FbDbType.VarChar, 50).Value = drCustomer["FMemo"].ToString();
                cmm.Parameters.Add("@FUSE", FbDbType.Integer).Value = drCustomer["FUSE"];
                cmm.Parameters.Add("@FJoinDate", FbDbType.Date).Value = DateTime.Parse(drCustomer["FJoinDate"].ToString()).Date;
                cmm.Parameters.Add("@FCardID", FbDbType.Integer).Value = drCustomer["FCardID"];
                cmm.Parameters.Add("@FCardType", FbDbType.Integer).Value = drCustomer["FCardType"];
                cmm.Parameters.Add("@FCardDate", FbDbType.Date).Value = DateTime.Parse(drCustomer["FCardDate"].ToString()).Date;
                cmm.Parameters.Add("@FExpireDate", FbDbType.Date).Value = DateTime.Parse(drCustomer["FExpireDate"].ToString()).Date;
                // The image bytes come from the photo argument, not from drCustomer.
                cmm.Parameters.Add("@imgdata1", FbDbType.Binary).Value = photo;
                cmm.Parameters.Add("@FRegionCode", FbDbType.VarChar, 50).Value = drCustomer["FRegionCode"].ToString();

                cmm.Parameters.Add("@FACTIVITYLEVEL", FbDbType.Integer).Value = drCustomer["FACTIVITYLEVEL"];
                cmm.Parameters.Add("@FKFACTOR", FbDbType.Decimal).Value = drCustomer["FKFACTOR"];
                cmm.Parameters.Add("@FACTIVITYNAME", FbDbType.VarChar, 50).Value = drCustomer["FACTIVITYNAME"].ToString();

                result += cmm.ExecuteNonQuery();

                //提交事务
                Transaction.Commit();

            }
            catch (Exception)
            {
                // A failure in any of the three statements undoes all of them, so no login is left
                // without its customer; throw without an operand keeps the original stack trace.
                Transaction.Rollback();
                throw;
            }
            finally
            {
                // Runs after commit or rollback; the connection itself stays open because it
                // belongs to BaseComm.clsDBObject.
                cmm.Dispose();
                Transaction.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// 修改客户
        /// </summary>
        public void UpdateCustomer(DataRowView drUser, DataRowView drCustomer, byte[] photo)
        {
            StringBuilder strSql;
            int result = 0;
            #region 保存
            FbTransaction Transaction;
            // Same pattern as InsertCustomer: both updates share one transaction and one command
            // on the shared connection.
            Transaction = BaseComm.clsDBObject.FFbConnection.BeginTransaction();
            FbCommand cmm = BaseComm.clsDBObject.FFbConnection.CreateCommand();
            cmm.Transaction = Transaction;
            cmm.Connection = BaseComm.clsDBObject.FFbConnection;
            cmm.CommandType = CommandType.Text;
            cmm.CommandTimeout = 1000;
            try
            {
                //修改客户的用户资料
                strSql = new StringBuilder();
                strSql.Append("UPDATE T_User SET ");
                // FDISABLE is always reset to 0, so saving a customer through this method
                // re-enables its login. FInterID is not changed.
                strSql.Append("FName=@FName, FPSW=@FPSW, FMachine=@FMachine, FDISABLE=0 ");
                strSql.Append("WHERE FLogAccount=@FLogAccount ");
                cmm.Parameters.Clear();
                cmm.CommandText = strSql.ToString();

                // The t_User row is keyed by drUser's account and the T_Customer row by
                // drCustomer's account; if the two differ, the statements update different
                // accounts.
                cmm.Parameters.Add("@FLogAccount", FbDbType.VarChar, 50).Value = drUser["FLogAccount"].ToString().ToUpper();
                cmm.Parameters.Add("@FName", FbDbType.VarChar, 50).Value = drUser["FName"].ToString();
                cmm.Parameters.Add("@FPSW", FbDbType.VarChar, 50).Value = drUser["FPSW"].ToString();
                cmm.Parameters.Add("@FMachine", FbDbType.VarChar, 50).Value = drUser["FMachine"].ToString();
                result += cmm.ExecuteNonQuery();

                //修改客户
                strSql = new StringBuilder();
                strSql.Append("UPDATE T_Customer SET ");
                strSql.Append("FCustomerType=@FCustomerType, FName=@FName, FSex=@FSex, FManType=@FManType, ");
                strSql.Append("FWeight=@FWeight, ENGWeight=@ENGWeight, FHeight=@FHeight, ENGHeight=@ENGHeight, ");
                strSql.Append("FBirthday=@FBirthday, FKeepFitTargetID=@FKeepFitTargetID, ");
                strSql.Append("FContactMth=@FContactMth, FMobilePhone=@FMobilePhone, FPhone=@FPhone, FFax=@FFax, ");
                strSql.Append("FEmail=@FEmail, FQQ=@FQQ, FMSN=@FMSN, FPostcode=@FPostcode, FAddress=@FAddress, ");
                strSql.Append("FCompany=@FCompany, FJobPosition=@FJobPosition, FMemo=@FMemo, FUSE=@FUSE, ");
                strSql.Append("FJoinDate=@FJoinDate, FCardID=@FCardID, FCardType=@FCardType, ");
                strSql.Append("FCardDate=@FCardDate, FExpireDate=@FExpireDate, ");
                // FPhoto is always overwritten with the photo argument, so a caller that wants to
                // keep the current picture must pass the existing bytes back in.
                strSql.Append("FPhoto=@imgdata1,FRegionCode=@FRegionCode,FACTIVITYLEVEL=@FACTIVITYLEVEL,FKFACTOR=@FKFACTOR,FACTIVITYNAME=@FACTIVITYNAME ");
                // An account with no T_Customer row updates nothing, raises no error and still
                // commits the t_User change.
                strSql.Append("WHERE FLogAccount=@FLogAccount ");

                cmm.Parameters.Clear();
                cmm.CommandText = strSql.ToString();

                // Upper-cased to match the casing that InsertCustomer stored.
                cmm.Parameters.Add("@FLogAccount", FbDbType.VarChar, 50).Value = drCustomer["FLogAccount"].ToString().ToUpper();

                cmm.Parameters.Add("@FCustomerType", FbDbType.Integer).Value = drCustomer["FCustomerType"];
                cmm.Parameters.Add("@FName", FbDbType.VarChar, 50).Value = drCustomer["FName"].ToString();
                cmm.Parameters.Add("@FSex", FbDbType.Integer).Value = drCustomer["FSex"];
                cmm.Parameters.Add("@FManType", FbDbType.Integer).Value = drCustomer["FManType"];
                cmm.Parameters.Add("@FWeight", FbDbType.Decimal).Value = drCustomer["FWeight"];
                cmm.Parameters.Add("@ENGWeight", FbDbType.Decimal).Value = drCustomer["ENGWeight"];
                cmm.Parameters.Add("@FHeight", FbDbType.Decimal).Value = drCustomer["FHeight"];
                cmm.Parameters.Add("@ENGHeight", FbDbType.Decimal).Value = drCustomer["ENGHeight"];
                // As in the insert, a blank or DBNull date cell makes DateTime.Parse throw and
                // rolls back both updates.
                cmm.Parameters.Add("@FBirthday", FbDbType.Date).Value = DateTime.Parse(drCustomer["FBirthday"].ToString()).Date;
                cmm.Parameters.Add("@FKeepFitTargetID", FbDbType.VarChar, 50).Value = drCustomer["FKeepFitTargetID"].ToString();
                cmm.Parameters.Add("@FContactMth", FbDbType.VarChar, 50).Value = drCustomer["FContactMth"].ToString();
                cmm.Parameters.Add("@FMobilePhone", FbDbType.VarChar, 50).Value = drCustomer["FMobilePhone"].ToString();
                cmm.Parameters.Add("@FPhone", FbDbType.VarChar, 50).Value = drCustomer["FPhone"].ToString();
                cmm.Parameters.Add("@FFax", FbDbType.VarChar, 50).Value = drCustomer["FFax"].ToString();
                cmm.Parameters.Add("@FEmail", FbDbType.VarChar, 50).Value = drCustomer["FEmail"].ToString();
                cmm.Parameters.Add("@FQQ", FbDbType.VarChar, 50).Value = drCustomer["FQQ"].ToString();
                cmm.Parameters.Add("@FMSN", FbDbType.VarChar, 50).Value = drCustomer["FMSN"].ToString();
                cmm.Parameters.Add("@FPostcode", FbDbType.VarChar, 50).Value = drCustomer["FPostcode"].ToString();
                // The address and memo parameters are declared with size 200 in this statement.
                cmm.Parameters.Add("@FAddress", FbDbType.VarChar, 200).Value = drCustomer["FAddress"].ToString();
                cmm.Parameters.Add("@FCompany", FbDbType.VarChar, 50).Value = drCustomer["FCompany"].ToString();
                cmm.Parameters.Add("@FJobPosition", FbDbType.VarChar, 50).Value = drCustomer["FJobPosition"].ToString();
                cmm.Parameters.Add("@FMemo", FbDbType.VarChar, 200).Value = drCustomer["FMemo"].ToString();
                cmm.Parameters.Add("@FUSE", FbDbType.Integer).Value = drCustomer["FUSE"];
                cmm.Parameters.Add("@FJoinDate", FbDbType.Date).Value = DateTime.Parse(drCustomer["FJoinDate"].ToString()).Date;
                cmm.Parameters.Add("@FCardID", FbDbType.Integer).Value = drCustomer["FCardID"];
                cmm.Parameters.Add("@FCardType", FbDbType.Integer).Value = drCustomer["FCardType"];
                cmm.Parameters.Add("@FCardDate", FbDbType.Date).Value = DateTime.Parse(drCustomer["FCardDate"].ToString()).Date;
                cmm.Parameters.Add("@FExpireDate", FbDbType.Date).Value = DateTime.Parse(drCustomer["FExpireDate"].ToString()).Date;
                cmm.Parameters.Add("@imgdata1", FbDbType.Binary).Value = photo;
                cmm.Parameters.Add("@FRegionCode", FbDbType.VarChar, 50).Value = drCustomer["FRegionCode"].ToString();

                cmm.Parameters.Add("@FACTIVITYLEVEL", FbDbType.Integer).Value = drCustomer["FACTIVITYLEVEL"];
                cmm.Parameters.Add("@FKFACTOR", FbDbType.Decimal).Value = drCustomer["FKFACTOR"];
                cmm.Parameters.Add("@FACTIVITYNAME", FbDbType.VarChar, 50).Value = drCustomer["FACTIVITYNAME"].ToString();

                result += cmm.ExecuteNonQuery();

                //提交事务
                Transaction.Commit();

            }
            catch (Exception)
            {
                // Either both tables are updated or neither is, and then the original exception is
                // rethrown.
                Transaction.Rollback();
                throw;
            }
            finally
            {
                // The command and transaction are released in both outcomes; the shared connection
                // is left open.
                cmm.Dispose();
                Transaction.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// 修改照片
        /// </summary>
        private void UpdatePhoto(string LogAccount, byte[] photo)
        {
            // Replaces only the FPhoto column for one account, in its own transaction, and leaves
            // every other column unchanged.
            StringBuilder strSql;
            strSql = new StringBuilder();
            strSql.Append("Update T_Customer Set FPhoto=@imgdata Where FLogAccount=@FLOGACCOUNT ");
            #region 保存
            FbTransaction Transaction;
            Transaction = BaseComm.clsDBObject.FFbConnection.BeginTransaction();
            FbCommand cmm = BaseComm.clsDBObject.FFbConnection.CreateCommand();
            cmm.Transaction = Transaction;
            cmm.Connection = BaseComm.clsDBObject.FFbConnection;
            cmm.CommandType = CommandType.Text;
            cmm.CommandTimeout = 1000;
            cmm.CommandText = strSql.ToString();

            // The account is upper-cased like every other lookup in this class.
            cmm.Parameters.Add("@FLOGACCOUNT", FbDbType.VarChar, 50).Value = LogAccount.ToUpper();
            cmm.Parameters.Add("@imgdata", FbDbType.Binary).Value = photo;

            try
            {
                // The affected-row count is not checked, so an unknown account commits with zero
                // rows changed.
                int result = cmm.ExecuteNonQuery();

                //提交事务
                Transaction.Commit();

            }
            catch (Exception)
            {
                // The photo change is undone before the exception is rethrown.
                Transaction.Rollback();
                throw;
            }
            finally
            {
                cmm.Dispose();
                Transaction.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// 将图片修小
        /// </summary>
        /// <param name="instream">原图Stream</param>
        /// <param name="outStream">生成图Stream</param>
        /// <param name="tWidth">宽度</param>
        /// <param name="tHeight">高度</param>
        public void MakeSmallImg(System.IO.Stream instream, System.IO.Stream outStream, double tWidth, double tHeight)
        {
            // The second argument asks GDI+ to apply color management embedded in the source
            // image.
            System.Drawing.Image srcImg = System.Drawing.Image.FromStream(instream, true);
            double w = srcImg.Width;
            double h = srcImg.Height;
            // Compares aspect ratios to choose which side limits the size. For a 800x400 source
            // (ratio 2) and a 200x150 target (ratio 1.33), width limits, so w=200 and
            // h=400*(200/800)=100; for a 300x600 source, height limits, so h=150 and
            // w=300*(150/600)=75.
            if ((double)srcImg.Width / (double)srcImg.Height > tWidth / tHeight)
            {  //比较预设定的宽与高的比例，原图的宽高比例大于预设尺寸比例，则高不变，但超出预设尺寸的宽修改为预设尺寸的宽。

                // A source already narrower than the target keeps its original size, so images are
                // never enlarged.
                if (srcImg.Width > tWidth)
                {
                    w = tWidth;
                    h = srcImg.Height * (w / srcImg.Width);
                }
            }
            else  //原图的宽高比例小于等于预设尺寸比例，则宽不变，但超出预设尺寸的高修改为预设尺寸的高。
            {
                // Same rule on the height side: only a source taller than tHeight is scaled down,
                // and the proportions are kept.
                if (srcImg.Height > tHeight)
                {
                    h = tHeight;
                    w = srcImg.Width * (h / srcImg.Height);
                }
            }
            //定义缩小图的存放尺寸
            System.Drawing.Size _outSize = new System.Drawing.Size((int)w, (int)h);
            // The size is truncated by the int casts, for example 133.9 becomes 133; a very thin
            // image can truncate to 0, which makes the Bitmap constructor throw.
            System.Drawing.Image _outImg = new System.Drawing.Bitmap(_outSize.Width, _outSize.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(_outImg);
            //设置画布的描绘质量			
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Filling with white first means any transparent parts of the source show as white in
            // the JPEG output.
            g.Clear(System.Drawing.Color.White);
            // Draws the whole source rectangle into the whole output rectangle, using the
            // high-quality interpolation chosen above.
            g.DrawImage(srcImg, new System.Drawing.Rectangle(0, 0, _outImg.Width, _outImg.Height),
                new System.Drawing.Rectangle(0, 0, srcImg.Width, srcImg.Height),
                System.Drawing.GraphicsUnit.Pixel);
            // Always writes JPEG whatever the input format; outStream is left open and positioned
            // after the written data.
            _outImg.Save(outStream, System.Drawing.Imaging.ImageFormat.Jpeg);

            #region 释放资源
            // Releases the GDI+ objects once the image has been saved; the two streams belong to
            // the caller.
            g.Dispose();
            srcImg.Dispose();
            _outImg.Dispose();
            #endregion
        }

        /// <summary>
        /// 获得满岁
        /// </summary>
        public int GetFullAge(DateTime bDate, DateTime eDate)
        {
            // Starts from the difference in calendar years and subtracts one if the end date falls
            // before the birthday within the year.
            int result = eDate.Year - bDate.Year;
            // An earlier month means the birthday has not come yet: born in month 8 and measured
            // in month 3 of a year 30 years later gives 30 - 1 = 29.
            if (eDate.Month < bDate.Month)
            {
                result--;
            }
            else if (eDate.Month == bDate.Month)
            {
                // Same month but an earlier day also subtracts one, for example day 19 against
                // birthday day 20. Someone born on 29 February is counted one year older only from
                // 1 March in non-leap years.
                if (eDate.Day < bDate.Day)
                {
                    result--;
                }
            }
            // The result is not clamped, so an end date before the birth date gives a negative
            // age.
            return result;
        }
        #endregion
    }
}
