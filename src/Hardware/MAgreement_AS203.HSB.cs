/*
 * Turns a device status record into display text for one row of a bindable list, and declares the
 * native calls and bindable parameter holders used with the HSB_ functions. A HandWare_Stat_List
 * row is filled once by its constructor and then refreshed in place by Ref_Data; both read the
 * same TD fields of a HandWare_Stat. HSB_Funtion exposes Cdecl entry points of a native library,
 * each taking a Work_TD first and returning an integer code. Ui_Value holds editable step values,
 * and its Step2 to Step4 values match, in type and order, the parameters of HSB_Cs_Step2 to
 * HSB_Cs_Step4. List_Value copies such a set into a separate object whose property names end in B.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        public partial class HandWare_Stat_List : INotifyPropertyChanged
        {
            /// <summary>
            /// Builds a row for position idxX from one status record. Ref_Data never touches idx,
            /// so the row keeps this position across refreshes. The mapping below must stay
            /// identical to the one in Ref_Data, because both produce the same texts from the same
            /// TD fields.
            /// </summary>
            public HandWare_Stat_List(int idxX, MAgreement_AS203.HandWare_Stat item)
            {
                idx = idxX;
                // The channel is cast to int, so td holds a plain integer whatever type m_Channel
                // has.
                td = (int)item.TD.m_Channel;
                name = item.TD.m_Name;
                m_id = item.TD.m_ID;
                typeA = item.TD.m_Type;
                m_Error = item.TD.m_ERROR_Nub;
                byte[] Error_id = new byte[8];
                // BitConverter.GetBytes returns the value's bytes in machine order. The reads up
                // to index 7 require m_Error to be an eight-byte type; a shorter type would make
                // Error_id[7] throw IndexOutOfRangeException.
                Error_id = BitConverter.GetBytes(m_Error);
                // Prints the bytes from index 7 down to 0 as two hex digits each, split by one
                // space into two groups of four. On a little-endian machine that puts the most
                // significant byte first, so 0x0000000100000002 prints as "00000001 00000002".
                m_Error_16 = String.Format("{0:X2}{1:X2}{2:X2}{3:X2} {4:X2}{5:X2}{6:X2}{7:X2}", Error_id[7], Error_id[6], Error_id[5], Error_id[4], Error_id[3], Error_id[2], Error_id[1], Error_id[0]);
                m_YYmmdd = item.TD.m_Hand_YYMMDD;
                // The three yyq texts are written only when typeA is 3; for any other type they
                // keep their field defaults here.
                if (typeA == 3)
                {
                    // A zero count shows as a single space rather than "0", so the cell looks
                    // blank; any other value prints as its decimal text, and m_yyqtd below follows
                    // the same rule.
                    m_yyqul = item.TD.m_YYQul == 0 ? " " : item.TD.m_YYQul.ToString();
                    // Zero maps to "普通" (ordinary); every non-zero value maps to the other fixed
                    // label.
                    m_yyqtp = item.TD.m_YYQtp == 0 ? "普通" : "TECAN";
                    m_yyqtd = item.TD.m_YYQtd == 0 ? " " : item.TD.m_YYQtd.ToString();
                }
                m_Ver = item.TD.m_VER;
                // Online code 1 gives "在线" (online), 2 gives "请 升级" (please upgrade), and every
                // other value, including 0, gives "不在线" (not online).
                if (item.TD.m_Online == 1) online = "在线"; else if (item.TD.m_Online == 2) online = "请 升级"; else online = "不在线";
                // These two flags each pick between a fixed done and not-done text: self-checked
                // or not checked, then initialized or not initialized.
                if (item.TD.m_Auto_Check) salf = "已自检"; else salf = "未检";
                if (item.TD.m_Format) format = "已初始化"; else format = "未初始";
                now_loc = item.TD.m_now_loc;
                // m_Run_OK goes through Convert.ToInt32, so a zero or false value leaves the state
                // text empty and anything else shows "Work".
                now_statX = Convert.ToInt32(item.TD.m_Run_OK) == 0 ? "" : "Work";
            }
            /// <summary>
            /// Refreshes an existing row in place from a newer status record, using the
            /// constructor's mapping except that idx is left as it was. It always returns true, so
            /// the result tells a caller nothing about success.
            /// </summary>
            public bool Ref_Data(MAgreement_AS203.HandWare_Stat item)
            {
                td = (int)item.TD.m_Channel;
                name = item.TD.m_Name;
                m_id = item.TD.m_ID;
                typeA = item.TD.m_Type;
                m_Error = item.TD.m_ERROR_Nub;
                byte[] Error_id = new byte[8];
                Error_id = BitConverter.GetBytes(m_Error);
                // Same eight-byte, highest-index-first hex layout as in the constructor, so both
                // paths show an error code identically.
                m_Error_16 = String.Format("{0:X2}{1:X2}{2:X2}{3:X2} {4:X2}{5:X2}{6:X2}{7:X2}", Error_id[7], Error_id[6], Error_id[5], Error_id[4], Error_id[3], Error_id[2], Error_id[1], Error_id[0]);
                m_YYmmdd = item.TD.m_Hand_YYMMDD;
                // As in the constructor, a row whose type is not 3 does not clear the yyq texts,
                // so they keep whatever an earlier constructor or Ref_Data call left in them.
                if (typeA == 3)
                {
                    m_yyqul = item.TD.m_YYQul == 0 ? " " : item.TD.m_YYQul.ToString();
                    m_yyqtp = item.TD.m_YYQtp == 0 ? "普通" : "TECAN";
                    m_yyqtd = item.TD.m_YYQtd == 0 ? " " : item.TD.m_YYQtd.ToString();
                }
                m_Ver = item.TD.m_VER;
                if (item.TD.m_Online == 1) online = "在线"; else if (item.TD.m_Online == 2) online = "请 升级"; else online = "不在线";
                if (item.TD.m_Auto_Check) salf = "已自检"; else salf = "未检";
                if (item.TD.m_Format) format = "已初始化"; else format = "未初始";
                now_loc = item.TD.m_now_loc;
                // A zero or false run flag blanks the text again, so a row that showed "Work"
                // returns to empty on the next refresh.
                now_statX = Convert.ToInt32(item.TD.m_Run_OK) == 0 ? "" : "Work";
                return true;
            }
        }
        /// <summary>
        /// Static P/Invoke surface for the native library. Every method is an extern with the Cdecl
        /// calling convention, takes the Work_TD to act on as its first argument, and returns an
        /// integer whose meaning is set by the native side. The FIND_ methods add at most one more
        /// argument, while the SET_ methods pass the values to write as extra arguments.
        /// </summary>
        public static class HSB_Funtion
        {
            /// <summary>
            /// Cdecl means the caller removes the arguments from the stack, so it must match how
            /// the native exports were built; a mismatch unbalances the stack on every call.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_type(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_hcjj(AS203_SYS_.Work_TD m_TD1_5, Byte m_K_Nub);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_xcjz(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_ydwz(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_ydwz_215(AS203_SYS_.Work_TD m_TD1_5, Byte m_K_Nub);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_djsd(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_FIND_sbhz(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_SET_type(AS203_SYS_.Work_TD m_TD1_5, Byte m_type,Byte m_stru,Byte m_oem);
            /// <summary>
            /// Byte and UInt16 arguments marshal as 8-bit and 16-bit unsigned values, so a caller
            /// holding int or double values must narrow them first; anything above 255 or 65535
            /// does not fit.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_SET_hcjj(AS203_SYS_.Work_TD m_TD1_5, Byte m_K_Nub, Byte m_K_no, UInt16 m_K_loc );
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_SET_xcjz(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_LLZ, UInt16 m_JZZ);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_SET_ydwz(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_spdj, UInt16 m_cbtdj, UInt16 m_cbdj,Byte m_kw);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_SET_djsd(AS203_SYS_.Work_TD m_TD1_5, Byte m_spdjsd, Byte m_cbtdjsd, UInt16 m_cbthhpl, Byte m_cbdjsd, Byte m_cbxcsd);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_SET_sbhz(AS203_SYS_.Work_TD m_TD1_5, Byte m_sp, Byte m_cbt, Byte m_cb);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_FIND_sphhjlcx(AS203_SYS_.Work_TD m_TD1_5, Int32 m_Kw_10ml_5ml);
            /// <summary>
            /// Unlike the other setters, this one passes a Double, which marshals as a 64-bit
            /// floating-point value alongside the Int32 selector.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_SET_sphhjlsz(AS203_SYS_.Work_TD m_TD1_5, Double m_sphhjl_value,Int32 m_Kw_10ml_5ml);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB_SET_Factroy(AS203_SYS_.Work_TD m_TD1_5, Byte m_Factroy);
            /// <summary>
            /// The byte array marshals as a pointer to its first element with no length, so the
            /// array must be at least as long as the native function reads or writes.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_XF_CS(AS203_SYS_.Work_TD m_TD1_5, Byte[] m_Mem);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_DQ_CS(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Check(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Sfdj(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Hglw(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Yddjzkw(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Yddjzkw_215(AS203_SYS_.Work_TD m_TD1_5,Byte m_K_nub);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Lwjz(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Lwjz_215(AS203_SYS_.Work_TD m_TD1_5,Byte m_K_Nub);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Lw_weitiao(AS203_SYS_.Work_TD m_TD1_5,Byte m_DJ_TYPE,Byte m_FX,Byte m_WeiTiaoJG);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Xcjzkz(AS203_SYS_.Work_TD m_TD1_5,Byte m_jzk_nub);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Stop(AS203_SYS_.Work_TD m_TD1_5,Byte m_Stop_Cmd);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Run(AS203_SYS_.Work_TD m_TD1_5,Int32 Blocking);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Pause(AS203_SYS_.Work_TD m_TD1_5);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Recall(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// The height parameter is UInt16, while Ui_Value.m_Step1_High is a double, so a caller
            /// must convert it and keep it within 0 to 65535.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Cs_Step1(AS203_SYS_.Work_TD m_TD1_5, byte m_K_nub, UInt16 m_High, Int32 m_Kw_10ml_5ml);
            /// <summary>
            /// Parameter order here matches Ui_Value's m_Step2_times, m_Step2_speed, m_Step2_Hh_cl
            /// and m_Step2_Hh_loc, so those can be passed straight through.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Cs_Step2(AS203_SYS_.Work_TD m_TD1_5, UInt16 m_Hh_times, Byte m_Hh_speed, Byte m_Hh_cl, Byte m_Hh_loc);
            /// <summary>
            /// Matches Ui_Value's Step3 values in order: XcDS, one_Xctimes, Ym_Xctimes, Round_nub.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Cs_Step3(AS203_SYS_.Work_TD m_TD1_5, Byte m_XcDS, UInt16 m_one_Xctimes, UInt16 m_Ym_Xctimes, Byte m_Round_nub);
            /// <summary>
            /// Matches Ui_Value's Step4 values in order: XcSpeed, XcLoc, LgLoc, Lg_times.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Cs_Step4(AS203_SYS_.Work_TD m_TD1_5, Byte m_XcSpeed, Byte m_XcLoc, Byte m_LgLoc, UInt16 m_Lg_times);
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_Cs_OVER(AS203_SYS_.Work_TD m_TD1_5);
            /// <summary>
            /// The filename string marshals with the DllImport default character set, which in C#
            /// is ANSI, so on Windows characters outside the system code page may not reach the
            /// native side intact.
            /// </summary>
            [DllImport("MAgreement_232.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern Int32 HSB_UPDATA_FIREWARE(AS203_SYS_.Work_TD m_TD1_5, String filename, Int32 Blocking);
            /// <summary>
            /// EntryPoint binds this method to the export HSB_ZX_K_225, so the C# name can change
            /// freely but the EntryPoint string must keep matching the exported name. Unlike its
            /// siblings, it uses int parameters throughout.
            /// </summary>
            [DllImport("MAgreement_232.dll", EntryPoint = "HSB_ZX_K_225", CallingConvention = CallingConvention.Cdecl)]
            public static extern int HSB248_ZX_K(AS203_SYS_.Work_TD m_TD1_5, int m_Z_X, int m_K_Nub, int m_Down_LJ);

            /// <summary>
            /// Bindable holder for one set of step values, identified by m_idx. Each setter stores
            /// the value and then raises PropertyChanged with the property's own name, even when
            /// the value did not change. The string passed to PCH must match the property name
            /// exactly, or bound controls will not refresh.
            /// </summary>
            public class Ui_Value : INotifyPropertyChanged
            {
                public event PropertyChangedEventHandler PropertyChanged;
                /// <summary>
                /// The null-conditional call turns raising into a no-op when nothing is subscribed,
                /// such as during construction.
                /// </summary>
                private void PCH(string info)
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
                }
                public byte Hsb_type1
                {
                    set { _Hsb_type1 = value; PCH("Hsb_type1"); }
                    get { return _Hsb_type1; }
                }
                private byte _Hsb_type1 = 0;
                public int m_idx
                {
                    set { _midx = value; PCH("m_idx"); }
                    get { return _midx; }
                }
                private int _midx = 0;
                /// <summary>
                /// Defaults for a new set: K_nub, speed, XcDS, Round_nub and XcSpeed start at 1,
                /// Hh_cl at 10, LgLoc at 5, and the remaining counts and positions at 0.
                /// </summary>
                public byte m_Step1_K_nub
                {
                    set { _Step1_K_nub = value; PCH("m_Step1_K_nub"); }
                    get { return _Step1_K_nub; }
                }
                private byte _Step1_K_nub = 1;

                /// <summary>
                /// Held as a double, unlike the UInt16 height that HSB_Cs_Step1 expects.
                /// </summary>
                public double m_Step1_High
                {
                    set { _Step1_High = value; PCH("m_Step1_High"); }
                    get { return _Step1_High; }
                }
                private double _Step1_High = 0;
                public int Hsb_Def_Consumer1
                {
                    set { _Hsb_Def_Consumer1 = value; PCH("Hsb_Def_Consumer1"); }
                    get { return _Hsb_Def_Consumer1; }
                }
                private int _Hsb_Def_Consumer1 = 0;
                public UInt16 m_Step2_times
                {
                    set { _Step2_times = value; PCH("m_Step2_times"); }
                    get { return _Step2_times; }
                }
                private UInt16 _Step2_times = 0;
                public Byte m_Step2_speed
                {
                    set { _Step2_speed = value; PCH("m_Step2_speed"); }
                    get { return _Step2_speed; }
                }
                private Byte _Step2_speed = 1;
                public Byte m_Step2_Hh_cl
                {
                    set { _Step2_Hh_cl = value; PCH("m_Step2_Hh_cl"); }
                    get { return _Step2_Hh_cl; }
                }
                private Byte _Step2_Hh_cl = 10;
                public Byte m_Step2_Hh_loc
                {
                    set { _Step2_Hh_loc = value; PCH("m_Step2_Hh_loc"); }
                    get { return _Step2_Hh_loc; }
                }
                private Byte _Step2_Hh_loc = 0;
                public Byte m_Step3_XcDS
                {
                    set { _Step3_XcDS = value; PCH("m_Step3_XcDS"); }
                    get { return _Step3_XcDS; }
                }
                private Byte _Step3_XcDS = 1;
                public UInt16 m_Step3_one_Xctimes
                {
                    set { _Step3_one_Xctimes = value; PCH("m_Step3_one_Xctimes"); }
                    get { return _Step3_one_Xctimes; }
                }
                private UInt16 _Step3_one_Xctimes = 0;
                public UInt16 m_Step3_Ym_Xctimes
                {
                    set { _Step3_Ym_Xctimes = value; PCH("m_Step3_Ym_Xctimes"); }
                    get { return _Step3_Ym_Xctimes; }
                }
                private UInt16 _Step3_Ym_Xctimes = 0;
                public Byte m_Step3_Round_nub
                {
                    set { _Step3_Round_nub = value; PCH("m_Step3_Round_nub"); }
                    get { return _Step3_Round_nub; }
                }
                private Byte _Step3_Round_nub = 1;
                public Byte m_Step4_XcSpeed
                {
                    set { _Step4_XcSpeed = value; PCH("m_Step4_XcSpeed"); }
                    get { return _Step4_XcSpeed; }
                }
                private Byte _Step4_XcSpeed = 1;
                public Byte m_Step4_XcLoc
                {
                    set { _Step4_XcLoc = value; PCH("m_Step4_XcLoc"); }
                    get { return _Step4_XcLoc; }
                }
                private Byte _Step4_XcLoc = 0;
                public Byte m_Step4_LgLoc
                {
                    set { _Step4_LgLoc = value; PCH("m_Step4_LgLoc"); }
                    get { return _Step4_LgLoc; }
                }
                private Byte _Step4_LgLoc = 5;
                public UInt16 m_Step4_Lg_times
                {
                    set { _Step4_Lg_times = value; PCH("m_Step4_Lg_times"); }
                    get { return _Step4_Lg_times; }
                }
                private UInt16 _Step4_Lg_times = 0;
                /// <summary>
                /// m_Step_SetOK and m_Step_CRC_H have no initializer and are not set by either
                /// constructor, so they read 0 until assigned elsewhere; the same holds for
                /// Hsb_type1.
                /// </summary>
                public Byte m_Step_SetOK
                {
                    set { _Step_SetOK = value; PCH("m_Step_SetOK"); }
                    get { return _Step_SetOK; }
                }
                private Byte _Step_SetOK;
                public UInt16 m_Step_CRC_H
                {
                    set { _Step_CRC_H = value; PCH("m_Step_CRC_H"); }
                    get { return _Step_CRC_H; }
                }
                private UInt16 _Step_CRC_H;

                /// <summary>
                /// Leaves every value at its field default.
                /// </summary>
                public Ui_Value()
                {

                }
                /// <summary>
                /// Assigns each argument through its property in step order. The PropertyChanged
                /// raises here reach no handler, because none can be attached before construction
                /// ends. Hsb_type1, m_Step_SetOK and m_Step_CRC_H are not parameters and keep their
                /// defaults.
                /// </summary>
                public Ui_Value(int idx, Byte _Step1_K_nub,Double _Step1_High,int _Hsb_Def_Consumer1, UInt16 _Step2_times, Byte _Step2_speed, Byte _Step2_Hh_cl, Byte _Step2_Hh_loc, Byte _Step3_XcDS, UInt16 _Step3_one_Xctimes, UInt16 _Step3_Ym_Xctimes, Byte _Step3_Round_nub, Byte _Step4_XcSpeed, Byte _Step4_XcLoc, Byte _Step4_LgLoc, UInt16 _Step4_Lg_times)
                {
                    m_idx = idx;
                    m_Step1_K_nub = _Step1_K_nub;
                    m_Step1_High = _Step1_High;
                    Hsb_Def_Consumer1 = _Hsb_Def_Consumer1;
                    m_Step2_times = _Step2_times;
                    m_Step2_speed = _Step2_speed;
                    m_Step2_Hh_cl = _Step2_Hh_cl;
                    m_Step2_Hh_loc = _Step2_Hh_loc;
                    m_Step3_XcDS = _Step3_XcDS;
                    m_Step3_one_Xctimes = _Step3_one_Xctimes;
                    m_Step3_Ym_Xctimes = _Step3_Ym_Xctimes;
                    m_Step3_Round_nub = _Step3_Round_nub;
                    m_Step4_XcSpeed = _Step4_XcSpeed;
                    m_Step4_XcLoc = _Step4_XcLoc;
                    m_Step4_LgLoc = _Step4_LgLoc;
                    m_Step4_Lg_times = _Step4_Lg_times;
                }
            }
            /// <summary>
            /// Carries the same values as Ui_Value under names ending in B, and each setter raises
            /// PropertyChanged with that B name, so bindings to a List_Value must use the suffixed
            /// names. Hsb_type1, m_Step_SetOK and m_Step_CRC_H keep their unsuffixed names, with
            /// the same defaults as in Ui_Value.
            /// </summary>
            public class List_Value : INotifyPropertyChanged
            {
                public event PropertyChangedEventHandler PropertyChanged;
                private void PCH(string info)
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
                }
                public Byte Hsb_type1
                {
                    set { _Hsb_type1 = value; PCH("Hsb_type1"); }
                    get { return _Hsb_type1; }
                }
                private Byte _Hsb_type1 = 0;
                public int m_idxB
                {
                    set { _midx = value; PCH("m_idxB"); }
                    get { return _midx; }
                }
                /// <summary>
                /// _midx has no initializer, so m_idxB starts at 0, like Ui_Value.m_idx.
                /// </summary>
                private int _midx;
                public byte m_Step1_K_nubB
                {
                    set { _Step1_K_nub = value; PCH("m_Step1_K_nubB"); }
                    get { return _Step1_K_nub; }
                }
                private byte _Step1_K_nub = 1;
                public double m_Step1_HighB
                {
                    set { _Step1_High = value; PCH("m_Step1_HighB"); }
                    get { return _Step1_High; }
                }
                private double _Step1_High = 0;
                public int Hsb_Def_Consumer1B
                {
                    set { _Hsb_Def_Consumer1B = value; PCH("Hsb_Def_Consumer1B"); }
                    get { return _Hsb_Def_Consumer1B; }
                }
                private int _Hsb_Def_Consumer1B = 0;
                public UInt16 m_Step2_timesB
                {
                    set { _Step2_times = value; PCH("m_Step2_timesB"); }
                    get { return _Step2_times; }
                }
                private UInt16 _Step2_times = 0;
                public Byte m_Step2_speedB
                {
                    set { _Step2_speed = value; PCH("m_Step2_speedB"); }
                    get { return _Step2_speed; }
                }
                private Byte _Step2_speed = 1;
                public Byte m_Step2_Hh_clB
                {
                    set { _Step2_Hh_cl = value; PCH("m_Step2_Hh_clB"); }
                    get { return _Step2_Hh_cl; }
                }
                private Byte _Step2_Hh_cl = 10;
                public Byte m_Step2_Hh_locB
                {
                    set { _Step2_Hh_loc = value; PCH("m_Step2_Hh_locB"); }
                    get { return _Step2_Hh_loc; }
                }
                private Byte _Step2_Hh_loc = 0;
                public Byte m_Step3_XcDSB
                {
                    set { _Step3_XcDS = value; PCH("m_Step3_XcDSB"); }
                    get { return _Step3_XcDS; }
                }
                private Byte _Step3_XcDS = 1;
                public UInt16 m_Step3_one_XctimesB
                {
                    set { _Step3_one_Xctimes = value; PCH("m_Step3_one_XctimesB"); }
                    get { return _Step3_one_Xctimes; }
                }
                private UInt16 _Step3_one_Xctimes = 0;
                public UInt16 m_Step3_Ym_XctimesB
                {
                    set { _Step3_Ym_Xctimes = value; PCH("m_Step3_Ym_XctimesB"); }
                    get { return _Step3_Ym_Xctimes; }
                }
                private UInt16 _Step3_Ym_Xctimes = 0;
                public Byte m_Step3_Round_nubB
                {
                    set { _Step3_Round_nub = value; PCH("m_Step3_Round_nubB"); }
                    get { return _Step3_Round_nub; }
                }
                private Byte _Step3_Round_nub = 1;
                public Byte m_Step4_XcSpeedB
                {
                    set { _Step4_XcSpeed = value; PCH("m_Step4_XcSpeedB"); }
                    get { return _Step4_XcSpeed; }
                }
                private Byte _Step4_XcSpeed = 1;
                public Byte m_Step4_XcLocB
                {
                    set { _Step4_XcLoc = value; PCH("m_Step4_XcLocB"); }
                    get { return _Step4_XcLoc; }
                }
                private Byte _Step4_XcLoc = 0;
                public Byte m_Step4_LgLocB
                {
                    set { _Step4_LgLoc = value; PCH("m_Step4_LgLocB"); }
                    get { return _Step4_LgLoc; }
                }
                private Byte _Step4_LgLoc = 5;
                public UInt16 m_Step4_Lg_timesB
                {
                    set { _Step4_Lg_times = value; PCH("m_Step4_Lg_timesB"); }
                    get { return _Step4_Lg_times; }
                }
                private UInt16 _Step4_Lg_times = 0;
                public Byte m_Step_SetOK
                {
                    set { _Step_SetOK = value; PCH("m_Step_SetOK"); }
                    get { return _Step_SetOK; }
                }
                private Byte _Step_SetOK;
                public UInt16 m_Step_CRC_H
                {
                    set { _Step_CRC_H = value; PCH("m_Step_CRC_H"); }
                    get { return _Step_CRC_H; }
                }
                private UInt16 _Step_CRC_H;
                /// <summary>
                /// Takes a snapshot of m_Obj. Every copied member is a value type, so later edits
                /// to the Ui_Value do not show up here, and edits here do not reach it. A null
                /// m_Obj throws NullReferenceException on the first read. Hsb_type1, m_Step_SetOK
                /// and m_Step_CRC_H are not copied and stay at their defaults.
                /// </summary>
                public List_Value(Ui_Value m_Obj)
                {
                    m_idxB = m_Obj.m_idx;
                    m_Step1_K_nubB= m_Obj.m_Step1_K_nub;
                    m_Step1_HighB = m_Obj.m_Step1_High;
                    Hsb_Def_Consumer1B = m_Obj.Hsb_Def_Consumer1;
                    m_Step2_timesB = m_Obj.m_Step2_times;
                    m_Step2_speedB = m_Obj.m_Step2_speed;
                    m_Step2_Hh_clB = m_Obj.m_Step2_Hh_cl;
                    m_Step2_Hh_locB = m_Obj.m_Step2_Hh_loc;
                    m_Step3_XcDSB = m_Obj.m_Step3_XcDS;
                    m_Step3_one_XctimesB = m_Obj.m_Step3_one_Xctimes;
                    m_Step3_Ym_XctimesB = m_Obj.m_Step3_Ym_Xctimes;
                    m_Step3_Round_nubB = m_Obj.m_Step3_Round_nub;
                    m_Step4_XcSpeedB = m_Obj.m_Step4_XcSpeed;
                    m_Step4_XcLocB = m_Obj.m_Step4_XcLoc;
                    m_Step4_LgLocB = m_Obj.m_Step4_LgLoc;
                    m_Step4_Lg_timesB = m_Obj.m_Step4_Lg_times;
                }
                /// <summary>
                /// Counterpart of the Ui_Value constructor that builds the entry directly, without
                /// an intermediate Ui_Value. The argument order is identical, so the same call
                /// arguments give equal values in both classes.
                /// </summary>
                public List_Value(int idx, Byte _Step1_K_nub, Double _Step1_High, int _Hsb_Def_Consumer1, UInt16 _Step2_times, Byte _Step2_speed, Byte _Step2_Hh_cl, Byte _Step2_Hh_loc, Byte _Step3_XcDS, UInt16 _Step3_one_Xctimes, UInt16 _Step3_Ym_Xctimes, Byte _Step3_Round_nub, Byte _Step4_XcSpeed, Byte _Step4_XcLoc, Byte _Step4_LgLoc, UInt16 _Step4_Lg_times)
                {
                    m_idxB = idx;
                    m_Step1_K_nubB = _Step1_K_nub;
                    m_Step1_HighB = _Step1_High;
                    Hsb_Def_Consumer1B = _Hsb_Def_Consumer1;
                    m_Step2_timesB = _Step2_times;
                    m_Step2_speedB = _Step2_speed;
                    m_Step2_Hh_clB = _Step2_Hh_cl;
                    m_Step2_Hh_locB = _Step2_Hh_loc;
                    m_Step3_XcDSB = _Step3_XcDS;
                    m_Step3_one_XctimesB = _Step3_one_Xctimes;
                    m_Step3_Ym_XctimesB = _Step3_Ym_Xctimes;
                    m_Step3_Round_nubB = _Step3_Round_nub;
                    m_Step4_XcSpeedB = _Step4_XcSpeed;
                    m_Step4_XcLocB = _Step4_XcLoc;
                    m_Step4_LgLocB = _Step4_LgLoc;
                    m_Step4_Lg_timesB = _Step4_Lg_times;
                }

            }
        }
    }
}
