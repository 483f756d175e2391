/*
 * Holds process-wide static settings with built-in defaults, which InitSetting overwrites by
 * running one T_SETTING query per key through clsDBObject.GetFBScalar. Until InitSetting runs,
 * every reader sees the field defaults. getWeightUnitName derives its text from the Language and
 * Measure that InitSetting sets. The getStdDecimalValue overloads and getLocalizedDecimalValue
 * convert in opposite directions between the current culture's decimal separator and ".", and both
 * get that separator from getDecimalPoint.
 */
using System;
using BaseComm;

namespace Setting
{   
    public class clsSetting
    {
        public enum eOSBit
        {
            OS32, OS64
        }

        public enum eYesOrNo
        {
            No, Yes
        }

        public enum eEdition
        {
            Organization, Home
        }

        public enum eLanguage
        {
            /// <summary>
            /// Aliases share values: ChineseSimpleWord is CHT (0), English is ENG (2) and
            /// Portuguese is Portugal (3), so Espanol, following Portuguese, takes the next value,
            /// 4.
            /// </summary>
            CHT, BIG, ENG, Portugal, ChineseSimpleWord = CHT, English = ENG, Portuguese = Portugal, Espanol
        }

        public enum eMeasure
        {
            /// <summary>
            /// KG shares PUB's value 0 and LBS shares ENG's value 1, so the enum has only two
            /// distinct values.
            /// </summary>
            PUB, ENG, KG = PUB, LBS = ENG
        }

        public static bool ShowLogo = true;
        public static eMeasure Measure = eMeasure.ENG;
        public static eEdition Edition = eEdition.Organization;
        public static eLanguage Language = eLanguage.ENG;
        public static eYesOrNo ShowReportRemark = eYesOrNo.Yes;
        public static eOSBit OSBit = eOSBit.OS64;
        /// <summary>
        /// InitSetting sets WeightScale and LengthScale in the same branch that sets Measure, so
        /// after it runs they always match the chosen unit system.
        /// </summary>
        public static decimal WeightScale = 1;
        public static decimal LengthScale = 1;
        public static decimal cm1_HowManyInches = new Decimal(0.3937);

        public static bool UpLoad = false;
        public static string IP = "";
        public static string UpLoadIP = "";
        public static string ServerIP = "";

        public static string getDecimalPoint()
        {
            // 1.3M / 1.0M stays 1.3, so the culture formats it as one digit, the separator, then
            // one digit, for example "1,3".
            decimal point = Convert.ToDecimal(1) * 1.3M / 1.0M;
            // 1.3 ToString 後，第二個字元即為系統的小數點
            string strPoint = point.ToString();
            // Only one character is taken, so the result is a one-character string that the
            // callers compare against one character at a time.
            string decimalPoint = strPoint.Substring(1,1);  
            return decimalPoint;
        }


        public static string getStdDecimalValue(double val)
        {
            //由系統轉出來的標準小數，固定為 ".", 在台灣，系統為 ","
            //如台灣則轉換為 "."， 若系統為 "."則不轉換
            //先檢查系統的 decimal seperator
            string strStr = val.ToString();
            string strNewStr = "";
            string decimalPoint = getDecimalPoint();
            for ( int i=0; i<strStr.Length; i++)
            {
                // Every other character is lowercased, so on a "," culture 1.5 becomes "1.5" and a
                // double printed as "1E+20" comes back as "1e+20".
                if (strStr[i].ToString().ToLower() == decimalPoint)
                {
                    strNewStr += ".";
                }
                else
                {
                    strNewStr += strStr[i].ToString().ToLower();
                }
            }
            return strNewStr;
        }

        public static string getStdDecimalValue(decimal val)
        {
            //由系統轉出來的標準小數，固定為 ".", 在台灣，系統為 ","
            //如台灣則轉換為 "."， 若系統為 "."則不轉換
            //先檢查系統的 decimal seperator
            string strStr = val.ToString();
            string strNewStr = "";
            string decimalPoint = getDecimalPoint();
            for (int i = 0; i < strStr.Length; i++)
            {
                if (strStr[i].ToString().ToLower() == decimalPoint)
                {
                    strNewStr += ".";
                }
                else
                {
                    strNewStr += strStr[i].ToString().ToLower();
                }
            }
            return strNewStr;
        }

        /// <summary>
        /// A long's default string has no fractional part, so the loop only lowercases and copies
        /// it, and the result matches val.ToString() digit for digit.
        /// </summary>
        public static string getStdDecimalValue(long val)
        {
            //由系統轉出來的標準小數，固定為 ".", 在台灣，系統為 ","
            //如台灣則轉換為 "."， 若系統為 "."則不轉換
            //先檢查系統的 decimal seperator
            string strStr = val.ToString();
            string strNewStr = "";
            string decimalPoint = getDecimalPoint();
            for (int i = 0; i < strStr.Length; i++)
            {
                if (strStr[i].ToString().ToLower() == decimalPoint)
                {
                    strNewStr += ".";
                }
                else
                {
                    strNewStr += strStr[i].ToString().ToLower();
                }
            }
            return strNewStr;
        } 

        public static string getLocalizedDecimalValue(string strNumber)
        {
            // 將數字(字串)裡的.改為所在的系統語系之小數點字串
            string newNumber = "";
            string decimalPoint = getDecimalPoint();
            for (int i = 0; i < strNumber.Length; i++)
            {
                // This is the reverse of getStdDecimalValue: on a "," culture "12.5" becomes
                // "12,5", and on a "." culture the text is unchanged apart from lowercasing.
                if (strNumber[i].ToString().ToLower() == ".")
                {
                    newNumber += decimalPoint;
                }
                else
                {
                    newNumber += strNumber[i].ToString().ToLower();
                }
            }
            return newNumber;
        }
        

        /// <summary>
        /// 初始化系統設定值
        /// </summary>
        public static void InitSetting()
        {
            string strValue = "";
            // The check ignores case, and any value other than "false" turns the logo on.
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='ShowAppLogo'");
            if( strValue.ToUpper() == "false".ToUpper())
            {
                ShowLogo = false;
            }
            else
            {
                ShowLogo = true;
            }
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='Measure'");
            if (strValue.ToUpper() == "ENG".ToUpper())
            {
                Measure= eMeasure.ENG;
                // These are pounds per kilogram and inches per centimetre, so 70 × 2.2046 =
                // 154.322 and 180 × 0.3937 = 70.866; LengthScale equals cm1_HowManyInches.
                WeightScale = 2.2046m;
                LengthScale = 0.3937m;
            }
            else
            {
                Measure = eMeasure.PUB;
                WeightScale = 1;
                LengthScale = 1;
            }
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='Edition'");
            // Any value other than "Organization", in any case, selects Home.
            if (strValue.ToUpper() == "Organization".ToUpper())
            {
                Edition = eEdition.Organization;
            }
            else
            {
                Edition = eEdition.Home;
            }
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='showReportRemark'");
            // Here the default runs the other way: only "true" shows the remark, and every other
            // value hides it.
            if (strValue.ToUpper() == "true".ToUpper())
            {
                ShowReportRemark = eYesOrNo.Yes;
            }
            else
            {
                ShowReportRemark = eYesOrNo.No;
            }
            
            // ENG, BIG, Portugal and Espanol are matched explicitly, and anything else, "CHT"
            // included, falls through to CHT.
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='Language'");
            if (strValue.ToUpper() == "ENG".ToUpper())
            {
                Language = eLanguage.ENG;
            }
            else if (strValue.ToUpper() == "BIG".ToUpper())
            {
                   Language = eLanguage.BIG;                
            }
            else if (strValue.ToUpper() == "Portugal".ToUpper())
            {
                Language = eLanguage.Portugal;
            }
            else if (strValue.ToUpper() == "Espanol".ToUpper())
            {
                Language = eLanguage.Espanol;
            }
            else
            {
                Language = eLanguage.CHT;
            }  
            
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='UpLoad'");
            // As with ShowAppLogo, only an explicit "false" disables upload.
            if (strValue.ToUpper() == "false".ToUpper())
            {
                UpLoad = false;
            }
            else
            {
                UpLoad = true;
            }
            
            // The three address values are stored exactly as the query returns them, with no
            // trimming or format check.
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='IP'");
            IP = strValue;
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='UpLoadIP'");
            UpLoadIP = strValue;
            strValue = clsDBObject.GetFBScalar("Select FVALUE From T_SETTING Where FKEY='ServerIP'");
            ServerIP = strValue;
        }

        /// <summary>
        /// 取得系統設定中的體重單位名稱，公斤或磅
        /// </summary>
        public static string getWeightUnitName()
        {
            string strWeightUnitName = "";
            // CHT and BIG get the Chinese unit names, and every other language gets the English
            // abbreviations.
            if (Language == eLanguage.CHT || Language == eLanguage.BIG)
            {
                strWeightUnitName = Measure == eMeasure.ENG ? "磅" : "公斤";
            }
            else
            {
                // eMeasure has only the values 0 and 1, so one of these branches matches unless
                // Measure was set to a value cast outside the enum.
                if (Measure == eMeasure.PUB)
                {
                    strWeightUnitName = "kg";                    
                }
                else if (Measure == eMeasure.ENG)
                {
                    strWeightUnitName = "lbs";
                }
            }
            return strWeightUnitName;
        }
        
    }
}
