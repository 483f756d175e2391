/*
 * Wraps a single shared FastReport Report behind static methods so callers can load a report file,
 * fill in parameters, text objects, data sources and grouping, then preview, print or open the
 * designer. All calls act on the same static object, so the working order is loadReport, then the
 * setters, then one output method, which clears the report afterwards.
 */
using FastReport;
using FastReport.Utils;
using System.Data;
using System.Drawing;

namespace Lorvavio
{
    public class report
    {
        /// <summary>
        /// Created once by the static constructor and shared by every caller, so values set by one
        /// caller stay until the next Clear or load.
        /// </summary>
        static Report rpt;

        static report() {
            rpt = new FastReport.Report();
        }
        ~report() {

            rpt.Dispose();
        }
        public static void setCopies(int num) {
            rpt.PrintSettings.Copies = num;
        }
        public static bool loadReport(string reportPath)
        {
            try
            {
                if (System.IO.File.Exists(reportPath))
                {
                    // Clears the previous layout so objects from an earlier file do not linger.
                    rpt.Clear();
                    rpt.Load(reportPath);
                    return true;
                }
            }
            catch { }
            // Reached both when the file is missing and when loading throws.
            return false;
        }
        public static void setParameterValue(string ParamName,string ParamValue)
        {
            rpt.SetParameterValue(ParamName, ParamValue);
        }
        public static void setParameterValue(string ParamName, int ParamValue)
        {
            rpt.SetParameterValue(ParamName, ParamValue);
        }
        public static bool setMemoText(string memoName,string text)
        {
            // If the name belongs to a non-text object the cast throws; only an unknown name
            // reaches the false branch.
            TextObject memo = (TextObject)rpt.FindObject(memoName);
            if (memo != null)
            {
                memo.Text = text;
                return true;
            }
            return false;
        }
        public static bool setRichText(string richName, string text)
        {
            RichObject rich = (RichObject)rpt.FindObject(richName);
            if (rich != null)
            {
                rich.Text = text;
                return true;
            }
            return false;
        }
        public static bool setMemoText(string memoName, string text,string FontName,int FontSize)
        {
            TextObject memo = (TextObject)rpt.FindObject(memoName);
            if (memo != null)
            {
                memo.Text = text;
                memo.Font = new System.Drawing.Font(FontName, FontSize);
                return true;
            }
            return false;
        }
        public static bool setDataSource(string DataBandName,DataSet ds,string TableName)
        {
            DataBand data = (DataBand)rpt.FindObject(DataBandName);
            if (data != null)
            {
                // Only the first table of the DataSet is registered, through its DefaultView,
                // under TableName.
                rpt.RegisterData(ds.Tables[0].DefaultView, TableName);
                // Enabled before binding so the band can draw rows from it.
                rpt.GetDataSource(TableName).Enabled = true;
                data.DataSource = rpt.GetDataSource(TableName);
                return true;
            }
            return false;
        }
        public static bool setGroupHeaderData(string groupHeaderName,string dataName, string condition)
        {
            GroupHeaderBand group = (GroupHeaderBand)rpt.FindObject(groupHeaderName);
            if (group != null)
            {
                DataBand dataBand = (DataBand)rpt.FindObject(dataName);
                if (dataBand != null)
                {
                    group.Data = dataBand;
                    group.Condition = condition;
                    return true;
                }
            }
            return false;
        }
        public static void Preview()
        {
            rpt.Show();
            // Clearing here means loadReport must run again before the next preview, print or
            // design.
            rpt.Clear();
        }
        public static void Print()
        {
            rpt.Print();
            rpt.Clear();
        }
        public static void DesignReport()
        {
            rpt.Design();
            rpt.Clear();
        }
    }
}
