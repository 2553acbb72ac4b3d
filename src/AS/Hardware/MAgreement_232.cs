/*
 * Binds C# methods to exports of the native MAgreement_232.dll through P/Invoke, in two static
 * classes nested in the partial MAgreement_AS203 class. Each declaration names its export, uses
 * the Cdecl convention and returns the native int unchanged. No managed code or checks sit in
 * between, so arguments reach the DLL exactly as the caller passes them. Every call except Z_ZX_YC
 * takes a Work_TD first. The runtime loads the DLL on the first call, so a missing library or
 * export shows up as DllNotFoundException or EntryPointNotFoundException at that call, not at
 * startup.
 */
using AS.Model;
using System.Runtime.InteropServices;
using System.Windows;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        #region
        //X Z 轴共有模块外部函数部分
        public static class Z_Funtion
        {
            /// <summary>
            /// SuDu_Level, SuDu and JiaSuDu go to the DLL as plain 32-bit ints, with no range check
            /// on this side.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_SetSpeed_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_SetSpeed_level(Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);
            /// <summary>
            /// Blocking is an int while yc is a bool, which default marshaling sends as a 4-byte
            /// value; none of the five parameters has a default, so callers must pass all of them.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Format", CallingConvention = CallingConvention.Cdecl)]//Format，Xyz轴复位
            public static extern int Z_Format(Work_TD m_TD1_5, int SuDu, int JiaSuDu,int Blocking , bool yc);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_YDJC", CallingConvention = CallingConvention.Cdecl)]//移动静电线圈到当前位置
            public static extern int Z_YDJC(Work_TD m_TD1_5);


            [DllImport("MAgreement_232.dll", EntryPoint = "Z_230Set_TC_Mode", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_230Set_TC_Mode(Work_TD m_TD1_5, int m_0_1_2);

            /// <summary>
            /// The defaults for Blocking and Yc are compiled into each call site. A caller that
            /// omits them sends 0 and false, and a changed default only takes effect once the
            /// callers are rebuilt.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Yidong_JueDui", CallingConvention = CallingConvention.Cdecl)]//移动，绝对位置移动
            public static extern int Z_Yidong_JueDui(Work_TD m_TD1_5, int Location, int Blocking = 0, bool Yc = false);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Yidong_XianDui", CallingConvention = CallingConvention.Cdecl)]//移动，相对位置移动
            public static extern int Z_Yidong_XianDui(Work_TD m_TD1_5, int Location, int Blocking = 0, bool Yc = false);
            /// <summary>
            /// The _PHSJ variants take the same four arguments but declare no defaults, so both
            /// flags must be written out at every call.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Yidong_JueDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]//移动，绝对位置移动
            public static extern int Z_Yidong_JueDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Yidong_XianDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]//移动，相对位置移动
            public static extern int Z_Yidong_XianDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);
            /// <summary>
            /// The Z_TC_ moves require Blocking but still default Yc to false.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TC_Yidong_JueDui", CallingConvention = CallingConvention.Cdecl)]//移动，绝对位置移动
            public static extern int Z_TC_Yidong_JueDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc = false);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TC_Yidong_XianDui", CallingConvention = CallingConvention.Cdecl)]//移动，相对位置移动
            public static extern int Z_TC_Yidong_XianDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc = false);
            /// <summary>
            /// Z_ZX_YC is the only declaration in either class that takes no arguments at all.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_ZX_YC", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_ZX_YC();
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_JZ_FKDJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_JZ_FKDJ(Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_JZ_HGLW", CallingConvention = CallingConvention.Cdecl)]//静止，后挂离位（吸取位置往后移动）
            public static extern int Z_JZ_HGLW(Work_TD m_TD1_5);
            /// <summary>
            /// Momentidx and the three int values are passed without any range check here.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Set_Moment", CallingConvention = CallingConvention.Cdecl)]//静止 设置瞬时电流(1 到5)
            public static extern int Z_Set_Moment(Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Get_Moment", CallingConvention = CallingConvention.Cdecl)]//静止 获取瞬时电流(1 到5)
            public static extern int Z_Get_Moment(Work_TD m_TD1_5, int Momentidx);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Use_Moment", CallingConvention = CallingConvention.Cdecl)]//忙碌中 使用瞬时电流
            public static extern int Z_Use_Moment(Work_TD m_TD1_5, int Momentidx);
            /// <summary>
            /// Each byte array is passed as a pointer to its first element, with no length
            /// alongside it; a null array goes as a null pointer. Byte arrays are pinned for the
            /// call, so writes made by the native side show up in the caller's arrays.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_XF_CS", CallingConvention = CallingConvention.Cdecl)]//线缝测试(下发命令)
            public static extern int Z_XF_CS(Work_TD m_TD1_5,byte [] m_Mem1, byte [] m_Mem2);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_DQ_CS", CallingConvention = CallingConvention.Cdecl)]//当前位置测试(下发命令)
            public static extern int Z_DQ_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);
            /// <summary>
            /// m_ID is an unsigned 16-bit value, so an int argument needs an explicit cast, and in
            /// unchecked code 70000 would wrap to 4464.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Set_ID", CallingConvention = CallingConvention.Cdecl)]//设置ID (下发命令)
            public static extern int Z_Set_ID(Work_TD m_TD1_5, ushort m_ID);

            /// <summary>
            /// filename is marshaled as a null-terminated string in the default ANSI character set.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);
            /// <summary>
            /// Cdecl passes arguments by position, so this declaration must match the native
            /// parameter list in type and order exactly; here bytes and doubles interleave, and a
            /// mismatch is not caught at load time but hands the DLL wrong values.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TIP_TEST_F0", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_TIP_TEST_F0(Work_TD m_TD1_5,  
                byte F0_CvON,  
                byte F0_ConfV,  
                double F0_Loc1, 
                double F0_Loc2, 
                byte F0_Bclj,  
                byte F0_Ydlj);
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TMC_COOLCONF", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_TMC_COOLCONF(Work_TD m_TD1_5, 
                byte F1_coolconf0,  
                byte F1_coolconf1 ,  
                byte F1_coolconf2 ,  
                byte F1_coolconf3 ,  
                byte F1_bclj , 
                byte F1_ydlj);

            /// <summary>
            /// F2_type is a byte while the next three values are ints, and Blocking is the last
            /// parameter, with no default.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TMC_COOLSDSZ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_TMC_COOLSDSZ(Work_TD m_TD1_5,
                byte F2_type,
                 int F2_ydxc,
                 int F2_ydksxc,
                 int F2_ydjjjsd, 
                 int Blocking );
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TMC_Get_Cover", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_TMC_Get_Cover(Work_TD m_TD1_5);
 
            [DllImport("MAgreement_232.dll", EntryPoint = "Z_TMC_PD", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_TMC_PD(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", EntryPoint = "Z_Test_P", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z_Test_P(Work_TD m_TD1_5);

            
        }
        /// <summary>
        /// Second group of entry points, for the board calls, using the same DLL and Cdecl
        /// convention as Z_Funtion.
        /// </summary>
        public static class ZSB_ZSYTB_Funtion
        {
            //预训综合板
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSB_Open_Close", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ZSB_Open_Close(Work_TD m_TD1_5, int Open_Or_Close);
            /// <summary>
            /// Same signature as ZSB_Open_Close: both take the open/close choice as a plain int.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "MoveZSB_Open_Close", CallingConvention = CallingConvention.Cdecl)]
            public static extern int MoveZSB_Open_Close(Work_TD m_TD1_5, int Open_Or_Close);
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSYTB_Open_Close", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ZSYTB_Open_Close(Work_TD m_TD1_5, int Open_Or_Close);
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSYTB_Set_Now_YD", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ZSYTB_Set_Now_YD(Work_TD m_TD1_5 );
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSYTB_Set_MAX_Speed", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ZSYTB_Set_MAX_Speed(Work_TD m_TD1_5, byte m_Max_Speed_Value);
            /// <summary>
            /// ZSYTB_Set_Speed takes a signed 16-bit short (-32768 to 32767), while
            /// ZSYTB_Set_MAX_Speed takes an unsigned byte (0 to 255), so an int must be cast
            /// explicitly for either.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSYTB_Set_Speed", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ZSYTB_Set_Speed(Work_TD m_TD1_5, short m_Speed);
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSYTB_Close_DJ", CallingConvention = CallingConvention.Cdecl)]//关闭电机
            public static extern int ZSYTB_Close_DJ(Work_TD m_TD1_5);
            /// <summary>
            /// m_Role is an sbyte (-128 to 127); an int above 127 cast to it wraps negative in
            /// unchecked code, so 200 becomes -56.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "ZSYTB_Open_G_CMD", CallingConvention = CallingConvention.Cdecl)]
            public static extern int ZSYTB_Open_G_CMD(Work_TD m_TD1_5,sbyte m_Role);

            /// <summary>
            /// _ZSB gets the implicit values Open = 0 and Close = 1. The open/close calls above
            /// take an int, so a caller sends 1 by passing (int)_ZSB.Close, and nothing in the
            /// signatures ties the enum to them.
            /// </summary>
            public enum _ZSB
            {
                Open,
                Close
            }

        }

        #endregion

    }

}
