/*
 * Translates interface text, looked up by fixed keys, into the language chosen in clsSetting, and
 * pushes the translations onto a tree of Windows Forms controls. ReplaceControlLanguage walks a
 * control and all its descendants depth-first. For a few recognised control types it feeds the
 * current Text through SetLanguage and writes the result back. SetLanguage looks the key up in one
 * large switch that fills English, Chinese, Portuguese and Spanish candidates, then picks one by
 * clsSetting.Language, falling back to English when no usable Portuguese or Spanish text was set.
 * Both methods read the static settings at call time, so the language must be set before the walk
 * runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Setting;

namespace Language
{
    /// <summary>
    /// Holds only static members and no instance state, so callers never need an instance to
    /// translate anything. Every lookup depends on the static clsSetting.Language and
    /// clsSetting.Measure values at the moment of the call, not on anything stored here. Two calls
    /// with the same key can therefore return different text if those settings change between them,
    /// and text already written onto controls is not refreshed when they change.
    /// </summary>
    public class clsLanguage
    {
        /// <summary>
        /// The constructor sets nothing. Creating an instance has no effect on translation, because
        /// both public methods are static and are called through the class name.
        /// </summary>
        public clsLanguage()
        { 
        
        }
        /// <summary>
        /// 替换语言字符
        /// </summary>
        public static void ReplaceControlLanguage(Control parentControl,clsSetting.eLanguage language)
        {
            // Chooses what to do by the lower-cased full name of the control's runtime type; for
            // example System.Windows.Forms.Label becomes system.windows.forms.label. GetType
            // returns the exact runtime type, so a class derived from Label or Button has a
            // different full name and matches no case. Its own Text is left alone, although the
            // loop below still visits its children. A null parentControl throws here before
            // anything is translated.
            switch (parentControl.GetType().ToString().ToLower())
            {
                // Windows Forms labels, group boxes and buttons, plus the three devexpress.*
                // editors below, share one branch: their Text is treated as a translation key and
                // replaced in place. Any other control type, such as a TextBox, Panel or Form,
                // falls out of the switch with its Text untouched, so text typed into an input box
                // is never looked up in the table.
                case ("system.windows.forms.label"):
                case ("system.windows.forms.groupbox"):
                case ("system.windows.forms.button"):
                // The match compares the type name as text, so these branches need no compile-time
                // reference to the editor types. If a form uses a subclass or a renamed type, the
                // string no longer matches and that control keeps its key as visible text without
                // any error.
                case ("devexpress.xtraeditors.checkedit"):
                case ("devexpress.xtraeditors.simplebutton"):
                case ("devexpress.xtraeditors.groupcontrol"):
                    {
                        // The control's current Text serves as the lookup key, so at design time
                        // it must hold one of the keys handled in SetLanguage, for example "Save"
                        // or "user_information". Any text not in the table comes back unchanged
                        // and stays on screen as written.
                        string SourceText = "";
                        SourceText = parentControl.Text;
                        // Overwrites the key with the translation, so a second call over the same
                        // tree sees translated text rather than the original key. Example: with
                        // Chinese selected, "Save" becomes 保存; a later call with English selected
                        // looks up 保存, finds no case and leaves it as is. Re-translating a form to
                        // another language therefore needs the keys restored first. Some outputs
                        // are keys too: under English "Above normal" becomes "High", and a second
                        // pass turns "High" into "Higher".
                        parentControl.Text = SetLanguage(SourceText);
                        break;
                    }
                // This label leaves the control's Text unchanged. The break only skips the text
                // replacement; the foreach below still descends into this control's children.
                case ("devexpress.xtragrid.gridxontrol"):
                    {
                        break;
                    }
            }

            // Recurses into every child, whether or not the parent's type matched. A Panel or Form
            // whose own text is kept still has the labels and buttons inside it translated. The
            // parent is handled before its children, which gives a pre-order depth-first walk, and
            // the recursion goes as deep as the control tree is nested.
            foreach (Control c in parentControl.Controls)
            {
                // Passes the same language value down to each child. The text actually chosen
                // comes from clsSetting.Language inside SetLanguage, so all controls in one walk
                // get the same language as long as that setting does not change during the walk.
                ReplaceControlLanguage(c, language);
            }
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        public static string SetLanguage(string sourceString)
        { 
            // Every candidate starts as the key itself, which gives the result for any key absent
            // from the switch. All four strings then equal sourceString, the Portuguese and
            // Spanish checks at the end reject a value equal to the key, and the method returns
            // strEnglish, which is still the key. Example: "Hello" comes back as "Hello" under
            // every language. A case only has to assign the languages it knows; the others keep
            // the key and are settled by the fallback rules at the end.
            string strEnglish = sourceString;
            string strChinese = sourceString;
            string strPortuguese = sourceString;
            string strEspanol = sourceString;
            // Matching is an exact, case-sensitive ordinal comparison of the whole string. "Save"
            // and "save", or "Gender" and "gender", are separate keys, and leading or trailing
            // spaces are part of a key. A null sourceString matches no case, so every candidate
            // stays null. The Portuguese and Spanish checks then fail because null equals the null
            // key, and the method returns null whichever language is selected.
            switch (sourceString)
            {
                // Keys with a trailing asterisk are separate entries from their plain forms, so
                // "name*" and "name" are both listed, and the asterisk is carried into each
                // translation rather than added afterwards. The English text here equals the key.
                case ("name*"):
                    // Because the English value repeats the key, this entry has an effect only
                    // under Chinese and Portuguese; under English the label is returned exactly as
                    // passed in.
                    strEnglish = "name*";
                    strChinese = "姓名*";
                    strPortuguese = "Nome*";
                    strEspanol = "";
                    break;
                case ("name"):
                    strEnglish = "name";
                    strChinese = "姓名";
                    strPortuguese = "Nome";
                    strEspanol = "";
                    break;
                case ("gender*"):
                    strEnglish = "gender*";
                    strChinese = "性别*";
                    strPortuguese = "Sexo*";
                    strEspanol = "";
                    break;
                case ("gender"):
                    strEnglish = "gender";
                    strChinese = "性别";
                    strPortuguese = "Sexo";
                    strEspanol = "";
                    break;
                // "Gender" differs from "gender" only by case. Because matching is case-sensitive,
                // each needs its own entry, and both produce the same Chinese and Portuguese
                // words.
                case ("Gender"):
                    strEnglish = "Gender";
                    strChinese = "性别";
                    strPortuguese = "Sexo";
                    strEspanol = "";
                    break;
                // "male"/"female" and "Male"/"Female" give identical Chinese and Portuguese words;
                // only the English result keeps the capitalisation of the key that was passed in.
                case ("male"):
                    strEnglish = "male";
                    strChinese = "男";
                    strPortuguese = "Homem";
                    strEspanol = "";
                    break;
                case ("female"):
                    strEnglish = "female";
                    strChinese = "女";
                    strPortuguese = "Mulher";
                    strEspanol = "";
                    break;
                case ("Male"):
                    strEnglish = "Male";
                    strChinese = "男";
                    strPortuguese = "Homem";
                    strEspanol = "";
                    break;
                case ("Female"):
                    strEnglish = "Female";
                    strChinese = "女";
                    strPortuguese = "Mulher";
                    strEspanol = "";
                    break;
                // There is a starred "age*" but no plain lower-case "age" entry; the capitalised
                // "Age" key further down has its own texts, so a caption of "age" would show
                // unchanged.
                case ("age*"):
                    strEnglish = "age*";
                    strChinese = "年龄*";
                    strPortuguese = "Idade*";
                    strEspanol = "";
                    break;
                // "height*" has Portuguese text, while the plain "height" and "Height" keys below
                // have none and show English under Portuguese.
                case ("height*"):
                    strEnglish = "height*";
                    strChinese = "身高*";
                    strPortuguese = "Altura*";
                    strEspanol = "";
                    break;
                // The unit keys "ft", "inch" and "inches" assign no Portuguese, so strPortuguese
                // stays equal to the key. Under Portuguese the final checks reject it and the
                // English text is returned, here "ft" unchanged.
                case ("ft"):
                    strEnglish = "ft";
                    strChinese = "英尺";
                    strEspanol = "";
                    break;
                case ("inch"):
                    strEnglish = "inch";
                    strChinese = "英寸";
                    strEspanol = "";
                    break;
                case ("inches"):
                    strEnglish = "inches";
                    strChinese = "英寸";
                    strEspanol = "";
                    break;
                case ("Height"):
                    strEnglish = "Height";
                    strChinese = "身高";
                    strEspanol = "";
                    break;
                // The lower-case key maps to the capitalised English word, so under English
                // "height" displays as "Height". Under Portuguese there is no Portuguese text, so
                // the same English "Height" is shown.
                case ("height"):
                    strEnglish = "Height";
                    strChinese = "身高";
                    strEspanol = "";
                    break;
                case ("race*"):
                    strEnglish = "race*";
                    strChinese = "人种";
                    strPortuguese = "Etnia*";
                    strEspanol = "";
                    break;
                // The Portuguese value here equals the key, so the Portuguese check at the end
                // treats it as untranslated and returns strEnglish instead; the visible result is
                // "common" either way.
                case ("common"):
                    strEnglish = "common";
                    strChinese = "中等";
                    strPortuguese = "common";
                    strEspanol = "";
                    break;
                // "race" and "race*" give the same Chinese word, with no asterisk in either, while
                // the Portuguese results keep the difference: "Etnia" and "Etnia*".
                case ("race"):
                    strEnglish = "race";
                    strChinese = "人种";
                    strPortuguese = "Etnia";
                    strEspanol = "";
                    break;
                case ("customer"):
                    strEnglish = "customer";
                    strChinese = "客户";
                    strPortuguese = "Cliente";
                    strEspanol = "";
                    break;
                // Punctuation is translated too: the ASCII colon becomes a full-width colon under
                // Chinese. English keeps the ASCII form, and Portuguese and Spanish reach that
                // English value through the fallback, since neither is set here.
                case (":"):
                    strEnglish = ":";
                    strChinese = "：";
                    strEspanol = "";
                    break;
                // Keys written with underscores are identifiers rather than display text. Their
                // English value swaps the underscores for spaces or wording, so "user_information"
                // shows on screen as typed only if it is absent from this table.
                case ("user_information"):
                    strEnglish = "user information";
                    strChinese = "用户资料";
                    strPortuguese = "Dados do usuário";
                    strEspanol = "";
                    break;
                case ("select_picture"):
                    strEnglish = "select picture";
                    strChinese = "选择图片";
                    strPortuguese = "Figura selecionada";
                    strEspanol = "";
                    break;
                // Under English and Chinese the result gains parentheses the key lacks. The
                // Portuguese text has none, so the three languages differ in punctuation for this
                // label.
                case ("picture_type"):
                    strEnglish = "(picture type)";
                    strChinese = "(图片类型)";
                    strPortuguese = "Tipo de figura";
                    strEspanol = "";
                    break;
                case ("Asian"):
                    strEnglish = "Asian";
                    strChinese = "亚洲人";
                    strPortuguese = "Asiática";
                    strEspanol = "";
                    break;
                case ("European"):
                    strEnglish = "European";
                    strChinese = "欧洲人";
                    strPortuguese = "Europeia";
                    strEspanol = "";
                    break;
                case ("African"):
                    strEnglish = "African";
                    strChinese = "非洲人";
                    strPortuguese = "Africana";
                    strEspanol = "";
                    break;
                case ("American"):
                    strEnglish = "American";
                    strChinese = "美洲人";
                    strPortuguese = "Americana";
                    strEspanol = "";
                    break;
                case ("please_select"):
                    strEnglish = "please select";
                    strChinese = "请选择...";
                    strEspanol = "";
                    break;
                // "Tester Age" is matched as one whole string. It is not built from the separate
                // "Tester" and "Age" entries, so changing either of those does not affect it.
                case ("Tester Age"):
                    strEnglish = "Tester Age";
                    strChinese = "测试者年龄";
                    strEspanol = "";
                    break;
                case ("Tester"):
                    strEnglish = "Tester";
                    strChinese = "测试者";
                    strEspanol = "";
                    break;
                case ("select"):
                    strEnglish = "select";
                    strChinese = "选择";
                    strEspanol = "";
                    break;
                // From here on many keys are message identifiers for validation and status text.
                // Entries with no Portuguese value, such as this one, display English under
                // Portuguese through the fallback at the end of the method.
                case ("user_account_can_not_be_blank"):
                    strEnglish = "user account can not be blank!";
                    strChinese = "用户帐号不能为空！";
                    strEspanol = "";
                    break;
                case ("user_name_can_not_be_blank"):
                    strEnglish = "user name can not be blank!";
                    strChinese = "用户名不能为空！";
                    strPortuguese = "Nome não pode estar sem preenchimento";
                    strEspanol = "";
                    break;
                case ("user_account_already_exists"):
                    strEnglish = "user account already exists!";
                    strChinese = "用户帐号已存在！";
                    strEspanol = "";
                    break;
                case ("user_name_already_exists"):
                    strEnglish = "user name already exists!";
                    strChinese = "用户名已存在！";
                    strPortuguese = "Nome de cadastro já existente";
                    strEspanol = "";
                    break;
                // This validation message has Portuguese, but neighbours such as password_error
                // and user_account_already_exists do not. Under Portuguese, a form that shows
                // several of these messages mixes Portuguese and English.
                case ("password_can_not_be_blank"):
                    strEnglish = "password can not be blank!";
                    strChinese = "密码不能为空！";
                    strPortuguese = "Senha não pode estar sem preenchimento";
                    strEspanol = "";
                    break;
                case ("different_password_input"):
                    strEnglish = "different password input!";
                    strChinese = "两次输入的密码不一致！";
                    strPortuguese = "Discordância na inserção das duas senhas";
                    strEspanol = "";
                    break;
                case ("password_error"):
                    strEnglish = "password error!";
                    strChinese = "密码错误！";
                    strEspanol = "";
                    break;
                case ("please_firstly_fill_your_account"):
                    strEnglish = "Please firstly fill your account!";
                    strChinese = "请先填写账号！";
                    strEspanol = "";
                    break;
                case ("Birthday"):
                    strEnglish = "Birthday";
                    strChinese = "出生日期";
                    strEspanol = "";
                    break;
                case ("Age"):
                    strEnglish = "Age";
                    strChinese = "年龄";
                    strPortuguese = "Idade";
                    strEspanol = "";
                    break;
                case ("Select All"):
                    strEnglish = "Select All";
                    strChinese = "全选";
                    strEspanol = "";
                    break;
                case ("Select None"):
                    strEnglish = "Select None";
                    strChinese = "全清";
                    strEspanol = "";
                    break;
                // new_password has no Portuguese while confirm_password does, so under Portuguese
                // these two captions appear in different languages.
                case ("new_password"):
                    strEnglish = "New Password";
                    strChinese = "新密码";
                    strEspanol = "";
                    break;
                case ("confirm_password"):
                    strEnglish = "Confirm Password";
                    strChinese = "确认密码";
                    strPortuguese = "Confirme a senha";
                    strEspanol = "";
                    break;
                case ("register_successfully"):
                    strEnglish = "register successfully";
                    strChinese = "注册成功";
                    strPortuguese = "Registro efetuado com sucesso";
                    strEspanol = "";
                    break;
                case ("update_successfully"):
                    strEnglish = "update successfully";
                    strChinese = "更新成功";
                    strPortuguese = "Alteração efetuada com sucesso";
                    strEspanol = "";
                    break;
                case ("select_portrait"):
                    strEnglish = "Portrait...";
                    strChinese = "选择头像...";
                    strEspanol = "";
                    break;
                // The English text embeds "\r\n" line breaks, so a Label shows it on three lines;
                // the companion key "activityLevel1*" gives the same words on one line. The
                // Chinese text puts the asterisk first while the English puts it last.
                case ("activityLevel*"):
                    strEnglish = "daily physical\r\nlabor\r\nlevel*";
                    strChinese = "*每日活动强度";
                    strEspanol = "";
                    break;
                case ("activityLevel1*"):
                    strEnglish = "daily physical labor level*";
                    strChinese = "*每日活动强度";
                    strEspanol = "";
                    break;
                // Only the message lives here. The 6 to 85 year range it states is not checked by
                // this method, so if the accepted range changes elsewhere, the English and Chinese
                // strings must both be edited by hand.
                case ("age_input_error"):
                    strEnglish = "Age input error! Age should be between 6 to 85 years old.";
                    strChinese = "年龄输入错误！年龄必须在6 ～ 85周岁之间。";
                    strEspanol = "";
                    break;
                // States the metric limits of 100 to 220 cm; the ".eng" key below gives the same
                // limits in feet and inches.
                case ("height_input_error"):
                    strEnglish = "Height input error.Height should be 100-220 cm .";
                    strChinese = "身高输入错误！身高必须在 100 ～ 220 cm 之间。";
                    strEspanol = "";
                    break;
                // The imperial limits match the metric message: 3 ft 4 in is 40 inches and 40 ×
                // 2.54 = 101.6 cm; 7 ft 2 in is 86 inches and 86 × 2.54 = 218.44 cm, so both
                // messages describe about the same 100 to 220 cm band. The dot inside the key is
                // simply part of the literal string.
                case ("height_input_error.eng"):
                    strEnglish = "Height input error.Height should be 3 ft. 4 in. - 7 ft. 2 in. .";
                    strChinese = "身高输入错误！身高必须在 3 英尺 4 英寸 ～ 7 英尺 2 英寸之间。";
                    strEspanol = "";
                    break;
                // Under Chinese and Portuguese the "Add" key gives address wording, not a verb, so
                // any control captioned "Add" shows address wording after translation in those
                // languages.
                case ("E-mail"):
                    strEnglish = "E-mail";
                    strChinese = "电子邮箱";
                    strPortuguese = "Email";
                    strEspanol = "";
                    break;
                case ("Zipcode"):
                    strEnglish = "Zipcode";
                    strChinese = "邮编";
                    strPortuguese = "CEP";
                    strEspanol = "";
                    break;
                case ("Add"):
                    strEnglish = "Add";
                    strChinese = "地址";
                    strPortuguese = "Endereço";
                    strEspanol = "";
                    break;
                case ("Enable current user"):
                    strEnglish = "Enable current user";
                    strChinese = "启用当前用户";
                    strPortuguese = "Habilitar o usuário atual";
                    strEspanol = "";
                    break;
                // "Save" and "save" are both keys, but only the capitalised one has Portuguese, so
                // a caption of "save" stays English under Portuguese while "Save" becomes
                // "Salvar".
                case ("Save"):
                    strEnglish = "Save";
                    strChinese = "保存";
                    strPortuguese = "Salvar";
                    strEspanol = "";
                    break;
                case ("save"):
                    strEnglish = "save";
                    strChinese = "保存";
                    strEspanol = "";
                    break;
                case ("Cancel"):
                    strEnglish = "Cancel";
                    strChinese = "取消";
                    strPortuguese = "Cancelar";
                    strEspanol = "";
                    break;
                case ("please_fill_your_user_account"):
                    strEnglish = "Please fill your user_account!";
                    strChinese = "请填写您的用户帐号！";
                    strEspanol = "";
                    break;
                // The identifier account_or_password_error has no Portuguese. The sentence key
                // "Account No. or password error！", which ends in a full-width exclamation mark,
                // has Portuguese, so the two give different results under Portuguese.
                case ("account_or_password_error"):
                    strEnglish = "Account No. or password error!";
                    strChinese = "登录账号或密码错误！";
                    strEspanol = "";
                    break;
                case ("registration"):
                    strEnglish = "Registration";
                    strChinese = "新用户注册";
                    strEspanol = "";
                    break;
                // The Portuguese value is the English phrase, but because it differs from the key
                // "visitor_mode" the Portuguese check accepts it and returns "Visitor Mode". The
                // separate key "Visitor Mode" further down has its own Portuguese text.
                case ("visitor_mode"):
                    strEnglish = "Visitor Mode";
                    strChinese = "访客模式";
                    strPortuguese = "Visitor Mode";
                    strEspanol = "";
                    break;
                case ("admin_mode"):
                    strEnglish = "Admin Mode";
                    strChinese = "管理员模式";
                    strPortuguese = "administrador mode";
                    strEspanol = "";
                    break;
                // This key differs from "<Exceed Efficient Range>" further down. This underscore
                // form has Portuguese text. The bracketed form maps to slightly different Chinese
                // and has none, so under Portuguese it stays English.
                case ("exceed_efficient_range"):
                    strEnglish = "<Exceed Efficient Range>";
                    strChinese = "<超出有效范围>";
                    strPortuguese = "<Ultrapassou limite de validação>";
                    strEspanol = "";
                    break;
                // Starts a fifteen-step rating scale: Lower, Low, Standard, High and Higher, each
                // numbered 1 to 3. Every step has its own key with Chinese and Portuguese, so a
                // rating label must arrive as exactly one of these fifteen strings, with the
                // single space before the digit, to be translated.
                case ("Lower 3"):
                    strEnglish = "Lower 3";
                    strChinese = "低 3";
                    strPortuguese = "Baixo 3";
                    strEspanol = "";
                    break;
                case ("Lower 2"):
                    strEnglish = "Lower 2";
                    strChinese = "低 2";
                    strPortuguese = "Baixo 2";
                    strEspanol = "";
                    break;
                case ("Lower 1"):
                    strEnglish = "Lower 1";
                    strChinese = "低 1";
                    strPortuguese = "Baixo 1";
                    strEspanol = "";
                    break;
                case ("Low 3"):
                    strEnglish = "Low 3";
                    strChinese = "偏低 3";
                    strPortuguese = "Diminuído 3";
                    strEspanol = "";
                    break;
                case ("Low 2"):
                    strEnglish = "Low 2";
                    strChinese = "偏低 2";
                    strPortuguese = "Diminuído 2";
                    strEspanol = "";
                    break;
                case ("Low 1"):
                    strEnglish = "Low 1";
                    strChinese = "偏低 1";
                    strPortuguese = "Diminuído 1";
                    strEspanol = "";
                    break;
                case ("Standard 1"):
                    strEnglish = "Standard 1";
                    strChinese = "标准 1";
                    strPortuguese = "Normal 1";
                    strEspanol = "";
                    break;
                case ("Standard 2"):
                    strEnglish = "Standard 2";
                    strChinese = "标准 2";
                    strPortuguese = "Normal 2";
                    strEspanol = "";
                    break;
                case ("Standard 3"):
                    strEnglish = "Standard 3";
                    strChinese = "标准 3";
                    strPortuguese = "Normal 3";
                    strEspanol = "";
                    break;
                case ("High 1"):
                    strEnglish = "High 1";
                    strChinese = "偏高 1";
                    strPortuguese = "Aumentado 1";
                    strEspanol = "";
                    break;
                case ("High 2"):
                    strEnglish = "High 2";
                    strChinese = "偏高 2";
                    strPortuguese = "Aumentado 2";
                    strEspanol = "";
                    break;
                case ("High 3"):
                    strEnglish = "High 3";
                    strChinese = "偏高 3";
                    strPortuguese = "Aumentado 3";
                    strEspanol = "";
                    break;
                case ("Higher 1"):
                    strEnglish = "Higher 1";
                    strChinese = "高 1";
                    strPortuguese = "Alto 1";
                    strEspanol = "";
                    break;
                case ("Higher 2"):
                    strEnglish = "Higher 2";
                    strChinese = "高 2";
                    strPortuguese = "Alto 2";
                    strEspanol = "";
                    break;
                case ("Higher 3"):
                    strEnglish = "Higher 3";
                    strChinese = "高 3";
                    strPortuguese = "Alto 3";
                    strEspanol = "";
                    break;
                // "user_administration" and "User Management" give the same Chinese text but
                // different English, and only the first has Portuguese. Under Portuguese the
                // second shows "User Management".
                case ("user_administration"):
                    strEnglish = "User Administration";
                    strChinese = "用户管理";
                    strPortuguese = "Administração do usuário";
                    strEspanol = "";
                    break;
                case ("User Management"):
                    strEnglish = "User Management";
                    strChinese = "用户管理";
                    strEspanol = "";
                    break;
                case ("delete_user"):
                    strEnglish = "Delete User";
                    strChinese = "删除用户";
                    strPortuguese = "Excluir o usuário";
                    strEspanol = "";
                    break;
                // These delete actions for users, inspection data and questionnaires have
                // Portuguese. The related confirmation prompts that take a {0} further down do
                // not, so under Portuguese the button and its prompt appear in different
                // languages.
                case ("delete_body_inspection_data"):
                    strEnglish = "Delete Body Inspection Data";
                    strChinese = "删除体测数据";
                    strPortuguese = "Excluir os dados de avaliação";
                    strEspanol = "";
                    break;
                case ("delete_questionnaire"):
                    strEnglish = "Delete Questionnaire";
                    strChinese = "删除问卷";
                    strPortuguese = "Excluir o questionário";
                    strEspanol = "";
                    break;
                case ("clear_password"):
                    strEnglish = "Clear Password";
                    strChinese = "清除密码";
                    strPortuguese = "Configuração de senha";
                    strEspanol = "";
                    break;
                case ("Confirm"):
                    strEnglish = "Confirm";
                    strChinese = "确定";
                    strEspanol = "";
                    break;
                case ("view_report"):
                    strEnglish = "View Report";
                    strChinese = "查看报表";
                    strEspanol = "";
                    break;
                case ("set_delay"):
                    strEnglish = "Set response delay";
                    strChinese = "设定功能响应延迟";
                    strEspanol = "";
                    break;
                case ("Delay"):
                    strEnglish = "Delay value:";
                    strChinese = "响应延迟值：";
                    strEspanol = "";
                    break;
                case ("output_user_information"):
                    strEnglish = "Output User Information";
                    strChinese = "导出用户资料";
                    strEspanol = "";
                    break;
                case ("input_user_information"):
                    strEnglish = "Input User Information";
                    strChinese = "导入用户资料";
                    strEspanol = "";
                    break;
                case ("search_account_name"):
                    strEnglish = "Search Account No./Name:";
                    strChinese = "搜索账号/姓名";
                    strEspanol = "";
                    break;
                // The returned text keeps the {0} placeholder in every language, so the user value
                // must be substituted after translation. Filling it in before the call produces a
                // string that matches no key and is returned unchanged.
                case ("want_to_clear_password"):
                    strEnglish = "Are you sure you want to clear the user password for {0}?";
                    strChinese = "确实要清除用户[{0}]的密码吗？";
                    strEspanol = "";
                    break;
                case ("can_not_delete_logged_user"):
                    strEnglish = "This user is not allowed to delete for it is already logged on! You can try it again in the  management interface  when the software starts for the firsttime.";
                    strChinese = "在已经登录的状态下，不允许删除当前登录的用户！你可以尝试在初次启动软件时，进入管理界面来删除此用户。";
                    strEspanol = "";
                    break;
                // Here the key is the full English sentence, placeholder included. The text passed
                // in must still contain the literal {0}; a sentence with the value already
                // inserted matches no case.
                case "Are you sure you want to delect the {0} body inspection record?":
                    strEnglish = "Are you sure you want to delect the {0} body inspection record?";
                    strChinese = "是否要删除{0}当天的体测记录吗?";
                    strEspanol = "";
                    break;
                case ("Revise Administrator Information"):
                    strEnglish = "Revise Administrator Information";
                    strChinese = "修改管理员资料";
                    strEspanol = "";
                    break;
                case ("Please select one or more users to export!"):
                    strEnglish = "Please select one or more users to export!";
                    strChinese = "请选择用户来导出！";
                    strEspanol = "";
                    break;
                // In the hide_logo and show_logo pairs, the keys ending in "?" give the long
                // confirmation questions and the plain keys give the short captions; the question
                // mark is part of the key.
                case ("hide_logo"):
                    strEnglish = "Hide LOGO";
                    strChinese = "隐藏 LOGO";
                    strEspanol = "";
                    break;
                case ("hide_logo?"):
                    strEnglish = "Do you want to hide the LOGO which is  in the header of all reports ?";
                    strChinese = "是否需要隐藏所有报表头的 LOGO ?";
                    strEspanol = "";
                    break;
                case ("show_logo"):
                    strEnglish = "Show LOGO";
                    strChinese = "显示 LOGO";
                    strEspanol = "";
                    break;
                case ("show_logo?"):
                    strEnglish = "Do you want the LOGO to be showed  in the header of all  reports ?";
                    strChinese = "是否需要显示所有报表头的 LOGO ?";
                    strEspanol = "";
                    break;
                case ("want_to_delete_his_questionnaire"):
                    strEnglish = "Are you sure you want to delete the questionnaire content for {0}?";
                    strChinese = "是否要删除用户{0}的问卷内容？";
                    strEspanol = "";
                    break;
                case ("want_to_delete_inspection_record"):
                    strEnglish = "Are you sure you want to delete the inspection record for {0}?";
                    strChinese = "是否要删除用户{0}的体测记录？";
                    strEspanol = "";
                    break;
                case ("Account No."):
                    strEnglish = "Account No.";
                    strChinese = "用户帐号";
                    strEspanol = "";
                    break;
                case ("delete_successfully"):
                    strEnglish = "Delete Successfully";
                    strChinese = "删除成功";
                    strPortuguese = "Sucesso na exclusão";
                    strEspanol = "";
                    break;
                case ("do_you_want_to_delete_user"):
                    strEnglish = "Do you want to delete user: {0}?";
                    strChinese = "是否要删除用户:{0}？";
                    strEspanol = "";
                    break;
                case ("client_file"):
                    strEnglish = "Client File";
                    strChinese = "客户文件";
                    strPortuguese = "Documentos do cliente";
                    strEspanol = "";
                    break;
                case ("input_failure"):
                    strEnglish = "Input Failure";
                    strChinese = "引入失败";
                    strEspanol = "";
                    break;
                case ("body_component_test_file"):
                    strEnglish = "BCM";
                    strChinese = "身体成分测试文件";
                    strEspanol = "";
                    break;
                case ("select_the_path_of_the_output_file"):
                    strEnglish = "Select the path of the output file!";
                    strChinese = "请选择导出文件的路径！";
                    strEspanol = "";
                    break;
                case ("question"):
                    strEnglish = "question";
                    strChinese = "询问";
                    strEspanol = "";
                    break;
                // This identifier and the sentence key beginning "Inputting user information will
                // cause" are different keys with different endings; only the sentence key has
                // Portuguese text.
                case ("importing_user_information_will_cause_override"):
                    strEnglish = "Importing user information will cause the  user information of the same account missed, do you want to continue?";
                    strChinese = "引入用户信息会覆盖当前系统中帐号相同的用户信息，继续执行吗？";
                    strEspanol = "";
                    break;
                // Both texts embed "\r\n\r\n", so the second paragraph appears after a blank line
                // wherever the string is shown.
                case ("clear_password_successfully"):
                    strEnglish = "Clear password Successfully!Now the user can login without password.\r\n\r\nTo ensure data security, please remind the user to re-set the login password in the user information interface after logging into the software.";
                    strChinese = "密码清除成功！该用户无需密码即可登录系统。\r\n\r\n为确保数据安全，请提醒该用户在登录软件后，进入用户信息修改界面并重新设置登录密码。";
                    strEspanol = "";
                    break;
                // The key is a short phrase, but the result is a full sentence with a {0}
                // placeholder in both English and Chinese. No Portuguese is set, so Portuguese
                // shows the English sentence.
                case "Wrong Account":
                    strEnglish = "The records in the imported file are not belong to current user(it should be belong to the user [{0}])! Operation has been terminated.";
                    strChinese = "导入的记录并非属于当前用户的（应属于账号为[{0}]的用户）！导入操作已被中断。";
                    strEspanol = "";
                    break;
                case ("SaveDataError"):
                    strEnglish = "Sorry,data storage failed since the occurrence of an exception. Please close  and re-open the software, and then re-test  !";
                    strChinese = "对不起，由于偶然的异常导致数据保存失败。请关闭并重启软件，并重新进行测试！";
                    strEspanol = "";
                    break;
                case ("SaveUserAnswersError"):
                    strEnglish = "Sorry,questionaire storage failed since the occurrence of an exception. Please close  and re-open the software, and then try again  !";
                    strChinese = "对不起，由于偶然的异常导致问卷保存失败。请关闭并重启软件，并重新回答问卷！";
                    strEspanol = "";
                    break;
                case ("please_input_new_password"):
                    strEnglish = "Please input  new password!";
                    strChinese = "请填写新密码！";
                    strEspanol = "";
                    break;
                case ("please_confirm_new_password"):
                    strEnglish = "Please confirm new password!";
                    strChinese = "请确认新密码！";
                    strEspanol = "";
                    break;
                case ("failed_to_change_admin_password"):
                    strEnglish = "Failed to change administration Password, Please try again!";
                    strChinese = "变更管理员密码失败！请重新尝试！";
                    strEspanol = "";
                    break;
                case ("admin_password_changed_successfully"):
                    strEnglish = "Administration password changed successfully!";
                    strChinese = "管理员密码修改成功！";
                    strEspanol = "";
                    break;
                // These export target labels have no Portuguese and show English under Portuguese.
                case ("To Excel File"):
                    strEnglish = "To Excel File";
                    strChinese = "Excel 文件";
                    strEspanol = "";
                    break;
                case ("To Backup File"):
                    strEnglish = "To Backup File";
                    strChinese = "备份文件";
                    strEspanol = "";
                    break;
                case ("Total Score"):
                    strEnglish = "Total Score";
                    strChinese = "综合评分";
                    strEspanol = "";
                    break;
                case ("Bio-Age"):
                    strEnglish = "Bio-Age";
                    strChinese = "生理年龄";
                    strEspanol = "";
                    break;
                case ("Order"):
                    strEnglish = "Order";
                    strChinese = "序号";
                    strEspanol = "";
                    break;
                case ("Test Date"):
                    strEnglish = "Test Date";
                    strChinese = "测试日期";
                    strEspanol = "";
                    break;
                // "AccountNo" without a space or dot is a separate key from "Account No." above.
                // This one yields the starred wording and has Portuguese, while "Account No." has
                // none.
                case ("AccountNo"):
                    strEnglish = "Account No.*";
                    strChinese = "账号*";
                    strPortuguese = "Código*";
                    strEspanol = "";
                    break;
                // Low, Below normal and Normal form a short three-word scale with no Portuguese
                // text; under Portuguese they show the English words.
                case ("Low"):
                    strEnglish = "Low";
                    strChinese = "低";
                    strEspanol = "";
                    break;
                case ("Below normal"):
                    strEnglish = "Below normal";
                    strChinese = "偏低";
                    strEspanol = "";
                    break;
                case ("Normal"):
                    strEnglish = "Normal";
                    strChinese = "标准";
                    strEspanol = "";
                    break;
                case ("select_physical_labor_level"):
                    strEnglish = "Please select daily physical labor level";
                    strChinese = "请选择每日体力劳动强度。";
                    strEspanol = "";
                    break;
                case ("select use region"):
                    strEnglish = "Please select the Region.";
                    strChinese = "请选择用户所在地区。";
                    strEspanol = "";
                    break;
                // The English value is one step above the key: "Above normal" gives "High", "High"
                // gives "Higher", and "Higher" gives "Higher" and is the only one of the three
                // with Portuguese. Because these outputs are also keys, passing a result back in
                // moves it up the scale under English: "Above normal" → "High" → "Higher".
                case ("Above normal"):
                    strEnglish = "High";
                    strChinese = "偏高";
                    strEspanol = "";
                    break;
                case ("High"):
                    strEnglish = "Higher";
                    strChinese = "高";
                    strEspanol = "";
                    break;
                case ("Higher"):
                    strEnglish = "Higher";
                    strChinese = "高于";
                    strPortuguese = "maior que";
                    strEspanol = "";
                    break;
                case ("Lower"):
                    strEnglish = "Lower";
                    strChinese = "低于";
                    strPortuguese = "menor que";
                    strEspanol = "";
                    break;
                // Every language comes back empty here. English and Chinese are set to "".
                // Portuguese is never set, so it equals the key and is rejected, and the method
                // returns the empty English value. Spanish ends at the same empty value, so the
                // word disappears from any text it is placed in.
                case ("Between"):
                    strEnglish = "";
                    strChinese = "";
                    strEspanol = "";
                    break;
                // Turns a hyphen into a spaced wave dash for English and Chinese, so two numbers
                // joined by it read like "18.5 ～ 24". Portuguese has no value and gets the same
                // English form.
                case ("-"):
                    strEnglish = " ～ ";
                    strChinese = " ～ ";
                    strEspanol = "";
                    break;
                case ("Increase Muscle"):
                    strEnglish = "Increase Muscle";
                    strChinese = "增肌";
                    strEspanol = "";
                    break;
                case ("Reduce fat"):
                    strEnglish = "Reduce fat";
                    strChinese = "减脂";
                    strEspanol = "";
                    break;
                // The trailing "=" keeps this key apart from the plain "Maintain" entry further
                // down. The two give different Chinese words, and only the plain one has
                // Portuguese.
                case ("Maintain="):
                    strEnglish = "Maintain";
                    strChinese = "维持";
                    strEspanol = "";
                    break;
                case ("Muscle"):
                    strEnglish = "Muscle";
                    strChinese = "肌肉";
                    strEspanol = "";
                    break;

                // "Weight", "Weight(kg)" and "Weight(lbs)" fix the unit in the key itself. The
                // "Weight_", "Weight*" and "Weight=" keys further down instead pick the unit from
                // clsSetting.Measure at call time.
                case ("Weight"):
                    strEnglish = "Body Weight";
                    strChinese = "体重";
                    strPortuguese = "Peso";
                    strEspanol = "";
                    break;
                case ("Weight(kg)"):
                    strEnglish = "Body Weight kg";
                    strChinese = "体重 kg";
                    strPortuguese = "Peso kg";
                    strEspanol = "";
                    break;
                case ("Weight(lbs)"):
                    strEnglish = "Body Weight lbs";
                    strChinese = "体重 磅";
                    strPortuguese = "Peso lbs";
                    strEspanol = "";
                    break;

                // These three English labels contain "\r\n", so the text breaks onto two lines;
                // the one-word Chinese values do not.
                case ("Body fat"):
                    strEnglish = "Total Body\r\nFat";
                    strChinese = "脂肪";
                    strEspanol = "";
                    break;
                case ("Body water"):
                    strEnglish = "Total Body\r\nWater";
                    strChinese = "水分";
                    strEspanol = "";
                    break;
                case ("Bone mineral"):
                    strEnglish = "Bone Mineral\r\nContent";
                    strChinese = "骨矿";
                    strEspanol = "";
                    break;
                // "kg" becomes a Chinese word only under Chinese. English keeps "kg", and
                // Portuguese and Spanish fall back to that English value.
                case ("kg"):
                    strEnglish = "kg";
                    strChinese = "公斤";
                    strEspanol = "";
                    break;
                // "pound" and "lbs" are two keys for the same unit; both produce "lbs" in English
                // and the same Chinese word.
                case ("pound"):
                    strEnglish = "lbs";
                    strChinese = "磅";
                    strEspanol = "";
                    break;
                case ("lbs"):
                    strEnglish = "lbs";
                    strChinese = "磅";
                    strEspanol = "";
                    break;
                case ("prompt"):
                    strEnglish = "prompt";
                    strChinese = "系统提示";
                    strEspanol = "";
                    break;
                case ("change_company_logo"):
                    strEnglish = "Change Company LOGO";
                    strChinese = "更换公司LOGO";
                    strEspanol = "";
                    break;
                // The English value is "file" although the key is "Picture", so under English a
                // control captioned "Picture" displays "file".
                case ("Picture"):
                    strEnglish = "file";
                    strChinese = "图片";
                    strEspanol = "";
                    break;
                // The English and Chinese texts begin with a space and carry no count. With a
                // count such as 3 placed in front, the English reads "3 piece(s) of user record(s)
                // exported successfully...". The same holds for the other "Tips" keys below.
                case ("UserDataExportedTips"):
                    strEnglish = " piece(s) of user record(s) exported successfully(including user information,test records and questionaires ) !";
                    strChinese = " 个用户数据成功导出(含用户资料、体测记录和问卷)！";
                    strEspanol = "";
                    break;
                case ("UserDataExportedExcelTips"):
                    strEnglish = " piece(s) of user record(s) exported to Excel successfully!";
                    strChinese = " 体成分测试数据成功导出Excel！";
                    strEspanol = "";
                    break;
                case ("TestRecordExportedTips"):
                    strEnglish = " piece(s) of test record(s) exported successfully!";
                    strChinese = "  条检测数据成功导出！";
                    strEspanol = "";
                    break;
                case ("TestRecordImportedTips"):
                    strEnglish = " piece(s) of test record(s) imported successfully!";
                    strChinese = "  条检测数据成功导入！";
                    strEspanol = "";
                    break;
                case ("TestRecordImportedSuccessfully"):
                    strEnglish = "Body composition test records imported successfully!";
                    strChinese = " 人体成分测试记录导入成功！";
                    strEspanol = "";
                    break;
                case ("NoTestRecordExportedTips"):
                    strEnglish = " No test record(s) exported!";
                    strChinese = "  没有检测数据，无法导出！";
                    strEspanol = "";
                    break;
                case ("FaileDelete"):
                    strEnglish = "Failed to delete record!";
                    strChinese = "删除记录失败！";
                    strEspanol = "";
                    break;
                case ("Reason"):
                    strEnglish = "The reason is:";
                    strChinese = "原因是：";
                    strEspanol = "";
                    break;
                case ("CurrentUserDeleted"):
                    strEnglish = "The current user is deleted,please use the other user to login again!";
                    strChinese = "当前用户已经被删除，请用其他用户重新登录！";
                    strEspanol = "";
                    break;
                case ("Body Inspection Data File"):
                    strEnglish = "Body Inspection Data File";
                    strChinese = "体测数据文件";
                    strPortuguese = "Documento de dados de avaliação";
                    strEspanol = "";
                    break;
                // "Second" gives "second(s)" in English and has no Portuguese. "Secs" further down
                // gives "Secs" and does have Portuguese.
                case ("Second"):
                    strEnglish = "second(s)";
                    strChinese = "秒";
                    strEspanol = "";
                    break;
                // The 3 to 15 second range appears only as text. The note is split over DelayMemo2
                // and DelayMemo3 in English. Chinese puts the whole sentence in DelayMemo2 and
                // leaves DelayMemo3 empty, so under Chinese the third piece returns "" rather than
                // the key.
                case ("DelayMemo1"):
                    strEnglish = "Delay value range:from 3 to 15 seconds";
                    strChinese = "延迟值允许范围：3 - 15 秒";
                    strEspanol = "";
                    break;
                case ("DelayMemo2"):
                    strEnglish = "Note:The slower computer runs,";
                    strChinese = "备注：电脑运行速度越慢，延迟值越大。";
                    strEspanol = "";
                    break;
                case ("DelayMemo3"):
                    strEnglish = "     the greater the delay value should be.";
                    strChinese = "";
                    strEspanol = "";
                    break;

                // This key is the full English sentence that can_not_delete_logged_user produces,
                // and it maps to the same English and Chinese texts, so either the identifier or
                // the sentence can be passed in.
                case ("This user is not allowed to delete for it is already logged on! You can try it again in the  management interface  when the software starts for the firsttime."):
                    strEnglish = "This user is not allowed to delete for it is already logged on! You can try it again in the  management interface  when the software starts for the firsttime.";
                    strChinese = "在已经登录的状态下，不允许删除当前登录的用户！你可以尝试在初次启动软件时，进入管理界面来删除此用户。";
                    strEspanol = "";
                    break;
                // The key ends in a full-width colon, not an ASCII one, so "User:" typed with an
                // ASCII colon does not match. The same applies to the other full-width-colon keys
                // such as "Area：" and "Password：".
                case ("User："):
                    strEnglish = "User：";
                    strChinese = "用户：";
                    strEspanol = "";
                    break;
                case ("Notice"):
                    strEnglish = "Notice";
                    strChinese = "提示";
                    strPortuguese = "aviso";
                    strEspanol = "";
                    break;
                // The period names Day, Week, Half Month and Month have capitalised keys, but
                // their Portuguese values are all lower case.
                case ("Day"):
                    strEnglish = "Day";
                    strChinese = "日";
                    strPortuguese = "dia";
                    strEspanol = "";
                    break;
                case ("Week"):
                    strEnglish = "Week";
                    strChinese = "周";
                    strPortuguese = "semana";
                    strEspanol = "";
                    break;
                case ("Half Month"):
                    strEnglish = "Half Month";
                    strChinese = "半月";
                    strPortuguese = "quinzena";
                    strEspanol = "";
                    break;
                case ("Month"):
                    strEnglish = "Month";
                    strChinese = "月";
                    strPortuguese = "mês";
                    strEspanol = "";
                    break;
                case ("Upper Balance"):
                    strEnglish = "Upper Balance";
                    strChinese = "上肢平衡";
                    strPortuguese = "equilíbrio dos membros superiores";
                    strEspanol = "";
                    break;
                case ("Total Balance"):
                    strEnglish = "Total Balance";
                    strChinese = "全身平衡";
                    strPortuguese = "equilíbrio do corpo inteiro";
                    strEspanol = "";
                    break;
                case ("Lower Balance"):
                    strEnglish = "Lower Balance";
                    strChinese = "下肢平衡";
                    strPortuguese = "equilíbrio dos membros inferiores";
                    strEspanol = "";
                    break;
                case ("Function is in development"):
                    strEnglish = "Function is in development";
                    strChinese = "此功能开发中";
                    strPortuguese = "Esta função está em processamento";
                    strEspanol = "";
                    break;
                case ("No body inspection data today, printing forbidden"):
                    strEnglish = "No body inspection data today, printing forbidden";
                    strChinese = "今天没有体测数据，不能打印";
                    strPortuguese = "Não existe registro de avaliação hoje, não é possível imprimir";
                    strEspanol = "";
                    break;
                case ("Homepage is under construction"):
                    strEnglish = "Homepage is under construction";
                    strChinese = "主页建设中";
                    strPortuguese = "A página principal está em construção";
                    strEspanol = "";
                    break;
                case ("View Graphs"):
                    strEnglish = "View Graphs";
                    strChinese = "查看曲线图";
                    strPortuguese = "Verifique o gráfico";
                    strEspanol = "";
                    break;
                case ("View Histogram"):
                    strEnglish = "View Histogram";
                    strChinese = "查看柱状图";
                    strPortuguese = "Verifique o histograma";
                    strEspanol = "";
                    break;
                case ("Edit User Information"):
                    strEnglish = "Edit User Information";
                    strChinese = "编辑用户信息";
                    strPortuguese = "Editar informações do usuário";
                    strEspanol = "";
                    break;
                case ("Connect Body Inspection Machine"):
                    strEnglish = "Connect Body Inspection Machine";
                    strChinese = "连接体测仪";
                    strPortuguese = "Conectar o equipamento de avaliação corporal";
                    strEspanol = "";
                    break;
                case ("User Feedback"):
                    strEnglish = "User Feedback";
                    strChinese = "用户反馈";
                    strPortuguese = "Feedback do usuário";
                    strEspanol = "";
                    break;
                case ("Homepage"):
                    strEnglish = "Homepage";
                    strChinese = "公司主页";
                    strPortuguese = "Página principal da empresa";
                    strEspanol = "";
                    break;
                case ("Help"):
                    strEnglish = "Help";
                    strChinese = "帮助文件";
                    strPortuguese = "Documento de auxílio";
                    strEspanol = "";
                    break;
                case ("About"):
                    strEnglish = "About";
                    strChinese = "关于";
                    strPortuguese = "Em relação a";
                    strEspanol = "";
                    break;
                case ("Logout"):
                    strEnglish = "Logout";
                    strChinese = "注销";
                    strPortuguese = "Sair";
                    strEspanol = "";
                    break;
                // Portuguese is set to an empty string, which the Portuguese check treats as
                // untranslated, so Portuguese users see "Switch user". The same holds for
                // autoConnectToLastAnalyzer below.
                case ("switch_user"):
                    strEnglish = "Switch user";
                    strChinese = "切换用户";
                    strPortuguese = "";
                    strEspanol = "";
                    break;
                case ("autoConnectToLastAnalyzer"):
                    strEnglish = "Allow connecting automatically to the last used Analyzer(recommanded)";
                    strChinese = "允许自动连接最近使用的测量仪（推荐）";
                    strPortuguese = "";
                    strEspanol = "";
                    break;
                case ("Body Inspection Date"):
                    strEnglish = "Body Inspection Date";
                    strChinese = "体测日期";
                    strPortuguese = "Data da avaliação";
                    strEspanol = "";
                    break;
                // The spaces around "Function Form" are part of the key and of the English result.
                // The caller's text must carry exactly four leading and two trailing spaces to
                // match; the Portuguese value has no padding.
                case ("    Function Form  "):
                    strEnglish = "    Function Form  ";
                    strChinese = "         功能表";
                    strPortuguese = "Lista de funções";
                    strEspanol = "";
                    break;
                case ("Start Body Inspection"):
                    strEnglish = "Start Body Inspection";
                    strChinese = "开始体测";
                    strPortuguese = "Iniciar a avaliação corporal";
                    strEspanol = "";
                    break;
                case ("Statistic Analysis"):
                    strEnglish = "Statistic Analysis";
                    strChinese = "统计分析";
                    strPortuguese = "Análise estatística";
                    strEspanol = "";
                    break;
                case ("My Exercise Suggestion"):
                    strEnglish = "My Exercise Suggestion";
                    strChinese = "我的运动方案";
                    strPortuguese = "Meu planejamento de atividade física";
                    strEspanol = "";
                    break;
                case ("System Management"):
                    strEnglish = "System Management";
                    strChinese = "系统管理";
                    strPortuguese = "Administração do sistema";
                    strEspanol = "";
                    break;
                case ("Analysis Cycle"):
                    strEnglish = "Analysis Cycle";
                    strChinese = "分析周期";
                    strPortuguese = "Análise periódica";
                    strEspanol = "";
                    break;
                // "No." and "Order" map to the same Chinese word, so two captions that differ in
                // English look identical under Chinese.
                case ("No."):
                    strEnglish = "No.";
                    strChinese = "序号";
                    strPortuguese = "Número de série";
                    strEspanol = "";
                    break;
                case ("Date"):
                    strEnglish = "Date";
                    strChinese = "数据日期";
                    strPortuguese = "Data dos dados";
                    strEspanol = "";
                    break;
                case ("Show Report"):
                    strEnglish = "Show Report";
                    strChinese = "查看报告";
                    strPortuguese = "Verifique o relatório";
                    strEspanol = "";
                    break;
                case ("Delete"):
                    strEnglish = "Delete";
                    strChinese = "删除";
                    strPortuguese = "Exclusão";
                    strEspanol = "";
                    break;
                // "Input Failure" and "input_failure" return the same English and Chinese text,
                // and neither has Portuguese.
                case ("Input Failure"):
                    strEnglish = "Input Failure";
                    strChinese = "引入失败";
                    strEspanol = "";
                    break;
                case ("Question"):
                    strEnglish = "Question";
                    strChinese = "询问";
                    strPortuguese = "Perguntar";
                    strEspanol = "";
                    break;
                case ("Are you sure you want to delete this user questionnaire?"):
                    strEnglish = "Are you sure you want to delete this user questionnaire?";
                    strChinese = "确定要删除该用户的问卷调查吗？";
                    strPortuguese = "Deseja realmente excluir o questionário do usuário em questão?";
                    strEspanol = "";
                    break;
                case ("Are you sure you want to delete this user body inspection record?"):
                    strEnglish = "Are you sure you want to delete this user body inspection record?";
                    strChinese = "确定要删除该用户的体测记录吗？";
                    strPortuguese = "Deseja realmente excluir o registro de avaliação do usuário em questão?";
                    strEspanol = "";
                    break;
                case ("Inputting user body inspection record will cause the current body inspection records missed, are you sure?"):
                    strEnglish = "Inputting user body inspection record will cause the current body inspection records missed, are you sure?";
                    strChinese = "引入用户体测记录会覆盖当前用户的体测记录，确定要引入体测记录吗？";
                    strPortuguese = "Adicionar o registro da avaliação do usuário sobreporá o registro atual, deseja realmente adicionar este registro de avaliação?";
                    strEspanol = "";
                    break;
                case ("Inputting user information will cause the  user information of the same account missed, are you sure?"):
                    strEnglish = "Inputting user information will cause the  user information of the same account missed, are you sure?";
                    strChinese = "引入用户信息会覆盖当前系统中帐号相同的用户信息，确定要引入用户信息吗？";
                    strPortuguese = "Adicionar as informações do usuário sobreporá as informação do usuário atual, deseja realmente adicionar estas informações?";
                    strEspanol = "";
                    break;
                case ("You have not inspected your body yet, plese inspect it firstly"):
                    strEnglish = "You have not inspected your body yet, plese inspect it firstly";
                    strChinese = "还未进行体测，请先进行体测";
                    strPortuguese = "Ainda não foi realizada a avaliação corporal, favor realizar primeiramente a avaliação corporal";
                    strEspanol = "";
                    break;
                case ("Would you want to show the plan according to the survey of last questionnaire?"):
                    strEnglish = "Would you want to show the plan according to the survey of last questionnaire?";
                    strChinese = "是否用上次的问卷调查来显示方案？";
                    strPortuguese = "Gostaria de utilizar o questionário anterior para apresentar este caso?";
                    strEspanol = "";
                    break;
                // use_other_measuring_instrument and the sentence key "Use another measuring
                // instrument" produce identical English and Chinese text, and neither has
                // Portuguese.
                case ("use_other_measuring_instrument"):
                    strEnglish = "choose measuring Analyzer";
                    strChinese = "选择蓝牙体测仪";
                    strEspanol = "";
                    break;
                case ("Please do test first"):
                    strEnglish = "Please do test first";
                    strChinese = "请首先做测试";
                    strPortuguese = "Favor realizar um teste inicialmente";
                    strEspanol = "";
                    break;
                case ("ShowErrorWhenDongleErrorHappend"):
                    strEnglish = "communication exception, please pull out bluetooth adapter ,and re insert after 4 or 5 seconds!";
                    strChinese = "蓝牙适配器通讯异常，请拔出，等待4-5秒后重新插入！";
                    strPortuguese = "";
                    strEspanol = "";
                    break;
                case ("Use another measuring instrument"):
                    strEnglish = "choose measuring Analyzer";
                    strChinese = "选择蓝牙体测仪";
                    strEspanol = "";
                    break;
                case ("Saved successfully!"):
                    strEnglish = "Saved successfully!";
                    strChinese = "保存成功！";
                    strEspanol = "";
                    break;
                case ("Test error"):
                    strEnglish = "Test error";
                    strChinese = "仪器读数错误";
                    strEspanol = "";
                    break;
                // The comma becomes a full-width comma in English as well as Chinese. Portuguese
                // and Spanish fall back to that English value, so every language gets the
                // full-width form.
                case ",":
                    strEnglish = "，";
                    strChinese = "，";
                    strEspanol = "";
                    break;
                case ("Error"):
                    strEnglish = "Error";
                    strChinese = "程序出错";
                    strPortuguese = "Erro de processamento";
                    strEspanol = "";
                    break;
                // The 440 lbs and 200 kg limits are two keys, one per unit, and the numbers exist
                // only in the text. Since 200 kg × 2.2046 ≈ 440.9 lbs, the two messages state
                // nearly the same limit.
                case "Effective weight should not be more than 440 lbs!":
                    strEnglish = "Effective weight should not be more than 440 lbs!";
                    strChinese = "有效体重不应超过440磅！";
                    strEspanol = "";
                    break;
                case "Effective weight should not be more than 200 kg!":
                    strEnglish = "Effective weight should not be more than 200 kg!";
                    strChinese = "有效体重不应超过200 kg！";
                    strEspanol = "";
                    break;
                case "The user information is exceed the inspection scope":
                    strEnglish = "The user information is exceed the inspection scope";
                    strChinese = "用户资料超出测试范围";
                    strEspanol = "";
                    break;
                case "<Exceed Efficient Range>":
                    strEnglish = "<Exceed Efficient Range>";
                    strChinese = "<数据超出有效范围>";
                    strEspanol = "";
                    break;
                // From here the keys are whole English advice paragraphs that act as their own
                // lookup keys. A change of any single character, space or punctuation mark, either
                // in the text passed in or in the case label, breaks the match, and the English
                // sentence is then shown unchanged in every language.
                case "Overweight,caused by excessive fat.Please have aerobic exercise to reduce fat such as jogging,so as to obtain standard weight and a good muscle and fat balance.":
                    strEnglish = "Overweight,caused by excessive fat.Please have aerobic exercise to reduce fat such as jogging,so as to obtain standard weight and a good muscle and fat balance.";
                    strChinese = "您的体重已经超标了，而身体脂肪过量是造成您超重的罪魁祸首，建议您通过增加一些如：慢跑等有氧运动来降低身体的脂肪含量，令您的体重重新回到标准范围，同时维持肌肉和脂肪的平衡状态。";
                    strPortuguese = "Seu peso corpóreo ultrapassou os parâmetros da normalidade e o excesso de sua gordura corporal é a causa principal de seu excesso de peso. Sugerimos que acrescente algumas atividades físicas aeróbicas como cooper para diminuir a quantidade de gordura corporal e permitir que seu peso retorne aos parâmetros normais. E concomitantemente, preservar o estado de equilíbrio entre sua massa muscular e gordura.";
                    strEspanol = "";
                    break;
                case "Low muscle content caused by too little exercise. Calories can not be consumed effectively which convert to fat.Please increase the amount of exercise, especially those may strengthen muscle.Aerobic exercise is also helpful to you.Please avoid high calorie food, such as fried food, fat meat,dessert etc.":
                    strEnglish = "Low muscle content caused by too little exercise. Calories can not be consumed effectively which convert to fat.Please increase the amount of exercise, especially those may strengthen muscle.Aerobic exercise is also helpful to you.Please avoid high calorie food, such as fried food, fat meat,dessert etc.";
                    strChinese = "结果显示您的身体缺乏足够锻炼而令肌肉含量偏低，体内积存的热量得不到有效消耗，转变成过量的脂肪导致体重超标，建议您增加运动量，特别是加强对于肌肉的力量锻炼，而能够有效减少脂肪的有氧运动也不能忽略，注意避免一些高热量的食物，如油炸、肥肉、甜点等食物。";
                    strPortuguese = "O resultado mostra que seu corpo carece de atividades físicas e uma diminuição da taxa de massa muscular. As calorias acumuladas no interior do corpo não conseguem ser gastas eficientemente, transformam-se em excesso de gordura que aumenta o peso corporal. Sugerimos aumentar a atividade física, principalmente, com enfoque na força muscular e não ignorar atividades aeróbicas que permitam também diminuir eficientemente gordura corporal. Atente à ingesta de alimentos de alto teor calórico, tais como, frituras, alimentos gordurosos e doces.";
                    strEspanol = "";
                    break;
                case "Result shows body fat is standard, adequate exercise for muscle.Weight is a little higher than standard for you have more muscle content than ordinary people. No need to lose weight. You have a great figure. Keep on doing exercise and living in a healthy way. With the age increasing, your exercise amount may reduce, therefore it is necessary to monitor your weight accordingly.":
                    strEnglish = "Result shows body fat is standard, adequate exercise for muscle.Weight is a little higher than standard for you have more muscle content than ordinary people. No need to lose weight. You have a great figure. Keep on doing exercise and living in a healthy way. With the age increasing, your exercise amount may reduce, therefore it is necessary to monitor your weight accordingly.";
                    strChinese = "结果显示您的身体脂肪含量保持在一个合适的范围，肌肉也得到了较为充分的锻炼，体重的偏高是因为肌肉含量丰富所导致，不需要减脂或减肥。属于很棒的体型，请继续保持良好的运动和生活习惯。但是随着年纪增长，运动量必然会下降，从长远考虑，还是应该适当控制体重，以上内容仅供参考。";
                    strPortuguese = "O resultado mostra que a taxa de gordura corporal mantém-se em níveis normais. Os músculos também obteram treinamento adequado. O aumento de peso corpóreo é causada basicamente por aumento da massa muscular, e, portanto, não necessita de diminuição de gordura ou do peso corporal. Sua constituição física está ótima, favor manter os bons hábitos de atividade física e de vida. Entretanto, com o aumento da idade, ocorrerá naturalmente uma diminuição de quantidade de atividade física. E a longo prazo, ainda é necessário um controle adequado do peso, baseando nos conteúdos acima como referência.";
                    strEspanol = "";
                    break;
                case "Result reads overweight. Although body fat is standard, but your muscle is weak due to too little exercise which may impair body immunity. Please do more exercise to enhance muscle. It helps to keep muscle and fat in good balance. Pay more attention to visceral fat. Do more aerobic exercise and keep restraint with food to reduce visceral fat and weight.":
                    strEnglish = "Result reads overweight. Although body fat is standard, but your muscle is weak due to too little exercise which may impair body immunity. Please do more exercise to enhance muscle. It helps to keep muscle and fat in good balance. Pay more attention to visceral fat. Do more aerobic exercise and keep restraint with food to reduce visceral fat and weight.";
                    strChinese = "结果显示您体重已经超标，虽然全身脂肪含量还属正常，但由于锻炼不足使肌肉瘦弱，会影响身体的免疫力，建议您多做运动，以加强肌肉练习，使肌肉与脂肪达到健康平衡状态。请多加注意内脏脂肪指数，多做有氧运动及控制饮食，以降低内脂指数和体重。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo ultrapassou os parâmetros da normalidade, apesar da taxa de gordura corporal ainda estar normal. Entretanto, por causa de atividades físicas insuficientes, os músculos encontram-se diminuídos e fracos, que influencia negativamente na imunidade corporal. Sugerimos que realize atividades físicas para fortalecer os músculos, permitindo que atinja o estado de equilíbrio entre massa muscular e gordura. Favor atentar-se aos parâmetros dos lipídeos séricos. Favor praticar atividades físicas aeróbicas e controle da ingesta alimentar para diminuir o peso corpóreo e dos lipídeos séricos.";
                    strEspanol = "";
                    break;
                case "Result shows that muscle content takes up most of the weight. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.":
                    strEnglish = "Result shows that muscle content takes up most of the weight. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                    strChinese = "结果显示您的体重大部分来自发达的肌肉，脂肪的比例却太低。脂肪是人体重要的组成部分，含量过低可能导致营养不良、贫血等代谢类疾病，建议您多做有氧运动，保持运动量，同时配合饮食营养计划，适当增加脂类食物的摄入，适当提高身体脂肪含量。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo é composto em grande parte por músculos hipertrofiados. A proporção da gordura corporal está baixa. Gordura também é componente importante do peso corpóreo. A sua diminuição pode causar um quadro de deficiência nutricional, anemia e outras doenças metabólicas. Sugerimos a realização de atividades físicas aeróbicas e, concomitantemente, associar-se com um esquema nutricional, para aumentar de forma adequada a ingesta de alimentos gordurosos, e, consequentemente, aumentar de forma razoável a taxa de gordura corporal.";
                    strEspanol = "";
                    break;
                case "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Please lose weight by doing aerobic exercise such as running and swimming. These exercise also help to increase physical activity. Pay attention to visceral fat index. If it exceeds 10,go to the hospital asap. Drink enough water to maintain adequate body water.":
                    strEnglish = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Please lose weight by doing aerobic exercise such as running and swimming. These exercise also help to increase physical activity. Pay attention to visceral fat index. If it exceeds 10,go to the hospital asap. Drink enough water to maintain adequate body water.";
                    strChinese = "结果显示您的体重处于标准范围，但是脂肪含量超标。这是一个危险信号，可能会带来身体灵活性下降、体形走样等不良影响，甚至引发高血压、高血糖等代谢疾病，建议多通过跑步、游泳等有氧运动来科学减脂，同时也可以提高身体的活动能力。请多加关注内脏脂肪指数，如果内脂指数高于10，请尽快到医院体检。平时应注意多喝水，保持体内水份充足。";
                    strPortuguese = "O resultado mostra que seu peso está dentro da normalidade, mas a taxa de gordura corporal está aumentada. Este é um sinal de alerta, pois pode diminuir a mobilidade e influenciar na deformação do corpo humano, incluindo desordens como hipertensão arterial sistêmica, diabetes mellitus e de outras doenças metabólicas. Sugerimos diminuir a gordura corporal através de atividades aeróbicas cientificamente comprovadas, tais como, natação e corrida, que ao mesmo tempo, aumenta a atividade corporal. Favor observar o parâmetro da gordura corporal, caso este seja maior que 10, procurar serviço médico para realização de investigações clínicas e laboratoriais. No dia a dia atentar-se a ingesta líquida para mantê-la em níveis adequados no interior do corpo.";
                    strEspanol = "";
                    break;
                case "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Too little muscle due to inadequte exercise. Please do aerobic exercise and strengthening exercise once every two days.":
                    strEnglish = "Result reads standard weight but excessive body fat. It is a sign of risk which causes agility degenerating,being out of shape physially,even metabolic deseases such as high blood pressure, high blood glucose etc. Too little muscle due to inadequte exercise. Please do aerobic exercise and strengthening exercise once every two days.";
                    strChinese = "结果显示体重处在标准范围内，但是脂肪含量超标是一个危险的信号，可能会带来身体灵活性下降、体形走样等不良影响，甚至引发高血压、高血糖等代谢疾病，而且由于锻炼不足肌肉含量低下，建议隔天交替的做有氧运动和力量练习，尽量少吃油腻食物，多吃蔬果，多补充水份。";
                    strPortuguese = "O resultado mostra que seu peso está dentro da normalidade, mas a taxa de gordura corporal está aumentada. Este é um sinal de alerta, pois pode diminuir a mobilidade e influenciar na deformação do corpo humano, incluindo desordens como hipertensão arterial sistêmica, diabetes mellitus e de outras doenças metabólicas. Além disso, em razão de atividades físicas insuficientes, a taxa de massa muscular encontra-se baixa. Sugerimos a prática em dias alternadas de exercícios aeróbicos e anaeróbicos. Evitar ao máximo a ingesta de alimentos gordurosos e aumentar ingesta de água, frutas e verduras.";
                    strEspanol = "";
                    break;
                case "Congratulations! You are in great shape. Body weight and muscle are in good balance. Please maintain healthy living habits, balanced nutrition intake,enough exercise,proper work and rest.Health will be with you.":
                    strEnglish = "Congratulations! You are in great shape. Body weight and muscle are in good balance. Please maintain healthy living habits, balanced nutrition intake,enough exercise,proper work and rest.Health will be with you.";
                    strChinese = "恭喜您，结果显示您体型很棒，体重标准，脂肪和肌肉含量都处于良好的平衡状态，请保持健康的生活态度，营养均衡、坚持锻炼、合理作息，健康将伴随着您。";
                    strPortuguese = "Parabéns! O resultado mostra que seu corpo encontra-se em ótimo estado. O peso corpóreo, taxa de gordura corporal e taxa de massa muscular estão num estado de equilíbrio. Favor manter as atitudes saudáveis de vida, nutrição adequada, manutenção de exercícios físicos e repouso adequado. Desta forma, a saúde sempre te acompanhará.";
                    strEspanol = "";
                    break;
                case "Result shows good figure, standard body weight and fat. If doing exercise to enhance muscle will further enhance body immune system and be good for health. Exercise such as swimming,dumb bell lifting and playing badminton are effective ways to enhance muscle.":
                    strEnglish = "Result shows good figure, standard body weight and fat. If doing exercise to enhance muscle will further enhance body immune system and be good for health. Exercise such as swimming,dumb bell lifting and playing badminton are effective ways to enhance muscle.";
                    strChinese = "结果显示您的体型还算不错，体重和身体脂肪都属于标准范围，如果能加强对肌肉的锻炼，不但能够增强身体免疫力，更有利于健康。游泳、哑铃、羽毛球等项目是增强肌肉的有效运动。";
                    strPortuguese = "O resultado mostra que seu estado corporal encontra-se regular. O peso corpóreo e a taxa de gordura corporal estão dentro da normalidade. Caso aumente o treinamento muscular, aumentará a imunidade corporal e tornar-se-á mais saudável. Atividades como natação, halterofilismo e tênis podem ser considerado exercícios de fortalecimento muscular.";
                    strEspanol = "";
                    break;
                case "Result shows standard body weight, adequate muscle but too little fat. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.":
                    strEnglish = "Result shows standard body weight, adequate muscle but too little fat. Fat content is very important to body composition, too little fat may cause metabolic disease such as malnutrition,anaemia. Please have more aerobic exercise and along with reasoable ditary and nutrition plan. Eat proper fats to increase body fat content.";
                    strChinese = "结果显示您体重标准，肌肉含量较为丰富，但是身体脂肪含量不足，脂肪是身体重要的组成部分，过低的体脂率可能会导致营养不良、贫血等情况出现，建议您适当增加有氧运动，并调节饮食营养结构，适当增加脂类食物的摄取，合理的提升身体脂肪含量。";
                    strPortuguese = "O resultado mostra que o peso corpóreo encontra-se dentro da normalidade. A taxa de massa muscular está adequada, mas a taxa de gordura corporal está deficiente. A gordura também é componente importante do peso corpóreo. A sua diminuição pode causar um quadro de deficiência nutricional, anemia e outras doenças metabólicas. Sugerimos realização de atividades físicas aeróbicas e, concomitantemente, associar-se com um esquema nutricional, para aumentar de forma adequada a ingesta de alimentos gordurosos, e, consequentemente, aumentar de forma razoável a taxa de gordura corporal.";
                    strEspanol = "";
                    break;
                case "Result shows low body weight, too much body fat. Please take more exercise which can help your body to absorb nutrition more efficiently. Increase muscle content by doing strengthening exrcise,such as anaerobic exercise, to gain weight. Please exercise at least 3 times a week and more than 30 minutes each time. Team sports is the best choice, such as playing basketball,volleyball,football or badminton etc.":
                    strEnglish = "Result shows low body weight, too much body fat. Please take more exercise which can help your body to absorb nutrition more efficiently. Increase muscle content by doing strengthening exrcise,such as anaerobic exercise, to gain weight. Please exercise at least 3 times a week and more than 30 minutes each time. Team sports is the best choice, such as playing basketball,volleyball,football or badminton etc.";
                    strChinese = "结果显示您的体重过低，而身体脂肪的比例却过高，建议您合理安排运动，增加营养的吸收，并通过力量练习等无氧运动可增加肌肉量，达到增重的目的；同时需要保持一周三次以上、每次运动量在30分钟以上的有氧运动，群体娱乐型体育运动最佳，如篮球、排球、足球或这羽毛球等。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo está abaixo da normalidade e a relação com a gordura corporal está alta. Sugerimos realização de atividades físicas, aumentando absorção de nutrientes e atráves de exercícios anaeróbicos aumentar a massa muscular e subsequente conquistar o objetivo de aumento do peso corpóreo. Ao mesmo tempo, manter atividades físicas aeróbicas de 30 minutos, numa periodicidade de 3 vezes por semana. Exercícios aeróbicos como atividades físicas coletivas tipo basquetebol, voleibol, futebol e badmington são ideias.";
                    strEspanol = "";
                    break;
                case "Result shows low body weight,too little muscle which causes immunity degenerating. Too little body fat may make body fat “look like high”. Please do not lose weight by losing body fat. Instead,you should gain muscle. Please have high quality protein foods, such as beef, chicken, fish and so on.Take more strenthening exercise, along with aerobic exercise to avoid visceral fat accumulation.":
                    strEnglish = "Result shows low body weight,too little muscle which causes immunity degenerating. Too little body fat may make body fat “look like high”. Please do not lose weight by losing body fat. Instead,you should gain muscle. Please have high quality protein foods, such as beef, chicken, fish and so on.Take more strenthening exercise, along with aerobic exercise to avoid visceral fat accumulation.";
                    strChinese = "结果显示您的体重偏轻，肌肉含量低下，易导致身体免疫力下降。由于肌肉比例太低，可能造成体脂肪率的“虚高”，因此应避免盲目减脂，而应以增肌为改善体质的主要方向。建议多吃牛肉和鸡肉、鱼肉等优质蛋白质，多进行力量锻炼，并适当配合有氧运动以防止内脂蓄积。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo e a taxa de massa muscular estão baixas que podem causar uma diminuição da imunidade corporal. Por causa da diminuição da relação de massa muscular, a taxa de gordura corporal pode estar relativamente alta. Desta forma, não devemos diminuir a gordura erroneamente, mas aumentar adequadamente a massa muscular. Sugerimos aumento de ingesta de alimentos protéicos, tais como, carne bovina, suína, frangos, peixes e outros alimentos de alta qualidade protéica, e ao mesmo tempo, aumentar atividade física de fortalecimento muscular e aeróbica, evitando acúmulo de gordura corporal.";
                    strEspanol = "";
                    break;
                case "Result shows low body weight,but body fat and muscle are balanced.Please gain weight properly and improve physical health. Pay attention to enough nutrition intake. Take anaerobic exercise to enhance muscle, along with aerobic exercise to consume excessive calories. Be careful of visceral fat accumulation. Drink enough water, add mineral and vitamin. Keep body composition in balance.":
                    strEnglish = "Result shows low body weight,but body fat and muscle are balanced.Please gain weight properly and improve physical health. Pay attention to enough nutrition intake. Take anaerobic exercise to enhance muscle, along with aerobic exercise to consume excessive calories. Be careful of visceral fat accumulation. Drink enough water, add mineral and vitamin. Keep body composition in balance.";
                    strChinese = "结果显示您的体重偏轻，但身体中脂肪和肌肉的比例较为均衡，应以均衡增重为体质改善方向。建议多补充必要的营养，多进行无氧运动以增强肌肉，并结合有氧运动以防止热量过量，多关注内脂指数。同时要注意补充水份、矿物质和维生素，保持体成分的均衡。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo esá diminuído, mas com equilíbrio entre a gordura e a massa muscular corporal. Deve-se buscar aumento do peso corporal. Sugerimos reposição de nutrientes e aumentar atividade anaeróbica para fortalecimento muscular. Concomitantemente, associar com atividade aeróbica para evitar excesso de calorias e atentar-se aos parâmetros de gordura corporal. Deve-se também atentar para reposição adequada de água, vitaminas e sais minerais para manter o equilíbrio interno desses componentes.";
                    strEspanol = "";
                    break;
                case "Result shows low body weight,too little muscle. Body fat ratio is standard but its total content is not enough. Plese eat nutritious food, esp. high quality protein foods such as beef. Also need to improve physical health by taking more exercise, esp. to gain weight and muscle.":
                    strEnglish = "Result shows low body weight,too little muscle. Body fat ratio is standard but its total content is not enough. Plese eat nutritious food, esp. high quality protein foods such as beef. Also need to improve physical health by taking more exercise, esp. to gain weight and muscle.";
                    strChinese = "结果显示您的体重偏轻，而且肌肉含量不足，虽然体脂百分比标准，但是绝对含量可能仍然不足，建议多吃营养丰富的食物，特别是牛肉等蛋白质含量较丰富的肉类，配合运动增强体质，重点提升体重及肌肉的含量。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo está diminuído, mas com taxa de massa muscular deficiente. Apesar da taxa de gordura corporal encontrar-se normal, mas a taxa absoluta está baixa. Sugerimos aumento da ingesta de alimentos nutritivos, principalmente ricos em proteínas como encontrados nas carnes. Sempre associando às atividades de fortalecimento muscular e focalizando no aumento da taxa de massa muscular.";
                    strEspanol = "";
                    break;
                case "Result shows low body weight,too little body fat,which undermines health. Skeletal muscle ratio seems high only because of low body fat content. Muscle content is not really enough. Please take in more nutritious food, add lipid food,take more exercise esp.aerobic exercise. Decide improvement direction:gain weight and at the same time gain muscle and body fat but make sure each body composition index is in standard range.":
                    strEnglish = "Result shows low body weight,too little body fat,which undermines health. Skeletal muscle ratio seems high only because of low body fat content. Muscle content is not really enough. Please take in more nutritious food, add lipid food,take more exercise esp.aerobic exercise. Decide improvement direction:gain weight and at the same time gain muscle and body fat but make sure each body composition index is in standard range.";
                    strChinese = "结果显示您的体重偏轻，体内脂肪含量不足，将对健康造成不利影响，骨骼肌率可能受体脂率过低的影响出现“虚高”，并不能说明肌肉的绝对含量充足。建议您增加营养热量的摄取，多补充脂类食品；多做体育锻炼，尤其是无氧运动。体制改善方向：在提升体重的同时，肌肉和脂肪也均衡的增长，使各项身体成分都处于标准范围内。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo está diminuído e a taxa de gordura corporal está deficiente. Por causa da diminuição da taxa de gordura corporal, a taxa de massa muscular esquelética pode aparentar relativamente alta, porém não significa que a taxa de massa muscular absoluta esteja suficiente. Sugerimos que aumente a ingesta de alimentos calóricos, protéicos e de teor de gordura. Aumentar atividades físicas, principalmente, as anaeróbicas. Isso estimula aumento proporcionalmente adequado de massa muscular e gordura corporal, que torna as composições corporais dentro da normalidade.";
                    strEspanol = "";
                    break;
                case "Result shows low body weight,too little body muscle and fat,thin,which lowers human body ability to cope with disease.  Please go for a medical examination.Please maintain balanced diet, esp.high quality protein food, along with proper exercise. Gain weight,muscle and body fat scientifically.":
                    strEnglish = "Result shows low body weight,too little body muscle and fat,thin,which lowers human body ability to cope with disease.  Please go for a medical examination.Please maintain balanced diet, esp.high quality protein food, along with proper exercise. Gain weight,muscle and body fat scientifically.";
                    strChinese = "结果显示您的体重偏轻，肌肉与脂肪含量都不足，体形较为瘦弱，严重影响身体抵抗力，建议您要检查身体是否处于疾病状态，其次在营养上需要全面均衡的吸收，特别是要加强优质蛋白质，配合适当适量的运动，全面科学的提升体重、肌肉和体脂。";
                    strPortuguese = "O resultado mostra que seu peso corpóreo está diminuído, e ambas taxas de massa muscular e de gordura corporal também encontram-se deficientes. A constituição física é magra e debilitada, influencia gravemente a imunidade corporal. Sugerimos realização de avaliação médica clínica e laboratorial para diagnosticar se existe a presença de doença no estado atual. Necessita aumentar ingesta de alimentos que contém proteína de alta qualidade e associar a prática de atividades físicas adequadas cientificamente comprovadas para aumento do peso corpóreo, da taxa de massa muscular e da taxa da gordura corporal.";
                    strEspanol = "";
                    break;

                // Only {0} and {4} appear in the text. If the result goes to string.Format, that
                // call needs at least five arguments, because index 4 refers to the fifth
                // argument, even though indexes 1 to 3 are not used here.
                case "Your ideal weight should be {0}{4} according to your body composition data.":
                    strEnglish = "Your ideal weight should be {0}{4} according to your body composition data.";
                    strChinese = "根据你的体成分数据，你的理想体重应为{0}{4}。";
                    strPortuguese = "Segundo resultados da análise da composição corporal, seu peso ideal seria {0}{4}.";
                    strEspanol = "";
                    break;
                // The key contains a full-width exclamation mark after "Congratulations", so text
                // with an ASCII "!" does not match. No Portuguese is set, so Portuguese shows the
                // English sentence.
                case "Congratulations！Not any warning. Please have regular body composition measuring.":
                    strEnglish = "Congratulations！Not any warning. Please have regular body composition measuring.";
                    strChinese = "恭喜！目前从您的身体成分监测结果中无危险预警信号出现,请定时进行体成分监测。";
                    strEspanol = "";
                    break;
                // The male and female variants differ only in the ideal value at the end, 4 for
                // male and 3 for female. This method does not choose between them; it only
                // translates the key it receives.
                case "Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to male’s ideal value 4":
                    strEnglish = "Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to male’s ideal value 4";
                    strChinese = "内脏脂肪过高预警：身体的脂类代谢出现了问题，易引发脂肪肝、高血脂等疾病，需及时通过运动减至男性内脏脂肪最佳值 4";
                    strPortuguese = "Alerta preventiva para aumento da taxa de gordura visceral: O metabolismo de lípideos do corpo está alterada. Aumento de chances de incidência de esteatose hepática e hipertensão arterial sistêmica. Necessita diminuir taxa de gordura visceral masculina através de atividade física regular -- 4.";
                    strEspanol = "";
                    break;
                case "Warning: visceral fat level is low, easy to cause gastro ptosis, anemia etc. Please adjust diet and improve visceral fat level to male’s ideal value 4":
                    strEnglish = "Warning: visceral fat level is low, easy to cause gastro ptosis, anemia etc. Please adjust diet and improve visceral fat level to male’s ideal value 4";
                    strChinese = "内脏脂肪过低预警：内脏脂肪过低，易引起胃下垂、贫血等情况，调整饮食习惯增加至男性内脏脂肪最佳值 4";
                    strPortuguese = "Alerta preventiva para diminuição da taxa de gordura visceral: Diminuição da gordura visceral. Aumento de chances de gastroptose e anemia. Regular ingesta alimentar é a melhor forma de aumentar a taxa de gordura visceral masculina --4 .";
                    strEspanol = "";
                    break;
                case "Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to female’s ideal value 3":
                    strEnglish = "Warning: visceral fat level is high. There is something wrong with your lipid metabolism, easy to cause fat liver, high blood lipids. Please lower visceral fat level to female’s ideal value 3";
                    strChinese = "内脏脂肪过高预警：身体的脂类代谢出现了问题，易引发脂肪肝、高血脂等疾病，需及时通过运动减至女性内脏脂肪最佳值 3";
                    strPortuguese = "Alerta preventiva para aumento da taxa de gordura visceral: O metabolismo de lípideos do corpo está alterada. Aumento de chances de incidência de esteatose hepática e hipertensão arterial sistêmica. Necessita diminuir taxa de gordura visceral feminina através de atividade física regular --3 .";
                    strEspanol = "";
                    break;
                case "Warning: visceral fat level is low, easy to cause gastro ptosis, anemia etc. Please adjust diet and improve visceral fat level to female’s ideal value 3":
                    strEnglish = "Warning: visceral fat level is low, easy to cause gastro ptosis, anemia etc. Please adjust diet and improve visceral fat level to female’s ideal value 3";
                    strChinese = "内脏脂肪过低预警：内脏脂肪过低，易引起胃下垂、贫血等情况，调整饮食习惯增加至女性内脏脂肪最佳值 3";
                    strPortuguese = "Alerta preventiva para diminuição da taxa de gordura visceral: Diminuição da gordura visceral. Aumento de chances de gastroptose e anemia. Regular ingesta alimentar é a melhor forma de aumentar a taxa de gordura visceral feminina --3 .";
                    strEspanol = "";
                    break;
                case "Warning: body water can not be metabolised properly, cause skin edema, eyelid edema or renal disease.":
                    strEnglish = "Warning: body water can not be metabolised properly, cause skin edema, eyelid edema or renal disease.";
                    strChinese = "体水分过高预警：身体水分排泄功能障碍，可导致皮肤、眼睑水肿或肾脏疾病；";
                    strPortuguese = "Alerta preventiva para aumento da taxa de água corporal: Disfunção do mecanismo de drenagem de água corporal, pode causar edema local, edema palpebral ou doenças renais.";
                    strEspanol = "";
                    break;
                case "Warning: total body water is too low and you are suffering from body dehydration. This may cause body function degenerating,headache, fever etc.":
                    strEnglish = "Warning: total body water is too low and you are suffering from body dehydration. This may cause body function degenerating,headache, fever etc.";
                    strChinese = "体水分过低预警：身体处于脱水状态，可导致身体机能下降，出现头痛、发热等不良现象；";
                    strPortuguese = "Alerta preventiva para diminuição de taxa de água corporal: Organismo encontra-se num estado de depleção de água, pode causar declínio de funções orgânicas, cefaleia, febre e de outros sinais anormais.";
                    strEspanol = "";
                    break;
                case "Warning:extreme high basal metabolic level, abnormal body energy metabolism, hyper thyroidism, cardiopulmonary insufficiency, leukaemia, or malignant tumour is possible to cause high basal metabolic level.":
                    strEnglish = "Warning:extreme high basal metabolic level, abnormal body energy metabolism, hyper thyroidism, cardiopulmonary insufficiency, leukaemia, or malignant tumour is possible to cause high basal metabolic level.";
                    strChinese = "基础代谢异常偏高预警：身体能量代谢异常的预警信号，甲亢、心肺功能不全、白血病、恶性肿瘤等均可能引起基础代谢偏高；";
                    strPortuguese = "Alerta preventiva para aumento de taxa de metabolismo basal: Mensagem de alerta para alteração do metabolismo calórico corporal. Algumas doenças pode elevar a taxa de metabolismo basal, tais como, hipertireoidismo, doenças cardiopulmonares, leucemias e câncer.";
                    strEspanol = "";
                    break;
                // This key begins with a space, which the caller's string must include to match.
                // The English result keeps the leading space too.
                case " Warning:extreme low basal metabolic level,hypothyroidism, progressive cachexia, anorexia nervous, adrenal cortex or function degenerating is possible to cause low  basal metabolic level.":
                    strEnglish = " Warning:extreme low basal metabolic level,hypothyroidism, progressive cachexia, anorexia nervous, adrenal cortex or function degenerating is possible to cause low  basal metabolic level.";
                    strChinese = "基础代谢异常低下预警：身体能量代谢异常的预警信号，甲减、恶病质、神经性厌食，肾上腺皮质机能减退等均可能引起基础代谢过低；";
                    strPortuguese = "Alerta preventiva para diminuição de taxa de metabolismo basal: Mensagem de alerta para alteração do metabolismo calórico corporal. Algumas doenças pode elevar a taxa de metabolismo basal, tais como, hipotireoidismo, caquexia, anorexia nervosa e hipofunção adrenal.";
                    strEspanol = "";
                    break;
                case "Adolescents are active and brisk and at the peak of growth and development.Basal metabolic level and bone mineral content are not applicable to those who are younger than age 18.":
                    strEnglish = "Adolescents are active and brisk and at the peak of growth and development.Basal metabolic level and bone mineral content are not applicable to those who are younger than age 18.";
                    strChinese = "青少年活泼好动，正处于生长发育的高峰期，基础代谢和骨矿含量对18岁以下的儿童没有疾病监测意义；";
                    strPortuguese = "Os jovens são ativos e estão num pico de desenvolvimento e crescimento físico, por isso, taxa de metabolismo basal e taxa de minerais ósseos não possui significado patológico para indivíduos menores de 18 anos de idade.";
                    strEspanol = "";
                    break;
                case "Inadequte bone minerals content is a sign of alert that one is more likely to suffer from middle aged and elderly osteoporosis.":
                    strEnglish = "Inadequte bone minerals content is a sign of alert that one is more likely to suffer from middle aged and elderly osteoporosis.";
                    strChinese = "骨矿物质含量不足，可预警中老年骨质疏松症患病风险上升，骨骼健康程度下降；";
                    strPortuguese = "Taxa de minerais ósseos deficiente, pode ser sinal de alerta preventivo de aumento de incidência de osteoporose na fase idosa da vida e uma diminuição de grau de salubridade ósseo-esquelético.";
                    strEspanol = "";
                    break;
                // These two entries set Portuguese to an empty string, which the Portuguese check
                // treats as untranslated, so under Portuguese the English sentence is shown.
                case "VFI too low warming: Visceral fat is too low, easily lead to gastroptosis and anemia etc., adjust the diet and increase the visceral fat to female optimal value 3":
                    strEnglish = "VFI too low warming: Visceral fat is too low, easily lead to gastroptosis and anemia etc., adjust the diet and increase the visceral fat to female optimal value 3";
                    strChinese = "内脏脂肪指数过低预警：内脏脂肪太低，容易引起胃下垂、贫血等疾病，注意改善饮食结构，增加内脏脂肪，达到女性的最佳值 3";
                    strPortuguese = "";
                    strEspanol = "";
                    break;
                case "Young people lively, is in the peak of growth, basal metabolism and bone mineral content in children under the age of 18 without disease monitoring significance":
                    strEnglish = "Young people lively, is in the peak of growth, basal metabolism and bone mineral content in children under the age of 18 without disease monitoring significance";
                    strChinese = "18岁以下的青年人充满活力，正处于身体生长的高峰期，基础代谢和骨矿物质含量对他们而言没有疾病监测的意义";
                    strPortuguese = "";
                    strEspanol = "";
                    break;
                // In these short metric labels English keeps the abbreviation, while Chinese
                // spells out the name and puts the abbreviation in brackets. None has Portuguese.
                case "BMI":
                    strEnglish = "BMI";
                    strChinese = "体格指数(BMI)";
                    strEspanol = "";
                    break;
                case "TBF%":
                    strEnglish = "TBF%";
                    strChinese = "体脂肪率(TBF)%";
                    strEspanol = "";
                    break;
                case "TBW%":
                    strEnglish = "TBW%";
                    strChinese = "体水分率(TBW)%";
                    strEspanol = "";
                    break;
                case "VFI":
                    strEnglish = "VFI";
                    strChinese = "内脂指数(VFI)";
                    strEspanol = "";
                    break;
                case "BMR":
                    strEnglish = "BMR";
                    strChinese = "基础代谢(BMR)";
                    strEspanol = "";
                    break;
                // The unit suffix follows clsSetting.Measure at call time: LBS gives "BMC(lbs)"
                // and KG gives "BMC(kg)". If Measure matches neither branch, no candidate is
                // assigned and every language returns the key "BMC". No Portuguese is set in
                // either branch, so Portuguese shows the English form.
                case "BMC":
                    if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                    {
                        strChinese = "骨矿含量(BMC)磅";
                        strEnglish = "BMC(lbs)";
                        strEspanol = "";
                    }
                    else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                    {
                        strChinese = "骨矿含量(BMC)kg";
                        strEnglish = "BMC(kg)";
                        strEspanol = "";
                    }
                    break;
                // Same unit choice as "BMC" above. With Measure at KG the English result is
                // "Weight(kg)", and with LBS it is "Weight(lbs)".
                case "Weight_":
                    if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                    {
                        strChinese = "体重(磅)";
                        strEnglish = "Weight(lbs)";
                        strEspanol = "";
                    }
                    else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                    {
                        strChinese = "体重kg";
                        strEnglish = "Weight(kg)";
                        strEspanol = "";
                    }
                    break;
                case "SM%":
                    strEnglish = "SM%";
                    strChinese = "骨骼肌率(SM)%";
                    strEspanol = "";
                    break;
                // Reduce, Increase and Maintain carry lower-case Portuguese verbs, while the
                // English keeps the capitalised key.
                case "Reduce":
                    strEnglish = "Reduce";
                    strChinese = "减少";
                    strPortuguese = "diminuir";
                    strEspanol = "";
                    break;
                case "Increase":
                    strEnglish = "Increase";
                    strChinese = "增加";
                    strPortuguese = "aumentar";
                    strEspanol = "";
                    break;
                case "Maintain":
                    strEnglish = "Maintain";
                    strChinese = "保持";
                    strPortuguese = "manter";
                    strEspanol = "";
                    break;
                case "months":
                    strEnglish = "months";
                    strChinese = "个月";
                    strEspanol = "";
                    break;
                case "times/week":
                    strEnglish = "times/week";
                    strChinese = "次／周";
                    strEspanol = "";
                    break;
                case "*Please choose suitable arobic and strength exercise according to the calorie burning goal and your exercise ability.":
                    strEnglish = "*Please choose suitable arobic and strength exercise according to the calorie burning goal and your exercise ability.";
                    strChinese = "*请根据运动计划中的热量消耗期望值，以及自身运动能力。选择适合您的有氧运动和力量练习项目，科学搭配进行锻炼。";
                    strPortuguese = "Favor, selecionar cientificamente a atividade física aeróbica e a sua intensidade conforme o programa de consumo energético do planejamento de atividade física.";
                    strEspanol = "";
                    break;
                case "You do not need to lose fat. Please increase body fat and muscle mass by nutritious diet and moderate exercise. Try to get a balanced body composition. Strength training is more helpful to increase muscle.":
                    strEnglish = "You do not need to lose fat. Please increase body fat and muscle mass by nutritious diet and moderate exercise. Try to get a balanced body composition. Strength training is more helpful to increase muscle.";
                    strChinese = "您的体型状况不需要减肥，应该通过营养丰富的饮食配合适量的运动，科学的增加身体脂肪和肌肉，以求达到体成分的健康均衡，力量练习更有助于增加肌肉。";
                    strPortuguese = "Sua constituição corporal não necessita redução de gordura corporal. Deve associar ingesta rica nutricionalmente com atividade física adequada, aumentar cientificamente a massa muscular e gordura corporal, objetivando alcança um equilíbrio saudável das composições corporais. O exercício de fortalecimento muscular auxiliar ainda mais a aumentar a massa muscular.";
                    strEspanol = "";
                    break;
                case "Sports scientists suggest that exercise 4-6 times a week.":
                    strEnglish = "Sports scientists suggest that exercise 4-6 times a week.";
                    strChinese = "运动学家建议，每周应保持4-6次运动。";
                    strPortuguese = "Os educadores físicos recomenda manutenção de atividades físicas regulares numa periodicidade de 4 a 6 vezes por semana.";
                    strEspanol = "";
                    break;
                // The count units Times, Groups, Secs and mins all have Portuguese; "mins" is
                // lower case in its key while the others start with a capital, and the case must
                // match.
                case "Times":
                    strEnglish = "Times";
                    strChinese = "次";
                    strPortuguese = "vezes";
                    strEspanol = "";
                    break;
                case "Groups":
                    strEnglish = "Groups";
                    strChinese = "组";
                    strPortuguese = "grupo";
                    strEspanol = "";
                    break;
                case "Secs":
                    strEnglish = "Secs";
                    strChinese = "秒";
                    strPortuguese = "segundos";
                    strEspanol = "";
                    break;
                case "mins":
                    strEnglish = "mins";
                    strChinese = "分钟";
                    strPortuguese = "minutos";
                    strEspanol = "";
                    break;
                case ("Cancel Current User"):
                    strEnglish = "Cancel Current User";
                    strChinese = "注销当前用户";
                    strPortuguese = "Encerrar a sessão do usuário atual";
                    strEspanol = "";
                    break;
                case ("Visitor Mode"):
                    strEnglish = "Visitor Mode";
                    strChinese = "访客模式";
                    strPortuguese = "Modo de visitante";
                    strEspanol = "";
                    break;
                case ("Body Type Evaluation"):
                    strEnglish = "Body Type Evaluation";
                    strChinese = "体型评价";
                    strPortuguese = "Avaliação corporal";
                    strEspanol = "";
                    break;
                case ("Health Advice"):
                    strEnglish = "Health Advice";
                    strChinese = "健康建议";
                    strPortuguese = "Sugestão de saúde";
                    strEspanol = "";
                    break;
                case ("Health Warning"):
                    strEnglish = "Health Warning";
                    strChinese = "安全预警";
                    strPortuguese = "Alerta de segurança";
                    strEspanol = "";
                    break;
                case ("Start Inspection"):
                    strEnglish = "Start Inspection";
                    strChinese = "开始测试";
                    strPortuguese = "Início de avaliação";
                    strEspanol = "";
                    break;
                case ("Inspection Date"):
                    strEnglish = "Inspection Date";
                    strChinese = "体测日期";
                    strPortuguese = "Data da avaliação";
                    strEspanol = "";
                    break;
                case ("Standard Range"):
                    strEnglish = "Standard Range";
                    strChinese = "标准范围";
                    strPortuguese = "Limite de normalidade";
                    strEspanol = "";
                    break;
                case ("Printing"):
                    strEnglish = "Printing";
                    strChinese = "打印";
                    strPortuguese = "Imprimir";
                    strEspanol = "";
                    break;
                // Weekday names are separate keys, so a day name must arrive exactly as "Monday"
                // through "Sunday", with an initial capital, to be translated.
                case ("Monday"):
                    strEnglish = "Monday";
                    strChinese = "星期一";
                    strPortuguese = "Segunda-feira";
                    strEspanol = "";
                    break;
                case ("Tuesday"):
                    strEnglish = "Tuesday";
                    strChinese = "星期二";
                    strPortuguese = "Terça-feira";
                    strEspanol = "";
                    break;
                case ("Wednesday"):
                    strEnglish = "Wednesday";
                    strChinese = "星期三";
                    strPortuguese = "Quarta-feira";
                    strEspanol = "";
                    break;
                case ("Thursday"):
                    strEnglish = "Thursday";
                    strChinese = "星期四";
                    strPortuguese = "Quinta-feira";
                    strEspanol = "";
                    break;
                case ("Friday"):
                    strEnglish = "Friday";
                    strChinese = "星期五";
                    strPortuguese = "Sexta-feira";
                    strEspanol = "";
                    break;
                case ("Saturday"):
                    strEnglish = "Saturday";
                    strChinese = "星期六";
                    strPortuguese = "Sábado";
                    strEspanol = "";
                    break;
                case ("Sunday"):
                    strEnglish = "Sunday";
                    strChinese = "星期天";
                    strPortuguese = "Domingo";
                    strEspanol = "";
                    break;
                case ("Start"):
                    strEnglish = "Start";
                    strChinese = "开始";
                    strPortuguese = "Iniciar";
                    strEspanol = "";
                    break;
                case ("Area："):
                    strEnglish = "Area：";
                    strChinese = "地区：";
                    strPortuguese = "Região";
                    strEspanol = "";
                    break;
                // The key ends in a full-width colon, but the English result has no colon at all,
                // while "Area：" keeps one in English. Neighbouring labels can therefore differ in
                // punctuation after translation.
                case ("Institution："):
                    strEnglish = "Institution";
                    strChinese = "机构：";
                    strPortuguese = "Estrutura";
                    strEspanol = "";
                    break;
                case ("Login Password："):
                    strEnglish = "Login Password：";
                    strChinese = "登录密码：";
                    strPortuguese = "Senha de acesso";
                    strEspanol = "";
                    break;
                case ("Login"):
                    strEnglish = "Login";
                    strChinese = "登录";
                    strPortuguese = "Acesso";
                    strEspanol = "";
                    break;
                case ("Exit"):
                    strEnglish = "Exit";
                    strChinese = "退出";
                    strPortuguese = "Sair";
                    strEspanol = "";
                    break;
                // "Account No：" uses a full-width colon and no dot, so it is a different key from
                // "Account No." and "AccountNo"; all three exist and return different texts.
                case ("Account No："):
                    strEnglish = "Account No：";
                    strChinese = "登录账户：";
                    strPortuguese = "Conta de acesso:";
                    strEspanol = "";
                    break;
                // "Password：" and "Login Password：" give the same Chinese text but different
                // English.
                case ("Password："):
                    strEnglish = "Password：";
                    strChinese = "登录密码：";
                    strPortuguese = "Senha de acesso:";
                    strEspanol = "";
                    break;
                case ("Register User"):
                    strEnglish = "Register User";
                    strChinese = "注册用户";
                    strPortuguese = "Registro do usuário";
                    strEspanol = "";
                    break;
                case ("User Login"):
                    strEnglish = "User Login";
                    strChinese = "用户登录";
                    strPortuguese = "Acesso do usuário";
                    strEspanol = "";
                    break;
                case ("Guest Login"):
                    strEnglish = "Guest Login";
                    strChinese = "访客登录";
                    strPortuguese = "Registro de visitante";
                    strEspanol = "";
                    break;
                case ("Register more new accounts"):
                    strEnglish = "Register more new accounts";
                    strChinese = "注册更多新用户";
                    strPortuguese = "Registro de novos usuários";
                    strEspanol = "";
                    break;
                case ("Updating Online"):
                    strEnglish = "Updating Online";
                    strChinese = "在线更新";
                    strEspanol = "";
                    break;
                // The full-width exclamation mark keeps this key apart from "password_error". This
                // one has Portuguese and that one does not.
                case ("Password Error！"):
                    strEnglish = "Password Error！";
                    strChinese = "密码错误！";
                    strPortuguese = "Erro de senha";
                    strEspanol = "";
                    break;
                case ("Please fill in your account No"):
                    strEnglish = "Please fill in your account No";
                    strChinese = "请填写登录账号";
                    strPortuguese = "Favor preencher com a conta de acesso";
                    strEspanol = "";
                    break;
                case ("Account No. or password error！"):
                    strEnglish = "Account No. or password error！";
                    strChinese = "登录账号或密码错误！";
                    strPortuguese = "Erro de conta ou senha de acesso";
                    strEspanol = "";
                    break;
                case ("Please choose your account No"):
                    strEnglish = "Please choose your account No";
                    strChinese = "请选择登录账号";
                    strPortuguese = "Favor escolher a conta de acesso";
                    strEspanol = "";
                    break;
                case ("Please fill in your password"):
                    strEnglish = "Please fill in your password";
                    strChinese = "请填写登录密码";
                    strPortuguese = "Favor preencher a senha de acesso";
                    strEspanol = "";
                    break;
                case ("Reset"):
                    strEnglish = "Reset";
                    strChinese = "重置";
                    strPortuguese = "Configuração";
                    strEspanol = "";
                    break;
                case ("Last Test Date："):
                    strEnglish = "Last Test Date：";
                    strChinese = "上次体测日：";
                    strPortuguese = "Data da última avaliação";
                    strEspanol = "";
                    break;
                // The key must match exactly, including the double space after "Do you". Several
                // Portuguese questionnaire texts keep an English hint in parentheses, such as
                // "(single choice)".
                case ("Do you  take exercise work out regulary?(single choice)"):
                    strEnglish = "Do you  take exercise work out regulary?(single choice)";
                    strChinese = "您是否进行过有计划有系统的体育锻炼？(单选)";
                    strPortuguese = "Você já passou por treinamento planejado e sistemático?(single choice)";
                    strEspanol = "";
                    break;
                case ("How many times a week do you work out?(single choice)"):
                    strEnglish = "How many times a week do you work out?(single choice)";
                    strChinese = "在运动期间，您一般每周进行多少次锻炼？(单选)";
                    strPortuguese = "Durante atividade física, geralmente, você prática atividades quantas vezes por semana?(single choice)";
                    strEspanol = "";
                    break;
                case ("How long do you work out each time?(single choice)"):
                    strEnglish = "How long do you work out each time?(single choice)";
                    strChinese = "您每次锻炼一般会持续多长时间？(单选)";
                    strPortuguese = "Por quanto tempo, geralmente, dura a sua atividade física?(single choice)";
                    strEspanol = "";
                    break;
                case ("What is your goal to work out?(single choice)"):
                    strEnglish = "What is your goal to work out?(single choice)";
                    strChinese = "您运动的主要目的是为了？(单选)";
                    strPortuguese = "Qual é o seu motivo principal para a prática de atividade física?(single choice)";
                    strEspanol = "";
                    break;
                case ("Are you suffering or used to suffer from these diseases?( choose no more than 2)"):
                    strEnglish = "Are you suffering or used to suffer from these diseases?( choose no more than 2)";
                    strChinese = "您是否患有或曾经患有以下疾病（最多只能选 2项）";
                    strPortuguese = "Você apresenta ou já apresentou as doenças listadas abaixo (selecione no máximo dois itens)";
                    strEspanol = "";
                    break;
                case ("Please choose sports program which you are interested and may continue to do.( choose no more than 6)"):
                    strEnglish = "Please choose sports program which you are interested and may continue to do.( choose no more than 6)";
                    strChinese = "选择您感兴趣的，并自信可以坚持进行的运动项目(最多可选 6项)";
                    strPortuguese = "Escolha os itens de atividade física que te interessa e que possa realmente manter praticando( choose no more than 6)";
                    strEspanol = "";
                    break;
                // Answer options are keys that include their letter prefix, so each option of each
                // question has its own entry. "A.no" and "A.No workout" are distinct because of
                // both case and wording.
                case ("A.one year ago or never"):
                    strEnglish = "A.one year ago or never";
                    strChinese = "A.一年以前或从无锻炼";
                    strPortuguese = "A.Um ano antes ou nunca práticou atividade física";
                    strEspanol = "";
                    break;
                case ("B.half a year ago"):
                    strEnglish = "B.half a year ago";
                    strChinese = "B.半年以前";
                    strPortuguese = "B.Meio ano atrás";
                    strEspanol = "";
                    break;
                case ("C.3 months ago"):
                    strEnglish = "C.3 months ago";
                    strChinese = "C.3个月前";
                    strPortuguese = "C.Três meses atrás";
                    strEspanol = "";
                    break;
                case ("D.never stop workout in recent 3 months"):
                    strEnglish = "D.never stop workout in recent 3 months";
                    strChinese = "D.3个月内到目前仍有锻炼";
                    strPortuguese = "D.Dentro dos últimos meses até dia atual";
                    strEspanol = "";
                    break;
                case ("A.zero-once"):
                    strEnglish = "A.zero-once";
                    strChinese = "A.0-1次";
                    strPortuguese = "A.0 – 1 vez";
                    strEspanol = "";
                    break;
                case ("B.twice"):
                    strEnglish = "B.twice";
                    strChinese = "B.2次";
                    strPortuguese = "B.2 vezes";
                    strEspanol = "";
                    break;
                case ("C.3 times"):
                    strEnglish = "C.3 times";
                    strChinese = "C.3次";
                    strPortuguese = "C.3 vezes";
                    strEspanol = "";
                    break;
                case ("D.more than 4 times"):
                    strEnglish = "D.more than 4 times";
                    strChinese = "D.4次或以上";
                    strPortuguese = "D.4 vezes ou mais";
                    strEspanol = "";
                    break;
                case ("A.No workout"):
                    strEnglish = "A.No workout";
                    strChinese = "A.没有锻炼";
                    strPortuguese = "A.Não pratico atividade física";
                    strEspanol = "";
                    break;
                case ("B.Less than 30 minutes"):
                    strEnglish = "B.Less than 30 minutes";
                    strChinese = "B.30分钟以下";
                    strPortuguese = "B.Menos de 30 minutos";
                    strEspanol = "";
                    break;
                // The English output drops the final "s" of the key, so under English "C.30-60
                // minutes" displays as "C.30-60 minute".
                case ("C.30-60 minutes"):
                    strEnglish = "C.30-60 minute";
                    strChinese = "C.30-60分钟";
                    strPortuguese = "C.30 – 60 minutos";
                    strEspanol = "";
                    break;
                case ("D.more than 60 minutes"):
                    strEnglish = "D.more than 60 minutes";
                    strChinese = "D.60分钟以上";
                    strPortuguese = "D.Mais que 60 minutos";
                    strEspanol = "";
                    break;
                case ("A.keep fit"):
                    strEnglish = "A.keep fit";
                    strChinese = "A.强身健体";
                    strPortuguese = "A.Corpo saudável e forte";
                    strEspanol = "";
                    break;
                // The Portuguese texts for options B and C here have no letter prefix, unlike A
                // and D, so under Portuguese these two appear without "B." and "C.".
                case ("B.lose weight"):
                    strEnglish = "B.lose weight";
                    strChinese = "B.降脂减肥";
                    strPortuguese = "Redução de gordura e emagrecer";
                    strEspanol = "";
                    break;
                case ("C.enhance muscle"):
                    strEnglish = "C.enhance muscle";
                    strChinese = "C.增加肌肉";
                    strPortuguese = "Aumentar massa muscular";
                    strEspanol = "";
                    break;
                case ("D.a hobby"):
                    strEnglish = "D.a hobby";
                    strChinese = "D.业余爱好";
                    strPortuguese = "D.Hobby";
                    strEspanol = "";
                    break;
                // This key returns an empty string in every language. English and Chinese are set
                // to "", and Portuguese and Spanish fall back to that empty English value.
                case ("xxxxxxxx"):
                    strEnglish = "";
                    strChinese = "";
                    strEspanol = "";
                    break;
                case ("A.no"):
                    strEnglish = "A.no";
                    strChinese = "A.没有";
                    strPortuguese = "A.Não";
                    strEspanol = "";
                    break;
                case ("B.diabetes"):
                    strEnglish = "B.diabetes";
                    strChinese = "B.糖尿病";
                    strPortuguese = "B.Diabetes Mellitus";
                    strEspanol = "";
                    break;
                case ("C.fatty liver"):
                    strEnglish = "C.fatty liver";
                    strChinese = "C.脂肪肝";
                    strPortuguese = "C.Esteatose Hepática";
                    strEspanol = "";
                    break;
                case ("D.heart disease"):
                    strEnglish = "D.heart disease";
                    strChinese = "D.心脏病";
                    strPortuguese = "D.Cardiopatia";
                    strEspanol = "";
                    break;
                case ("E.high blood pressure"):
                    strEnglish = "E.high blood pressure";
                    strChinese = "E.高血压";
                    strPortuguese = "E.Hipertensão Arterial Sistêmica";
                    strEspanol = "";
                    break;
                case ("F.osteoporosis"):
                    strEnglish = "F.osteoporosis";
                    strChinese = "F.骨质疏松症";
                    strPortuguese = "F.Osteoporose";
                    strEspanol = "";
                    break;
                // Sport names are lower-case keys whose Portuguese values are capitalised, so
                // under Portuguese the case changes along with the language.
                case ("basketball"):
                    strEnglish = "basketball";
                    strChinese = "篮球";
                    strPortuguese = "Basquetebol";
                    strEspanol = "";
                    break;
                case ("badminton"):
                    strEnglish = "badminton";
                    strChinese = "羽毛球";
                    strPortuguese = "Badmington";
                    strEspanol = "";
                    break;
                case ("jogging"):
                    strEnglish = "jogging";
                    strChinese = "慢跑";
                    strPortuguese = "Cooper";
                    strEspanol = "";
                    break;
                case ("football"):
                    strEnglish = "football";
                    strChinese = "足球";
                    strPortuguese = "Futebol";
                    strEspanol = "";
                    break;
                case ("tennis"):
                    strEnglish = "tennis";
                    strChinese = "网球";
                    strPortuguese = "Tênis";
                    strEspanol = "";
                    break;
                case ("walking"):
                    strEnglish = "walking";
                    strChinese = "散步";
                    strPortuguese = "Caminhada";
                    strEspanol = "";
                    break;
                case ("volleyball"):
                    strEnglish = "volleyball";
                    strChinese = "排球";
                    strPortuguese = "Voleibol";
                    strEspanol = "";
                    break;
                case ("table tennis"):
                    strEnglish = "table tennis";
                    strChinese = "乒乓球";
                    strPortuguese = "Tênis de mesa";
                    strEspanol = "";
                    break;
                case ("fast walking"):
                    strEnglish = "fast walking";
                    strChinese = "快步走";
                    strPortuguese = "Caminhada rápida (Marcha)";
                    strEspanol = "";
                    break;
                case ("bowling"):
                    strEnglish = "bowling";
                    strChinese = "保龄球";
                    strPortuguese = "Boliche";
                    strEspanol = "";
                    break;
                case ("golf"):
                    strEnglish = "golf";
                    strChinese = "高尔夫球";
                    strPortuguese = "Golfe";
                    strEspanol = "";
                    break;
                case ("bicycle"):
                    strEnglish = "bicycle";
                    strChinese = "自行车";
                    strPortuguese = "Ciclismo";
                    strEspanol = "";
                    break;
                case ("handball"):
                    strEnglish = "handball";
                    strChinese = "手球";
                    strPortuguese = "Handebol";
                    strEspanol = "";
                    break;
                case ("instrument training"):
                    strEnglish = "instrument training";
                    strChinese = "器械训练";
                    strPortuguese = "Treinamento com aparelhos";
                    strEspanol = "";
                    break;
                case ("dynamic bicycle"):
                    strEnglish = "dynamic bicycle";
                    strChinese = "动感单车";
                    strPortuguese = "Spinning";
                    strEspanol = "";
                    break;
                case ("rope skipping"):
                    strEnglish = "rope skipping";
                    strChinese = "跳绳";
                    strPortuguese = "Pular corda";
                    strEspanol = "";
                    break;
                case ("yoga"):
                    strEnglish = "yoga";
                    strChinese = "瑜伽";
                    strPortuguese = "Ioga";
                    strEspanol = "";
                    break;
                case ("martial"):
                    strEnglish = "martial";
                    strChinese = "武术";
                    strPortuguese = "Artes Marciais";
                    strEspanol = "";
                    break;
                case ("swimming(1.5km/h)"):
                    strEnglish = "swimming(1.5km/h)";
                    strChinese = "游泳(1.5km/h)";
                    strPortuguese = "(1.5km/h) Natação (1,5 km/h)";
                    strEspanol = "";
                    break;
                case ("swimming(3.5km/h)"):
                    strEnglish = "swimming(3.5km/h)";
                    strChinese = "游泳(3.5km/h)";
                    strPortuguese = "(3.5km/h) Natação (3,5/km)";
                    strEspanol = "";
                    break;
                case ("climbing stairs"):
                    strEnglish = "climbing stairs";
                    strChinese = "爬楼梯";
                    strPortuguese = "Step (Subir escadaria)";
                    strEspanol = "";
                    break;
                // Only junior and intermediate trainer levels are listed, so any other level key
                // passes through unchanged.
                case ("junior trainer"):
                    strEnglish = "junior trainer";
                    strChinese = "初级训练者";
                    strPortuguese = "Praticante iniciante";
                    strEspanol = "";
                    break;
                case ("intermediate trainer"):
                    strEnglish = "intermediate trainer";
                    strChinese = "中级训练者";
                    strPortuguese = "Praticante intermediário";
                    strEspanol = "";
                    break;
                // Each of these four sentences covers one weekly count, from once to four or more
                // times. Each is looked up by its full English text, so it must match character
                // for character.
                case ("Exercise once in a week and muscle aches and pains, effect of exercise is not accumulated."):
                    strEnglish = "Exercise once in a week and muscle aches and pains, effect of exercise is not accumulated.";
                    strChinese = "每周运动1次，每次运动后肌肉会酸痛疲劳，运动产生的效果不蓄积";
                    strPortuguese = "Na prática de atividade física 1 vez por semana, após a realização da atividade, o praticante apresenta sensação de dor e cansaço muscular e o efeito da atividade física não é acumulativo.";
                    strEspanol = "";
                    break;
                case ("Exercise twice in a week and muscle aches and feel a little tired, effect of exercise is not accumulated."):
                    strEnglish = "Exercise twice in a week and muscle aches and feel a little tired, effect of exercise is not accumulated.";
                    strChinese = "每周运动2次，每次运动后肌肉酸痛和疲劳较轻，运动产生的效果蓄积但不明显";
                    strPortuguese = "Na prática de atividade física 2 vezes por semana, após a realização da atividade, o praticante apresenta sensação de dor e cansaço muscular leve e o efeito da atividade física é acumulativo mas não evidente.";
                    strEspanol = "";
                    break;
                case ("Exercise 3 times in a week and muscle does not ache or feel tired, effect of exercise is accumulated."):
                    strEnglish = "Exercise 3 times in a week and muscle does not ache or feel tired, effect of exercise is accumulated.";
                    strChinese = "每周运动3次，运动后肌肉不会出现酸痛和疲劳，运动产生的效果蓄积明显";
                    strPortuguese = "Na prática de atividade física 3 vezes por semana, após a realização da atividade, o praticante não apresenta sensação de dor e cansaço muscular e o efeito da atividade física é acumulativo e evidente.";
                    strEspanol = "";
                    break;
                case ("Exercise more than 4 times in a week and muscle does not ache, effect of exercise is accumulated well."):
                    strEnglish = "Exercise more than 4 times in a week and muscle does not ache, effect of exercise is accumulated well.";
                    strChinese = "每周运动4次或以上，运动后肌肉不会出现酸痛，运动产生的效果明显";
                    strPortuguese = "Na prática de atividade física igual ou acima de 4 vezes por semana, após a realização da atividade, o praticante não apresenta sensação de dor e o efeito da atividade física é evidente.";
                    strEspanol = "";
                    break;
                case ("The purpose of burning fat can be reached at least 30 minutes of aerobic exercise."):
                    strEnglish = "The purpose of burning fat can be reached at least 30 minutes of aerobic exercise.";
                    strChinese = "有氧运动每次至少持续进行30分钟以上才能达到燃烧脂肪的目的。";
                    strPortuguese = "A atividade física aeróbica, no período de 30 minutos ou mais, pode atingir objetivo de queima de gordura.";
                    strEspanol = "";
                    break;
                // This case assigns no Spanish value, so strEspanol keeps the key. The Spanish
                // check rejects a value equal to the key, which gives the same English result as
                // entries that set it to "".
                case ("Aerobic exercise can enhance heart and lung function, improve the body immunity."):
                    strEnglish = "Aerobic exercise can enhance heart and lung function, improve the body immunity.";
                    strChinese = "有氧运动可增强心肺功能，提高身体免疫力。";
                    strPortuguese = "A atividade física aeróbica pode melhorar função cardiopulmonar e elevar a imunidade do organismo.";
                    break;
                case ("Exercise heart rate is around 130 times / minute."):
                    strEnglish = "Exercise heart rate is around 130 times / minute.";
                    strChinese = "运动心率一般在130次／分钟左右。";
                    strPortuguese = "Frequência cardíaca durante exercício físico geralmente está em torno de 130 batidas por minuto.";
                    strEspanol = "";
                    break;

                case ("Aerobic exercise Tips"):
                    strEnglish = "Aerobic exercise Tips";
                    strChinese = "有氧运动小贴士";
                    strPortuguese = "Dicas de atividade física aeróbica";
                    strEspanol = "";
                    break;
                // These muscle goals have no Portuguese text; under Portuguese they stay in
                // English.
                case ("enhance muscle"):
                    strEnglish = "enhance muscle";
                    strChinese = "增加肌肉力量";
                    strEspanol = "";
                    break;
                case ("increase muscle volume"):
                    strEnglish = "increase muscle volume";
                    strChinese = "增加肌肉体积";
                    strEspanol = "";
                    break;
                case ("increase muscle endurance"):
                    strEnglish = "increase muscle endurance";
                    strChinese = "增加肌肉耐力";
                    strEspanol = "";
                    break;

                // Long tip paragraphs are matched in full, including the full-width comma, colon
                // and "、" characters inside the English key. Text with those replaced by ASCII
                // punctuation misses the entry.
                case ("General tips：warm up 5 minutes before exercise，activate body joints、bones、muscles to avoid any hurt caused by strenuous exercise. Don’t rest immediately after exercise, otherwise one may suffer from hypotension, hard breath, dizzy of the head and dim of sight, pale complexion and even shock. Pls drink a small mount of water before, in the middle and after exercise."):
                    strEnglish = "General tips：warm up 5 minutes before exercise，activate body joints、bones、muscles to avoid any hurt caused by strenuous exercise. Don’t rest immediately after exercise, otherwise one may suffer from hypotension, hard breath, dizzy of the head and dim of sight, pale complexion and even shock. Pls drink a small mount of water before, in the middle and after exercise.";
                    strChinese = "一般运动注意：运动前5分钟要慢跑或热身活动，有效地调动全身的关节、骨骼、肌肉，避免突然剧烈运动导致受伤。运动后不宜立即休息，否则血液不能通过肌肉收缩流回心脏，造成血压降低，出现心慌气短、头晕眼花、面色苍白甚至休克昏倒等症状。另外避免脱水的正确方法是在运动前、中、后少量多次饮水。";
                    strPortuguese = "Cuidados gerais com atividade física: 5 minutos antes de realizar atividade física, devemos fazer um aquecimento e corrida leve, para que efetivamente movimente as articulações, musculatura e ossos prevenindo contra lesões. Após o exercício, não pare subitamente, senão a circulação sanguínea não retornará adequadamente ao coração através da contração muscular; podendo causar hipotensão arterial, taquicardia, falta de ar, tontura, borramento de visão, palidez e síncope. Portanto diminua o ritmo lentamente. Adicionalmente, atente para a desidratação durante exercício físico. Favor ingerir água antes, durante e pós-exercício.";
                    strEspanol = "";
                    break;
                case ("Tips for diabetes patients: warm up before exercise to avoid elevated stress levels of the sudden strenuous exercise.Do not  exercise when the insulin or blood glucose concentrations of the drug reached the peak. Generally exercise in the second half or one hour of the meal. Reduce insulin dosage before or after exercise and increase food intake before or after exercise or during exercise so as to avoid hypoglycemia. Carry some biscuits or fruit sugar when you exercise."):
                    strEnglish = "Tips for diabetes patients: warm up before exercise to avoid elevated stress levels of the sudden strenuous exercise.Do not  exercise when the insulin or blood glucose concentrations of the drug reached the peak. Generally exercise in the second half or one hour of the meal. Reduce insulin dosage before or after exercise and increase food intake before or after exercise or during exercise so as to avoid hypoglycemia. Carry some biscuits or fruit sugar when you exercise.";
                    strChinese = "糖尿病运动注意： 运动前先热身，避免因为突然剧烈运动导致的应激性血糖升高。运动时间的选择应避开胰岛素或降糖药物血浓度达到高峰的时间，一般在餐后半小时至一小时为宜，运动前或运动后可酌情减少胰岛素剂量，同时在运动前、后或中间也可酌情增加饮食，以免出现低血糖，在运动时随身携带些饼干或水果糖，以防低血糖发生。";
                    strPortuguese = "Cuidados com atividade física em pessoas diabéticas: O aquecimento pré-exercício previne contra elevação súbita da glicemia. O horário da atividade física não pode ser próximo do pico de ação da insulina e/ou hipoglicemiantes orais. Geralmente, pode ser realizado entre 30 minutos e 1 hora após refeição. No período pré e pós-exercício pode reduzir a dose da insulina, da mesma forma pode aumentar um pouco a ingesta de alimentos no pré e pós-exercício, para prevenir contra hipoglicemia. Por este motivo, também é sugerido levar sempre uma bala ou biscoito para serem ingeridos quando apresentar quadro de hipoglicemia. Consulte sempre um médico antes de realizar atividades físicas.";
                    strEspanol = "";
                    break;
                case ("Tips for fatty liver patients: not all of the fatty liver patients are suitable for exercise. For those who are accompanied by systemic wasting diseases such as malnutrition, protein calorie malnutrition, hyperthyroidism and tuberculosis etc. excessive exercise will disturb metabolism, and they should rest in bed. Even for nutrient excess fatty liver patients accompanied by cardiovascular and cerebrovascular diseases, kidney disease and hepatocirrhosis should limit the amount of activity, so as to avoid the deterioration of the disease."):
                    strEnglish = "Tips for fatty liver patients: not all of the fatty liver patients are suitable for exercise. For those who are accompanied by systemic wasting diseases such as malnutrition, protein calorie malnutrition, hyperthyroidism and tuberculosis etc. excessive exercise will disturb metabolism, and they should rest in bed. Even for nutrient excess fatty liver patients accompanied by cardiovascular and cerebrovascular diseases, kidney disease and hepatocirrhosis should limit the amount of activity, so as to avoid the deterioration of the disease.";
                    strChinese = "脂肪肝运动注意：并不是所有的脂肪肝病人都适宜运动，如对于伴有恶性营养不良、蛋白质热量营养不足、甲状腺功能亢进和肺结核等全身消耗性疾病的脂肪肝患者来说，过多的运动会成为代谢的干扰因素，患者应卧床休息。即使是营养过剩性脂肪肝，如合并严重的心脑血管疾病、肾病或已发展至肝硬化阶段，也应限制活动量，以免病情恶化。";
                    strPortuguese = "Cuidados com atividade física em quadro de Esteatose Hepática: Nem sempre todos pacientes que apresentam quadro de Esteatose Hepática são elegíveis para realização de atividades físicas. Naqueles que apresenta, déficit nutricional maligna, hipoalbuminemia, hipertireoidismo e tuberculose, o exercício físico excessivo pode alterar a função metabólica normal. Nestes casos, deveriam recomendar repouso. Nos casos que apresentam doenças cardiovasculares, nefropatias e cirrose hepática, também deve evitar atividades físicas intensas, para prevenir contra deteriorização do quadro clínico.";
                    strEspanol = "";
                    break;
                case ("Tips for heart disease patients: patients with frequent angina,feeling pain even in the quiet state, with severe arrhythmia and congestive heart failure are not suitable for exercise. Do not exercise in the morning but in the afternoon or evening."):
                    strEnglish = "Tips for heart disease patients: patients with frequent angina,feeling pain even in the quiet state, with severe arrhythmia and congestive heart failure are not suitable for exercise. Do not exercise in the morning but in the afternoon or evening.";
                    strChinese = "心脏病运动注意：频繁发生心绞痛或者是安静的状态下也有疼痛感的患者；有严重心律失常并且难以控制的患者；充血性心力衰竭患者；伴有严重高血压的心脏病患者不适合进行体育锻炼。另外，心脏病患者的运动时间不宜选择在清晨，上午6时至9时是冠心病和脑出血发作最危险的时刻，应选择在下午或傍晚进行锻炼。";
                    strPortuguese = "Cuidados com atividade física em doenças cardiovasculares: Pessoas que apresentam dor no peito, angina instável, arritmias cardíacas, insuficiência cardíaca congestiva, acompanhado de quadro de hipertensão arterial sistêmica, não devem realizar atividades físicas sem avaliação médica.";
                    strEspanol = "";
                    break;
                case ("Tips for hypertension patients：avoid starting with intense exercise, warm up for 5-10 minutes such as doing some stretching preparation. Choose proper exercise frequency and time according to personal condition and exercise step-by-step. Restoration exercise is necessary, such as walking, respiratory movement for 10 minute. This is helpful to slow heart rate and reduce hurts caused by exercise. Avoid any explosive movement such as sprint, which may cause increased blood pressure and hypertension accident."):
                    strEnglish = "Tips for hypertension patients：avoid starting with intense exercise, warm up for 5-10 minutes such as doing some stretching preparation. Choose proper exercise frequency and time according to personal condition and exercise step-by-step. Restoration exercise is necessary, such as walking, respiratory movement for 10 minute. This is helpful to slow heart rate and reduce hurts caused by exercise. Avoid any explosive movement such as sprint, which may cause increased blood pressure and hypertension accident.";
                    strChinese = "高血压运动注意：避免一开始就做剧烈运动，可以先进行5-10分钟的伸展准备运动。运动频率和时间也应该根据个人情况，循序渐进，逐渐增加。运动后要有恢复运动，如散步或者呼吸调节运动，约10分钟。这样可以缓和运动后的心率及减少运动伤害的发生。对于如短跑等带有爆发力的运动应避免，因它们可能会引起反射性血压升高而导致高血压意外。";
                    strPortuguese = "Cuidados com atividade física em hipertensos: Evite exercícios intensos logo de ínicio. Opte por um exercício de aquecimento de alongamento nos 5 a 10 minutos iniciais. A frequência semanal e a duração das atividades també, devem ser adequadas a situação clínica específica de cada indivíduo. No pós-exercício, são sempre sugeridos atividades de recuperação como caminhada leve e exercícios respiratórios por cerca de 10 minutos. Isso auxilia na estabilização da frequência cardíaca, diminuindo ocorrência de efeitos deletérios. Não realize exercícios que alterne corrida lenta com atividade física de impacto, pois pode sobrecarregar a função cardíaca em pacientes que apresentam insuficiência cardíaca congestiva. Consulte sempre um médico antes de realizar atividades físicas.";
                    strEspanol = "";
                    break;
                case ("For patients with osteoporosis: rhythmic load exercise is suitable, such as walking, jogging, climbing stairs, which can improve muscle strength and defer or stop bone mineral loss. Start with low intensity exercise and gradually increase intensity and extend the time to 30-60minutes. Avoid any intensive competitive exercise and observe the surroundings and body condition so as to stay away from fracture."):
                    strEnglish = "For patients with osteoporosis: rhythmic load exercise is suitable, such as walking, jogging, climbing stairs, which can improve muscle strength and defer or stop bone mineral loss. Start with low intensity exercise and gradually increase intensity and extend the time to 30-60minutes. Avoid any intensive competitive exercise and observe the surroundings and body condition so as to stay away from fracture.";
                    strChinese = "骨质疏松运动注意：适宜进行有规律地负重锻炼，如：走路、慢跑、爬楼梯，能增强肌力，延缓或阻止骨量的丢失。锻炼可从低强度运动开始，逐渐提高强度，并将运动时间延长至30～60分,锻炼时要避免激烈的对抗性运动并注意观察周围环境及身体状况，以避免碰撞或跌倒造成骨折。";
                    strPortuguese = "Cuidados com atividade física em quadro de osteoporose: Realize atividades físicas regulares, tais como, caminhada, cooper, subir escadas, que possam aumentar força muscular e prevenir contra perda da massa óssea. Pode começar com atividades leves e aumentar gradualmente a carga e duração. Durante o exercício, evitar atividades de combate e observe atentamente ao ambiente adjacente para evitar quedas ou traumas que possam provocar fraturas. Consulte sempre um médico antes de realizar atividades físicas.";
                    strEspanol = "";
                    break;
                case ("Questionnaire"):
                    strEnglish = "Questionnaire";
                    strChinese = "问卷调查";
                    strPortuguese = "Questionário";
                    strEspanol = "";
                    break;
                // The English text keeps {0} for the question number, and the Chinese and
                // Portuguese texts keep it too, so the value must be substituted after
                // translation.
                case ("has_not_chosen_answer_for_question"):
                    strEnglish = "Have not chosen answer for question {0}, please choose at least one.";
                    strChinese = "问题{0}还未选择答案，请选择";
                    strPortuguese = "Ainda não selecionou a resposta da pergunta {0}, favor selecionar";
                    strEspanol = "";

                    break;
                // Uses two placeholders, {0} for the question and {1} for the maximum, in English,
                // Chinese and Portuguese, in the same order.
                case ("has_chosen_too_much_answers_for_this_question"):
                    strEnglish = "Have chosen too much answers for question {0}, the maximum choices for this question is {1}";
                    strChinese = "问题{0}选择答案过多，最多可选择{1}项";
                    strPortuguese = "Foram selecionados respostas em excesso da pergunta {0}, selecionar no máximo {1} resposta";
                    strEspanol = "";
                    break;
                // No Portuguese is set, so Portuguese shows the English text with its {0}
                // placeholder.
                case ("contradictory_answers"):
                    strEnglish = "Question {0}, It is contradictory than you have selected both No disease and other diseases!";
                    strChinese = "问题{0},你选择了没有疾病的同时又选择了其他的疾病，这是矛盾的！";
                    strEspanol = "";
                    break;
                // you_must_inspect_firstly and the sentence key "You have not inspected your body
                // yet, plese inspect it firstly" are separate entries; only the sentence has
                // Portuguese.
                case ("you_must_inspect_firstly"):
                    strEnglish = "You have not inspected your body yet,please inspect firstly!";
                    strChinese = "您还未进行身体成分测试，请先进行测试然后再做问卷!";
                    strEspanol = "";
                    break;
                // Gives the same Chinese as the sentence key "Would you want to show the plan
                // according to the survey of last questionnaire?", but different English and no
                // Portuguese.
                case ("show_the_plan_according_to_last_questionnaire"):
                    strEnglish = "Do you want to show the plan according to the last questionnaire?";
                    strChinese = "是否用上次的问卷调查来显示方案？";
                    strEspanol = "";
                    break;
                case ("HardwareError"):
                    strEnglish = "Analyzer connection error: No connection or Analyzer failure,please insert the USB Connector.If USB connected,please pull it out and reinsert it.Restart computer and reinsert the USB Connector if necessary.";
                    strChinese = "设备联机错误：如未连接设备，请连接；如已经连接设备，请拔出并重新连接；若问题仍未能解决，请尝试重启电脑和软件！";
                    strEspanol = "";
                    break;
                // The Portuguese value is set to "cm", which equals the key, so the Portuguese
                // check rejects it and returns the English "cm", the same text.
                case ("cm"):
                    strEnglish = "cm";
                    strChinese = "厘米";
                    strPortuguese = "cm";
                    strEspanol = "";
                    break;
                // The starred short labels differ from the plain keys above in small ways. "BMR*"
                // adds "(Kcal/day)" to the English, and "TBW*" uses a different second character
                // in its Chinese than "TBW%".
                case ("VFI*"):
                    strEnglish = "VFI";
                    strChinese = "内脂指数(VFI)";
                    strEspanol = "";
                    break;
                case ("TBW*"):
                    strEnglish = "TBW%";
                    strChinese = "体水份率(TBW)%";
                    strEspanol = "";
                    break;
                case ("TBF*"):
                    strEnglish = "TBF%";
                    strChinese = "体脂肪率(TBF)%";
                    strEspanol = "";
                    break;
                case ("SM*"):
                    strEnglish = "SM%";
                    strChinese = "骨骼肌率(SM)%";
                    strEspanol = "";
                    break;
                case ("BMR*"):
                    strEnglish = "BMR(Kcal/day)";
                    strChinese = "基础代谢(BMR)";
                    strEspanol = "";
                    break;
                case ("BMI*"):
                    strEnglish = "BMI";
                    strChinese = "体格指数(BMI)";
                    strEspanol = "";
                    break;
                // Only the candidate for the active language is assigned, based on
                // clsSetting.Language and clsSetting.Measure. Example: with Portuguese selected
                // neither branch runs, strPortuguese and strEnglish both stay "Weight*", the
                // Portuguese check rejects the key, and "Weight*" is returned. English with KG
                // returns "Weight(kg)", and Chinese with LBS returns a Chinese text ending in a
                // space.
                case ("Weight*"):
                    if (clsSetting.Language == clsSetting.eLanguage.English)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strEnglish = "Weight(lbs)";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strEnglish = "Weight(kg)";
                        }
                    }

                    else if (clsSetting.Language == clsSetting.eLanguage.ChineseSimpleWord)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strChinese = "体重 磅 ";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strChinese = "体重 kg";
                        }
                    }
                    break;
                // Same pattern as "Weight*", but strEspanol is set to "" after the branches. With
                // Portuguese or Spanish selected, no English value is assigned, so the result is
                // the unchanged key "BMC*".
                case ("BMC*"):
                    if (clsSetting.Language == clsSetting.eLanguage.English)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strEnglish = "BMC(lbs)";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strEnglish = "BMC(kg)";
                        }
                    }

                    else if (clsSetting.Language == clsSetting.eLanguage.ChineseSimpleWord)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strChinese = "骨矿含量(BMC)磅";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strChinese = "骨矿含量(BMC)kg";
                        }
                    }
                    strEspanol = "";
                    break;

                // The "=" keys give the long, spelled-out English names. "WLBS=" returns English
                // with a trailing space after the closing parenthesis, and "WKG=" does not.
                case ("WKG="):
                    strEnglish = "Weight(kg)";
                    strChinese = "体重(kg)";
                    strEspanol = "";
                    break;
                case ("WLBS="):
                    strEnglish = "Weight(lbs) ";
                    strChinese = "体重(磅)";
                    strEspanol = "";
                    break;
                case ("VFI="):
                    strEnglish = "Visceral Fat Index(VFI)";
                    strChinese = "内脂指数(VFI)";
                    strEspanol = "";
                    break;
                case ("TBW="):
                    strEnglish = "Total Body Water Rate(TBW)%";
                    strChinese = "体水份率(TBW)%";
                    strEspanol = "";
                    break;
                case ("TBF="):
                    strEnglish = "Total Body Fat Rate(TBF)%";
                    strChinese = "体脂肪率(TBF)%";
                    strEspanol = "";
                    break;
                case ("SM="):
                    strEnglish = "Skeletal Muscle Rate(SM)%";
                    strChinese = "骨骼肌率(SM)%";
                    strEspanol = "";
                    break;
                // The long BMR label adds a calorie unit: "Kcal" in English and a Chinese word for
                // kilocalorie in Chinese.
                case ("BMR="):
                    strEnglish = "Basal Metabolism Rate(BMR)Kcal";
                    strChinese = "基础代谢(BMR)千卡";
                    strEspanol = "";
                    break;
                case ("BMI="):
                    strEnglish = "Body Mass Index(BMI)";
                    strChinese = "体格指数(BMI)";
                    strEspanol = "";
                    break;
                // Like "Weight*", only the active language gets a value, and Measure picks the
                // unit. Under Chinese the KG form has no brackets around "kg", unlike the LBS
                // form; under Portuguese the key "Weight=" itself is returned.
                case ("Weight="):
                    if (clsSetting.Language == clsSetting.eLanguage.English)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strEnglish = "Weight(lbs)";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strEnglish = "Weight(kg)";
                        }
                    }

                    else if (clsSetting.Language == clsSetting.eLanguage.ChineseSimpleWord)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strChinese = "体重(磅)";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strChinese = "体重kg";
                        }
                    }
                    break;
                // Under English the long name comes back with the unit appended, for example "Body
                // Mineral Content(BMC)kg" when Measure is KG. Portuguese and Spanish get the key
                // "BMC=".
                case ("BMC="):
                    if (clsSetting.Language == clsSetting.eLanguage.English)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strEnglish = "Body Mineral Content(BMC)lbs";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strEnglish = "Body Mineral Content(BMC)kg";
                        }
                    }
                    else if (clsSetting.Language == clsSetting.eLanguage.ChineseSimpleWord)
                    {
                        if (clsSetting.Measure == clsSetting.eMeasure.LBS)
                        {
                            strChinese = "骨矿含量(BMC)磅";
                        }
                        else if (clsSetting.Measure == clsSetting.eMeasure.KG)
                        {
                            strChinese = "骨矿含量(BMC)kg";
                        }
                    }
                    strEspanol = "";
                    break;
                // The semicolon and full stop become full-width forms only under Chinese. The
                // other languages keep the ASCII characters.
                case (";"):
                    strEnglish = ";";
                    strChinese = "；";
                    strEspanol = "";
                    break;

                case ("."):
                    strEnglish = ".";
                    strChinese = "。";
                    strEspanol = "";
                    break;
                // The result is a font family name, not display text: Times New Roman for English
                // and a Chinese font name for Chinese. Portuguese and Spanish get the English font
                // name.
                case ("times_new_roman"):
                    strEnglish = "Times New Roman";
                    strChinese = "宋体";
                    strEspanol = "";
                    break;
                // Lower-case "close" is the only one of these button keys with Portuguese. "Close"
                // with a capital has none and maps to lower-case English "close", so under
                // Portuguese the two captions show "Fechar" and "close".
                case "connect":
                    strEnglish = "connect";
                    strChinese = "连接";
                    strEspanol = "";
                    break;
                case "refresh":
                    strEnglish = "refresh";
                    strChinese = "刷新";
                    strEspanol = "";
                    break;
                case "stop":
                    strEnglish = "stop";
                    strChinese = "停止";
                    strEspanol = "";
                    break;
                case "close":
                    strEnglish = "close";
                    strChinese = "关闭";
                    strPortuguese = "Fechar";
                    strEspanol = "";
                    break;
                case ("Close"):
                    strEnglish = "close";
                    strChinese = "关闭";
                    strEspanol = "";
                    break;
                case "analyzer":
                    strEnglish = "Analyzer";
                    strChinese = "测量仪名称";
                    strEspanol = "";
                    break;
                case "analyzer_address":
                    strEnglish = "Analyzer Address";
                    strChinese = "测量仪地址";
                    strEspanol = "";
                    break;
                case "refreshing_please_wait":
                    strEnglish = "Refreshing Analyzer,wait a minute...";
                    strChinese = "正在刷新测试仪，请稍候...";
                    strEspanol = "";
                    break;
                case "re_insert_bt_key":
                    strEnglish = "BlueTooth adapter is absent or communication error happened! Please re insert the key and refresh again.";
                    strChinese = "未连接适配器或通信故障，请重新插入适配器并刷新！";
                    strEspanol = "";
                    break;
                case "no_equipment_found":
                    strEnglish = "No Analyzer found!";
                    strChinese = "未发现蓝牙测试仪！";
                    strEspanol = "";
                    break;

                case "winAppTitle":
                    strEnglish = "Human Body Composition Monitoring System";
                    strChinese = "ACE 人体成分健康数字管家";
                    strEspanol = "";
                    break;

                // These Bluetooth status messages have English and Chinese only, so Portuguese and
                // Spanish users see the English text.
                case "no_bluetooth_and_test_stop":
                    strEnglish = "No BlueTooth slave device found,current test has stopped!";
                    strChinese = "蓝牙测试仪的连接丢失，本次测试已经终止！";
                    strEspanol = "";
                    break;
                case "blue_tooth_key_initialized_successfully":
                    strEnglish = "Blue Tooth Key initialized successfully!";
                    strChinese = "蓝牙Key初始化成功！";
                    strEspanol = "";
                    break;
                case "blue_tooth_key_connected":
                    strEnglish = "Blue Tooth Key connected!";
                    strChinese = "蓝牙Key 连正常！";
                    strEspanol = "";
                    break;
                case "data_received_error":
                    strEnglish = "data received error!";
                    strChinese = "数据接收故障！";
                    strEspanol = "";
                    break;
                case "bluetooth_device_not_exist":
                    strEnglish = "Please make sure that there is a bluetooth body composition analyzer around. Or you can try to restart the analyzer and refresh again !";
                    strChinese = "请确定周边有蓝牙测试仪且距离较近，或尝试重启仪器并刷新！";
                    strEspanol = "";
                    break;


                // Three connection states, each with its own key: no adapter, an adapter found
                // without an analyzer, and an analyzer connected. None has Portuguese.
                case "adapter_not_found":
                    strEnglish = "Adapter not found";
                    strChinese = "未连接适配器";
                    strEspanol = "";
                    break;
                case "adapter_connected":
                    strEnglish = "Adapter found,but Analyzer not connected";
                    strChinese = "发现适配器，但体测仪未连接";
                    strEspanol = "";
                    break;
                case "analyzer_connected":
                    strEnglish = "Analyzer connected";
                    strChinese = "体测仪已连接";
                    strEspanol = "";
                    break;
            }

            //没有葡萄牙文（或西班牙文）译文的，用英文
            if (clsSetting.Language == clsSetting.eLanguage.Portuguese && strPortuguese != "" && strPortuguese != sourceString)
            {
                // Portuguese text is used only when a case set it to something non-empty and
                // different from the key; otherwise control falls to the English return at the
                // end. Example: "Save" gives "Salvar", "ft" keeps its key and returns "ft", and
                // "switch_user", whose Portuguese is "", returns "Switch user".
                return strPortuguese;
            }
            else if (clsSetting.Language == clsSetting.eLanguage.ChineseSimpleWord)
            {
                // Chinese is returned without any check. An empty Chinese value, such as those for
                // "DelayMemo3" or "Between", is shown as empty, and a key with no case comes back
                // as the key.
                return strChinese;
            }
            else if (clsSetting.Language == clsSetting.eLanguage.English)
            {
                // English is also returned without a check; its value is the key whenever a case
                // left it unset.
                return strEnglish;
            }
            else if (clsSetting.Language == clsSetting.eLanguage.Espanol && strEspanol != "" && strEspanol != sourceString)
            {
                // Every case in the switch either sets strEspanol to "" or leaves it equal to the
                // key, so this condition is false for every input and Spanish reaches the final
                // English return.
                return strEspanol;
            }

            // Reached for Spanish, for Portuguese keys with no usable Portuguese text, and for any
            // Language value not handled above; English is the shared fallback, and for unknown
            // keys it is the key itself.
            return strEnglish;
        }
    }
}
