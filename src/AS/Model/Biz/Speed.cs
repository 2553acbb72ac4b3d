namespace AS.Model.Biz
{
    /// <summary>
    /// 速度
    /// </summary>
    public class Speed
    {
        /// <summary>
        /// X轴  速度
        /// </summary>
        public int XSpeed;

        /// <summary>
        /// X轴  加速度
        /// </summary>
        public int XAccSpeed = 0;

        /// <summary>
        /// Y轴  速度
        /// </summary>
        public int YSpeed;

        /// <summary>
        /// Y轴  加速度
        /// </summary>
        public int YAccSpeed = 0;

        /// <summary>
        /// Z轴  速度
        /// </summary>
        public int ZSpeed;

        /// <summary>
        /// Z轴  加速度
        /// </summary>
        public int ZAccSpeed = 0;
    }
}
