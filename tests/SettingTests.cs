/*
 * Tests how clsSetting loads options from the T_SETTING table of the local database and how
 * clsLanguage and the unit helpers follow them. Set writes one setting row, and InitSetting must
 * then be called before the static clsSetting fields reflect it. Other tests change
 * clsSetting.Language or the thread culture directly, without touching the table. Every test puts
 * the rows, language or culture back in finally. Later tests rely on the baseline of ENG language,
 * PUB measure and upload off.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using clsDBUpdateAction;
using Language;
using Setting;
using Xunit;

namespace Tests
{
    public class SettingTests
    {
        /// <summary>
        /// Only updates rows that already exist, so an unknown key changes nothing and raises no
        /// error.
        /// </summary>
        static void Set(string key, string value)
        {
            LocalDb.Exec("update T_SETTING set FVALUE='" + value + "' where FKEY='" + key + "'");
        }

        [Fact]
        public void InitSettingLoadsEverySetting()
        {
            LocalDb.Connect();
            // ServerIP is the only value read first and restored as it was. The other keys are
            // reset to fixed baseline values afterwards.
            string oldServer = DBUpdateAction.GetFBScalar("select FVALUE from T_SETTING where FKEY='ServerIP'");
            Set("Measure", "ENG"); Set("Language", "Portugal"); Set("ShowAppLogo", "false"); Set("Edition", "Home");
            Set("showReportRemark", "false"); Set("UpLoad", "true"); Set("ServerIP", "127.0.0.1,1");
            try
            {
                clsSetting.InitSetting();
                Assert.Equal(clsSetting.eMeasure.ENG, clsSetting.Measure);
                // ENG measure switches both scale factors away from the PUB value of 1, to 2.2046
                // for weight and 0.3937 for length.
                Assert.Equal(2.2046m, clsSetting.WeightScale);
                Assert.Equal(0.3937m, clsSetting.LengthScale);
                Assert.Equal(clsSetting.eLanguage.Portugal, clsSetting.Language);
                Assert.False(clsSetting.ShowLogo);
                Assert.Equal(clsSetting.eEdition.Home, clsSetting.Edition);
                Assert.Equal(clsSetting.eYesOrNo.No, clsSetting.ShowReportRemark);
                Assert.True(clsSetting.UpLoad);
                Assert.Equal("127.0.0.1", clsSetting.IP);
                Assert.Equal("127.0.0.1", clsSetting.UpLoadIP);
                Assert.Equal("127.0.0.1,1", clsSetting.ServerIP);
                Assert.Equal("Homem", clsLanguage.SetLanguage("male"));
            }
            finally
            {
                Set("Measure", "PUB"); Set("Language", "ENG"); Set("ShowAppLogo", "true"); Set("Edition", "Organization");
                Set("showReportRemark", "true"); Set("UpLoad", "false"); Set("ServerIP", oldServer);
                clsSetting.InitSetting();
            }
            Assert.Equal(clsSetting.eMeasure.PUB, clsSetting.Measure);
            Assert.Equal(1m, clsSetting.WeightScale);
            Assert.Equal(clsSetting.eLanguage.ENG, clsSetting.Language);
            Assert.True(clsSetting.ShowLogo);
            Assert.Equal(clsSetting.eEdition.Organization, clsSetting.Edition);
            Assert.False(clsSetting.UpLoad);
        }

        [Fact]
        public void LanguageAndUnitFollowTheSettings()
        {
            try
            {
                Set("Language", "CHT");
                clsSetting.InitSetting();
                Assert.Equal("男", clsLanguage.SetLanguage("male"));
                // The unit name depends on both settings: CHT with PUB gives 公斤, CHT with ENG
                // gives 磅, and ENG with ENG gives lbs.
                Assert.Equal("公斤", clsSetting.getWeightUnitName());
                Set("Measure", "ENG");
                clsSetting.InitSetting();
                Assert.Equal("磅", clsSetting.getWeightUnitName());
                Set("Language", "ENG"); Set("Measure", "ENG");
                clsSetting.InitSetting();
                Assert.Equal("male", clsLanguage.SetLanguage("male"));
                Assert.Equal("lbs", clsSetting.getWeightUnitName());
                // A key ending in * is translated and then followed by the current weight unit in
                // parentheses.
                Assert.Equal("Weight(lbs)", clsLanguage.SetLanguage("Weight*"));
            }
            finally
            {
                Set("Language", "ENG"); Set("Measure", "PUB");
                clsSetting.InitSetting();
            }
            Assert.Equal("kg", clsSetting.getWeightUnitName());
            Assert.Equal("Weight(kg)", clsLanguage.SetLanguage("Weight*"));
        }

        [Fact]
        public void PortugueseTextsAndTheirEnglishFallback()
        {
            clsSetting.eLanguage old = clsSetting.Language;
            try
            {
                // Assigning Language directly takes effect at once, without InitSetting or a
                // database write.
                clsSetting.Language = clsSetting.eLanguage.CHT;
                Assert.Equal("年龄", clsLanguage.SetLanguage("Age"));
                clsSetting.Language = clsSetting.eLanguage.Portugal;
                Assert.Equal("Idade", clsLanguage.SetLanguage("Age"));
                // The {0} and {4} placeholders survive translation, so callers can still format
                // the result.
                Assert.EndsWith("seria {0}{4}.", clsLanguage.SetLanguage("Your ideal weight should be {0}{4} according to your body composition data."));
                Assert.EndsWith("feminina através de atividade física regular --3 .", clsLanguage.SetLanguage("Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to female’s ideal value 3"));
                // 没有葡萄牙文的：英文
                Assert.Equal("please select", clsLanguage.SetLanguage("please_select"));
                Assert.StartsWith("communication exception", clsLanguage.SetLanguage("ShowErrorWhenDongleErrorHappend"));
            }
            finally
            {
                clsSetting.Language = old;
            }
        }

        [Fact]
        public void DecimalValuesUnderACommaCulture()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // Under pt-BR the comma is the culture's decimal separator, yet these values still
                // come out with a dot for double, decimal and long. getLocalizedDecimalValue
                // converts the other way.
                Assert.Equal("12.5", clsSetting.getStdDecimalValue(12.5));
                Assert.Equal("3.25", clsSetting.getStdDecimalValue(3.25m));
                Assert.Equal("7", clsSetting.getStdDecimalValue(7L));
                Assert.Equal("12,5", clsSetting.getLocalizedDecimalValue("12.5"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void ReplaceControlLanguageTranslatesANestedTree()
        {
            clsSetting.eLanguage old = clsSetting.Language;
            clsSetting.Language = clsSetting.eLanguage.Portugal;
            try
            {
                Form form = new Form();
                GroupBox box = new GroupBox() { Text = "gender" };
                Label label = new Label() { Text = "name" };
                Button button = new Button() { Text = "Male" };
                TextBox text = new TextBox() { Text = "name" };
                Panel panel = new Panel();
                panel.Controls.Add(button);
                box.Controls.Add(label);
                box.Controls.Add(panel);
                box.Controls.Add(text);
                form.Controls.Add(box);
                // Translation reaches the button inside a panel inside a group box, so it recurses
                // through child controls. The TextBox keeps "name" even though the same text on
                // the Label becomes Nome.
                clsLanguage.ReplaceControlLanguage(form, clsSetting.Language);
                Assert.Equal("Sexo", box.Text);
                Assert.Equal("Nome", label.Text);
                Assert.Equal("Homem", button.Text);
                Assert.Equal("name", text.Text);
            }
            finally
            {
                clsSetting.Language = old;
            }
        }

        [Fact]
        public void DBUpdateActionConnectsByFileName()
        {
            LocalDb.Connect();
            // Closing first makes DoConnect open a new connection from the bare file name.
            DBUpdateAction.CloseConnect();
            DBUpdateAction.DoConnect("BodyComp.fdb");
            Assert.True(DBUpdateAction.IsDBConnected);
            Assert.Equal("ENG", DBUpdateAction.GetFBScalar("select FVALUE from T_SETTING where FKEY='Language'"));
            // A key with no row yields an empty string, not null.
            Assert.Equal("", DBUpdateAction.GetFBScalar("select FVALUE from T_SETTING where FKEY='none'"));
        }
    }
}
