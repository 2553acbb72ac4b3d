namespace AS.Hardware.Model
{
    /// <summary>
    /// 信息采集返回值
    /// </summary>
    public class CaptureResult
    {
        /// <summary>
        /// 合格TIP头个数
        /// </summary>
        public int Z1Result;
        /// <summary>
        /// 合格液体个数
        /// </summary>
        public int Z2Result;
    }
}
