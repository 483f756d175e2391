/*
 * Holds one process-wide Bluetooth status, starting as AllNotInitialized, that any code can read
 * or set.
 */
namespace Driver
{
    /// <summary>
    /// 蓝牙适配器与体测仪的连接状态（由主机的蓝牙连接部分设定）
    /// </summary>
    public class ACE_Driver_BTooth
    {
        public static BToolSlaveStatus _BToolSlaveStatus = BToolSlaveStatus.AllNotInitialized;
    }
}
