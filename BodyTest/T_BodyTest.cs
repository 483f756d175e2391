/*
 * Maps rows of the Firebird table T_BodyTest to and from one mutable object that holds a body
 * measurement record: account, date and time, personal data, measured values, low and high
 * standard bounds, evaluation codes and balance values. The two loading constructors run a
 * parameterized query and hand the reader to the private getBodyTest(IDataReader), which copies
 * one row into the fields. The save methods look up an existing UUID for the account and date,
 * then pass action 1 (insert) or 2 (update) to SaveBodyTest_cmdSQL and bind the fields through
 * setParameter. Both the save and load paths go through the shared clsDBObject. The DataTable
 * queries add CASE-derived label columns for display.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using BaseComm;

using FirebirdSql.Data.FirebirdClient;


namespace BodyTest
{
    /// <summary>
    /// Every field is shared state for the save path: whatever the properties hold when a save
    /// method runs is written as one full row, so set all values before saving.
    /// </summary>
    public class T_BodyTest
    {
        /// <summary>
        /// Row key; null on a new object until a save method assigns one or a loaded row supplies
        /// it.
        /// </summary>
        private string _UUID;
        /// <summary>
        /// Sex code; the DataTable queries label 0 as 'Male' and any other value, NULL included, as
        /// 'Female'.
        /// </summary>
        private int _FSEX;
        /// <summary>
        /// Type code; the DataTable queries show 1 as 'E' and every other value as 'W'.
        /// </summary>
        private int _FMANTYPE;
        private int _FAGE;
        /// <summary>
        /// Body age as stored; GetBodyAgeAdjusted is a separate static helper and is not applied to
        /// this field anywhere in the class.
        /// </summary>
        private int _FBODYAGE;
        /// <summary>
        /// Weight and height are kept in two parallel forms, FWEIGHT/FHEIGHT and
        /// ENGWEIGHT/ENGHEIGHT; nothing here converts one into the other, so the caller must fill
        /// both.
        /// </summary>
        private decimal _FWEIGHT, _ENGWEIGHT, _FHEIGHT, _ENGHEIGHT;
        /// <summary>
        /// Measured test values, each read with decimal.Parse and written as FbDbType.Decimal.
        /// </summary>
        private decimal _FBMITESTV, _FTBFTESTV, _FTBWTESTV, _FVFITESTV;
        private decimal _FBMRTESTV, _FBMCTESTV, _FSMTESTV, _FZHPF;
        private int _FKCAL;
        /// <summary>
        /// The sign of the three control values picks the action labels in the DataTable queries,
        /// so zero counts as the non-positive case.
        /// </summary>
        private decimal _FKFACTOR, _FIDEALWEIGHT, _FCONTROLWEIGHT, _FCONTROLTBF, _FCONTROLSM;

        /// <summary>
        /// Low (L) standard bounds for each measured value plus weight; the high (H) bounds follow
        /// in matching order.
        /// </summary>
        private decimal _FBMILSTANDARDV, _FTBFLSTANDARDV, _FTBWLSTANDARDV, _FVFILSTANDARDV;
        private decimal _FBMRLSTANDARDV, _FBMCLSTANDARDV, _FSMLSTANDARDV, _FWEIGHTLSTANDARDV;
        private decimal _FBMIHSTANDARDV, _FTBFHSTANDARDV, _FTBWHSTANDARDV, _FVFIHSTANDARDV;
        private decimal _FBMRHSTANDARDV, _FBMCHSTANDARDV, _FSMHSTANDARDV, _FWEIGHTHSTANDARDV;
        /// <summary>
        /// Evaluation results stored as integers; the class only passes them through and gives the
        /// codes no meaning.
        /// </summary>
        private int _FBMIEVALUATIONV, _FTBFEVALUATIONV, _FTBWEVALUATIONV, _FVFIEVALUATIONV;
        private int _FBMREVALUATIONV, _FBMCEVALUATIONV, _FSMEVALUATIONV;


        private decimal _FFFMI, _FFMI,_FSM_TBF;
        /// <summary>
        /// Balance values start at zero so a new object, or a loaded row where these columns are
        /// NULL, saves 0 rather than an unset value.
        /// </summary>
        private decimal _FBLANCEUP=0, _FBLANCEDOWN=0,_FBLANCETOTAL=0;

        /// <summary>
        /// Assigned by the save methods before the statement runs; InsertBodyTest uses it as is, so
        /// callers of that method must set it first.
        /// </summary>
        public string UUID
        {
            get { return _UUID; }
            set { _UUID = value; }
        }



        /// <summary>
        /// Account the record belongs to; the empty default also marks the guest record used by
        /// SaveBodyTest_GUEST.
        /// </summary>
        private string _FLOGACCOUNT = string.Empty;
        public string FLOGACCOUNT
        {
            get { return _FLOGACCOUNT; }
            // Upper-cases on assignment so lookups and stored rows agree; assigning null throws
            // NullReferenceException from ToUpper.
            set { _FLOGACCOUNT = value.ToUpper(); }
        }



        /// <summary>
        /// Defaults to the moment of construction, time included; the time part is not stored,
        /// because setParameter binds this as a Firebird DATE.
        /// </summary>
        private DateTime _FDATE = DateTime.Now;
        public DateTime FDATE
        {
            get { return _FDATE; }
            set { _FDATE = value; }
        }



        /// <summary>
        /// Defaults to the construction time in 24-hour "HH:mm" form, for example "09:30" or
        /// "14:05"; being text, it sorts correctly only while it stays zero-padded.
        /// </summary>
        private string _FTIME = DateTime.Now.ToString("HH:mm");
        public string FTIME
        {
            get { return _FTIME; }
            set { _FTIME = value; }
        }

        private string _FNAME = string.Empty;
        public string FNAME
        {
            get { return _FNAME; }
            set { _FNAME = value; }
        }
        public int FSEX
        {
            get { return _FSEX; }
            set { _FSEX = value; }
        }
        public int FMANTYPE
        {
            get { return _FMANTYPE; }
            set { _FMANTYPE = value; }
        }
        public int FAGE
        {
            get { return _FAGE; }
            set { _FAGE = value; }
        }
        public int FBODYAGE
        {
            get { return _FBODYAGE; }
            set { _FBODYAGE = value; }
        }
        /// <summary>
        /// Clamps a machine body age into the band from ten years below to eight years above the
        /// real age. With Age 40: 50 differs by 10 &gt; 8 and gives 48; 28 differs by -12 &lt; -10
        /// and gives 30; 45 is returned unchanged. The limits are inclusive, so differences of
        /// exactly 8 or -10 are kept.
        /// </summary>
        public static int GetBodyAgeAdjusted(int MachineBodyAge, int Age)
        {
            if (MachineBodyAge - Age > 8)
            {
                return (Age + 8);

            }
            else if (MachineBodyAge - Age < -10)
            {
                return (Age - 10);
            }
            else
            {
                return (MachineBodyAge);
            }
        }

        public decimal FWEIGHT
        {
            get { return _FWEIGHT; }
            set { _FWEIGHT = value; }
        }
        /// <summary>
        /// Stored beside FWEIGHT and never derived from it in this class.
        /// </summary>
        public decimal ENGWEIGHT
        {
            get { return _ENGWEIGHT; }
            set { _ENGWEIGHT = value; }
        }
        public decimal FHEIGHT
        {
            get { return _FHEIGHT; }
            set { _FHEIGHT = value; }
        }
        public decimal ENGHEIGHT
        {
            get { return _ENGHEIGHT; }
            set { _ENGHEIGHT = value; }
        }
        public decimal FBMITESTV
        {
            get { return _FBMITESTV; }
            set { _FBMITESTV = value; }
        }
        public decimal FTBFTESTV
        {
            get { return _FTBFTESTV; }
            set { _FTBFTESTV = value; }
        }
        public decimal FTBWTESTV
        {
            get { return _FTBWTESTV; }
            set { _FTBWTESTV = value; }
        }
        public decimal FVFITESTV
        {
            get { return _FVFITESTV; }
            set { _FVFITESTV = value; }
        }
        public decimal FBMRTESTV
        {
            get { return _FBMRTESTV; }
            set { _FBMRTESTV = value; }
        }
        public decimal FBMCTESTV
        {
            get { return _FBMCTESTV; }
            set { _FBMCTESTV = value; }
        }
        public decimal FSMTESTV
        {
            get { return _FSMTESTV; }
            set { _FSMTESTV = value; }
        }
        /// <summary>
        /// Read, saved and exported like the other measured values; no calculation here uses it.
        /// </summary>
        public decimal FZHPF
        {
            get { return _FZHPF; }
            set { _FZHPF = value; }
        }
        /// <summary>
        /// Whole number, bound as FbDbType.Integer; a stored value with a fraction would fail
        /// int.Parse during loading.
        /// </summary>
        public int FKCAL
        {
            get { return _FKCAL; }
            set { _FKCAL = value; }
        }
        public decimal FKFACTOR
        {
            get { return _FKFACTOR; }
            set { _FKFACTOR = value; }
        }
        public decimal FIDEALWEIGHT
        {
            get { return _FIDEALWEIGHT; }
            set { _FIDEALWEIGHT = value; }
        }
        public decimal FCONTROLWEIGHT
        {
            get { return _FCONTROLWEIGHT; }
            set { _FCONTROLWEIGHT = value; }
        }
        public decimal FCONTROLTBF
        {
            get { return _FCONTROLTBF; }
            set { _FCONTROLTBF = value; }
        }
        public decimal FCONTROLSM
        {
            get { return _FCONTROLSM; }
            set { _FCONTROLSM = value; }
        }

        /// <summary>
        /// Free text bound as VarChar of length 1000, like FJYINFO and FYJINFO below; a NULL column
        /// loads as an empty string.
        /// </summary>
        private string _FPJINFO = string.Empty;
        public string FPJINFO
        {
            get { return _FPJINFO; }
            set { _FPJINFO = value; }
        }

        private string _FJYINFO = string.Empty;
        public string FJYINFO
        {
            get { return _FJYINFO; }
            set { _FJYINFO = value; }
        }

        private string _FYJINFO = string.Empty;
        public string FYJINFO
        {
            get { return _FYJINFO; }
            set { _FYJINFO = value; }
        }

        /// <summary>
        /// Each standard has a low and a high property; they are independent, and nothing checks
        /// that the low value is below the high one.
        /// </summary>
        public decimal FBMILSTANDARDV
        {
            get { return _FBMILSTANDARDV; }
            set { _FBMILSTANDARDV = value; }
        }
        public decimal FBMIHSTANDARDV
        {
            get { return _FBMIHSTANDARDV; }
            set { _FBMIHSTANDARDV = value; }
        }
        public decimal FTBFLSTANDARDV
        {
            get { return _FTBFLSTANDARDV; }
            set { _FTBFLSTANDARDV = value; }
        }
        public decimal FTBFHSTANDARDV
        {
            get { return _FTBFHSTANDARDV; }
            set { _FTBFHSTANDARDV = value; }
        }
        public decimal FTBWLSTANDARDV
        {
            get { return _FTBWLSTANDARDV; }
            set { _FTBWLSTANDARDV = value; }
        }
        public decimal FTBWHSTANDARDV
        {
            get { return _FTBWHSTANDARDV; }
            set { _FTBWHSTANDARDV = value; }
        }
        public decimal FVFILSTANDARDV
        {
            get { return _FVFILSTANDARDV; }
            set { _FVFILSTANDARDV = value; }
        }
        public decimal FVFIHSTANDARDV
        {
            get { return _FVFIHSTANDARDV; }
            set { _FVFIHSTANDARDV = value; }
        }
        public decimal FBMRLSTANDARDV
        {
            get { return _FBMRLSTANDARDV; }
            set { _FBMRLSTANDARDV = value; }
        }
        public decimal FBMRHSTANDARDV
        {
            get { return _FBMRHSTANDARDV; }
            set { _FBMRHSTANDARDV = value; }
        }
        public decimal FBMCLSTANDARDV
        {
            get { return _FBMCLSTANDARDV; }
            set { _FBMCLSTANDARDV = value; }
        }
        public decimal FBMCHSTANDARDV
        {
            get { return _FBMCHSTANDARDV; }
            set { _FBMCHSTANDARDV = value; }
        }
        public decimal FSMLSTANDARDV
        {
            get { return _FSMLSTANDARDV; }
            set { _FSMLSTANDARDV = value; }
        }
        public decimal FSMHSTANDARDV
        {
            get { return _FSMHSTANDARDV; }
            set { _FSMHSTANDARDV = value; }
        }
        /// <summary>
        /// Weight has standard bounds but no evaluation code, unlike the seven measured values.
        /// </summary>
        public decimal FWEIGHTLSTANDARDV
        {
            get { return _FWEIGHTLSTANDARDV; }
            set { _FWEIGHTLSTANDARDV = value; }
        }
        public decimal FWEIGHTHSTANDARDV
        {
            get { return _FWEIGHTHSTANDARDV; }
            set { _FWEIGHTHSTANDARDV = value; }
        }
        /// <summary>
        /// Loaded with int.Parse and saved as FbDbType.Integer, like the six evaluation properties
        /// that follow.
        /// </summary>
        public int FBMIEVALUATIONV
        {
            get { return _FBMIEVALUATIONV; }
            set { _FBMIEVALUATIONV = value; }
        }
        public int FTBFEVALUATIONV
        {
            get { return _FTBFEVALUATIONV; }
            set { _FTBFEVALUATIONV = value; }
        }
        public int FTBWEVALUATIONV
        {
            get { return _FTBWEVALUATIONV; }
            set { _FTBWEVALUATIONV = value; }
        }
        public int FVFIEVALUATIONV
        {
            get { return _FVFIEVALUATIONV; }
            set { _FVFIEVALUATIONV = value; }
        }
        public int FBMREVALUATIONV
        {
            get { return _FBMREVALUATIONV; }
            set { _FBMREVALUATIONV = value; }
        }
        public int FBMCEVALUATIONV
        {
            get { return _FBMCEVALUATIONV; }
            set { _FBMCEVALUATIONV = value; }
        }
        public int FSMEVALUATIONV
        {
            get { return _FSMEVALUATIONV; }
            set { _FSMEVALUATIONV = value; }
        }

        /// <summary>
        /// Balance values are saved, loaded and exported but not computed here.
        /// </summary>
        public decimal FBLANCEUP
        {
            get { return _FBLANCEUP; }
            set { _FBLANCEUP = value; }
        }
        public decimal FBLANCEDOWN
        {
            get { return _FBLANCEDOWN; }
            set { _FBLANCEDOWN = value; }
        }
        public decimal FBLANCETOTAL
        {
            get { return _FBLANCETOTAL; }
            set { _FBLANCETOTAL = value; }
        }



        /// <summary>
        /// Leaves every field at its initializer: FDATE and FTIME stamped with the current time,
        /// strings empty, numbers zero and UUID null; used to build a new record before a save.
        /// </summary>
        public T_BodyTest()
        {

        }
        /// <summary>
        /// Loads the record for an account on a date. The account is upper-cased to match the form
        /// setParameter writes, and only the date part of vDate is compared, so any time of day on
        /// that date matches.
        /// </summary>
        public T_BodyTest(string LogAccount, DateTime vDate)
        {
            IDataReader datarecord = null;
            StringBuilder sqlScreen = new StringBuilder();
            sqlScreen.Append("Select * From T_BodyTest Where FLOGACCOUNT=@FLOGACCOUNT And FDATE=@FDATE ");
            List<FbParameter> aryParm = new List<FbParameter>();
            FbParameter parm = new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50);
            parm.Value = LogAccount.ToUpper();
            aryParm.Add(parm);
            parm = new FbParameter("@FDATE", FbDbType.Date);
            parm.Value = vDate.Date;
            aryParm.Add(parm);
            // The reader is handed to getBodyTest, which closes it even when no row matches or
            // parsing fails.
            datarecord = clsDBObject.GetFBDataReader(sqlScreen.ToString(), aryParm);

            getBodyTest(datarecord);

        }
        /// <summary>
        /// The parameter UUID hides the property of the same name, so the query uses the argument;
        /// _UUID is set only if a row is found.
        /// </summary>
        public T_BodyTest(string UUID)
        {
            IDataReader datarecord = null;

            StringBuilder sqlScreen = new StringBuilder();
            sqlScreen.Append("Select * From T_BodyTest Where UUID=@UUID");
            List<FbParameter> aryParm = new List<FbParameter>();
            FbParameter parm = new FbParameter("@UUID", FbDbType.VarChar, 50);
            parm.Value = UUID;
            aryParm.Add(parm);
            datarecord = clsDBObject.GetFBDataReader(sqlScreen.ToString(), aryParm);

            getBodyTest(datarecord);

        }

        /// <summary>
        /// Copies at most one row from the reader into the fields. Zero rows leaves every field at
        /// its previous value, and any extra rows are ignored. Each NULL-checked column keeps the
        /// old field value when NULL; read or parse errors propagate to the constructor's caller.
        /// </summary>
        private void getBodyTest(IDataReader datarecord)
        {
            try
            {
                try
                {
                    // Only the first row is read.
                    if (datarecord.Read())
                    {
                        // A NULL UUID keeps the current _UUID, which is null on a freshly
                        // constructed object.
                        if (!(datarecord["UUID"] is DBNull))
                        {
                            _UUID = datarecord["UUID"].ToString();
                        }
                        // Assigned straight to the field, bypassing the upper-casing setter; a
                        // NULL column becomes an empty string through DBNull.ToString.
                        _FLOGACCOUNT = datarecord["FLOGACCOUNT"].ToString();
                        if (!(datarecord["FDATE"] is DBNull))
                        {
                            // Round-trips through text, so DateTime.Parse relies on the current
                            // culture reading back the format that ToString produced.
                            _FDATE = DateTime.Parse(datarecord["FDATE"].ToString());
                        }
                        // Text columns are copied without a NULL check, because ToString on DBNull
                        // yields an empty string.
                        _FTIME = datarecord["FTIME"].ToString();
                        _FNAME = datarecord["FNAME"].ToString();
                        if (!(datarecord["FSEX"] is DBNull))
                        {
                            // Integers are rebuilt from their text form; a value such as "1.5"
                            // would make int.Parse throw FormatException.
                            _FSEX = int.Parse(datarecord["FSEX"].ToString());
                        }
                        if (!(datarecord["FMANTYPE"] is DBNull))
                        {
                            _FMANTYPE = int.Parse(datarecord["FMANTYPE"].ToString());
                        }
                        if (!(datarecord["FAGE"] is DBNull))
                        {
                            _FAGE = int.Parse(datarecord["FAGE"].ToString());
                        }
                        if (!(datarecord["FWEIGHT"] is DBNull))
                        {
                            // Decimal columns round-trip through the current culture's text form,
                            // for example 65.5 becomes "65.5" and parses back to 65.5.
                            _FWEIGHT = decimal.Parse(datarecord["FWEIGHT"].ToString());
                        }
                        if (!(datarecord["ENGWEIGHT"] is DBNull))
                        {
                            _ENGWEIGHT = decimal.Parse(datarecord["ENGWEIGHT"].ToString());
                        }
                        if (!(datarecord["FHEIGHT"] is DBNull))
                        {
                            _FHEIGHT = decimal.Parse(datarecord["FHEIGHT"].ToString());
                        }
                        if (!(datarecord["ENGHEIGHT"] is DBNull))
                        {
                            _ENGHEIGHT = decimal.Parse(datarecord["ENGHEIGHT"].ToString());
                        }
                        if (!(datarecord["FBMITESTV"] is DBNull))
                        {
                            _FBMITESTV = decimal.Parse(datarecord["FBMITESTV"].ToString());
                        }
                        if (!(datarecord["FTBFTESTV"] is DBNull))
                        {
                            _FTBFTESTV = decimal.Parse(datarecord["FTBFTESTV"].ToString());
                        }
                        if (!(datarecord["FTBWTESTV"] is DBNull))
                        {
                            _FTBWTESTV = decimal.Parse(datarecord["FTBWTESTV"].ToString());
                        }
                        if (!(datarecord["FVFITESTV"] is DBNull))
                        {
                            _FVFITESTV = decimal.Parse(datarecord["FVFITESTV"].ToString());
                        }
                        if (!(datarecord["FBMRTESTV"] is DBNull))
                        {
                            _FBMRTESTV = decimal.Parse(datarecord["FBMRTESTV"].ToString());
                        }
                        if (!(datarecord["FBMCTESTV"] is DBNull))
                        {
                            _FBMCTESTV = decimal.Parse(datarecord["FBMCTESTV"].ToString());
                        }
                        if (!(datarecord["FSMTESTV"] is DBNull))
                        {
                            _FSMTESTV = decimal.Parse(datarecord["FSMTESTV"].ToString());
                        }
                        if (!(datarecord["FZHPF"] is DBNull))
                        {
                            _FZHPF = decimal.Parse(datarecord["FZHPF"].ToString());
                        }
                        if (!(datarecord["FKCAL"] is DBNull))
                        {
                            _FKCAL = int.Parse(datarecord["FKCAL"].ToString());
                        }
                        if (!(datarecord["FKFACTOR"] is DBNull))
                        {
                            _FKFACTOR = decimal.Parse(datarecord["FKFACTOR"].ToString());
                        }
                        if (!(datarecord["FIDEALWEIGHT"] is DBNull))
                        {
                            _FIDEALWEIGHT = decimal.Parse(datarecord["FIDEALWEIGHT"].ToString());
                        }
                        if (!(datarecord["FCONTROLWEIGHT"] is DBNull))
                        {
                            _FCONTROLWEIGHT = decimal.Parse(datarecord["FCONTROLWEIGHT"].ToString());
                        }
                        if (!(datarecord["FCONTROLTBF"] is DBNull))
                        {
                            _FCONTROLTBF = decimal.Parse(datarecord["FCONTROLTBF"].ToString());
                        }
                        if (!(datarecord["FCONTROLSM"] is DBNull))
                        {
                            _FCONTROLSM = decimal.Parse(datarecord["FCONTROLSM"].ToString());
                        }
                        // The three text columns accept NULL as empty text, unlike the numeric
                        // columns, which are guarded.
                        _FPJINFO = datarecord["FPJINFO"].ToString();
                        _FJYINFO = datarecord["FJYINFO"].ToString();
                        _FYJINFO = datarecord["FYJINFO"].ToString();
                        if (!(datarecord["FBMILSTANDARDV"] is DBNull))
                        {
                            _FBMILSTANDARDV = decimal.Parse(datarecord["FBMILSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FTBFLSTANDARDV"] is DBNull))
                        {
                            _FTBFLSTANDARDV = decimal.Parse(datarecord["FTBFLSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FTBWLSTANDARDV"] is DBNull))
                        {
                            _FTBWLSTANDARDV = decimal.Parse(datarecord["FTBWLSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FVFILSTANDARDV"] is DBNull))
                        {
                            _FVFILSTANDARDV = decimal.Parse(datarecord["FVFILSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FBMRLSTANDARDV"] is DBNull))
                        {
                            _FBMRLSTANDARDV = decimal.Parse(datarecord["FBMRLSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FBMCLSTANDARDV"] is DBNull))
                        {
                            _FBMCLSTANDARDV = decimal.Parse(datarecord["FBMCLSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FSMLSTANDARDV"] is DBNull))
                        {
                            _FSMLSTANDARDV = decimal.Parse(datarecord["FSMLSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FWEIGHTLSTANDARDV"] is DBNull))
                        {
                            _FWEIGHTLSTANDARDV = decimal.Parse(datarecord["FWEIGHTLSTANDARDV"].ToString());
                        }

                        if (!(datarecord["FBMIHSTANDARDV"] is DBNull))
                        {
                            _FBMIHSTANDARDV = decimal.Parse(datarecord["FBMIHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FTBFHSTANDARDV"] is DBNull))
                        {
                            _FTBFHSTANDARDV = decimal.Parse(datarecord["FTBFHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FTBWHSTANDARDV"] is DBNull))
                        {
                            _FTBWHSTANDARDV = decimal.Parse(datarecord["FTBWHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FVFIHSTANDARDV"] is DBNull))
                        {
                            _FVFIHSTANDARDV = decimal.Parse(datarecord["FVFIHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FBMRHSTANDARDV"] is DBNull))
                        {
                            _FBMRHSTANDARDV = decimal.Parse(datarecord["FBMRHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FBMCHSTANDARDV"] is DBNull))
                        {
                            _FBMCHSTANDARDV = decimal.Parse(datarecord["FBMCHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FSMHSTANDARDV"] is DBNull))
                        {
                            _FSMHSTANDARDV = decimal.Parse(datarecord["FSMHSTANDARDV"].ToString());
                        }
                        if (!(datarecord["FWEIGHTHSTANDARDV"] is DBNull))
                        {
                            _FWEIGHTHSTANDARDV = decimal.Parse(datarecord["FWEIGHTHSTANDARDV"].ToString());
                        }

                        if (!(datarecord["FBMIEVALUATIONV"] is DBNull))
                        {
                            _FBMIEVALUATIONV = int.Parse(datarecord["FBMIEVALUATIONV"].ToString());
                        }
                        if (!(datarecord["FTBFEVALUATIONV"] is DBNull))
                        {
                            _FTBFEVALUATIONV = int.Parse(datarecord["FTBFEVALUATIONV"].ToString());
                        }
                        if (!(datarecord["FTBWEVALUATIONV"] is DBNull))
                        {
                            _FTBWEVALUATIONV = int.Parse(datarecord["FTBWEVALUATIONV"].ToString());
                        }
                        if (!(datarecord["FVFIEVALUATIONV"] is DBNull))
                        {
                            _FVFIEVALUATIONV = int.Parse(datarecord["FVFIEVALUATIONV"].ToString());
                        }
                        if (!(datarecord["FBMREVALUATIONV"] is DBNull))
                        {
                            _FBMREVALUATIONV = int.Parse(datarecord["FBMREVALUATIONV"].ToString());
                        }
                        if (!(datarecord["FBMCEVALUATIONV"] is DBNull))
                        {
                            _FBMCEVALUATIONV = int.Parse(datarecord["FBMCEVALUATIONV"].ToString());
                        }
                        if (!(datarecord["FSMEVALUATIONV"] is DBNull))
                        {
                            _FSMEVALUATIONV = int.Parse(datarecord["FSMEVALUATIONV"].ToString());
                        }
                        // Loaded as stored; no adjustment is made while reading.
                        if (!(datarecord["FBODYAGE"] is DBNull))
                        {
                            _FBODYAGE = int.Parse(datarecord["FBODYAGE"].ToString());
                        }
                        if (!(datarecord["FBLANCEUP"] is DBNull))
                        {
                            _FBLANCEUP = decimal.Parse(datarecord["FBLANCEUP"].ToString());
                        }
                        if (!(datarecord["FBLANCEDOWN"] is DBNull))
                        {
                            _FBLANCEDOWN = decimal.Parse(datarecord["FBLANCEDOWN"].ToString());
                        }
                        if (!(datarecord["FBLANCETOTAL"] is DBNull))
                        {
                            _FBLANCETOTAL = decimal.Parse(datarecord["FBLANCETOTAL"].ToString());
                        }

                        
                    }


                }

                catch (Exception err)
                {
                    throw err;
                }
            }
            finally
            {
                // Closes the reader on every path, including an empty result or an exception
                // raised while parsing.
                datarecord.Close();
            }

        }

        /// <summary>
        /// Works in two steps: the first query fetches only the UUID for the account and date, and
        /// the full labelled row is then read by getBodyTest(string UUID). If no row matches, UUID
        /// stays "" and the second query still runs with that value.
        /// </summary>
        public DataTable getBodyTest(string LogAccount, DateTime vDate)
        {
            String sqlScreen;
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Select t_BodyTest.UUID ");
            strSQL.Append("From t_BodyTest ");
            strSQL.Append("Where FLOGACCOUNT=@FLOGACCOUNT And FDATE=@FDATE ");
            sqlScreen = strSQL.ToString();

            List<FbParameter> aryParm = new List<FbParameter>();
            FbParameter parm = new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50);
            // Upper-cased here for the same reason as in the constructor: accounts are stored
            // upper-cased by setParameter.
            parm.Value = LogAccount.ToUpper();
            aryParm.Add(parm);
            parm = new FbParameter("@FDATE", FbDbType.Date);
            parm.Value = vDate.Date;
            aryParm.Add(parm);

            DataTable dt = clsDBObject.GetFBDataTable(sqlScreen, aryParm);

            string UUID = "";
            if (dt.Rows.Count > 0)
            {
                // If several rows share the account and date, only the first returned row's UUID
                // is used.
                UUID = dt.Rows[0]["UUID"].ToString();
            }
            DataTable result = getBodyTest(UUID);

            return result;
        }

        /// <summary>
        /// Returns every row in the table with no filter, ordered by date and then by the FTIME
        /// text. The text ordering matches clock order only for zero-padded "HH:mm" values, so
        /// "09:30" sorts before "14:05".
        /// </summary>
        public DataTable getExportData()
        {

            String sqlScreen;
            StringBuilder strSQL = new StringBuilder();


            strSQL.Append("Select FLOGACCOUNT,FDATE,FTIME, ");
            // The FBIRTHDAY column is FDate under a second name, so the export carries the test
            // date twice.
            strSQL.Append("FNAME,FSEX,FMANTYPE,FDate as FBIRTHDAY, ");
            // Only the primary weight and height columns are exported; the ENG* columns, standards
            // and evaluations are left out.
            strSQL.Append("FAGE,FWEIGHT,FHEIGHT,");
            strSQL.Append("FBMITESTV,FTBFTESTV,FTBWTESTV,FVFITESTV,FBMRTESTV,FBMCTESTV, ");
            strSQL.Append("FSMTESTV,FZHPF,FKCAL,FBODYAGE,FBLANCEUP,FBLANCEDOWN,FBLANCETOTAL ");
            strSQL.Append("From T_BodyTest ");

            
            strSQL.Append(" order by FDate asc,FTime asc");

            sqlScreen = strSQL.ToString();

            DataTable result = clsDBObject.GetFBDataTable(sqlScreen);
            return result;
        }

      
        /// <summary>
        /// Selects every column of one record plus display columns computed in SQL. Because a NULL
        /// comparison is never true, NULL inputs fall to each ELSE branch. A weight equal to the
        /// ideal weight gives 'Lower', and a control value of zero gives 'Increase', or 'Maintain'
        /// for FControlSM. WS is the constant 1.0, and each View* column is a constant nine-space
        /// string that nothing here fills.
        /// </summary>
        public DataTable getBodyTest(string UUID)
        {
            String sqlScreen;
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Select t_BodyTest.*, ");
            strSQL.Append("Case When FSex=0 then 'Male' else 'Female' End FSexName, '         ' As ViewSexName, ");
            strSQL.Append("Case When (FWeight-FIdealWeight)>0 Then 'Higher' Else 'Lower' End FCompareWeight, '         ' As ViewCompareWeight, ");
            strSQL.Append("Case When FManType =1 Then 'E' Else 'W' End FManTypeName, ");
            strSQL.Append("Case When FControlWeight>0 Then 'Reduce' Else 'Increase' End As FControlWeightAction, '         ' As ViewControlWeightAction, ");
            strSQL.Append("Case When FControlTBF>0 Then 'Reduce' Else 'Increase' End As FControlTBFAction, '         ' As ViewControlTBFAction, ");
            strSQL.Append("Case When FControlSM>0 Then 'Increase' Else 'Maintain' End As FControlSMAction, '         ' As ViewControlSMAction, ");
            strSQL.Append("1.0 As WS, '         ' As ViewUnit ");
            strSQL.Append("From t_BodyTest ");
            // The UUID is bound as a VarChar(50) parameter, so an empty or unknown value simply
            // returns an empty table.
            strSQL.Append("Where UUID=@UUID  ");
            sqlScreen = strSQL.ToString();

            List<FbParameter> aryParm = new List<FbParameter>();
            FbParameter parm = new FbParameter("@UUID", FbDbType.VarChar, 50);
            parm.Value = UUID;
            aryParm.Add(parm);
            DataTable result = clsDBObject.GetFBDataTable(sqlScreen, aryParm);
            return result;

        }

        /// <summary>
        /// Builds the same labelled select as getBodyTest(string UUID) but filters by account and
        /// date, and runs it through clsSQLDBObject.GetSQLDataTable instead of the Firebird helper.
        /// LogAccount is used as given, not upper-cased as in the parameterized lookups, and
        /// TestDate is compared as text, so its format must be one the server accepts for FDate.
        /// </summary>
        public static DataTable getBodyTest_Remote(string LogAccount,string TestDate)
        {
            //特别用于打包时,獲取服務器數據文件數據
            String sqlScreen;
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Select t_BodyTest.*, ");
            strSQL.Append("Case When FSex=0 then 'Male' else 'Female' End FSexName, '         ' As ViewSexName, ");
            strSQL.Append("Case When (FWeight-FIdealWeight)>0 Then 'Higher' Else 'Lower' End FCompareWeight, '         ' As ViewCompareWeight, ");
            strSQL.Append("Case When FManType =1 Then 'E' Else 'W' End FManTypeName, ");
            strSQL.Append("Case When FControlWeight>0 Then 'Reduce' Else 'Increase' End As FControlWeightAction, '         ' As ViewControlWeightAction, ");
            strSQL.Append("Case When FControlTBF>0 Then 'Reduce' Else 'Increase' End As FControlTBFAction, '         ' As ViewControlTBFAction, ");
            strSQL.Append("Case When FControlSM>0 Then 'Increase' Else 'Maintain' End As FControlSMAction, '         ' As ViewControlSMAction, ");
            strSQL.Append("1.0 As WS, '         ' As ViewUnit ");
            strSQL.Append("From t_BodyTest ");
            strSQL.Append("Where FLogAccount='{0}' and FDate='{1}'  ");
            // Both values are embedded inside single-quoted literals after EscapeSqlText doubles
            // their quotes; for example an account O'Neil becomes 'O''Neil'.
            sqlScreen = string.Format(strSQL.ToString(), EscapeSqlText(LogAccount), EscapeSqlText(TestDate));
            DataTable result = clsSQLDBObject.GetSQLDataTable(sqlScreen);
            return result;

        }

        /// <summary>
        /// Same query and text substitution as getBodyTest_Remote, but executed on the Firebird
        /// connection through clsDBObject.
        /// </summary>
        public static DataTable getBodyTest(string LogAccount, string TestDate)
        {
            String sqlScreen;
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Select t_BodyTest.*, ");
            strSQL.Append("Case When FSex=0 then 'Male' else 'Female' End FSexName, '         ' As ViewSexName, ");
            strSQL.Append("Case When (FWeight-FIdealWeight)>0 Then 'Higher' Else 'Lower' End FCompareWeight, '         ' As ViewCompareWeight, ");
            strSQL.Append("Case When FManType =1 Then 'E' Else 'W' End FManTypeName, ");
            strSQL.Append("Case When FControlWeight>0 Then 'Reduce' Else 'Increase' End As FControlWeightAction, '         ' As ViewControlWeightAction, ");
            strSQL.Append("Case When FControlTBF>0 Then 'Reduce' Else 'Increase' End As FControlTBFAction, '         ' As ViewControlTBFAction, ");
            strSQL.Append("Case When FControlSM>0 Then 'Increase' Else 'Maintain' End As FControlSMAction, '         ' As ViewControlSMAction, ");
            strSQL.Append("1.0 As WS, '         ' As ViewUnit ");
            strSQL.Append("From t_BodyTest ");
            strSQL.Append("Where FLogAccount='{0}' and FDate='{1}'  ");
            sqlScreen = string.Format(strSQL.ToString(), EscapeSqlText(LogAccount), EscapeSqlText(TestDate));
            DataTable result = clsDBObject.GetFBDataTable(sqlScreen);

            return result;
        }

        public void InsertBodyTest()
        {

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("Insert Into T_BodyTest (UUID,FLOGACCOUNT,FDATE,FTIME,FNAME,FSEX,FMANTYPE,FAGE,FWEIGHT,ENGWEIGHT,FHEIGHT,ENGHEIGHT, ");
            strSQL.Append("FBMITESTV,FTBFTESTV,FTBWTESTV,FVFITESTV,FBMRTESTV,FBMCTESTV,FSMTESTV,FZHPF,FKCAL,FKFACTOR, ");
            strSQL.Append("FIDEALWEIGHT,FCONTROLWEIGHT,FCONTROLTBF,FCONTROLSM,FPJINFO,FJYINFO,FYJINFO, ");
            strSQL.Append("FBMILSTANDARDV,FTBFLSTANDARDV,FTBWLSTANDARDV,FVFILSTANDARDV,FBMRLSTANDARDV,FBMCLSTANDARDV,FSMLSTANDARDV,FWEIGHTLSTANDARDV, ");
            strSQL.Append("FBMIHSTANDARDV,FTBFHSTANDARDV,FTBWHSTANDARDV,FVFIHSTANDARDV,FBMRHSTANDARDV,FBMCHSTANDARDV,FSMHSTANDARDV,FWEIGHTHSTANDARDV, ");
            strSQL.Append("FBMIEVALUATIONV,FTBFEVALUATIONV,FTBWEVALUATIONV,FVFIEVALUATIONV,FBMREVALUATIONV,FBMCEVALUATIONV,FSMEVALUATIONV,FBODYAGE,FBLANCEUP,FBLANCEDOWN,FBLANCETOTAL ) ");

            strSQL.Append("Values( @UUID,@FLOGACCOUNT,@FDATE,@FTIME,@FNAME,@FSEX,@FMANTYPE,@FAGE,@FWEIGHT,@ENGWEIGHT,@FHEIGHT,@ENGHEIGHT, ");
            strSQL.Append("@FBMITESTV,@FTBFTESTV,@FTBWTESTV,@FVFITESTV,@FBMRTESTV,@FBMCTESTV,@FSMTESTV,@FZHPF,@FKCAL,@FKFACTOR, ");
            strSQL.Append("@FIDEALWEIGHT,@FCONTROLWEIGHT,@FCONTROLTBF,@FCONTROLSM,@FPJINFO,@FJYINFO,@FYJINFO, ");
            strSQL.Append("@FBMILSTANDARDV,@FTBFLSTANDARDV,@FTBWLSTANDARDV,@FVFILSTANDARDV,@FBMRLSTANDARDV,@FBMCLSTANDARDV,@FSMLSTANDARDV,@FWEIGHTLSTANDARDV, ");
            strSQL.Append("@FBMIHSTANDARDV,@FTBFHSTANDARDV,@FTBWHSTANDARDV,@FVFIHSTANDARDV,@FBMRHSTANDARDV,@FBMCHSTANDARDV,@FSMHSTANDARDV,@FWEIGHTHSTANDARDV, ");
            strSQL.Append("@FBMIEVALUATIONV,@FTBFEVALUATIONV,@FTBWEVALUATIONV,@FVFIEVALUATIONV,@FBMREVALUATIONV,@FBMCEVALUATIONV,@FSMEVALUATIONV,@FBODYAGE,@FBLANCEUP,@FBLANCEDOWN,@FBLANCETOTAL ) ");

            List<FbParameter> aryParm = new List<FbParameter>();
            setParameter(aryParm);

            // The transaction is opened on the shared clsDBObject, and ExecSQL_NoTrans then runs
            // inside it; commit or rollback must follow on every path, which the try and catch
            // below provide.
            BaseComm.clsDBObject.BeginTrans();
            try
            {
                BaseComm.clsDBObject.ExecSQL_NoTrans(strSQL.ToString(), aryParm);
                BaseComm.clsDBObject.CommitTrans();
            }
            catch (Exception err)
            {
                BaseComm.clsDBObject.RollbackTrans();
                // Combines the underlying error text and the localized SaveDataError text with
                // "||" so the caller sees both.
                throw new Exception(err.Message + "||" + Language.clsLanguage.SetLanguage("SaveDataError"));//SaveDataError
            }

        }

        /// <summary>
        /// Insert-or-update for a logged-in account and the object's date. It does not begin,
        /// commit or roll back a transaction itself; the statement runs through ExecSQL_NoTrans as
        /// is.
        /// </summary>
        public void SaveBodyTest_USER_NoTrans()
        {
            string strSQL = "";
            string strUUID = "";
            // The date is written as a yyyy-MM-dd literal and the account is escaped. _FLOGACCOUNT
            // is upper-case when set through the property, but a value loaded from the table is
            // used exactly as stored.
            strSQL = string.Format("Select UUID From T_BodyTest Where FLogAccount='{0}' and  FDATE='{1}' ", EscapeSqlText(_FLOGACCOUNT), _FDATE.ToString("yyyy-MM-dd"));
            strUUID = BaseComm.clsDBObject.GetFBScalar(strSQL);

            int intAction;
            // An empty result means no row exists for this account and date, so a new GUID string
            // is generated; its 36-character form fits the VarChar(50) parameter.
            if (strUUID.Trim() == "")
            {
                intAction = 1;
                UUID = Guid.NewGuid().ToString();
            }
            else
            {
                // Reusing the found UUID makes the update's WHERE UUID clause hit that existing
                // row rather than create a second row for the same day.
                UUID = strUUID;
                intAction = 2;
            }
            SaveBodyTest_NoTrans(intAction);
        }
        /// <summary>
        /// Same lookup and insert-or-update choice as SaveBodyTest_USER_NoTrans, but the save is
        /// wrapped in its own transaction by SaveBodyTest.
        /// </summary>
        public void SaveBodyTest_USER()
        {
            string strSQL = "";
            string strUUID = "";
            strSQL = string.Format("Select UUID From T_BodyTest Where FLogAccount='{0}' and  FDATE='{1}' ", EscapeSqlText(_FLOGACCOUNT), _FDATE.ToString("yyyy-MM-dd"));
            strUUID = BaseComm.clsDBObject.GetFBScalar(strSQL);

            int intAction;
            if (strUUID.Trim() == "")
            {
                intAction = 1;
                UUID = Guid.NewGuid().ToString();
            }
            else
            {
                UUID = strUUID;
                intAction = 2;
            }
            SaveBodyTest(intAction);
        }
        /// <summary>
        /// Keeps the guest record as a row whose account is an empty string, matched without any
        /// date. A later guest test therefore overwrites that row, date included, instead of adding
        /// one per day. FLOGACCOUNT is forced to "" on both paths before the save.
        /// </summary>
        public void SaveBodyTest_GUEST()
        {
            string strSQL = "";
            string strUUID = "";
            StringBuilder strTemp = new StringBuilder();
            // The format call places an empty string between the quotes, so the query matches only
            // rows whose FLogAccount is ''.
            strSQL = string.Format("Select UUID From T_BodyTest Where FLogAccount='{0}'", "");
            strUUID = BaseComm.clsDBObject.GetFBScalar(strSQL);

            int intAction;
            if (strUUID.Trim() == "")
            {
                intAction = 1;
                UUID = Guid.NewGuid().ToString();
                FLOGACCOUNT = "";
                
            }
            else
            {
                UUID = strUUID;
                intAction = 2;
                FLOGACCOUNT = "";
               
            }
            SaveBodyTest(intAction);
        }

        /// <summary>
        /// Returns the insert text for action 1 and the update text for action 2; any other value
        /// returns an empty string. The update changes every column except UUID, which serves as
        /// its key. Both column lists must stay in step with the parameter names added by
        /// setParameter.
        /// </summary>
        private string SaveBodyTest_cmdSQL(int actionType)
        {
            //保存測試數據時使用，返回SQL語句
            StringBuilder strSQL = new StringBuilder();
            if (actionType == 1)
            {
                strSQL.Append("Insert Into T_BodyTest (UUID,FLOGACCOUNT,FDATE,FTIME,FNAME,FSEX,FMANTYPE,FAGE,FWEIGHT,ENGWEIGHT,FHEIGHT,ENGHEIGHT, ");
                strSQL.Append("FBMITESTV,FTBFTESTV,FTBWTESTV,FVFITESTV,FBMRTESTV,FBMCTESTV,FSMTESTV,FZHPF,FKCAL,FKFACTOR, ");
                strSQL.Append("FIDEALWEIGHT,FCONTROLWEIGHT,FCONTROLTBF,FCONTROLSM,FPJINFO,FJYINFO,FYJINFO, ");
                strSQL.Append("FBMILSTANDARDV,FTBFLSTANDARDV,FTBWLSTANDARDV,FVFILSTANDARDV,FBMRLSTANDARDV,FBMCLSTANDARDV,FSMLSTANDARDV,FWEIGHTLSTANDARDV, ");
                strSQL.Append("FBMIHSTANDARDV,FTBFHSTANDARDV,FTBWHSTANDARDV,FVFIHSTANDARDV,FBMRHSTANDARDV,FBMCHSTANDARDV,FSMHSTANDARDV,FWEIGHTHSTANDARDV, ");
                strSQL.Append("FBMIEVALUATIONV,FTBFEVALUATIONV,FTBWEVALUATIONV,FVFIEVALUATIONV,FBMREVALUATIONV,FBMCEVALUATIONV,FSMEVALUATIONV,FBODYAGE,FBLANCEUP,FBLANCEDOWN,FBLANCETOTAL ) ");

                strSQL.Append("Values( @UUID,@FLOGACCOUNT,@FDATE,@FTIME,@FNAME,@FSEX,@FMANTYPE,@FAGE,@FWEIGHT,@ENGWEIGHT,@FHEIGHT,@ENGHEIGHT, ");
                strSQL.Append("@FBMITESTV,@FTBFTESTV,@FTBWTESTV,@FVFITESTV,@FBMRTESTV,@FBMCTESTV,@FSMTESTV,@FZHPF,@FKCAL,@FKFACTOR, ");
                strSQL.Append("@FIDEALWEIGHT,@FCONTROLWEIGHT,@FCONTROLTBF,@FCONTROLSM,@FPJINFO,@FJYINFO,@FYJINFO, ");
                strSQL.Append("@FBMILSTANDARDV,@FTBFLSTANDARDV,@FTBWLSTANDARDV,@FVFILSTANDARDV,@FBMRLSTANDARDV,@FBMCLSTANDARDV,@FSMLSTANDARDV,@FWEIGHTLSTANDARDV, ");
                strSQL.Append("@FBMIHSTANDARDV,@FTBFHSTANDARDV,@FTBWHSTANDARDV,@FVFIHSTANDARDV,@FBMRHSTANDARDV,@FBMCHSTANDARDV,@FSMHSTANDARDV,@FWEIGHTHSTANDARDV, ");
                strSQL.Append("@FBMIEVALUATIONV,@FTBFEVALUATIONV,@FTBWEVALUATIONV,@FVFIEVALUATIONV,@FBMREVALUATIONV,@FBMCEVALUATIONV,@FSMEVALUATIONV,@FBODYAGE,@FBLANCEUP,@FBLANCEDOWN,@FBLANCETOTAL ) ");

            }
            else if (actionType == 2)
            {
                // The update also rewrites FLOGACCOUNT and FDATE, so an updated row takes on
                // whatever account and date the object holds at save time.
                strSQL.Append("Update T_BodyTest Set FLOGACCOUNT=@FLOGACCOUNT,FDATE=@FDATE,FTIME=@FTIME,FNAME=@FNAME,FSEX=@FSEX, ");
                strSQL.Append("FMANTYPE=@FMANTYPE,FAGE=@FAGE,FWEIGHT=@FWEIGHT,ENGWEIGHT=@ENGWEIGHT,ENGHEIGHT=@ENGHEIGHT,FHEIGHT=@FHEIGHT, ");
                strSQL.Append("FBMITESTV=@FBMITESTV,FTBFTESTV=@FTBFTESTV,FTBWTESTV=@FTBWTESTV,FVFITESTV=@FVFITESTV, ");
                strSQL.Append("FBMRTESTV=@FBMRTESTV,FBMCTESTV=@FBMCTESTV,FSMTESTV=@FSMTESTV,FZHPF=@FZHPF,FKCAL=@FKCAL,FKFACTOR=@FKFACTOR, ");
                strSQL.Append("FIDEALWEIGHT=@FIDEALWEIGHT,FCONTROLWEIGHT=@FCONTROLWEIGHT,FCONTROLTBF=@FCONTROLTBF,FCONTROLSM=@FCONTROLSM, ");
                strSQL.Append("FPJINFO=@FPJINFO,FJYINFO=@FJYINFO,FYJINFO=@FYJINFO, ");
                strSQL.Append("FBMILSTANDARDV=@FBMILSTANDARDV,FTBFLSTANDARDV=@FTBFLSTANDARDV,FTBWLSTANDARDV=@FTBWLSTANDARDV,FVFILSTANDARDV=@FVFILSTANDARDV, ");
                strSQL.Append("FBMRLSTANDARDV=@FBMRLSTANDARDV,FBMCLSTANDARDV=@FBMCLSTANDARDV,FSMLSTANDARDV=@FSMLSTANDARDV,FWEIGHTLSTANDARDV=@FWEIGHTLSTANDARDV, ");
                strSQL.Append("FBMIHSTANDARDV=@FBMIHSTANDARDV,FTBFHSTANDARDV=@FTBFHSTANDARDV,FTBWHSTANDARDV=@FTBWHSTANDARDV,FVFIHSTANDARDV=@FVFIHSTANDARDV, ");
                strSQL.Append("FBMRHSTANDARDV=@FBMRHSTANDARDV,FBMCHSTANDARDV=@FBMCHSTANDARDV,FSMHSTANDARDV=@FSMHSTANDARDV,FWEIGHTHSTANDARDV=@FWEIGHTHSTANDARDV, ");
                strSQL.Append("FBMIEVALUATIONV=@FBMIEVALUATIONV,FTBFEVALUATIONV=@FTBFEVALUATIONV,FTBWEVALUATIONV=@FTBWEVALUATIONV, ");
                strSQL.Append("FVFIEVALUATIONV=@FVFIEVALUATIONV,FBMREVALUATIONV=@FBMREVALUATIONV,FBMCEVALUATIONV=@FBMCEVALUATIONV,FSMEVALUATIONV=@FSMEVALUATIONV,");
                strSQL.Append("FBODYAGE=@FBODYAGE,");
                strSQL.Append("FBLANCEUP=@FBLANCEUP,FBLANCEDOWN=@FBLANCEDOWN,FBLANCETOTAL=@FBLANCETOTAL ");
                strSQL.Append("Where UUID=@UUID ");

            }

            return strSQL.ToString();

        }
        /// <summary>
        /// Builds the parameters and runs the insert or update text without opening a transaction,
        /// unlike SaveBodyTest.
        /// </summary>
        private void SaveBodyTest_NoTrans(int actionType)
        {
            //不帶事務的保存
            List<FbParameter> aryParm = new List<FbParameter>();
            setParameter(aryParm);

            BaseComm.clsDBObject.ExecSQL_NoTrans(SaveBodyTest_cmdSQL(actionType), aryParm);
        }

        /// <summary>
        /// Runs the insert or update inside a transaction on the shared clsDBObject. On failure it
        /// rolls back and throws only the localized SaveDataError message, so the original
        /// exception text is not passed on, unlike InsertBodyTest.
        /// </summary>
        private void SaveBodyTest(int actionType)
        {
            List<FbParameter> aryParm = new List<FbParameter>();
            setParameter(aryParm);

            BaseComm.clsDBObject.BeginTrans();
            try
            {
                BaseComm.clsDBObject.ExecSQL_NoTrans(SaveBodyTest_cmdSQL(actionType), aryParm);

               
                BaseComm.clsDBObject.CommitTrans();
            }
            catch (Exception)
            {
                BaseComm.clsDBObject.RollbackTrans();
                throw new Exception(Language.clsLanguage.SetLanguage("SaveDataError"));//SaveDataError
            }
        }

        /// <summary>
        /// Adds one named parameter per table column, taking each value straight from its field.
        /// The list is shared by the insert and update texts, and extra names unused by a statement
        /// are still added. Numeric fields are never null, so every numeric column is written with
        /// an actual value.
        /// </summary>
        private void setParameter(List<FbParameter> aryParm)
        {
            FbParameter parm;
            parm = new FbParameter("@UUID", FbDbType.VarChar, 50);
            // On a new object this is null unless a save method or the caller set UUID beforehand.
            parm.Value = _UUID;
            aryParm.Add(parm);
            parm = new FbParameter("@FLOGACCOUNT", FbDbType.VarChar, 50);
            // Upper-cased again here because loaded records set the field directly and bypass the
            // property setter.
            parm.Value = _FLOGACCOUNT.ToUpper();
            aryParm.Add(parm);
            parm = new FbParameter("@FDATE", FbDbType.Date);
            // Bound as a Firebird DATE, which has no time of day; the clock time is kept
            // separately in FTIME.
            parm.Value = _FDATE;
            aryParm.Add(parm);
            parm = new FbParameter("@FTIME", FbDbType.VarChar, 50);
            parm.Value = _FTIME;
            aryParm.Add(parm);
            parm = new FbParameter("@FNAME", FbDbType.VarChar, 50);
            parm.Value = _FNAME;
            aryParm.Add(parm);
            parm = new FbParameter("@FSEX", FbDbType.Integer);
            parm.Value = _FSEX;
            aryParm.Add(parm);
            parm = new FbParameter("@FMANTYPE", FbDbType.Integer); 
            parm.Value = _FMANTYPE;
            aryParm.Add(parm);
            parm = new FbParameter("@FAGE", FbDbType.Integer); 
            parm.Value = _FAGE;
            aryParm.Add(parm);
            parm = new FbParameter("@FWEIGHT", FbDbType.Decimal);  
            parm.Value = _FWEIGHT;
            aryParm.Add(parm);
            parm = new FbParameter("@ENGWEIGHT", FbDbType.Decimal); 
            parm.Value = _ENGWEIGHT;
            aryParm.Add(parm);
            parm = new FbParameter("@FHEIGHT", FbDbType.Decimal);  
            parm.Value = _FHEIGHT;
            aryParm.Add(parm);
            parm = new FbParameter("@ENGHEIGHT", FbDbType.Decimal);
            parm.Value = _ENGHEIGHT;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMITESTV", FbDbType.Decimal);
            parm.Value = _FBMITESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBFTESTV", FbDbType.Decimal);
            parm.Value = _FTBFTESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBWTESTV", FbDbType.Decimal);
            parm.Value = _FTBWTESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FVFITESTV", FbDbType.Decimal);
            parm.Value = _FVFITESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMRTESTV", FbDbType.Decimal);
            parm.Value = _FBMRTESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMCTESTV", FbDbType.Decimal);
            parm.Value = _FBMCTESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FSMTESTV", FbDbType.Decimal);
            parm.Value = _FSMTESTV;
            aryParm.Add(parm);
            parm = new FbParameter("@FZHPF",  FbDbType.Decimal); 
            parm.Value = _FZHPF;
            aryParm.Add(parm);
            parm = new FbParameter("@FKCAL", FbDbType.Integer); 
            parm.Value = _FKCAL;
            aryParm.Add(parm);
            parm = new FbParameter("@FKFACTOR", FbDbType.Decimal); 
            parm.Value = _FKFACTOR;
            aryParm.Add(parm);
            parm = new FbParameter("@FIDEALWEIGHT", FbDbType.Decimal); 
            parm.Value = _FIDEALWEIGHT;
            aryParm.Add(parm);
            parm = new FbParameter("@FCONTROLWEIGHT", FbDbType.Decimal); 
            parm.Value = _FCONTROLWEIGHT;
            aryParm.Add(parm);
            parm = new FbParameter("@FCONTROLTBF", FbDbType.Decimal); 
            parm.Value = _FCONTROLTBF;
            aryParm.Add(parm);
            parm = new FbParameter("@FCONTROLSM", FbDbType.Decimal); 
            parm.Value = _FCONTROLSM;
            aryParm.Add(parm);
            // The three text values are bound with length 1000, while account, name and time use
            // 50.
            parm = new FbParameter("@FPJINFO", FbDbType.VarChar, 1000);
            parm.Value = _FPJINFO;
            aryParm.Add(parm);
            parm = new FbParameter("@FJYINFO", FbDbType.VarChar, 1000);
            parm.Value = _FJYINFO;
            aryParm.Add(parm);
            parm = new FbParameter("@FYJINFO", FbDbType.VarChar, 1000); 
            parm.Value = _FYJINFO;
            aryParm.Add(parm);

            parm = new FbParameter("@FBMILSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FBMILSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBFLSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FTBFLSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBWLSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FTBWLSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FVFILSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FVFILSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMRLSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FBMRLSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMCLSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FBMCLSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FSMLSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FSMLSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FWEIGHTLSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FWEIGHTLSTANDARDV;
            aryParm.Add(parm);

            parm = new FbParameter("@FBMIHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FBMIHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBFHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FTBFHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBWHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FTBWHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FVFIHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FVFIHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMRHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FBMRHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMCHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FBMCHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FSMHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FSMHSTANDARDV;
            aryParm.Add(parm);
            parm = new FbParameter("@FWEIGHTHSTANDARDV", FbDbType.Decimal); 
            parm.Value = _FWEIGHTHSTANDARDV;
            aryParm.Add(parm);

            parm = new FbParameter("@FBMIEVALUATIONV", FbDbType.Integer);
            parm.Value = _FBMIEVALUATIONV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBFEVALUATIONV", FbDbType.Integer);
            parm.Value = _FTBFEVALUATIONV;
            aryParm.Add(parm);
            parm = new FbParameter("@FTBWEVALUATIONV", FbDbType.Integer);
            parm.Value = _FTBWEVALUATIONV;
            aryParm.Add(parm);
            parm = new FbParameter("@FVFIEVALUATIONV", FbDbType.Integer);
            parm.Value = _FVFIEVALUATIONV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMREVALUATIONV", FbDbType.Integer);
            parm.Value = _FBMREVALUATIONV;
            aryParm.Add(parm);
            parm = new FbParameter("@FBMCEVALUATIONV", FbDbType.Integer);
            parm.Value = _FBMCEVALUATIONV;
            aryParm.Add(parm);
            parm = new FbParameter("@FSMEVALUATIONV", FbDbType.Integer);
            parm.Value = _FSMEVALUATIONV;
            aryParm.Add(parm);

            // Written as stored; GetBodyAgeAdjusted is not applied on save, so the caller must
            // clamp the value first if that is wanted.
            parm = new FbParameter("@FBODYAGE", FbDbType.Integer);
            parm.Value = _FBODYAGE;
            aryParm.Add(parm);
            parm = new FbParameter("@FBLANCEUP", FbDbType.Decimal);
            parm.Value = _FBLANCEUP;
            aryParm.Add(parm);
            parm = new FbParameter("@FBLANCEDOWN", FbDbType.Decimal);
            parm.Value = _FBLANCEDOWN;
            aryParm.Add(parm);
            parm = new FbParameter("@FBLANCETOTAL", FbDbType.Decimal);
            parm.Value = _FBLANCETOTAL;
            aryParm.Add(parm);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// "O'Neil" becomes "O''Neil". A null input returns null, which string.Format renders as
        /// nothing between the quotes.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
