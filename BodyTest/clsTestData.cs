/*
 * Holds a fixed in-memory table of body-composition reference bands and uses it to bound or grade
 * a customer's measurements. The static constructor builds the column schema and then seeds the
 * rows, so the table is complete before any public method reads it. A lookup builds a DataView row
 * filter from the test item plus the customer's sex, ManType, age or a weight argument, as chosen
 * per item by GetTypeCompareValue, and reads the matching rows through the table's one shared
 * DefaultView. Methods that take a key array first compare it with CheckKeys and return zeros or
 * -1 when it does not match. GetDataMaxAndMin returns one item's overall and standard limits,
 * GetStdValuePair gathers those for seven items, and TestResultLever turns a measured value into a
 * band-and-step level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Setting;

namespace BodyTest
{
    /// <summary>
    /// Static only: the reference table below is its only state, and the static constructor fills
    /// it once when the class is first used.
    /// </summary>
    public static class clsTestData
    {
        /// <summary>
        /// One row per item, band and customer group. Lookups reuse this table's DefaultView, which
        /// is the same view object on every access, so a RowFilter set by one call stays in force
        /// until the next call sets or clears it.
        /// </summary>
        private static DataTable dtTestStandard = new DataTable();

        //驗證訊息
        private static object[] Keys = new  object[]{
                "KEY_PLACEHOLDER_01",
                "KEY_PLACEHOLDER_02",
                "KEY_PLACEHOLDER_03",
                "KEY_PLACEHOLDER_04",
                "KEY_PLACEHOLDER_05",
                DateTime.Parse("2000-01-01 00:00:00.000"),
                "KEY_PLACEHOLDER_07",
                "KEY_PLACEHOLDER_08",
                "KEY_PLACEHOLDER_09",
                0,
                "KEY_PLACEHOLDER_11",
                "KEY_PLACEHOLDER_12",
                "KEY_PLACEHOLDER_13",
                "KEY_PLACEHOLDER_14",
                "KEY_PLACEHOLDER_15",
                "KEY_PLACEHOLDER_16",
                "KEY_PLACEHOLDER_17",
                "KEY_PLACEHOLDER_18",
                "KEY_PLACEHOLDER_19",
                "KEY_PLACEHOLDER_20"
        };       

        //初始化資料
        static clsTestData()
        {
            // The schema must exist before InitTestStandardDataRow runs, because NewRow builds a
            // row from the current columns. With these two calls swapped, the first column
            // assignment on a new row would fail because the column does not exist yet.
            InitTestStandardCol();
            // Seeding runs last, so every row goes into a table whose twelve columns are already
            // in place.
            InitTestStandardDataRow();
        }

        //初始化table欄位
        private static void InitTestStandardCol()
        {
            // The table comes fresh from the field initializer, so this leaves exactly the twelve
            // columns added below.
            dtTestStandard.Columns.Clear();

            //檢測項目
            DataColumn l_dc = new DataColumn();
            // Int32 columns hold the item and band enum values and the group selectors, and
            // filters compare them against integer values.
            l_dc.ColumnName = "TTestItemType";
            l_dc.DataType = Type.GetType("System.Int32");
            dtTestStandard.Columns.Add(l_dc);

            //狀態
            l_dc = new DataColumn();
            // TStandard is the band of the row, and TestResultLever starts its level from this
            // stored int.
            l_dc.ColumnName = "TStandard";
            l_dc.DataType = Type.GetType("System.Int32");
            dtTestStandard.Columns.Add(l_dc);

            //性別
            l_dc = new DataColumn();
            // TSex is tested only for items whose GetTypeCompareValue list contains code 3.
            l_dc.ColumnName = "TSex";
            l_dc.DataType = Type.GetType("System.Int32");
            dtTestStandard.Columns.Add(l_dc);

            //ManType
            l_dc = new DataColumn();
            // TManType is tested only for BMI, and only ever against 1 or 2.
            l_dc.ColumnName = "TManType";
            l_dc.DataType = Type.GetType("System.Int32");
            dtTestStandard.Columns.Add(l_dc);

            //年齡範圍下限
            l_dc = new DataColumn();
            // TAgeDown and TAgeUp are inclusive: a row matches when TAgeDown <= age <= TAgeUp.
            l_dc.ColumnName = "TAgeDown";
            l_dc.DataType = Type.GetType("System.Int32");
            dtTestStandard.Columns.Add(l_dc);

            //年齡範圍上限
            l_dc = new DataColumn();
            l_dc.ColumnName = "TAgeUp";
            l_dc.DataType = Type.GetType("System.Int32");
            dtTestStandard.Columns.Add(l_dc);

            //體重範圍下限
            l_dc = new DataColumn();
            // The weight bounds are decimal and inclusive, and they are tested only for BMC, with
            // the weight argument rather than a customer field.
            l_dc.ColumnName = "TWeightDown";
            l_dc.DataType = Type.GetType("System.Decimal");
            dtTestStandard.Columns.Add(l_dc);

            //體重範圍上限
            l_dc = new DataColumn();
            l_dc.ColumnName = "TWeightUp";
            l_dc.DataType = Type.GetType("System.Decimal");
            dtTestStandard.Columns.Add(l_dc);

            //Value1
            l_dc = new DataColumn();
            // TValue1 opens a band and TValue4 closes it, both inclusive in TestResultLever's
            // filter. TValue2 and TValue3 are the inner steps that raise the level within the
            // band.
            l_dc.ColumnName = "TValue1";
            l_dc.DataType = Type.GetType("System.Decimal");
            dtTestStandard.Columns.Add(l_dc);

            //Value2
            l_dc = new DataColumn();
            l_dc.ColumnName = "TValue2";
            l_dc.DataType = Type.GetType("System.Decimal");
            dtTestStandard.Columns.Add(l_dc);

            //Value3
            l_dc = new DataColumn();
            l_dc.ColumnName = "TValue3";
            l_dc.DataType = Type.GetType("System.Decimal");
            dtTestStandard.Columns.Add(l_dc);

            //Value4
            l_dc = new DataColumn();
            l_dc.ColumnName = "TValue4";
            l_dc.DataType = Type.GetType("System.Decimal");
            dtTestStandard.Columns.Add(l_dc);
        }

        //新增每一行資料
        private static void InsertTestStandardDataRow(TestItemType TTestItemType        //檢測項目
                                                    , TestStandard TStandard            //狀態
                                                    , int TSex                          //性別
                                                    , int TManType                      //TManType
                                                    , int TAgeDown                      //年齡下限
                                                    , int TAgeUp                        //年齡上限
                                                    , double TWeightDown                //體重下限
                                                    , double TWeightUp                  //體重上限
                                                    , double TValue1                    //數值1
                                                    , double TValue2                    //數值2
                                                    , double TValue3                    //數值3
                                                    , double TValue4                    //數值4
                                                    )
        {
            // NewRow gives a row shaped like this table's schema but not yet part of Rows. Filters
            // cannot see it until Rows.Add below.
            DataRow l_dr = dtTestStandard.NewRow();
            // The enum arguments are stored as their int values because the columns are Int32.
            // Filters compare them with (int) casts of the same enums.
            l_dr["TTestItemType"] = (int)TTestItemType;
            l_dr["TStandard"] = (int)TStandard;
            l_dr["TSex"] = TSex;
            l_dr["TManType"] = TManType;
            l_dr["TAgeDown"] = TAgeDown;
            l_dr["TAgeUp"] = TAgeUp;
            // The double literals from the seed calls become decimals here. An explicit
            // double-to-decimal conversion keeps at most 15 significant digits, which is enough
            // for seed values such as 22.733.
            l_dr["TWeightDown"] = (decimal)TWeightDown;
            l_dr["TWeightUp"] = (decimal)TWeightUp;
            l_dr["TValue1"] = (decimal)TValue1;
            l_dr["TValue2"] = (decimal)TValue2;
            l_dr["TValue3"] = (decimal)TValue3;
            l_dr["TValue4"] = (decimal)TValue4;
            // Rows.Add appends, so rows sit in the order of the seed calls.
            dtTestStandard.Rows.Add(l_dr);
        }

        /// <summary>
        /// Seeds every band. Each call is one row: item, band, sex, ManType, age range, weight
        /// range, then TValue1 to TValue4. A -1 marks a selector that GetFilterCondition never
        /// tests for that item; BMI rows carry TSex -1, for instance, because BMI filters only on
        /// TManType. Every group is five rows, Low through High, and its High row ends at 65535 in
        /// TValue4, which GetDataMaxAndMin reports as the maximum.
        /// </summary>
        private static void InitTestStandardDataRow()
        {
            //BMI 男
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.Low, -1, 2, -1, -1, -1, -1, 0, 0, 15.9, 16);
            // BMI groups are told apart only by TManType: 2 for this group and 1 for the next,
            // with every other selector at -1.
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.LowSide, -1, 2, -1, -1, -1, -1, 16.1, 16.8, 17.6, 18.4);
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.Standard, -1, 2, -1, -1, -1, -1, 18.5, 20.567, 22.733, 24.9);
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.HighSide, -1, 2, -1, -1, -1, -1, 25, 26.567, 28.233, 29.9);
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.High, -1, 2, -1, -1, -1, -1, 30, 36.6, 43.3, 65535);

            //BMI 女
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.Low, -1, 1, -1, -1, -1, -1, 0, 0, 15.9, 16);
            // These rows match when customer.ManType is 1. Any other ManType value, 0 included,
            // selects the TManType 2 group above.
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.LowSide, -1, 1, -1, -1, -1, -1, 16.1, 16.8, 17.6, 18.4);
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.Standard, -1, 1, -1, -1, -1, -1, 18.5, 20.233, 22.067, 23.9);
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.HighSide, -1, 1, -1, -1, -1, -1, 24, 25.233, 26.567, 27.9);
            InsertTestStandardDataRow(TestItemType.BMI, TestStandard.High, -1, 1, -1, -1, -1, -1, 28, 35.267, 42.633, 65535);


            //TBF 男 
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 0, -1, 0, 19, -1, -1, 0, 0, 2.9, 3);
            // TBF groups split by sex and by the inclusive age ranges 0–19, 20–29, 30–39, 40–49
            // and 50–100. A customer older than 100 matches no TBF row.
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 0, -1, 0, 19, -1, -1, 3.1, 5.633, 8.267, 10.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 0, -1, 0, 19, -1, -1, 11, 14.6, 18.3, 22);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 0, -1, 0, 19, -1, -1, 22.1, 23.667, 25.333, 27);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 0, -1, 0, 19, -1, -1, 27.1, 34.667, 42.333, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 0, -1, 20, 29, -1, -1, 0, 0, 3.9, 4);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 0, -1, 20, 29, -1, -1, 4.1, 6.633, 9.267, 11.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 0, -1, 20, 29, -1, -1, 12, 15.6, 19.3, 23);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 0, -1, 20, 29, -1, -1, 23.1, 24.667, 26.333, 28);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 0, -1, 20, 29, -1, -1, 28.1, 36.667, 45.333, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 0, -1, 30, 39, -1, -1, 0, 0, 4.9, 5);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 0, -1, 30, 39, -1, -1, 5.1, 7.633, 10.267, 12.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 0, -1, 30, 39, -1, -1, 13, 16.6, 20.3, 24);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 0, -1, 30, 39, -1, -1, 24.1, 25.667, 27.333, 29);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 0, -1, 30, 39, -1, -1, 29.1, 38, 47, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 0, -1, 40, 49, -1, -1, 0, 0, 5.9, 6);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 0, -1, 40, 49, -1, -1, 6.1, 8.3, 10.6, 12.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 0, -1, 40, 49, -1, -1, 13, 16.933, 20.967, 25);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 0, -1, 40, 49, -1, -1, 25.1, 26.667, 28.333, 30);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 0, -1, 40, 49, -1, -1, 30.1, 39.333, 48.667, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 0, -1, 50, 100, -1, -1, 0, 0, 6.9, 7);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 0, -1, 50, 100, -1, -1, 7.1, 9.3, 11.6, 13.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 0, -1, 50, 100, -1, -1, 14, 17.933, 21.967, 26);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 0, -1, 50, 100, -1, -1, 26.1, 27.667, 29.333, 31);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 0, -1, 50, 100, -1, -1, 31.1, 40.667, 50.333, 65535);


            //TBF 女
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 1, -1, 0, 19, -1, -1, 0, 0, 11.9, 12);
            // The female TBF rows repeat the same five age ranges with TSex 1.
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 1, -1, 0, 19, -1, -1, 12.1, 12.967, 13.933, 14.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 1, -1, 0, 19, -1, -1, 15, 18.933, 22.967, 27);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 1, -1, 0, 19, -1, -1, 27.1, 28.667, 30.333, 32);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 1, -1, 0, 19, -1, -1, 32.1, 38, 44, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 1, -1, 20, 29, -1, -1, 0, 0, 12.9, 13);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 1, -1, 20, 29, -1, -1, 13.1, 13.967, 14.933, 15.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 1, -1, 20, 29, -1, -1, 16, 19.933, 23.967, 28);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 1, -1, 20, 29, -1, -1, 28.1, 29.667, 31.333, 33);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 1, -1, 20, 29, -1, -1, 33.1, 40, 47, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 1, -1, 30, 39, -1, -1, 0, 0, 13.9, 14);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 1, -1, 30, 39, -1, -1, 14.1, 14.967, 15.933, 16.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 1, -1, 30, 39, -1, -1, 17, 20.933, 24.967, 29);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 1, -1, 30, 39, -1, -1, 29.1, 30.667, 32.333, 34);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 1, -1, 30, 39, -1, -1, 34.1, 41.333, 48.667, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 1, -1, 40, 49, -1, -1, 0, 0, 14.9, 15);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 1, -1, 40, 49, -1, -1, 15.1, 15.967, 16.933, 17.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 1, -1, 40, 49, -1, -1, 18, 21.933, 25.967, 30);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 1, -1, 40, 49, -1, -1, 30.1, 31.667, 33.333, 35);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 1, -1, 40, 49, -1, -1, 35.1, 42.667, 50.333, 65535);

            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Low, 1, -1, 50, 100, -1, -1, 0, 0, 15.9, 16);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.LowSide, 1, -1, 50, 100, -1, -1, 16.1, 16.967, 17.933, 18.9);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.Standard, 1, -1, 50, 100, -1, -1, 19, 22.933, 26.967, 31);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.HighSide, 1, -1, 50, 100, -1, -1, 31.1, 32.667, 34.333, 36);
            InsertTestStandardDataRow(TestItemType.TBF, TestStandard.High, 1, -1, 50, 100, -1, -1, 36.1, 44, 52, 65535);


            //TBW 男
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.Low, 0, -1, -1, -1, -1, -1, 0, 0, 39.8, 39.9);
            // TBW splits only by sex. Age and weight stay -1 because the TBW filter adds only the
            // sex test.
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.LowSide, 0, -1, -1, -1, -1, -1, 40, 43.233, 46.567, 49.9);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.Standard, 0, -1, -1, -1, -1, -1, 50, 56.6, 63.3, 70);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.HighSide, 0, -1, -1, -1, -1, -1, 70.1, 71.667, 73.333, 75);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.High, 0, -1, -1, -1, -1, -1, 75.1, 80, 85, 65535);

            //TBW 女
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.Low, 1, -1, -1, -1, -1, -1, 0, 0, 34.8, 34.9);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.LowSide, 1, -1, -1, -1, -1, -1, 35, 38.233, 41.567, 44.9);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.Standard, 1, -1, -1, -1, -1, -1, 45, 51.6, 58.3, 65);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.HighSide, 1, -1, -1, -1, -1, -1, 65.1, 66.667, 68.333, 70);
            InsertTestStandardDataRow(TestItemType.TBW, TestStandard.High, 1, -1, -1, -1, -1, -1, 70.1, 76.667, 83.333, 65535);


            //VFI
            InsertTestStandardDataRow(TestItemType.VFI, TestStandard.Low, -1, -1, -1, -1, -1, -1, 0, 0, 0.9, 1);
            // VFI has a single group for everyone: every selector is -1 and its filter tests the
            // item alone.
            InsertTestStandardDataRow(TestItemType.VFI, TestStandard.LowSide, -1, -1, -1, -1, -1, -1, 1.1, 1.333, 1.667, 2);
            InsertTestStandardDataRow(TestItemType.VFI, TestStandard.Standard, -1, -1, -1, -1, -1, -1, 2.1, 4.333, 6.667, 9);
            InsertTestStandardDataRow(TestItemType.VFI, TestStandard.HighSide, -1, -1, -1, -1, -1, -1, 9.1, 11, 13, 15);
            InsertTestStandardDataRow(TestItemType.VFI, TestStandard.High, -1, -1, -1, -1, -1, -1, 15.1, 26.667, 38.333, 65535);


            //BMR 男
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 0, -1, 0, 29, -1, -1, 0, 0, 1238.9, 1239);
            // BMR splits by sex and by the inclusive age ranges 0–29, 30–49, 50–69 and 70–100.
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 0, -1, 0, 29, -1, -1, 1240, 1291, 1342, 1394);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 0, -1, 0, 29, -1, -1, 1395, 1523, 1653, 1782);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 0, -1, 0, 29, -1, -1, 1783, 1808, 1834, 1860);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 0, -1, 0, 29, -1, -1, 1861, 2573, 3287, 65535);

            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 0, -1, 30, 49, -1, -1, 0, 0, 1198.9, 1199);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 0, -1, 30, 49, -1, -1, 1200, 1249, 1299, 1349);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 0, -1, 30, 49, -1, -1, 1350, 1474, 1600, 1725);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 0, -1, 30, 49, -1, -1, 1726, 1750, 1775, 1800);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 0, -1, 30, 49, -1, -1, 1801, 2533, 3267, 65535);

            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 0, -1, 50, 69, -1, -1, 0, 0, 1078.9, 1079);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 0, -1, 50, 69, -1, -1, 1080, 1124, 1169, 1214);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 0, -1, 50, 69, -1, -1, 1215, 1327, 1439, 1552);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 0, -1, 50, 69, -1, -1, 1553, 1575, 1597, 1620);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 0, -1, 50, 69, -1, -1, 1621, 2413, 3207, 65535);

            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 0, -1, 70, 100, -1, -1, 0, 0, 974.9, 975);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 0, -1, 70, 100, -1, -1, 976, 1014, 1053, 1092);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 0, -1, 70, 100, -1, -1, 1093, 1196, 1299, 1403);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 0, -1, 70, 100, -1, -1, 1404, 1423, 1444, 1464);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 0, -1, 70, 100, -1, -1, 1465, 2309, 3155, 65535);

            //BMR 女
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 1, -1, 0, 29, -1, -1, 0, 0, 966.9, 967);
            // The female BMR rows reuse the same four age ranges with TSex 1.
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 1, -1, 0, 29, -1, -1, 968, 1007, 1048, 1088);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 1, -1, 0, 29, -1, -1, 1089, 1189, 1290, 1391);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 1, -1, 0, 29, -1, -1, 1392, 1411, 1431, 1451);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 1, -1, 0, 29, -1, -1, 1452, 2134, 2817, 65535);

            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 1, -1, 30, 49, -1, -1, 0, 0, 934.9, 935);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 1, -1, 30, 49, -1, -1, 936, 974, 1013, 1052);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 1, -1, 30, 49, -1, -1, 1053, 1150, 1248, 1346);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 1, -1, 30, 49, -1, -1, 1347, 1365, 1385, 1404);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 1, -1, 30, 49, -1, -1, 1405, 2103, 2801, 65535);

            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 1, -1, 50, 69, -1, -1, 0, 0, 886.9, 887);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 1, -1, 50, 69, -1, -1, 888, 924, 961, 998);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 1, -1, 50, 69, -1, -1, 999, 1091, 1184, 1277);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 1, -1, 50, 69, -1, -1, 1278, 1295, 1314, 1332);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 1, -1, 50, 69, -1, -1, 1333, 2055, 2777, 65535);

            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Low, 1, -1, 70, 100, -1, -1, 0, 0, 806.9, 807);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.LowSide, 1, -1, 70, 100, -1, -1, 808, 841, 874, 908);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.Standard, 1, -1, 70, 100, -1, -1, 909, 993, 1077, 1162);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.HighSide, 1, -1, 70, 100, -1, -1, 1163, 1179, 1195, 1212);
            InsertTestStandardDataRow(TestItemType.BMR, TestStandard.High, 1, -1, 70, 100, -1, -1, 1213, 1975, 2737, 65535);


            //BMC 男
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Low, 0, -1, -1, -1, 0, 59.9, 0, 0, 1.7, 1.8);
            // BMC splits by sex and by the weight argument instead of age. The male weight ranges
            // are 0–59.9, 60–75 and 75.1–200, and a weight above 200 matches no BMC row.
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.LowSide, 0, -1, -1, -1, 0, 59.9, 1.9, 1.867, 1.983, 2.1);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Standard, 0, -1, -1, -1, 0, 59.9, 2.2, 2.333, 2.567, 2.8);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.HighSide, 0, -1, -1, -1, 0, 59.9, 2.9, 2.967, 3.133, 3.3);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.High, 0, -1, -1, -1, 0, 59.9, 3.4, 3.7, 4.1, 65535);

            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Low, 0, -1, -1, -1, 60, 75, 0, 0, 1.9, 2);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.LowSide, 0, -1, -1, -1, 60, 75, 2.1, 2.167, 2.333, 2.5);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Standard, 0, -1, -1, -1, 60, 75, 2.6, 2.767, 3.033, 3.3);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.HighSide, 0, -1, -1, -1, 60, 75, 3.4, 3.467, 3.633, 3.8);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.High, 0, -1, -1, -1, 60, 75, 3.9, 4.2, 4.6, 65535);

            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Low, 0, -1, -1, -1, 75.1, 200, 0, 0, 2.1, 2.2);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.LowSide, 0, -1, -1, -1, 75.1, 200, 2.3, 2.367, 2.533, 2.7);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Standard, 0, -1, -1, -1, 75.1, 200, 2.8, 3, 3.3, 3.6);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.HighSide, 0, -1, -1, -1, 75.1, 200, 3.7, 3.8, 4, 4.2);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.High, 0, -1, -1, -1, 75.1, 200, 4.3, 4.633, 5.067, 65535);

            //BMC 女
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Low, 1, -1, -1, -1, 0, 44.9, 0, 0, 1.2, 1.3);
            // The female BMC weight ranges are 0–44.9, 45–60 and 60.1–200.
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.LowSide, 1, -1, -1, -1, 0, 44.9, 1.4, 1.367, 1.433, 1.5);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Standard, 1, -1, -1, -1, 0, 44.9, 1.6, 1.667, 1.833, 2);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.HighSide, 1, -1, -1, -1, 0, 44.9, 2.1, 2.1, 2.2, 2.3);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.High, 1, -1, -1, -1, 0, 44.9, 2.4, 2.867, 3.433, 65535);

            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Low, 1, -1, -1, -1, 45, 60, 0, 0, 1.4, 1.5);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.LowSide, 1, -1, -1, -1, 45, 60, 1.6, 1.6, 1.7, 1.8);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Standard, 1, -1, -1, -1, 45, 60, 1.9, 2.033, 2.267, 2.5);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.HighSide, 1, -1, -1, -1, 45, 60, 2.6, 2.633, 2.767, 2.9);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.High, 1, -1, -1, -1, 45, 60, 3, 3.433, 3.967, 65535);

            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Low, 1, -1, -1, -1, 60.1, 200, 0, 0, 1.7, 1.8);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.LowSide, 1, -1, -1, -1, 60.1, 200, 1.9, 1.9, 2, 2.1);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.Standard, 1, -1, -1, -1, 60.1, 200, 2.2, 2.333, 2.567, 2.8);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.HighSide, 1, -1, -1, -1, 60.1, 200, 2.9, 2.967, 3.133, 3.3);
            InsertTestStandardDataRow(TestItemType.BMC, TestStandard.High, 1, -1, -1, -1, 60.1, 200, 3.4, 3.867, 4.433, 65535);


            //SM 男
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.Low, 0, -1, -1, -1, -1, -1, 0, 0, 27.8, 27.9);
            // SM splits only by sex, like TBW.
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.LowSide, 0, -1, -1, -1, -1, -1, 28, 30.233, 32.567, 34.9);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.Standard, 0, -1, -1, -1, -1, -1, 35, 39.6, 44.3, 49);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.HighSide, 0, -1, -1, -1, -1, -1, 49.1, 50.167, 51.333, 52.5);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.High, 0, -1, -1, -1, -1, -1, 52.6, 63.333, 74.167, 65535);

            //SM 女
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.Low, 1, -1, -1, -1, -1, -1, 0, 0, 24.3, 24.4);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.LowSide, 1, -1, -1, -1, -1, -1, 24.5, 26.733, 29.067, 31.4);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.Standard, 1, -1, -1, -1, -1, -1, 31.5, 36.1, 40.8, 45.5);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.HighSide, 1, -1, -1, -1, -1, -1, 45.6, 46.667, 47.833, 49);
            InsertTestStandardDataRow(TestItemType.SM, TestStandard.High, 1, -1, -1, -1, -1, -1, 49.1, 62.667, 76.333, 65535);
        }


        /// <summary>
        /// 取得資料範圍上下限
        /// </summary>
        /// <param name="fTestItemType"></param>
        /// <param name="customer"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public static decimal[] GetDataMaxAndMin(TestItemType fTestItemType, BaseCustom customer, decimal weight, object[] cKeys)
        {
            // A key mismatch skips the lookup entirely and goes to the else branch, which returns
            // zeros instead of throwing. CheckKeys is outside the try, so an exception from the
            // key check itself is not turned into the scope message.
            if (CheckKeys(cKeys))
            {
                try
                {
                    // Filled in a fixed order: the Low row's TValue1 (overall minimum), the High
                    // row's TValue4 (overall maximum), then the Standard row's TValue1 and
                    // TValue4. For VFI this gives {0, 65535, 2.1, 9}. GetStdValuePair copies the
                    // four positions in this order.
                    List<decimal> l_standard_value = new List<decimal>();

                    // This is the overload with the weight argument, so a BMC lookup is grouped by
                    // that weight.
                    string l_filter = GetFilterCondition(customer, fTestItemType, weight);

                    // Setting RowFilter on this view changes the shared default view of the table,
                    // not a private copy.
                    DataView l_dv = dtTestStandard.DefaultView;

                    //取 最小值
                    l_dv.RowFilter = string.Format(" TStandard = {0} And {1}"
                                                    , (int)TestStandard.Low, l_filter);
                    // A count of 0 means no row fits this item and customer group, such as a TBF
                    // customer aged over 100. The throw is caught below and replaced by the scope
                    // message.
                    if (l_dv.Count > 0)
                        l_standard_value.Add(decimal.Parse(l_dv[0]["TValue1"].ToString()));
                    else
                        throw new Exception("Error");

                    //取 最大值
                    l_dv.RowFilter = string.Format(" TStandard = {0} And {1}"
                                                    , (int)TestStandard.High, l_filter);
                    // The High row's TValue4 is the item's ceiling, which is 65535 for every group
                    // seeded above.
                    if (l_dv.Count > 0)
                        l_standard_value.Add(decimal.Parse(l_dv[0]["TValue4"].ToString()));
                    else
                        throw new Exception("Error");

                    //取 標準範圍上下限
                    l_dv.RowFilter = string.Format(" TStandard = {0} And {1}"
                                                    , (int)TestStandard.Standard, l_filter);                    
                    // Only the first matching Standard row is read. Each group has one row per
                    // band and the groups' ranges do not overlap, so a customer matches at most
                    // one Standard row.
                    if (l_dv.Count > 0)
                    {                        
                        l_standard_value.Add(decimal.Parse(l_dv[0]["TValue1"].ToString()));
                        l_standard_value.Add(decimal.Parse(l_dv[0]["TValue4"].ToString()));
                    }
                    else
                        throw new Exception("Error");

                    // Clearing the filter leaves the shared view showing all rows for the next
                    // user. This line runs only when all three lookups have succeeded.
                    l_dv.RowFilter = "";

                    return l_standard_value.ToArray();
                }
                catch (Exception)
                {
                    // Every failure inside the try ends up as this one message, including the
                    // "Error" throws above and any parse failure, and the original exception is
                    // not attached.
                    throw new Exception("The user information is exceed the inspection scope");
                }
            }
            else
            {
                // A new decimal array starts at zero, so callers with wrong keys get {0, 0, 0, 0},
                // the same shape as a real result.
                decimal[] l_standard_value = new decimal[4];
                return l_standard_value;
            }
        }

        /// <summary>
        /// Builds a 7×4 array. The rows are, in order, BMI, TBF, TBW, VFI, BMR, BMC and SM, and the
        /// columns follow GetDataMaxAndMin: minimum, maximum, standard lower, standard upper. A
        /// throw from any one item aborts the whole call, and wrong keys yield all zeros.
        /// </summary>
        public static decimal[,] GetStdValuePair(BaseCustom baCustom, decimal weight, object[] cKeys)
        {
            // Row positions are fixed by the call order below and do not depend on the int values
            // of TestItemType.
            decimal[,] l_file_data_pair = new decimal[7, 4];

            // Every call passes the same customer, weight and keys, so the key check is repeated
            // for each of the seven items.
            decimal[] values = GetDataMaxAndMin(TestItemType.BMI, baCustom, weight, cKeys);
            l_file_data_pair[0, 0] = values[0];
            l_file_data_pair[0, 1] = values[1];
            l_file_data_pair[0, 2] = values[2];
            l_file_data_pair[0, 3] = values[3];

            values = GetDataMaxAndMin(TestItemType.TBF, baCustom, weight, cKeys);
            l_file_data_pair[1, 0] = values[0];
            l_file_data_pair[1, 1] = values[1];
            l_file_data_pair[1, 2] = values[2];
            l_file_data_pair[1, 3] = values[3];

            values = GetDataMaxAndMin(TestItemType.TBW, baCustom, weight, cKeys);
            l_file_data_pair[2, 0] = values[0];
            l_file_data_pair[2, 1] = values[1];
            l_file_data_pair[2, 2] = values[2];
            l_file_data_pair[2, 3] = values[3]; 

            values = GetDataMaxAndMin(TestItemType.VFI, baCustom, weight, cKeys);
            l_file_data_pair[3, 0] = values[0];
            l_file_data_pair[3, 1] = values[1];
            l_file_data_pair[3, 2] = values[2];
            l_file_data_pair[3, 3] = values[3];

            values = GetDataMaxAndMin(TestItemType.BMR, baCustom, weight, cKeys);
            l_file_data_pair[4, 0] = values[0];
            l_file_data_pair[4, 1] = values[1];
            l_file_data_pair[4, 2] = values[2];
            l_file_data_pair[4, 3] = values[3];

            // BMC is the only item here whose group depends on the weight argument. A weight
            // outside every BMC range throws at this point, even though the four rows before it
            // were already filled.
            values = GetDataMaxAndMin(TestItemType.BMC, baCustom, weight, cKeys);
            l_file_data_pair[5, 0] = values[0];
            l_file_data_pair[5, 1] = values[1];
            l_file_data_pair[5, 2] = values[2];
            l_file_data_pair[5, 3] = values[3];

            values = GetDataMaxAndMin(TestItemType.SM, baCustom, weight, cKeys);
            l_file_data_pair[6, 0] = values[0];
            l_file_data_pair[6, 1] = values[1];
            l_file_data_pair[6, 2] = values[2];
            l_file_data_pair[6, 3] = values[3];

            return l_file_data_pair;
        }

        /// <summary>
        /// Builds the same kind of filter as the overload that takes a weight, with two
        /// differences: it reads customer.Weight instead, and it writes sex, age and weight with
        /// plain string conversion instead of through getStdDecimalValue.
        /// </summary>
        private static string GetFilterCondition(BaseCustom customer, TestItemType fTestItemType)
        {
            // The item is matched by its int value, and ToString("d") writes it as plain decimal
            // digits.
            string ifilter = " TTestItemType = " + ((int)fTestItemType).ToString("d");

            List<int> l_type_compare_value = GetTypeCompareValue(fTestItemType);

            // Each code from GetTypeCompareValue appends one more And clause, and a code without a
            // branch adds nothing.
            foreach (int value in l_type_compare_value)
            {
                //Gender
                if (value == 3)
                    ifilter += " And TSex = " + customer.Sex.ToString();
                //ManType
                else if (value == 4)
                {
                    // Only a ManType of exactly 1 selects the TManType 1 rows. Every other value
                    // selects TManType 2.
                    if (customer.ManType == 1)
                        ifilter += " And TManType = 1 ";
                    else
                        ifilter += " And TManType = 2 ";
                }
                //Age
                else if (value == 5)
                    ifilter += " And " + customer.Age + " >= TAgeDown And " + customer.Age + " <= TAgeUp ";
                //Weight
                else if (value == 6)
                    ifilter += " And " + customer.Weight + " >= TWeightDown And " + customer.Weight + " <= TWeightUp ";
            }
            return ifilter;
        }


        /// <summary>
        /// Entry point that checks the keys first. Matching keys go to the four-argument overload;
        /// otherwise it returns -1, the same value that overload returns when no band contains the
        /// measurement, so a caller cannot tell the two cases apart.
        /// </summary>
        public static int TestResultLever(BaseCustom customer, TestItemType fTestItemType, decimal weight, decimal fTestData, object[] cKeys)
        {
            if (CheckKeys(cKeys))
            {
                // The weight is passed on unchanged, and only a BMC filter uses it.
                return TestResultLever(customer, fTestItemType, weight, fTestData);
            }
            else
            {
                return -1;
            }            
        }


        /// <summary>
        /// 判定測試結果階層
        /// </summary>
        /// <param name="customer">顧客</param>
        /// <param name="fTestItemType">測試項目</param>
        /// <param name="fTestData">數據</param>
        /// <returns></returns>
        public static int TestResultLever(BaseCustom customer, TestItemType fTestItemType, decimal weight, decimal fTestData)
        {            
            // Uses the overload with the weight argument, so BMC rows are grouped by that weight
            // instead of customer.Weight.
            string l_filter = GetFilterCondition(customer, fTestItemType, weight);

            // This is the same shared view that GetDataMaxAndMin filters, so the two methods set
            // filters on one object in turn.
            DataView l_dv = dtTestStandard.DefaultView;
            try
            {
                // Keeps only bands whose inclusive TValue1–TValue4 range contains the measurement,
                // within the customer's group. The measurement is written into the expression text
                // through getStdDecimalValue.
                string l_row_filter = string.Format(" {0} >= TValue1 And {0} <= TValue4 And {1}"
                                                        , Setting.clsSetting.getStdDecimalValue(fTestData)
                                                        , l_filter);
                l_dv.RowFilter = l_row_filter;
                // No matching row, as with a value above every TValue4 or a customer outside every
                // group, gives -1.
                if (l_dv.Count > 0)
                {
                    int l_test_result = 0;
                    // The level starts at the band's stored TStandard int and goes up by one for
                    // each of TValue1, TValue2 and TValue3 that the measurement reaches. For VFI
                    // 5.0 the Standard row (2.1, 4.333, 6.667, 9) matches: 5.0 reaches 2.1 and
                    // 4.333 but not 6.667, so the result is Standard + 2.
                    l_test_result = int.Parse(l_dv[0]["TStandard"].ToString());
                    // These checks compare fTestData itself as a decimal, while the filter above
                    // compared the text built from it.
                    if (fTestData >= decimal.Parse(l_dv[0]["TValue1"].ToString()))
                        l_test_result++;
                    if (fTestData >= decimal.Parse(l_dv[0]["TValue2"].ToString()))
                        l_test_result++;
                    if (fTestData >= decimal.Parse(l_dv[0]["TValue3"].ToString()))
                        l_test_result++;                    
                    // The filter is cleared before returning, so the shared view shows all rows
                    // again.
                    l_dv.RowFilter = "";

                    return l_test_result;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // Rethrows a plain Exception that carries only the message, so callers see neither
                // the original exception type nor its stack.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 取得Table取得條件
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="fTestItemType"></param>
        /// <returns></returns>
        private static string GetFilterCondition(BaseCustom customer, TestItemType fTestItemType, decimal weight)
        {
            // The filter always begins with the item test, and the codes from GetTypeCompareValue
            // then narrow it. For TBF it becomes " TTestItemType = n And TSex = s And a >=
            // TAgeDown And a <= TAgeUp ", with s and a the customer's sex and age as written by
            // getStdDecimalValue.
            string ifilter = " TTestItemType = " + ((int)fTestItemType).ToString("d");

            // The order of the codes sets the order of the And clauses, which does not change
            // which rows match.
            List<int> l_type_compare_value = GetTypeCompareValue(fTestItemType);

            foreach (int value in l_type_compare_value)
            {
                //Gender
                if (value == 3)
                    ifilter += " And TSex = " + Setting.clsSetting.getStdDecimalValue(customer.Sex);
                //ManType
                else if (value == 4)
                {
                    // Only a ManType of exactly 1 selects TManType 1 rows. Any other value, 0
                    // included, selects TManType 2.
                    if (customer.ManType == 1)
                        ifilter += " And TManType = 1 ";
                    else
                        ifilter += " And TManType = 2 ";
                }
                //Age
                else if (value == 5)
                    ifilter += " And " + Setting.clsSetting.getStdDecimalValue(customer.Age) + " >= TAgeDown And " + Setting.clsSetting.getStdDecimalValue(customer.Age) + " <= TAgeUp ";
                else if (value == 6)
                    ifilter += " And " + Setting.clsSetting.getStdDecimalValue(weight) + " >= TWeightDown And " + Setting.clsSetting.getStdDecimalValue(weight) + " <= TWeightUp ";
            }
            // A filter that matches no row is still returned as is. The callers find out from a
            // view count of 0.
            return ifilter;
        }

        /// <summary>
        /// 判定對象項目類型
        /// </summary>
        /// <param name="fTestItemType"></param>
        /// <returns></returns>
        private static List<int> GetTypeCompareValue(TestItemType fTestItemType)
        {
            // Codes returned: 3 for sex, 4 for ManType, 5 for age and 6 for weight, matching the
            // branches in GetFilterCondition. VFI, and any item without a case below, returns an
            // empty list, so its filter tests the item alone.
            List<int> type_compare_value = new List<int>();

            // Each case must agree with how the seed rows set their selectors; a selector left at
            // -1 in the rows must not be requested here, or no row would match.
            switch (fTestItemType)
            {
                // BMI is grouped only by ManType, so its rows keep TSex and the ranges at -1.
                case TestItemType.BMI:
                    type_compare_value.Add(4);
                    break;
                case TestItemType.TBF:
                    type_compare_value.Add(3);
                    type_compare_value.Add(5);
                    break;
                case TestItemType.TBW:
                    type_compare_value.Add(3);
                    break;
                case TestItemType.VFI:
                    break;
                case TestItemType.BMR:
                    type_compare_value.Add(3);
                    type_compare_value.Add(5);
                    break;
                // BMC combines sex with the weight ranges, the only item that asks for code 6.
                case TestItemType.BMC:
                    type_compare_value.Add(3);
                    type_compare_value.Add(6);
                    break;
                case TestItemType.SM:
                    type_compare_value.Add(3);
                    break;
            }

            return type_compare_value;
        }


        private static bool CheckKeys(object[] cKeys)
        {
            // The lengths must match first. cKeys must not be null, since its Length is read
            // directly.
            if (Keys.Length == cKeys.Length)
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    // Elements are compared through their ToString text, so an element matches
                    // when its text equals the stored one whatever its type. For the DateTime
                    // entry that text follows the current culture. An element of cKeys that is
                    // null makes this call throw.
                    if (Keys[i].ToString() != cKeys[i].ToString())
                    { 
                        // Stops at the first differing element.
                        return false;
                    }
                }
                // Every position matched, so the lookup may go ahead.
                return true;
            }
            else
            {
                // A different length fails at once, before any element is compared.
                return false;
            }
        }

    }
}
