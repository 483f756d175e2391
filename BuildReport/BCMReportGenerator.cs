/*
 * Lays out and fills a FastReport report that has two paper sizes. AdjustRptPos picks one of two
 * hard-coded layout strings and passes it to AdjustRptObjectsPos, which parses the string and
 * moves each named object it finds. Building either string also sets the shared fields _BarLeft
 * and _BarWidth as a side effect. getAllObjectsPosStringBuilder writes the current layout in the
 * same "Type:Name*Left:..,Top:..,Width:..,Height:.." format joined by '|', so a captured layout
 * can be fed straight back in. ShowTestNo copies identifiers from the first row of _dtBodyTest
 * into named text objects and uses CheckIDCard to decide whether the login and password fields
 * appear.
 */
namespace BuildReport {
    using System;
    using System.Text;
    using System.Data;

    using FastReport;

    /// <summary>
    /// Overrides the base generator's logo, layout and header steps; _thisReport, _dtBodyTest,
    /// _BarLeft and _BarWidth are not declared here, so they are inherited state shared with the
    /// base class.
    /// </summary>
    public class BCMReportGenerator : ReportGenerator {
        //*****************************************構造函數 BEGIN*****************************************
        public BCMReportGenerator(Report _thisReport)
            : base(_thisReport) {
        }
        #region 測試使用

        /// <summary>
        /// 獲取所有對象名稱及尺寸
        /// </summary>
        /// <returns></returns>
        public StringBuilder getAllObjectsPosStringBuilder() {
            // Builds one entry per picture, text, check-box or line object, in the order of
            // _thisReport.AllObjects, and joins the entries with '|'.
            StringBuilder allObjectsPosSb = new StringBuilder();
            // These typed handles are reused on every pass, and each is read only right after its
            // own type test succeeds.
            PictureObject picObj = null;
            TextObject textObj = null;
            CheckBoxObject checkBoxObj = null;
            LineObject lineObj = null;
            string curObjInfo = string.Empty;
            for (int i = 0; i < _thisReport.AllObjects.Count; i++) {
                // Reset on each pass, so an object of any other type appends an empty string and
                // leaves no stray separator.
                curObjInfo = string.Empty;
                if (_thisReport.AllObjects[i] is PictureObject) {
                    picObj = _thisReport.AllObjects[i] as PictureObject;
                    // The separator goes before every entry except the first, judged by whether
                    // the builder already holds text; plain assignment here has the same effect as
                    // the concatenation in the other branches because curObjInfo is empty at this
                    // point.
                    if (allObjectsPosSb.Length > 0) curObjInfo = "|";
                    // Example: picLOGO at 79.15, 62.45 with size 75.6 by 56.7 gives
                    // "PictureObject:picLOGO*Left:79.15,Top:62.45,Width:75.6,Height:56.7", the
                    // same shape AdjustRptObjectsPos parses.
                    curObjInfo = curObjInfo + "PictureObject:" + picObj.Name + "*" +
                        string.Format("Left:{0},Top:{1},Width:{2},Height:{3}", picObj.Left, picObj.Top, picObj.Width, picObj.Height);
                }
                else if (_thisReport.AllObjects[i] is TextObject) {
                    textObj = _thisReport.AllObjects[i] as TextObject;
                    if (allObjectsPosSb.Length > 0) curObjInfo = curObjInfo + "|";
                    curObjInfo = curObjInfo + "TextObject:" + textObj.Name + "*" +
                        string.Format("Left:{0},Top:{1},Width:{2},Height:{3}", textObj.Left, textObj.Top, textObj.Width, textObj.Height);
                }
                else if (_thisReport.AllObjects[i] is CheckBoxObject) {
                    if (allObjectsPosSb.Length > 0) curObjInfo = curObjInfo + "|";
                    checkBoxObj = _thisReport.AllObjects[i] as CheckBoxObject;
                    curObjInfo = curObjInfo + "CheckBoxObject:" + checkBoxObj.Name + "*" +
                        string.Format("Left:{0},Top:{1},Width:{2},Height:{3}", checkBoxObj.Left, checkBoxObj.Top, checkBoxObj.Width, checkBoxObj.Height);
                }
                else if (_thisReport.AllObjects[i] is LineObject) {
                    if (allObjectsPosSb.Length > 0) curObjInfo = curObjInfo + "|";
                    lineObj = _thisReport.AllObjects[i] as LineObject;
                    curObjInfo = curObjInfo + "LineObject:" + lineObj.Name + "*" +
                        string.Format("Left:{0},Top:{1},Width:{2},Height:{3}", lineObj.Left, lineObj.Top, lineObj.Width, lineObj.Height);
                }
                // For an unmatched type this is the empty string, so Append adds nothing.
                allObjectsPosSb.Append(curObjInfo);
            }
            // Returned as a builder; ToString gives a description string that can be used as a
            // layout for AdjustRptObjectsPos.
            return allObjectsPosSb;
        }

        #endregion

        #region 以下为定制报表的函数群
        /// <summary>
        /// Reads row 0 of _dtBodyTest, so the table needs at least one row or Rows[0] throws. Each
        /// field is filled only if the template has an object with that name, and every object it
        /// fills is made visible.
        /// </summary>
        public override void ShowTestNo() {
            // 测量编号 全年序列共8位
            // ①城市码：        1234-5678  5-6位
            // ②机构码：        1234-5678  7-8位
            DataRow rowDr = _dtBodyTest.Rows[0];
            // FInstitutionCode must have at least 8 characters. Substring(4,2) takes the 5th and
            // 6th characters and Substring(6,2) the 7th and 8th, so "12345678" gives "56" here and
            // "78" below. A shorter value makes Substring throw.
            TextObject textObj = _thisReport.FindObject("Text_CityName") as TextObject;
            if (textObj != null) {
                textObj.Text = rowDr["FInstitutionCode"].ToString().Substring(4, 2);
                textObj.Visible = true;
            }
            textObj = _thisReport.FindObject("Text_InstitutionCode") as TextObject;
            if (textObj != null) {
                textObj.Text = rowDr["FInstitutionCode"].ToString().Substring(6, 2);
                textObj.Visible = true;
            }
            // Copied as-is through ToString, so a DBNull value prints as an empty string.
            textObj = _thisReport.FindObject("Text_TestNo") as TextObject;
            if (textObj != null) {
                textObj.Text = rowDr["FTestNo"].ToString();
                textObj.Visible = true;
            }
            textObj = _thisReport.FindObject("Text_GlobalID") as TextObject;
            if (textObj != null) {
                textObj.Text = rowDr["FGlobalReportID"].ToString();
                textObj.Visible = true;
            }

            //登录账号
            bool IsIDCard = false;
            // The login field starts hidden. It shows only a fixed placeholder, never the account
            // itself, and only when the trimmed FLogAccount passes CheckIDCard.
            textObj = _thisReport.FindObject("Text_LogAccount") as TextObject;
            if (textObj != null) {
                textObj.Visible = false;
                if (CheckIDCard(rowDr["FLogAccount"].ToString().Trim())) {
                    textObj.Text = "(您的身份证号)";
                    textObj.Visible = true;
                    IsIDCard = true;
                }
            }
            //密码
            textObj = _thisReport.FindObject("Text_Password") as TextObject;
            if (textObj != null) {
                textObj.Visible = false;
                if (IsIDCard) {
                    // The FPHONE column supplies the text shown in the password field.
                    textObj.Text = rowDr["FPHONE"].ToString();
                    textObj.Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns true only for an 18-character string whose first 17 characters are digits, whose
        /// characters 7 to 14 form a real date with a year 5 to 100 years before the current one,
        /// and whose last character equals a check character computed from the first 17 digits.
        /// Null input throws on Length.
        /// </summary>
        public static bool CheckIDCard(string IDCard) {
            if (IDCard.Length != 18) {
                return false;
            }
            // IndexOf on the digit list rejects any non-digit among the first 17 characters. The
            // 18th is left for the check character, which may be a letter.
            for (int i = 0; i < 17; i++) {
                if ("1234567890".IndexOf(IDCard.ToUpper()[i]) < 0) {
                    return false;
                }
            }
            // These parses cannot fail, because the loop above already required digits at these
            // positions. For example, "19900101" starting at index 6 gives year 1990, month 1 and
            // day 1.
            int year = int.Parse(IDCard.Trim().Substring(6, 4));
            int month = int.Parse(IDCard.Trim().Substring(10, 2));
            int day = int.Parse(IDCard.Trim().Substring(12, 2));

            // This initial value is overwritten by TryParse; dt serves only as the out target.
            DateTime dt = DateTime.Now;
            // The parts are rejoined as "year-month-day", so an impossible date such as month 13
            // or day 30 of February fails to parse and the number is rejected.
            if (DateTime.TryParse(string.Format("{0}-{1}-{2}", year, month, day), out dt)) {
                // If the current year is Y, only birth years from Y-100 through Y-5 pass; the
                // check uses whole years only and ignores month and day.
                if ((DateTime.Now.Year - year) > 100 || (DateTime.Now.Year - year < 5)) {
                    return false;
                }
            }
            else {
                return false;
            }

            // One weight for each of the first 17 digits; the check character is derived from
            // their weighted sum.
            int[] Wi = new int[] { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };

            int sum = 0;
            for (int i = 0; i < 17; i++) {
                // Each character is turned into a one-character string and parsed, giving its
                // digit value 0 to 9.
                sum += int.Parse(IDCard.ToUpper()[i].ToString()) * Wi[i];
            }

            // The remainder is 0 to 10, and str_Ver has exactly 11 characters, so every remainder
            // selects a character. For example, a sum of 200 gives 200 % 11 = 2, and index 2 of
            // str_Ver is 'X'.
            int check = sum % 11;

            string str_Ver = "10X98765432";

            // Both sides are upper-cased, so a lowercase 'x' in the last position matches 'X'.
            if (IDCard.ToUpper()[17] != str_Ver.ToUpper()[check]) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Hides both logo pictures whenever they exist in the template and ignores any that are
        /// missing; nothing in this class makes them visible again.
        /// </summary>
        protected override void SetReportLOGO() {
            PictureObject pic = _thisReport.FindObject("picLOGO") as PictureObject;
            if (pic != null) {
                pic.Visible = false;
            }
            pic = _thisReport.FindObject("pic_ACELOGO") as PictureObject;
            if (pic != null) {
                pic.Visible = false;
            }
        }

        /// <summary>
        /// 根据接口参数调整报告的位置
        /// </summary>
        /// <param name="RptPosIndex">报告模板位置索引</param>
        protected override void AdjustRptPos(int RptPosIndex) {
            PictureObject pic;
            // Assumes the template has at least one page; Pages[0] throws on an empty page
            // collection.
            PageBase thisReport_Pages = _thisReport.Pages[0];
            pic = _thisReport.FindObject("pic_background") as PictureObject;
            // 0 selects the big layout and 1 the small one. Any other value moves no objects and
            // leaves background printability and page offset unchanged.
            if (RptPosIndex == 0) {//大的尺寸
                // The layout builder runs as the argument, so _BarLeft and _BarWidth already hold
                // the big-layout values before any object is moved.
                AdjustRptObjectsPos(BigRptObjPosDesc());
                if (pic != null)
                    pic.Printable = false;//大纸模板需要去掉图片打印
                if (thisReport_Pages != null) {//位置微调
                    thisReport_Pages.Left = 0f;
                    thisReport_Pages.Top = 0f;
                }
            }
            else if (RptPosIndex == 1) {//小的尺寸
                AdjustRptObjectsPos(SmallRptObjPosDesc());
                if (pic != null)
                    pic.Printable = true;
                if (thisReport_Pages != null) {//位置微调
                    // The small layout moves the whole page 40 units right and 60 units down,
                    // while the big layout resets it to 0, 0.
                    thisReport_Pages.Left = 40f;
                    thisReport_Pages.Top = 60f;
                }
            }
            thisReport_Pages.Width = 10f;
        }

        /// <summary>
        /// 工具，取正确的报告对象以及正确坐标的调整表达式
        /// </summary>
        /// <returns>正确的报告对象以及正确坐标的调整表达式</returns>
        private string SmallRptObjPosDesc() {
            // Besides returning the layout, this overwrites the shared bar fields, so _BarWidth
            // must hold at least 15 elements. The 15 widths are the same values, in the same
            // order, as the widths of lines x1 to x15 in the string below.
            _BarLeft = 310.6f;
            _BarWidth[0] = 7.56f;
            _BarWidth[1] = 17.01f;
            _BarWidth[2] = 26.46f;
            _BarWidth[3] = 35.91f;
            _BarWidth[4] = 45.36f;
            _BarWidth[5] = 53.3f;
            _BarWidth[6] = 64.26f;
            _BarWidth[7] = 71.82f;
            _BarWidth[8] = 79.38f;
            _BarWidth[9] = 90.72f;
            _BarWidth[10] = 97.52f;
            _BarWidth[11] = 108.49f;
            _BarWidth[12] = 117.56f;
            _BarWidth[13] = 125.87f;
            _BarWidth[14] = 134.19f;
            
            // Each entry is "Type:Name*Left:..,Top:..,Width:..,Height:..". The type label must
            // match the object's actual class, because AdjustRptObjectsPos casts with as and then
            // sets members on the result. Names missing from the template are skipped, and lines
            // have Height 0.
            string rst = "" +
                "PictureObject:pic_background*Left:0,Top:0.78,Width:756,Height:1001.7" +
                "|PictureObject:picLOGO*Left:79.15,Top:62.45,Width:75.6,Height:56.7" +
                "|TextObject:Text_Name*Left:94.6,Top:184.85,Width:75.6,Height:22.68" +
                "|TextObject:Text_AGE*Left:336.75,Top:188.3,Width:75.6,Height:18.9" +
                "|TextObject:Text_Sex*Left:264.7,Top:188.85,Width:56.7,Height:17.01" +
                "|TextObject:Text_RptDate*Left:497.4,Top:189.3,Width:85.05,Height:17.01" +
                "|TextObject:Text_Time*Left:584,Top:189.3,Width:47.25,Height:17.01" +
                "|TextObject:Text_BodyAge*Left:561.1,Top:264.9,Width:75.6,Height:15.12" +
                "|TextObject:Text_ZHPF*Left:561.1,Top:238.55,Width:75.6,Height:18.9" +
                "|TextObject:Text_KCAL*Left:498.85,Top:487.15,Width:75.6,Height:18.9" +
                "|TextObject:Text_Weight*Left:166.75,Top:307.15,Width:56.7,Height:18.9" +
                "|TextObject:Text_WeightPeriod*Left:217,Top:307.7,Width:103,Height:18.9" +
                "|TextObject:Text_BMI*Left:167.4,Top:333.5,Width:56.7,Height:18.9" +
                "|TextObject:Text_BMIPeriod*Left:217,Top:333.5,Width:103,Height:18.9" +
                "|TextObject:Text_TBF*Left:165.3,Top:357.4,Width:56.7,Height:18.9" +
                "|TextObject:Text_TBFPeriod*Left:217,Top:359.4,Width:103,Height:18.9" +
                "|TextObject:Text_VFI*Left:165.95,Top:386.2,Width:56.7,Height:18.9" +
                "|TextObject:Text_VFIPeriod*Left:217,Top:386.2,Width:103,Height:18.9" +
                "|TextObject:Text_TBW*Left:165.95,Top:409.55,Width:56.7,Height:18.9" +
                "|TextObject:Text_TBWPeriod*Left:217,Top:409.55,Width:103,Height:18.9" +
                "|TextObject:Text_SM*Left:165.95,Top:435.9,Width:56.7,Height:18.9" +
                "|TextObject:Text_SMPeriod*Left:217,Top:435.9,Width:103,Height:18.9" +
                "|TextObject:Text_BMC*Left:164.3,Top:462.8,Width:56.7,Height:18.9" +
                "|TextObject:Text_BMCPeriod*Left:217,Top:462.8,Width:103,Height:18.9" +
                "|TextObject:Text_BMR*Left:165.3,Top:490.15,Width:56.7,Height:18.9" +
                "|TextObject:Text_BMRPeriod*Left:217,Top:490.05,Width:103,Height:18.9" +
                "|TextObject:Text_FM*Left:173.65,Top:578.75,Width:60.48,Height:18.9" +
                "|TextObject:Text_FMI*Left:173.65,Top:616.55,Width:60.48,Height:18.9" +
                "|TextObject:Text_FFM*Left:173.65,Top:656.35,Width:60.48,Height:18.9" +
                "|TextObject:Text_FFMI*Left:173.65,Top:692.6,Width:60.48,Height:18.9" +
                "|TextObject:Text_BodyEvaluation*Left:89.6,Top:800,Width:275.94,Height:141.6" +
                "|TextObject:Text_HealthAdvice*Left:396,Top:800,Width:236.25,Height:141.6" +
                "|TextObject:Text_SM_TBF*Left:173.65,Top:730.4,Width:60.48,Height:18.9" +
                "|TextObject:TextWeightControl*Left:486.4,Top:368.85,Width:37.8,Height:16.25" +
                "|TextObject:TextWeightPeriod*Left:546.65,Top:369.07,Width:100.17,Height:13.23" +
                "|TextObject:TextTBFControl*Left:485.95,Top:406.1,Width:37.8,Height:16.25" +
                "|TextObject:TextTBFPeriod*Left:548.55,Top:404.1,Width:100.17,Height:16.25" +
                "|TextObject:TextSMControl*Left:485.95,Top:388.2,Width:37.8,Height:16.25" +
                "|TextObject:TextSMPeriod*Left:547.65,Top:388.75,Width:100.17,Height:15.12" +
                "|LineObject:Line0*Left:310.4,Top:317.6,Width:97.52,Height:0" +
                "|LineObject:Line1*Left:310.4,Top:343.95,Width:97.52,Height:0" +
                "|LineObject:Line2*Left:310.4,Top:368.3,Width:79.38,Height:0" +
                "|LineObject:Line3*Left:310.4,Top:394.65,Width:90.72,Height:0" +
                "|LineObject:Line4*Left:310.4,Top:420,Width:79.38,Height:0" +
                "|LineObject:Line5*Left:310.4,Top:444.9,Width:71.82,Height:0" +
                "|LineObject:Line6*Left:310.4,Top:470.25,Width:79.38,Height:0" +
                "|LineObject:Line7*Left:310.4,Top:500.15,Width:79.38,Height:0" +
                "|CheckBoxObject:CheckBox_ReduceFat*Left:483.95,Top:341.5,Width:18.9,Height:18.9" +
                "|TextObject:Text_GlobalID*Left:174.65,Top:188.3,Width:75.6,Height:17.01" +
                "|CheckBoxObject:CheckBox_IncreaseMuscle*Left:548.55,Top:342.5,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_MaintainWeight*Left:614.15,Top:342.5,Width:18.9,Height:18.9" +
                "|TextObject:Text_FMPeriod*Left:228.7,Top:577.65,Width:102.06,Height:18.9" +
                "|TextObject:Text_FMIPeriod*Left:228.8,Top:616.9,Width:102.06,Height:18.9" +
                "|TextObject:Text_FFMPeriod*Left:228.8,Top:655.7,Width:102.06,Height:18.9" +
                "|TextObject:Text_FFMIPeriod*Left:228.7,Top:691.95,Width:102.06,Height:18.9" +
                "|TextObject:Text_SM_TBFPeriod*Left:228.25,Top:729.75,Width:102.06,Height:18.9" +
                "|TextObject:Text_FBLANCEUP*Left:548.65,Top:561.2,Width:79.38,Height:18.9" +
                "|TextObject:FBLANCETOTAL*Left:542.65,Top:635.8,Width:88.83,Height:18.9" +
                "|TextObject:FBLANCEDOWN*Left:546.65,Top:705.95,Width:88.83,Height:18.9" +
                "|TextObject:TextTBWControl*Left:485.95,Top:423.9,Width:37.8,Height:16.25" +
                "|TextObject:TextBMCControl*Left:485.95,Top:443.8,Width:37.8,Height:16.25" +
                "|CheckBoxObject:CheckBox_UPOk*Left:454.6,Top:590.55,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_UPEhLeft*Left:536.2,Top:590.55,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_UPEhRight*Left:618.25,Top:590.55,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_BodyOK*Left:454.6,Top:663.15,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_BodyEhLeft*Left:535.2,Top:661.7,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_BodyEhRight*Left:617.25,Top:660.7,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_DOWNOK*Left:456.15,Top:735.75,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_DOWNEhLeft*Left:534.65,Top:735.3,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_DOWNEhRight*Left:616.25,Top:735.3,Width:18.9,Height:18.9" +
                "|TextObject:TextTBWPeriod*Left:548.55,Top:423.9,Width:100.17,Height:16.25" +
                "|TextObject:TextBMCPeriod*Left:548,Top:442.8,Width:100.17,Height:16.25" +
                "|TextObject:Text_CityName*Left:93.05,Top:129.95,Width:52.92,Height:13.23" +
                "|TextObject:Text_InstitutionCode*Left:168.65,Top:130.95,Width:62.37,Height:13.23" +
                "|TextObject:Text_TestNo*Left:259.15,Top:130.5,Width:71.82,Height:13.23" +
                "|TextObject:Text_LogAccount*Left:408.8,Top:129.85,Width:94.5,Height:17.01" +
                "|TextObject:Text_Password*Left:552.55,Top:129.85,Width:94.5,Height:17.01" +
                "|TextObject:Text_Height*Left:413.8,Top:188.55,Width:85.05,Height:17.01"+
                "|LineObject:x1*Left:309.85,Top:520.3,Width:7.56,Height:0"+
                "|LineObject:x2*Left:309.85,Top:529.75,Width:17.01,Height:0"+
                "|LineObject:x3*Left:309.85,Top:539.2,Width:26.46,Height:0"+
                "|LineObject:x4*Left:309.85,Top:510.85,Width:35.91,Height:0"+
                "|LineObject:x5*Left:309.85,Top:482.5,Width:45.36,Height:0"+
                "|LineObject:x6*Left:309.85,Top:491.95,Width:53.3,Height:0"+
                "|LineObject:x7*Left:309.4,Top:453.6,Width:64.26,Height:0"+
                "|LineObject:x8*Left:309.85,Top:434.7,Width:71.82,Height:0"+
                "|LineObject:x9*Left:310.85,Top:427.25,Width:79.38,Height:0"+
                "|LineObject:x10*Left:309.85,Top:406.35,Width:90.72,Height:0"+
                "|LineObject:x11*Left:310.85,Top:378,Width:97.52,Height:0"+
                "|LineObject:x12*Left:309.85,Top:352.65,Width:108.49,Height:0"+
                "|LineObject:x13*Left:309.85,Top:330.75,Width:117.56,Height:0"+
                "|LineObject:x14*Left:309.85,Top:387.45,Width:125.87,Height:0"+
                "|LineObject:x15*Left:309.85,Top:311.85,Width:134.19,Height:0"
                ;
            // The last entry has no trailing '|'. Adding one would create an empty entry that
            // AdjustRptObjectsPos cannot split into its parts.
            return rst;
        }
        /// <summary>
        /// Same contract as SmallRptObjPosDesc, with the big layout's values. This string lists no
        /// x1 to x15 lines, so those keep whatever position the template or an earlier call gave
        /// them. Line0 to Line7 are given left 0 and width 0.
        /// </summary>
        private string BigRptObjPosDesc() {
            // The bar fields are overwritten with the big layout's values, so whichever layout
            // string was built last decides what _BarLeft and _BarWidth hold.
            _BarLeft = 346.75f;
            _BarWidth[0] = 7.94f;
            _BarWidth[1] = 17.39f;
            _BarWidth[2] = 27.22f;
            _BarWidth[3] = 37.8f;
            _BarWidth[4] = 47.25f;
            _BarWidth[5] = 58.59f;
            _BarWidth[6] = 68.04f;
            _BarWidth[7] = 78.62f;
            _BarWidth[8] = 88.07f;
            _BarWidth[9] = 98.28f;
            _BarWidth[10] = 108.61f;
            _BarWidth[11] = 117.94f;
            _BarWidth[12] = 130f;
            _BarWidth[13] = 138.73f;
            _BarWidth[14] = 149.69f;
            // The background here is 793.8 by 1122.66, against 756 by 1001.7 in the small layout.
            string rst = "" +
                "PictureObject:pic_background*Left:0,Top:0,Width:793.8,Height:1122.66" +
                "|PictureObject:picLOGO*Left:79.15,Top:62.45,Width:75.6,Height:56.7" +
                "|TextObject:Text_Name*Left:107.6,Top:197.85,Width:75.6,Height:22.68" +
                "|TextObject:Text_AGE*Left:379.2,Top:201.2,Width:75.6,Height:18.9" +
                "|TextObject:Text_Sex*Left:300.25,Top:201.85,Width:56.7,Height:17.01" +
                "|TextObject:Text_RptDate*Left:556.4,Top:202.3,Width:85.05,Height:17.01" +
                "|TextObject:Text_Time*Left:646.45,Top:200.75,Width:47.25,Height:17.01" +
                "|TextObject:Text_BodyAge*Left:629.1,Top:283.9,Width:75.6,Height:15.12" +
                "|TextObject:Text_ZHPF*Left:629.1,Top:256.55,Width:75.6,Height:18.9" +
                "|TextObject:Text_KCAL*Left:560.65,Top:523.95,Width:75.6,Height:18.9" +
                "|TextObject:Text_Weight*Left:187.65,Top:330.85,Width:62.37,Height:18.9" +
                "|TextObject:Text_WeightPeriod*Left:253.35,Top:330.95,Width:86.94,Height:18.9" +
                "|TextObject:Text_BMI*Left:187.49,Top:358.2,Width:62.37,Height:18.9" +
                "|TextObject:Text_BMIPeriod*Left:253,Top:357.75,Width:90.72,Height:18.9" +
                "|TextObject:Text_TBF*Left:187.49,Top:387.55,Width:62.37,Height:18.9" +
                "|TextObject:Text_TBFPeriod*Left:254.35,Top:387.55,Width:90.72,Height:18.9" +
                "|TextObject:Text_VFI*Left:187.49,Top:413.35,Width:62.37,Height:18.9" +
                "|TextObject:Text_VFIPeriod*Left:254.35,Top:413.35,Width:90.72,Height:18.9" +
                "|TextObject:Text_TBW*Left:187.49,Top:441.15,Width:62.37,Height:18.9" +
                "|TextObject:Text_TBWPeriod*Left:252.9,Top:440.7,Width:90.72,Height:18.9" +
                "|TextObject:Text_SM*Left:187.49,Top:467.5,Width:62.37,Height:18.9" +
                "|TextObject:Text_SMPeriod*Left:252.9,Top:468.05,Width:90.72,Height:18.9" +
                "|TextObject:Text_BMC*Left:187.49,Top:495.4,Width:62.37,Height:18.9" +
                "|TextObject:Text_BMCPeriod*Left:253.35,Top:495.5,Width:90.72,Height:18.9" +
                "|TextObject:Text_BMR*Left:187.49,Top:526.2,Width:62.37,Height:18.9" +
                "|TextObject:Text_BMRPeriod*Left:242.45,Top:526.2,Width:109.62,Height:18.9" +
                "|TextObject:Text_FM*Left:192.55,Top:621.9,Width:69.93,Height:18.9" +
                "|TextObject:Text_FMI*Left:192.4,Top:663.05,Width:69.93,Height:18.9" +
                "|TextObject:Text_FFM*Left:192.4,Top:702.95,Width:69.93,Height:18.9" +
                "|TextObject:Text_FFMI*Left:192.4,Top:743,Width:69.93,Height:18.9" +
                "|TextObject:Text_BodyEvaluation*Left:98.05,Top:846.95,Width:309.96,Height:160.5" +
                "|TextObject:Text_HealthAdvice*Left:437.25,Top:846.7,Width:272.16,Height:160.5" +
                "|TextObject:Text_SM_TBF*Left:192.4,Top:782.9,Width:69.93,Height:18.9" +
                "|TextObject:TextWeightControl*Left:545,Top:394.1,Width:37.8,Height:16.25" +
                "|TextObject:TextWeightPeriod*Left:609.25,Top:397.32,Width:100.17,Height:13.23" +
                "|TextObject:TextTBFControl*Left:544.55,Top:433.8,Width:37.8,Height:16.25" +
                "|TextObject:TextTBFPeriod*Left:610.05,Top:433.25,Width:100.17,Height:16.25" +
                "|TextObject:TextSMControl*Left:544.55,Top:413.45,Width:37.8,Height:16.25" +
                "|TextObject:TextSMPeriod*Left:610.15,Top:415.45,Width:100.17,Height:15.12" +
                "|LineObject:Line0*Left:0,Top:339.95,Width:0,Height:0" +
                "|LineObject:Line1*Left:0,Top:368.75,Width:0,Height:0" +
                "|LineObject:Line2*Left:0,Top:394.55,Width:0,Height:0" +
                "|LineObject:Line3*Left:0,Top:422.35,Width:0,Height:0" +
                "|LineObject:Line4*Left:0,Top:449.6,Width:0,Height:0" +
                "|LineObject:Line5*Left:0,Top:476.6,Width:0,Height:0" +
                "|LineObject:Line6*Left:0,Top:504.85,Width:0,Height:0" +
                "|LineObject:Line7*Left:0,Top:536.4,Width:0,Height:0" +
                "|CheckBoxObject:CheckBox_ReduceFat*Left:541.75,Top:365.85,Width:18.9,Height:18.9" +
                "|TextObject:Text_GlobalID*Left:199.65,Top:201.75,Width:75.6,Height:17.01" +
                "|CheckBoxObject:CheckBox_IncreaseMuscle*Left:616.25,Top:366.85,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_MaintainWeight*Left:688.75,Top:366.75,Width:18.9,Height:18.9" +
                "|TextObject:Text_FMPeriod*Left:260.5,Top:623.25,Width:102.06,Height:18.9" +
                "|TextObject:Text_FMIPeriod*Left:261.05,Top:663.4,Width:102.06,Height:18.9" +
                "|TextObject:Text_FFMPeriod*Left:261.15,Top:702.75,Width:102.06,Height:18.9" +
                "|TextObject:Text_FFMIPeriod*Left:261.5,Top:743.35,Width:102.06,Height:18.9" +
                "|TextObject:Text_SM_TBFPeriod*Left:261.5,Top:782.7,Width:102.06,Height:18.9" +
                "|TextObject:Text_FBLANCEUP*Left:616.9,Top:601.7,Width:79.38,Height:18.9" +
                "|TextObject:FBLANCETOTAL*Left:613.35,Top:679.95,Width:88.83,Height:18.9" +
                "|TextObject:FBLANCEDOWN*Left:614.25,Top:757,Width:88.83,Height:18.9" +
                "|TextObject:TextTBWControl*Left:544.55,Top:454.6,Width:37.8,Height:16.25" +
                "|TextObject:TextBMCControl*Left:544.55,Top:474.5,Width:37.8,Height:16.25" +
                "|CheckBoxObject:CheckBox_UPOk*Left:508.75,Top:635.25,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_UPEhLeft*Left:598.35,Top:634.15,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_UPEhRight*Left:687.85,Top:633.15,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_BodyOK*Left:509.3,Top:709.75,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_BodyEhLeft*Left:598.35,Top:709.75,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_BodyEhRight*Left:687.75,Top:710.3,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_DOWNOK*Left:508.85,Top:788.25,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_DOWNEhLeft*Left:599.35,Top:788.9,Width:18.9,Height:18.9" +
                "|CheckBoxObject:CheckBox_DOWNEhRight*Left:687.85,Top:788.35,Width:18.9,Height:18.9" +
                "|TextObject:TextTBWPeriod*Left:609.7,Top:453.6,Width:100.17,Height:16.25" +
                "|TextObject:TextBMCPeriod*Left:607.6,Top:472.4,Width:100.17,Height:16.25" +
                "|TextObject:Text_CityName*Left:108.05,Top:140.87,Width:52.92,Height:13.23" +
                "|TextObject:Text_InstitutionCode*Left:192.65,Top:141.97,Width:62.37,Height:13.23" +
                "|TextObject:Text_TestNo*Left:291.15,Top:141.5,Width:71.82,Height:13.23" +
                "|TextObject:Text_LogAccount*Left:462.8,Top:141.85,Width:94.5,Height:13.23" +
                "|TextObject:Text_Password*Left:620.55,Top:139.85,Width:94.5,Height:13.23" +
                "|TextObject:Text_Height*Left:466.6,Top:202.99,Width:85.05,Height:17.01"
                ;
            // Uses the same '|' and '*' separators and no trailing separator, matching the parser.
            return rst;
        }
        /// <summary>
        /// 调整报告中的【线段对象】的上下坐标
        /// </summary>
        /// <param name="aLineObject">【线段对象】</param>
        /// <param name="LineTop">坐标位置</param>
        protected override void SetRptLineObjectTop(LineObject aLineObject, float LineTop) {
        }
        /// <summary>
        /// 工具，根据给定的坐标彻底调整报告上所有对象的坐标
        /// </summary>
        /// <param name="RptAllObjPosInfo">给定的坐标信息</param>
        protected override void AdjustRptObjectsPos(string RptAllObjPosInfo) {
            // Only the exact empty string returns early; a null argument would throw on Split.
            if (RptAllObjPosInfo == "") return;
            // Example: the entry
            // "TextObject:Text_Name*Left:94.6,Top:184.85,Width:75.6,Height:22.68" gives type
            // TextObject, name Text_Name, Left 94.6, Top 184.85, Width 75.6 and Height 22.68.
            string[] ObjPoss = RptAllObjPosInfo.Split('|');
            for (int i = 0; i < ObjPoss.Length; i++) {
                // Splitting on '*' gives the "Type:Name" part in Objs[0] and the position list in
                // Objs[1]; an entry without '*' makes Objs[1] throw.
                string[] Objs = ObjPoss[i].Split('*');
                string ObjType = Objs[0].Split(':')[0];
                string ObjName = Objs[0].Split(':')[1];
                // Positions are read by index, so they must come in the order Left, Top, Width,
                // Height. The labels before each ':' are never checked.
                string[] Poss = Objs[1].Split(',');
                float Left = Convert.ToSingle(Poss[0].Split(':')[1]);
                float Top = Convert.ToSingle(Poss[1].Split(':')[1]);
                float Width = Convert.ToSingle(Poss[2].Split(':')[1]);
                float Height = Convert.ToSingle(Poss[3].Split(':')[1]);
                // A name the template lacks makes FindObject return null, and the entry is
                // skipped, so one layout string works with templates that omit some objects.
                object Obj = _thisReport.FindObject(ObjName);
                if (Obj != null) {
                    // A type label other than these four leaves the found object where it is. A
                    // label that does not match the object's class makes the as cast null, so
                    // setting Left throws NullReferenceException.
                    if (ObjType == "PictureObject") { (Obj as PictureObject).Left = Left; (Obj as PictureObject).Top = Top; (Obj as PictureObject).Width = Width; (Obj as PictureObject).Height = Height; }
                    else if (ObjType == "TextObject") { (Obj as TextObject).Left = Left; (Obj as TextObject).Top = Top; (Obj as TextObject).Width = Width; (Obj as TextObject).Height = Height; }
                    else if (ObjType == "CheckBoxObject") { (Obj as CheckBoxObject).Left = Left; (Obj as CheckBoxObject).Top = Top; (Obj as CheckBoxObject).Width = Width; (Obj as CheckBoxObject).Height = Height; }
                    else if (ObjType == "LineObject") { (Obj as LineObject).Left = Left; (Obj as LineObject).Top = Top; (Obj as LineObject).Width = Width; (Obj as LineObject).Height = Height; }
                }
            }
        }
        #endregion

    }
}
