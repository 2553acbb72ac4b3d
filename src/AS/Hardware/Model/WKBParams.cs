/*
 * Keeps readings for twelve channels in two static arrays, which the static constructor allocates
 * and zeroes before the class is first used; Reset clears both again. Because this state is
 * static, every caller in the program reads and writes the same arrays.
 */
namespace AS.Hardware.Model
{
    /// <summary>
    /// 温控箱参数及指令
    /// </summary>
    internal class WKBTemperature
    {
        /// <summary>
        /// 当前温度
        /// </summary>
        public static double[] Temperatures;

        /// <summary>
        /// 是否到达预定温度
        /// </summary>
        public static bool[] ReachTargets;

        static int channels = 12;

        static WKBTemperature()
        {
            Temperatures = new double[channels];
            ReachTargets = new bool[channels];
            Reset();
        }

        /// <summary>
        /// 两个数组的所有值恢复0.
        /// </summary>
        public static void Reset()
        {
            for (int i = 0; i < channels; i++)
            {
                Temperatures[i] = 0;
                ReachTargets[i] = false;
            }
        }
    }
}
