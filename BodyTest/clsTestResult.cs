/*
 * Turns one body-composition measurement into three text results. A static constructor builds an
 * in-memory table of 54 advice rows. The rows are keyed by sex code and by a band code of 1 (low),
 * 2 (middle) or 3 (high) for BMI, body fat and muscle. TestResult calls three methods in turn:
 * PJResult classifies the measurement into those four codes and filters the table for the matching
 * advice; JYResult computes ideal-weight and gap figures and returns them pipe-joined ahead of an
 * advice text; YJResult concatenates range warnings. Every classifier accepts only FSex 0 or 1 and
 * throws a plain Exception otherwise. The table is shared static state, and PJResult sets and then
 * clears a row filter on it during each call.
 */
using System;
using System.Data;


namespace BodyTest
{
    /// <summary>
    /// All members are static, so every caller in the process shares one lookup table and one Keys
    /// array.
    /// </summary>
    public static class clsTestResult
    {
        /// <summary>
        /// Advice lookup table. The static constructor fills it once, and afterwards it is only
        /// read, through its DefaultView in PJResult. It has no primary key, so a duplicate key
        /// combination could be added without error; PJResult would then find more than one match
        /// and return an empty result for that combination.
        /// </summary>
        static DataTable dtPJTestResult = new DataTable();
        /// <summary>
        /// Twenty reference values of mixed type: strings, one DateTime parsed during type
        /// initialisation, and one int. Within this class they are read only by CheckKeys, which
        /// compares them by their ToString text. Because this is a public field holding an array,
        /// any caller can replace its entries and so change what CheckKeys accepts.
        /// </summary>
        public static object[] Keys = new object[] {"KEY_PLACEHOLDER_0",  //0
                                                    "KEY_PLACEHOLDER_1",  //1
                                                    "KEY_PLACEHOLDER_2",  //2
                                                    "KEY_PLACEHOLDER_3",  //3
                                                    "KEY_PLACEHOLDER_4",  //4
                                                    DateTime.Parse("2011-11-11 22:33:55.666"),
                                                    "KEY_PLACEHOLDER_6",  //6
                                                    "KEY_PLACEHOLDER_7",  //7
                                                    "KEY_PLACEHOLDER_8",  //8
                                                    9997777,
                                                    "KEY_PLACEHOLDER_10",//10
                                                    "KEY_PLACEHOLDER_11",//11
                                                    "KEY_PLACEHOLDER_12",//12
                                                    "KEY_PLACEHOLDER_13",//13
                                                    "KEY_PLACEHOLDER_14",//14
                                                    "KEY_PLACEHOLDER_15",//15
                                                    "KEY_PLACEHOLDER_16",//16
                                                    "KEY_PLACEHOLDER_17",//17
                                                    "KEY_PLACEHOLDER_18",//18
                                                    "KEY_PLACEHOLDER_19"};//19
        /// <summary>
        /// Runs once, before the class is first used. The columns must exist before the rows are
        /// inserted, because InsertTestResultDataRow writes each value by column name and an
        /// unknown column name throws.
        /// </summary>
        static clsTestResult()
        {
            InitTestResultDataCol();
            InitTestResultDataRow();
        }
        /// <summary>
        /// Defines the schema: four Int32 code columns (CSex, CBMI, CTBF, CSM) and one String
        /// column, FResult, that holds the advice text.
        /// </summary>
        private static void InitTestResultDataCol()
        {
            // Clearing keeps the column names unique if the schema is ever rebuilt on the same
            // table; adding a name that already exists to a DataColumnCollection throws.
            dtPJTestResult.Columns.Clear();
            // Each column gets a fresh DataColumn instance, because one DataColumn can belong to
            // only one table and cannot be added to the collection a second time.
            DataColumn tempCol = new DataColumn();

            //性别
            tempCol.ColumnName = "CSex";
            // Type.GetType with the full type name resolves to int, so the RowFilter in PJResult
            // compares these columns numerically.
            tempCol.DataType = Type.GetType("System.Int32");
            dtPJTestResult.Columns.Add(tempCol);

            //BMI
            tempCol = new DataColumn();
            tempCol.ColumnName = "CBMI";
            tempCol.DataType = Type.GetType("System.Int32");
            dtPJTestResult.Columns.Add(tempCol);

            //TBF
            tempCol = new DataColumn();
            tempCol.ColumnName = "CTBF";
            tempCol.DataType = Type.GetType("System.Int32");
            dtPJTestResult.Columns.Add(tempCol);

            //SM
            tempCol = new DataColumn();
            tempCol.ColumnName = "CSM";
            tempCol.DataType = Type.GetType("System.Int32");
            dtPJTestResult.Columns.Add(tempCol);

            //Result
            tempCol = new DataColumn();
            tempCol.ColumnName = "FResult";
            // FResult is the only column that PJResult reads back; the four Int32 columns serve
            // only as filter keys.
            tempCol.DataType = Type.GetType("System.String");
            dtPJTestResult.Columns.Add(tempCol);
        }

        /// <summary>
        /// Copies the four codes and the text of one PJTestResultRow into a new DataRow built from
        /// the table schema, then attaches that row to the table. The method does not check whether
        /// a row with the same codes already exists.
        /// </summary>
        private static void InsertTestResultDataRow(PJTestResultRow row)
        {            
            // NewRow only creates a detached row that has the table's columns; the row does not
            // count in the table or in its views until Rows.Add below.
            DataRow newrow = dtPJTestResult.NewRow();
            newrow["CSex"] = row.CSex;
            newrow["CBMI"] = row.CBMI;
            newrow["CTBF"] = row.CTBF;
            newrow["CSM"] = row.CSM;
            newrow["FResult"] = row.FResult;
            dtPJTestResult.Rows.Add(newrow);
        }

        /// <summary>
        /// Seeds one row for each combination of CSex 0–1, CBMI 1–3, CTBF 1–3 and CSM 1–3, for 54
        /// rows in all. The CSex 0 block comes first. The CSex 1 block repeats the same texts in
        /// the same order. Within each group of three rows that share CBMI and CTBF, the CSM 3 and
        /// CSM 2 rows carry the same text; only the CSM 1 row can differ.
        /// </summary>
        private static void InitTestResultDataRow()
        {
            // A single variable is reused, but it gets a new instance before each row.
            // InsertTestResultDataRow copies the int and string values into the DataRow, so later
            // assignments to row do not alter rows already inserted.
            PJTestResultRow row;


            #region 男

                #region 胖
                    #region 体脂超标

                        //体脂超标
                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 3, CTBF 3. CBMI 3 means CheckBMI saw a BMI above 23.9;
                        // CTBF 3 means body fat is above the age band's maximum in CheckTBF.
                        row.CSex = 0;
                        row.CBMI = 3;
                        row.CTBF = 3;
                        row.CSM = 3;
                        row.FResult = "Overweight,caused by excessive fat.Please have aerobic exercise to reduce fat such as jogging,so as to obtain standard weight and a good muscle and fat balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 3;
                        row.CTBF = 3;
                        row.CSM = 2;
                        row.FResult = "Overweight,caused by excessive fat.Please have aerobic exercise to reduce fat such as jogging,so as to obtain standard weight and a good muscle and fat balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 3;
                        row.CTBF = 3;
                        row.CSM = 1;
                        row.FResult = "Low muscle content caused by too little exercise. Calories can not be consumed effectively which convert to fat.Please increase the amount of exercise, especially those may strengthen muscle.Aerobic exercise is also helpful to you.Please avoid high calorie food, such as fried food, fat meat,dessert etc.";
                        InsertTestResultDataRow(row);

                    #endregion

                    #region 体脂适中

                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 3, CTBF 2: BMI above 23.9 with body fat inside the age
                        // band's minimum–maximum range.
                        row.CSex = 0;
                        row.CBMI = 3;
                        row.CTBF = 2;
                        row.CSM = 3;
                        row.FResult = "Result shows body fat is standard, adequate exercise for muscle.Weight is a little higher than standard for you have more muscle content than ordinary people. No need to lose weight. You have a great figure. Keep on doing exercise and living in a healthy way. With the age increasing, your exercise amount may reduce, therefore it is necessary to monitor your weight accordingly.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 3;
                        row.CTBF = 2;
                        row.CSM = 2;
                        row.FResult = "Result shows body fat is standard, adequate exercise for muscle.Weight is a little higher than standard for you have more muscle content than ordinary people. No need to lose weight. You have a great figure. Keep on doing exercise and living in a healthy way. With the age increasing, your exercise amount may reduce, therefore it is necessary to monitor your weight accordingly.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 3;
                        row.CTBF = 2;
                        row.CSM = 1;
                        row.FResult = "Result reads overweight. Although body fat is standard, but your muscle is weak due to too little exercise which may impair body immunity. Please do more exercise to enhance muscle. It helps to keep muscle and fat in good balance. Pay more attention to visceral fat. Do more aerobic exercise and keep restraint with food to reduce visceral fat and weight.";
                        InsertTestResultDataRow(row);

                    #endregion

                #endregion

                #region 偏瘦

                    #region 体脂偏低
                            row = new PJTestResultRow();
                            // Key CSex 0, CBMI 3, CTBF 1: BMI above 23.9 with body fat below the
                            // age band's minimum.
                            row.CSex = 0;
                            row.CBMI = 3;
                            row.CTBF = 1;
                            row.CSM = 3;
                            row.FResult = "Result shows that muscle content takes up most of the weight. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                            InsertTestResultDataRow(row);

                            row = new PJTestResultRow();
                            row.CSex = 0;
                            row.CBMI = 3;
                            row.CTBF = 1;
                            row.CSM = 2;
                            row.FResult = "Result shows that muscle content takes up most of the weight. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                            InsertTestResultDataRow(row);

                            row = new PJTestResultRow();
                            row.CSex = 0;
                            row.CBMI = 3;
                            row.CTBF = 1;
                            row.CSM = 1;
                            // This combination (CSex 0, CBMI 3, CTBF 1, CSM 1) is stored with
                            // empty text. PJResult finds the row with a count of 1, yet it still
                            // returns "", the same as for a miss.
                            row.FResult = "";
                            InsertTestResultDataRow(row);
                    #endregion
                #endregion

            #region 较标准
                #region 胖
                    #region 体脂超标

                        //体脂超标
                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 2: BMI from 18.5 up to and including 23.9. Here CTBF is
                        // 3.
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 3;
                        row.CSM = 3;
                        row.FResult = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Please lose weight by doing aerobic exercise such as running and swimming. These exercise also help to increase physical activity. Pay attention to visceral fat index. If it exceeds 10,go to the hospital asap. Drink enough water to maintain adequate body water.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 3;
                        row.CSM = 2;
                        row.FResult = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Please lose weight by doing aerobic exercise such as running and swimming. These exercise also help to increase physical activity. Pay attention to visceral fat index. If it exceeds 10,go to the hospital asap. Drink enough water to maintain adequate body water.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 3;
                        row.CSM = 1;
                        row.FResult = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Too little muscle due to inadequte exercise. Please do aerobic exercise and strengthening exercise once every two days.";
                        InsertTestResultDataRow(row);

                    #endregion

                    #region 体脂适中

                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 2, CTBF 2: the middle band on BMI and on fat. CSM 3 and
                        // CSM 2 share a text; CSM 1 gets a muscle-building text.
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 2;
                        row.CSM = 3;
                        row.FResult = "Congratulations! You are in great shape. Body weight and muscle are in good balance. Please maintain healthy living habits, balanced nutrition intake,enough exercise,proper work and rest.Health will be with you.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 2;
                        row.CSM = 2;
                        row.FResult = "Congratulations! You are in great shape. Body weight and muscle are in good balance. Please maintain healthy living habits, balanced nutrition intake,enough exercise,proper work and rest.Health will be with you.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 2;
                        row.CSM = 1;
                        row.FResult = "Result shows good figure, standard body weight and fat. If doing exercise to enhance muscle will further enhance body immune system and be good for health. Exercise such as swimming,dumb bell lifting and playing badminton are effective ways to enhance muscle.";
                        InsertTestResultDataRow(row);

                    #endregion
                #endregion

                #region 偏瘦
                    #region 体脂偏低

                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 2, CTBF 1: middle BMI with body fat below the minimum.
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 1;
                        row.CSM = 3;
                        row.FResult = "Result shows standard body weight, adequate muscle but too little fat. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 1;
                        row.CSM = 2;
                        row.FResult = "Result shows standard body weight, adequate muscle but too little fat. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 2;
                        row.CTBF = 1;
                        row.CSM = 1;
                        // Empty text for CSex 0, CBMI 2, CTBF 1, CSM 1; PJResult returns "" for
                        // it.
                        row.FResult = "";
                        InsertTestResultDataRow(row);
                    #endregion
                #endregion
            #endregion

            #region 瘦
                #region 胖
                    #region 体脂超标

                        //体脂超标
                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 1: BMI below 18.5. Here CTBF is 3.
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 3;
                        row.CSM = 3;
                        row.FResult = "Result shows low body weight, too much body fat. Please take more exercise which can help your body to absorb nutrition more efficiently. Increase muscle content by doing strengthening exrcise,such as anaerobic exercise, to gain weight. Please exercise at least 3 times a week and more than 30 minutes each time. Team sports is the best choice, such as playing basketball,volleyball,football or badminton etc.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 3;
                        row.CSM = 2;
                        row.FResult = "Result shows low body weight, too much body fat. Please take more exercise which can help your body to absorb nutrition more efficiently. Increase muscle content by doing strengthening exrcise,such as anaerobic exercise, to gain weight. Please exercise at least 3 times a week and more than 30 minutes each time. Team sports is the best choice, such as playing basketball,volleyball,football or badminton etc.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 3;
                        row.CSM = 1;
                        row.FResult = "Result shows low body weight,too little muscle which causes immunity degenerating. Too little body fat may make body fat “look like high”. Please do not lose weight by losing body fat. Instead,you should gain muscle. Please have high quality protein foods, such as beef, chicken, fish and so on.Take more strenthening exercise, along with aerobic exercise to avoid visceral fat accumulation.";
                        InsertTestResultDataRow(row);

                    #endregion

                    #region 体脂适中

                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 1, CTBF 2: low BMI with body fat inside its range.
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 2;
                        row.CSM = 3;
                        row.FResult = "Result shows low body weight,but body fat and muscle are balanced.Please gain weight properly and improve physical health. Pay attention to enough nutrition intake. Take anaerobic exercise to enhance muscle, along with aerobic exercise to consume excessive calories. Be careful of visceral fat accumulation. Drink enough water, add mineral and vitamin. Keep body composition in balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 2;
                        row.CSM = 2;
                        row.FResult = "Result shows low body weight,but body fat and muscle are balanced.Please gain weight properly and improve physical health. Pay attention to enough nutrition intake. Take anaerobic exercise to enhance muscle, along with aerobic exercise to consume excessive calories. Be careful of visceral fat accumulation. Drink enough water, add mineral and vitamin. Keep body composition in balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 2;
                        row.CSM = 1;
                        row.FResult = "Result shows low body weight,too little muscle. Body fat ratio is standard but its total content is not enough. Plese eat nutritious food, esp. high quality protein foods such as beef. Also need to improve physical health by taking more exercise, esp. to gain weight and muscle.";
                        InsertTestResultDataRow(row);

                    #endregion

                #endregion

                #region 偏瘦
                    #region 体脂偏低

                        row = new PJTestResultRow();
                        // Key CSex 0, CBMI 1, CTBF 1: low BMI and low fat.
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 1;
                        row.CSM = 3;
                        row.FResult = "Result shows low body weight,too little body fat,which undermines health. Skeletal muscle ratio seems high only because of low body fat content. Muscle content is not really enough. Please take in more nutritious food, add lipid food,take more exercise esp.aerobic exercise. Decide improvement direction:gain weight and at the same time gain muscle and body fat but make sure each body composition index is in standard range.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 1;
                        row.CSM = 2;
                        row.FResult = "Result shows low body weight,too little body fat,which undermines health. Skeletal muscle ratio seems high only because of low body fat content. Muscle content is not really enough. Please take in more nutritious food, add lipid food,take more exercise esp.aerobic exercise. Decide improvement direction:gain weight and at the same time gain muscle and body fat but make sure each body composition index is in standard range.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 0;
                        row.CBMI = 1;
                        row.CTBF = 1;
                        row.CSM = 1;
                        // Lowest code on every measure for CSex 0. Unlike the two earlier CSM 1
                        // rows under CTBF 1, this one carries text.
                        row.FResult = "Result shows low body weight,too little body muscle and fat,thin,which lowers human body ability to cope with disease.  Please go for a medical examination.Please maintain balanced diet, esp.high quality protein food, along with proper exercise. Gain weight,muscle and body fat scientifically.";
                        InsertTestResultDataRow(row);

                    #endregion
                #endregion
            #endregion
    
            #endregion

            #region 女
                #region 胖
                    #region 体脂超标

                        row = new PJTestResultRow();
                        // Key CSex 1 (the second sex code accepted by CheckSex). The block that
                        // starts here has the same code combinations and texts as the CSex 0
                        // block.
                        row.CSex = 1;
                        row.CBMI = 3;
                        row.CTBF = 3;
                        row.CSM = 3;
                        row.FResult = "Overweight,caused by excessive fat.Please have aerobic exercise to reduce fat such as jogging,so as to obtain standard weight and a good muscle and fat balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 3;
                        row.CTBF = 3;
                        row.CSM = 2;
                        row.FResult = "Overweight,caused by excessive fat.Please have aerobic exercise to reduce fat such as jogging,so as to obtain standard weight and a good muscle and fat balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 3;
                        row.CTBF = 3;
                        row.CSM = 1;
                        row.FResult = "Low muscle content caused by too little exercise. Calories can not be consumed effectively which convert to fat.Please increase the amount of exercise, especially those may strengthen muscle.Aerobic exercise is also helpful to you.Please avoid high calorie food, such as fried food, fat meat,dessert etc.";
                        InsertTestResultDataRow(row);

                    #endregion

                    #region 体脂适中

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 3;
                        row.CTBF = 2;
                        row.CSM = 3;
                        row.FResult = "Result shows body fat is standard, adequate exercise for muscle.Weight is a little higher than standard for you have more muscle content than ordinary people. No need to lose weight. You have a great figure. Keep on doing exercise and living in a healthy way. With the age increasing, your exercise amount may reduce, therefore it is necessary to monitor your weight accordingly.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 3;
                        row.CTBF = 2;
                        row.CSM = 2;
                        row.FResult = "Result shows body fat is standard, adequate exercise for muscle.Weight is a little higher than standard for you have more muscle content than ordinary people. No need to lose weight. You have a great figure. Keep on doing exercise and living in a healthy way. With the age increasing, your exercise amount may reduce, therefore it is necessary to monitor your weight accordingly.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 3;
                        row.CTBF = 2;
                        row.CSM = 1;
                        row.FResult = "Result reads overweight. Although body fat is standard, but your muscle is weak due to too little exercise which may impair body immunity. Please do more exercise to enhance muscle. It helps to keep muscle and fat in good balance. Pay more attention to visceral fat. Do more aerobic exercise and keep restraint with food to reduce visceral fat and weight.";
                        InsertTestResultDataRow(row);

                    #endregion

                #endregion

                #region 偏瘦

                    #region 体脂偏低

                            row = new PJTestResultRow();
                            row.CSex = 1;
                            row.CBMI = 3;
                            row.CTBF = 1;
                            row.CSM = 3;
                            row.FResult = "Result shows that muscle content takes up most of the weight. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                            InsertTestResultDataRow(row);

                            row = new PJTestResultRow();
                            row.CSex = 1;
                            row.CBMI = 3;
                            row.CTBF = 1;
                            row.CSM = 2;
                            row.FResult = "Result shows that muscle content takes up most of the weight. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                            InsertTestResultDataRow(row);

                            row = new PJTestResultRow();
                            row.CSex = 1;
                            row.CBMI = 3;
                            row.CTBF = 1;
                            row.CSM = 1;
                            // Empty text for CSex 1, CBMI 3, CTBF 1, CSM 1; it mirrors the CSex 0
                            // row.
                            row.FResult = "";
                            InsertTestResultDataRow(row);
                    #endregion
                #endregion

            #region 较标准
                #region 胖
                    #region 体脂超标

                        //体脂超标
                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 3;
                        row.CSM = 3;
                        row.FResult = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Please lose weight by doing aerobic exercise such as running and swimming. These exercise also help to increase physical activity. Pay attention to visceral fat index. If it exceeds 10,go to the hospital asap. Drink enough water to maintain adequate body water.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 3;
                        row.CSM = 2;
                        row.FResult = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Please lose weight by doing aerobic exercise such as running and swimming. These exercise also help to increase physical activity. Pay attention to visceral fat index. If it exceeds 10,go to the hospital asap. Drink enough water to maintain adequate body water.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 3;
                        row.CSM = 1;
                        row.FResult = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Too little muscle due to inadequte exercise. Please do aerobic exercise and strengthening exercise once every two days.";
                        InsertTestResultDataRow(row);

                    #endregion

                    #region 体脂适中

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 2;
                        row.CSM = 3;
                        row.FResult = "Congratulations! You are in great shape. Body weight and muscle are in good balance. Please maintain healthy living habits, balanced nutrition intake,enough exercise,proper work and rest.Health will be with you.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 2;
                        row.CSM = 2;
                        row.FResult = "Congratulations! You are in great shape. Body weight and muscle are in good balance. Please maintain healthy living habits, balanced nutrition intake,enough exercise,proper work and rest.Health will be with you.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 2;
                        row.CSM = 1;
                        row.FResult = "Result shows good figure, standard body weight and fat. If doing exercise to enhance muscle will further enhance body immune system and be good for health. Exercise such as swimming,dumb bell lifting and playing badminton are effective ways to enhance muscle.";
                        InsertTestResultDataRow(row);

                    #endregion
                #endregion

                #region 偏瘦
                    #region 体脂偏低

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 1;
                        row.CSM = 3;
                        row.FResult = "Result shows standard body weight, adequate muscle but too little fat. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 1;
                        row.CSM = 2;
                        row.FResult = "Result shows standard body weight, adequate muscle but too little fat. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 2;
                        row.CTBF = 1;
                        row.CSM = 1;
                        // Empty text for CSex 1, CBMI 2, CTBF 1, CSM 1; it mirrors the CSex 0 row.
                        row.FResult = "";
                        InsertTestResultDataRow(row);
                    #endregion
                #endregion
            #endregion

            #region 瘦
                #region 胖
                    #region 体脂超标

                        //体脂超标
                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 3;
                        row.CSM = 3;
                        row.FResult = "Result shows low body weight, too much body fat. Please take more exercise which can help your body to absorb nutrition more efficiently. Increase muscle content by doing strengthening exrcise,such as anaerobic exercise, to gain weight. Please exercise at least 3 times a week and more than 30 minutes each time. Team sports is the best choice, such as playing basketball,volleyball,football or badminton etc.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 3;
                        row.CSM = 2;
                        row.FResult = "Result shows low body weight, too much body fat. Please take more exercise which can help your body to absorb nutrition more efficiently. Increase muscle content by doing strengthening exrcise,such as anaerobic exercise, to gain weight. Please exercise at least 3 times a week and more than 30 minutes each time. Team sports is the best choice, such as playing basketball,volleyball,football or badminton etc.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 3;
                        row.CSM = 1;
                        row.FResult = "Result shows low body weight,too little muscle which causes immunity degenerating. Too little body fat may make body fat “look like high”. Please do not lose weight by losing body fat. Instead,you should gain muscle. Please have high quality protein foods, such as beef, chicken, fish and so on.Take more strenthening exercise, along with aerobic exercise to avoid visceral fat accumulation.";
                        InsertTestResultDataRow(row);

                    #endregion

                    #region 体脂适中

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 2;
                        row.CSM = 3;
                        row.FResult = "Result shows low body weight,but body fat and muscle are balanced.Please gain weight properly and improve physical health. Pay attention to enough nutrition intake. Take anaerobic exercise to enhance muscle, along with aerobic exercise to consume excessive calories. Be careful of visceral fat accumulation. Drink enough water, add mineral and vitamin. Keep body composition in balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 2;
                        row.CSM = 2;
                        row.FResult = "Result shows low body weight,but body fat and muscle are balanced.Please gain weight properly and improve physical health. Pay attention to enough nutrition intake. Take anaerobic exercise to enhance muscle, along with aerobic exercise to consume excessive calories. Be careful of visceral fat accumulation. Drink enough water, add mineral and vitamin. Keep body composition in balance.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 2;
                        row.CSM = 1;
                        row.FResult = "Result shows low body weight,too little muscle. Body fat ratio is standard but its total content is not enough. Plese eat nutritious food, esp. high quality protein foods such as beef. Also need to improve physical health by taking more exercise, esp. to gain weight and muscle.";
                        InsertTestResultDataRow(row);

                    #endregion

                #endregion

                #region 偏瘦
                    #region 体脂偏低

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 1;
                        row.CSM = 3;
                        row.FResult = "Result shows low body weight,too little body fat,which undermines health. Skeletal muscle ratio seems high only because of low body fat content. Muscle content is not really enough. Please take in more nutritious food, add lipid food,take more exercise esp.aerobic exercise. Decide improvement direction:gain weight and at the same time gain muscle and body fat but make sure each body composition index is in standard range.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 1;
                        row.CSM = 2;
                        row.FResult = "Result shows low body weight,too little body fat,which undermines health. Skeletal muscle ratio seems high only because of low body fat content. Muscle content is not really enough. Please take in more nutritious food, add lipid food,take more exercise esp.aerobic exercise. Decide improvement direction:gain weight and at the same time gain muscle and body fat but make sure each body composition index is in standard range.";
                        InsertTestResultDataRow(row);

                        row = new PJTestResultRow();
                        row.CSex = 1;
                        row.CBMI = 1;
                        row.CTBF = 1;
                        row.CSM = 1;
                        // Lowest code on every measure for CSex 1; the last of the 54 rows.
                        row.FResult = "Result shows low body weight,too little body muscle and fat,thin,which lowers human body ability to cope with disease.  Please go for a medical examination.Please maintain balanced diet, esp.high quality protein food, along with proper exercise. Gain weight,muscle and body fat scientifically.";
                        InsertTestResultDataRow(row);

                    #endregion
                #endregion
            #endregion

            #endregion
        }

        /// <summary>
        /// Returns true only when cKeys has exactly as many elements as Keys and each element's
        /// ToString text equals the text of the Keys element at the same index. For example, an int
        /// in Keys matches a string in cKeys that holds the same digits. A length mismatch returns
        /// false without comparing anything. A null cKeys, or a null element in either array,
        /// raises NullReferenceException instead of returning false.
        /// </summary>
        private static bool CheckKeys(object[] cKeys)
        {
            if (Keys.Length == cKeys.Length)
            {
                for (int i = 0; i < Keys.Length; i++)
                {
                    if (Keys[i].ToString() != cKeys[i].ToString()) return false;
                }
                return true;
            }
            else 
            {
                return false;
            }          
        }

        //测量结果返回测量数据ItemValue   string 判断总体结果，健康度结果，营养结果三个字符串
        public static string[] TestResult(TestItemValue ItemValue)
        {
            // The slot order is fixed: [0] holds the advice text from PJResult, [1] the
            // pipe-joined numbers and advice from JYResult, and [2] the warnings from YJResult.
            // PJResult runs first, so an FSex other than 0 or 1 throws from CheckSex before the
            // other two methods run, and no array is returned.
            string[] strResult = new string[3];
           
            //判断总体结果
            strResult[0] = PJResult(ItemValue);
            // Example value for a male aged 30, 175 tall, weighing 80, with FTBF 25 and FSM 40:
            // "73.5|6.5|9.7|-0.3|1833|" followed by the advice text.
            strResult[1] = JYResult(ItemValue);
            // Holds the concatenated warning lines, or the fixed congratulation text when no check
            // produced a warning.
            strResult[2] = YJResult(ItemValue);

            return strResult;
        
        }

        //判断结果 营养结果
        private static string JYResult(TestItemValue Itemvalue)
        {            
            // Builds the weight-adjustment result. It picks sex-specific constants: a standard fat
            // percentage by age band, a reference BMI, a standard muscle percentage and a BMR
            // formula. It then derives the ideal weight and the weight, fat-mass and muscle-mass
            // differences. It returns five rounded numbers and an advice text, joined by '|'.
            // FWeight, FHeight, FAge, FTBF and FSM are the only inputs besides FSex.
            double BMR;//基础代谢率
            double standardWeight;//理想体重
            double shouldchange;//应该减|加多少体重
            double standardWeight1;//正常体重范围上限
            double shouldchangefat;//应该减|加多少脂肪
            double shouldchangemuscle ;//应该减|加多少肌肉
            double standardmuscle;//标准肌肉率
            double standardBMI;//标准BMI
            double sfat;//标准脂肪率

            //是男 
            if (Itemvalue.FSex == 0)
            {            
                // Standard fat percentage for FSex 0: under 20 gives 12, 20–29 gives 13, 30–39
                // gives 14, 40–49 gives 15, and 50 or over gives 16. The FSex 1 branch uses the
                // same age bands, each 5 higher.
                if (Itemvalue.FAge < 20) sfat = 12;
                else if (Itemvalue.FAge < 30) sfat = 13;
                else if (Itemvalue.FAge < 40) sfat = 14;
                else if (Itemvalue.FAge < 50) sfat = 15;
                else             sfat = 16;

                // Reference BMI 24 sets the ideal weight for FSex 0. The value 44 is the standard
                // muscle percentage that FSM is measured against.
                standardBMI = 24d;
                standardmuscle = 44d;
                // Worked example: weight 80, height 175, age 30 gives 66 + 1096 + 875 − 204 =
                // 1833.
                BMR = 66.0+13.7*Itemvalue.FWeight+5*Itemvalue.FHeight-6.8*Itemvalue.FAge; 
            }
            //是女
            else if (Itemvalue.FSex == 1)
            {
                if (Itemvalue.FAge < 20) sfat = 17;
                else if (Itemvalue.FAge < 30) sfat = 18;
                else if (Itemvalue.FAge < 40) sfat = 19;
                else if (Itemvalue.FAge < 50) sfat = 20;
                else  sfat = 21;

                // FSex 1 uses a lower reference BMI, 19, and a standard muscle percentage of 38,
                // so its ideal weight is lower for the same height.
                standardBMI = 19d;
                standardmuscle = 38d;               
                // Worked example: weight 60, height 165, age 30 gives 655 + 576 + 280.5 − 141 =
                // 1370.5. Math.Round below rounds half to even, so the output shows 1370.
                BMR = 655d+9.6*Itemvalue.FWeight+1.7*Itemvalue.FHeight-4.7*Itemvalue.FAge;
            }
            else
            {
                // When this method is reached through TestResult, this branch cannot run, because
                // PJResult has already thrown for any FSex other than 0 or 1.
                throw new Exception("Error");
            }
            // Ideal weight is the reference BMI times the height in metres squared, which treats
            // FHeight as centimetres. For height 175: 1.75² = 3.0625, and 3.0625 × 24 = 73.5.
            standardWeight = standardBMI * (Itemvalue.FHeight/100d) * (Itemvalue.FHeight/100d);
            // Weight at BMI 28. It is used only to choose between the two overweight messages. For
            // height 175 it is 3.0625 × 28 = 85.75.
            standardWeight1 = 28 * (Itemvalue.FHeight/100d) * (Itemvalue.FHeight/100d);

            // A positive value means the person is above the ideal weight. With 80 and 73.5 this
            // gives 6.5.
            shouldchange = Itemvalue.FWeight - standardWeight;
            // Actual fat mass minus standard fat mass, with both percentages divided by 100 at the
            // end. With weight 80, FTBF 25, ideal weight 73.5 and sfat 14: (2000 − 1029) / 100 =
            // 9.71, which is output as 9.7.
            shouldchangefat = (Itemvalue.FWeight * Itemvalue.FTBF - standardWeight * sfat)/100;
            // Same method for muscle. With weight 80, FSM 40, ideal weight 73.5 and standard
            // muscle 44: (3200 − 3234) / 100 = −0.34. That selects the "Increase" line below, and
            // the output field shows −0.3.
            shouldchangemuscle = (Itemvalue.FWeight * Itemvalue.FSM - standardWeight * standardmuscle)/100;

            System.Text.StringBuilder st = new System.Text.StringBuilder();
            // The {0}–{4} placeholders in these lines are never filled by this method. CStr keeps
            // them as literal text and becomes the sixth '|' field, after the five numbers that
            // sit in positions 0–4 of the same split.
            st.Append("Your ideal weight should be {0}{4} according to your body composition data.\r\n");
            // These are exact double comparisons, so the "ideal weight" branch is taken only when
            // FWeight equals standardWeight exactly.
            if (shouldchange > 0)
            {
                // Both overweight branches add the same ① line; they differ only in the sentence
                // before it. A weight exactly equal to standardWeight1 counts as the heavier case.
                if (Itemvalue.FWeight < standardWeight1)
                {
                    st.Append("You are overwiehted. Please adjust your diet and living habits and keep your body composition in balance.\r\n");
                    st.Append("①Reduce weight by {1}{4} through scientific method\r\n");
                }
                else if (Itemvalue.FWeight >= standardWeight1)
                {
                    st.Append("You are too much overweighted. Please adjust your diet and living habits and keep your body composition in balance.\r\n");
                    st.Append("①Reduce weight by {1}{4} through scientific method\r\n");
                }
            }
            else if (shouldchange == 0)
            {
                st.Append("Congratulations! You have an ideal weight and keep going.\r\n");
                st.Append("①Try to maintain this status through scientific method\r\n");
            }
            else
            {
                st.Append("You have a low weight. Please adjust your diet and living habits and keep your body composition in balance.\r\n");
                // shouldchange is negative here, and output field 1 keeps the minus sign.
                st.Append("①Add weight by {1}{4} through scientific method\r\n");
            }

            //减|加脂肪
            if (shouldchangefat > 0)
            {
                // Fat line ②. As with weight, only an exact zero selects the "meets the standard"
                // text.
                st.Append("②Reasonably adjust the nutrition dietary or reduce {2}{4} fat through scientific method\r\n");
            }
            else if (shouldchangefat == 0)
            {
                st.Append("②Fat content to meet the standard, please keep\r\n");
            }
            else if (shouldchangefat < 0)
            {
                st.Append("②Reasonably adjust the nutrition dietary or increase {2}{4} fat through scientific method\r\n");
            }

            // 肌肉分析
            if (shouldchangemuscle > 0)
            {
                // Muscle line ③. A positive value means muscle mass is above standard, which
                // selects the "Reduce" text.
                st.Append("③Reduce {3}{4} muscle through workout\r\n");
            }
            else if (shouldchangemuscle == 0)
            {
                st.Append("③Muscle content  meets the standard, please keep\r\n");
            }
            else if (shouldchangemuscle < 0)
            {
                st.Append("③Increase {3}{4} muscle through workout\r\n");
            }
            // The ④ line is always appended last and has no trailing line break, unlike the lines
            // before it.
            st.Append("④Replenish enough moisture and vitamins on time to maintain body function");

           
            string CStr = st.ToString();


            // The numbers are rounded to one decimal, and BMR to a whole number, with half-to-even
            // rounding. string.Format uses the current culture, so the decimal separator inside a
            // field follows that culture, while '|' still separates the fields.
            string strResult = string.Format("{0}|{1}|{2}|{3}|{4}|{5}", Math.Round(standardWeight, 1), Math.Round(shouldchange, 1), Math.Round(shouldchangefat, 1), Math.Round(shouldchangemuscle, 1), Math.Round(BMR,0), CStr);

            return strResult;
        }

        //检测结果 健康检测
        private static string YJResult(TestItemValue ItemValue)
        {
            // Runs four range checks in a fixed order: visceral fat, body water, metabolic rate,
            // bone mineral. Each check returns either "" or one line ending in \r\n, so the result
            // lists the warnings in that order.
            System.Text.StringBuilder st = new System.Text.StringBuilder();
            string CResult = "";
            st.Append(CheckVFI(ItemValue));
            st.Append(CheckTBW(ItemValue));
            st.Append(CheckBMR(ItemValue));
            st.Append(CheckBMC(ItemValue));
            // For ages under 18, CheckBMR always returns its fixed note, so the congratulation
            // text below never appears for those ages.
            if (st.ToString() != "")
            {
                CResult = st.ToString();
            }
            else
            {
                CResult = "Congratulations！Not any warning. Please have regular body composition measuring.";
            }
            return CResult;
        }

        //查看VFI内脏脂肪
        private static string CheckVFI(TestItemValue ItemValue)
        {
            //获取各数值
            double[,] VFI = new double[,] { { 9, 2.1 }, { 9, 2.1 } };
            // Row index is the sex flag (0 or 1); in the thresholds, column 0 is the upper limit
            // and column 1 the lower. Both sexes share the limits 9 and 2.1, and only the message
            // text differs by sex. For example, FVFI 9.5 gives the high warning, FVFI 2.0 gives
            // the low warning, and FVFI 9 gives "".
            string[,] str = new string[2, 2];
            //判断结果 
            str[0, 0] = "Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to male’s ideal value 4";
            str[0, 1] = "Warning: visceral fat level is low, easy to cause gastro ptosis, anemia etc. Please adjust diet and improve visceral fat level to male’s ideal value 4";
            str[1, 0] = "Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to female’s ideal value 3";
            str[1, 1] = "VFI too low warming: Visceral fat is too low, easily lead to gastroptosis and anemia etc., adjust the diet and increase the visceral fat to female optimal value 3";

            // The initial value 1 is overwritten on every path that does not throw.
            int flag = 1;
            if (ItemValue.FSex == 0)
            {
                flag = 0;
            }
            else if (ItemValue.FSex == 1)
            {
                flag = 1;
            }
            else
            {
                throw new Exception("Error");
            }
            // Comparisons are strict, so values exactly at either limit count as normal and return
            // "".
            if (ItemValue.FVFI > VFI[flag, 0])
            {
                return str[flag, 0] + "\r\n";
            }
            else if (ItemValue.FVFI < VFI[flag, 1])
            {
                return str[flag, 1] + "\r\n";
            }
            else
            {
                return "";
            }
        }

        //查看TBW体内水分
        private static string CheckTBW(TestItemValue ItemValue)
        {
            // Upper and lower body-water limits for each sex: 70 and 50 for flag 0, 65 and 45 for
            // flag 1. Both sexes get the same message texts. For example, FSex 1 with FTBW 66
            // gives the high warning, and FTBW 45 is normal.
            double[,] TBW = new double[,] { { 70, 50 }, {65, 45 } };
            string[,] str = new string[2, 2];
            str[0, 0] = "Warning: body water can not be metabolised properly, cause skin edema, eyelid edema or renal disease.";
            str[0, 1] = "Warning: total body water is too low and you are suffering from body dehydration. This may cause body function degenerating,headache, fever etc.";
            str[1, 0] = "Warning: body water can not be metabolised properly, cause skin edema, eyelid edema or renal disease.";
            str[1, 1] = "Warning: total body water is too low and you are suffering from body dehydration. This may cause body function degenerating,headache, fever etc.";

            int flag = 1;
            if (ItemValue.FSex == 0)
            {
                flag = 0;
            }
            else if (ItemValue.FSex == 1)
            {
                flag = 1;
            }
            else
            {
                throw new Exception("Error");
            }
            // Strict comparisons again: values of exactly 70 or 50 (FSex 0) produce no warning.
            if (ItemValue.FTBW > TBW[flag, 0])
            {
                return str[flag, 0] + "\r\n";
            }
            else if (ItemValue.FTBW < TBW[flag, 1])
            {
                return str[flag, 1] + "\r\n";
            }
            else
            {
                return "";
            }
           
        }

        //查看BMR基础代谢数值
        private static string CheckBMR(TestItemValue ItemValue)
        {
            // Rows are sex and columns are age bands: 18–29, 30–49, 50–69, and 70 or over. For
            // example, FSex 0 at age 35 uses column 1, so an FBMR above 2242 gives the high
            // warning and one below 1080 gives the low warning.
            double[,] BMR = new double[2,4] { { 2316, 2242, 2018, 1824 }, { 1808,1749,1660,1510 } };
            double[,] lowBMR = new double[2, 4] { { 1116, 1080, 972, 874 }, { 871, 842, 799, 727 } };
            string[,] str = new string[2, 2];
            str[0, 0] = "Warning:extreme high basal metabolic level, abnormal body energy metabolism, hyper thyroidism, cardiopulmonary insufficiency, leukaemia, or malignant tumour is possible to cause high basal metabolic level.";
            str[0, 1] = "Warning:extreme low basal metabolic level,hypothyroidism, progressive cachexia, anorexia nervous, adrenal cortex or function degenerating is possible to cause low  basal metabolic level.";
            str[1, 0] = "Warning:extreme high basal metabolic level, abnormal body energy metabolism, hyper thyroidism, cardiopulmonary insufficiency, leukaemia, or malignant tumour is possible to cause high basal metabolic level.";
            str[1, 1] = "Warning:extreme low basal metabolic level,hypothyroidism, progressive cachexia, anorexia nervous, adrenal cortex or function degenerating is possible to cause low  basal metabolic level.";

            int flag = 1;
            int flag2 = 1;
            if (ItemValue.FSex == 0)
            {
                flag = 0;
            }
            else if (ItemValue.FSex == 1)
            {
                flag = 1;
            }
            else
            {
                throw new Exception("Error");
            }
            // Under 18, the method returns a fixed note without looking at FBMR. Sex is validated
            // before this line, so an invalid FSex still throws for that age group.
            if (ItemValue.FAge < 18) return "Young people lively, is in the peak of growth, basal metabolism and bone mineral content in children under the age of 18 without disease monitoring significance\r\n";
            if (ItemValue.FAge >= 18 && ItemValue.FAge < 30)
            {
                flag2 = 0;
            }
            else if (ItemValue.FAge >= 30 && ItemValue.FAge < 50)
            {
                flag2 = 1;
            }
            else if (ItemValue.FAge >= 50 && ItemValue.FAge < 70)
            {
                flag2 = 2;
            }
            else if (ItemValue.FAge >= 70)
            {
                flag2 = 3;
            }
            // This check uses the measured FBMR from the input, not the BMR that JYResult computes
            // from the weight, height and age formula.
            if (ItemValue.FBMR > BMR[flag, flag2])
            {
                return str[flag, 0] + "\r\n";
            }
            else if (ItemValue.FBMR < lowBMR[flag, flag2])
            {
                return str[flag, 1] + "\r\n";
            }
            else
            {
                return "";
            }
        }

        //查看BMC
        private static string CheckBMC(TestItemValue ItemValue)
        {
            // Lower limits for bone mineral, by sex row and weight-band column. FSex 0: under 60
            // gives 2.2, 60–75 gives 2.6, over 75 gives 2.8. FSex 1: under 45 gives 1.6, 45–60
            // gives 1.9, over 60 gives 2.2. There is no upper limit, so only a low warning exists.
            double[,] Weight = new double[2, 3] { { 2.2, 2.6, 2.8 }, { 1.6, 1.9, 2.2 } };
            // Both sexes use the same text. The array is indexed by the same flag as the limits.
            string[] str = new string[2];
            str[0] = "Inadequte bone minerals content is a sign of alert that one is more likely to suffer from middle aged and elderly osteoporosis.";
            str[1] = "Inadequte bone minerals content is a sign of alert that one is more likely to suffer from middle aged and elderly osteoporosis.";

            int flag = 1,flag2 = 1;
            if (ItemValue.FSex == 0)
            {
                flag = 0;
                // Weights of exactly 60 or 75 fall in the middle band (column 1), because the
                // comparisons below are strict.
                if (ItemValue.FWeight < 60)
                {
                    flag2 = 0;
                }
                else if (ItemValue.FWeight > 75)
                {
                    flag2 = 2;
                }
                else
                {
                    flag2 = 1;
                }
            }
            else if (ItemValue.FSex == 1)
            {
                flag = 1;
                // The FSex 1 weight bands are set lower: exactly 45 or 60 falls in the middle
                // band.
                if (ItemValue.FWeight < 45)
                {
                    flag2 = 0;
                }
                else if (ItemValue.FWeight > 60)
                {
                    flag2 = 2;
                }
                else
                {
                    flag2 = 1;
                }
            }
            else
            {
                throw new Exception("Error");
            }
          
            // For example, FSex 0 at weight 70 uses the limit 2.6. FBMC 2.5 adds the warning; FBMC
            // 2.6 returns "".
            if (ItemValue.FBMC < Weight[flag,flag2])
            {
                return str[flag] + "\r\n";
            }
            else
            {
                return "";
            }
        }
       

        //判断结果 体检结果(性别 BMI TBF SM)
        private static string PJResult(TestItemValue ItemValue)
        {
            // Fills the four codes on a fresh row through the Check* helpers, then looks up the
            // single seeded row with those codes. If there is not exactly one match, the result is
            // "".
            PJTestResultRow testrow = new PJTestResultRow();

            string CStr = "";
            // CheckSex runs first, so an invalid FSex throws before any band is computed. The
            // other three helpers do not depend on one another's output.
            CheckSex(ref testrow, ItemValue);//判断性别
            CheckBMI(ref testrow, ItemValue);//判断BMI
            CheckTBF(ref testrow, ItemValue);//判断TBF
            CheckSM(ref testrow, ItemValue); //判断肌肉SM

            // DefaultView is the table's one shared view. Setting its RowFilter affects every user
            // of that view until the filter is cleared below.
            DataView dv = dtPJTestResult.DefaultView;           

            // The filter compares the four integer columns with the values that
            // Setting.clsSetting.getStdDecimalValue returns for each code. With codes CSex 0, CBMI
            // 3, CTBF 2, CSM 1, it targets the seeded row (0, 3, 2, 1).
            dv.RowFilter = string.Format("CSex={0} And CBMI={1} And CTBF={2} And CSM={3}", Setting.clsSetting.getStdDecimalValue(testrow.CSex), Setting.clsSetting.getStdDecimalValue(testrow.CBMI),Setting.clsSetting.getStdDecimalValue(testrow.CTBF),Setting.clsSetting.getStdDecimalValue(testrow.CSM));

            // Exactly one match is required. Zero matches, or several from a duplicate insert,
            // leave CStr as "". A matched row with empty FResult also yields "".
            if (dv.Count == 1)
            {
                CStr = dv[0]["FResult"].ToString();
            }
            // Clearing the filter restores the unfiltered view for the next lookup and for any
            // other reader of DefaultView.
            dv.RowFilter = "";
            return CStr;
        }

        //check检查性别
        private static void CheckSex(ref PJTestResultRow testrow, TestItemValue ItemValue)
        {           
            // testrow is passed by ref, so the caller sees the assignment whether PJTestResultRow
            // is a class or a struct. Any value other than 0 or 1 throws.
            if (ItemValue.FSex == 0)
            {               
                testrow.CSex = 0;
            }
            else if (ItemValue.FSex == 1)
            {
                testrow.CSex = 1;
            }
            else
            {
                throw new Exception("Error");
            }
        }

       

       
        //check检查BMI
        private static void CheckBMI(ref PJTestResultRow testrow, TestItemValue ItemValue)
        {
            // Only FBMI decides the code; sex and age are not used. A value above 23.9 gives 3,
            // below 18.5 gives 1, and anything from 18.5 to 23.9 inclusive gives 2. For example,
            // 23.95 gives 3. FBMI comes from the measurement and is not recomputed from FHeight
            // and FWeight.
            if (ItemValue.FBMI > 23.9)
            {
                testrow.CBMI = 3;
            }
            else if (ItemValue.FBMI < 18.5)
            {
                testrow.CBMI = 1;
            }
            else
            {
                testrow.CBMI = 2;
            }
        }

        //Check检查TBF
        private static void CheckTBF(ref PJTestResultRow testrow, TestItemValue ItemValue)
        {
            // Maximum and minimum fat percentage per sex row and age column. For example, FSex 0
            // at age 25 uses column 1: above 23 gives 3, below 12 gives 1, and 12 to 23 inclusive
            // gives 2. FSex 1 limits are higher in every column.
            double[,] maxtbf = new double[,]{ {22,23,24,25,26},{27,28,29,30,31}};
            double[,] mintbf = new double[,]{ {11,12,13,14,15},{15,16,17,18,19}};
            int flag = 1;
            int flag2 = 1;
            if (ItemValue.FSex == 0)
            {
                flag = 0;
            }
            else if (ItemValue.FSex == 1)
            {
                flag = 1;
            }
            else
            {
                throw new Exception("Error");
            }
            // Age columns: under 20, 20–29, 30–39, 40–49, and 50 or over.
            if (ItemValue.FAge < 20)
            {
                flag2 = 0;
            }
            else if (ItemValue.FAge >= 20 && ItemValue.FAge < 30)
            {
                flag2 = 1;
            }
            else if (ItemValue.FAge >= 30 && ItemValue.FAge < 40)
            {
                flag2 = 2;
            }
            else if (ItemValue.FAge >= 40 && ItemValue.FAge < 50)
            {
                flag2 = 3;
            }
            else if (ItemValue.FAge >= 50)
            {
                flag2 = 4;
            }
            // Strict comparisons on both limits, so values exactly at the maximum or minimum get
            // code 2.
            if (ItemValue.FTBF > maxtbf[flag, flag2])
            {
                testrow.CTBF = 3;
            }
            else if (ItemValue.FTBF < mintbf[flag, flag2])
            {
                testrow.CTBF = 1;
            }
            else
            {
                testrow.CTBF = 2;
            }
        }

        //Check检查SM
        private static void CheckSM(ref PJTestResultRow testrow, TestItemValue ItemValue)
        {
            // Each row holds the upper then the lower limit for muscle. FSex 0 uses 50 and 35;
            // FSex 1 uses 45.6 and 31.5. Age is not used.
            double[,] minsm = new double[,] { {50,35 },{45.6,31.5}};
            int flag = 1;
            if (ItemValue.FSex == 0)
            {
                flag = 0;
            }
            else if (ItemValue.FSex == 1)
            {
                flag = 1;
            }
            else
            {
                throw new Exception("Error");
            }
            // The upper test is inclusive while the lower one is strict. For FSex 0, exactly 50
            // gives 3, exactly 35 gives 2, and 34.9 gives 1.
            if (ItemValue.FSM >= minsm[flag, 0])
            {
                testrow.CSM = 3; 
            }
            else if (ItemValue.FSM < minsm[flag, 1])
            {
                testrow.CSM = 1;
            }
            else
            {
                testrow.CSM = 2;
            }
        }  
       
    }
}
