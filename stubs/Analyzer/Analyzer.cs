// Stand-in for the body composition analyzer and its Bluetooth key (a device), on the HID replacement's bus.
// Not the maker's firmware: it answers each command ACEDriver writes the way ACEDriver.DataProce reads it, on a thread
// of its own like a device (never from inside Write). Its measurements are the readings the caller hands it.
// Attach also plays the host's Bluetooth link: it sets ACE_Driver_BTooth._BToolSlaveStatus to BToolKey_SlaveOk;
// Detach sets AllNotInitialized and pulls the device from the bus.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Driver;
using HID;

namespace AnalyzerStandIn
{
    /// <summary>
    /// 一次测量的读数
    /// </summary>
    public class Readings
    {
        public decimal Weight, TBF, TBW, SM, VFI, BMI, BMR, BMC, Score, BodyAge, BalanceUp, BalanceDown, BalanceTotal;
        public int[] OtherValues = new int[30];
    }

    public class Analyzer : IHidDevice
    {
        public Readings Readings;
        public string VersionType = "OLD";      // NEW 的固件在测量后再送 0x15 数据帧
        public bool WaitForSubmit = false;      // 为 true 时走四步测试，提交(0x05)后才测量
        public int TestCount = 0;
        public byte[] UserSlots = new byte[8];  // 0 空, 1 已设定, 2 已锁定
        public byte[] StoredDate = new byte[5]; // 年-2000, 月, 日, 时, 分
        public string UploadIP = "";
        public string[] LockIDCards = new string[2];  // 锁定(0x24)时收到的原身份证号与新身份证号
        public readonly List<byte> Answered = new List<byte>();

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public static Analyzer Attach(Readings readings)
        {
            Analyzer analyzer = new Analyzer() { Readings = readings };
            new Thread(() => { foreach (Action a in analyzer.queue.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
            Hid.Attach(analyzer);
            ACE_Driver_BTooth._BToolSlaveStatus = BToolSlaveStatus.BToolKey_SlaveOk;
            return analyzer;
        }

        public void Detach()
        {
            ACE_Driver_BTooth._BToolSlaveStatus = BToolSlaveStatus.AllNotInitialized;
            Hid.Detach();
            queue.CompleteAdding();
        }

        public void Write(Hid hid, report outputReport)
        {
            byte[] cmd = (byte[])outputReport.reportBuff.Clone();
            if (!queue.IsAddingCompleted) queue.Add(() => Answer(hid, cmd));
        }

        void Answer(Hid hid, byte[] cmd)
        {
            byte userid = cmd[2];
            bool slot = userid >= 1 && userid <= 8;
            byte[] b;
            switch (cmd[0])
            {
                case 0x02:
                    TestCount++;
                    b = Frame(0x02, 0x01);
                    b[10] = (byte)(TestCount / 256);
                    b[11] = (byte)(TestCount % 256);
                    Send(hid, b);
                    if (WaitForSubmit)
                    {
                        Send(hid, Frame(0x02, 0x11));
                        Send(hid, Frame(0x02, 0x12));
                        Send(hid, Frame(0x02, 0x13));
                    }
                    else
                    {
                        Measure(hid);
                    }
                    break;
                case 0x05:
                    Send(hid, Frame(0x05, 0x01));
                    if (WaitForSubmit) Measure(hid);
                    break;
                case 0x11:
                    Send(hid, Frame(0x11, (byte)(slot && UserSlots[userid - 1] != 0 ? 0x01 : 0x00)));
                    break;
                case 0x24:
                    LockIDCards = new[] { Encoding.ASCII.GetString(cmd, 13, 18).TrimEnd('\0'), Encoding.ASCII.GetString(cmd, 31, 18).TrimEnd('\0') };
                    goto case 0x21;
                case 0x21:
                case 0x22:
                    if (slot) UserSlots[userid - 1] = (byte)(cmd[0] == 0x21 ? 1 : cmd[0] == 0x22 ? 0 : 2);
                    Send(hid, Frame(cmd[0], (byte)(slot ? 0x01 : 0x00)));
                    break;
                case 0x16:
                    b = Frame(0x16, 0x01);
                    Array.Copy(UserSlots, 0, b, 9, 8);
                    Send(hid, b);
                    break;
                case 0x23:
                    Array.Copy(cmd, 8, StoredDate, 0, 5);
                    Send(hid, Frame(0x23, 0x01));
                    break;
                case 0x13:
                    b = Frame(0x13, 0x01);
                    Array.Copy(StoredDate, 0, b, 8, 5);
                    Send(hid, b);
                    break;
                case 0x31:
                    UploadIP = Encoding.ASCII.GetString(cmd, 1, cmd.Length - 1).TrimEnd('\0');
                    Send(hid, Frame(0x31, 0x01));
                    break;
                default:
                    Send(hid, Frame(cmd[0], 0x01));
                    break;
            }
            lock (Answered) Answered.Add(cmd[0]);
        }

        /// <summary>
        /// 测量帧：状态 0x14 的十一个值与三个平衡值；NEW 固件再送状态 0x15 的三十个值
        /// </summary>
        void Measure(Hid hid)
        {
            Readings r = Readings;
            byte[] b = Frame(0x02, 0x14);
            decimal[] values = { r.TBF * 10, r.TBW * 10, r.SM * 10, r.VFI * 10, r.BMI * 10, r.BMR, r.BMC * 10, r.Weight * 10, 0, r.Score * 10, r.BodyAge * 10 };
            for (int i = 0; i < values.Length; i++) Put(b, 13 + 2 * i, values[i]);
            decimal[] balances = { r.BalanceUp * 1000, r.BalanceDown * 1000, r.BalanceTotal * 1000 };
            for (int i = 0; i < balances.Length; i++) Put(b, 56 + 2 * i, balances[i]);
            Send(hid, b);
            if (VersionType.ToUpper() == "NEW")
            {
                b = Frame(0x02, 0x15);
                for (int i = 0; i < 30; i++) Put(b, 1 + 2 * i, r.OtherValues[i]);
                Send(hid, b);
            }
        }

        static void Put(byte[] b, int index, decimal value)
        {
            int v = (int)Math.Round(value);
            b[index] = (byte)(v / 256);
            b[index + 1] = (byte)(v % 256);
        }

        // 输入报告的数据：[0] 命令，[62] 状态（主机缓冲区的第1与第63字节）
        static byte[] Frame(byte command, byte status)
        {
            byte[] b = new byte[63];
            b[0] = command;
            b[62] = status;
            return b;
        }

        static void Send(Hid hid, byte[] b)
        {
            hid.Input(new report(1, b));
        }
    }
}
