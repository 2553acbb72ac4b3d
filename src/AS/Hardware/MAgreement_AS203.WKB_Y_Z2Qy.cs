/*
 * Declares entry points into the native library MAgreement_232, grouped into four nested static
 * classes of the partial MAgreement_AS203 class. No managed logic runs here. Each call goes
 * through P/Invoke with the Cdecl convention and returns the native int unchanged. Most calls pass
 * an AS203_SYS_.Work_TD value first, followed by scalar, array or string arguments. The library is
 * loaded, and each entry point is looked up, on that method's first call, so a missing DLL or
 * export shows up then as DllNotFoundException or EntryPointNotFoundException, not at startup. The
 * enums are plain value sets that callers cast to the int or uint parameters.
 */
using System.Runtime.InteropServices;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        /// <summary>
        /// No attribute sets EntryPoint, so each method binds to the native export with exactly its
        /// own name; renaming a method, even only in letter case, breaks that binding on the next
        /// call.
        /// </summary>
        public static class WKB_Funtion
        {
            ///温控板
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Wendu_JZ(AS203_SYS_.Work_TD m_TD1_5, ushort WD_TD_Ser1_12, byte JZ_D_1_3);

            /// <summary>
            /// Cdecl makes the caller pop the arguments on 32-bit x86, so each declared parameter
            /// list must match the native prototype in count, order and width. Here the ushort
            /// crosses as 16 bits and the double as a 64-bit IEEE value.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Wendu_JZ_Stop(AS203_SYS_.Work_TD m_TD1_5, ushort WD_TD_Ser1_12, double JZ_WD_Value);


            /// <summary>
            /// The byte On_Off is not limited to 0 and 1 by any managed check; any value from 0 to
            /// 255 reaches the native side as given.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Wendu_Ret_Mode(AS203_SYS_.Work_TD m_TD1_5, byte On_Off, ushort Ret_Times);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Wendu_HY_Mode(AS203_SYS_.Work_TD m_TD1_5, byte On_Off, ushort TD_Nub,
                ushort Target_Wenddu);


            /// <summary>
            /// This takes the switch as a byte, while WKB_Open_Close_FS below takes an int, so the
            /// two calls are not interchangeable at the binary level.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_FS_ON_OFF(AS203_SYS_.Work_TD m_TD1_5, byte On_Off);

            /// <summary>
            /// Each byte[] goes across as a pointer to its first element and no length is sent. The
            /// native code therefore decides how many bytes it touches, and both arrays must be at
            /// least that large. A null array arrives as a null pointer.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_XF_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_XF_JZ(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem2);

            /// <summary>
            /// Because byte[] is blittable, the marshaler pins each array for the length of the
            /// call instead of copying it. Bytes the native code writes are therefore visible in
            /// the caller's arrays after return. Keeping the pointer after return is not covered by
            /// the pinning.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            /// <summary>
            /// The uint[] is pinned the same way, and its length is not passed. Whatever the native
            /// side writes into Error_Code appears in the caller's array once the call returns,
            /// separate from the int result.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_GET_ERRORS(AS203_SYS_.Work_TD m_TD1_5, uint[] Error_Code);

            /// <summary>
            /// With no CharSet given, filename is marshaled as a null-terminated ANSI string. The
            /// string is copied into a temporary native buffer that is freed after the call, so
            /// characters outside the active code page may not survive the conversion.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Open_Close_FS(AS203_SYS_.Work_TD m_TD1_5, int m_Open_Close);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Heart_Out(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// The int mode is passed through unchecked; any value, negative ones included, reaches
            /// the native code.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int WKB_Set_Foctroy(AS203_SYS_.Work_TD m_TD1_5, int m_Foctroy_Mode);
        }

        /// <summary>
        /// None of the extern methods here takes these enums as a parameter type; every mode-like
        /// argument is uint. Callers must cast, for example (uint)YYQHOTG_Module_Close_Open.Open
        /// gives 1 and (uint)YYQHOTG_Hand.HeatCover gives 2.
        /// </summary>
        public static class YYQHOTG_Funtion
        {
            public enum YYQHOTG_Module_Close_Open
            {
                Close = 0,
                Open = 1
            }

            /// <summary>
            /// The only member has the value 2, so default(YYQHOTG_Hand), which is 0, has no named
            /// member. Casting any other number to this enum compiles and runs without error.
            /// </summary>
            public enum YYQHOTG_Hand
            {
                HeatCover = 2
            }

            /// <summary>
            /// As with YYQHOTG_Hand, 4 is the only named value and the default 0 is unnamed.
            /// </summary>
            public enum YYQHOTG_Module_TD
            {
                ModuleTD4 = 4
            }

            //////////////////////////移液器加盖电机加热器//////////////////////////////////////////
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_CX_JZCS(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// These uint parameters take no negative values without an explicit cast, and such a
            /// cast wraps: (uint)(-1) reaches the native side as 4294967295.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Set_JZCS(AS203_SYS_.Work_TD m_TD1_5, uint m_Module_TD1_4, uint m_JZD1_5,
                double m_JZ_Target_Value);


            /// <summary>
            /// Start and stop share one parameter shape. No managed state records which of them was
            /// called last, so pairing the two calls is up to the caller.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Start_WDJZ(AS203_SYS_.Work_TD m_TD1_5, uint m_Module_or_HeatCover,
                uint m_Module_Ds1_5);


            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Stop_WDJZ(AS203_SYS_.Work_TD m_TD1_5, uint m_Module_or_HeatCover,
                uint m_Module_Ds1_5);


            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Check_Self(AS203_SYS_.Work_TD m_TD1_5);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Temp_DataUP(AS203_SYS_.Work_TD m_TD1_5, uint m_Close_or_Open,
                uint m_EveTimes);

            /// <summary>
            /// Apart from the method name, this and YYQHOTG_Module_CMD have identical signatures,
            /// so swapping one for the other compiles silently.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Heat_Cover_CMD(AS203_SYS_.Work_TD m_TD1_5, uint m_Close_or_Open,
                double m_Target_Temp, uint m_EveTimes);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Module_CMD(AS203_SYS_.Work_TD m_TD1_5, uint m_Close_or_Open,
                double m_Target_Temp, uint m_EveTimes);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Open_HeatCover(AS203_SYS_.Work_TD m_TD1_5, uint m_Close_or_Open);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Move_HeatCover(AS203_SYS_.Work_TD m_TD1_5, uint m_Zero_or_Modules);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Temp_runOK(AS203_SYS_.Work_TD m_TD1_5, uint m_Module_or_HeatCover);

            /// <summary>
            /// The speed is sent as a 64-bit double and the second value as a 32-bit signed int.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_TZ(AS203_SYS_.Work_TD m_TD1_5, double m_Speeds, int m_TSpeeds);


            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_Set_Factory(AS203_SYS_.Work_TD m_TD1_5, uint m_Recovery_or_Save);


            /// <summary>
            /// Same rules as WKB_UPDATA_FIREWARE: ANSI conversion of filename and a temporary
            /// native copy freed when the call returns.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int YYQHOTG_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename,
                int Blocking);
        }

        public static class Y_Funtion
        {
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu,
                int JiaSuDu);

            /// <summary>
            /// With no MarshalAs attribute, bool Yc is marshaled as a 4-byte Win32 BOOL: true
            /// becomes 1, false becomes 0.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, bool Yc);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_YDJC(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// The C# compiler copies the defaults Blocking = 0 and showInfo = false into each call
            /// site. Changing a default here affects only callers that are compiled again, and the
            /// native side always receives both values.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking = 0, bool showInfo = false);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking = 0, bool showInfo = false);

            /// <summary>
            /// Unlike Y_Yidong_JueDui, the _PHSJ forms have no defaults, so Blocking and Yc must
            /// always be given.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc);


            /// <summary>
            /// This is the one Y_ method taking its first argument as a plain int rather than
            /// AS203_SYS_.Work_TD. Any int, including values with no Work_TD name, goes through
            /// unchecked.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Yidong_JueDui_Test_BMQ(int m_TD1_5, int mType, int Location, int Spleed,
                int TSpleed);

            /// <summary>
            /// This takes no arguments at all, so no target value is sent with the call.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_ZX_YC();

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);


            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// All four values travel as 32-bit signed ints in the order shown; swapping two ints
            /// at a call site still compiles.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree,
                int MomentKeep, int MomentSport);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_XF_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            /// <summary>
            /// m_ID is a ushort, so only 0 to 65535 can be expressed; a larger int needs a cast
            /// that truncates, and (ushort)70000 becomes 4464.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_Set_ID(AS203_SYS_.Work_TD m_TD1_5, ushort m_ID);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename, int Blocking);

            /// <summary>
            /// Bytes and doubles are interleaved, and each keeps its own width across the boundary:
            /// 8 bits for each byte, 64 bits for each double.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV,
                double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, byte F1_coolconf0, byte F1_coolconf1,
                byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);

            /// <summary>
            /// Of these five arguments, only F2_type is a byte; the others are 32-bit ints, with
            /// Blocking last.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, byte F2_type, int F2_ydxc,
                int F2_ydsd, int F2_ydjjjsd, int Blocking);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Y_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);
        }

        /// <summary>
        /// Most methods here have the same parameter lists as their Y_Funtion counterparts. There
        /// are differences, though: Z2Qy_Format takes a Blocking argument, and the _TC_Yidong,
        /// _240Set_TC_Mode, _TMC_PD and _Test_P calls have no Y_ equivalent.
        /// </summary>
        public static class Z2Qy_Funtion
        {
            /// <summary>
            /// The names reuse three values. Air_Test and no_Gob_Check are 0, Cap_Test, Channel_one
            /// and Gob_Check are 1, and Cap_Air_Test and Channel_mui are 2. At run time these names
            /// cannot be told apart: Cap_Test == Gob_Check is true, and ToString() on the value 1
            /// may return any of its three names.
            /// </summary>
            public enum Z240_TC_Mode
            {
                Air_Test = 0,
                Cap_Test = 1,
                Cap_Air_Test = 2,
                Channel_one = 1,
                Channel_mui = 2,
                no_Gob_Check = 0,
                Gob_Check = 1
            }

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_SetSpeed_level(AS203_SYS_.Work_TD m_TD1_5, int SuDu_Level, int SuDu,
                int JiaSuDu);

            /// <summary>
            /// The bool yc crosses as a 4-byte BOOL after the 32-bit Blocking value.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Format(AS203_SYS_.Work_TD m_TD1_5, int SuDu, int JiaSuDu, int Blocking,
                bool yc);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_YDJC(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// Z240_TC_Mode members must be cast to int here, for example
            /// (int)Z240_TC_Mode.Cap_Air_Test gives 2. m_Gob_Check defaults to 0 at the call site
            /// when omitted.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_240Set_TC_Mode(AS203_SYS_.Work_TD m_TD1_5, int m_Cap_Air,
                int m_1_8_Channel,
                int m_Bubble_Check, int m_Gob_Check = 0);

            /// <summary>
            /// Yc defaults to false here and in the _XianDui and _TC_ forms. The _PHSJ forms
            /// require it.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc = false);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc = false);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Yidong_JueDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Yidong_XianDui_PHSJ(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc);

            /// <summary>
            /// The _TC_ moves have the same signature as the plain moves above, so mixing them up
            /// compiles without warning.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TC_Yidong_JueDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc = false);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TC_Yidong_XianDui(AS203_SYS_.Work_TD m_TD1_5, int Location, int Blocking,
                bool Yc = false);

            /// <summary>
            /// Like Y_ZX_YC, this takes no arguments.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_ZX_YC();

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_JZ_FKDJ(AS203_SYS_.Work_TD m_TD1_5);


            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_JZ_HGLW(AS203_SYS_.Work_TD m_TD1_5);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Set_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx, int MomentFree,
                int MomentKeep, int MomentSport);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Get_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Use_Moment(AS203_SYS_.Work_TD m_TD1_5, int Momentidx);

            /// <summary>
            /// Same array rules as WKB_XF_CS: pinned pointers, no length sent, and null arrives as
            /// a null pointer.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_XF_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_DQ_CS(AS203_SYS_.Work_TD m_TD1_5, byte[] m_Mem1, byte[] m_Mem2);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Set_ID(AS203_SYS_.Work_TD m_TD1_5, ushort m_ID);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, string filename,
                int Blocking);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TIP_TEST_F0(AS203_SYS_.Work_TD m_TD1_5, byte F0_CvON, byte F0_ConfV,
                double F0_Loc1, double F0_Loc2, byte F0_Bclj, byte F0_Ydlj);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TMC_COOLCONF(AS203_SYS_.Work_TD m_TD1_5, byte F1_coolconf0,
                byte F1_coolconf1,
                byte F1_coolconf2, byte F1_coolconf3, byte F1_bclj, byte F1_ydlj);

            /// <summary>
            /// The fourth parameter is named F2_ydksxc here but F2_ydsd in Y_TMC_COOLSDSZ.
            /// Marshaling uses only position and type, so both pass the same five values the same
            /// way.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TMC_COOLSDSZ(AS203_SYS_.Work_TD m_TD1_5, byte F2_type, int F2_ydxc,
                int F2_ydksxc, int F2_ydjjjsd, int Blocking);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TMC_Get_Cover(AS203_SYS_.Work_TD m_TD1_5);

            /// <summary>
            /// Only the target value is sent; all results come back through the int return.
            /// </summary>
            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_TMC_PD(AS203_SYS_.Work_TD m_TD1_5);

            [DllImport(dllName: "MAgreement_232", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Z2Qy_Test_P(AS203_SYS_.Work_TD m_TD1_5);
        }
    }
}
