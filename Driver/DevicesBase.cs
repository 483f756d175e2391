/*
 * Holds plain data for commands, device information and test results, and OneCmd also builds the
 * byte frames sent to a device. Both makeOneCmd overloads and updateCmd go through updateOneCmd.
 * It frames a payload with a leading 0x01, a two-byte length and a trailing checksum, then clears
 * any earlier reply state. makeSpecialCmd builds a fixed two-byte command outside that framing.
 * setCmdChipsetType sets a platform value on a whole list of commands once they exist.
 */
using System;
using System.Collections.Generic;

namespace Driver
{
    /// <summary>
    /// 命令对象类
    /// </summary>
    class OneCmd
    {
        public int index;
        public int chipsetType;         //这条命令发送到哪个芯片平台下(0--通用，1--老平台下)
        public string cmdKey;
        public string cmdName;
        public string cmdDesc;
        public int data_len;
        public byte[] dataBytes;
        /// <summary>
        /// The complete outgoing frame from updateOneCmd or makeSpecialCmd; every rebuild replaces
        /// it with a new array.
        /// </summary>
        public byte[] cmdBytes;

        /// <summary>
        /// 命令的码值
        /// </summary>
        public int CmdValue;

        /// <summary>
        /// 接收字节长度
        /// </summary>
        public int RecBytesLen;

        /// <summary>
        /// 接收的字节(命令发送后，设备返回回来的值)
        /// </summary>
        public byte[] RecBytes;

        /// <summary>
        /// 备用参数--命令执行的步骤
        /// </summary>
        public int step;

        /// <summary>
        /// 更新OneCmd的所有值
        /// </summary>
        /// <param name="oneCmd"></param>
        /// <param name="index"></param>
        /// <param name="cmdKey"></param>
        /// <param name="cmdName"></param>
        /// <param name="data_len"></param>
        /// <param name="data_char"></param>
        /// <returns></returns>
        private static OneCmd updateOneCmd(OneCmd oneCmd, int index, string cmdKey, string cmdName, int data_len, byte[] data_char)
        {
            //命令的数据
            byte[] data_byte = new byte[3 + data_len + 1];
            data_byte[0] = (byte)0x01;   /*cmd0*/
            // The length goes into two bytes, high byte first, so data_len 300 gives 0x01 then
            // 0x2C.
            data_byte[1] = (byte)(data_len / 256);    /*cmd 1, 2*/
            data_byte[2] = (byte)(data_len % 256);
            // data_char must hold at least data_len bytes or Array.Copy throws; bytes past
            // data_len are ignored.
            Array.Copy(data_char, 0, data_byte, 3, data_len);
            byte checksum = 0;
            // The checksum is the byte sum of everything before the last slot and wraps modulo
            // 256; for payload 10 20 the frame 01 00 02 10 20 sums to 0x33, giving six bytes that
            // end in 33.
            for (int i = 0; i < data_byte.Length - 1; i++)
            {
                checksum += data_byte[i];
            }
            data_byte[data_byte.Length - 1] = checksum;

            oneCmd.index = index;
            oneCmd.cmdKey = cmdKey;
            oneCmd.cmdName = cmdName;
            oneCmd.data_len = data_len;
            oneCmd.cmdBytes = new byte[3 + data_len + 1];

            // The first payload byte also serves as the command code, so data_char must not be
            // empty even when data_len is 0.
            oneCmd.CmdValue = data_char[0];

            //初始化
            oneCmd.RecBytes = null;
            // With RecBytes above, this clears the reply data and the step so a rebuilt command
            // carries no stale response; chipsetType is not changed here.
            oneCmd.RecBytesLen = 0;
            oneCmd.step = 0;

            Array.Copy(data_byte, 0, oneCmd.cmdBytes, 0, 3 + data_len + 1);

            return oneCmd;
        }

        /// <summary>
        /// 生成oneCmd对象的函数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cmdKey"></param>
        /// <param name="cmdName"></param>
        /// <param name="data_len"></param>
        /// <param name="data_byte"></param>
        /// <returns></returns>
        public static OneCmd makeOneCmd(int index, string cmdKey, string cmdName, int data_len, byte[] data_byte)
        {
            // A new object keeps chipsetType 0 until setCmdChipsetType changes it.
            OneCmd oneCmd = new OneCmd();
            updateOneCmd(oneCmd, index, cmdKey, cmdName, data_len, data_byte);
            return oneCmd;
        }

        /// <summary>
        /// 研发专用的读取参数指令
        /// </summary>
        /// <param name="cmdKey"></param>
        /// <param name="cmdName"></param>
        /// <returns></returns>
        public static OneCmd makeSpecialCmd(string cmdKey, string cmdName)
        {
            // Unlike updateOneCmd, this frame has no length field or checksum; it is only the
            // bytes 01 00.
            byte[] data_byte = new byte[2];
            data_byte[0] = (byte)0x01;   /*cmd0*/
            data_byte[1] = (byte)0x00;    /*cmd 1, 2*/

            OneCmd oneCmd = new OneCmd();
            
            oneCmd.chipsetType = 0;
            oneCmd.index = 0;
            oneCmd.cmdKey = cmdKey;
            oneCmd.cmdName = cmdName;
            // Here data_len records the whole two-byte frame rather than a payload length, and
            // CmdValue is fixed at 0.
            oneCmd.data_len = 2;
            oneCmd.cmdBytes = new byte[2];

            oneCmd.CmdValue = 0;

            //初始化
            oneCmd.RecBytes = null;
            oneCmd.RecBytesLen = 0;
            oneCmd.step = 0;

            Array.Copy(data_byte, 0, oneCmd.cmdBytes, 0, 2);

            return oneCmd;
        }

        /// <summary>
        /// 生成oneCmd对象的函数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cmdKey"></param>
        /// <param name="cmdName"></param>
        /// <param name="data_len"></param>
        /// <param name="data_char"></param>
        /// <returns></returns>
        public static OneCmd makeOneCmd(int index, string cmdKey, string cmdName, int data_len, char[] data_char)
        {
            byte[] data_byte = new byte[data_char.Length];
            for (int i = 0; i < data_char.Length; i++)
            {
                // Each char keeps only its low 8 bits, so 'A' becomes 0x41 and U+0141 also becomes
                // 0x41.
                data_byte[i] = (byte)(data_char[i]);
            }

            OneCmd oneCmd = new OneCmd();
            updateOneCmd(oneCmd, index, cmdKey, cmdName, data_len, data_byte);
            return oneCmd;
        }

        /// <summary>
        /// 更新oneCmd对象的函数
        /// </summary>
        /// <param name="data_len"></param>
        /// <param name="data_byte"></param>
        public void updateCmd(int data_len, byte[] data_byte)
        {
            // Rebuilds the frame in place with the object's current index, key and name, so only
            // the payload changes; reply state is reset and chipsetType is kept.
            updateOneCmd(this, index, cmdKey, cmdName, data_len, data_byte);
        }

        /// <summary>
        /// 设置对应的芯片平台--是通用的还是针对老平台的
        /// </summary>
        /// <param name="li_OneCmd"></param>
        /// <param name="chipsetType"></param>
        public static void setCmdChipsetType(List<OneCmd> li_OneCmd, int chipsetType)
        {
            // Overwrites the value on every command in the list; an empty list is left unchanged.
            for (int i = 0; i < li_OneCmd.Count; i++)
            {
                li_OneCmd[i].chipsetType = chipsetType;
            }
        }
    }

    /// <summary>
    /// 采集仪的信息
    /// </summary>
    class DeviceInfo
    {
        /// <summary>
        /// This class has no behaviour: the time is split into separate integer fields, and
        /// identity and version data are kept as strings.
        /// </summary>
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
        public string DeviceID;
        public string DeviceType;
        public string HardwareVer;
        public string ICVer;
    }

    /// <summary>
    /// 测试的信息
    /// </summary>
    class TestReport
    {
        //基本信息
        public string DeviceType; //机型名称：Model name
        public string SexName;
        public string ManTypeName; //体型
        public int ManType; //"MAN_TYPE_UNKNOW" = -1
        public int Sex;
        public int Age;
        public int Height;

        //测到的参数
        public int P1_TBF;
        public int P2_TBW;
        public int P3_SM;
        public int P4_VFI;
        public int P5_BMI;
        public int P6_BMR;
        public int P7_BMC;
        public int P8_WEIGHT;
        public int P9_TIMESTAMP;
        public int P10_ZHPF;
        public int P11_BODYAGE;

        //只对单频秤有效
        public int P12_BALANCEUP;   //上身脂肪率
        public int P13_BALANCEBODY; //身体得分
        public int P14_BALANCEDOWN; //下身脂肪率
    }
}
