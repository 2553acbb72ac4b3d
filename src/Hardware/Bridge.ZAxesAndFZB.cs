/*
 * Wraps single driver commands as Bridge methods for the Z axes, the X/Y/Z origin checks, the
 * auxiliary board's drawer, lamps and fans, the scan board and the cleaning board. Most methods
 * log the call, then hand a driver lambda to Run with a HardwareType and a readable description,
 * and return Run's integer code; the callers here treat negative values as failure. Status readers
 * send a driver query, pause briefly, then read the value stored in AS203_HandWare at the index
 * from GetHardwareId. The UV light and exhaust fan starters launch background loops that tick once
 * a second and share open flags with their matching close methods.
 */
using AS.Service;
using Microsoft.Extensions.DependencyInjection;
using static AS.Hardware.MAgreement_AS203;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AS.Hardware
{
    /// <summary>
    /// 硬件桥接类，用于控制整个自动化系统
    /// </summary>
    public partial class Bridge
    {
        /// <summary>
        /// 定义YYQ3的速度
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="acceleratedSpeed"></param>
        /// <returns></returns>
        public int InitYYQ3Speed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitYYQ3Speed({speed}, {acceleratedSpeed})");
            // Non-positive inputs fall back to defaults: speed becomes COMMON_SPEED and
            // acceleration becomes 200, so InitYYQ3Speed(0, -1) sends COMMON_SPEED and 200. Unlike
            // the Z axis speed methods, the speed goes to the driver without being multiplied by
            // ten.
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }
            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }
            return Run(() => P_Funtion.YYQ_SetSpeed_level(Work_TD.TD3, 6, speed, acceleratedSpeed),
                HardwareType.YYQ3,
                $"YYQ3速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");

        }




        /// <summary>
        /// 初始化Z1转轨
        /// </summary>
        public int InitZ1(bool async = false, bool yc = false)
        {
            Debug.LogCommand($"InitZ1({async})");
            // Resets Z1's moment value to 0 before sending the format command on channel TD1 with
            // COMMON_SPEED, acceleration 200 and 0.
            Instance.Z1UseMoment(0);
            return Run(
                    () => Z_Funtion.Z_Format(Work_TD.TD1, COMMON_SPEED, 200, 0, yc: yc),
                    HardwareType.Z1,
                    $"初始化Z1 params: async:{async} yc:{yc}"
                );
        }

        /// <summary>
        /// 初始化Z2取液
        /// </summary>
        public int InitZ2Qy(bool async = false, bool yc = false)
        {
            Debug.LogCommand($"InitZ2Qy({async})");
            // Same sequence as InitZ1, but it resets the Z2Qy moment and uses the Z2Qy driver on
            // channel TD1.
            Instance.Z2QyUseMoment(0);
            return Run(
                () => Z2Qy_Funtion.Z2Qy_Format(Work_TD.TD1, COMMON_SPEED, 200, 0, yc: yc),
                HardwareType.Z2Qy,
                $"初始化Z2Qy params: async:{async} yc:{yc}"
            );
        }

        /// <summary>
        /// 初始化Z1转轨
        /// </summary>
        public int InitZ1Speed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitZ1Speed({speed}, {acceleratedSpeed})");
            // Non-positive speed and acceleration fall back to COMMON_SPEED and 200 before
            // scaling.
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }
            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }
            // The speed is multiplied by ten after the defaults are applied, so an input of 30
            // sends 300. The logged description also shows the scaled value, because the string is
            // built after the multiplication.
            speed *= 10;
            return Run(() => Z_Funtion.Z_SetSpeed_level(Work_TD.TD1, 6, speed, acceleratedSpeed),
                HardwareType.Z1,
                $"Z1速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        /// <summary>
        /// 初始化Z2取液
        /// </summary>
        public int InitZ2QySpeed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitZ2QySpeed({speed}, {acceleratedSpeed})");
            // Same defaulting as InitZ1Speed, but the command goes through the Z2Qy driver on
            // channel TD1.
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }
            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }
             // Scaled by ten like the Z1 speed: an input of 0 becomes COMMON_SPEED * 10.
             speed *= 10;
            return Run(() => Z2Qy_Funtion.Z2Qy_SetSpeed_level(Work_TD.TD1, 6, speed, acceleratedSpeed),
                HardwareType.Z2Qy,
                $"Z2Qy速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
        }

        /// <summary>
        /// 初始化Z2
        /// </summary>
        public int InitZ2(bool async = false, bool yc = false)
        {
            Debug.LogCommand($"InitZ2({async})");
            // Resets Z2's moment, then formats the Z driver on channel TD2.
            Instance.Z2UseMoment(0);
            return Run(
                () => Z_Funtion.Z_Format(Work_TD.TD2, COMMON_SPEED, 200, 0, yc: false),
                HardwareType.Z2,
                $"初始化Z2 params: async:{async} yc:{yc}"
            );
        }

        /// <summary>
        /// 初始化Z2
        /// </summary>
        public int InitZ2Speed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitZ2Speed({speed}, {acceleratedSpeed})");
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }
            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }
            // Scaled by ten after defaulting, as in InitZ1Speed, so speed 25 is sent as 250.
            speed *= 10;
            var res = Run(() => Z_Funtion.Z_SetSpeed_level(Work_TD.TD2, 6, speed, acceleratedSpeed),
                HardwareType.Z2,
                $"Z2速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");

            return res;
        }

        /// <summary>
        /// 初始化Z3转轨
        /// </summary>
        public int InitZ3(bool async = false, bool yc = false)
        {
            Debug.LogCommand($"InitZ3({async})");
            // Resets Z3's moment, then formats the Z driver on channel TD3.
            Instance.Z3UseMoment(0);
            return Run(
                () => Z_Funtion.Z_Format(Work_TD.TD3, COMMON_SPEED, 200, 0, yc: yc),
                HardwareType.Z3,
                $"初始化Z3 params: async:{async} yc:{yc}"
            );
        }

        /// <summary>
        /// 初始化Z4转轨
        /// </summary>
        public int InitZ4(bool async = false, bool yc = false)
        {
            Debug.LogCommand($"InitZ4({async})");
            // Resets Z4's moment, then formats the Z driver on channel TD4.
            Instance.Z4UseMoment(0);
            return Run(
                () => Z_Funtion.Z_Format(Work_TD.TD4, COMMON_SPEED, 200, 0, yc: yc),
                HardwareType.Z4,
                $"初始化Z4 params: async:{async} yc:{yc}"
            );
        }

        /// <summary>
        /// 初始化Z3转轨
        /// </summary>
        public int InitZ3Speed(int speed, int acceleratedSpeed)
        {
            Debug.LogCommand($"InitZ3Speed({speed}, {acceleratedSpeed})");
            if (speed <= 0)
            {
                speed = COMMON_SPEED;
            }
            if (acceleratedSpeed <= 0)
            {
                acceleratedSpeed = 200;
            }
            // Scaled by ten after defaulting; the result of Run is returned unchanged.
            speed *= 10;
            var res = Run(() => Z_Funtion.Z_SetSpeed_level(Work_TD.TD3, 6, speed, acceleratedSpeed),
                HardwareType.Z3,
                $"Z3速度初始化 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");

            return res;
        }

        /// <summary>
        /// 初始化X1
        /// </summary>

        public int X1_YDJC()
        {
            Debug.LogCommand($"X1_YDJC()");
            // Runs the X origin check on channel TD1. The trailing false passed to Run appears
            // here and in X2_YDJC, while the Y and Z origin checks use Run's default.
            return Run(
                () => X_Funtion.X_YDJC(Work_TD.TD1),
                HardwareType.X,
                "X原点检测",
                false
            );
        }

        /// <summary>
        /// 初始化X2
        /// </summary>

        public int X2_YDJC()
        {
            Debug.LogCommand($"X2_YDJC()");
            // The same X driver check, on channel TD2 and reported as X2.
            return Run(() => X_Funtion.X_YDJC(Work_TD.TD2), HardwareType.X2, "X2原点检测", false);
        }

        /// <summary>
        /// 初始化Y1
        /// </summary>
        public int Y1_YDJC()
        {
            Debug.LogCommand($"Y1_YDJC()");
            // Y origin check on channel TD1.
            return Run(() => Y_Funtion.Y_YDJC(Work_TD.TD1), HardwareType.Y1, "Y1原点检测");
        }

        /// <summary>
        /// 初始化Y2
        /// </summary>
        public int Y2_YDJC()
        {
            Debug.LogCommand($"Y2_YDJC()");
            // Y origin check on channel TD2.
            return Run(() => Y_Funtion.Y_YDJC(Work_TD.TD2), HardwareType.Y2, "Y2原点检测");
        }

        /// <summary>
        /// 初始化Z1
        /// </summary>
        public int Z1_YDJC()
        {
            Debug.LogCommand($"Z1_YDJC()");
            // Z origin check on channel TD1.
            return Run(() => Z_Funtion.Z_YDJC(Work_TD.TD1), HardwareType.Z1, "Z1原点检测");
        }
        
        /// <summary>
        /// 初始化Z2取液
        /// </summary>
        public int Z2Qy1_YDJC()
        {
            Debug.LogCommand($"Z2Qy_YDJC()");
            // Runs the Z2Qy driver's origin check on channel TD1.
            return Run(() => Z2Qy_Funtion.Z2Qy_YDJC(Work_TD.TD1), HardwareType.Z1, "Z1原点检测");
        }

        /// <summary>
        /// 初始化Z2
        /// </summary>
        public int Z2_YDJC()
        {
            Debug.LogCommand($"Z2_YDJC()");
            return Run(() => Z_Funtion.Z_YDJC(Work_TD.TD2), HardwareType.Z2, "Z2原点检测");
        }

        /// <summary>
        /// 触发Z轴测试
        /// </summary>
        public int Z_Test_P(Work_TD workTd)
        {
            Debug.LogCommand($"Z_Test_P({workTd})");
            // Run receives Z1 for channel TD1 and Z2 for any other channel, so TD3 or TD4 are also
            // reported under Z2.
            return Run(() => Z_Funtion.Z_Test_P(workTd), workTd == Work_TD.TD1 ? HardwareType.Z1 : HardwareType.Z2,
                $"Z{workTd}测试");
        }

        /// <summary>
        /// 初始化Z3
        /// </summary>
        public int Z3_YDJC()
        {
            Debug.LogCommand($"Z3_YDJC()");
            // Z origin check on channel TD3.
            return Run(() => Z_Funtion.Z_YDJC(Work_TD.TD3), HardwareType.Z3, "Z3原点检测");
        }

        /// <summary>
        /// 打开抽屉
        /// </summary>
        /// <param name="location"></param>
        /// <param name="speed"></param>
        /// <param name="acceleratedSpeed"></param>
        /// <returns></returns>
        public int OpenDrawer(int location, int speed = COMMON_SPEED, int acceleratedSpeed = 200)
        {
            Debug.LogCommand($"OpenDrawer({location}, {speed}, {acceleratedSpeed})");
            var paramsStr = $"params: location{location} speed:{speed} accelerated_speed:{acceleratedSpeed}";
            // A speed command goes out only when either argument differs from the defaults
            // COMMON_SPEED and 200, so OpenDrawer(1) sends only the open command. The speed
            // command's result is discarded, and the open command is sent whatever it returns.
            if (speed != COMMON_SPEED || acceleratedSpeed != 200)
            {
                Run(() => FZB_Funtion.FZB_SetSpeed_level(Work_TD.TD1, 6, speed, acceleratedSpeed),
                    HardwareType.FZB,
                    $"设置抽屉速度 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
            }
            // Opening passes 1 as the second argument of FZB_Open_Ct, while CloseDrawer passes 0.
            return Run(() => FZB_Funtion.FZB_Open_Ct(Work_TD.TD1, 1, 0), HardwareType.FZB, $"打开抽屉");
        }

        /// <summary>
        /// 关闭抽屉
        /// </summary>
        /// <param name="location"></param>
        /// <param name="speed"></param>
        /// <param name="acceleratedSpeed"></param>
        /// <returns></returns>
        public int CloseDrawer(int location, int speed = 0, int acceleratedSpeed = 0)
        {
            Debug.LogCommand($"CloseDrawer({location}, {speed}, {acceleratedSpeed})");
            var paramsStr = $"params: location{location} speed:{speed} accelerated_speed:{acceleratedSpeed}";
            // Here a zero means the speed is left unchanged. Any nonzero speed or acceleration
            // sends a speed command first, so CloseDrawer(0, 500, 0) sends speed 500 with
            // acceleration 0 before closing.
            if (speed != 0 || acceleratedSpeed != 0)
            {
               Run(() => FZB_Funtion.FZB_SetSpeed_level(Work_TD.TD1, 6, speed, acceleratedSpeed),
                    HardwareType.FZB,
                    $"设置抽屉速度 params: speed:{speed} accelerated_speed:{acceleratedSpeed}");
            }
            return Run(() => FZB_Funtion.FZB_Open_Ct(Work_TD.TD1, 0, 0), HardwareType.FZB, $"关闭抽屉");
        }

        /// <summary>
        /// 抽屉放开电机
        /// </summary>
        /// <returns></returns>
        public int DrawerFKDJ()
        {
            Debug.LogCommand($"DrawerFKDJ()");
            // Sends the auxiliary board's motor release command on channel TD1.
            return Run(() => FZB_Funtion.FZB_FKDJ(Work_TD.TD1), HardwareType.FZB, "抽屉放开电机");
        }

        /// <summary>
        /// 抽屉校准
        /// </summary>
        public double DrawerJZ(byte state = 1)
        {
            Debug.LogCommand($"DrawerJZ({state})");
            // Sends the calibration command with the given state, then waits 100 ms before reading
            // the board's data.
            var res = Run(() => FZB_Funtion.FZB_LWJZ(Work_TD.TD1, state), HardwareType.FZB, $"抽屉校准 params: state:{state}");
            Thread.Sleep(100);
            var id = GetHardwareId(HardwareType.FZB);
            // FZB_GET_ZERO is called only for its driver read; its return is not used. The method
            // returns the m_HGLW_loc field of the FZB entry, converted to double.
            Instance.FZB_GET_ZERO();
            return AS203_HandWare[id].TD.m_HGLW_loc;
        }

        /// <summary>
        /// 切换紫外灯状态
        /// </summary>
        /// <param name="light">1-内紫外灯 | 2-外紫外灯</param>
        /// <param name="state">状态 0-关闭 | 1-开启</param>
        /// <returns></returns>
        public int SetUvLignt(byte light, byte state)
        {
            Debug.LogCommand($"SetUvLignt({light}, {state})");
            // light must be 1 or 2 and state must be 0 or 1. Any other value throws
            // ArgumentException before a command reaches the board.
            if (light != 1 && light != 2)
            {
                throw new ArgumentException("light必须为1或2");
            }

            if (state != 1 && state != 0)
            {
                throw new ArgumentException("state必须为1或0");
            }
            // The trailing 0 goes to the driver unchanged, and the description names the light and
            // shows 开 for state 1 or 关 for state 0.
            return Run(() => FZB_Funtion.FZB_Open_zwd(Work_TD.TD1, light, state, 0), HardwareType.FZB, $"紫外灯{light}{(state == 1 ? "开" : "关")}");
        }

        /// <summary>
        /// 切换照明灯状态
        /// </summary>
        /// <param name="state">状态 0-关闭 | 1-开启</param>
        /// <returns></returns>
        public int SetLamp(byte state)
        {
            Debug.LogCommand($"SetLamp({state})");
            // Same 0/1 validation as SetUvLignt; invalid input throws before any driver call.
            if (state != 1 && state != 0)
            {
                throw new ArgumentException("state必须为1或0");
            }
            return Run(() => FZB_Funtion.FZB_Open_zmd(Work_TD.TD1, state), HardwareType.FZB, $"照明灯{(state == 1 ? "开" : "关")}");
        }
        
        /// <summary>
        /// 辅助版抽屉点击校准
        /// </summary>
        public int FZB_SEG_ZERO(int zero)
        {
            Debug.LogCommand($"FZB_SEG_ZERO({zero})");
            // Sets the drawer motor's zero to the given value.
            return Run(() => FZB_Funtion.FZB_Set_Zero(Work_TD.TD1, zero), HardwareType.FZB, $"辅助版抽屉电机设置零位 {zero}");
        }
        
        /// <summary>
        /// 辅助版抽屉-直接设置零位
        /// </summary>
        public int FZB_SEG_ZERO_NOW_LOC()
        {
            Debug.LogCommand($"FZB_SEG_ZERO_NOW_LOC()");
            // Sets the zero at the motor's current position without passing a value.
            return Run(() => FZB_Funtion.FZB_Set_Zero_Now_LOC(Work_TD.TD1), HardwareType.FZB, $"辅助板抽屉电机直接设置零位");
        }

        /// <summary>
        /// 初始化辅助电机
        /// </summary>
        public int FZB_INIT()
        {
            Debug.LogCommand($"FZB_INIT()");
            // Formats the auxiliary board on channel TD1.
            return Run(() => FZB_Funtion.FZB_Format(Work_TD.TD1), HardwareType.FZB, $"辅助板初始化");
        }

        /// <summary>
        /// 辅助板急停状态获取
        /// </summary>
        /// <returns>1：急停触发</returns>
        public int FZB_GET_Sos_Stop_Stat()
        {
            Debug.LogCommand($"FZB_GET_Sos_Stop_Stat()");
            // The return is Run's code for the emergency stop query, and 1 means the stop is
            // triggered.
            return Run(() => FZB_Funtion.FZB_GET_Sos_Stop_Stat(Work_TD.TD1), HardwareType.FZB, $"辅助板急停状态获取");
        }

        /// <summary>
        /// 初始化扫码板
        /// </summary>
        /// <returns></returns>
        public int SMB_INIT()
        {
            Debug.LogCommand($"SBM_INIT()");
            // Formats the scan board on channel TD1 with argument 0.
            return Run(() => SM_Funtion.SM_Format(Work_TD.TD1, 0), HardwareType.FZB, $"扫码板初始化");
        }

        /// <summary>
        /// 读取抽屉反馈的平均值
        /// </summary>
        /// <returns></returns>
        public double FZB_GET_ZERO()
        {
            Debug.LogCommand($"FZB_GET_ZERO()");
            // Reads the drawer motor's zero into the driver's stored data.
            var res = Run(() => FZB_Funtion.FZB_Read_Zero(Work_TD.TD1), HardwareType.FZB, $"辅助版抽屉电机读取零位");
            // A negative code from Run is returned unchanged, so callers cannot tell an error from
            // a negative zero value.
            if (res < 0)
            {
                return res;
            }
            var id = GetHardwareId(HardwareType.FZB);
            // The stored raw zero is divided by 100.0, so a raw value of 12345 returns 123.45.
            return AS203_HandWare[id].TD.m_FZB_Data.m_FZB_Zero_Value / 100.0;
        }

        /// <summary>
        /// 抽屉点击调坐标位置增大
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public int FZB_LWWT_Increawse(byte location)
        {
            Debug.LogCommand($"FZB_LWWT_Increawse({location})");
            // Direction 1 moves the position up by the given location step; FZB_LWWT_Decrease
            // passes 0.
            return Run(() => FZB_Funtion.FZB_LWWT(Work_TD.TD1, 1, location), HardwareType.FZB, $"辅助版抽屉电机微调-打开 {location}");
        }

        /// <summary>
        /// 抽屉点击调坐标位置减小
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public int FZB_LWWT_Decrease(byte location)
        {
            Debug.LogCommand($"FZB_LWWT_Decreawse({location})");
            // Direction 0 moves the position down by the given location step.
            return Run(() => FZB_Funtion.FZB_LWWT(Work_TD.TD1, 0, location), HardwareType.FZB, $"辅助版抽屉电机微调-关闭 {location}");
        }

        /// <summary>
        /// 开始扫码
        /// </summary>
        /// <returns></returns>
        public ExecResult StartScan()
        {
            Debug.LogCommand($"StartScan()");
            // If the scan board is offline (id -1), this returns an error result without sending
            // any command.
            var id = GetHardwareId(HardwareType.SMB);
            if (id == -1)
            {
                return error("扫码枪不在线");
            }
            var res = Run(() => SM_Funtion.SM_Open(Work_TD.TD1), HardwareType.SMB, "打开扫码枪");
            if (res < 0)
            {
                return error("打开扫码枪失败，返回：" + res);
            }
            // Only after a successful open does it clear SM1_ReadData_OFF and set isScan, so the
            // shared flags show scanning as active.
            AS203_SYS_.SM1_ReadData_OFF = false;
            isScan = true;
            return success();
        }

        /// <summary>
        /// 结束扫码
        /// </summary>
        /// <returns></returns>
        public ExecResult StopScan()
        {
            Debug.LogCommand($"StopScan()");
            var id = GetHardwareId(HardwareType.SMB);
            if (id == -1)
            {
                // isScan is cleared even when the board is offline, so the scanning flag cannot
                // stay on for a missing device.
                isScan = false;
                return error("扫码枪不在线");
            }
            var res = Run(() => SM_Funtion.SM_Close(Work_TD.TD1), HardwareType.SMB, "关闭扫码");
            if (res < 0)
            {
                // If the close fails, SM1_ReadData_OFF and isScan keep their previous values.
                return error("扫码枪关闭失败，返回: " + res);
            }
            AS203_SYS_.SM1_ReadData_OFF = true;
            isScan = false;
            return success();
        }

        /// <summary>
        /// 读取抽屉是否关闭
        /// </summary>
        /// <returns></returns>
        public int FzbDoorStat()
        {
            // Calls the driver directly, without Run or logging, and keeps its return for the
            // checks below.
            var res = FZB_Funtion.FZB_Get_Door_Stat(Work_TD.TD1);
            Thread.Sleep(50);
            var id = GetHardwareId(HardwareType.FZB);
            // When the FZB is not found, this returns the negative id before isOpenDoor is
            // touched.
            if (id < 0) return id;
            // A driver result of 1 sets isOpenDoor and 0 clears it. Any other result is returned
            // as is and the flag is left unchanged.
            if (res == 1)
            {
                isOpenDoor = true;
            }
            else if (res == 0)
            {
                isOpenDoor = false;
            }
            else
            {
                return res;
            }
            // On success the return value is the stored m_FZB_Door_OPEN field, not the driver's
            // direct result.
            return AS203_HandWare.ElementAt(id).TD.m_FZB_Data.m_FZB_Door_OPEN;
        }

        /// <summary>
        /// 读取抽屉管子是否关闭
        /// </summary>
        /// <returns></returns>
        public int FzbCTState()
        {
            Debug.LogCommand($"FzbCTStat()");
            // The driver's return is ignored; the answer is read from the stored
            // m_FZB_CT_Door_OPEN field after a 50 ms pause.
            FZB_Funtion.FZB_Get_CT_Door_Stat(Work_TD.TD1);
            Thread.Sleep(50);
            var id = GetHardwareId(HardwareType.FZB);
            if (id < 0) return id;
            return AS203_HandWare.ElementAt(id).TD.m_FZB_Data.m_FZB_CT_Door_OPEN;
        }

        /// <summary>
        /// 读取废料盒是否满
        /// </summary>
        /// <returns></returns>
        public int FzbTipStat()
        {
            Debug.LogCommand($"FzbTipStat()");
            // Sends the same query as FzbFeiheStat, but returns the m_FZB_TIP_FULL field instead
            // of m_FZB_He_Ready.
            FZB_Funtion.FZB_Get_Tip_Ho_Stat(Work_TD.TD1);
            Thread.Sleep(50);
            var id = GetHardwareId(HardwareType.FZB);
            if (id < 0) return id;
            return AS203_HandWare.ElementAt(id).TD.m_FZB_Data.m_FZB_TIP_FULL;
        }

        /// <summary>
        /// 打开风扇
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int FzbFan(int idx, int state)
        {
            Debug.LogCommand($"FzbFan({idx}, {state})");
            // idx and state go to the driver without validation, and the description shows 开 only
            // when state is 1.
            return Run(() => FZB_Funtion.FZB_Open_Fs(Work_TD.TD1, idx, state, 0), HardwareType.FZB, $"风扇{(state == 1 ? "开" : "关")}");
        }

        /// <summary>
        /// 辅助板废盒状态获取
        /// </summary>
        /// <returns></returns>
        public int FzbFeiheStat()
        {
            Debug.LogCommand($"FzbFeiheStat()");
            // The query goes through Run here, but its code is discarded; the result is the stored
            // m_FZB_He_Ready field.
            Run(() => FZB_Funtion.FZB_Get_Tip_Ho_Stat(Work_TD.TD1), HardwareType.FZB, $"读取废盒状态");
            Thread.Sleep(50);
            var id = GetHardwareId(HardwareType.FZB);
            if (id < 0) return id;
            return AS203_HandWare.ElementAt(id).TD.m_FZB_Data.m_FZB_He_Ready;
        }


        /// <summary>
        /// 获取扫码枪扫码
        /// </summary>
        /// <returns></returns>
        public string[] GetScan()
        {
            var id = GetHardwareId(HardwareType.SMB);
            // The 48 slots are 3 groups of 16 barcode positions, read from the stored scan board
            // data.
            var res = new string[48];
            // i runs on across all groups, so group idx and position j land in slot idx * 16 + j;
            // for example, idx 1 and j 3 gives slot 19.
            for (int i = 0, idx = 0; idx < 3; idx++)
            {
                for (var j = 0; j < 16; j++)
                {
                    // A flagged slot is decoded by removing zero bytes, reading ASCII and
                    // trimming. An unflagged slot gets an empty string, so the array holds no
                    // nulls.
                    if (AS203_HandWare.ElementAt(id).TD.m_SM_Data.SM_GJ_Data.m_GJ1_12[idx].m_GJ_2w[j].m_2WM_on == 1)
                    {
                        var binCode =
                            AS203_HandWare.ElementAt(id).TD.m_SM_Data.SM_GJ_Data.m_GJ1_12[idx].m_GJ_2w[j].m_2WM;

                        res[i++] = Encoding.ASCII
                            .GetString(binCode
                                .Where(by => by > 0).ToList().ToArray()).Trim();
                    }
                    else
                    {
                        res[i++] = "";
                    }
                }
            }
            // cutRepeat is applied to each 16-slot group on its own, with the inclusive bounds
            // 0-15, 16-31 and 32-47.
            cutRepeat(res, 0, 15);
            cutRepeat(res, 16, 31);
            cutRepeat(res, 32, 47);
            return res;
        }

        /// <summary>
        /// 读取扫码状态
        /// </summary>
        /// <returns></returns>
        public bool[] getScanState()
        {
            Debug.LogCommand($"getScanState()");
            var id = GetHardwareId(HardwareType.SMB);
            // The three channels are queried one after another, and each query goes through Run.
            var str1_res = Run(() => SM_Funtion.SM_Read_Stat(Work_TD.TD1, 1), HardwareType.SMB, "读取扫码板通道1状态");
            var str2_res = Run(() => SM_Funtion.SM_Read_Stat(Work_TD.TD1, 2), HardwareType.SMB, "读取扫码板通道2状态");
            var str3_res = Run(() => SM_Funtion.SM_Read_Stat(Work_TD.TD1, 3), HardwareType.SMB, "读取扫码板通道3状态");
            // A channel counts as true only when its result is 1 or 257; any other value,
            // including a negative error, gives false.
            return new[] { str1_res == 1 || str1_res == 257, str2_res == 1 || str2_res == 257, str3_res == 1 || str3_res == 257 };
        }

        /// <summary>
        /// 打开紫外灯
        /// </summary>
        /// <returns></returns>
        public int OpenUvLight(int seconds = int.MaxValue)
        {
            // If the light is already flagged on, this returns 1 without sending a command, so
            // repeated calls do not start a second timer loop.
            if (isOpenUvLight) return 1;
            Debug.LogCommand($"OpenUvLight()");
            var res = Run(() => JJB_Funtion.JJB_ZWD_Open_Close(Work_TD.TD1, 1, 1), HardwareType.JJB, "打开紫外灯");
            // The flag and the background loop start only after the open command succeeds.
            if (res >= 0)
            {
                isOpenUvLight = true;
                Task.Run(() =>
                {
                    // Each pass sleeps one second and counts seconds down. With the default
                    // int.MaxValue, the loop runs until CloseUvLight clears isOpenUvLight.
                    while (isOpenUvLight && seconds > 0)
                    {
                        Thread.Sleep(1000);
                        seconds--;
                        // The flag is checked again after the sleep, so a close during that second
                        // ends the loop without logging more UV time.
                        if (!isOpenUvLight)
                        {
                            break;
                        }
                        //累计时间
                        Task.Run(() =>
                        {
                            // The UV time counter is raised in a separate task, so the settings
                            // update does not delay the one-second tick.
                            App.ServiceProvider.GetService<ISettingService>().IncrUvTime();
                        });
                        // The door is polled every second: a status of 1 switches the light off,
                        // and any other value switches it on again. These direct driver calls
                        // leave isOpenUvLight set.
                        if (Instance.FzbDoorStat() == 1)
                        {
                            JJB_Funtion.JJB_ZWD_Open_Close(Work_TD.TD1, 1, 0);
                        }
                        else
                        {
                            JJB_Funtion.JJB_ZWD_Open_Close(Work_TD.TD1, 1, 1);
                        }
                    }
                    // Reached when the countdown ends or the flag is cleared, so an expired timer
                    // also switches the light off and clears the flag.
                    CloseUvLight();
                });
            }
            return res;
        }

        /// <summary>
        /// 关闭紫外灯
        /// </summary>
        /// <returns></returns>
        public int CloseUvLight()
        {
            Debug.LogCommand($"CloseUvLight()");
            var res =  Run(() => JJB_Funtion.JJB_ZWD_Open_Close(Work_TD.TD1, 1, 0), HardwareType.JJB, "关闭紫外灯");
            // The flag is cleared whatever the command returns, which ends any running UV loop at
            // its next check.
            isOpenUvLight = false;
            return res;
        }

        /// <summary>
        /// 开启抽屉降温风扇
        /// </summary>
        /// <returns></returns>
        public int OpenFZBJiangWenFan()
        {
            // Switches on fan 1 of the auxiliary board on channel TD1.
            Debug.LogCommand($"OpenFZBJiangWenFan()");
            var res = Run(
               () => FZB_Funtion.FZB_Open_Fs(Work_TD.TD1, 1, 1, 0),
               HardwareType.JJB,
               "打开降温风扇"
               );
            // isFZBJiangWenFanOpen is set only when the command succeeds.
            if (res >= 0)
            {
                isFZBJiangWenFanOpen = true;
            }
            return res;
        }

        /// <summary>
        /// 关闭抽屉降温风扇
        /// </summary>
        /// <returns></returns>
        public int CloseFZBJiangWenFan()
        {
            Debug.LogCommand($"CloseFZBJiangWenFan()");
            var res = Run(
               () => FZB_Funtion.FZB_Open_Fs(Work_TD.TD1, 1, 0, 0),
               HardwareType.JJB,
               "关闭降温风扇"
               );
            // The flag is cleared only on success, so a failed close leaves it showing the fan as
            // open.
            if (res >= 0)
            {
                isFZBJiangWenFanOpen = false;
            }

            return res;
        }

        /// <summary>
        /// 开启排气风扇
        /// </summary>
        /// <returns></returns>
        public int OpenJJBPaiQiFan(int seconds = 0)
        {
            Debug.LogCommand($"OpenJJBPaiQiFan({seconds})");

            // A zero or negative duration means no limit (int.MaxValue), and the run counter
            // restarts. A call while the fan loop is running resets the count and the limit that
            // the running loop checks, because no second loop is started.
            jjbPaiQiFanTotalSeconds = seconds > 0 ? seconds : int.MaxValue;
            jjbPaiQiFanRunSeconds = 0;

            var res = Run(() => JJB_Funtion.JJB_FS_Open_Close(Work_TD.TD1, 1, 1), HardwareType.JJB, "打开洁净板排气风扇");
            if (res >= 0)
            {
                // On success, the clean indicator is lit green.
                Instance.LightClean(LightColor.Green);
                if (!isJJBPaiQIFanOpen)
                {
                    Task.Run(() =>
                    {
                        // The open flag is set inside the task itself, just before the loop starts
                        // checking it.
                        isJJBPaiQIFanOpen = true;
                        // With seconds 30 the loop makes 30 one-second passes, each adding HEPA
                        // time, then calls CloseJJBPaiQiFan. CloseJJBPaiQiFan clearing the flag
                        // also ends the loop early.
                        while (isJJBPaiQIFanOpen && jjbPaiQiFanRunSeconds < jjbPaiQiFanTotalSeconds)
                        {
                            Thread.Sleep(1000);
                            jjbPaiQiFanRunSeconds++;
                            //累计时间
                            App.ServiceProvider.GetService<ISettingService>().IncrHepa();
                        }
                        Instance.CloseJJBPaiQiFan();
                    });
                }
            }
            return res;
        }


        /// <summary>
        /// 关闭排气风扇
        /// </summary>
        /// <returns></returns>
        public int CloseJJBPaiQiFan()
        {
            Debug.LogCommand($"CloseJJBPaiQiFan()");
            var res = Run(() => JJB_Funtion.JJB_FS_Open_Close(Work_TD.TD1, 1, 0), HardwareType.JJB, "关闭洁净板排气风扇");
            if (res >= 0)
            {
                // The indicator is turned off and the flag cleared only on success. After a failed
                // close, a loop still under its limit keeps counting.
                Instance.LightClean(LightColor.Closed);
                isJJBPaiQIFanOpen = false;
            }
            return res;
        }

        /// <summary>
        /// 开启排气风扇
        /// </summary>
        /// <returns></returns>
        public int OpenPaiQiFan()
        {
            Debug.LogCommand($"OpenPaiQiFan()");
            // Switches on channel 2 of the cleaning board's fan command, with no timer, flag or
            // indicator change.
            return Run(() => JJB_Funtion.JJB_FS_Open_Close(Work_TD.TD1, 2, 1), HardwareType.JJB, "打开排气风扇");

        }
    }
}
