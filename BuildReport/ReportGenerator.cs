/*
 * Fills a FastReport report from a one-row DataTable of body test results. GenerateReport first
 * turns the row's View* columns into translated text and the unit name, then registers the table
 * as the enabled data source "BodyTest". Next it calls the virtual hooks (logo, position, test
 * number), which do nothing in this class. Finally it writes computed texts, bar sizes and
 * check-box states straight into report objects found by name. A missing object is skipped, and
 * DBNull values count as zero. The bars read _BarLeft and _BarWidth, which this class never sets.
 */
namespace BuildReport {
    using System;
    using System.Data;
    using FastReport;
    using Language;
    using Setting;

    /// <summary>
    /// 报告生成器：以一条体测记录为报告数据，调用各定制函数，再设定模板不能绑定的内容
    /// </summary>
    public class ReportGenerator {
        protected Report _thisReport;
        protected DataTable _dtBodyTest;
        protected float _BarLeft;
        /// <summary>
        /// Bar width for each evaluation level 1–15; level n reads index n-1.
        /// </summary>
        protected float[] _BarWidth = new float[15];

        public ReportGenerator(Report _thisReport) {
            this._thisReport = _thisReport;
        }

        public virtual void ShowTestNo() {
        }

        protected virtual void SetReportLOGO() {
        }

        protected virtual void AdjustRptPos(int RptPosIndex) {
        }

        protected virtual void SetRptLineObjectTop(LineObject aLineObject, float LineTop) {
            aLineObject.Top = LineTop;
        }

        protected virtual void AdjustRptObjectsPos(string RptAllObjPosInfo) {
        }

        /// <summary>
        /// 由一条体测记录（getBodyTest 或 getBodyTest_Remote 的结果）生成报告
        /// </summary>
        /// <param name="dtBodyTest">一条记录</param>
        /// <param name="RptPosIndex">报告模板位置索引：0 大纸，1 小纸</param>
        public void GenerateReport(DataTable dtBodyTest, int RptPosIndex) {
            _dtBodyTest = dtBodyTest;
            // Only the first row is used; an empty table throws here.
            DataRow row = _dtBodyTest.Rows[0];
            // View* 列与 WS、单位：按系统语言与度量
            foreach (string name in new[] { "SexName", "CompareWeight", "ControlWeightAction", "ControlTBFAction", "ControlSMAction" }) {
                // MaxLength -1 lifts the column's length limit; without this, a translated string
                // longer than the limit would throw when assigned.
                _dtBodyTest.Columns["View" + name].MaxLength = -1;
                row["View" + name] = clsLanguage.SetLanguage(row["F" + name].ToString().Trim());
            }
            row["WS"] = clsSetting.WeightScale;
            _dtBodyTest.Columns["ViewUnit"].MaxLength = -1;
            row["ViewUnit"] = clsSetting.getWeightUnitName();
            // FastReport leaves a registered source disabled, so it is enabled here before the
            // report can use it.
            _thisReport.RegisterData(_dtBodyTest.DefaultView, "BodyTest");
            _thisReport.GetDataSource("BodyTest").Enabled = true;

            SetReportLOGO();
            AdjustRptPos(RptPosIndex);
            ShowTestNo();

            // 八项测量值、标准范围与等级条：体重随BMI的等级
            decimal weight = Value(row, "FWEIGHT"), ws = clsSetting.WeightScale, tbf = Value(row, "FTBFTESTV");
            // Each entry holds the item name, its test-value column and its evaluation column.
            // Weight has no evaluation of its own and uses the BMI one.
            string[,] items = { { "Weight", "FWEIGHT", "FBMIEVALUATIONV" }, { "BMI", "FBMITESTV", "FBMIEVALUATIONV" }, { "TBF", "FTBFTESTV", "FTBFEVALUATIONV" },
                { "VFI", "FVFITESTV", "FVFIEVALUATIONV" }, { "TBW", "FTBWTESTV", "FTBWEVALUATIONV" }, { "SM", "FSMTESTV", "FSMEVALUATIONV" },
                { "BMC", "FBMCTESTV", "FBMCEVALUATIONV" }, { "BMR", "FBMRTESTV", "FBMREVALUATIONV" } };
            for (int i = 0; i < 8; i++) {
                // The standard-range columns come from the test column minus "TESTV". For example,
                // FTBFTESTV gives FTBFLSTANDARDV and FTBFHSTANDARDV, and FWEIGHT, which has no
                // TESTV, gives FWEIGHTLSTANDARDV.
                string item = items[i, 0], stdName = items[i, 1].Replace("TESTV", "");
                // Weight and BMC, as both the value and its range, are multiplied by WeightScale;
                // the other items are printed as stored. BMR is formatted without decimals.
                decimal scale = item == "Weight" || item == "BMC" ? ws : 1;
                string format = item == "BMR" ? "0" : "0.0";
                SetText("Text_" + item, (Value(row, items[i, 1]) * scale).ToString(format));
                SetText("Text_" + item + "Period", (Value(row, stdName + "LSTANDARDV") * scale).ToString(format) + clsLanguage.SetLanguage("-")
                    + (Value(row, stdName + "HSTANDARDV") * scale).ToString(format));
                LineObject bar = _thisReport.FindObject("Line" + i) as LineObject;
                if (bar != null) {
                    int level = (int)Value(row, items[i, 2]);
                    // A level outside 1–15, including 0 from DBNull, hides the bar and sets its
                    // width to 0. The conditional also keeps _BarWidth from being read with index
                    // -1 or an index past 14.
                    bar.Visible = level >= 1 && level <= 15;
                    bar.Left = _BarLeft;
                    bar.Width = bar.Visible ? _BarWidth[level - 1] : 0f;
                    // The bar's own Top is passed, so here it stays in place; an override can move
                    // it.
                    SetRptLineObjectTop(bar, bar.Top);
                }
            }

            // 脂肪量、去脂体重及其指数，肌肉脂肪比
            decimal height = Value(row, "FHEIGHT") / 100m, fm = weight * tbf / 100m;
            SetText("Text_FM", (fm * ws).ToString("0.0"));
            SetText("Text_FFM", ((weight - fm) * ws).ToString("0.0"));
            // A height of zero or DBNull leaves FMI and FFMI empty instead of dividing by zero.
            SetText("Text_FMI", height > 0 ? (fm / height / height).ToString("0.0") : "");
            SetText("Text_FFMI", height > 0 ? ((weight - fm) / height / height).ToString("0.0") : "");
            // Muscle-to-fat ratio; for example, SM 30 and TBF 25 give "1.20". TBF of 0 leaves it
            // empty.
            SetText("Text_SM_TBF", tbf > 0 ? (Value(row, "FSMTESTV") / tbf).ToString("0.00") : "");

            // 控制目标
            decimal controlTBF = Value(row, "FCONTROLTBF"), controlSM = Value(row, "FCONTROLSM");
            // The amounts are shown without their sign. Only the signs of FCONTROLTBF and
            // FCONTROLSM choose the boxes: for example, -2 and 1.5 check only IncreaseMuscle, and
            // values that are both zero or below check only MaintainWeight.
            SetText("TextWeightPeriod", (Math.Abs(Value(row, "FCONTROLWEIGHT")) * ws).ToString("0.0") + row["ViewUnit"]);
            SetText("TextTBFPeriod", (Math.Abs(controlTBF) * ws).ToString("0.0") + row["ViewUnit"]);
            SetText("TextSMPeriod", (Math.Abs(controlSM) * ws).ToString("0.0") + row["ViewUnit"]);
            SetChecked("CheckBox_ReduceFat", controlTBF > 0);
            SetChecked("CheckBox_IncreaseMuscle", controlSM > 0);
            SetChecked("CheckBox_MaintainWeight", controlTBF <= 0 && controlSM <= 0);
        }

        static decimal Value(DataRow row, string column) {
            // DBNull reads as 0; any other value that Convert.ToDecimal cannot convert throws.
            return row[column] is DBNull ? 0m : Convert.ToDecimal(row[column]);
        }

        /// <summary>
        /// An object that is absent or of another type is ignored, so a template may leave out any
        /// of these texts.
        /// </summary>
        void SetText(string name, string text) {
            TextObject textObj = _thisReport.FindObject(name) as TextObject;
            if (textObj != null) textObj.Text = text;
        }

        void SetChecked(string name, bool value) {
            CheckBoxObject checkBox = _thisReport.FindObject(name) as CheckBoxObject;
            if (checkBox != null) checkBox.Checked = value;
        }
    }
}
