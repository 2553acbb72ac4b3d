/*
 * Wraps the injection control board as native calls into MAgreement_232.dll, plus two managed
 * helpers that spread one request over several module numbers. The enums name the module numbers 1
 * to 4, the module or heated cover selector, and close or open. The helpers call the single-module
 * natives in a fixed order and treat any negative return as failure. They stop at the first
 * failure, so after a false result the modules before the failing one have already been queried or
 * written.
 */
using System;
using System.Runtime.InteropServices;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        /// <summary>
        /// None of the natives here takes a type index: the board is reached through the channel,
        /// plus a module number or selector where the signature has one.
        /// </summary>
        public static class JYKZB_Funtion
        {
            //============================= 注射控制板 ===========================//
            public enum JYKZB_Module_TD
            {
                /// <summary>
                /// Values start at 1, matching the 1-based loop in JYKZB_CX_JZCS_ALL_Module.
                /// default(JYKZB_Module_TD) is 0 and has no name.
                /// </summary>
                ModuleTD1 = 1,
                ModuleTD2 = 2,
                ModuleTD3 = 3,
                ModuleTD4 = 4,
            }


            public enum JYKZB_Hand
            {
                /// <summary>
                /// Module is 1 and HeatCover is 2, so this enum cannot stand in for the 0 for
                /// heated cover and 1 for module convention used by the PCR wrappers.
                /// </summary>
                Module = 1,
                HeatCover = 2,
            }

            public enum JYKZB_Module_Close_Open
            {
                /// <summary>
                /// Close is 0 and Open is 1, so default(JYKZB_Module_Close_Open) is Close.
                /// </summary>
                Close = 0,
                Open = 1,
            }

            /// <icunsummary>
            /// 将注射控制板设置到指定的子索引值，用于固件时程序运行状态读取
            /// 根据当前连接通道查询子模块，如果子模块掉线，会返回错误，重启自动恢复
            /// 成功返回 程序状态代码值
            /// 错误返回 <= -1
            /// </icunsummary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_CX_JZCS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Module_no1_4);


            /// <icunsummary>
            /// 将注射控制板设置到指定的子索引值，用于进行模块工作-工作指令设置
            /// 根据当前连接通道查询子模块，如果子模块掉线，会返回错误，重启自动恢复
            /// 成功返回 = 1
            /// 错误返回 <= -1
            /// </icunsummary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Set_JZCS(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Module_TD1_4, UInt32 m_JZD1_5, double m_JZ_Target_Value);

            /// <summary>
            /// Start and stop share one argument list: the channel, a module-or-heated-cover
            /// selector and a point index.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Start_WDJZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Module_or_HeatCover, UInt32 m_Module_Ds1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Stop_WDJZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Module_or_HeatCover, UInt32 m_Module_Ds1_5);

            /// <summary>
            /// Has no module argument, so the self-check is addressed by the channel alone.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Check_Self(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// m_EveTimes is passed straight through as an unsigned count alongside the
            /// close-or-open flag, and nothing here bounds it.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Temp_DataUP(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Close_or_Open, UInt32 m_EveTimes);
            /// <summary>
            /// The heated cover and module commands share one signature: a close-or-open flag, a
            /// target temperature as double and a count.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Heat_Cover_CMD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Close_or_Open, double m_Target_Temp, UInt32 m_EveTimes);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Module_CMD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Close_or_Open, double m_Target_Temp, UInt32 m_EveTimes);
            /// <summary>
            /// Open_HeatCover takes a close-or-open flag, while Move_HeatCover below takes a
            /// zero-or-modules position selector.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Open_HeatCover(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Close_or_Open);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Move_HeatCover(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Zero_or_Modules);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Temp_runOK(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Module_or_HeatCover);
            /// <summary>
            /// m_Recovery_or_Save picks restore or save by value. The shaker counterpart takes the
            /// same kind of choice as int rather than UInt32.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_Set_Factory(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                UInt32 m_Recovery_or_Save);

            /// <summary>
            /// The file name is marshalled as an ANSI LPStr. Unlike the shaker and PCR firmware
            /// calls, there is no IC selector argument.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 JYKZB_UPDATA_FIREWARE(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                [MarshalAs(UnmanagedType.LPStr)] string filename, int Blocking);


            /// ---------- 以下是此文件的扩展函数，在 MAgreement_AS203.cs 中没有的函数 --------------------

            /// <icunsummary>
            /// 查询模块JZ电机校准参数， 一次性查询所有模块校准参数
            /// 根据当前连接通道查询子模块，如果子模块掉线，会返回错误，重启自动恢复
            /// 成功返回 TRUE
            /// 错误返回 FALSE
            /// </icunsummary>
            public static bool JYKZB_CX_JZCS_ALL_Module(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5)
            {
                // Module numbers are 1-based, so the loop runs i = 1, 2, 3, 4 and makes at most
                // four native calls.
                for (UInt32 i = 1; i <= 4; ++i)
                {
                    // Only the sign of the result is used and the returned status code is
                    // discarded. Callers that need the value must call JYKZB_CX_JZCS themselves.
                    if (JYKZB_CX_JZCS(m_TD1_5, i) < 0)
                    {
                        // Returning here skips the remaining modules: if module 2 fails, modules 3
                        // and 4 are never queried.
                        return (false);
                    }
                }

                // Reached only when all four calls returned 0 or more.
                return (true);
            }




            /// <summary>
            /// Writes one calibration point to modules 1, 2 and 3, each with its own target value
            /// and all sharing the point index m_JZD1_5.
            /// </summary>
            public static bool JYKZB_Set_JZCS_ALL_Module(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                                UInt32 m_JZD1_5, double m_JZ_TD1_Target_Value, double m_JZ_TD2_Target_Value,
                                double m_JZ_TD3_Target_Value)
            {
                // The point index is checked before any native call, so 0 or 6 returns false and
                // nothing is sent to the board.
                if (m_JZD1_5 < 1 || m_JZD1_5 > 5)
                {
                    return false;
                }

                // Module 1 is written first, so a failure here leaves all three modules unchanged.
                if (JYKZB_Set_JZCS(m_TD1_5, 1, m_JZD1_5, m_JZ_TD1_Target_Value) < 0)
                {
                    return false;
                }
                // If module 2 fails, module 1 already holds its new target and is not reverted.
                if (JYKZB_Set_JZCS(m_TD1_5, 2, m_JZD1_5, m_JZ_TD2_Target_Value) < 0)
                {
                    return false;
                }
                // Likewise, when this call fails, modules 1 and 2 keep their new targets.
                if (JYKZB_Set_JZCS(m_TD1_5, 3, m_JZD1_5, m_JZ_TD3_Target_Value) < 0)
                {
                    return false;
                }

                return (true);

            }
        }
    }
}
