using System;

namespace AS.Hardware.Model
{
    /// <summary>
    /// 校准参数数据
    /// </summary>
    public class CalibrationData
    {
        /// <summary>
        /// X轴配置
        /// </summary>
        private int x;

        /// <summary>
        /// Y轴配置
        /// </summary>
        private int y;

        /// <summary>
        /// Z轴配置
        /// </summary>
        private int z;

        /// <summary>
        /// 实验台空闲时劈吃放位置
        /// </summary>
        private int m;

        /// <summary>
        /// Read-only from outside. Values are fixed at construction, so the 0-9999 range checked
        /// there holds for the whole life of the object.
        /// </summary>
        public int X { get => x; }
        public int Y { get => y; }
        public int Z { get => z; }
        public int M { get => m; }

        /// <summary>
        /// 构造第14份消息包,发给实验台的校准参数.
        /// </summary>
        /// <param name="x">4位整数范围0000-9999</param>
        /// <param name="y">4位整数范围0000-9999</param>
        /// <param name="z">4位整数范围0000-9999</param>
        /// <param name="m">4位整数范围0000-9999</param>
        public CalibrationData(int x, int y, int z, int m)
        {
            //检查数值范围
            check(x);
            // All four values are checked before any field is assigned. The first out-of-range
            // value throws, so no partly filled instance exists.
            check(y);
            check(z);
            check(m);

            this.x = x;
            this.y = y;
            this.z = z;
            this.m = m;
        }

        /// <summary>
        /// 检查整数的值是否在0-9999之间.
        /// </summary>
        /// <param name="digit"></param>
        private void check(int digit)
        {
            // Both ends are inclusive: 0 and 9999 pass, while -1 and 10000 throw.
            if (digit < 0 || digit > 9999)
            {
                throw new ArgumentException(String.Format("整数[{0}]范围必须在0-9999之间", digit));
            }
        }
    }
}
