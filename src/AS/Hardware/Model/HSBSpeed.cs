namespace AS.Hardware.Model
{
    /// <summary>
    /// 混匀吸悬控制器速度参数
    /// </summary>
    public class HSBSpeed
    {
        /// <summary>
        /// 伸排电机
        /// </summary>
        public byte SPDJ;
        /// <summary>
        /// 吹吸体积
        /// </summary>
        public ushort HHPL;
        /// <summary>
        /// 悬浮速度
        /// </summary>
        public byte XCSD;
        /// <summary>
        /// 超吹吸电机
        /// </summary>
        public byte CBTDJ;
        /// <summary>
        /// 吹吸电机
        /// </summary>
        public byte CBDJ;
    }
}
