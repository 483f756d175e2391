/*
 * Keeps a static step counter that moreStep advances and chipsetType_try turns into alternating
 * values, plus a flag for the first read stage.
 */
namespace Driver
{
    public static class CheckChipsetType
    {
        /// <summary>
        /// 更新读取参数步骤
        /// </summary>
        public static void moreStep()
        {
            iCount++;
        }

        private static int iCount = 0;
        /// <summary>
        /// 得到读取参数步骤
        /// </summary>
        /// <returns></returns>
        public static int chipsetType_try()
        {
            // Even counts give 1 and odd counts give 2, so 0 gives 1, 1 gives 2 and 2 gives 1
            // again.
            return (iCount % 2) + 1;
        }
        //检验读取的接口，分第一步、第二步
        public static bool HasFinish_1st_ReadParam = false; //判断是否完成了第一步读第一套参数
    }
}
