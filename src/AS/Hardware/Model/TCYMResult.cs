namespace AS.Hardware.Model
{
    /// <summary>
    /// TIP头测试返回值
    /// </summary>
    public class TCYMResult
    {
        /// <summary>
        /// TIP头测试后Z1轴的高度
        /// </summary>
        public int Z1YmLocation;

        /// <summary>
        /// TIP头测试后Z2轴的高度
        /// </summary>
        public int Z2YmLocation;
    }
}
