/*
 * Wraps a native agreement DLL whose file is fixed by DLL_Name. Numeric tokens in that name pick
 * which CAN channels are enabled and which model number is passed to the native formatting call.
 * LoadDLL_Class connects, checks the link, formats the agreement, fills the shared AS203_HandWare
 * collection and starts the native worker on a new thread. Polling loops share the static
 * collections and the AS203_HandWare_FREE and Round_Get_HandWare_stat_OFF flags, and use them to
 * rebuild or refresh the module list. The static constructor fills lookup tables that map error
 * codes and device indices to descriptive records.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        /// <summary>
        /// Every DllImport below loads this file, and the model branches test substrings of it.
        /// With "MAgreement_232.dll" no earlier token matches, so the "232" branches run: both
        /// channels are enabled and Farmat_AS203_agreement receives 232.
        /// </summary>
        [SecuritySafeCritical]
        [SecurityCritical]
        public const string DLL_Name = "MAgreement_232.dll";

        /// <summary>
        /// Keyed by error code and filled once by the static constructor; callers read it through
        /// AS203_SYS_.ErrorCodeToHardwareErrorInfo, which triggers that constructor before the
        /// first read.
        /// </summary>
        static Dictionary<ulong, AS203_SYS_.HardwareErrorInfo> errorCodeToHardwareErrorInfo = new Dictionary<ulong, AS203_SYS_.HardwareErrorInfo>();
        /// <summary>
        /// Rebuilt from index 1 upward by Farmat_AS203_DLL_All_MODULES; the polling loops read it
        /// while it may be cleared and refilled.
        /// </summary>
        public static ObservableCollection<HandWare_Stat> AS203_HandWare = new ObservableCollection<HandWare_Stat>();
        /// <summary>
        /// Indexed in step with AS203_HandWare by Round_Get_HandWare_stat, so entry i here must
        /// pair with module i there; a missing entry throws and the exception is swallowed in that
        /// loop.
        /// </summary>
        public static ObservableCollection<HandWare_Stat_List> AS203_HandWare_List = new ObservableCollection<HandWare_Stat_List>();

        /// <summary>
        /// Holds the two channel on/off flags as 0 or 1, which LoadDLL_Class packs into the port
        /// mask passed to Hardware_connection.
        /// </summary>
        public class my_Ecan_UseCan0_1 : INotifyPropertyChanged
        {
            /// <summary>
            /// Both channels start enabled, and the mask starts at 0 until LoadDLL_Class computes
            /// it; a DLL name with no matching token keeps the 1/1 defaults.
            /// </summary>
            int _Use_Can0 = 1;
            int _Use_Can1 = 1;
            int _Use_Ecan_Can0_1 = 0;
            public int Use_Can0
            {
                get { return _Use_Can0; }
                set { _Use_Can0 = value; PCh("Use_Can0"); }
            }
            public int Use_Can1
            {
                get { return _Use_Can1; }
                set { _Use_Can1 = value; PCh("Use_Can1"); }
            }
            public int Use_Ecan_Can0_1
            {
                get { return _Use_Ecan_Can0_1; }
                // Unlike the two flags above, setting the mask raises no PropertyChanged.
                set { _Use_Ecan_Can0_1 = value; }
            }

            public my_Ecan_UseCan0_1()
            {
                // "208200" is tested before "208" because the longer token contains the shorter
                // one and would otherwise fall into the two-channel branch. Contains matches
                // anywhere in the name, so the first matching branch in this order decides.
                if (DLL_Name.Contains("208200"))
                {
                    /////208200
                    Use_Can0 = 1;
                    // Only channel 0 is used for this token; the mask later becomes 1 ^ (0 << 1) =
                    // 1.
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("208") || (DLL_Name.Contains("215")) || DLL_Name.Contains("212"))
                {
                    /////大部分当前使用Can0,Can1
                    Use_Can0 = 1;
                    // Both channels: the mask later becomes 1 ^ (1 << 1) = 3.
                    Use_Can1 = 1;
                }
                else if (DLL_Name.Contains("216"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("225"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("228"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("230"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("231"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("232"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 1;
                }
                else if (DLL_Name.Contains("233"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("235"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("240"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("241"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("243"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("248"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
                else if (DLL_Name.Contains("TECAN"))
                {
                    Use_Can0 = 1;
                    Use_Can1 = 0;
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises PropertyChanged with the property name, only when a handler is attached.
            /// </summary>
            void PCh(string info)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

        }
        #region 232 Derms
       
        /// <summary>
        /// Per-instance text that starts empty; nothing in this class assigns it.
        /// </summary>
        [SecuritySafeCritical]
        [SecurityCritical]
        public string Call_Machine_Agreement_DLL_VER = "";
        [SecuritySafeCritical]
        [SecurityCritical]
        public static partial class AS203_SYS_
        {
            /// <summary>
            /// 0x7FF is 2047, the largest 11-bit standard CAN identifier.
            /// </summary>
            public static uint PCAN_ID_MAX = 0x7FF;

            public static string Save_text_Split_char = "_";
            public static string Save_csv_Split_char = ",";
            /// <summary>
            /// True while Farmat_AS203_DLL_All_MODULES is clearing and refilling the module
            /// collections; it is reset to false when enumeration ends.
            /// </summary>
            public static bool AS203_HandWare_FREE = true;

            public static Dictionary<UInt64, HardwareErrorInfo> ErrorCodeToHardwareErrorInfo
            {
                get { return errorCodeToHardwareErrorInfo; }
            }
            /// <summary>
            /// All imports use Cdecl; the first argument selects the adapter type, and the returned
            /// bool gates the rest of LoadDLL_Class.
            /// </summary>
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Hardware_connection(string Handware_type, bool Debug_info, ECAN_USE_Port m_ECAN_Use_Port, bool out_Key_infomation_To_file);
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool GET_Dll_Link(); 
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool GET_Dll_Equipment_Link();
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GET_DLL_USB_LINK_ON();
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern UInt32 Get_ECAN_ERROR();
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Farmat_AS203_agreement(int encryp_mode, int m_instrument_Model);
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Start_Doing_As203(int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// EntryPoint maps this managed name onto the export "End_agreement"; the next import
            /// does the same for "Refresh_agreement".
            /// </summary>
            [DllImport(DLL_Name, EntryPoint = "End_agreement", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool End_Dll_agreement();
            [DllImport(DLL_Name, EntryPoint = "Refresh_agreement", CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Refresh_Dll_agreement();
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GET_AS203_Modules_Total();
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool SET_ENCRYP_MODE(int encryp_Mode);
            
            /// <summary>
            /// The optional argument defaults to 0; the shown callers never pass it.
            /// </summary>
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Hardware_get_ID(int Usb_Machine_X1_4 = 0);
            [DllImport(DLL_Name, CallingConvention = CallingConvention.Cdecl)]
            public static extern bool Get_Hardware_Check_OK(int Usb_Machine_X1_4 = 0);
            /// <summary>
            /// Startup sequence: connect, confirm the link, format for the model, enumerate
            /// modules, then launch the native worker. If either native check returns false, it
            /// returns silently and leaves the module list and flags untouched.
            /// </summary>
            public static void LoadDLL_Class(my_Ecan_UseCan0_1 my_Use_Can, bool openConsole = true)
            {
                try
                {
                    // Packs channel 0 into bit 0 and channel 1 into bit 1; the bits never overlap,
                    // so XOR acts as OR. For example, 1 and 1 give 1 ^ 2 = 3, and 1 and 0 give 1.
                    my_Use_Can.Use_Ecan_Can0_1 = my_Use_Can.Use_Can0 ^ (my_Use_Can.Use_Can1 << 1);
                    if (AS203_SYS_.Hardware_connection("USB_ECAN", openConsole, (ECAN_USE_Port)my_Use_Can.Use_Ecan_Can0_1, true))
                    {
                        if (AS203_SYS_.GET_Dll_Link())
                        {
                            // The encryption mode passed to every model branch is fixed at 0.
                            int encryp_mode = 0;
                            // Same token order as the constructor, with "208200" ahead of "208".
                            // If no token matches, no format call is made, but modules are still
                            // enumerated and the worker still starts.
                            if (MAgreement_AS203.DLL_Name.Contains("208200"))
                            {

                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 208200);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("208"))
                            {

                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 208);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("215"))
                            {

                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 215);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("212"))
                            {/////212大多临床设备，有单电机与2电机
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 212);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("216"))
                            {///216问题集合，1软件，2,电机不同步
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 216);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("225"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 225);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("228"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 228);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("230"))
                            {///230电子包装
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 230);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("231"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 231);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("232"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 232);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("233"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 233);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("235"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 235);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("240"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 240);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("241"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 241);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("243"))
                            {
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 243);
                            }
                            else if (MAgreement_AS203.DLL_Name.Contains("248"))
                            {//新型号默认设定
                                AS203_SYS_.Farmat_AS203_agreement(encryp_mode, 248);
                            }

                            // Enumeration runs after formatting; every HandWare_Stat built there
                            // reads its fields through the DLL.
                            AS203_SYS_.Farmat_AS203_DLL_All_MODULES();
                            // Start_Doing_As203 runs on its own foreground thread, so
                            // LoadDLL_Class returns at once and the process stays alive while that
                            // call runs.
                            Thread thread = new Thread(() =>
                            {
                                AS203_SYS_.Start_Doing_As203();
                            });
                            thread.Start();
                            // Clears the stop flag so the polling loops that test it keep running.
                            MAgreement_AS203.AS203_SYS_.Round_Get_HandWare_stat_OFF = false;
                        }

                    }
                }
                catch (Exception er)
                {
                    // Any managed exception is shown in a message box on the calling thread,
                    // including a DLL or entry point that cannot be loaded.
                    MessageBox.Show("DLL提示：" + er.Message);
                }
            }
            /// <summary>
            /// Blocks the caller, polling every 100 ms until Get_Hardware_Check_OK returns true,
            /// with no timeout.
            /// </summary>
            static void HAND_Check_Step()
            {
                while (true)
                {
                    Thread.Sleep(100);
                    if (AS203_SYS_.Get_Hardware_Check_OK())
                        break;
                }

            }
            /// <summary>
            /// Marks the collections busy, empties both, then creates modules for indices 1 to
            /// Total-1. It stops at the first module whose m_Agr_Type is not positive. For example,
            /// with Total 4 and module 2 reporting type 0, only module 1 is kept; a Total of 1 or
            /// less leaves the list empty.
            /// </summary>
            public static void Farmat_AS203_DLL_All_MODULES()
            {
                AS203_SYS_.AS203_HandWare_FREE = true;
                AS203_HandWare.Clear();
                AS203_HandWare_List.Clear();
                int Total = AS203_SYS_.GET_AS203_Modules_Total();
                for (int i = 1; i < Total; i++)
                {
                    HandWare_Stat hand = new HandWare_Stat(i);
                    if (hand != null && hand.TD.m_Agr_Type > 0)
                    {
                        AS203_HandWare.Add(hand);
                    }
                    else
                        break;
                    // Waits 1 ms between consecutive module reads from the DLL.
                    Thread.Sleep(1);
                }
                AS203_SYS_.AS203_HandWare_FREE = false;
            }
            /// <summary>
            /// Starts the given delegate on a new thread and returns without waiting.
            /// </summary>
            static void start_th(ThreadStart anyl)
            {
                System.Threading.Thread swt = new System.Threading.Thread(anyl);
                swt.Start();
            }
            /// <summary>
            /// Watchdog that runs until Round_Get_HandWare_stat_OFF is set. Once a second it checks
            /// every module's check words against 0xFEF0; any mismatch triggers a full rebuild of
            /// the module list and a restart of the native worker.
            /// </summary>
            static void Start_Check_MemC()
            {
                UInt32 Tr_nub = 0;
                while (!AS203_SYS_.Round_Get_HandWare_stat_OFF)
                {
                    foreach (HandWare_Stat hand in AS203_HandWare)
                    {
                        if (hand.TD.m_Agr_Type > 0)
                        {
                            // Any agreement type above 0 must have three matching check words;
                            // type 1 adds a fourth below. Each mismatch adds one to Tr_nub.
                            if (hand.TD.m_MemcheckOK != 0xFEF0 || hand.TD.m_Fireware.m_MemcheckOK != 0xFEF0 || hand.TD.m_Tmccoolstep.m_MemcheckOK != 0xFEF0)
                                Tr_nub++;
                        }
                        if (hand.TD.m_Agr_Type == 1)
                        {
                            if (hand.TD.m_New_QY_Cvser.m_MemcheckOK != 0xFEF0)
                                Tr_nub++;
                        }
                        if (Tr_nub != 0)
                        {
                            // The counter is reset before the stop flag is tested, so the next
                            // pass starts from zero.
                            Tr_nub = 0;
                            if (AS203_SYS_.Round_Get_HandWare_stat_OFF)
                                return;
                            Farmat_AS203_DLL_All_MODULES();
                            // Unlike LoadDLL_Class, this restarts the worker synchronously on the
                            // watchdog thread, which waits until the call returns.
                            AS203_SYS_.Start_Doing_As203();
                            // Leaves the foreach before the enumerator advances over the
                            // collection that was just rebuilt. It also skips the one-second
                            // sleep, so the new modules are checked at once.
                            goto loop;
                        }
                    }
                    Thread.Sleep(1000);
                loop:
                    ;
                }
            }
            /// <summary>
            /// Copies each module's state into the matching display entry every 200 ms; while no
            /// modules exist it waits 500 ms per pass. Setting Round_Get_HandWare_stat_OFF ends it
            /// at either checkpoint.
            /// </summary>
            static void Round_Get_HandWare_stat()
            {
                AS203_SYS_.Round_Get_HandWare_stat_OFF = false;
                while (true)
                {
                    if (AS203_HandWare.Count < 1)
                        Thread.Sleep(500);
                    else
                    {
                        // Count is re-read on each iteration because the watchdog can rebuild
                        // AS203_HandWare while this loop runs.
                        for (int i = 0; i < AS203_HandWare.Count && !AS203_SYS_.Round_Get_HandWare_stat_OFF; i++)
                        {
                            if (AS203_HandWare.Count > 0)
                            {
                                try
                                {
                                    AS203_HandWare_List[i].Ref_Data(AS203_HandWare[i]);
                                }
                                catch (Exception er)
                                {
                                    // The message is kept only in a local, so a failed refresh of
                                    // one entry does not stop the others.
                                    string str = er.Message;
                                }
                            }
                            if (AS203_SYS_.Round_Get_HandWare_stat_OFF)
                                goto loop;
                        }
                        Thread.Sleep(200);
                        if (AS203_SYS_.Round_Get_HandWare_stat_OFF)
                            break;
                    }
                }
            loop:
                ;
            }

            /// <summary>
            /// Shared stop signal for both polling loops; LoadDLL_Class and Round_Get_HandWare_stat
            /// reset it to false when they start.
            /// </summary>
            public static bool Round_Get_HandWare_stat_OFF = false;
            /// <summary>
            /// Skips the first field GetFields returns and looks only at the next one. It returns
            /// that field's HardwareErrorInfo message when the attribute exists and the field name
            /// otherwise; with fewer than two fields it returns "".
            /// </summary>
            public static string GetEnumOpt(Type type)
            {

                System.Reflection.FieldInfo[] fields = type.GetFields();
                for (int i = 1; i < fields.Length; i++)
                {
                    var field = fields[i];
                    var attributes = field.GetCustomAttributes(typeof(HardwareErrorInfo), false);
                    if (attributes == null || attributes.Length == 0)
                    {
                        return field.Name;
                    }
                    else
                    {
                        HardwareErrorInfo opt = (HardwareErrorInfo)attributes[0];
                        return opt.Message;
                    }
                }
                return "";
            }
            public static string GetEnumDescription(object enumSubitem)
            {
                // The cast throws InvalidCastException for a non-enum argument.
                enumSubitem = (System.Enum)enumSubitem;
                string strValue = enumSubitem.ToString();
                // ToString gives a member name only for a single defined value; a combined or
                // undefined value such as 5 yields "5" or "A, B". GetField then returns null, and
                // the fixed fallback text is returned.
                System.Reflection.FieldInfo fieldinfo = enumSubitem.GetType().GetField(strValue);
                if (fieldinfo != null)
                {
                    // Returns the DescriptionAttribute text when present and otherwise the plain
                    // member name.
                    object[] objs = fieldinfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                    if (objs == null || objs.Length == 0)
                    {
                        return strValue;
                    }
                    else
                    {
                        var description = (System.ComponentModel.DescriptionAttribute)objs[0];
                        return description.Description;
                    }
                }
                else
                {
                    return "不定";
                }
            }

            public static bool SM1_ReadData_OFF = true;
            public static bool FZB_CT_Round = false;
            public static int FZB_CT_Round_Nub = 0;
            public static bool PCRFZB_CT_Round = false;
            public static int PCRFZB_CT_Round_Nub = 0;

            /// <summary>
            /// Fixed byte sizes of parameter blocks: the two motor blocks are both 97, while the
            /// two calibration blocks differ by one (86 and 85).
            /// </summary>
            public static int E2P_MOTOR_PARA_SIZE = 97;
            public static int E2P_CALI_PARA_SIZE = 86;
            public static int E2P_MOTOR_XYZ_SIZE = 97;
            public static int E2P_CALI_XYZ_SIZE = 85;

            public static int E2P_MEM_FZB_SIZE = 48;
            public static int E2P_PCRAIOMAC_SIZE = 76;
            public static int E2P_PCRAIOMAC_PRO_SIZE = 594;
        }

        #endregion
        #region 整机信息

        /// <summary>
        /// Runs once before this class's static fields are first used. It builds four tables:
        /// hardware errors by code, and three device families by index. Indexer assignment means a
        /// repeated key replaces the earlier entry instead of throwing.
        /// </summary>
        static MAgreement_AS203()
        {
            List<AS203_SYS_.HardwareErrorInfo> infos = new List<AS203_SYS_.HardwareErrorInfo>();

            // Each code except the last is a single bit (1, 2, 4, then 0x10 upward), so a combined
            // status word can be tested bit by bit. 0x8, 0x2000 and 0x10000–0x40000 have no entry.
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000001, "电机驱动 IC 温度较高", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000002, "电机驱动 IC 温度很高报警", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000004, "电机短路报警", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000010, "电机无法回零", AS203_SYS_.ErrorLevel.FATAL));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000020, "电机移出零位", AS203_SYS_.ErrorLevel.FATAL));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000040, "电机无法移动到目标位置", AS203_SYS_.ErrorLevel.FATAL));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000080, "电机移到零点出错", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000100, "存储芯片损坏", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000200, "电机参数丢失", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000400, "电机参数校验出错", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000000800, "校准参数丢失", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000001000, "校准参数校验出错", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000004000, "串口通信故障", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000008000, "型号识别出错", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000080000, "电机堵转（失步）报警", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0x0000000000100000, "气压异常", AS203_SYS_.ErrorLevel.WARN));
            infos.Add(new AS203_SYS_.HardwareErrorInfo(0xFFFFFFFFFFFFFFF, "设备类型未识别", AS203_SYS_.ErrorLevel.FATAL));

            // The dictionary key is each record's Code, so lookups need the exact value listed
            // above.
            for (int i = 0; i < infos.Count; i++)
                errorCodeToHardwareErrorInfo[infos[i].Code] = infos[i];

            // Each record holds an index, a name, a usage text and a run identifier. Indices 1–14
            // form one group and 31–51 another, marked by different usage text; index 0 is the
            // not-set entry.
            List<AUCOOLER_Funtion.Au_ALL_Cmp_Name> AUC_Idx_Name = new List<AUCOOLER_Funtion.Au_ALL_Cmp_Name>
            {
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(0, "not_set_name","可能的未知","NOT_SET_NAME"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(1, "Be_Shaker3020","单机使用","Be_SHAKER3020"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(2, "Be_Shaker2030","单机使用","Be_SHAKER2030"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(3, "Be_Shaker5012","单机使用","Be_SHAKER5012"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(4, "Be_Shaker1530C","单机使用","Be_SHAKER1530C"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(7,"Be_Shaker3020T","单机使用","Be_SHAKER3020T"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(8,"Be_Shaker2030T","单机使用","Be_SHAKER2030T"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(13, "Be_Cooler","单机使用","Be_SHAKERCOOLER"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(14, "Be_Heater", "单机使用","Be_SHAKERHEATER"),

                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(31, "Au_Cooler","工作站(AS208、AS231)使用","Run_AUCOOLER"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(36, "Au_Heater","工作站使用","Run_AUHEATER"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(39, "Au_HeatedLid","工作站使用(暂停)","Run_AUHEATEDLID"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(40, "Au_Shaker3020","工作站使用","Run_SHAKER3020"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(41, "Au_Shaker2030","工作站使用","Run_SHAKER2030"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(42, "Au_Shaker5012","工作站使用","Run_SHAKER5012"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(43, "Au_Shaker3020L","工作站使用","Run_SHAKER3020L"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(44, "Au_Shaker2030L", "工作站使用","Run_SHAKER2030L"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(45, "Au_Shaker5012L","工作站使用","Run_SHAKER5012L"),

                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(46, "Au_Shaker3020T","工作站使用","Run_SHAKER3020T"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(47, "Au_Shaker2030T","工作站使用","Run_SHAKER2030T"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(48, "Au_Shaker3020TL","工作站使用","Run_SHAKER3020TL"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(49, "Au_Shaker2030TL", "工作站使用","Run_SHAKER2030TL"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(50, "Au_Shaker1530C","工作站使用","Run_SHAKER1530C"),
                new AUCOOLER_Funtion.Au_ALL_Cmp_Name(51, "Au_Shaker1530CL","工作站使用","Run_SHAKER1530CL"),
            };

            // Keyed by Au_Idx; indices with no entry, such as 5, 6 or 15, simply have no record.
            for (int i = 0; i < AUC_Idx_Name.Count; i++)
                AUCOOLER_Funtion.CodeToAuHardwareInfo[AUC_Idx_Name[i].Au_Idx] = AUC_Idx_Name[i];

            // Indices 60 and 61 are separate entries that share the run identifier "Run_PCRHOT".
            List<PCRHOT_Funtion.Pcrhot_Cmp_Name> PCRHOT_Idx_Name = new List<PCRHOT_Funtion.Pcrhot_Cmp_Name>
            {
                new PCRHOT_Funtion.Pcrhot_Cmp_Name(0, "not_set_name","可能的未知","NOT_SET_NAME"),
                new PCRHOT_Funtion.Pcrhot_Cmp_Name(60, "PcrHot_212","工作站使用","Run_PCRHOT"),
                new PCRHOT_Funtion.Pcrhot_Cmp_Name(61, "PcrHot_248","工作站使用","Run_PCRHOT"),
            };

            for (int i = 0; i < PCRHOT_Idx_Name.Count; i++)
                PCRHOT_Funtion.CodeToPcrhotHardwareInfo[PCRHOT_Idx_Name[i].Pcrhot_Idx] = PCRHOT_Idx_Name[i];

            // Index 60 here also appears in the PCRHOT table; each family has its own dictionary,
            // so the two do not collide.
            List<ZPYYQ_Funtion.ZpYYQ_Cmp_Name> ZpYYQ_Idx_Name = new List<ZPYYQ_Funtion.ZpYYQ_Cmp_Name>
            {
                new ZPYYQ_Funtion.ZpYYQ_Cmp_Name(0, "not_set_name","可能的未知","NOT_SET_NAME"),
                new ZPYYQ_Funtion.ZpYYQ_Cmp_Name(60, "ZpYYQ_as248","工作站使用","Run_ZyYYQ"),
            };

            // Copies into the ZpYYQ table keyed by ZpYYQ_Idx, so this table has entries for
            // indices 0 and 60 only.
            for (int i = 0; i < ZpYYQ_Idx_Name.Count; i++)
                ZPYYQ_Funtion.CodeToZpYYQHardwareInfo[ZpYYQ_Idx_Name[i].ZpYYQ_Idx] = ZpYYQ_Idx_Name[i];

        }

        #endregion
    }
}
