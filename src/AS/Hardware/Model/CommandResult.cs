namespace AS.Hardware.Model
{
    /// <summary>
    /// 液体信息采集返回值
    /// </summary>
    public class CommandResult
    {
        /// <summary>
        /// Tip头是否拿起
        /// </summary>
        public int Result1 { get; set; }
        /// <summary>
        /// Tip头是否放下
        /// </summary>
        public int Result2 { get; set; }
        /// <summary>
        /// 是否有液体
        /// </summary>
        public int Result3 { get; set; }
        /// <summary>
        /// 体积计算结果
        /// </summary>
        public int Result4 { get; set; }
        /// <summary>
        /// 负压计算结果
        /// </summary>
        public int Result5 { get; set; }
    }
}
