/*
 * Answers, for each Au_code_Type model, whether it offers each of four optional features, and
 * declares the native entry points that drive cooler and heater modules. Get_Au_Modules_Fun is a
 * pure lookup: it reads only its two arguments and touches no shared state, so it can be called at
 * any time and in any order. The AuCooler and AuHeater classes hold matching sets of static extern
 * methods bound to MAgreement_232.dll. Each of those calls passes a Work_TD channel, a type index
 * and a sub index straight to native code and returns the native int result as it comes back.
 * Au_ALL_Cmp_Name is a small record of per-model names, held in a private static dictionary keyed
 * by a UInt32.
 */
using System;
using System.Collections.Generic;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {

        public static partial class AUCOOLER_Funtion
        {
            /// <summary>
            /// 通过型号选择指定功能模块
            /// </summary>
            /// <param name="m_Type"></param>
            /// <param name="m_Fun_0_3"></param>
            /// <returns></returns>
            public static bool Get_Au_Modules_Fun(Au_code_Type m_Type, int m_Fun_0_3)
            {
                // Every case below runs the same if/else chain on the feature index. Per the
                // inline comments, index 0 is the group 1 logo, 1 is the group 2 id, 2 is power
                // board support and 3 is online upgrade. A matching index returns at once. An
                // index outside 0 to 3 falls through to the case's break and then to the final
                // return false. To add a model, add a case with all four branches so that each
                // index is answered explicitly.
                switch (m_Type)
                {
                    // Error_Def_0 reports no features at all: every index from 0 to 3 gives false,
                    // the same as an unknown model.
                    case Au_code_Type.Error_Def_0:
                        if (m_Fun_0_3 == 0) return false;
                        else if (m_Fun_0_3 == 1) return false;
                        else if (m_Fun_0_3 == 2) return false;
                        else if (m_Fun_0_3 == 3) return false;
                        // Reached only when m_Fun_0_3 is not 0, 1, 2 or 3; control then leaves the
                        // switch and gets the default false.
                        break;
                    // All Be_ models, Be_Shaker3020 through Be_Heater, answer false for every
                    // index. Their cases behave exactly like a missing case, but they keep the
                    // table complete.
                    case Au_code_Type.Be_Shaker3020:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Be_Shaker2030:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Be_Shaker5012:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Be_Shaker1530C:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Be_Shaker3020T:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Be_Shaker2030T:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    // Be_Cooler and Be_Heater, like the other Be_ models, have none of the four
                    // features.
                    case Au_code_Type.Be_Cooler:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Be_Heater:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    // Au_Cooler, Au_Heater and Au_HeatedLid also answer false for all four
                    // indices, so among the Au_ types only the shaker models report any feature.
                    case Au_code_Type.Au_Cooler:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Heater:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_HeatedLid:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return false;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    // Base shakers (Au_Shaker3020, 2030, 5012) report only index 2, the power
                    // board, as true. For example, Get_Au_Modules_Fun(Au_code_Type.Au_Shaker3020,
                    // 2) returns true, while index 3 for the same model returns false.
                    case Au_code_Type.Au_Shaker3020:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Shaker2030:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Shaker5012:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    // L-suffixed shakers (3020L, 2030L, 5012L) add index 3, online upgrade, to the
                    // power board. Indices 0 and 1 stay false.
                    case Au_code_Type.Au_Shaker3020L:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return true;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Shaker2030L:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return true;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Shaker5012L:
                        if (m_Fun_0_3 == 0) return false;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return false;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return true;//  是否支持在线升级 
                        break;
                    // T-suffixed shakers (3020T, 2030T) turn on indices 0, 1 and 2, the logo, id
                    // and power board, but not index 3.
                    case Au_code_Type.Au_Shaker3020T:
                        if (m_Fun_0_3 == 0) return true;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return true;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Shaker2030T:
                        if (m_Fun_0_3 == 0) return true;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return true;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    // TL-suffixed shakers are the only pattern besides Au_Shaker1530CL where all
                    // four indices return true.
                    case Au_code_Type.Au_Shaker3020TL:
                        if (m_Fun_0_3 == 0) return true;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return true;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return true;//  是否支持在线升级 
                        break;
                    case Au_code_Type.Au_Shaker2030TL:
                        if (m_Fun_0_3 == 0) return true;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return true;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return true;//  是否支持在线升级 
                        break;
                    // Au_Shaker1530C follows the T pattern: true for 0, 1 and 2, and false for 3.
                    case Au_code_Type.Au_Shaker1530C:
                        if (m_Fun_0_3 == 0) return true;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return true;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return false;//  是否支持在线升级 
                        break;
                    // Au_Shaker1530CL follows the TL pattern: true for every index from 0 to 3.
                    case Au_code_Type.Au_Shaker1530CL:
                        if (m_Fun_0_3 == 0) return true;  // 有无 组1 logo 功能；
                        else if (m_Fun_0_3 == 1) return true;          //  // 有无 组2 id 功能；
                        else if (m_Fun_0_3 == 2) return true;   //  是否支持电源板；
                        else if (m_Fun_0_3 == 3) return true;//  是否支持在线升级 
                        break;
                }
                // Default answer for any model without a case and for any index outside 0 to 3.
                // For example, (Au_Shaker3020TL, 4) skips all four branches, breaks and lands here
                // with false, so a false result does not show whether the input was valid.
                return false;
            }
            /// <summary>
            /// Lookup table from a UInt32 code to the name record below. It is static, so one
            /// instance is shared by every caller in the process. Dictionary is not thread-safe for
            /// concurrent writes.
            /// </summary>
            private static Dictionary<UInt32, Au_ALL_Cmp_Name> CodeToAuHardwareInfoList = new Dictionary<UInt32, MAgreement_AS203.AUCOOLER_Funtion.Au_ALL_Cmp_Name>();
            /// <summary>
            /// Value type that groups a UInt32 index with three strings. Because it is a struct,
            /// each assignment or dictionary read yields a copy, so setting a property on a
            /// retrieved value does not change the stored entry.
            /// </summary>
            public struct Au_ALL_Cmp_Name
            {
                public UInt32 Au_Idx { get; set; }
                public String SoftUseName { get; set; }
                public String backinfo { get; set; }
                public String Spic_Name { get; set; }
                /// <summary>
                /// The ": this()" call zero-initialises all backing fields first. Without it, older
                /// C# compilers reject assigning auto-properties in a struct constructor before
                /// every field is definitely assigned.
                /// </summary>
                public Au_ALL_Cmp_Name(UInt32 Au_Idx, String SoftUseName, String backinfo, String spic_name) : this()
                {
                    this.Au_Idx = Au_Idx;
                    this.SoftUseName = SoftUseName;
                    this.backinfo = backinfo;
                    this.Spic_Name = spic_name;
                }
            }
            /// <summary>
            /// Static P/Invoke surface for cooler modules. No EntryPoint is given, so each method
            /// name must match an export of MAgreement_232.dll exactly. The DLL is loaded on the
            /// first call; if it is missing, the runtime throws DllNotFoundException, and if a name
            /// is missing, it throws EntryPointNotFoundException.
            /// </summary>
            public class AuCooler
            {

                /// <summary>
                /// Cdecl means the caller pops the arguments, so the native export must also be
                /// declared cdecl, or the stack is corrupted after the call. Work_TD, an enum, is
                /// marshalled as its underlying integer. The int return is passed back as is; this
                /// code does not interpret it.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Set_to_Subidx(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, UInt32 new_Sub_idx1_255);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Read_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255);
                /// <summary>
                /// Takes the same channel, type and sub index as AUCooler_Read_JZ, plus m_JzDs and
                /// m_JzDw as 32-bit ints and m_JzWd_Value as a native double.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Set_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_JzDs, Int32 m_JzDw, double m_JzWd_Value);
                /// <summary>
                /// Same leading arguments as AUCooler_Set_JZ, but without the double value.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Start_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_JzDs, Int32 m_JzDw);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Stop_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255);
                /// <summary>
                /// m_Restory_Save_Cmd is passed as a raw Int32. The valid command values are
                /// defined by the native side, not checked here.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Set_Factory(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_Restory_Save_Cmd);
                /// <summary>
                /// m_UP_YN and Times are both Int32 and are forwarded unchanged. No range check
                /// happens in managed code.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Set_WDUP(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_UP_YN, Int32 Times);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Set_FY_WD(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_OpenFY_YN, double m_WD_value);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_FS_Close_Open(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_OpenFS_YN);
                /// <summary>
                /// m_ID is declared UInt16, so the native parameter must be 16-bit unsigned.
                /// Passing a wider value from a caller requires an explicit cast, which truncates.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Set_ID(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, UInt16 m_ID);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Heart_Out(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255);
                /// <summary>
                /// m_Template is a double and m_Open_Or_Close is an Int32; both go to native code
                /// unvalidated.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_Auto_Open(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_Open_Or_Close, double m_Template);
                /// <summary>
                /// With no CharSet set, filename is marshalled as a null-terminated ANSI string, so
                /// characters outside the current code page may be replaced. Blocking and m_IC1_IC2
                /// are plain Int32 values.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUCooler_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, string filename, Int32 Blocking, Int32 m_IC1_IC2);

            }

            /// <summary>
            /// Mirrors AuCooler one for one. It has the same parameter lists and the same DLL and
            /// calling convention, and differs only in the AUHeater_ prefix of each export name. A
            /// change to one signature usually needs the same change in the other class.
            /// </summary>
            public class AuHeater
            {
                /// <summary>
                /// Same marshalling rules as the cooler imports: cdecl, Work_TD as its underlying
                /// integer, and the exact method name as the export name.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Set_to_Subidx(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, UInt32 new_Sub_idx1_255);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Read_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255);
                /// <summary>
                /// Same argument layout as AUCooler_Set_JZ: two Int32 values followed by a double.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Set_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_JzDs, Int32 m_JzDw, double m_JzWd_Value);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Start_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_JzDs, Int32 m_JzDw);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Stop_JZ(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Set_Factory(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_Restory_Save_Cmd);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Set_WDUP(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_UP_YN, Int32 Times);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Set_FY_WD(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_OpenFY_YN, double m_WD_value);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_FS_Close_Open(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_OpenFS_YN);
                /// <summary>
                /// As in the cooler version, m_ID is a 16-bit unsigned value at the native
                /// boundary.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Set_ID(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, UInt16 m_ID);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Heart_Out(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255);
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_Auto_Open(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, Int32 m_Open_Or_Close, double m_Template);
                /// <summary>
                /// filename is marshalled as an ANSI string, as in AUCooler_UPDATA_FIREWARE, with
                /// the same Blocking and m_IC1_IC2 Int32 arguments.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int AUHeater_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, UInt32 m_Skaner_TypeIDX, UInt32 m_Sub_idx1_255, string filename, Int32 Blocking, Int32 m_IC1_IC2);


            }
        }
    }
}
