/*
 * Gives each test item type a fixed integer code, running consecutively from 3 to 11.
 */
namespace BodyTest
{
    /// <summary>
    /// 检测项目类型
    /// </summary>
    public enum TestItemType
    {
        WKG = 3,
        WLBS = 4,
        BMI = 5,
        TBF = 6,
        TBW = 7,
        VFI = 8,
        BMR = 9,
        BMC = 10,
        SM = 11,
    }
}
