/*
 * Holds a lookup table of PCR heater hardware descriptions, plus enums naming device types, target
 * selectors, commands and calibration points. It also declares a nested class, PcrHot_As248, of
 * native entry points into MAgreement_232.dll. The natives address a unit by channel and an int
 * sub index. Calls that act on one part add a selector where 0 means heated cover and 1 means
 * heating module, as PcrHot_SubType spells out. Each returns an int, documented as 1 or a read
 * value on success and -1 or below on error, and the table is one static instance shared across
 * the process.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        public static class PCRHOT_Funtion
        {

            /// <summary>
            /// Created once by the static initializer and never replaced. Dictionary does no
            /// locking of its own, so writes from several threads need outside synchronisation.
            /// </summary>
            private static Dictionary<UInt32, Pcrhot_Cmp_Name> CodeToPcrhotHardwareInfoList = new Dictionary<UInt32, Pcrhot_Cmp_Name>();

            /// <summary>
            /// Getter-only, but it returns the live dictionary, so callers can add, change and
            /// remove entries directly, though they cannot swap in another instance.
            /// </summary>
            public static Dictionary<UInt32, Pcrhot_Cmp_Name> CodeToPcrhotHardwareInfo { get => CodeToPcrhotHardwareInfoList; }



            /// <summary>
            /// Value type: reading an entry through the indexer or TryGetValue gives a copy.
            /// Setting a property on that copy changes nothing in the dictionary until the copy is
            /// stored back under its key.
            /// </summary>
            public struct Pcrhot_Cmp_Name
            {
                /// <summary>
                /// Separate from the dictionary key, and nothing here keeps this index and the key
                /// equal.
                /// </summary>
                public uint Pcrhot_Idx { get; set; }
                public string SoftUseName { get; set; }
                public string backinfo { get; set; }
                public string Spic_Name { get; set; }

                /// <summary>
                /// Sets all four properties. default(Pcrhot_Cmp_Name) instead leaves the index at 0
                /// and all three strings null.
                /// </summary>
                public Pcrhot_Cmp_Name(uint _Pcrhot_Idx, string SoftUseName, string backinfo, string spic_name)
                {
                    Pcrhot_Idx = _Pcrhot_Idx;
                    this.SoftUseName = SoftUseName;
                    this.backinfo = backinfo;
                    Spic_Name = spic_name;
                }
            }


            /// <summary>
            /// Error_Def_0 is 0 and therefore the default value of this enum.
            /// </summary>
            public enum Pcrhot_code_Type
            {
                Error_Def_0 = 0,
                Pcrhot_as212 = 1,
                Pcrhot_as248 = 2,
            }

            /// <summary>
            /// The values match the m_0Hover_1Module arguments below (0 for heated cover, 1 for
            /// heating module), so (int)PcrHot_SubType.Module can be passed there.
            /// </summary>
            public enum PcrHot_SubType
            {
                Hover = 0,
                Module = 1
            }
            /// <summary>
            /// Several names share values: Close and To_Zero are both 0, and Open and To_Module are
            /// both 1. They compare equal, so PcrHot_Cmd.Close == PcrHot_Cmd.To_Zero is true and
            /// ToString on 0 may return either name. A switch also cannot hold case labels for both
            /// names of one value.
            /// </summary>
            public enum PcrHot_Cmd
            {
                Close = 0,
                Open = 1,
                To_Zero = 0,
                To_Module = 1,
                /// <summary>
                /// To_CAP is the only member with value 2, so it is the one command here that
                /// shares its value with no other name.
                /// </summary>
                To_CAP = 2,
            }


            /// <summary>
            /// Points run 1 to 10 with no zero member, matching the m_JZD1_10 parameters.
            /// default(PcrHot_JZD) is 0 and has no name.
            /// </summary>
            public enum PcrHot_JZD
            {
                m_PcrHot_JZD1 = 1,
                m_PcrHot_JZD2 = 2,
                m_PcrHot_JZD3 = 3,
                m_PcrHot_JZD4 = 4,
                m_PcrHot_JZD5 = 5,
                m_PcrHot_JZD6 = 6,
                m_PcrHot_JZD7 = 7,
                m_PcrHot_JZD8 = 8,
                m_PcrHot_JZD9 = 9,
                m_PcrHot_JZD10 = 10,
            }

            /// <summary>
            /// Holds only static externs, so nothing on it needs an instance. Every sub index here
            /// is declared int, unlike the uint indexes of the shaker wrapper.
            /// </summary>
            public class PcrHot_As248
            {
                /// <icunsummary>
                /// 将PCR热盖或者升降设置到指定的子索引值，格式化模块状态，避免状态紊乱
                /// 成功返回 = 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern Int32 PcrHot_Format(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    Int32 m_Sub_idx1_255);


                /// <icunsummary>
                /// 将PCR热盖设置到指定的子索引值，查询PCR热盖的机械 校准强度
                ///  成功返回 热盖的机械时间强度
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Hover_CX_JZCS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                int m_Sub_idx1_255);

                /// <icunsummary>
                /// 将PCR加热模块设置到指定的子索引值，查询PCR加热模块的机械 校准强度
                ///  成功返回 模块的机械时间强度
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Module_CX_JZCS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                int m_Sub_idx1_255);


                /// <icunsummary>
                /// 将PCR设置到指定的子索引值的定点工作运动模式，
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Set_JZCS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255, int m_0Hover_1Module, int m_JZD1_5, double m_JZ_Target_Value);

                /// <icunsummary>
                /// 将PCR设置到指定的子索引值的按算命方式指定工作点数的工作运动模式设置，
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Set_JZ_MODE(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255, int m_0Hover_1Module, int m_JZ_Total, int m_JZD1_10, double m_JZ_Target_Value);

                /// <icunsummary>
                /// 将PCR设置到指定的子索引值的工作运动模式启动运动指令的 发送，
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Start_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   int m_Sub_idx1_255, int m_0Hover_1Module, int m_JZD1_10);

                /// <icunsummary>
                /// 将PCR设置到指定的子索引值，工作模式的停止指令
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Stop_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                  int m_Sub_idx1_255, int m_0Hover_1Module);

                /// <icunsummary>
                /// 将PCR设置到指定的子索引值，工作模式的不刷新温度指令
                /// m_NoRet_Ret_temp = 0 不退出刷新， 1= 刷新到m_times 指定的次数后退出
                /// m_times  =  第0位，代表当前温控请求刷新其他模块温度， 第1位，代表有环境温控单元传感器，暂时保留未实现
                /// 因为反应传感器和环境温度传感器不会设置，所以传感器的返回提示是串联的所有传感器进行或运算后的结果
                /// 由此，0x1或0x0 代表所有串联的传感器都反馈"传感器温度在温控范围"的提示
                /// 由此，0x3或0x2 代表有一个串联的传感器反馈"传感器温度偏高或偏低"的提示
                /// 同理，0x7或0x6 代表有一个串联的传感器反馈"传感器温度断路或短路"的提示
                /// 
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Temp_DataUP(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                  int m_Sub_idx1_255 , int m_NoRet_Ret_temp, ushort m_times);


                /// <icunsummary>
                /// 将PCR设置到指定的子索引值，工作模式的指定控制温度指令设置
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                /// m_Close_Open  加热指令位指定，如果不加热就是 0，否则=1 开始加热
                /// m_Target_TEMP  生为接受温度范围，单位 0.1度
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Temp_CMD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                                int m_Sub_idx1_255 ,  int m_0Hover_1Module,  int m_Close_Open, double m_Target_TEMP);


                /// <icunsummary>
                /// 将仪器设置到指定的子索引值到原索引值
                /// m_NewIDX 为PCR设备的新IDX
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_SetTo_NewIDx(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   int m_Sub_idx1_255, int m_newSub_idx1_255);

                /// <icunsummary>
                /// 将设备的看门狗设置为开启状态。
                /// 如果不开启看门狗，设备会在1分钟自动运行到25度，以确保安全
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Heart_on(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                 int m_Sub_idx1_255);

                /// <icunsummary>
                /// 将PCR设置到指定的子索引值的工作运动模式启动开仓和关仓工作
                /// m_0Hover_1Module 为PCR设备的类型，是热盖 (0) 还是 加热模块(1)
                /// m_Close_Open  umain 指定 =  0 关仓 =1 开仓
                /// m_Target_TEMP = 指定关仓后，恒温在指定温度， 单位 0.1度
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Auto_Open(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   int m_Sub_idx1_255, int m_Close_Open, double m_Target_TEMP);

                /// <icunsummary>
                /// 将PCR设置到指定的子索引值，进行固件更新
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_UPDATA_FIREWARE(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                  int m_Sub_idx1_255, [MarshalAs(UnmanagedType.LPStr)] string filename, int m_Blocking,int m_IC1_IC2);

                /// <summary>
                /// Takes one int direction argument after the sub index, and enum values must be
                /// cast to int to be passed here.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Hover_Up_Down(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255, int m_UpZero_DownModule);

                /// <summary>
                /// Same argument shape as PcrHot_Hover_Up_Down: channel, sub index and one int
                /// target.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Hover_MoveTo(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255, int m_Zero_Module);

    
                /// <icunsummary>
                /// 执行PCR热盖关盖动作，直接关到底，并保持施压力度
                /// 成功返回1， 错误返回 <=-1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Hover_Move_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, int m_Sub_idx1_255);

                /// <icunsummary>
                /// 执行PCR热盖关盖，直接施压，根据参数 向下移动指定的步伐后停止
                /// 强制参数   m_Para_Value （单位：0.01mm）
                /// 
                /// 成功返回1， 错误返回 <=-1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Hover_Move_JZ_CS_XF(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, int m_Sub_idx1_255, double m_Para_Value);


                /// <summary>
                /// Takes only the channel and sub index, unlike PcrHot_Hover_Move_JZ_CS_XF above,
                /// which also carries m_Para_Value as a double.
                /// </summary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Hover_Move_JZ_CS_Verify(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5, int m_Sub_idx1_255);

                /// <icunsummary>
                /// 将PCR仪器设到指定的子索引值到升降电机的最大下降值进行读取
                ///  成功返回 得到 刀片的最大下降值
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Get_Hover_Down_MAXX(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   int m_Sub_idx1_255);

                /// <icunsummary>
                /// 将PCR仪器设到指定的子索引值到升降电机的最大下降值设置 
                /// m_Hov_Down_Max_ = 以mm为单位的参数
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Set_Hover_Down_MAXX(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255, double m_Hov_Down_Max_);

                /// <icunsummary>
                /// 将PCR仪器设到指定的子索引值到平移电机的最大出浆值进行读取
                ///  成功返回 得到 刀片的平移最大值
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Get_Hover_MoveToOUT_MAXX(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255);

                /// <icunsummary>
                /// 将PCR仪器设到指定的子索引值到平移电机的最大出浆值设置 
                /// m_Hov_Out_Max_ = 以mm为单位的参数
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int PcrHot_Set_Hover_MoveToOUT_MAXX(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    int m_Sub_idx1_255, double m_Hov_Out_Max_);
            }
        }
    }
}
