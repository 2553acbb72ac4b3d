/*
 * Declares three static classes of Cdecl platform-invoke entry points into MAgreement_232.dll,
 * plus two enums of small fixed integer codes. Nothing here holds state or checks a result: each
 * method passes its arguments to one native export and returns that export's int unchanged, so
 * callers must read the return codes themselves. Almost every call takes a Work_TD first, brought
 * in through the static import of AS203_SYS_. The DLL is found and loaded on the first call to any
 * of these methods, not when the classes load, and all three classes share that one loaded
 * library.
 */
using System.Runtime.InteropServices;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        /// <summary>
        /// Each import's EntryPoint binds a C# name prefixed BufDoors_ to a native export prefixed
        /// BufDoor_. The C# method can therefore be renamed freely, but the EntryPoint string must
        /// match the DLL's export exactly. A mismatch throws EntryPointNotFoundException only when
        /// that method is first called, not at startup.
        /// </summary>
        public static class BUFDOORS_Funtion
        {
            /// <summary>
            /// The values are explicit, so reordering the members does not change them. With the
            /// default int underlying type, (int)BUFDOORS_td_Type.R_DOOR_DJ is 2.
            /// </summary>
            public enum BUFDOORS_td_Type
            {
                LR_Move_DJ = 0,//左右门一起动
                L_DOOR_DJ = 1,//左门单独动
                R_DOOR_DJ = 2,//右门单独动
            }

            /// <summary>
            /// All three values go to the native side as 32-bit ints by value, and nothing on this
            /// side checks their ranges.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_SetSpeed_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_SetSpeed_level(Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);

            /// <summary>
            /// Yc is a C# bool, which default marshalling sends as a 4-byte Win32 BOOL (0 or 1).
            /// The native parameter must therefore be int-sized, not a 1-byte bool. The same
            /// applies to every Yc parameter below.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Format", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Format(Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_YDJC", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_YDJC(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_DoorCheck", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_DoorCheck(Work_TD m_TD1_5);

            /// <summary>
            /// The four Yidong imports, with and without _PHSJ, share the signature (Work_TD,
            /// Location, Blocking, Yc). Only the EntryPoint string tells them apart, so an error in
            /// that string calls a different export without any compile or load error.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Yidong_JueDui", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Yidong_JueDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Yidong_XianDui", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Yidong_XianDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Yidong_JueDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Yidong_JueDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Yidong_XianDui_PHSJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Yidong_XianDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            /// <summary>
            /// The first argument is a plain int, not a Work_TD. This is the only BufDoors import
            /// whose first parameter is an int, and all four int arguments can be swapped without a
            /// compiler warning.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Yidong_JueDui_Test_BMQ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed, int TSpleed);

            /// <summary>
            /// Takes no arguments and passes no Work_TD, so nothing on the managed side chooses a
            /// target for this call.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_ZX_YC", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_ZX_YC();

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_JZ_FKDJ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_JZ_FKDJ(Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_JZ_HGLW", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_JZ_HGLW(Work_TD m_TD1_5);

            /// <summary>
            /// Set, Get and Use all take the same Momentidx. Set also passes three ints in the
            /// order MomentFree, MomentKeep, MomentSport, and because all are int, swapping them
            /// still compiles.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Set_Moment", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Set_Moment(Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Get_Moment", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Get_Moment(Work_TD m_TD1_5, int Momentidx);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Use_Moment", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Use_Moment(Work_TD m_TD1_5, int Momentidx);

            /// <summary>
            /// Byte arrays are blittable, so the marshaller pins them and passes pointers to their
            /// first elements. Bytes the native code writes are visible in the caller's arrays
            /// after the call returns. No lengths are passed, so each array must be at least as
            /// long as the native side reads or writes. A null array arrives as a null pointer.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_XF_CS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_XF_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_DQ_CS", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_DQ_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            /// <summary>
            /// m_ID is a ushort, so an int ID needs a cast, and an unchecked cast wraps:
            /// (ushort)70000 gives 4464 (70000 − 65536).
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_Set_ID", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_Set_ID(Work_TD m_TD1_5, ushort m_ID);

            /// <summary>
            /// No CharSet is set, so filename is sent as a null-terminated narrow (ANSI) copy that
            /// is valid only for the duration of the call. Blocking is an int here, not a bool like
            /// Yc.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_UPDATA_FIREWARE", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);

            /*电子锁部分*/
            //TIP
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_TIP_TEST_F0", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_TIP_TEST_F0(Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV, double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);

            //TMC
            //温变系数设置
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_TMC_COOLCONF", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_TMC_COOLCONF(Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1, byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);
            //速度和温范围设置
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_TMC_COOLSDSZ", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_TMC_COOLSDSZ(Work_TD m_TD1_5, byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);
            //获取封条状态
            [DllImport("MAgreement_232.dll", EntryPoint = "BufDoor_TMC_Get_Cover", CallingConvention = CallingConvention.Cdecl)]
            public static extern int BufDoors_TMC_Get_Cover(Work_TD m_TD1_5);

        }

        /// <summary>
        /// These imports set no EntryPoint, so each C# method name is itself the export looked up
        /// in the DLL. Renaming a method here changes which symbol is bound, and the call fails on
        /// first use if no export has that name.
        /// </summary>
        public static class CENTRDEV_Funtion
        {
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_Read_Oripoint(Work_TD m_TD1_5);

            /// <summary>
            /// The mode is passed as a bare int, so the compiler does not restrict it to any set of
            /// values.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_Lock_Unlock_DJ(Work_TD m_TD1_5, int m_Lock_Unlock_ELE_Mode);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_Format(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_AB_Transpostion(Work_TD m_TD1_5, int m_Transpos_AB);

            /// <summary>
            /// m_Speeds and m_TsTimes are both int and sit next to each other, so swapping them
            /// still compiles.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_Continue_Max_Speed(Work_TD m_TD1_5, int m_Speeds, int m_TsTimes);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_Continue_Stat(Work_TD m_TD1_5);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_Continue_Stop(Work_TD m_TD1_5, int m_ORD_AB, int m_TsTimes);

            /// <summary>
            /// m_Weit_Value is a byte, so it holds 0 to 255, and an unchecked (byte)300 becomes 44
            /// (300 − 256).
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_WeitT_jz(Work_TD m_TD1_5, int m_ORD_NL, byte m_Weit_Value);

            /// <summary>
            /// The single byte array is pinned for the call, so whatever the native side writes
            /// into it is visible afterwards. Its length is not passed, so it must be large enough
            /// for what the native side reads or writes.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_RW_jz(Work_TD m_TD1_5, int m_Read_Write, byte[] m_RW_Value);

            /// <summary>
            /// filename uses the same default ANSI marshalling as the door firmware call.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrDev_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);
        }

        /// <summary>
        /// Has the same members and signatures as BufDoors_Funtion, with CentrxEle_ names, except
        /// that it has no DoorCheck. Because these imports carry no EntryPoint, each name must
        /// exist exactly as written in the DLL.
        /// </summary>
        public static class CENTRXELE_Funtion
        {
            /// <summary>
            /// Explicit values 0 to 3, so (int)CENTRXELE_td_Type.Right_GoUP_Down_DJ is 3 however
            /// the members are ordered.
            /// </summary>
            public enum CENTRXELE_td_Type
            {
                Left_Cover_DJ = 0,//左柜门打开
                Left_GoUP_Down_DJ = 1,//左柜门上下动作
                Right_Cover_DJ = 2,//右柜门打开
                Right_GoUP_Down_DJ = 3,//右柜门上下动作
            }
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_SetSpeed_level(Work_TD m_TD1_5, int SuDu_Level, int SuDu, int JiaSuDu);

            /// <summary>
            /// As with the door import, Yc goes to the native side as a 4-byte BOOL.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Format(Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_YDJC(Work_TD m_TD1_5);


            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Yidong_JueDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Yidong_XianDui(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Yidong_JueDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Yidong_XianDui_PHSJ(Work_TD m_TD1_5, int Location, int Blocking, bool Yc);

            /// <summary>
            /// Like its door counterpart, this takes a plain int first instead of a Work_TD.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed, int TSpleed);

            /// <summary>
            /// Has no parameters, so no Work_TD selects a target for it.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_ZX_YC();

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_JZ_FKDJ(Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_JZ_HGLW(Work_TD m_TD1_5);


            /// <summary>
            /// Get and Use must receive the same Momentidx that was set. The three int values
            /// follow it in the order MomentFree, MomentKeep, MomentSport.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Set_Moment(Work_TD m_TD1_5, int Momentidx, int MomentFree, int MomentKeep, int MomentSport);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Get_Moment(Work_TD m_TD1_5, int Momentidx);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Use_Moment(Work_TD m_TD1_5, int Momentidx);

            /// <summary>
            /// The arrays are pinned and passed without lengths, exactly as for the door parameter
            /// calls.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_XF_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_DQ_CS(Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            /// <summary>
            /// The same 16-bit limit applies: an unchecked cast of an int ID above 65535 wraps to a
            /// different ID.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_Set_ID(Work_TD m_TD1_5, ushort m_ID);

            /// <summary>
            /// Sends filename as a narrow ANSI string, with Blocking as an int.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);

            /*电子锁部分*/
            //TIP
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_TIP_TEST_F0(Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV, double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);

            //TMC
            //温变系数设置
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_TMC_COOLCONF(Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1, byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);
            //速度和温范围设置
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_TMC_COOLSDSZ(Work_TD m_TD1_5, byte F2_type, int F2_ydxc, int F2_ydsd, int F2_ydjjjsd, int Blocking);
            //获取封条状态
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int CentrxEle_TMC_Get_Cover(Work_TD m_TD1_5);

        }
    }
}
