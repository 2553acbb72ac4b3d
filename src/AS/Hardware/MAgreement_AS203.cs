/*
 * Declares nested members of MAgreement_AS203 that connect managed code to the native
 * MAgreement_232.dll. These are a change-notifying row holding an index and four channel values,
 * an enum of PCR16DEV result codes, and Cdecl P/Invoke entry points for FLUO1000 format, test,
 * calibration, fan and firmware calls, plus two per-device classes. HandWare_Stat's constructor
 * allocates byte buffers, pins them and passes their addresses to native registration calls. Only
 * after the main buffer registers does it use TD.m_Agr_Type to choose which extra buffers to add.
 * HandWare_Stat_List is a bindable display row whose property setters raise PropertyChanged with
 * their own names.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;

// 203协议1 
namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        public static partial class PCR16DEV_Funtion
        {
            #region  16穴PCR_DEV 与数据存储相關  
            public partial class Pcr16Dev_Jz_DataList : INotifyPropertyChanged
            {
                /// <summary>
                /// The setter stores the value first and then raises PropertyChanged with the
                /// literal "channel4", so a bound view reads the new value. The event fires even
                /// when the assigned value equals the old one.
                /// </summary>
                public int channel4
                {
                    get { return this._Channel4; }
                    set { this._Channel4 = value; this.PCH("channel4"); }
                }

                /// <summary>
                /// Writes the five backing fields directly instead of going through the properties,
                /// so building a row raises no PropertyChanged events. A listener attached
                /// afterwards sees only later assignments.
                /// </summary>
                public Pcr16Dev_Jz_DataList(int _idx, int _channel1, int _channel2, int _channel3, int _channel4)
                {
                    _Idx = _idx;
                    _Channel1 = _channel1;
                    _Channel2 = _channel2;
                    _Channel3 = _channel3;
                    _Channel4 = _channel4;
                }

                /// <summary>
                /// Raises PropertyChanged with the given name only when at least one handler is
                /// attached. The name must match the property's name exactly, or a bound control
                /// will not refresh that property.
                /// </summary>
                private void PCH(String info)
                {
                    if (this.PropertyChanged != null)
                    {
                        // Passes this row as sender, so one handler shared by many rows can tell
                        // which row changed.
                        this.PropertyChanged(this, new PropertyChangedEventArgs(info));
                    }
                }
            }
            ///PCR16DEV操作时的退出码
            public enum PCR16DEV_Work_retType
            {
                /// <summary>
                /// The values are explicit, so casts to and from int stay the same if members are
                /// reordered. Because 0 is Test_Error, a default-initialised variable of this enum
                /// reads as an error.
                /// </summary>
                Test_Error = 0,
                Test_OK = 1,
                Test_Repetitive_Executon = 2,
                Test_NON_Format = 3,
                Test_Start_Wait_Data = 4,
                Test_Data_Over_and_TestOK = 5,
                Test_Force_Stop = 6,
                /// <summary>
                /// The JZ pair (7, 8) and the Dark pair (9, 10) each put the error code first and
                /// the success code second, in the same order as Test_Error and Test_OK at 0 and 1.
                /// </summary>
                Test_JZ_Error = 7,
                Test_JZ_OK = 8,
                Dark_Error = 9,
                Dark_OK=10,
            }
            #endregion
        }

        /// <summary>
        /// Every binding in this class uses Cdecl, which has to match how MAgreement_232.dll
        /// exports the functions; a mismatch corrupts the stack in a 32-bit process. The string
        /// parameter of FLUO1000_UPDATA_FIREWARE uses the DllImport default marshalling, which
        /// passes it as an ANSI char pointer.
        /// </summary>
        public static class Fluo1000_Funtion
        {
            #region  FLUO1000 OR 
            /// <summary>
            /// FLUO1000 的初始化操作
            /// </summary>
            /// <param name="m_TD1_5">操做目标</param>
            /// <returns>
            /// 1 初始化成功
            /// 0 初始化失败
            /// </returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Fluo1000_Format(Work_TD m_TD1_5);
            /// <summary>
            /// Fluo1000检测操作
            /// </summary>
            /// <param name="m_TD1_5">操做目标</param>
            /// <param name="m_All_Use_48STAT">参与检测通道 1：打开  0：关闭</param>
            /// <param name="m_Dark_Light">0 Dark  1 Led</param>
            /// <param name="Backdata">1 低倍 2 高倍</param>
            /// <returns>
            /// 3 抛出一个错误 开启了不能开启的通道 还剩哪些通道没开启
            /// 2 测试数据已经回传
            /// 1 测试操作已经成功下达
            /// 0 测试操作还没开始下达
            /// </returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Fluo1000_Test(Work_TD m_TD1_5, ulong m_All_Use_48STAT, int m_Dark_Light, int Backdata = 0);

            /// <summary>
            /// 读取100%标定系数
            /// </summary>
            /// <param name="m_TD1_5">操做目标</param>
            /// <param name="m_X_Y">读取的值 1 X标定  2 Y标定</param>
            /// <param name="m_KW_Nub0_48">指定读取的孔位</param>
            /// <returns>
            /// 1 成功读取数据
            /// 0 还在读取数据
            /// </returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Fluo1000_KwJZ(Work_TD m_TD1_5, uint m_X_Y, uint m_KW_Nub0_48);
            /// <summary>
            /// Takes the same target, X/Y selector and well arguments as Fluo1000_KwJZ, plus
            /// m_Set_X_Value. Its int result is passed back unchanged from the native function.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Fluo1000_KwJZ_Set(Work_TD m_TD1_5, uint m_X_Y, uint m_KW_Nub0_48, uint m_Set_X_Value);
            /// <summary>
            /// This field is public static and not readonly, so any code can change it at run time.
            /// The value 48 is the same count named in the m_All_Use_48STAT and m_KW_Nub0_48
            /// parameters.
            /// </summary>
            public static int Fluo1000_Well_X = 48;

            /// <summary>
            /// 风扇控制
            /// </summary>
            /// <param name="m_TD1_5">操做目标</param>
            /// <param name="m_Open_Close">操做指令1 ：是打开 或 关闭</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Fluo1000_FG(Work_TD m_TD1_5, uint m_Open_Close);
            /// <summary>
            /// 固件升级
            /// </summary>
            /// <param name="m_TD1_5">操做目标</param>
            /// <param name="filename">如果是0则为离线否则为文件名</param>
            /// <param name="Blocking">0: 没有结果也返回,1 阻塞直到得到结果</param>
            /// <returns></returns>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int FLUO1000_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);
            #endregion
        }
        /// <summary>
        /// Holds one device target's index and its TD state. All the buffer wiring happens in the
        /// constructor; nothing else here touches TD.
        /// </summary>
        public class HandWare_Stat
        {
            /// <summary>
            /// Assigned only after the link check passes. When the check fails, it stays at its
            /// default of 0.
            /// </summary>
            public int td_IDX;
            public _Base_Module_Data.AS203_Hand_TD_Stat TD;

            /// <summary>
            /// Runs the whole setup in order: check the link, register the main buffer with
            /// To_AS203_Hand_Mem, then register further buffers chosen by TD.m_Agr_Type. A failed
            /// registration shows a message box and setup continues, so no exception is thrown. A
            /// constructed object can therefore have some buffers that never registered with native
            /// code.
            /// </summary>
            public HandWare_Stat(int td_idx)
            {
                #region 1號檢測
                // When GET_Dll_Equipment_Link reports no link, the constructor returns at once and
                // leaves td_IDX and every TD buffer at their defaults.
                if (!GET_Dll_Equipment_Link())
                {
                    return;
                }
                else
                {
                    td_IDX = td_idx;
                    // Each buffer is SZ203.UpData_SZ bytes unless a branch below picks another
                    // size. Only an address is passed to native code, not a length. For example,
                    // if SZ203.UpData_SZ were 512, the check byte set below would land at index
                    // 511.
                    TD.m_As203_Bass.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                    //用于确认的值,将数组中最后一个数作为校验码使用
                    TD.m_As203_Bass.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                    // Pinning stops the garbage collector from moving the array, so
                    // AddrOfPinnedObject returns an address that stays valid while the handle is
                    // held. The handle is not freed in this constructor, so the array stays pinned
                    // after it returns.
                    GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test = GCHandle.Alloc(TD.m_As203_Bass.Data.Nk_Mem, GCHandleType.Pinned);
                    // The main buffer's address goes into m_As203_Bass.mItems_Ptr. The other
                    // buffers store theirs in Data._Ptr, except m_Fireware, which uses _Ptr
                    // directly. Each registration call receives the member that was set just
                    // before it.
                    TD.m_As203_Bass.mItems_Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test.AddrOfPinnedObject();
                    // The main buffer has to register successfully first: every type-specific
                    // branch below is nested inside this test, so none of them runs if it fails.
                    if (AS203_Main_Module_Funtion.To_AS203_Hand_Mem(td_idx, TD.m_As203_Bass.mItems_Ptr))
                    {
                        // Any positive m_Agr_Type gets m_Fireware and m_Tmccoolstep buffers in
                        // addition to the one chosen by the chain below. Zero or a negative type
                        // gets neither, and a negative type also matches no branch of the chain.
                        if (TD.m_Agr_Type > 0)
                        {
                            TD.m_Fireware.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_Fireware.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test1 = GCHandle.Alloc(TD.m_Fireware.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_Fireware._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test1.AddrOfPinnedObject();
                            // A failed registration only shows a message box. Execution continues
                            // with the m_Tmccoolstep buffer.
                            if (!AS203_Main_Module_Funtion.To_AS203_Fireware_Mem(td_idx, TD.m_Fireware._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for Fireware!");
                            }

                            TD.m_Tmccoolstep.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_Tmccoolstep.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test12 = GCHandle.Alloc(TD.m_Tmccoolstep.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_Tmccoolstep.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test12.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_TMCCOOL_Mem(td_idx, TD.m_Tmccoolstep.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for Tmccoolstep!");
                            }
                        }

                        // At most one branch of this else-if chain runs for a given m_Agr_Type.
                        // Types 1 and 30 share the m_New_QY_Cvser buffer. A type with no branch,
                        // such as 2, registers nothing beyond the buffers above.
                        if (TD.m_Agr_Type == 1 || TD.m_Agr_Type == 30)
                        {
                            TD.m_New_QY_Cvser.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_New_QY_Cvser.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test8 = GCHandle.Alloc(TD.m_New_QY_Cvser.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_New_QY_Cvser.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test8.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_YYQ_QiYa_Mem(td_idx, TD.m_New_QY_Cvser.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for New_QY_Cvser!");
                            }
                        }
                        else if (TD.m_Agr_Type == 7)
                        {
                            // Type 7 uses 384 * 8 = 3072 bytes instead of SZ203.UpData_SZ, so its
                            // check byte sits at index 3071.
                            TD.m_FZB_Data.Data.Nk_Mem = new byte[384 * 8];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_FZB_Data.Data.Nk_Mem[384 * 8 - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test2 = GCHandle.Alloc(TD.m_FZB_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_FZB_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test2.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_FZB_Mem(td_idx, TD.m_FZB_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for FZB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 12)
                        {
                            TD.m_JJB_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_JJB_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test3 = GCHandle.Alloc(TD.m_JJB_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_JJB_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test3.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_JJB_Mem(td_idx, TD.m_JJB_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for JJB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 8)
                        {
                            TD.m_WKB_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_WKB_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test4 = GCHandle.Alloc(TD.m_WKB_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_WKB_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test4.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_WKB_Mem(td_idx, TD.m_WKB_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for WKB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 5)
                        {
                            // Type 5 sizes its buffer as 11 times SZ203.Max_Data_Sz, with the
                            // check byte in the last of those bytes.
                            TD.m_SM_Data.Data.Nk_Mem = new byte[SZ203.Max_Data_Sz * 11];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_SM_Data.Data.Nk_Mem[SZ203.Max_Data_Sz * 11 - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test15 = GCHandle.Alloc(TD.m_SM_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_SM_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test15.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_SM_Mem(td_idx, TD.m_SM_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for SM!");
                            }
                        }
                        else if (TD.m_Agr_Type == 6)
                        {
                            TD.m_HYB_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_HYB_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test5 = GCHandle.Alloc(TD.m_HYB_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_HYB_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test5.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_HYB_Mem(td_idx, TD.m_HYB_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for HYB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 27)
                        {
                            TD.m_PcrAioMac_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_PcrAioMac_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test5 = GCHandle.Alloc(TD.m_PcrAioMac_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_PcrAioMac_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test5.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_PCRAIOMAC_Mem(td_idx, TD.m_PcrAioMac_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for HYB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 9)
                        {
                            // Type 9 registers two separate buffers: m_HSB_Data through
                            // To_AS203_HSB_Mem1 and m_HSB_Data2 through To_AS203_HSB_Mem2. A
                            // failure on the first still lets the second be allocated and
                            // registered.
                            TD.m_HSB_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_HSB_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test6 = GCHandle.Alloc(TD.m_HSB_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_HSB_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test6.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_HSB_Mem1(td_idx, TD.m_HSB_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for HSB!");
                            }
                            TD.m_HSB_Data2.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_HSB_Data2.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test7 = GCHandle.Alloc(TD.m_HSB_Data2.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_HSB_Data2.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test7.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_HSB_Mem2(td_idx, TD.m_HSB_Data2.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for HSB2!");
                            }
                        }
                        else if (TD.m_Agr_Type == 13)
                        {
                            // Type 13 uses the plain SZ203.UpData_SZ size; the parentheses around
                            // it do not change the value.
                            TD.m_Jykzb_Data.Data.Nk_Mem = new byte[(SZ203.UpData_SZ)];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_Jykzb_Data.Data.Nk_Mem[(SZ203.UpData_SZ) - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test10 = GCHandle.Alloc(TD.m_Jykzb_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_Jykzb_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test10.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_JYKZB_Mem(td_idx, TD.m_Jykzb_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for JYKZB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 33)
                        {
                            TD.m_YYQHotG_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_YYQHotG_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test11 = GCHandle.Alloc(TD.m_YYQHotG_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_YYQHotG_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test11.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_YYQHotG_Mem(td_idx, TD.m_YYQHotG_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for YYQHOTG!");
                            }
                        }



                        else if (TD.m_Agr_Type == 20)
                        {
                            // Type 20 uses a fixed 1024-byte buffer instead of SZ203.UpData_SZ, so
                            // its check byte sits at index 1023.
                            TD.m_Fluo1000_Data.Data.Nk_Mem = new byte[1024];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_Fluo1000_Data.Data.Nk_Mem[1024 - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test16 = GCHandle.Alloc(TD.m_Fluo1000_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_Fluo1000_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test16.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_FLUO1000_Mem(td_idx, TD.m_Fluo1000_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for FLUO1000!");
                            }
                        }

                        else if (TD.m_Agr_Type == 25)
                        {
                            // Type 25 creates ten PCRHOT_NK entries and registers each one with
                            // its own sub-index m_idx from 0 to 9, giving native code ten separate
                            // addresses for one target.
                            TD.m_PcrHot_Data = new _Base_Module_Data.PCRHOT_NK[10];
                            // The loop bound of 10 must stay equal to the array length allocated
                            // just above. A larger bound throws IndexOutOfRangeException, and a
                            // smaller one leaves entries without buffers.
                            for (int m_idx = 0; m_idx < 10; m_idx++)
                            {
                                TD.m_PcrHot_Data[m_idx].Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                                TD.m_PcrHot_Data[m_idx].Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                                GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test18 = GCHandle.Alloc(TD.m_PcrHot_Data[m_idx].Data.Nk_Mem, GCHandleType.Pinned);
                                TD.m_PcrHot_Data[m_idx].Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test18.AddrOfPinnedObject();
                                // When one entry fails, a message is shown and the loop moves on,
                                // so the later entries still register.
                                if (!AS203_Main_Module_Funtion.To_AS203_PCRHOT_Mem(td_idx, m_idx, TD.m_PcrHot_Data[m_idx].Data._Ptr))
                                {
                                    MessageBox.Show("error In Creat dll to mem for PCRHOT!");
                                }
                            }
                        }


                        else if (TD.m_Agr_Type == 14)
                        {
                            TD.m_PcrWkb_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_PcrWkb_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test14 = GCHandle.Alloc(TD.m_PcrWkb_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_PcrWkb_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test14.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_PCRWKB_Mem(td_idx, TD.m_PcrWkb_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for PCRWKB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 15)
                        {
                            // Type 15 triples the usual size, and its check byte sits at
                            // SZ203.UpData_SZ * 3 - 1.
                            TD.m_PcrFzb_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ * 3];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_PcrFzb_Data.Data.Nk_Mem[SZ203.UpData_SZ * 3 - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test15 = GCHandle.Alloc(TD.m_PcrFzb_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_PcrFzb_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test15.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_PCRFZB_Mem(td_idx, TD.m_PcrFzb_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for PCRFZB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 24)
                        {
                            TD.m_Pcr16Dev_Data.Data.Nk_Mem = new byte[1024];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_Pcr16Dev_Data.Data.Nk_Mem[(SZ203.UpData_SZ * 2) - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test17 = GCHandle.Alloc(TD.m_Pcr16Dev_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_Pcr16Dev_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test17.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_PCR16DEV_Mem(td_idx, TD.m_Pcr16Dev_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for PCR16DEV!");
                            }
                        }
                        else if (TD.m_Agr_Type == 31)
                        {
                            TD.m_PcrFWkb_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_PcrFWkb_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test33 = GCHandle.Alloc(TD.m_PcrFWkb_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_PcrFWkb_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test33.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_PCRFWKB_Mem(td_idx, TD.m_PcrFWkb_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for PCRFWKB!");
                            }
                        }

                        else if (TD.m_Agr_Type == 16)
                        {
                            TD.m_HsWkb_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_HsWkb_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test22 = GCHandle.Alloc(TD.m_HsWkb_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_HsWkb_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test22.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_HSWKB_Mem(td_idx, TD.m_HsWkb_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for HSWKB!");
                            }
                        }
                        else if (TD.m_Agr_Type == 32)
                        {
                            TD.m_HsWkb248_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_HsWkb248_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test34 = GCHandle.Alloc(TD.m_HsWkb248_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_HsWkb248_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test34.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS203_HSWKB248_Mem(td_idx, TD.m_HsWkb248_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for HSWKB248!");
                            }
                        }
                        else if (TD.m_Agr_Type == 17 || TD.m_Agr_Type == 18 || TD.m_Agr_Type == 19)
                        {
                            // Types 17, 18 and 19 share one branch: ten AU_NK entries, each
                            // registered through To_AS203_Au_Mem with its sub-index 0 to 9. The
                            // same rule applies here: the loop bound must match the array length.
                            TD.m_Au_Data = new _Base_Module_Data.AU_NK[10];
                            for (int m_idx = 0; m_idx < 10; m_idx++)
                            {
                                TD.m_Au_Data[m_idx].Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                                TD.m_Au_Data[m_idx].Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                                GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test19 = GCHandle.Alloc(TD.m_Au_Data[m_idx].Data.Nk_Mem, GCHandleType.Pinned);
                                TD.m_Au_Data[m_idx].Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test19.AddrOfPinnedObject();
                                if (!AS203_Main_Module_Funtion.To_AS203_Au_Mem(td_idx, m_idx, TD.m_Au_Data[m_idx].Data._Ptr))
                                {
                                    MessageBox.Show("error In Creat dll to mem for AUCOOL!");
                                }
                            }
                        }
                        else if (TD.m_Agr_Type == 28)
                        {
                            // Type 28 follows the same ten-entry pattern but gives each entry a
                            // 1024-byte buffer with its check byte at index 1023.
                            TD.m_ZpYYQ_Data = new _Base_Module_Data.ZPYYQ_NK[10];
                            for (int m_idx = 0; m_idx < 10; m_idx++)
                            {
                                TD.m_ZpYYQ_Data[m_idx].Data.Nk_Mem = new byte[1024];
                                TD.m_ZpYYQ_Data[m_idx].Data.Nk_Mem[1024 - 1] = 0xF0;
                                GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test20 = GCHandle.Alloc(TD.m_ZpYYQ_Data[m_idx].Data.Nk_Mem, GCHandleType.Pinned);
                                TD.m_ZpYYQ_Data[m_idx].Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test20.AddrOfPinnedObject();
                                if (!AS203_Main_Module_Funtion.To_AS203_ZpYYQ_Mem(td_idx, m_idx, TD.m_ZpYYQ_Data[m_idx].Data._Ptr))
                                {
                                    MessageBox.Show("error In Creat dll to mem for ZpYYQ!");
                                }
                            }
                        }
                        else if (TD.m_Agr_Type == 22) 
                        {
                            TD.m_Centrdev_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_Centrdev_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test33 = GCHandle.Alloc(TD.m_Centrdev_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_Centrdev_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test33.AddrOfPinnedObject();
                            // Types 22 and 34 register through To_AS248_ functions instead of
                            // To_AS203_ ones, still keyed by the same td_idx.
                            if (!AS203_Main_Module_Funtion.To_AS248_CentrDev_Mem(td_idx, TD.m_Centrdev_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for CENTRDEVICE!");
                            }
                        }
                        else if (TD.m_Agr_Type == 34)
                        {
                            TD.m_AlarmFzb_Data.Data.Nk_Mem = new byte[SZ203.UpData_SZ];
                            //用于确认的值,将数组中最后一个数作为校验码使用
                            TD.m_AlarmFzb_Data.Data.Nk_Mem[SZ203.UpData_SZ - 1] = 0xF0;
                            GCHandle m_GC_Nk_Agr_TO_PY_Type_All_Test33 = GCHandle.Alloc(TD.m_AlarmFzb_Data.Data.Nk_Mem, GCHandleType.Pinned);
                            TD.m_AlarmFzb_Data.Data._Ptr = m_GC_Nk_Agr_TO_PY_Type_All_Test33.AddrOfPinnedObject();
                            if (!AS203_Main_Module_Funtion.To_AS248_AlarmFzb_Mem(td_idx, TD.m_AlarmFzb_Data.Data._Ptr))
                            {
                                MessageBox.Show("error In Creat dll to mem for AlarmFzb!");
                            }
                        }
                    }
                    else
                    {
                        // Reached when the main buffer fails to register. Only this message
                        // appears, and no firmware or type-specific buffer is allocated.
                        MessageBox.Show("error In Creat dll to mem for MainTD!");
                    }
                }
                #endregion
            }
        }
        #region 判断改機器連接的是否為同一個USB

        public partial class HandWare_Stat_List : INotifyPropertyChanged
        {
            #region 界面設置所用
            /// <summary>
            /// _idx is the only private backing field; all the others are public. Code that writes
            /// a public field directly changes the value without raising PropertyChanged, so bound
            /// views keep showing the old value.
            /// </summary>
            private int _idx;
            public int _td;
            public string _name;
            public byte _typeA;
            public string _mID;
            /// <summary>
            /// The numeric error and its string form in _m_Error_16 are separate fields that
            /// nothing here keeps in step. A caller that shows both has to set both.
            /// </summary>
            public UInt64 _m_Error;
            public string _m_Error_16;          //錯誤代碼
            public string _m_YYmmdd;            //主板設置時間
            public string _m_yyqul;
            public string _m_yyqtp;
            public string _m_yyqtd;
            public string _m_Ver;               //版本號
            public string _online;
            public string _salf;
            public string _format;              //是否初始化
            public int _now_loc;                //杯子距离当前的机器人距離
            public string _now_statX;           //查看当前的机器设备的状态字
            #endregion

            /// <summary>
            /// 界面在的索引
            /// </summary>
            public int idx
            {
                get { return this._idx; }
                // Like every setter in this class, it raises PropertyChanged with a literal name
                // even when the value is unchanged. When a property is renamed, its literal has to
                // change with it, or bindings stop updating. The doubled semicolon is just an
                // empty statement.
                set { this._idx = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("idx")); ; }
            }

            /// <summary>
            /// 主機目標
            /// </summary>
            public int td
            {
                get { return this._td; }
                set { this._td = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("td")); ; }
            }

            /// <summary>
            /// 设备名称
            /// </summary>
            public string name
            {
                get { return this._name; }
                set { this._name = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("name")); ; }
            }

            /// <summary>
            /// 主机ID
            /// </summary>
            public byte typeA
            {
                get { return this._typeA; }
                // As a byte, typeA holds only 0 to 255, so assigning an int needs an explicit
                // cast.
                set { this._typeA = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("typeA")); ; }
            }

            /// <summary>
            /// 主机识别ID
            /// </summary>
            public string m_id
            {
                get { return this._mID; }
                // The event carries the property name "m_id", not the backing field name _mID,
                // because bindings look up properties by name.
                set { this._mID = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_id")); ; }
            }

            /// <summary>
            /// 错误码
            /// </summary>
            public UInt64 m_Error
            {
                get { return this._m_Error; }
                set { this._m_Error = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_Error")); ; }
            }
            public string m_Error_16
            {
                get { return this._m_Error_16; }
                // m_Error_16 is not computed from m_Error here. Setting m_Error leaves this string
                // as it was.
                set { this._m_Error_16 = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_Error_16")); ; }
            }
            public string m_YYmmdd
            {
                get { return this._m_YYmmdd; }
                set { this._m_YYmmdd = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_YYmmdd")); ; }
            }
            public string m_yyqul
            {
                get { return this._m_yyqul; }
                set { this._m_yyqul = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_yyqul")); ; }
            }
            public string m_yyqtp
            {
                get { return this._m_yyqtp; }
                set { this._m_yyqtp = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_yyqtp")); ; }
            }
            public string m_yyqtd
            {
                get { return this._m_yyqtd; }
                set { this._m_yyqtd = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_yyqtd")); ; }
            }
            public string m_Ver
            {
                get { return this._m_Ver; }
                set { this._m_Ver = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("m_Ver")); ; }
            }
            public string online
            {
                get { return this._online; }
                set { this._online = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("online")); ; }
            }
            public string salf
            {
                get { return this._salf; }
                set { this._salf = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("salf")); ; }
            }

            public string format
            {
                get { return this._format; }
                set { this._format = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("format")); ; }
            }

            public int now_loc
            {
                get { return this._now_loc; }
                // now_loc is the only int here besides idx and td; the other display values are
                // strings or the byte and UInt64 above.
                set { this._now_loc = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("now_loc")); ; }
            }

            public string now_statX
            {
                get { return this._now_statX; }
                set { this._now_statX = value; this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("now_statX")); ; }
            }

            /// <summary>
            /// Starts with no handlers. Each setter raises it through ?. so an assignment with no
            /// subscriber does nothing beyond storing the value.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
        }

        #endregion
    }
}
