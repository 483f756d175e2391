// Replacement for the HID class library (HID.Hid, HID.report) through which ACEDriver talks to the analyzer's
// Bluetooth key, a USB HID device. Not the vendor's code, and no USB: the "bus" is a device object attached with
// Hid.Attach (the analyzer stand-in in stubs/Analyzer). Holds the members ACEDriver calls, plus Attach, Detach and
// Input, the device side of the bus.
using System;
using System.Collections.Generic;
using System.Threading;

namespace HID
{
    /// <summary>
    /// 一个HID报告：报告ID与其后的数据
    /// </summary>
    public class report : EventArgs
    {
        public byte reportID;
        public byte[] reportBuff;

        public report(byte reportID, byte[] reportBuff)
        {
            this.reportID = reportID;
            this.reportBuff = reportBuff;
        }
    }

    /// <summary>
    /// 接在总线上的设备：收下主机写出的报告
    /// </summary>
    public interface IHidDevice
    {
        void Write(Hid hid, report outputReport);
    }

    public class Hid
    {
        static readonly List<Hid> opened = new List<Hid>();
        static IHidDevice device;

        public event EventHandler<report> DataReceived;
        public event EventHandler DeviceRemoved;

        public Hid()
        {
            lock (opened) opened.Add(this);
        }

        /// <summary>
        /// 输出报告长度：报告ID加63个数据字节
        /// </summary>
        public int OutputReportLength
        {
            get { return 64; }
        }

        /// <summary>
        /// 写出一个报告；没有设备时如未插入的USB设备一样丢弃
        /// </summary>
        public void Write(report outputReport)
        {
            IHidDevice d = device;
            if (d != null) d.Write(this, outputReport);
        }

        public static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        public static void Attach(IHidDevice hidDevice)
        {
            device = hidDevice;
        }

        /// <summary>
        /// 拔出设备：通知每个已打开的Hid
        /// </summary>
        public static void Detach()
        {
            device = null;
            Hid[] all;
            lock (opened) all = opened.ToArray();
            foreach (Hid hid in all)
            {
                if (hid.DeviceRemoved != null) hid.DeviceRemoved(hid, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 设备送来的输入报告
        /// </summary>
        public void Input(report inputReport)
        {
            if (DataReceived != null) DataReceived(this, inputReport);
        }
    }
}
