/*
 * Declares the native entry points of MAgreement_232.dll for an AS203 device as static extern
 * methods. They are grouped into nested static classes for the X-axis module, the P-axis module,
 * the magnetically coupled motor and the reagent cooler. Every extern returns an int that the
 * caller must interpret, and most take a Work_TD value that selects the channel the command goes
 * to. Three P-axis test methods chain several of these calls in a fixed order with sleeps between
 * them, and they stop early when a checked step returns -999. A motor error table pairs numeric
 * codes with severity and description strings for callers to look up.
 */
using System;
using System.Collections.Generic;


using System.Runtime.InteropServices;
using System.Threading;

using static AS.Hardware.MAgreement_AS203;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    // AS203设备侧功能命令集
    public partial class MAgreement_AS203
    {
        #region <<<<<<<< AS203 单体失能的机械臂指令集 Module X轴 >>>>>>>>
        /// <summary>
        /// X-axis commands as cdecl externs; under cdecl the caller cleans the stack, so each
        /// declared parameter list must match the native prototype exactly or arguments are
        /// misread. With default P/Invoke marshalling, bool is passed as a 4-byte value, string as
        /// an ANSI character pointer, byte[] as a pointer to its first element, and Work_TD as its
        /// underlying integer. Two entries differ from the rest: Test_BMQ takes the channel as a
        /// plain int rather than Work_TD, and ZX_YC takes no channel at all.
        /// </summary>
        public static class PcrArm_Module_X_Funtion
        {
            //设置结构体中的某些速度点的速度参数，和运动超时检查值（已弃用））
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_SetSpeed_level", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_SetSpeed_level(Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);

            //复位（已弃用）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Format", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Format(Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);

            //液动检测 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_YDJC", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_YDJC(Work_TD m_TD1_5);

            //意外绝对移动请求（冲突检测，并粗暴终止）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Yidong_JueDui", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Yidong_JueDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //意外相对移动请求（冲突检测，并粗暴终止）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Yidong_XianDui", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Yidong_XianDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //意外绝对移动请求（冲突检测，并粗暴终止）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Yidong_JueDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Yidong_JueDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //意外相对移动请求（冲突检测，并粗暴终止）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Yidong_XianDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Yidong_XianDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //意外绝对移动请求（冲突检测，并粗暴终止）-----指定速度
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Yidong_JueDui_Test_BMQ", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed, int TSpleed);

            //急性卡检测 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_ZX_YC", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_ZX_YC();

            //执行卡盒放卡动作
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_JZ_FKDJ", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_JZ_FKDJ(Work_TD m_TD1_5);

            //执行卡盒回钩落位指令（AS203 Y轴专用）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_JZ_HGLW", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_JZ_HGLW(Work_TD m_TD1_5);

            //设置瞬时速度参数寄存器
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Set_Moment", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Set_Moment(Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);

            //读取瞬时速度参数寄存器
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Get_Moment", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Get_Moment(Work_TD m_TD1_5, int Momentidx);

            //设置瞬时速度参数寄存器  
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Use_Moment", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Use_Moment(Work_TD m_TD1_5, int Momentidx);

            //请机械臂添加安全区域
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_XF_CS", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_XF_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            //请机械臂释放安全区域
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_DQ_CS", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_DQ_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            //中止
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Stop_ForRun", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Stop_ForRun(Work_TD m_TD1_5);

            //设置机械臂使用网络和ID
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_Set_ID", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_Set_ID(Work_TD m_TD1_5, UInt16 m_ID);

            //从U盘更新固件  
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrX_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);

            // Tip指令 扫描吸针
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_TIP_TEST_F0", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrX_TIP_TEST_F0(Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV, double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);

            // 试剂冰箱盖电机 设置运行时长
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_TMC_COOLCONF", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrX_TMC_COOLCONF(Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1, byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);

            // 试剂冰箱盖电机 功能设置
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_TMC_COOLSDSZ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrX_TMC_COOLSDSZ(Work_TD m_TD1_5, byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);

            // 试剂冰箱盖电机 获取上位机发送的命令
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrX_TMC_Get_Cover", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrX_TMC_Get_Cover(Work_TD m_TD1_5);

            //新线程执行编排任务
            private static void start_th(ThreadStart anyl)
            {
                // The thread is created for the given delegate but is neither stored nor joined,
                // so the caller gets no handle to wait on or to learn whether the work finished.
                Thread th = new Thread(anyl);
                // Start returns at once. A new Thread is a foreground thread by default, so a
                // running task keeps the process alive until the delegate returns.
                th.Start();
            }
        }
        #endregion

        #region <<<<<<<< AS203 单体失能的机械臂指令集 Module P轴 >>>>>>>>
        /// <summary>
        /// P-axis commands with the same marshalling rules as the X-axis class. The three Test_DS
        /// methods below are the only members here with managed bodies. Each is a fixed copy of one
        /// sequence bound to a different channel, so any change to the step order has to be
        /// repeated in all three to keep them equal.
        /// </summary>
        public static class PcrArm_Module_P_Funtion
        {
            //设置结构体中的某些速度点的速度参数，和运动超时检查值（已弃用））
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_SetSpeed_level", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_SetSpeed_level(Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);

            //复位
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Format", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Format(Work_TD m_TD1_5, int SuDu, int JiaSuDu, int Blocking,bool Yc);

            //外部绝对移动请求 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_XiYie_JueDui", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_XiYie_JueDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //外部相对移动请求 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_XiYie_XianDui", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_XiYie_XianDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
             
            //启动新奇迹的位置检查，用于辅助反应盘定位  
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_New_QY_JC_DS", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_New_QY_JC_DS(Work_TD m_TD1_5);

            //急性卡检测 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_ZX_YC", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_ZX_YC();

            //执行Data 信号检测 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Get_QY_DATA", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Get_QY_DATA(Work_TD m_TD1_5);

            //执行Result 处理  
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Get_QY_Result", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Get_QY_Result(Work_TD m_TD1_5);

            //意外绝对移动请求（内部主摇摆电机）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_ZhuYie_JueDui", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_ZhuYie_JueDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //意外绝对移动请求（内部主摇摆电机）
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_ZhuYie_XianDui", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_ZhuYie_XianDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            //平台清空杯子动作
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_QingKongBang", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_QingKongBang(Work_TD m_TD1_5,bool Yc);

            //气压检测动作
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_QiYa", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_QiYa(Work_TD m_TD1_5);

            //目标轮盘 准备反应采血
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_TZ", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_TZ(Work_TD m_TD1_5, int m_LJ,int m_Sudu, int m_JiaSuDu);

            //目标轮盘 反应杯放入指定轮盘 
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_FQ", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_FQ(Work_TD m_TD1_5, int m_LJ);

            //设置瞬时速度参数寄存器
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Set_Moment", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Set_Moment(Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);

            //读取瞬时速度参数寄存器
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Get_Moment", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Get_Moment(Work_TD m_TD1_5, int Momentidx);

            //设置瞬时速度参数寄存器  
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Use_Moment", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Use_Moment(Work_TD m_TD1_5, int Momentidx);

            //请机械臂添加安全区域
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_XF_CS", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_XF_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            //请机械臂释放安全区域
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_DQ_CS", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_DQ_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            //设置机械臂使用网络和ID
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_Set_ID", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_Set_ID(Work_TD m_TD1_5, UInt16 m_ID);

            //从U盘更新固件  
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public extern static int PcrYYQ_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);

            // Tip指令 扫描吸针
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_TIP_TEST_F0", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrYYQ_TIP_TEST_F0(Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV, double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);

            // 试剂冰箱盖电机 设置运行时长
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_TMC_COOLCONF", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrYYQ_TMC_COOLCONF(Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1, byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);

            // 试剂冰箱盖电机 功能设置
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_TMC_COOLSDSZ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrYYQ_TMC_COOLSDSZ(Work_TD m_TD1_5, byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);

            // 试剂冰箱盖电机 获取上位机发送的命令
            [DllImport("MAgreement_232.dll", EntryPoint = "PcrYYQ_TMC_Get_Cover", CallingConvention = CallingConvention.Cdecl)]
            public static extern int PcrYYQ_TMC_Get_Cover(Work_TD m_TD1_5);

            //此动作为测试转盘使用，请勿调用
            public static int PcrYYQ1_Test_DS(int m_Ds_Loc, int m_Ds_Sd, int m_Ds_Jsd)
            {
                // The position check is started on channel TD1 first. -999 is the only value
                // treated as failure here, and it is passed straight back, so the caller sees the
                // same code the native layer returned.
                if (PcrYYQ_New_QY_JC_DS(Work_TD.TD1) == -999)
                {
                    return -999;
                }
                // A fixed 200 ms pause comes before the speed is set. These sleeps are the only
                // pacing between the native calls, so shortening or removing them changes the
                // timing the device sees between commands.
                Thread.Sleep(200);


              
                // Speed level 6 is loaded with the caller's speed and acceleration. This return
                // value is not compared with -999, so the sequence continues whatever the call
                // returns.
                PcrYYQ_SetSpeed_level(Work_TD.TD1, 6, m_Ds_Sd, m_Ds_Jsd);

                // The XiYie_XianDui entry is called with Blocking 0 and Yc true. A -999 here
                // returns before the ZX_YC and Get_QY_Result steps, so no result is read after a
                // failed move.
                if (PcrYYQ_XiYie_XianDui(Work_TD.TD1, m_Ds_Loc, 0, true) == -999)
                {
                    return -999;
                }
                // A second 200 ms pause follows the move call and comes before the check step.
                Thread.Sleep(200);
                // ZX_YC takes no channel argument, so this step is the identical call in all three
                // test methods; only the channels passed to the other steps differ.
                if (PcrYYQ_ZX_YC() == -999)
                {
                    return -999;
                }
                // The longest pause, 800 ms, sits between the check and the result read. A full
                // successful run therefore sleeps 200 + 200 + 800 = 1200 ms on top of the native
                // call time, and the calling thread is blocked for all of it.
                Thread.Sleep(800);

                // Whatever Get_QY_Result returns, including -999 or any other code, becomes the
                // method's result unchanged; no step maps it to a success or failure flag.
                return PcrYYQ_Get_QY_Result(Work_TD.TD1);
            }

            //此动作为测试转盘使用，请勿调用
            public static int PcrYYQ2_Test_DS(int m_Ds_Loc, int m_Ds_Sd, int m_Ds_Jsd)
            {
                // Same sequence as the TD1 method, except that every channel-bound call uses TD2.
                if (PcrYYQ_New_QY_JC_DS(Work_TD.TD2) == -999)
                {
                    return -999;
                }
                Thread.Sleep(200);



                // Level 6 with the caller's speed and acceleration is sent to TD2 only, and as in
                // the TD1 copy its return value is not checked.
                PcrYYQ_SetSpeed_level(Work_TD.TD2, 6, m_Ds_Sd, m_Ds_Jsd);

                if (PcrYYQ_XiYie_XianDui(Work_TD.TD2, m_Ds_Loc, 0, true) == -999)
                {
                    return -999;
                }
                Thread.Sleep(200);
                if (PcrYYQ_ZX_YC() == -999)
                {
                    return -999;
                }
                Thread.Sleep(800);

                // TD2's result code is returned as is.
                return PcrYYQ_Get_QY_Result(Work_TD.TD2);
            }

            //此动作为测试转盘使用，请勿调用
            public static int PcrYYQ3_Test_DS(int m_Ds_Loc, int m_Ds_Sd, int m_Ds_Jsd)
            {
                // TD3 copy of the sequence. A -999 from any checked step returns at once and skips
                // all remaining sleeps, so a failure at this first step returns without any delay.
                if (PcrYYQ_New_QY_JC_DS(Work_TD.TD3) == -999)
                {
                    return -999;
                }
                Thread.Sleep(200);



                // Speed level 6 is set for TD3 only, with the same unchecked return value.
                PcrYYQ_SetSpeed_level(Work_TD.TD3, 6, m_Ds_Sd, m_Ds_Jsd);

                if (PcrYYQ_XiYie_XianDui(Work_TD.TD3, m_Ds_Loc, 0, true) == -999)
                {
                    return -999;
                }
                Thread.Sleep(200);
                if (PcrYYQ_ZX_YC() == -999)
                {
                    return -999;
                }
                Thread.Sleep(800);

                // TD3's result code is returned unchanged.
                return PcrYYQ_Get_QY_Result(Work_TD.TD3);
            }
        }
        #endregion
         
        #region <<<<<<<< AS203 磁耦合电机 >>>>>>>>
        /// <summary>
        /// Five native motor entry points and a code table. Every nonzero code in HYB_Err is a
        /// single bit. For example, 0x0044 is 0x0040 | 0x0004, so an error word with that value
        /// matches both the short-circuit entry and the stall entry when tested with a bitwise AND.
        /// The 0x0000 entry matches only an exact zero. HYB_Get_Error returns int while the table
        /// codes are ulong, so comparing the two needs an explicit conversion.
        /// </summary>
        public static class HYB_Funtion
        {
            //设置磁耦合电机启动单位时间所走步数及启动时间  
            [DllImport("MAgreement_232.dll", EntryPoint = "HYB_Set_zs_sj", CallingConvention = CallingConvention.Cdecl)]
            public extern static int HYB_Set_zs_sj(Work_TD m_TD1_5, byte m_ZS, double m_SJ);

            //移除报警（错误复位） 
            [DllImport("MAgreement_232.dll", EntryPoint = "HYB_Error_Reset", CallingConvention = CallingConvention.Cdecl)]
            public extern static int HYB_Error_Reset(Work_TD m_TD1_5, byte m_ZS);

            //设置磁耦合电机可运行的速度范围  
            [DllImport("MAgreement_232.dll", EntryPoint = "HYB_Set_zsjz", CallingConvention = CallingConvention.Cdecl)]
            public extern static int HYB_Set_zsjz(Work_TD m_TD1_5, UInt16 m_Min_zs, UInt16 m_Max_zs);

            //读取磁耦合电机错误代码  
            [DllImport("MAgreement_232.dll", EntryPoint = "HYB_Get_Error", CallingConvention = CallingConvention.Cdecl)]
            public extern static int HYB_Get_Error(Work_TD m_TD1_5);

            //从U盘更新固件  
            [DllImport("MAgreement_232.dll", EntryPoint = "HYB_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public extern static int HYB_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);

            //附加信息
            public static HYB_Errtype[] HYB_Err = { 
                new HYB_Errtype(0x0000, " "      , "   无故障"),
                new HYB_Errtype(0x0001, " 严重"  , "   电机驱动IC温度超温"),
                new HYB_Errtype(0x0002, " 一般报警 ", "   电机驱动IC温度过温"),
                new HYB_Errtype(0x0004, " 严重报警 ", "   电机线短路报警"),
                new HYB_Errtype(0x0010, " 严重报警 ", "   电机回零失败"),
                new HYB_Errtype(0x0020, " 严重报警 ", "   电机回零(移出）失败"),
                new HYB_Errtype(0x0040, " 严重报警 ", "   电机移动失败/堵转"),       
                new HYB_Errtype(0x0100, " 严重报警 ", "   存储芯片损坏"), 
                new HYB_Errtype(0x0200, " 严重报警 ", "   存储芯片设置参数丢失"), 
                new HYB_Errtype(0x0400, " 严重报警 ", "   存储芯片校准参数丢失"), 
                new HYB_Errtype(0x0800, " 严重报警 ", "   存储芯片开启参数丢失"), 
                new HYB_Errtype(0x1000, " 严重报警 ", "   串口通信故障（AS208用-无液面探测功能）"), 
                new HYB_Errtype(0x2000, " 严重报警 ", "   型号识别错误（AS203 P轴专用）"), 
                new HYB_Errtype(0x4000, " 严重报警 ", "   ID不正确（LED长亮）"),       
                new HYB_Errtype(0x8000, " 严重报警 ", "   CAN通讯出错"),       
     
            };

            //错误代码描述
            public struct HYB_Errtype
            {
                /// <summary>
                /// The numeric code is held as a ulong, which is wide enough for the 16-bit values
                /// used in HYB_Err.
                /// </summary>
                public ulong m_Err { get; set; }
                /// <summary>
                /// Severity label. The table strings carry surrounding spaces, so trim them before
                /// comparing or displaying them in aligned text.
                /// </summary>
                public string m_ErrType { get; set; }
                /// <summary>
                /// Description text, which the table also pads with leading spaces.
                /// </summary>
                public string m_ErrorCN { get; set; }

                /// <summary>
                /// `: this()` zero-initialises the struct first. Without it, C# versions before 11
                /// reject assigning auto-properties in a struct constructor because the backing
                /// fields are not yet definitely assigned.
                /// </summary>
                public HYB_Errtype(ulong m_idx, string m_Type, string m_CN) : this()
                {
                    m_Err = m_idx;
                    m_ErrType = m_Type;
                    m_ErrorCN = m_CN;
                }
            }
        }
        #endregion
        #region <<<<<<<< 大部件 试剂冰箱 >>>>>>>>
        public static partial class AUCOOLER_Funtion
        {
            //ATSE固件内置器件列表
            public static Dictionary<UInt32, Au_ALL_Cmp_Name> CodeToAuHardwareInfo
            {
                // The property is get-only and exposes a dictionary that maps UInt32 codes to
                // Au_ALL_Cmp_Name values for the cooler's built-in components.
                get
                {
                    // Each read goes straight to CodeToAuHardwareInfoList, with no caching,
                    // locking or other logic in the getter.
                    return CodeToAuHardwareInfoList;
                }
            }
        }
        #endregion

    }
}
