using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Work_TD = AS.Hardware.MAgreement_AS203.AS203_SYS_.Work_TD;

namespace AS.Hardware
{
    public partial class MAgreement_AS203
    {
        public static partial class ZPYYQ_Funtion
        {
            /// <summary>
            /// Z_Up and P_Imbibition share the value 0, and Z_Down and P_Injection share 1. One
            /// number passed as m_Zp_Orientation therefore names the Z direction and the P
            /// direction together: Z moving up pairs with P drawing in, and Z moving down pairs
            /// with P pushing out. Because the names alias, Z_Up == P_Imbibition compares true, a
            /// switch cannot list both names as separate cases, and ToString on 0 may print either
            /// name. Keep each pair equal, because giving one name its own value would split a
            /// direction that the calls take as a single argument.
            /// </summary>
            public enum ZpYYQ_Calibrtion_Orientation { Z_Up = 0, Z_Down = 1, P_Imbibition = 0, P_Injection = 1 };

     

            /// <summary>
            /// Absolute is 0 and Relative is 1, the two values ZpYYQ_ZP_Set_Mode takes in m_ZP_ABS,
            /// so cast to int when calling. The values are implicit, so inserting a member before
            /// Absolute would renumber both and send the other mode.
            /// </summary>
            public enum ZpYYQ_RunMODE { Absolute,Relative };//运动模式

            /// <summary>
            /// The members take the implicit values 0 and 1, and Error_Def_0 is also the default.
            /// If (int)ZpYYQ_as248 is passed as m_ZpYYQ_TypeIDX to ZpYYQ_Format, the value sent is
            /// 1, which the Format description lists as the full format that does not keep user
            /// data stored in flash.
            /// </summary>
            public enum ZpYYQ_code_Type { Error_Def_0, ZpYYQ_as248 };

            /// <summary>
            /// Z_ELE is 1 and P_YYQ is 2, the same numbers that the Z-axis calls (move, get
            /// location, zero, calibration set and verify) and the P-axis calls document for m_Z_P.
            /// Cast to int at the call. No member holds 0, so default(ZpYYQ_ELE_TD) is 0 and
            /// matches neither axis.
            /// </summary>
            public  enum ZpYYQ_ELE_TD { Z_ELE=1, P_YYQ=2 };

            /// <summary>
            /// Each value equals its 1-based calibration point number, so (int) gives what
            /// m_Calibration_N1_10 and m_Calibration_N1_10X expect, and every value fits in the
            /// single CMD byte those arguments become. The members are numbered explicitly, so
            /// reordering them does not change what is sent. No member is 0, so default(ZpYYQ_JZD)
            /// is not a named point.
            /// </summary>
            public enum ZpYYQ_JZD
            {
                m_ZpYYQ_JZD1 = 1, //第1个校准点 
                m_ZpYYQ_JZD2 = 2,
                m_ZpYYQ_JZD3 = 3,
                m_ZpYYQ_JZD4 = 4,
                m_ZpYYQ_JZD5 = 5,
                m_ZpYYQ_JZD6 = 6,
                m_ZpYYQ_JZD7 = 7,
                m_ZpYYQ_JZD8 = 8,
                m_ZpYYQ_JZD9 = 9,
                m_ZpYYQ_JZD10 = 10,//第10个校准点
            };


            public class ZpYYQ_As248
            {
                /*********************
 函数: ZpYYQ_Format(Work_TD m_TD1_5,int m_ZpYYQ_TypeIDX, uint m_Sub_idx1_255)
 功能: 针移液器板恢复出厂设置
 参数: 
 Work_TD m_TD1_5                                    板子的物理通道
 int m_ZpYYQ_TypeIDX			  ZpYYQ_as248                           0：  不格式化（格式化相关参数，保留用户存储在FLASH中的数据。）
                                                                        1：  格式化---全部格式化---不保留用户存储在FLASH中的数据）

 uint m_Sub_idx1_255			  1~255                                  0  ：   如果m_YYQ_TypeIDX = 0，则返回可格式化范围，否则默认从1开始到可格式化识别位停止.
                                                                         1 ~ 255 针头板子的从机地址，
                                                                       ---------此方法只能使用一次，再调用是无效的-------------

                                                                                                             
***********************/
                //针移液器板恢复出厂设置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Format(Work_TD m_TD1_5, int m_ZpYYQ_TypeIDX, uint m_Sub_idx1_255); //sub_idx1_255 >0时 格式化特定模块，=0时也格式化所有模块


                /*********************
                  函数: ZpYYQ_UPDATA_FIREWARE(Work_TD m_TD1_5, uint m_Sub_idx1_255, string filename, int m_Blocking, int m_IC1_IC2)
                  功能: ZPYYQ（针移液器板）升级固件
                  参数: 
                  Work_TD m_TD1_5                                      板子的物理通道
                  uint m_Sub_idx1_255                                     ZPYYQ的从机地址 1-255，0：全部

                  string file_Path                                               固件文件路径
                  int m_Blocking 	                                    0：请求发出就返回 ;其他： 阻塞n毫秒                   

                  Int m_IC1_IC2                   IC1：1  IC2：2  固件升级的IC
                                                                                                                                                                                
                ***********************/

                //针移液器板升级固件
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_UPDATA_FIREWARE(Work_TD m_TD1_5, uint m_Sub_idx1_255, string filename, int m_Blocking,int m_IC1_IC2);

                #region----Z-----
                /*********************
                 函数: ZpYYQ_SetZ_Speed(Work_TD m_TD1_5,uint m_Sub_idx1_255, int m_Z_P, double m_Z_TSpeed, double m_Z_Speed)
                 功能: 设置Z轴速度
                 参数: 
                 Work_TD m_TD1_5                                    板子的物理通道
                 uint m_Sub_idx1_255                              ZPYYQ的从机地址                                    

                 int m_Z_P 		                                  1:P轴 2：Z轴                   
                 && (m_Z_TSpeed == 0)                            &&(m_Z_TSpeed > 12)
                 double m_Z_TSpeed							          启动速度 20~120000                    20         coerced from 3 to 120000   启动速度 这个值取值要合适，不能过大，也不能过小。（过大，起步振动很大，过小，会拖慢整体速度）    对应mm/s   :0.65~3600
                 && (m_Z_Speed == 0)                             &&(m_Z_Speed > 12)            
                 double m_Z_Speed 				          运行速度 20~120000                     20         coerced from 20 to 120000  指实际运动的速度。                                           对应mm/s   :0.65~3600
                                                                                                                                                                                
               ***********************/

                //设置Z轴速度
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_SetZ_Speed(Work_TD m_TD1_5,uint m_Sub_idx1_255, int m_Z_P, double m_Z_TSpeed, double m_Z_Speed); 

                /*********************
                 函数: ZpYYQ_Z_Move(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_Target_Loc, int m_Blocking)
                 功能: Z轴移动
                 参数: 
                 Work_TD m_TD1_5        板子的物理通道
 
                 uint m_Sub_idx1_255     ZPYYQ的从机地址

                 int m_Z_P=1		     Z轴常量， 为兼容P轴协议
 
                 double m_Z_Target_Loc      Z轴目标位置 (mm)

                 int m_Blocking		    0：请求发出就返回 ;其他： 阻塞n毫秒
 
                                                                                                                                                                              
               ***********************/

                //Z轴移动
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Move(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_Target_Loc, int m_Blocking);

                /*********************
                函数: ZpYYQ_Z_Get_Loc(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                功能: 获取Z轴位置
                参数: 
                Work_TD m_TD1_5                                      板子的物理通道
                uint m_Sub_idx1_255                               ZPYYQ的从机地址

                int m_Z_P=1		   Z轴常量， 为兼容P轴协议
                                                                                                                                                                                
               ***********************/
                //获取Z轴位置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Get_Loc(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                 函数: ZpYYQ_Z_JZ_ZERO(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                 功能: Z轴归0（归零后必须先调用Z归0后才能再做其它动作）
                 参数: 
                 Work_TD m_TD1_5                                      板子的物理通道
                 uint m_Sub_idx1_255                                ZPYYQ的从机地址

                 int m_Z_P=1		   Z轴常量， 为兼容P轴协议                                                                                                                                                                                                
               ***********************/
                //Z轴归0
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_JZ_ZERO(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                 函数: ZpYYQ_Z_JZ_Set_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_JZ_Para)
                 功能: Z轴设置相对归0后的相对距离
                 参数: 
                 Work_TD m_TD1_5                                      板子的物理通道
                 uint m_Sub_idx1_255                                  ZPYYQ的从机地址

                 int m_Z_P=1		      Z轴常量， 为兼容P轴协议

                 double m_Z_JZ_Para	      距离值mm
                                                                                                                                                                                
               ***********************/
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_JZ_Set_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_JZ_Para);


                /*********************
                函数: ZpYYQ_Z_JZ_Verify_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                功能: Z轴校验 检查 ZpYYQ_JZFun1_10 写入 ZpYYQ_JZPara1_10 参数是否有效
                参数: 
                Work_TD m_TD1_5                                         板子的物理通道
                uint m_Sub_idx1_255                                       ZPYYQ的从机地址
                int m_Z_P=1		      Z轴常量， 为兼容P轴协议
                                                                                                                                                                               
               ***********************/
                //Z轴 归0 校验
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_JZ_Verify_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                 函数: ZpYYQ_Z_Setup_P_loc(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_Setup_P_Loc)
                 功能: 设置 ZP轴P起始位置
                 参数: 
                 Work_TD m_TD1_5                            板子的物理通道
                 uint m_Sub_idx1_255                     ZPYYQ的从机地址

                 int m_Z_P=1		      Z轴常量， 为兼容P轴协议

                 double m_Z_Setup_P_Loc                  设置 ZP轴P起始位置(单位：mm)
                                                                                                                
               ***********************/
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Setup_P_loc(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_Setup_P_Loc);


                /*********************
                 函数: ZpYYQ_Z_Setup_P_offset(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_Setup_P_offset)
                 功能: 设置 ZP轴偏移位置
                 参数: 
                 Work_TD m_TD1_5                                 板子的物理通道
                 uint m_Sub_idx1_255                          ZPYYQ的从机地址
                 int m_Z_P=1		           Z轴常量， 为兼容P轴协议
                 double m_Z_Setup_P_offset       设置 ZP轴偏移位置(单位：mm)                                                                                                        
               ***********************/
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Setup_P_offset(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_Setup_P_offset);

                /*********************
                 函数: ZpYYQ_Z_Captrue_TIP(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                 功能: Z轴 采帽 
                 参数: 
                 Work_TD m_TD1_5                            板子的物理通道
                 uint m_Sub_idx1_255                    ZPYYQ的从机地址
                 int m_Z_P=1		      Z轴常量， 为兼容P轴协议                                                                                                 
               ***********************/
                //Z轴 采帽位置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Captrue_TIP(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                 函数: ZpYYQ_Z_TakeOff_TIP(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                 功能: Z轴 脱帽
                 参数: 
                 Work_TD m_TD1_5                                 板子的物理通道
                 uint m_Sub_idx1_255                             ZPYYQ的从机地址
                 int m_Z_P=1	  Z轴常量， 为兼容P轴协议  
                                                                                                                                       
               ***********************/
                //Z轴 脱帽位置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_TakeOff_TIP(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                 函数: ZpYYQ_Z_Set_Moment(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_Moment_Value)
                 功能: Z轴 设置力矩值
                 参数: 
                 Work_TD m_TD1_5                                            板子的物理通道
                 uint m_Sub_idx1_255                                       ZPYYQ的从机地址
                 int m_Z_P=1		                                       Z轴常量， 为兼容P轴协议
                 int m_Moment_Value                                        set( Z轴：0~100; P轴：5~100)                                                                                                             
               ***********************/
                //Z轴 采脱帽力矩设置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Set_Moment(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_Moment_Value);

                #endregion

                /*********************
                 函数: ZpYYQ_SetP_Speed(Work_TD m_TD1_5,uint m_Sub_idx1_255, int m_Z_P, double m_Z_TSpeed, double m_Z_Speed)
                 功能: P轴 设置速度
                 参数: 
                 Work_TD m_TD1_5                                    板子的物理通道
                 uint m_Sub_idx1_255                              ZPYYQ的从机地址                                    

                 int m_Z_P 		                                  1:P轴 2：Z轴                   
                 && (m_Z_TSpeed == 0)                            &&(m_Z_TSpeed > 1.2)
                 double m_Z_TSpeed							          启动速度 20~120000                    20         coerced from 3 to 120000   启动速度 这个值取值要合适，不能过大，也不能过小。（过大，起步振动很大，过小，会拖慢整体速度）    对应mm/s   :0.065~3600
                 && (m_Z_Speed == 0)                             &&(m_Z_Speed > 1.2)            
                 double m_Z_Speed 				          运行速度 20~120000                     20         coerced from 20 to 120000  指实际运动的速度。                                           对应mm/s   :0.065~3600
                                                                                                                                                                                
               ***********************/

                #region ----P------

                //P轴 设置速度
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_SetP_Speed(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_Z_TSpeed, double m_Z_Speed);

                /*********************
                 函数: ZpYYQ_P_Injection(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_P_Target_Loc, int m_Blocking)
                 功能: P轴移动
                 参数: 
                 Work_TD m_TD1_5                                      板子的物理通道
                 uint m_Sub_idx1_255                                   ZPYYQ的从机地址

                 int m_Z_P=2		Z轴常量， 为兼容P轴协议

                 double m_P_Target_Loc      P轴目标位置 (μL)

                 int m_Blocking		    0：请求发出就返回 ;其他： 阻塞n毫秒
                                                                                                                                                                                
               ***********************/

                //P轴移动
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Injection(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_P_Target_Loc, int m_Blocking);


                /*********************
               函数: ZpYYQ_P_Get_Loc(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
               功能: 获取P轴位置
               参数: 
               Work_TD m_TD1_5                                    板子的物理通道

               uint m_Sub_idx1_255                              ZPYYQ的从机地址

               int m_Z_P=2 		  Z轴常量， 为兼容P轴协议  
                                                                                                                                                                                
               ***********************/
                //获取P轴位置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Get_Loc(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);


                /*********************
                 函数: ZpYYQ_P_JZ_ZERO(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                 功能: P轴归0（归零后必须先调用Z归0后才能再做其它动作）
                 参数: 
                 Work_TD m_TD1_5                                      板子的物理通道
                 uint m_Sub_idx1_255                                ZPYYQ的从机地址

                 int m_Z_P=2		   Z轴常量， 为兼容P轴协议            
                                                                                                                                                                                
               ***********************/
                //P轴归0
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_JZ_ZERO(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                 函数: ZpYYQ_P_JZ_Set_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_P_JZ_Para)
                 功能: P轴设置相对归0后的相对距离
                 参数: 
                 Work_TD m_TD1_5                                    板子的物理通道
                 uint m_Sub_idx1_255                               ZPYYQ的从机地址

                 int m_Z_P=2		    Z轴常量， 为兼容P轴协议

                 double m_P_JZ_Para	        距离值μL
                                                                                                                                                                                
               ***********************/
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_JZ_Set_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, double m_P_JZ_Para);

                /*********************
                 函数: ZpYYQ_P_JZ_Verify_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                 功能: P轴校验 检查 ZpYYQ_JZFun1_10 写入 ZpYYQ_JZPara1_10 参数是否有效
                 参数: 
                 Work_TD m_TD1_5                             板子的物理通道
                 uint m_Sub_idx1_255                       ZPYYQ的从机地址  
                 int m_Z_P=2		      Z轴常量， 为兼容P轴协议
                                                                                                                                                               
               ***********************/
                //P轴 归0 校验
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_JZ_Verify_Para(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                #endregion

                /*********************
                函数: ZpYYQ_ZP_Set_Mode(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_ZP_ABS)
                功能: ZP轴移动模式设置
                参数: 
                Work_TD m_TD1_5                                    板子的物理通道

                uint m_Sub_idx1_255                              ZPYYQ的从机地址

                int m_Z_P=1		             Z轴常量， 为兼容P轴协议

                int m_ZP_ABS=ZpYYQ_RunMODE.Absolute 、ZpYYQ_RunMODE.Relative           模式: 【0】绝对运动 【1】相对运动
                                                                                                                                                                                
               ***********************/
                //ZP轴 移动模式设置
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_ZP_Set_Mode(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_ZP_ABS);

                /*********************
                 函数: ZpYYQ_Set_NewID(Work_TD m_TD1_5, uint  m_Sub_idx1_255, uint m_New_Subidx1_9)
                 功能: 消耗品ELE板更改子ID（后面用子ID来查找板子）
                 参数: 
                 Work_TD m_TD1_5                       板子的物理通道
                 uint m_Sub_idx1_255                   消耗品ELE板的从机地址1-256
                 m_New_Subidx1_9                       消耗品ELE板的新的从机地址1-256
                      
               ***********************/
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Set_NewID(Work_TD m_TD1_5, uint m_Sub_idx1_255, uint m_New_Subidx1_9);

                /*********************
                函数: ZpYYQ_ZP_Start_Calibration(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_Zp_Orientation,int m_Calibration_N1_10)
                功能: ZP轴移动开始校准命令
                参数: 
                Work_TD m_TD1_5                                                 板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址

                int m_Z_P=1		                                          Z轴常量， 为兼容P轴协议
                 
                int m_Zp_Orientation                                          P.Imbibition_Z_Up、P.Injection_Z_Down
                                                                              Z.Up移动方向对应 P.Imbibition、Z.Down移动方向对应 P.Injection

                int m_Calibration_N1_10	                                       校准完成顺序号  （IRIS命令下发时作为CMD(BYTE)）
                                                                                                                                                                                                        
               ***********************/
                //ZP轴 开始校准
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_ZP_Start_Calibration(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_Zp_Orientation, int m_Calibration_N1_10);

                /*********************
                 函数: ZpYYQ_ZP_Stop_Calibration(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P)
                 功能: ZP轴移动停止校准命令
                 参数: 
                 Work_TD m_TD1_5                                               板子的物理通道

                 uint m_Sub_idx1_255                                          ZPYYQ的从机地址

                 int m_Z_P=1		                                         Z轴常量， 为兼容P轴协议
                
                                                                                                                                                                                                                                                                                   
               ***********************/
                //ZP轴 停止校准
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_ZP_Stop_Calibration(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P);

                /*********************
                函数: ZpYYQ_ZP_Set_Microstep_Total(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_Zp_Orientation, int m_Calibration_N1_10X)
                功能: ZP轴10次总步数

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                          ZPYYQ的从机地址

                int m_Z_P=1	 	                                              Z轴常量， 为兼容P轴协议
                 
                int m_Zp_Orientation                                          P.Imbibition_Z_Up、P.Injection_Z_Down

                int m_Calibration_N1_10X	                                  校准完成顺序号 1-10 （IRIS命令下发时作为CMD(BYTE)）
                                                                                                                                                                                                                                                                                   
               ***********************/
                //ZP轴 校准次数
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_ZP_Set_Microstep_Total(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Z_P, int m_Zp_Orientation,int m_Calibration_N1_10X);

                /*********************
                函数: ZpYYQ_Z_Set_Microstep_Base(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm)
                功能: Z轴10次行程值

                参数: 
                Work_TD m_TD1_5                                                 板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址

                int m_Zp_Orientation                                          P.Imbibition_Z_Up、P.Injection_Z_Down

                int m_Calibration_N1_10X	                                  校准完成顺序号  1-10（IRIS命令下发时作为CMD(BYTE)）

                double m_Calibration_Valuemm	                              Z轴10次行程值（精度：0.01mm）                                                                                                                                               
               ***********************/

                //ZP轴 Z轴10次行程
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Set_Microstep_Base(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm);

                /*********************
                函数: ZpYYQ_P_Set_Microstep_Base(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm)
                功能: P轴10次行程值
                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                          ZPYYQ的从机地址

                int m_Zp_Orientation                                          P.Imbibition_Z_Up、P.Injection_Z_Down

                int m_Calibration_N1_10X	                                  校准完成顺序号  1-10（IRIS命令下发时作为CMD(BYTE)）

                double m_Calibration_Valuemm	                              P轴10次行程值（精度：0.01mm）
                                                                                                                                                                                                            
               ***********************/
                //ZP轴 P轴10次行程
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Set_Microstep_Base(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm);

                /*********************
                 函数: ZpYYQ_Z_Set_Microstep_Target(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm)
                 功能: Z轴10次移动步数
                 参数: 
                 Work_TD m_TD1_5                                               板子的物理通道

                 uint m_Sub_idx1_255                                          ZPYYQ的从机地址

                 int m_Zp_Orientation                                          P.Imbibition_Z_Up、P.Injection_Z_Down

                 int m_Calibration_N1_10X	                                  校准完成顺序号  1-10（IRIS命令下发时作为CMD(BYTE)）

                 double m_Calibration_Valuemm	                              Z轴10次行程值（精度：0.01mm）
                                                                                                                                                                                                              
               ***********************/
                //ZP轴 Z轴10次移动步数
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Set_Microstep_Target(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm);

                /*********************
                 函数: ZpYYQ_P_Set_Microstep_Target(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm)
                 功能: P轴10次移动步数
                 参数: 
                 Work_TD m_TD1_5                                               板子的物理通道

                 uint m_Sub_idx1_255                                          ZPYYQ的从机地址

                 int m_Zp_Orientation                                          P.Imbibition_Z_Up、P.Injection_Z_Down

                 int m_Calibration_N1_10X	                                  校准完成顺序号  1-10（IRIS命令下发时作为CMD(BYTE)）

                 double m_Calibration_Valuemm	                              Z轴10次行程值（精度：0.01mm）
                                                                                                                                                                                                                                                                                                                   
               ***********************/ 
                //ZP轴 P轴10次移动步数
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Set_Microstep_Target(Work_TD m_TD1_5, uint m_Sub_idx1_255, int m_Zp_Orientation, int m_Calibration_N1_10X, double m_Calibration_Valuemm);

                /*********************
                函数: ZpYYQ_Z_Get_Up_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: Z轴10次运动下降目标值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                          ZPYYQ的从机地址
                                                                                                   
               ***********************/
                //ZP轴返回10次运动下降目标值
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Get_Up_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);
                
                /*********************
                函数: ZpYYQ_Z_Get_Up_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: Z轴10次运动下降目标值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                          ZPYYQ的从机地址
                                                                                                   
               ***********************/
                //ZP轴返回10次运动下降目标值
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Get_Up_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);
                

                /*********************
                函数: ZpYYQ_Z_Get_Down_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: Z轴10次行程值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址
                                                                                                   
               ***********************/
                //ZP轴 返回10次运动行程值
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Get_Down_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);
             

                /*********************
                函数: ZpYYQ_Z_Get_Down_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: Z轴10次运动上升目标值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址
                                                                                                   
               ***********************/
                 //返回Z轴10次运动上升目标值
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_Z_Get_Down_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);


                /*********************
                函数: ZpYYQ_P_Get_Imbibition_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: P轴10次行程值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址
                                                                                                   
               ***********************/
                // ZP轴 P轴10次行程-吸取
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Get_Imbibition_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);

                

                /*********************
                函数: ZpYYQ_P_Get_Imbibition_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: P轴10次移动目标值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址
                                                                                                   
               ***********************/
                //ZP轴 P轴10次移动目标值-吸取               
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Get_Imbibition_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);
               

                /*********************
                函数: ZpYYQ_P_Get_Injection_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: P轴10次行程值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址
                                                                                                   
               ***********************/
                // ZP轴 P轴10次行程-排注
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Get_Injection_BaseV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);
               

                /*********************
                函数: ZpYYQ_P_Get_Injection_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255)
                功能: P轴10次移动目标值

                参数: 
                Work_TD m_TD1_5                                               板子的物理通道

                uint m_Sub_idx1_255                                           ZPYYQ的从机地址
                                                                                                   
               ***********************/
                //ZP轴 P轴10次移动目标值-排注
                [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int ZpYYQ_P_Get_Injection_TargetV1_10(Work_TD m_TD1_5, uint m_Sub_idx1_255);

                
            }
        }

        /// <summary>
        /// Static P/Invoke wrappers for the PCRWKB board, plus one helper and the enums its callers
        /// pass. They follow the same binding rules as the ZPYYQ calls: exported names, Cdecl, and
        /// int results. Several externs declare optional parameters (m_Consumable_ELE, m_Loc_123,
        /// m_Speed, m_TSpeed, m_Consumable_Release, m_CalibrationLoc, m_Fine_Step_Rol,
        /// m_Calibration_Rol). C# copies these defaults into each call site at compile time, so
        /// changing a default here reaches callers only after they are recompiled. PCRWKB_CX_JZCS
        /// takes the module code as uint while the other module-taking calls use int, so the same
        /// PCRWKB_Hand value needs a different cast depending on the call. The enums below travel
        /// as plain numbers, so their values, not their names, are what the board sees.
        /// </summary>
        public static class PCRWKB_Funtion
        {
            /*************************
           函数: PCRWKB_CX_JZCS(Work_TD m_TD1_5,uint m_Module1_2_or_HeatCover3)
           功能: 单模块，反演校准 初始化校准
           参数:  Work_TD m_TD1_5                            板子的物理通道

                 m_Module1_2_or_HeatCover3]：1：一号模块 2：二号模块 3：热盖

            ************************/

            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_CX_JZCS(Work_TD m_TD1_5,uint m_Module1_2_or_HeatCover3);

            /*************************
            函数: PCRWKB_Set_JZCS(Work_TD m_TD1_5,int m_Module1_2_or_HeatCover3,int m_JZD1_5,double m_JZ_Target_Value)
            功能: 设置加盖反演参数 
            参数: Work_TD m_TD1_5                            板子的物理通道

                  int m_Module1_2_or_HeatCover3              1 / 2 / 3，值为1是一号模块，值为2是二号模块,值为3热盖 

                  int m_JZD1_5 		                         校准设置点 1 / 2 /3 / 4 /5，值为1则设置第1个反演点，值为2则设置第2个反演点。。。 

                  double m_JZ_Target_Value                   设置每点的反演目标值（U8）1/2/3号模块：40-75；4/5号模块：40-110；加热盖：60-120
                                                                                
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Set_JZCS(Work_TD m_TD1_5, int m_Module1_2_or_HeatCover3, int m_JZD1_5, double m_JZ_Target_Value);

            /*************************
            函数: PCRWKB_Set_Factory(Work_TD m_TD1_5,int m_Recovery_or_Save)
            功能: PCRWKB 单模块出厂设置-保存设置 或恢复设置                            
            参数:   Work_TD m_TD1_5                                专用测试固定板子的物理通道，建议给第一块板子比如这是0:COM1（串口1）

                  int m_Recovery_or_Save                      设置命令值：1：表示恢复出厂设置（长按反演软件中的复位键），2：表示保存设置（反演软件菜单保存设置） 

            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Set_Factory(Work_TD m_TD1_5,int m_Recovery_or_Save);

            /*************************
             函数: PCRWKB_Start_WDJZ(Work_TD m_TD1_5,int m_Module1_2_or_HeatCover3,int m_Module_Ds1_5)
             功能: 启动温度反演  
             参数: Work_TD m_TD1_5                            板子的物理通道

                   int m_Module1_2_or_HeatCover3              1 / 2 / 3，值为1是一号模块，值为2是二号模块,值为3热盖 

                   int m_Module_Ds1_5                         1 / 2 / 3 / 4 / 5 ，值为1则功能针对TEC1（一号半导体）；值为2则功能针对TEC2（二号半导体）
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Start_WDJZ(Work_TD m_TD1_5, int m_Module1_2_or_HeatCover3, int m_Module_Ds1_5);

            /*************************
            函数: PCRWKB_Stop_WDJZ(Work_TD m_TD1_5,int m_Module1_2_or_HeatCover3,int m_Module_Ds1_5)
            功能: 停止温度反演命令（在进行完反演点设置之后，即便是将反演点设置为合格的数值，由于程序默认值的存在，模块的温度仍然为默认值，需要发送停止反演电源命令，退出反演，然后再发送启动反演命令，将该反演点设置为实际反演点，否则模块的温度会与设定的反演点存在误差.                       
            参数: Work_TD m_TD1_5                            板子的物理通道

                  int m_Module1_2_or_HeatCover3              1 / 2 / 3，值为1是一号模块，值为2是二号模块,值为3热盖 

                  int m_Module_Ds1_5                         1 / 2 / 3 / 4 / 5 ，值为1则功能针对TEC1（一号半导体）；值为2则功能针对TEC2（二号半导体）                  
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Stop_WDJZ(Work_TD m_TD1_5, int m_Module1_2_or_HeatCover3, int m_Module_Ds1_5);

            /*************************
            函数: PCRWKB_Check_Self(Work_TD m_TD1_5)
            功能: 开关指令 
            参数: Work_TD m_TD1_5                            板子的物理通道
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Check_Self(Work_TD m_TD1_5);

            /*************************
            函数:  PCRWKB_Temp_DataUP(Work_TD m_TD1_5,int m_Close_or_Open,int m_EveTimes）
            功能: 读取温度数值 
            参数: Work_TD m_TD1_5                            板子的物理通道
                  int m_Close_or_Open                        模块开关命令：0：表示关闭，1：表示打开 
                  int m_EveTimes                             数据上送时间间隔:1000：表示间隔为1000ms      
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Temp_DataUP(Work_TD m_TD1_5, int m_Close_or_Open,int m_EveTimes);

            /*************************
            函数: PCRWKB_Heat_Cover_CMD(Work_TD m_TD1_5, int m_Close_or_Open, double m_Target_Temp, int m_EveTimes))
            功能: 热盖的开关及设置 
            参数: Work_TD m_TD1_5                            板子的物理通道
                  int m_Close_or_Open,                       模块开关命令：  0：表示关闭 1：表示打开
                  double m_Target_Temp                       热盖温度：      范围 60-120
                  int m_EveTimes                             数据上送时间间隔:1000：表示间隔为1000ms  
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Heat_Cover_CMD(Work_TD m_TD1_5, int m_Close_or_Open, double m_Target_Temp, int m_EveTimes);

            /*************************
            函数: PCRWKB_Module_CMD(Work_TD m_TD1_5,int m_Close_or_Open,int m_Module_Nub1_2,double m_Target_Temp, int m_EveTimes)
            功能: 单模块开关 
            参数: Work_TD m_TD1_5                            板子的物理通道
                  int m_Close_or_Open,                       模块开关命令：0：表示关闭，1：表示打开
                  int m_Module_Nub1_2                        模块号：1/2；1表示一号模块，2表示二号模块
                  double m_Target_Temp                       温度值：范围 25-120
                  int m_EveTimes                             数据上送时间间隔:1000：表示间隔为1000ms  

            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Module_CMD(Work_TD m_TD1_5, int m_Close_or_Open, int m_Module_Nub1_2, double m_Target_Temp, int m_EveTimes);

            //函数: PCRWKB_Temp_runOK(Work_TD m_TD1_5,int m_Module1_2_or_HeatCover3)
            //功能: 读取温度数值 
            //参数: Work_TD m_TD1_5                            板子的物理通道
            //      int m_Module1_2_or_HeatCover3              1 / 2 / 3，值为1是一号模块，值为2是二号模块,值为3热盖 
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Temp_runOK(Work_TD m_TD1_5, int m_Module1_2_or_HeatCover3);

            /*************************
            函数: PCRWKB_Ele_cs_Read(Work_TD m_TD1_5)
            功能: 耗材位机械臂读取 
            参数: Work_TD m_TD1_5                            板子的物理通道
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Ele_cs_Read(Work_TD m_TD1_5);//读取机械臂当前位置

            /*************************
            函数: PCRWKB_Ele_cs_Write(Work_TD m_TD1_5,double Ele_Xc,int Ele_speed,int Ele_Tspeed)
            功能: 耗材位机械臂移动到指定位置 
            参数: Work_TD m_TD1_5                            板子的物理通道
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Ele_cs_Write(Work_TD m_TD1_5, double Ele_Xc, int Ele_speed, int Ele_Tspeed);//耗材位机械臂移动到指定位置

            /*************************
            函数: PCRWKB_Ele_Format(Work_TD m_TD1_5)
            功能: 耗材位机械臂格式化 
            参数: Work_TD m_TD1_5                            板子的物理通道
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Ele_Format(Work_TD m_TD1_5);//格式化机械臂

            /*************************
             函数: PCRWKB_Ele_Move(Work_TD m_TD1_5,int m_To_Start0_or_End1)
             功能: 机械臂运行  
             参数:  Work_TD m_TD1_5                            板子的物理通道
                    m_To_Start0_or_End1                       Start:初始位置 End:终点位置：0： Start  1：End
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]

            public static extern int PCRWKB_Ele_Move(Work_TD m_TD1_5, int m_To_Start0_or_End1);//回到起始点

            /*************************
            函数: PCRWKB_RotateELE_Format(Work_TD m_TD1_5)
            功能: 旋转机械臂格式化 
            参数:  Work_TD m_TD1_5,                          板子的物理通道
                   m_Consumable_ELE=1                        目前的模块
                  
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_RotateELE_Format(Work_TD m_TD1_5, int m_Consumable_ELE = 1);

            /*************************
            函数: PCRWKB_RotateELE_MoveTo(Work_TD m_TD1_5,int m_Loc_123)
            功能: 旋转机械臂位置设置 
            参数:  Work_TD m_TD1_5,                          板子的物理通道
                   m_Loc 123 Module_Nub1_3 =1; .Loc2_is.Release.Loc3_is.PCR.Calibration
                   m_Speed  亚细分值0-65535
                   m_TSpeed  亚细分值0-65535
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_RotateELE_MoveTo(Work_TD m_TD1_5, int m_Loc_123 = 1, int m_Speed = 0, int m_TSpeed = 0 );

            /*************************
            函数: PCRWKB_RotateELE_Release(Work_TD m_TD1_5)
            功能: 释放耗材位的方法
            参数: Work_TD m_TD1_5,                         板子的物理通道
                  m_Consumable_Release =1                  0：  Release，  0：  Loc1   2：  Loc2  ， 3  PCR_Location     
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_RotateELE_Release(Work_TD m_TD1_5, int m_Consumable_Release =1);
            /*************************
            函数: PCRWKB_RotateELE_Calibration(Work_TD m_TD1_5,int m_CalibrationLoc)
            功能: 旋转机械臂校准  
            参数: Work_TD m_TD1_5                            板子的物理通道
                  m_CalibrationLoc=1                         1:表示打开开关；0：表示关闭开关  
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_RotateELE_Calibration(Work_TD m_TD1_5, int m_CalibrationLoc = 1);

            /*************************
            函数: PCRWKB_RotateELE_Fine(Work_TD m_TD1_5,int m_UpTime_DnTime,double m_Fine_Step_Rol=0.1f)
            功能: 旋转机械臂微调 
            参数: Work_TD m_TD1_5                            板子的物理通道
                  m_UpTime_DnTime 0 : UpTime_Fine  1:DnTime_Fine
                  m_Fine_Step_Rol: 0.01度：1/100度  度数  0.01度：度数，精度0.01度，扩大100倍上送  
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_RotateELE_Fine(Work_TD m_TD1_5, int m_UpTime_DnTime, double m_Fine_Step_Rol = 0.1f);
            /*************************
            函数: PCRWKB_RotateELE_Read_Write_CalValue(Work_TD m_TD1_5,int m_Read_Write,double m_Calibration_Rol=0)
            功能: 旋转机械臂校准值 读写
            参数: m_TD1_5,                                 板子的物理通道
                  m_Read_Write = Cal_Read_Write.write      Cal_Read_Write.read 读  Cal_Read_Write.write写  
                  m_Calibration_Rol = 0                    校准值  0.01度：1/100度      
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_RotateELE_Read_Write_CalValue(Work_TD m_TD1_5, int m_Read_Write, double m_Calibration_Rol =0);



            /*************************
             函数: PCRWKB_UPDATA_FIREWARE(Work_TD m_TD1_5,string filename,int m_Blocking);
             功能: PCRWKB 升级固件  
             参数: Work_TD m_TD1_5                            板子的物理通道
                   filename                                   升级固件所在的文件路径  
                   m_Blocking 	                              0：请求发出就返回 ;1-60:阻塞n秒          
            ************************/          
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCRWKB_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int m_Blocking);



            //----------------------------------------------------------PCRWKB 系统专用------------------------------------------------------------------

            /*************************
            PCRWKB_CX_JZCS_ALL 模块  12 对应 需要进行校准的模块数量
           ************************/
            public static bool PCRWKB_CX_JZCS_ALL_Module(Work_TD m_TD1_5)
            {
                // Walks the module codes 1, 2 and 3, which are Module1, Module2 and HeatCover, the
                // three values PCRWKB_CX_JZCS accepts. The bound is HeatCover's value, so the loop
                // runs (int)HeatCover times, here 3, and relies on the codes running without gaps
                // from 1. The uint counter is compared against an int, and both convert to long,
                // so the comparison holds for every value.
                for (uint i = 1; i <= (int)PCRWKB_Hand.HeatCover; i++)
                {
                    // Stops at the first negative return. Modules already initialised stay
                    // initialised and later ones are never sent the command, so after a false
                    // result the board may be partly initialised, and the caller is not told which
                    // module failed. Zero and positive returns both count as success.
                    if (PCRWKB_CX_JZCS(m_TD1_5, i) < 0) return false;
                }
                // Reached only when all three calls returned zero or more.
                return true;
            }
            /// <summary>
            /// These values are both the module codes sent as m_Module1_2_or_HeatCover3 and the
            /// loop bound in PCRWKB_CX_JZCS_ALL_Module. HeatCover must stay the highest value. A
            /// new member above it is skipped by that loop unless the bound moves, and a gap below
            /// it would still be iterated, sending a code that names no member.
            /// </summary>
            public enum PCRWKB_Hand { Module1=1, Module2 =2,HeatCover=3};

            /// <summary>
            /// read is 0 and write is 1, the values PCRWKB_RotateELE_Read_Write_CalValue takes in
            /// m_Read_Write. m_Calibration_Rol defaults to 0, so a read needs no value, while a
            /// write made without one sends 0.
            /// </summary>
            public enum Cal_Read_Write { read,write };

            /// <summary>
            /// Positions for m_Loc_123 of PCRWKB_RotateELE_MoveTo, numbered from 1. That call's
            /// default of 1 is LOC1. No member is 0.
            /// </summary>
            public enum Consumable_Loc { LOC1 = 1, LOC2 = 2, LOC3 = 3 };

            /// <summary>
            /// UpTime_Fine is 0 and DnTime_Fine is 1, the two values of m_UpTime_DnTime in
            /// PCRWKB_RotateELE_Fine. The values are implicit, so adding a member before them
            /// renumbers what is sent.
            /// </summary>
            public enum UDTime { UpTime_Fine, DnTime_Fine };

            /*PCRWKB模块关闭打开！！！*/
            public enum PCRWKB_Module_Close_Open { Close, Open };

            /// <summary>
            /// Numbered explicitly from 1 so that an int cast gives the 1-based code directly. No
            /// member is 0.
            /// </summary>
            public enum PCRWKB_Module_TD { ModuleTD1=1, ModuleTD2=2 ,ModuleTD3=3};
        };

        public static partial class PCR16DEV_Funtion
        {

            /*************************
             函数: PCR16Dev_Format(Work_TD m_TD1_5,int m_Reserved)
             功能: PCR16Dev 格式化（格式化后移液器复位）
             参数:  Work_TD m_TD1_5                                       板子的物理通道

                    m_Reserved] 保留（可不传） 设置为0              协议中该位为reserved，直接给0             
             ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Format(Work_TD m_TD1_5, int m_Reserved=0);
      
            /*************************
            函数: PCR16Dev_Test(Work_TD m_TD1_5,uint m_Count_Idx)
            功能: PCR16Dev 光学校准测试
            参数:   Work_TD m_TD1_5                                      板子的物理通道

                   m_Count_Idx 设置为0     

                  成功返回10个值
                  int[] m_t10rusult_data = new int[10];		if (m_t10rusult_data[0] == 0)
                    Console.WriteLine("CCD1 测试失败");
                  填写10个int数组接收测试结果，数组中的第一个值是测试结果值如下：
                  0：CCD1测试不通过  
                  1：CCD1测试通过  
                  2：CCD2测试不通过  
                  3：CCD2测试通过  
                  4：LED1测试不通过  
                  5：LED1测试通过  
                  6：LED2测试不通过  
                  7：LED2测试通过  
                  8：卡扣测试不通过  
                  9：卡扣测试通过  
                  数组中的第2、3个值为未知值，不要求使用。  
                  数组中的第4个值为对应的board_idx ，比如返回值为2，表示CCD1测试不通过的是板子2。  
                  数组所有值(索引0~9)  
                  m_t10rusult_data[0] ：0： CCD1测试不通过  1： CCD1测试通过
                  m_t10rusult_data[1] ：0： CCD2测试不通过  1： CCD2测试通过
                  m_t10rusult_data[2] ：0： LED1测试不通过  1： LED1测试通过
                  m_t10rusult_data[3] ：0： LED2测试不通过  1： LED2测试通过
                  m_t10rusult_data[4] ：0： 卡扣1测试不通过  1： 卡扣1测试通过

                  m_t10rusult_data[6] ：0： 卡扣1测试不通过  1： 卡扣1测试通过
                  m_t10rusult_data[7] ：0： 卡扣1测试不通过  1： 卡扣1测试通过

                  m_t10rusult_data[5]   ：光路校准模式下为设备ID，正式工作流程中为动作完成标志 （0：未完成 1：完成）

                  m_t10rusult_data[9]   ：光路校准模式下为0，正式工作流程中为设备ID

             ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Test(Work_TD m_TD1_5, uint m_Count_Idx);//自检

                /*************************
                函数: PCR16Dev_ReRead(Work_TD m_TD1_5,int m_Reserved)
                功能: PCR16Dev 重复读取
                参数:  Work_TD m_TD1_5                                       板子的物理通道

                       m_Reserved]  设置为0   保留（可不传）             
             ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_ReRead(Work_TD m_TD1_5, int m_Reserved=0);//重复读取

                /*************************
                函数: PCR16Dev_Stop(Work_TD m_TD1_5,int m_Reserved)
                功能: PCR16Dev 停止运行
                参数:  Work_TD m_TD1_5                                       板子的物理通道

                       m_Reserved] 保留（可不传）  设置为0短路反演                    
             ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Stop(Work_TD m_TD1_5, int m_Reserved=0);//停止运行

                /*************************
                函数: PCR16Dev_Start_JZ(Work_TD m_TD1_5,int m_Reserved)
                功能: PCR16Dev 短路校准
                参数:  Work_TD m_TD1_5                                       板子的物理通道

                       m_Reserved]() 保留（可不传）  设置为0短路反演                    
             ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Start_JZ(Work_TD m_TD1_5, int m_Reserved=0);

                    
            /*************************
            函数: PCR16Dev_Set_JZ_Para( Work_TD m_TD1_5,ushort m_Jz_Value)
            功能: PCR16Dev 短路校准参数设置
            参数:  Work_TD m_TD1_5                                       板子的物理通道

                   m_Jz_Value                                        默认设置为50  短路反演算法目标值                    
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Set_JZ_Para( Work_TD m_TD1_5, ushort m_Jz_Value);//短路校准参数设置
             
            /*************************
            函数: PCR16Dev_Get_JZ_Para( Work_TD m_TD1_5)
            功能: PCR16Dev 短路校准参数读取
            参数:  Work_TD m_TD1_5                                       板子的物理通道
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Get_JZ_Para( Work_TD m_TD1_5);


             /*************************
             函数: PCR16Dev_Get_Dark(Work_TD m_TD1_5,int m_Reserved)
             功能: PCR16Dev 读取暗电流值（退反融合的基准）
             参数:  Work_TD m_TD1_5                                       板子的物理通道
                m_Reserved]  设置为0   保留（可不传）          
             ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_Get_Dark(Work_TD m_TD1_5, int m_Reserved=0);
          
            /*************************
            函数: PCR16Dev_UPDATA_FIREWARE(Work_TD m_TD1_5,string filename,int Blocking)
            功能: PCR16Dev 升级固件
            参数:  Work_TD m_TD1_5                                       板子的物理通道

                  filename 升级固件所在的文件路径

                  Blocking 	                              0：请求发出就返回 ;1-60:阻塞n秒                 
           ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int PCR16Dev_UPDATA_FIREWARE(Work_TD m_TD1_5, string filename, int Blocking);



            /*************************
            函数: Pcr16Dev_Get_JZ_Data(Work_TD m_TD1_5,int jz_idx1_N, byte[] m_Pcr16Dev_jzDataTd1_4)
            功能: PCR16Dev 读取短路校准数据
            参数:  Work_TD m_TD1_5                                       板子的物理通道

                  jz_idx1_N                                     大于0：查询短路校准数据对应的点 Jz_idx    0  ：全部去读 
            ************************/
            [System.Runtime.InteropServices.DllImport("MAgreement_232.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Pcr16Dev_Get_JZ_Data(Work_TD m_TD1_5, int jz_idx1_N, byte[] m_Pcr16Dev_jzDataTd1_4);

            /// <summary>
            /// One shared list for the whole process, created with the class. Replacing the field
            /// with a new collection leaves anything that took the old instance, such as a data
            /// binding, watching the old one; clearing and refilling keeps those holders attached.
            /// ObservableCollection is not thread-safe and raises CollectionChanged on the thread
            /// that changes it, so fill it from one thread, and from the UI thread if a WPF view is
            /// bound to it. Pcr16Dev_Get_JZ_Data above takes its byte[] with no length, so the
            /// caller must size the buffer for whatever the native side writes into it.
            /// </summary>
            public static ObservableCollection<Pcr16Dev_Jz_DataList> Pcr16Dev_jz_DataList = new ObservableCollection<Pcr16Dev_Jz_DataList>();
            public partial class Pcr16Dev_Jz_DataList : INotifyPropertyChanged
            {
                /// <summary>
                /// Every field starts at 0, so a row not yet filled reads as idx 0 with every
                /// channel 0.
                /// </summary>
                int _Idx = 0, _Channel1 = 0, _Channel2 = 0, _Channel3 = 0, _Channel4 = 0;

                /// <summary>
                /// Stays null until something subscribes.
                /// </summary>
                public event PropertyChangedEventHandler PropertyChanged;

                /// <summary>
                /// The string passed to PCH is this property's own name with the same case. The
                /// compiler does not check that literal, so keep it in step if the property is
                /// renamed.
                /// </summary>
                public int idx
                {
                    get
                    {
                        return _Idx;
                    }
                    set
                    {
                        // The field is written before PCH runs, so anything reached from PCH that
                        // reads idx already gets the new value.
                        _Idx = value;
                        // Called on every assignment, including one that writes the value already
                        // held.
                        PCH("idx");
                    }
                }
                /// <summary>
                /// Follows the same pattern as idx: write the field first, then call PCH with the
                /// literal property name. channel2 and channel3 below follow it as well.
                /// </summary>
                public int channel1
                {
                    get
                    {
                        return _Channel1;
                    }
                    set
                    {
                        _Channel1 = value;
                        PCH("channel1");
                    }
                }
                public int channel2
                {
                    get
                    {
                        return _Channel2;
                    }
                    set
                    {
                        _Channel2 = value;
                        PCH("channel2");
                    }
                }
                public int channel3
                {
                    get
                    {
                        return _Channel3;
                    }
                    set
                    {
                        _Channel3 = value;
                        PCH("channel3");
                    }
                }
            }
        };
    }
}
