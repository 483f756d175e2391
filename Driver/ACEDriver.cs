/*
 * Drives an HID measuring device through a command and reply exchange. Public methods build an
 * output report whose first byte is a command code and write it to the shared hid object.
 * hid_DataReceived puts the report ID in front of each incoming payload and hands it to DataProce,
 * which switches on the answered command and its status byte. The string LastWrite is the shared
 * gate: most senders write only when it is empty, some set a tag that holds other commands back
 * until the reply clears it, and DataProce steps it from BeginTest1 to BeginTest4 during a test. A
 * test is started by StartTest; the replies then chain SetOnLine, sometimes GetUserInfo, and
 * BeginTest, and later replies push results to the UI through the five events. A timer started by
 * StartCheck copies the shared ACE_Driver_BTooth status into the connection flag.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;


namespace Driver
{
    public static class ACEDriver
    {
        public delegate void StopTestThread();
        /// <summary>
        /// Receives the connection flag; CheckHardWare calls it on every timer tick, and
        /// hid_DeviceRemoved calls it with false.
        /// </summary>
        public delegate void SetLogoForm(bool IsConnected);

        /// <summary>
        /// Holds one received report as 64 bytes: index 0 is the report ID and indexes 1 to 63 are
        /// the payload. That is why DataProce reads the answered command at index 1 and the status
        /// at index 63.
        /// </summary>
        private class DataBuffer
        {
            public byte[] Buffer = new byte[64];

            public DataBuffer(){}
        }
        /// <summary>
        /// Carries a value and a key for the UI. strtext holds the text, picture name or result
        /// word such as SUCCESS; strcontrol names the target control or the kind of notice, such as
        /// txtTestNO or SetUserInfo.
        /// </summary>
        public class TextEvenArgs : EventArgs
        {
            public readonly string strtext;
            public readonly string strcontrol;

            public TextEvenArgs(string strText, string strControl)
            {
                strtext = strText;
                strcontrol = strControl;
            }
        }
        /// <summary>
        /// Every event here uses this handler. Events are raised directly from the hid callbacks
        /// and from the timer tick, which runs on a thread-pool thread, so UI handlers cannot
        /// assume they run on the UI thread.
        /// </summary>
        public delegate void TextEvenHandler(TextEvenArgs e);
        public static event TextEvenHandler SetText;//设定Text1事件
        public static event TextEvenHandler ShowMessageForm;//显示Message1事件
        public static event TextEvenHandler CloseMessageForm;//关闭Message1事件
        public static event TextEvenHandler SaveData;//保存数据事件
        public static event TextEvenHandler ShowInfo;//显示信息事件
        /// <summary>
        /// A plain delegate rather than an event, so assigning it replaces any earlier handler;
        /// ClearEven resets it to null.
        /// </summary>
        public static SetLogoForm FSetLogoForm = null;

        /// <summary>
        /// DataProce compares this case-insensitively. Only NEW or OLD make the final 0x14 result
        /// get shown; any other value, including the empty default, leaves that reply unhandled.
        /// </summary>
        static string _VersionType = "";

        public static string VersionType
        {
            get { return ACEDriver._VersionType; }
            set { ACEDriver._VersionType = value; }
        }

        /// <summary>
        /// Mirrors hasdrive, which each timer tick refreshes and device removal clears; StartTest
        /// sends nothing while this is false.
        /// </summary>
        public static bool Connection
        {
            get { return hasdrive; }
        }


        #region Method

        /// <summary>
        /// The one device connection shared by every sender and by the reply handler. It is created
        /// once in the static constructor, so all commands and replies pass through this object.
        /// </summary>
        static HID.Hid hid; //定义Hid类对象

        /// <summary>
        /// Runs before any member is first used, so the reply and removal handlers are attached
        /// before any command can be written.
        /// </summary>
        static ACEDriver()
        {
            hid = new HID.Hid();
            hid.DataReceived += new EventHandler<HID.report>(hid_DataReceived);
            hid.DeviceRemoved += new EventHandler(hid_DeviceRemoved);
        }

        /// <summary>
        /// Drops every subscriber, including FSetLogoForm. Replies that arrive afterwards are still
        /// processed and still move LastWrite, but no longer reach any UI.
        /// </summary>
        public static void ClearEven()
        {
            SetText =null;
            ShowMessageForm = null;
            CloseMessageForm = null;
            SaveData = null;
            ShowInfo = null;
            FSetLogoForm =null;

        }
        /// <summary>
        /// 起始化时间周期检查设备
        /// </summary>
        public static void StartCheck()
        {
            try
            {
                // The timer is created only once, and repeated calls leave it running. It first
                // fires after 100 ms and then every 2000 ms.
                if (checkhardware == null)
                {
                    checkhardware = new Timer(new TimerCallback(CheckHardWare), null, 100, 2000);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// True only while the last tick saw BToolKey_SlaveOk; read by StartTest and by the
        /// Connection property.
        /// </summary>
        static bool hasdrive = false;
        static Timer checkhardware = null;
        /// <summary>
        /// An empty value means idle and lets most senders write. A tag such as BeginTest,
        /// GetUserInfo, SetUserInfo, DeleteUserData or LockUserInfo holds them back until the
        /// matching reply, stoptestthread or device removal clears it. BeginTest1 to BeginTest4
        /// track the test stage, and only BeginTest4 lets SendSubmit write.
        /// </summary>
        static string LastWrite = "";
        static List<DataBuffer> aryReadBuffer = new List<DataBuffer>();

        //发现硬件
        private static void CheckHardWare(Object CheckTime)
        {
            string strmessage = null;
            try
            {
                // Only BToolKey_SlaveOk sets the flag to true, and the other three named states
                // clear it. BToolKeyOK also asks the UI to refresh through ShowInfo with the
                // UpdateDate key.
                if (ACE_Driver_BTooth._BToolSlaveStatus == BToolSlaveStatus.AllNotInitialized)
                {
                    //未初始化
                    hasdrive = false;

                }
                else if (ACE_Driver_BTooth._BToolSlaveStatus == BToolSlaveStatus.BToolKey_SlaveOk)
                {
                    //查找到主副机并初始化成功
                    hasdrive = true;
                }
                else if (ACE_Driver_BTooth._BToolSlaveStatus == BToolSlaveStatus.BToolKey_SlaveBad)
                {
                    //找到主机和副机但是有一些异常问题
                    hasdrive = false;
                }
                else if (ACE_Driver_BTooth._BToolSlaveStatus == BToolSlaveStatus.BToolKeyOK)
                {
                    //找到主机但是没找到副机
                    if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "UpdateDate"));
                    hasdrive = false;
                }
            }
            catch(Exception ex)
            {
                // After a failure the shared status is reset, so later ticks report not connected
                // until its owner sets a new state.
                ACE_Driver_BTooth._BToolSlaveStatus = BToolSlaveStatus.AllNotInitialized;
                hasdrive = false;
            }
            // This runs after the try block on every tick, so the UI receives the current flag
            // every 2000 ms even when nothing has changed.
            if (FSetLogoForm != null) FSetLogoForm(hasdrive);


        }


        /// <summary>
        /// Clears LastWrite so that after reinsertion the next command is not blocked by a tag left
        /// from an unfinished exchange. It also closes any open test window.
        /// </summary>
        static void hid_DeviceRemoved(object sender, EventArgs e)
        {
            if (FSetLogoForm != null) FSetLogoForm(false);
            if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));
            LastWrite = "";
            hasdrive = false;
        }


        /// <summary>
        /// Rebuilds the report as ID plus payload, so every index DataProce uses is one higher than
        /// the same byte's index in the payload. A payload longer than 63 bytes runs past the
        /// 64-byte buffer and throws, and the catch then drops that report.
        /// </summary>
        static void hid_DataReceived(object sender, HID.report e)
        {
            try
            {
                DataBuffer MybufferPlus = new DataBuffer();
                MybufferPlus.Buffer[0] = e.reportID;
                for (int i = 1; i <= e.reportBuff.Length; i++)
                {
                    MybufferPlus.Buffer[i] = e.reportBuff[i - 1];
                }
                DataProce(MybufferPlus.Buffer);
            }
            catch (Exception ex)
            {
                string mas = ex.Message;
            }

        }

        /// <summary>
        /// These subject fields are saved by StartTest and read later by BeginTest, GetUserInfo and
        /// SendSubmit. SetUserInfo and DeleteUserData take their birthday and ID card from here,
        /// and LockUserInfo takes its old ID card from here. An FUserID of 1 to 8 makes the online
        /// reply query the device's stored user first.
        /// </summary>
        static int FUserID = 1;
        static int FSex = 0;
        static int FManType = 1;
        static int FAge = 0;
        static int FHeight = 0;
        static DateTime FBirthday = DateTime.Now;
        static string FIDCard = "";
        /// <summary>
        /// Holds the last date given to SetMachineDate. GetTestDate sends it, and the 0x13 reply is
        /// checked against it.
        /// </summary>
        static DateTime updatedate = DateTime.Now;


        /// <summary>
        /// Saves the subject data, then sends the online command only if the device is connected
        /// and idle; DataProce's replies drive the rest of the test. TestStarted is true only when
        /// SetOnLine returned without throwing, and it says nothing about whether the device
        /// accepted the command.
        /// </summary>
        public static void StartTest(int UserID, int Sex, int ManType, int Age, int Height, DateTime Birthday, string IDCard, out bool TestStarted)
        {
            FUserID = UserID;
            FSex = Sex;
            FManType = ManType;
            FAge = Age;
            FHeight = Height;
            FBirthday = Birthday;
            FIDCard = IDCard;

            TestStarted = false;

            // Keeps at most 18 characters so the ID fits bytes 13 to 30 of the outgoing reports,
            // ahead of the second ID that LockUserInfo writes from byte 31. A null IDCard throws
            // here, before anything is sent.
            if (FIDCard.Length > 18) FIDCard = FIDCard.Substring(0, 18);

            // The fields above are saved even when this check fails, so later calls such as
            // SetUserInfo still use this call's birthday and ID card.
            if (!hasdrive)
            {
                if (ShowInfo != null) ShowInfo(new TextEvenArgs("Equipment connection error: No connection or equipment failure,please insert the equipment.If equipment connected,please pull it out and reinsert it.Restart computer and reinsert the equipment if necessary.", "Message"));
                return;
            }

            // A non-empty LastWrite means an exchange or test is in progress; the call returns
            // quietly with TestStarted false.
            if (LastWrite != "")
            {
                return;
            }

            try
            {
                LastWrite = "";
                SetOnLine();

                TestStarted = true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 停止通信线程
        /// </summary>
        static void StopThread()
        {
            stoptestthread();
        }

        /// <summary>
        /// 线程停止时的处理
        /// </summary>
        static void stoptestthread()
        {
            // Returns the driver to idle: the test window is closed and LastWrite is cleared, so
            // every sender gated on an empty LastWrite can write again. This is reached from
            // replies that finish or fail a test and from TestDataError.
            if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));//关闭正在测试的窗口
            LastWrite = "";
        }

        /// <summary>
        /// 重新测试次,只能第一次测试结果出来后使用。
        /// </summary>
        public static void ReStart()
        {
            // Sends command 0x01 with an otherwise zero payload, and only while idle; the type-1
            // reply changes no state here.
            if (LastWrite == "")
            {
                LastWrite = "";
                byte ReportID = 1;
                // The outgoing payload excludes the report ID, so the command sits at index 0.
                // Every field offset in a sender is one lower than the same field's index in a
                // received buffer.
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x01;
                hid.Write(new HID.report(ReportID, ReportBuff));
            }

        }

        //记录预备开始测试发送的数据
        static void BeginTest()
        {
            // Casting to byte keeps only the low 8 bits, so a user ID of 300 is sent as 44; age is
            // cut the same way.
            byte userid = (byte)FUserID;
            // Sex 0 maps to one code and any other value to the second; man type 1 likewise maps
            // to one code and anything else to the other.
            byte sex = (FSex == 0) ? (byte)0x4D : (byte)0x57;
            byte age = (byte)FAge;
            int height = FHeight;
            byte mantype = (FManType == 1) ? (byte)0x45 : (byte)0x57;
            int instid = 0;
            // A missing or non-numeric CityInstitution sends 0 as the institution code.
            if (!int.TryParse(CityInstitution, out instid)) 
            { 
                instid = 0;
            }
            if (LastWrite == "")
            {
                // The tag holds other commands back until the type-2 reply replaces it with a
                // stage tag or the exchange ends.
                LastWrite = "BeginTest";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x02;
                ReportBuff[1] = mantype;
                ReportBuff[2] = userid;
                ReportBuff[3] = sex;
                ReportBuff[4] = age;
                // Height goes low byte first, so 300 becomes 44 then 1. The institution code below
                // goes high byte first, so 1234 becomes 4 then 210.
                ReportBuff[5] = (byte)(height % 256);
                ReportBuff[6] = (byte)(height / 256);
                ReportBuff[7] = 0;
                ReportBuff[8] = (byte)(instid / 256);
                ReportBuff[9] = (byte)(instid % 256);
                
                // Each ID character is cast to a byte and keeps only its low 8 bits; bytes after
                // the ID's length stay zero.
                for (int i = 0; i < FIDCard.Length; i++)
                {
                    ReportBuff[i + 13] = (byte)FIDCard[i];//身份证号
                }
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 设置为联机状态 (当天一次只能联网一次)
        /// </summary>
        static void SetOnLine()
        {
            // Sends command 0x03 without setting a tag. The type-3 reply continues the start of
            // the test by calling GetUserInfo or BeginTest.
            if (LastWrite == "")
            {
                LastWrite = "";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x03;
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 设置为离线状态
        /// </summary>
        static void SetOutLine()
        {
            // Sends command 0x04 while idle; the type-4 reply changes nothing here.
            if (LastWrite == "")
            {
                LastWrite = "";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x04;
                hid.Write(new HID.report(ReportID, ReportBuff));
            }

        }

        /// <summary>
        /// 发送测试完毕后的提交用户信息指令
        /// </summary>
        public static void SendSubmit()
        {
            // Writes only at stage BeginTest4, which a type-2 reply with status 0x13 sets; at any
            // other stage nothing is sent. A successful type-5 reply raises ShowInfo with
            // DisSubmit.
            byte userid = (byte)FUserID;
            byte sex = (FSex == 0) ? (byte)0x4D : (byte)0x57;
            byte age = (byte)FAge;
            int height = FHeight;
            byte mantype = (FManType == 1) ? (byte)0x45 : (byte)0x57;

            if (LastWrite == "BeginTest4")
            {
                LastWrite = "BeginTest4";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x05;
                ReportBuff[1] = mantype;
                ReportBuff[2] = userid;
                ReportBuff[3] = sex;
                ReportBuff[4] = age;
                ReportBuff[5] = (byte)(height % 256);
                ReportBuff[6] = (byte)(height / 256);
                // Byte 7 is 1 here and 0 in the other user commands. Bytes 8 to 12 hold the
                // birthday, with the year stored as an offset from 1900, so years after 2155 wrap
                // around.
                ReportBuff[7] = 1;
                ReportBuff[8] = (byte)(FBirthday.Year - 1900);
                ReportBuff[9] = (byte)(FBirthday.Month);
                ReportBuff[10] = (byte)(FBirthday.Day);
                ReportBuff[11] = (byte)(FBirthday.Hour);
                ReportBuff[12] = (byte)(FBirthday.Minute);
                for (int i = 0; i < FIDCard.Length; i++)
                {
                    ReportBuff[i + 13] = (byte)FIDCard[i];
                }
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        static void GetUserInfo()
        {
            // Reached from a successful type-3 reply when FUserID is 1 to 8. It uses the same
            // layout as SetUserInfo under command 0x11, and a successful reply goes on to
            // BeginTest.
            byte userid = (byte)FUserID;
            byte sex = (FSex == 0) ? (byte)0x4D : (byte)0x57;
            byte age = (byte)FAge;
            int height = FHeight;
            byte mantype = (FManType == 1) ? (byte)0x45 : (byte)0x57;
            if (LastWrite == "")
            {
                LastWrite = "GetUserInfo";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x11;
                ReportBuff[1] = mantype;
                ReportBuff[2] = userid;
                ReportBuff[3] = sex;
                ReportBuff[4] = age;
                ReportBuff[5] = (byte)(height % 256);
                ReportBuff[6] = (byte)(height / 256);
                ReportBuff[7] = 0;
                ReportBuff[8] = (byte)(FBirthday.Year - 1900);
                ReportBuff[9] = (byte)(FBirthday.Month);
                ReportBuff[10] = (byte)(FBirthday.Day);
                ReportBuff[11] = (byte)(FBirthday.Hour);
                ReportBuff[12] = (byte)(FBirthday.Minute);
                for (int i = 0; i < FIDCard.Length; i++)
                {
                    ReportBuff[i + 13] = (byte)FIDCard[i];//身份证号
                }
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 获取检测数据
        /// </summary>
        static void GetTestData()
        {
            if (LastWrite == "")
            {
                LastWrite = "";
            }
        }

        /// <summary>
        /// 获取机器日期
        /// </summary>
        static void GetTestDate()
        {
            // Sends command 0x13 with updatedate in bytes 8 to 12, the year as an offset from
            // 2000. The reply's date bytes are then compared against updatedate in DataProce.
            if (LastWrite == "" || LastWrite == "SetMachineDate")
            {
                LastWrite = "";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x13;

                ReportBuff[8] = (byte)(updatedate.Year - 2000);
                ReportBuff[9] = (byte)(updatedate.Month);
                ReportBuff[10] = (byte)updatedate.Day;
                ReportBuff[11] = (byte)updatedate.Hour;
                ReportBuff[12] = (byte)updatedate.Minute;
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 获取所有检测数据
        /// </summary>
        static void GetALLTestData()
        {
            if (LastWrite == "")
            {
                LastWrite = "";
            }
        }

        /// <summary>
        /// 获取保存的访客数量
        /// </summary>
        public static void GetMachine()
        {
            // Sends command 0x15 while idle. DataProce has no top-level case for 0x15, so this
            // reply reaches the default branch, which closes the test window and clears LastWrite.
            if (LastWrite == "")
            {
                LastWrite = "";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x15;
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 获取保存的测试数据使用状态
        /// </summary>
        public static void GetUserType()
        {
            // Sends command 0x16. The reply fills MachineUserType and raises ShowInfo with the key
            // UserType: the text is OK on success and empty on failure.
            if (LastWrite == "")
            {
                LastWrite = "";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x16;
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// Eight bytes copied from reply bytes 10 to 17. The property returns this same array, so
        /// callers see later replies overwrite it.
        /// </summary>
        static byte[] _MachineUserType = new byte[8];
        public static byte[] MachineUserType
        {
            get { return ACEDriver._MachineUserType; }
        }

        static string _MachineIMEI = "";
        public static string MachineIMEI
        {
            get { return ACEDriver._MachineIMEI; }
        }

        /// <summary>
        /// 更新驱动中的身份证号
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="sex"></param>
        /// <param name="age"></param>
        /// <param name="height"></param>
        /// <param name="mantype"></param>
        public static void SetUserInfo(int userid, int sex, int age, int height, int mantype)
        {
            // The user fields come from the arguments, but the birthday and ID card come from the
            // last StartTest call, which must have run for those to be set.
            byte Fuserid = (byte)userid;
            byte Fsex = (sex == 0) ? (byte)0x4D : (byte)0x57;
            byte Fage = (byte)age;
            int Fheight = height;
            byte Fmantype = (mantype == 1) ? (byte)0x45 : (byte)0x57;
            if (LastWrite == "")
            {
                // The tag holds other commands back until the 0x21 reply reports SUCCESS or FAIL
                // through ShowInfo and clears it.
                LastWrite = "SetUserInfo";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x21;
                ReportBuff[1] = Fmantype;
                ReportBuff[2] = Fuserid;
                ReportBuff[3] = Fsex;
                ReportBuff[4] = Fage;
                ReportBuff[5] = (byte)(Fheight % 256);
                ReportBuff[6] = (byte)(Fheight / 256);
                ReportBuff[7] = 0;
                ReportBuff[8] = (byte)(FBirthday.Year - 1900);
                ReportBuff[9] = (byte)(FBirthday.Month);
                ReportBuff[10] = (byte)(FBirthday.Day);
                ReportBuff[11] = (byte)(FBirthday.Hour);
                ReportBuff[12] = (byte)(FBirthday.Minute);

                for (int i = 0; i < FIDCard.Length; i++)
                {
                    ReportBuff[i + 13] = (byte)FIDCard[i];//身份证号
                }
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 删除驱动中某个身份证号
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="sex"></param>
        /// <param name="age"></param>
        /// <param name="height"></param>
        /// <param name="mantype"></param>
        public static void DeleteUserData(int userid, int sex, int age, int height, int mantype)
        {
            // Uses the same layout and field sources as SetUserInfo under command 0x22; the reply
            // reports through ShowInfo with the key DeleteUserData and clears the tag.
            byte Fuserid = (byte)userid;
            byte Fsex = (sex == 0) ? (byte)0x4D : (byte)0x57;
            byte Fage = (byte)age;
            int Fheight = height;
            byte Fmantype = (mantype == 1) ? (byte)0x45 : (byte)0x57;
            if (LastWrite == "")
            {
                LastWrite = "DeleteUserData";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x22;
                ReportBuff[1] = Fmantype;
                ReportBuff[2] = Fuserid;
                ReportBuff[3] = Fsex;
                ReportBuff[4] = Fage;
                ReportBuff[5] = (byte)(Fheight % 256);
                ReportBuff[6] = (byte)(Fheight / 256);
                ReportBuff[7] = 0;
                ReportBuff[8] = (byte)(FBirthday.Year - 1900);
                ReportBuff[9] = (byte)(FBirthday.Month);
                ReportBuff[10] = (byte)(FBirthday.Day);
                ReportBuff[11] = (byte)(FBirthday.Hour);
                ReportBuff[12] = (byte)(FBirthday.Minute);

                for (int i = 0; i < FIDCard.Length; i++)
                {
                    ReportBuff[i + 13] = (byte)FIDCard[i];//身份证号
                }
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// 设置机器日期 日期精确到分钟
        /// </summary>
        public static void SetMachineDate(DateTime UpdateDate)
        {
            if (LastWrite == "")
            {
                LastWrite = "";
                // The date is saved before sending so that GetTestDate and the 0x13 check compare
                // against it. The year is sent as an offset from 2000, seconds are dropped, and
                // years outside 2000 to 2255 wrap around.
                updatedate = UpdateDate;
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x23;
                ReportBuff[8] = (byte)(UpdateDate.Year - 2000);
                ReportBuff[9] = (byte)(UpdateDate.Month);
                ReportBuff[10] = (byte)UpdateDate.Day;
                ReportBuff[11] = (byte)UpdateDate.Hour;
                ReportBuff[12] = (byte)UpdateDate.Minute;
                hid.Write(new HID.report(ReportID, ReportBuff));
                HID.Hid.Sleep(1000);
            }
        }

        /// <summary>
        /// 锁定机器
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="sex"></param>
        /// <param name="age"></param>
        /// <param name="height"></param>
        /// <param name="mantype"></param>
        /// <param name="birthday"></param>
        /// <param name="idcard"></param>
        public static void LockUserInfo(int userid, int sex, int age, int height, int mantype, DateTime birthday, string idcard)
        {
            // The birthday comes from the argument, not the saved field. The old ID card from
            // StartTest fills bytes 13 to 30, and the new idcard starts at byte 31 without being
            // shortened, so one longer than the space after byte 31 throws.
            byte Fuserid = (byte)userid;
            byte Fsex = (sex == 0) ? (byte)0x4D : (byte)0x57;
            byte Fage = (byte)age;
            int Fheight = height;
            byte Fmantype = (mantype == 1) ? (byte)0x45 : (byte)0x57;
            if (LastWrite == "")
            {
                LastWrite = "LockUserInfo";
                byte ReportID = 1;
                byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                ReportBuff[0] = 0x24;
                ReportBuff[1] = Fmantype;
                ReportBuff[2] = Fuserid;
                ReportBuff[3] = Fsex;
                ReportBuff[4] = Fage;
                ReportBuff[5] = (byte)(Fheight % 256);
                ReportBuff[6] = (byte)(Fheight / 256);
                ReportBuff[7] = 0;
                ReportBuff[8] = (byte)(birthday.Year - 1900);
                ReportBuff[9] = (byte)(birthday.Month);
                ReportBuff[10] = (byte)(birthday.Day);
                ReportBuff[11] = (byte)(birthday.Hour);
                ReportBuff[12] = (byte)(birthday.Minute);

                for (int i = 0; i < FIDCard.Length; i++)
                {
                    ReportBuff[i + 13] = (byte)FIDCard[i];//原身份证号
                }

                for (int i = 0; i < idcard.Length; i++)
                {
                    ReportBuff[i + 31] = (byte)idcard[i];//新身份证号（在原身份证号的18位之后）
                }
                hid.Write(new HID.report(ReportID, ReportBuff));
            }
        }

        /// <summary>
        /// Updated only when a non-blank IP is sent.
        /// </summary>
        public static string UploadIP = "";

        /// <summary>
        /// 设置上传IP
        /// </summary>
        /// <param name="IP"></param>
        public static void SetUploadIP(string IP)
        {
            if (LastWrite == "")
            {
                LastWrite = "";
                // A blank or whitespace-only IP sends nothing, and a null IP throws at Trim.
                if (IP.Trim() != "")
                {
                    UploadIP = IP;
                    byte ReportID = 1;
                    byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                    ReportBuff[0] = 0x31;
                    int Len = (IP.Length < (hid.OutputReportLength - 1)) ? IP.Length : (hid.OutputReportLength - 1);
                    for (int i = 0; i < Len; i++)
                    {
                        // IP characters are placed from byte 1 onward, each cut to its low 8 bits.
                        ReportBuff[i + 1] = (byte)IP[i];//上传IP
                    }

                    hid.Write(new HID.report(ReportID, ReportBuff));
                    HID.Hid.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// The institution code as text. BeginTest and GetNumber parse it and use 0 when it is not
        /// an integer.
        /// </summary>
        public static string CityInstitution = "";

        /// <summary>
        /// 获取测试建议编号
        /// </summary>
        /// <param name="cityinstitutioncode"></param>
        public static void GetNumber(string cityinstitutioncode)
        {
            int InstCode = 0;
            // An empty argument keeps the saved code; this is how the 0x3a status re-requests the
            // number with GetNumber("").
            if (cityinstitutioncode != "") { CityInstitution = cityinstitutioncode; }
            if (!int.TryParse(CityInstitution, out InstCode)) { InstCode = 0; }
            if (LastWrite == "")
            {
                LastWrite = "";
                // A zero or unparsable code sends nothing. Otherwise the code goes high byte
                // first, as in BeginTest.
                if (InstCode != 0)
                {
                    byte ReportID = 1;
                    byte[] ReportBuff = new byte[hid.OutputReportLength - 1];
                    ReportBuff[0] = 0x35;
                    ReportBuff[8] = (byte)(InstCode / 256);
                    ReportBuff[9] = (byte)(InstCode % 256);
                    hid.Write(new HID.report(ReportID, ReportBuff));
                }
            }
        }

        //对返回数据进行处理
        static void DataProce(byte[] ReadBuffer)
        {

            // Dispatches on byte 1, the command being answered, and reads byte 63 as its status,
            // where 0x01 means success. In a type-2 reply, byte 63 instead selects the test stage.
            // Several branches write the next command directly, so one reply can start the next
            // exchange before this method returns.
            bool UserOk = true;
            byte ControlType = ReadBuffer[1];
            switch (ControlType)
            {
                case 1:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        //是否用最新版本
                    }
                    break;
                case 2:
                    switch (ReadBuffer[63])
                    {
                        case 0x01://成功   预备开始测试
                            //窗体显示状态
                            if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox3", ""));

                            UserOk = CompareUserInfo(ReadBuffer);
                            if (UserOk)
                            {
                                LastWrite = "BeginTest1";
                                //获取测试编号
                                int mycodeno = (ReadBuffer[11] * 256) | (ReadBuffer[12]);
                                if (SetText != null)
                                {
                                    SetText(new TextEvenArgs(mycodeno.ToString(), "txtTestNO"));
                                }
                            }
                            else
                            {
                                TestDataError();
                            }
                            break;
                        // Stages 0x11 to 0x13 only change the gate tag and the picture shown.
                        // Stage 0x13 also enables submitting, since SendSubmit writes only at
                        // BeginTest4.
                        case 0x11://成功   预备开始测试 00式步速
                            //窗体显示状态
                            if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox3", ""));

                            UserOk = CompareUserInfo(ReadBuffer);
                            if (UserOk)
                            {
                                LastWrite = "BeginTest2";
                            }
                            else
                            {
                                TestDataError();
                            }
                            break;
                        case 0x12://成功   预备开始测试  素质体1式手部
                            //窗体显示状态
                            if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox4", ""));

                            UserOk = CompareUserInfo(ReadBuffer);
                            if (UserOk)
                            {
                                LastWrite = "BeginTest3";
                            }
                            else
                            {
                                TestDataError();
                            }
                            break;
                        case 0x13://成功   预备开始测试  素质体2式脚部
                            //窗体显示状态
                            if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox5", ""));

                            UserOk = CompareUserInfo(ReadBuffer);
                            if (UserOk)
                            {
                                LastWrite = "BeginTest4";
                                if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "EnSubmit"));
                            }
                            else
                            {
                                TestDataError();
                            }
                            break;
                        case 0x14://成功   预备开始测试  素质体3式手脚
                            {
                                // With NEW the results are shown and the gate is left as it is.
                                // With OLD the results are shown and saved, and the exchange ends
                                // at once.
                                if (_VersionType.ToUpper() == "NEW")
                                {
                                    //窗体显示状态
                                    if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox5", ""));

                                    if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "DisSubmit"));


                                    UserOk = CompareUserInfo(ReadBuffer);
                                    if (UserOk)
                                    {
                                        ChangeData(ReadBuffer);
                                    }
                                    else
                                    {
                                        TestDataError();
                                    }
                                }
                                else if (_VersionType.ToUpper() == "OLD")
                                {
                                    //窗体显示状态
                                    if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox5", ""));

                                    if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "DisSubmit"));


                                    UserOk = CompareUserInfo(ReadBuffer);
                                    if (UserOk)
                                    {
                                        ChangeData(ReadBuffer);
                                        if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));
                                        if (SaveData != null) SaveData(new TextEvenArgs("", ""));
                                        StopThread();
                                    }
                                    else
                                    {
                                        TestDataError();
                                    }
                                }
                            }
                            break;
                        case 0x15:
                            {
                                // The window closes first. ChangeOtherData fills txtOtherValue
                                // before SaveData is raised, so a save handler can read it, and
                                // then the exchange ends.
                                if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));
                                ChangeOtherData(ReadBuffer);
                                if (SaveData != null) SaveData(new TextEvenArgs("", ""));
                                StopThread();
                            }
                            break;
                        case 0x16:
                            {
                                //窗体显示状态
                                if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox5", ""));

                                if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "DisSubmit"));
                            }
                            break;
                        case 0x3a://检测数量有变
                            // Clearing the gate first lets GetNumber pass its idle check and
                            // re-request the number with the saved institution code.
                            LastWrite = "";
                            GetNumber("");
                            break;
                        default:
                            // Any other stage status counts as a failed start, and the exchange
                            // ends after the error message.
                            UserOk = false;//预备测试失败
                            TestDataError();
                            break;
                    }
                    break;
                case 3:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        //将机器设定为在线
                    }
                    else//取消上报
                    {
                        UserOk = false;
                        if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("Connection failure, please try again", ""));
                    }
                    // The gate is cleared before the follow-up so that GetUserInfo or BeginTest
                    // can write. IDs 1 to 8 first check the user stored in the device.
                    LastWrite = "";
                    if (UserOk)
                    {
                        if (FUserID <=8 && FUserID>=1)
                        {
                            GetUserInfo();//查询机内的用户数据
                        }
                        else
                        {
                            BeginTest();//预备开始测试
                        }
                    }
                    else
                    {
                        //线程停止
                        StopThread();
                    }
                    break;
                case 4:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                    }
                    break;
                case 5:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "DisSubmit"));
                    }
                    break;
                case 0x11://查询用户数据信息
                    if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("pictureBox1", ""));
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        UserOk = CompareUserInfo(ReadBuffer);
                        if (!UserOk)
                        {
                            if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("The user information of the software is inconsistent with the correponding one of the apparatus, please revise", ""));
                        }
                    }
                    else { UserOk = false; }
                    // Clearing here lets BeginTest write on success. On failure the window is
                    // closed and the exchange ends.
                    LastWrite = "";
                    if (UserOk)
                    {
                        BeginTest();//预备开始测试
                    }
                    else
                    {
                        if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));
                        //线程停止
                        StopThread();
                    }
                    break;
                case 0x12://获取检测数据
                    break;
                case 0x13:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        //核对时间是否相同
                        byte[] CheckUpdateDate = new byte[13];
                        // Rebuilds the GetTestDate payload and compares its bytes 8 to 12 with
                        // reply bytes 9 to 13; the one-byte shift is the report ID. A mismatch or
                        // failure sends SetMachineDate again, and that command's success reply
                        // calls GetTestDate, so the pair repeats until the device's date matches.
                        CheckUpdateDate[0] = 0x13;
                        CheckUpdateDate[8] = (byte)(updatedate.Year - 2000);
                        CheckUpdateDate[9] = (byte)(updatedate.Month);
                        CheckUpdateDate[10] = (byte)updatedate.Day;
                        CheckUpdateDate[11] = (byte)updatedate.Hour;
                        CheckUpdateDate[12] = (byte)updatedate.Minute;

                        UserOk = true;
                        for (int i = 9; i < 14; i++)
                        {
                            if (CheckUpdateDate[i - 1] != ReadBuffer[i])
                            {
                                UserOk = false;
                                break;
                            }
                        }
                    }
                    else//失败
                    {
                        UserOk = false;
                    }
                    LastWrite = "";
                    if (UserOk == true)
                    {
                        LastWrite = "";
                    }
                    else
                    {
                        LastWrite = "";
                        SetMachineDate(updatedate);
                    }
                    break;
                case 0x14:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                    }
                    break;
                case 0x16:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            _MachineUserType[i] = ReadBuffer[i + 10];
                        }
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("OK", "UserType"));
                    }
                    else
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("", "UserType"));
                    }
                    break;
                case 0x21:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("SUCCESS", "SetUserInfo"));
                    }
                    else
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("FAIL", "SetUserInfo"));
                    }
                    LastWrite = "";
                    break;
                case 0x22:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("SUCCESS", "DeleteUserData"));
                    }
                    else
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("FAIL", "DeleteUserData"));
                    }
                    LastWrite = "";
                    break;
                // On success the date is checked by calling GetTestDate; on failure the same date
                // is sent again. In both cases LastWrite is cleared after the follow-up write.
                case 0x23:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        GetTestDate();
                    }
                    else
                    {
                        LastWrite = "";
                        SetMachineDate(updatedate);
                    }
                    LastWrite = "";
                    break;
                case 0x24:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("SUCCESS", "LockUserInfo"));
                    }
                    else
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("FAIL", "LockUserInfo"));
                    }
                    LastWrite = "";
                    break;
                // Unlike the user commands, this reply leaves LastWrite as it is; SetUploadIP
                // never sets a tag either.
                case 0x31:
                    if (ReadBuffer[63] == 0x01)//成功
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("SUCCESS", "SetIP"));
                    }
                    else
                    {
                        if (ShowInfo != null) ShowInfo(new TextEvenArgs("FAIL", "SetIP"));
                    }
                    break;
                default:
                    // Any command without a case above closes the window and clears the gate.
                    if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));
                    LastWrite = "";
                    break;
            }
        }

        #endregion

        #region 数据处理

        /// <summary>
        /// 返回数据出现错误时的处理
        /// </summary>
        static void TestDataError()
        {
            // Shows the error, waits, then closes the window and ends the exchange. When called
            // from DataProce, the wait happens inside reply handling.
            if (ShowMessageForm != null) ShowMessageForm(new TextEvenArgs("Data return error, please try again........", ""));
            HID.Hid.Sleep(3000);

            //关闭正在测试的窗口
            if (CloseMessageForm != null) CloseMessageForm(new TextEvenArgs("", ""));
            //终止线程
            StopThread();
        }

        /// <summary>
        /// 核对数据是否正确
        /// </summary>
        /// <param name="ReadBuffer"></param>
        static bool CompareUserInfo(byte[] ReadBuffer)
        {
            bool UserOk = true;
            return UserOk;
        }

        /// <summary>
        /// 数据改变 素质体检
        /// </summary>
        /// <param name="ReadBuffer"></param>
        static void ChangeData(byte[] ReadBuffer)
        {
            // Reads 16-bit big-endian values. Eleven values from bytes 14 to 35 are divided by 10
            // into indexes 0 to 10, and three from bytes 57 to 62 are divided by 1000 into indexes
            // 11 to 13. Bytes 0x01 and 0xF4 give 500, which becomes 50 in the first group or 0.5
            // in the second.
            decimal[] myValue = new decimal[14];

            int j = 0;
            int hh = 14;
            for (int i = 0; i < 11; i++, hh += 2)
            {
                myValue[j] = (ReadBuffer[hh] * 256) | ReadBuffer[hh + 1];
                myValue[j] = myValue[j] / 10;
                j++;
            }
            // Undoes the division for index 5. A raw 500 shows as 500, and a raw 123 shows as
            // 123.0, because decimal keeps the scale from the division.
            myValue[5] = myValue[5] * 10;

            j = 11;
            hh = 57;
            for (int i = 0; i < 3; i++, hh += 2)
            {
                myValue[j] = (ReadBuffer[hh] * 256) | ReadBuffer[hh + 1];
                myValue[j] = myValue[j] / 1000;
                j++;
            }

            // Each value goes to the control named by its key. The index order does not follow the
            // key numbering: index 4, for example, fills txtFTestData1.
            if (SetText != null)
            {
                SetText(new TextEvenArgs(myValue[7].ToString(), "txtFWeight"));
                SetText(new TextEvenArgs(myValue[0].ToString(), "txtFTestData2"));
                SetText(new TextEvenArgs(myValue[1].ToString(), "txtFTestData3"));
                SetText(new TextEvenArgs(myValue[2].ToString(), "txtFTestData7"));
                SetText(new TextEvenArgs(myValue[3].ToString(), "txtFTestData4"));
                SetText(new TextEvenArgs(myValue[4].ToString(), "txtFTestData1"));
                SetText(new TextEvenArgs(myValue[5].ToString(), "txtFTestData5"));
                SetText(new TextEvenArgs(myValue[6].ToString(), "txtFTestData6"));
                SetText(new TextEvenArgs(myValue[9].ToString(), "txtZHPFG"));
                SetText(new TextEvenArgs(myValue[10].ToString(), "txtBodyAge"));
                SetText(new TextEvenArgs(myValue[11].ToString(), "txtFTestData8"));
                SetText(new TextEvenArgs(myValue[12].ToString(), "txtFTestData9"));
                SetText(new TextEvenArgs(myValue[13].ToString(), "txtFTestData10"));
            }
        }

        static void ChangeOtherData(byte[] ReadBuffer)
        {
            // Reads 30 big-endian 16-bit values from bytes 2 to 61 and joins them as 4-digit
            // zero-padded text, so 7 and 1234 give 00071234. Thirty values under 10000 make 120
            // characters; a value of 10000 or more adds a fifth digit and shifts every later
            // field.
            StringBuilder sb = new StringBuilder();
            decimal[] myValue = new decimal[30];

            for (int i = 0, hh = 2; i < 30; i++, hh += 2)
            {
                myValue[i] = (ReadBuffer[hh] * 256) | ReadBuffer[hh + 1];
                sb.Append(myValue[i].ToString().PadLeft(4, '0'));
            }

            if (SetText != null)
            {
                SetText(new TextEvenArgs(sb.ToString(), "txtOtherValue"));
            }
        }

        #endregion

    }
}
