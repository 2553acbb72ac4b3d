/*
 * Auto-properties with no validation, all starting at 0 until set. The declared types set the
 * ranges: byte fields hold 0 to 255 and ushort fields 0 to 65535. An explicit cast of a larger int
 * wraps in unchecked code, so 300 stored into a byte becomes 44.
 */
using AS.Hardware;

namespace AS.Hardware.Model
{
    public class HSBParams
    {
        public int id { get; set; }
        public byte holePosition { get; set; }//吸样孔位置
        public ushort volumeHeight { get; set; }//装样高度
        public ushort mixTime { get; set; }//混匀时间
        public byte mixSpeed { get; set; }//混匀速度
        public byte mixRange { get; set; }//混匀范围
        public byte mixPosition { get; set; }//混匀位置
        public byte xcSgementNumber { get; set; }//悬浮段数
        public ushort xcSegmentTime { get; set; }//悬浮段数时间
        public ushort xcLiquidTime { get; set; }//悬浮液面时间
        public byte cycleNumber { get; set; }//吹吸次数
        public byte xcSpeed { get; set; }//悬浮速度
        public byte xcPosition { get; set; }//悬浮位置
        public byte airingPosition { get; set; }//晾干位置
        public ushort airingTime { get; set; }//晾干时间

    }

}
