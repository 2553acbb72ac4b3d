/*
 * Maps each HardwareType value to a fixed Chinese display name and returns the unknown label for
 * anything not listed.
 */
namespace AS.Hardware
{
    public class HardwareTypeToName
    {
        /// <summary>
        /// This is a plain switch with no table or state, so a HardwareType member without a
        /// matching case shows the default label.
        /// </summary>
        public static string GetHardwareName(HardwareType type)
        {
            switch (type)
            {
                case HardwareType.SMB:
                    return "扫码板";
                case HardwareType.HSB:
                    return "核酸板";
                case HardwareType.WKB:
                    return "温控板";
                case HardwareType.FZB:
                    return "辅助板";
                case HardwareType.HYB:
                    return "混匀板";
                case HardwareType.X:
                    return "X轴";
                case HardwareType.X2:
                    return "X2轴";
                case HardwareType.Y1:
                    return "Y1抽";
                case HardwareType.Y2:
                    return "Y2抽";
                case HardwareType.Z1:
                    return "Z1轴";
                case HardwareType.Z2Qy:
                    return "Z1轴(双气压)";
                case HardwareType.Z2:
                    return "Z2轴";
                case HardwareType.Z3:
                    return "Z3轴";
                case HardwareType.Z4:
                    return "Z4轴";
                case HardwareType.YYQ1:
                    return "移液枪1";
                case HardwareType.YYQ2QY1:
                    return "移液枪(双气压)";
                case HardwareType.YYQ2:
                    return "移液枪2";
                case HardwareType.YYQ3:
                    return "移液枪3";
                case HardwareType.JJB:
                    return "洁净板";
                // The two AUCOOLER values get ASCII labels rather than Chinese ones.
                case HardwareType.AUCOOLER:
                    return "Aucooler1";
                case HardwareType.AUCOOLER2:
                    return "Aucooler2";
                case HardwareType.ZSB1:
                    return "抓板手";
                case HardwareType.FLUO1:
                    return "荧光计";
                case HardwareType.SHAKER2030L_1:
                    return "震动加热模块";
                case HardwareType.SHAKER2030TL_1:
                    return "震动加热模块2";
                case HardwareType.PCRAIOMAC1:
                    return "PCR模块";
                // The default is reached by any enum member without a case and by any integer cast
                // to HardwareType that names no member.
                default:
                    return "未知";
            }
        }
    }
}
