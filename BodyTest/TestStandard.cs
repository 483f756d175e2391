namespace BodyTest
{
    /// <summary>
    /// Values rise by 3 from Low to High, so numeric order follows the level; an unset value equals
    /// Low.
    /// </summary>
    public enum TestStandard
    {
        /// <summary>
        /// 低于正常值
        /// </summary>
        Low=0,
        /// <summary>
        /// 标准值偏低
        /// </summary>
        LowSide=3,
        /// <summary>
        /// 标准值
        /// </summary>
        Standard=6,
        /// <summary>
        /// 标准值偏高
        /// </summary>
        HighSide=9,
        /// <summary>
        /// 高于标准值
        /// </summary>
        High=12,
    }
}
