/*
 * Declares the device type codes for this family of modules and a nested class of native entry
 * points into MAgreement_232.dll for the shaker board. Each entry uses the cdecl calling
 * convention, so the declared parameter order and widths must match the exported functions
 * exactly. Every call takes the communication channel as a Work_TD value, then a type index and a
 * sub index, followed by command arguments. Each returns an int, documented as 1 or a read value
 * on success and -1 or below on failure. No argument is checked here before it reaches the
 * library, and the firmware update call marshals its file name as a null-terminated ANSI string.
 */
using AS.Hardware;
using System.Runtime.InteropServices;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        public static partial class AUCOOLER_Funtion
        {

            /// <summary>
            /// Type codes with explicit, non-contiguous values: 0, 1 to 4, 7, 8, 13, 14, 31, 36, 39
            /// and 40 to 51. Casting an integer from a gap, such as 5 or 20, still yields an
            /// Au_code_Type value, but that value has no name and Enum.IsDefined reports false for
            /// it. Code that turns numbers into this enum should check before relying on a name.
            /// </summary>
            public enum Au_code_Type
            {
                /// <summary>
                /// Zero is the default of the enum, so an uninitialised field or
                /// default(Au_code_Type) reads as this member rather than as any device type.
                /// </summary>
                Error_Def_0 = 0,
                /// <summary>
                /// The Be_ group occupies 1 to 4 and 7 to 8. The values 5 and 6 are skipped, so
                /// Be_Shaker1530C + 1 is not a named member.
                /// </summary>
                Be_Shaker3020 = 1,
                Be_Shaker2030 = 2,
                Be_Shaker5012 = 3,
                Be_Shaker1530C=4,
                /// <summary>
                /// Each T member here is its base member plus 6: Be_Shaker3020 is 1 and
                /// Be_Shaker3020T is 7, and Be_Shaker2030 is 2 and Be_Shaker2030T is 8.
                /// </summary>
                Be_Shaker3020T = 7,
                Be_Shaker2030T  = 8,

                /// <summary>
                /// Be_Cooler and Be_Heater take 13 and 14, which leaves 9 to 12 unnamed.
                /// </summary>
                Be_Cooler = 13,
                Be_Heater = 14,

                /// <summary>
                /// Au_ members start at 31, and 32 to 35 and 37 to 38 are unnamed. Au_Cooler,
                /// Au_Heater and Au_HeatedLid are the only Au_ members below 40.
                /// </summary>
                Au_Cooler = 31 ,
                Au_Heater = 36 ,
                Au_HeatedLid = 39,
                /// <summary>
                /// From 40 the Au_ shaker codes run without gaps up to 51, so a range test of 40 to
                /// 51 inclusive covers exactly the named Au_ shaker members.
                /// </summary>
                Au_Shaker3020  = 40,
                Au_Shaker2030  = 41,
                Au_Shaker5012  = 42,
                /// <summary>
                /// Each L member is its base member plus 3: Au_Shaker3020 is 40 and Au_Shaker3020L
                /// is 43, and Au_Shaker5012 is 42 and Au_Shaker5012L is 45.
                /// </summary>
                Au_Shaker3020L = 43,
                Au_Shaker2030L = 44,
                Au_Shaker5012L = 45,
                /// <summary>
                /// The T and TL members pair with an offset of 2: Au_Shaker3020T is 46 and
                /// Au_Shaker3020TL is 48, and Au_Shaker2030T is 47 and Au_Shaker2030TL is 49.
                /// </summary>
                Au_Shaker3020T = 46,
                Au_Shaker2030T = 47,
                Au_Shaker3020TL = 48,
                Au_Shaker2030TL = 49,
                /// <summary>
                /// The 1530C pair uses an offset of 1 (50 and 51), so no single offset turns every
                /// base member into its L form.
                /// </summary>
                Au_Shaker1530C = 50,
                /// <summary>
                /// Au_Shaker1530CL is the highest member at 51. The trailing comma after it is
                /// allowed in C# enums and adds no member.
                /// </summary>
                Au_Shaker1530CL = 51,
            }



            //============================= 摇床模块 ===========================//
            public class AuShaker
            {

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，连接管理会自动寻找到对应地址的AS168设备 (最大值255)
                ///  Set_to_Addr 指定的子索引值
                ///  成功返回 摇床 的 机械Home设置强度
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Set_to_Subidx(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, uint new_Sub_idx1_255);



                /// <icunsummary>
                /// 将摇床设置到指定的子索引值， 读取摇床电机当前的运动状态和温度集输入栈状态，获取当前到温度
                /// 成功返回 得到当前 摇床值 
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Read_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);


                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，设置摇床电机的同步标志 
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Set_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_JzDs, int m_JzDw, double m_JzWd_Value);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，启动摇床电机的同步运动
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Start_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_JzDs, int m_JzDw);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，停止摇床电机的同步运动
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Stop_JZ(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，控制器重启到出厂设置和保存参数到E2PROM功能
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Set_Factory(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255,int m_Restory_Save_Cmd);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，设置摇床振动方式
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Set_WDUP(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_UP_YN, int Times);


                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，设置摇床风扇模式
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Set_FY_WD(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_OpenFY_YN, double m_WD_value);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，设置摇床风扇模式
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_FS_Close_Open(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_OpenFS_YN);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，设置摇床的ID好，用来在未来的CAN通信中互相识别（0-65535之间设置）
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Set_ID(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255,ushort m_ID);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，通过HEART型号获取摇床设备的型号和上位机通信接口板信息
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_Heart_Out(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);

                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，用于取出仓位和恢复仓位工作
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_Auto_Open(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_Open_Or_Close, double m_Template);


                /// <icunsummary>
                /// 将摇床设置到指定的子索引值，用于摇床控制板固件升级
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]

                public static extern int AUShaker_UPDATA_FIREWARE(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, [MarshalAs(UnmanagedType.LPStr)] string filename, int Blocking,int m_IC1_IC2);

                //====================== AUCOOLER 震荡摇床 ====================================
                /// <icunsummary>
                /// 获取电机转动速度
                ///  成功返回 
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_Ret_ELE_Speed(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_No_Yes_Ret, int m_Ret_Times);

                /// <icunsummary>
                /// 电机步进方式走步进数，16细分
                ///  成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_ELE_Run(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                   uint m_Skaner_TypeIDX, uint m_Sub_idx1_255, int m_Stop_Start_Run, int m_Speeds_RPM);

                /// <icunsummary>
                /// 将转动电机设置到Z零位
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_SteperELE_toZero(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);

                /// <icunsummary>
                /// 将转动电机设置到锁紧位置
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_SteperELE_toClamp(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);

                /// <icunsummary>
                /// 将转动电机设置到解锁位置
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_SteperELE_toRelease(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);

                /// <icunsummary>
                /// 将转动电机停止运动
                /// 成功返回 1
                /// 错误返回 <= -1
                /// </icunsummary>
                [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
                public static extern int AUShaker_SteperELE_Stop(MAgreement_AS203.AS203_SYS_.Work_TD m_TD1_5,
                    uint m_Skaner_TypeIDX, uint m_Sub_idx1_255);


            }
        }
    }
}
