namespace BodyTest
{
    /// <summary>
    /// 基础信息
    /// </summary>
    public struct BaseCustom
    {
        /// <summary>
        /// 民族
        /// </summary>
        public int ManType;

        /// <summary>
        /// 性别
        /// 0：男
        /// 1：女
        /// </summary>
        public int Sex;

        /// <summary>
        /// 年龄
        /// </summary>
        public int Age;

        /// <summary>
        /// 身高
        /// </summary>
        public decimal Height;

        /// <summary>
        /// 体重
        /// </summary>
        public decimal Weight;
    }
}
