// Stand-in for FastReport, the commercial reporting engine and renderer that no registry here serves. Not the maker's
// code: only the types and members that Lorvavio.report, BCMReportGenerator and ReportGenerator use. Load reads an .frx
// template (a ReportPage holding named objects and bands with Left, Top, Width, Height, Text ...). Show and Print prepare
// the report plainly and write the prepared page to the console: [Parameter] and [Source.Column] in texts are filled from
// SetParameterValue and RegisterData (with the object's Format, a .NET format string), a data band is printed once per
// row of its source (a grouped one sorted by its group condition's value, ascending, with a group header before each
// value), hidden objects are left out (and objects that are not printable, when printing). Design lists the template's
// objects.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using FastReport.Data;
using FastReport.Utils;

namespace FastReport
{
    public class Base
    {
        public string Name { get; set; }
        public string Format { get; set; }
        public List<Base> Objects = new List<Base>();
    }

    public class ComponentBase : Base
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public bool Printable { get; set; } = true;
    }

    public class TextObject : ComponentBase
    {
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public class RichObject : ComponentBase
    {
        public string Text { get; set; }
    }

    public class PictureObject : ComponentBase
    {
    }

    public class CheckBoxObject : ComponentBase
    {
        public bool Checked { get; set; }
    }

    public class LineObject : ComponentBase
    {
    }

    public class BandBase : ComponentBase
    {
    }

    public class DataBand : BandBase
    {
        public DataSourceBase DataSource { get; set; }
    }

    public class GroupHeaderBand : BandBase
    {
        public DataBand Data { get; set; }
        public string Condition { get; set; }
    }

    public class PageBase : ComponentBase
    {
    }

    public class PrintSettings
    {
        public int Copies { get; set; } = 1;
    }

    public class Report : IDisposable
    {
        public List<PageBase> Pages = new List<PageBase>();
        public PrintSettings PrintSettings = new PrintSettings();
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<string, DataSourceBase> sources = new Dictionary<string, DataSourceBase>();

        /// <summary>
        /// 报告里的全部对象（页、带与其上的对象），按模板顺序
        /// </summary>
        public ObjectCollection AllObjects
        {
            get
            {
                ObjectCollection all = new ObjectCollection();
                foreach (PageBase page in Pages) Collect(page, all);
                return all;
            }
        }

        static void Collect(Base parent, ObjectCollection all)
        {
            all.Add(parent);
            foreach (Base child in parent.Objects) Collect(child, all);
        }

        public void Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // Only ReportPage elements are read, so a Dictionary in the template is ignored in
            // this stub, unlike FastReport, which loads the data sources a template declares.
            foreach (XmlElement page in doc.DocumentElement.SelectNodes("ReportPage"))
            {
                Pages.Add((PageBase)Read(page, null));
            }
        }

        Base Read(XmlElement e, GroupHeaderBand group)
        {
            Base obj;
            switch (e.Name)
            {
                case "ReportPage": obj = new PageBase(); break;
                case "TextObject": obj = new TextObject() { Text = e.GetAttribute("Text") }; break;
                case "RichObject": obj = new RichObject() { Text = e.GetAttribute("Text") }; break;
                case "PictureObject": obj = new PictureObject(); break;
                case "CheckBoxObject": obj = new CheckBoxObject() { Checked = e.GetAttribute("Checked") == "true" }; break;
                case "LineObject": obj = new LineObject(); break;
                case "DataBand": obj = new DataBand(); break;
                case "GroupHeaderBand": obj = group = new GroupHeaderBand() { Condition = e.GetAttribute("Condition") }; break;
                default: obj = new BandBase(); break;
            }
            obj.Name = e.GetAttribute("Name");
            obj.Format = e.GetAttribute("Format");
            ComponentBase c = (ComponentBase)obj;
            c.Left = Number(e, "Left");
            c.Top = Number(e, "Top");
            c.Width = Number(e, "Width");
            c.Height = Number(e, "Height");
            c.Visible = e.GetAttribute("Visible") != "false";
            c.Printable = e.GetAttribute("Printable") != "false";
            if (obj is DataBand && e.HasAttribute("DataSource")) ((DataBand)obj).DataSource = GetDataSource(e.GetAttribute("DataSource"));
            if (obj is DataBand && group != null) group.Data = (DataBand)obj;
            foreach (XmlNode child in e.ChildNodes)
            {
                if (child is XmlElement) obj.Objects.Add(Read((XmlElement)child, obj is GroupHeaderBand ? group : null));
            }
            return obj;
        }

        static float Number(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? float.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : 0f;
        }

        public void Clear()
        {
            Pages.Clear();
            parameters.Clear();
            sources.Clear();
        }

        public Base FindObject(string name)
        {
            foreach (Base obj in AllObjects)
            {
                if (obj.Name == name) return obj;
            }
            return null;
        }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
        }

        public void RegisterData(DataView data, string name)
        {
            sources[name] = new DataSourceBase() { Name = name, View = data };
        }

        public DataSourceBase GetDataSource(string name)
        {
            DataSourceBase source;
            // An unknown name gets a new, empty source in this stub, unlike FastReport, which
            // returns null for a data source it does not have.
            if (!sources.TryGetValue(name, out source)) sources[name] = source = new DataSourceBase() { Name = name };
            return source;
        }

        public void Show()
        {
            Prepare(false);
        }

        public void Print()
        {
            for (int copy = 1; copy <= PrintSettings.Copies; copy++)
            {
                Console.WriteLine("Copy {0} of {1}", copy, PrintSettings.Copies);
                Prepare(true);
            }
        }

        public void Design()
        {
            foreach (Base obj in AllObjects)
            {
                ComponentBase c = (ComponentBase)obj;
                string text = obj is TextObject ? ((TextObject)obj).Text : obj is RichObject ? ((RichObject)obj).Text : "";
                Console.WriteLine("{0} {1} ({2},{3},{4},{5}) {6}", obj.GetType().Name, obj.Name, c.Left, c.Top, c.Width, c.Height, text);
            }
        }

        public void Dispose()
        {
            Clear();
        }

        // 准备报告：按模板顺序输出每个对象
        void Prepare(bool printing)
        {
            Dictionary<string, DataRowView> rows = new Dictionary<string, DataRowView>();
            foreach (DataSourceBase source in sources.Values)
            {
                if (source.Enabled && source.View != null && source.View.Count > 0) rows[source.Name] = source.View[0];
            }
            for (int i = 0; i < Pages.Count; i++)
            {
                Console.WriteLine("Page {0} ({1},{2})", i + 1, Pages[i].Left, Pages[i].Top);
                foreach (Base obj in Pages[i].Objects) Output(obj, rows, printing);
            }
        }

        void Output(Base obj, Dictionary<string, DataRowView> rows, bool printing)
        {
            ComponentBase c = (ComponentBase)obj;
            if (!c.Visible || (printing && !c.Printable)) return;
            if (obj is DataBand && IsGrouped((DataBand)obj)) return;
            GroupHeaderBand group = obj as GroupHeaderBand;
            DataBand band = group != null ? group.Data : obj as DataBand;
            if (band == null)
            {
                if (group != null) return;
                Line(obj, rows);
                foreach (Base child in obj.Objects) Output(child, rows, printing);
                return;
            }
            // A data band without a data source prints nothing in this stub, unlike FastReport,
            // which prints such a band once (its RowCount, one by default).
            if (band.DataSource == null || band.DataSource.View == null) return;
            // 分组时各行先按分组条件的值升序排好（同值保持原顺序），每个值一个组头
            List<KeyValuePair<string, DataRowView>> ordered = new List<KeyValuePair<string, DataRowView>>();
            foreach (DataRowView row in band.DataSource.View)
            {
                rows[band.DataSource.Name] = row;
                ordered.Add(new KeyValuePair<string, DataRowView>(group != null ? Fill(group.Condition, rows, null) : null, row));
            }
            string last = null;
            foreach (KeyValuePair<string, DataRowView> item in ordered.OrderBy(item => item.Key))
            {
                rows[band.DataSource.Name] = item.Value;
                if (group != null && item.Key != last)
                {
                    foreach (Base child in group.Objects) if (child != band) Output(child, rows, printing);
                    last = item.Key;
                }
                foreach (Base child in band.Objects) Output(child, rows, printing);
            }
        }

        bool IsGrouped(DataBand band)
        {
            foreach (Base obj in AllObjects)
            {
                if (obj is GroupHeaderBand && ((GroupHeaderBand)obj).Data == band) return true;
            }
            return false;
        }

        void Line(Base obj, Dictionary<string, DataRowView> rows)
        {
            ComponentBase c = (ComponentBase)obj;
            string content;
            if (obj is TextObject) content = Fill(((TextObject)obj).Text, rows, obj.Format);
            else if (obj is RichObject) content = Fill(((RichObject)obj).Text, rows, obj.Format);
            else if (obj is CheckBoxObject) content = ((CheckBoxObject)obj).Checked ? "[x]" : "[ ]";
            else if (obj is BandBase) return;
            else content = "";
            Console.WriteLine("{0} ({1},{2},{3},{4}) {5}", obj.Name, c.Left, c.Top, c.Width, c.Height, content);
        }

        // [参数] 与 [数据源.列]
        string Fill(string text, Dictionary<string, DataRowView> rows, string format)
        {
            // A bracketed name that matches no parameter or column is left in the text as written
            // in this stub, unlike FastReport, which treats it as an expression and reports an
            // error when compiling the report.
            return Regex.Replace(text ?? "", @"\[([^\[\]]+)\]", m =>
            {
                string name = m.Groups[1].Value;
                object value = null;
                int dot = name.IndexOf('.');
                if (parameters.ContainsKey(name)) value = parameters[name];
                else if (dot > 0 && rows.ContainsKey(name.Substring(0, dot)) && rows[name.Substring(0, dot)].Row.Table.Columns.Contains(name.Substring(dot + 1)))
                    value = rows[name.Substring(0, dot)][name.Substring(dot + 1)];
                else return m.Value;
                IFormattable f = value as IFormattable;
                return f != null && !string.IsNullOrEmpty(format) ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value);
            });
        }
    }
}

namespace FastReport.Data
{
    public class DataSourceBase
    {
        public string Name { get; set; }
        public DataView View { get; set; }
        public bool Enabled { get; set; }
    }
}

namespace FastReport.Utils
{
    public class ObjectCollection : List<Base>
    {
    }
}

