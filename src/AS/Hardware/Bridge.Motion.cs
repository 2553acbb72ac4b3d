/*
 * Drives the AS203 motion axes through the Bridge singleton: paired Y moves, single and parallel Z
 * moves, liquid-level probing, tip pickup and per-axis moment (torque) settings. Each single-axis
 * MoveZ method checks its moment argument, derives a moment from the move direction, sets speed,
 * then hands an MAgreement_AS203 command to Run with a hardware type and log text, and returns
 * Run's integer code, which callers here treat as failure when negative. Multi-axis methods start
 * one axis per extra thread, run the last axis on the calling thread, Join, and fold the codes
 * into an ExecResult. Probed levels and tip checks are read from the AS203_HandWare entry at
 * GetHardwareId after a short sleep, so the command always comes before the read.
 */
using AS.Hardware;
using static AS.Hardware.MAgreement_AS203;
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace AS.Hardware {
    public partial class Bridge {

        /// <summary>
        /// Moves Y1 and Y2 together, each on its own thread, staggering their start times and
        /// speeds by direction, and returns success after both threads have been joined; timeout is
        /// only logged.
        /// </summary>
        public ExecResult MoveY1Y2(int y1Location, int y2Location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = true, int timeout = 25) {
            Debug.LogCommand($@"MoveY1Y2({y1Location},{y2Location}, {speed}, {acceleratedSpeed}, {absolute}, {timeout})");
            int y2Speed = speed;
            int y1Speed = speed;
           
            // agg is 5% of speed in integer arithmetic, added to one axis and taken from the
            // other; e.g. speed 100 gives 500/100 = 5, so speeds 105 and 95, while any speed below
            // 20 gives 0 and both axes move at the same speed.
            int agg = speed * 5 / 100;
           
            double sub = System.Math.Abs(Bridge.Instance.GetY2Location() - Bridge.Instance.GetY1Location());
            
            // Both threads are assigned in every branch below, so the two Joins at the end always
            // have a thread to wait on.
            Thread thread1 = null;
            Thread thread2 = null;
            // Current positions are multiplied by 10 before being compared with the targets, e.g.
            // a reading of 12.5 is compared as 125; when both targets are at or below the scaled
            // positions (the downward case), Y1 leads at the faster speed. Targets equal to both
            // current positions also land in this branch.
            if(Bridge.Instance.GetY2Location()*10 >= y2Location && Bridge.Instance.GetY1Location() * 10 >= y1Location) { //向下移动
                y1Speed = speed + agg;
                y2Speed = speed - agg;
                // Each lambda passes false for async and check, so both axes make plain moves with
                // no probing.
                thread1 = new Thread(() => {
                    Bridge.Instance.MoveY1(y1Location, y1Speed, acceleratedSpeed, absolute, false, false);
                });
                thread1.Start();
                // Y2 starts only after this sleep of COMMON_SPEED milliseconds, so the leading
                // axis is already moving; the same constant is the default speed.
                Thread.Sleep(COMMON_SPEED);
                thread2 = new Thread(() => {
                    Bridge.Instance.MoveY2(y2Location, y2Speed, acceleratedSpeed, absolute, false, false);
                });
                thread2.Start();
            }else if (Bridge.Instance.GetY2Location() * 10 <= y2Location && Bridge.Instance.GetY1Location() * 10 <= y1Location) {//向上移动
                y1Speed = speed - agg;
                y2Speed = speed + agg;
                thread2 = new Thread(() => {
                    Bridge.Instance.MoveY2(y2Location, y2Speed, acceleratedSpeed, absolute, false, false);
                });
                thread2.Start();
                Thread.Sleep(COMMON_SPEED);
                thread1 = new Thread(() => {
                    Bridge.Instance.MoveY1(y1Location, y1Speed, acceleratedSpeed, absolute, false, false);
                });
                
                thread1.Start();
            } else {
                thread1 = new Thread(() => {
                    Bridge.Instance.MoveY1(y1Location, y1Speed, acceleratedSpeed, absolute, false, false);
                });
                thread1.Start();
                Thread.Sleep(20);        
                thread2 = new Thread(() => {
                    Bridge.Instance.MoveY2(y2Location, y2Speed, acceleratedSpeed, absolute, false, false);
                });
                thread2.Start();
            }

            // Joining both blocks the caller until each thread's move call has returned.
            thread1.Join();
            thread2.Join();
            return success();
        }
        /// <summary>
        /// Moves Z1 and Z2 to absolute positions at once; a negative code from either axis turns
        /// the result into an error carrying both codes. The true passed as async is overwritten to
        /// false inside MoveZ1 and MoveZ2, so each call blocks and the extra thread supplies the
        /// parallelism.
        /// </summary>
        public ExecResult MoveZ1Z2(int z1Location, int z2Location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, int moment = -1) {
            Debug.LogCommand($@"MoveZ1Z2({z1Location}, {z2Location}, {speed}, {acceleratedSpeed})"); 
            bool absolute = true;
            
            int timeout = 25;
                int r1 = 0;
                Thread t1 = new Thread(() => {
                    r1 = Bridge.Instance.MoveZ1(z1Location, speed, acceleratedSpeed, absolute, true, false, moment);
                });
                t1.Start();
                // Z2 runs on the calling thread while Z1's thread runs, so the method takes about
                // as long as the slower axis.
                int r2 = Bridge.Instance.MoveZ2(z2Location, speed, acceleratedSpeed, absolute, true, false, moment);
                // r1 is written by the worker thread; reading it only after Join ensures the
                // assigned value is seen.
                t1.Join();
                if (r1 < 0 || r2 < 0) {
                    return error($@"MoveZ1Z2执行失败, Z1返回:{r1} Z2返回:{r2}");
                }
            return success();
        }

        /// <summary>
        /// Same pattern for three axes: Z1 and Z2 on their own threads, Z3 on the caller, and all
        /// three codes must be non-negative for success.
        /// </summary>
        public ExecResult MoveZ1Z2Z3(int z1Location, int z2Location, int z3Location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, int moment = -1) {
            Debug.LogCommand($@"MoveZ1Z2Z3({z1Location}, {z2Location}, {z3Location}, {speed}, {acceleratedSpeed})");
            bool absolute = true;

            int timeout = 25;
            int res1 = 0, res2 = 0;
            Thread t1 = new Thread(() => {
                res1 = Bridge.Instance.MoveZ1(z1Location, speed, acceleratedSpeed, absolute, true, false, moment);
            });
            t1.Start();

            Thread t2 = new Thread(() => {
                res2 = Bridge.Instance.MoveZ2(z2Location, speed, acceleratedSpeed, absolute, true, false, moment);
            });
            t2.Start();

            // Z3 moves on the calling thread while the other two run, and the Joins below wait for
            // whichever axes are still moving.
            int res3 = Bridge.Instance.MoveZ3(z3Location, speed, acceleratedSpeed, absolute, true, false, moment);
            
            t1.Join();
            t2.Join();
            if (res1 < 0 || res2 < 0 || res3 < 0) {
                return error($@"MoveZ1Z2Z3执行失败, Z1返回:{res1} Z2返回:{res2} Z3返回:{res3}");
            }
            return success();
        }
        /// <summary>
        /// Accepts -1, meaning the moment is chosen from direction, or 0 to 3; any other value
        /// throws before any command is sent, with the hardware type and the rejected value in the
        /// message.
        /// </summary>
        private void checkMoment(HardwareType hardwareType,int moment) {
            if (moment != -1 && moment != 0 && moment != 1 && moment != 2 && moment != 3) {
                throw new Exception(string.Format("{0}设置力矩参数错误，传递了{1},只能在0-3之间的证书",hardwareType,moment));
            }
        }
        /// <summary>
        /// 设置力矩
        /// </summary>
        private void setMoment(HardwareType hardwareType, int targetLocation,int moment) {
            // Reads the axis' current position to compare with targetLocation; Z1 to Z4 readings
            // are scaled by 10, Z2Qy's is used as read, and for any other hardware type the
            // position stays 0 and no moment is sent below.
            double currentLocation = 0;
            if(hardwareType == HardwareType.Z1) {
                currentLocation = Instance.GetZ1Location()*10;
            }else if(hardwareType == HardwareType.Z2) {
                currentLocation = Instance.GetZ2Location()*10;
            }else if(hardwareType == HardwareType.Z3) {
                currentLocation = Instance.GetZ3Location()*10;
            }else if(hardwareType == HardwareType.Z4) {
                currentLocation = Instance.GetZ4Location()*10;
            } else if (hardwareType == HardwareType.Z2Qy) {
                currentLocation = Instance.GetZ2QyLocation();
            }
            int defaultMoment;
            // A target below the current position, e.g. a Z1 reading of 12.5 (compared as 125)
            // with target 100, picks default moment 1; a target at or above it, such as 125 or
            // 300, picks 2. The default applies only when moment is -1, an explicit 0 to 3 is sent
            // unchanged.
            if( currentLocation > targetLocation) { //上升
                defaultMoment = 1;
            } else {
                defaultMoment = 2;
            }
            if (hardwareType == HardwareType.Z1) {
                
                Instance.Z1UseMoment(moment==-1? defaultMoment : moment);
            } else if (hardwareType == HardwareType.Z2) {
                
                Instance.Z2UseMoment(moment == -1 ? defaultMoment : moment);
            } else if (hardwareType == HardwareType.Z3) {
                
                Instance.Z3UseMoment(moment == -1? defaultMoment : moment);
            } else if (hardwareType == HardwareType.Z4) {
                
                Instance.Z4UseMoment(moment == -1? defaultMoment : moment);
            } else if (hardwareType == HardwareType.Z2Qy) {
                
                Instance.Z2QyUseMoment(moment == -1 ? defaultMoment : moment);
            } 
        }
        
        
        /// <summary>
        /// Moves Z1 by an absolute or relative location, with check switching to liquid-level
        /// probing; every path sends moment and speed before the command and returns Run's code,
        /// except the absolute probe, which returns the detected level scaled by 10.
        /// </summary>
        public int MoveZ1(int location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = true,bool async = false,bool check = false,int moment = -1) {
            // checkMoment runs first, so an invalid moment throws before the axis receives
            // anything.
            checkMoment(HardwareType.Z1, moment);
            // async is forced to false, so the caller's value has no effect and is logged as
            // false; parallel moves need their own threads, as MoveZ1Z2 uses.
            async = false;
            Debug.LogCommand($@"MoveZ1({location}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {check})");
            string extra = $@"params: location:{location} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} check:{check}";
            if(absolute) {
                if (check) {
                    // setMoment compares location with the current position, so it has to run
                    // before the move changes that position.
                    setMoment(HardwareType.Z1, location, moment);
                    Instance.InitZ1Speed(speed, acceleratedSpeed);
                    var res = Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                    }, HardwareType.Z1, "Z1探测液面绝对位置 " + extra);
                    // A negative code from the probe command is returned at once and the level is
                    // not read.
                    if (res < 0) return res;
                    // The detected level is not in Run's result; it is read from the
                    // AS203_HandWare entry for Z1 after this 50 ms pause.
                    Thread.Sleep(50);
                    double current = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z1)).TD.m_YMTC_YM_loc;
                    Debug.Log("探测结果: " + current.ToString(), true);
                    // Rounded to one decimal, scaled by 10 and truncated, e.g. 23.46 becomes 23.5
                    // and then 235; Math.Round with a digit count rounds exact midpoints to even
                    // by default.
                    return (int)(Math.Round(current,1) *10);
                } else {
                    setMoment(HardwareType.Z1, location, moment);
                    Instance.InitZ1Speed(speed, acceleratedSpeed);
                    // Absolute plain move; Run gets the extra arguments true, true, 3 here, while
                    // the probe call above uses Run's defaults.
                    return Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                    }, HardwareType.Z1, "移动Z1轴绝对位置 " + extra, true, true, 3);
                }
                
            } else {
                // In the relative branch moment and speed are sent once, before choosing between
                // probe and plain move.
                setMoment(HardwareType.Z1, location, moment);
                Instance.InitZ1Speed(speed, acceleratedSpeed);
                if (check) {
                    // The relative probe returns Run's code directly and reads no level back.
                    return Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                    }, HardwareType.Z1, "Z1探测液面相对位置 " + extra);
                } else return Run(() => {
                    return MAgreement_AS203.Z_Funtion.Z_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                }, HardwareType.Z1, "移动Z1轴相对位置 " + extra, true, true);
            }
        }
        /// <summary>
        /// Same flow as MoveZ1 for the Z2Qy axis, using Z2Qy_Funtion commands on TD1 and
        /// InitZ2QySpeed; setMoment compares location with the unscaled Z2Qy reading.
        /// </summary>
        public int MoveZ2Qy(int location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = true, bool async = false, bool check = false, int moment = -1) {
            checkMoment(HardwareType.Z2Qy, moment);
            async = false;
            Debug.LogCommand($@"MoveZ2Qy({location}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {check})");
            string extra = $@"params: location:{location} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} check:{check}";
            if (absolute) {
                if (check) {
                    setMoment(HardwareType.Z2Qy, location, moment);
                    Instance.InitZ2QySpeed(speed, acceleratedSpeed);
                    var res = Run(() => {
                        return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_TC_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                    }, HardwareType.Z2Qy, "Z2Qy探测液面绝对位置 " + extra);
                    if (res < 0) return res;
                    Thread.Sleep(50);
                    double current = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z2Qy)).TD.m_YMTC_YM_loc;
                    Debug.Log("探测结果: " + current.ToString(), true);
                    // Scaled as in MoveZ1, e.g. a level of 7.25 rounds to 7.2 and is returned as
                    // 72.
                    return (int)(Math.Round(current, 1) * 10);
                } else {
                    setMoment(HardwareType.Z2Qy, location, moment);
                    Instance.InitZ2QySpeed(speed, acceleratedSpeed);
                    return Run(() => {
                        return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                    }, HardwareType.Z2Qy, "移动Z2Qy轴绝对位置 " + extra, true, true, 3);
                }
                
            } else {
                setMoment(HardwareType.Z2Qy, location, moment);
                Instance.InitZ2QySpeed(speed, acceleratedSpeed);
                if (check) {
                    return Run(() => {
                        return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_TC_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                    }, HardwareType.Z2Qy, "Z2Qy探测液面相对位置 " + extra);
                } else return Run(() => {
                    return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                }, HardwareType.Z2Qy, "移动Z2Qy轴相对位置 " + extra, true, true);
            }
        }
        /// <summary>
        /// Same flow as MoveZ1 but on channel TD2 with InitZ2Speed, and the probed level is read
        /// from Z2's HandWare entry.
        /// </summary>
        public int MoveZ2(int location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = true, bool async = false, bool check = false, int moment = -1) {
            checkMoment(HardwareType.Z2, moment);
            async = false;
            Debug.LogCommand($@"MoveZ2({location}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {check})");
            string extra = $@"params: location:{location} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} check:{check}";
            if (absolute) {
                if (check) {
                    setMoment(HardwareType.Z2, location, moment);
                    Instance.InitZ2Speed(speed, acceleratedSpeed);
                    var res = Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, location, 0);
                    }, HardwareType.Z2, "Z2探测液面绝对位置 " + extra);
                    if (res < 0) return res;
                    Thread.Sleep(50);
                    double current = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z2)).TD.m_YMTC_YM_loc;
                    Debug.Log("探测结果: " + current.ToString(), true);
                    return (int)(Math.Round(current, 1) * 10);
                } else {
                    setMoment(HardwareType.Z2, location, moment);
                    Instance.InitZ2Speed(speed, acceleratedSpeed);
                    return Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, location, 0);
                    }, HardwareType.Z2, "移动Z2轴绝对位置 " + extra, true, true, 3);
                }
                
            } else {
                setMoment(HardwareType.Z2, location, moment);
                Instance.InitZ2Speed(speed, acceleratedSpeed);
                if (check) {
                    return Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, location, 0);
                    }, HardwareType.Z2, "Z2探测液面相对位置 " + extra);
                } else return Run(() => {
                    return MAgreement_AS203.Z_Funtion.Z_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, location, 0);
                }, HardwareType.Z2, "移动Z2轴相对位置 " + extra, true, true);
            }
        }
        /// <summary>
        /// Same flow on channel TD3, with three differences in the calls: the absolute plain move
        /// passes false as Run's fifth argument, the relative branch sends speed before moment, and
        /// the relative probe passes true, true to Run.
        /// </summary>
        public int MoveZ3(int location, int speed = COMMON_SPEED, int acceleratedSpeed = 200, bool absolute = true, bool async = false, bool check = false, int moment = -1) {
            checkMoment(HardwareType.Z3, moment);
            async = false;
            Debug.LogCommand($@"MoveZ3({location}, {speed}, {acceleratedSpeed}, {absolute}, {async}, {check})");
            string extra = $@"params: location:{location} speed:{speed} accelerate_speed:{acceleratedSpeed} absolute:{absolute} async:{async} check:{check}";
            if (absolute) {
                if (check) {
                    setMoment(HardwareType.Z3, location, moment);
                    Instance.InitZ3Speed(speed, acceleratedSpeed);
                    var res = Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, location, 0);
                    }, HardwareType.Z3, "Z3探测液面绝对位置 " + extra);
                    if(res < 0) return res;
                    Thread.Sleep(50);
                    double current = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z3)).TD.m_YMTC_YM_loc;
                    Debug.Log("探测结果: " + current.ToString(),true);
                    return (int)(Math.Round(current, 1) * 10);
                } else {
                    setMoment(HardwareType.Z3, location, moment);
                    Instance.InitZ3Speed(speed, acceleratedSpeed);
                    return Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, location, 0);
                    }, HardwareType.Z3, "移动Z3轴绝对位置 " + extra,true,false,3);
                }
                
            } else {
                Instance.InitZ3Speed(speed, acceleratedSpeed);
                setMoment(HardwareType.Z3, location, moment);
                if (check) {
                    return Run(() => {
                        return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, location, 0);
                    }, HardwareType.Z3, "Z3探测液面相对位置 " + extra, true, true);
                } else return Run(() => {
                    return MAgreement_AS203.Z_Funtion.Z_Yidong_XianDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, location, 0);
                }, HardwareType.Z3, "移动Z3轴相对位置 " + extra, true, true);
            }
            
        }

        /// <summary>
        /// Each UseMoment method sends one moment value to one axis through Run and returns the
        /// code without checking the value; setMoment reaches the Z ones, and X1 is logged under
        /// HardwareType.X while X2 uses HardwareType.X2.
        /// </summary>
        public int X1UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.X_Funtion.X_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, moment);
            }, HardwareType.X, $@"X1设置力矩{moment}",true,true);
        }
        public int X2UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.X_Funtion.X_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, moment);
            }, HardwareType.X2, $@"X2设置力矩{moment}", true, true);
        }
        public int Y1UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Y_Funtion.Y_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, moment);
            }, HardwareType.Y1, $@"Y1设置力矩{moment}", true, true);
        }
        public int Y2UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Y_Funtion.Y_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, moment);
            }, HardwareType.Y2, $@"Y2设置力矩{moment}", true, true);
        }
        public int Z1UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, moment);
            }, HardwareType.Z1, $@"Z1设置力矩{moment}", true, true);
        }
        /// <summary>
        /// Z2Qy uses the Z2Qy_Funtion command set on channel TD1, the same channel number as Z1,
        /// and is told apart by command set and HardwareType.
        /// </summary>
        public int Z2QyUseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Z2Qy_Funtion.Z2Qy_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, moment);
            }, HardwareType.Z2Qy, $@"Z2Qy设置力矩{moment}", true, true);
        }
        public int Z2UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, moment);
            }, HardwareType.Z2, $@"Z2设置力矩{moment}", true, true);
        }
        public int Z3UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, moment);
            }, HardwareType.Z3, $@"Z3设置力矩{moment}", true, true);
        }
        public int Z4UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD4, moment);
            }, HardwareType.Z4, $@"Z4设置力矩{moment}", true, true);
        }
        /// <summary>
        /// Sends the YYQ_TZ command on TD1 with the fixed arguments 1, 100, 100 and returns Run's
        /// code.
        /// </summary>
        public int YYQ1TZ() {
            Debug.LogCommand($@"YYQ1TZ()");
            return Run(() => {
                return MAgreement_AS203.P_Funtion.YYQ_TZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 1, 100, 100);
            }, HardwareType.YYQ1, "YYQ1脱吸头", true, true);
        }
        /// <summary>
        /// Same as YYQ1TZ through the P2Qy command set, logged under YYQ2QY1.
        /// </summary>
        public int YYQ2QyTZ() {
            Debug.LogCommand($@"YYQ2QyTZ()");
            return Run(() => {
                return MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_TZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 1, 100, 100);
            }, HardwareType.YYQ2QY1, "YYQ2QY1脱吸头", true, true);
        }
        /// <summary>
        /// The YYQ moment setters follow the Z pattern: YYQ1 and YYQ2QY1 both use TD1 with
        /// different command sets, while YYQ2 and YYQ3 use TD2 and TD3.
        /// </summary>
        public int YYQ1UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.P_Funtion.YYQ_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, moment);
            }, HardwareType.YYQ1, $@"YYQ1设置力矩{moment}", true, true);
        }
        public int YYQ2QyUseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.P2Qy_Funtion.YYQ2Qy_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, moment);
            }, HardwareType.YYQ2QY1, $@"YYQ2QY1设置力矩{moment}", true, true);
        }
        public int YYQ2UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.P_Funtion.YYQ_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, moment);
            }, HardwareType.YYQ2, $@"YYQ2设置力矩{moment}", true, true);
        }
        public int YYQ3UseMoment(int moment) {
            return Run(() => {
                return MAgreement_AS203.P_Funtion.YYQ_Use_Moment(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, moment);
            }, HardwareType.YYQ3, $@"YYQ3设置力矩{moment}",true,true);
        }

        /// <summary>
        /// 两个Z轴探测液面
        /// </summary>
        /// <returns>返回包含Z1和Z2的探测结果</returns>
        public ExecResult Z1Z2TC(int location) {
            // Probes Z1 and Z2 to the same absolute location in parallel; unlike MoveZ1 with
            // check, no moment or speed is sent first.
            Debug.LogCommand($@"Z1Z2TC()");
            int result1 = 0, result2 = 0;
            Thread thread = new Thread(() => {
                result1 = Run(() => {
                    return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, location, 0);
                }, HardwareType.Z1, $@"Z1探测液面绝对位置 {location}");
            });
            thread.Start();

            result2 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TC_Yidong_JueDui(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, location, 0);
            }, HardwareType.Z2, $@"Z2探测液面绝对位置 {location}");

            // The levels are read only after both commands return non-negative codes and a 100 ms
            // pause.
            thread.Join();
            if (result1 < 0 || result2 < 0) {
                return error($@"Z1 Z2探测液面指令发送失败, Z1返回:{result1} Z2返回:{result2}");
            }
            Thread.Sleep(100);

            int index1 = GetHardwareId(HardwareType.Z1);//获取组件id
            int index2 = GetHardwareId(HardwareType.Z2);

            double res1 = MAgreement_AS203.AS203_HandWare.ElementAt(index1).TD.m_YMTC_YM_loc;
            double res2 = MAgreement_AS203.AS203_HandWare.ElementAt(index2).TD.m_YMTC_YM_loc;

            // Both levels are rounded to one decimal and scaled by 10 as in MoveZ1, e.g. 18.04
            // becomes 180, and returned in BizData.
            ExecResult execResult = success(null, "success");
            execResult.BizData = new AS.Hardware.Model.TCYMResult { Z1YmLocation = (int)(Math.Round(res1, 1) * 10), Z2YmLocation = (int)(Math.Round(res2, 1) * 10) };
            return execResult;
        }

        /// <summary>
        /// 一轴取头成功
        /// </summary>
        /// <returns></returns>
        public int CaptureZ1() {
            // Takes a tip in two commands, the pickup and then, after 50 ms, a check; a negative
            // code from either is returned at once, otherwise RET_PD from Z1's HandWare entry is
            // returned after a further 100 ms.
            Debug.LogCommand($@"CaptureZ1()");
            int result1 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_COOLSDSZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0, 0, 0, 0, 0);
            }, HardwareType.Z1, "取Z1_TIP头");

            if(result1 < 0) {
                return result1;
            }
            Thread.Sleep(50);
            result1 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_PD(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
            }, HardwareType.Z1, $@"检测Z1 TIP头执行结果", true, true);

            if(result1 < 0) {
                return result1;
            }
           
            Thread.Sleep(100);
            // RET_PD is returned as read, so the caller receives either Run's negative code or
            // this value.
            int tip = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z1)).TD.m_Tmccoolstep.RET_PD;

            return tip;
        }
        /// <summary>
        /// Z2取头成功
        /// </summary>
        /// <returns></returns>
        public int CaptureZ2() {
            // Same sequence as CaptureZ1 on channel TD2, reading RET_PD from Z2's entry.
            Debug.LogCommand($@"CaptureZ2()");
            int result2 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_COOLSDSZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, 0, 0, 0, 0, 0);
            }, HardwareType.Z2, "取Z2_TIP头");

            if (result2 < 0) {
                return result2;
            }
           
            Thread.Sleep(50);
            result2 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_PD(MAgreement_AS203.AS203_SYS_.Work_TD.TD2);
            }, HardwareType.Z2, $@"检测Z2 TIP头执行结果", true, true);

            if (result2 < 0) {
                return result2;
            }
           
            Thread.Sleep(100);
            int tip = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z2)).TD.m_Tmccoolstep.RET_PD;

            return tip;
        }

        /// <summary>
        /// 3轴取Tip 推吸头
        /// </summary>
        /// <returns></returns>
        public int CaptureZ3() {
            // Same sequence as CaptureZ1 on channel TD3, reading RET_PD from Z3's entry.
            Debug.LogCommand("CaptureZ3()");
            int result = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_COOLSDSZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD3, 0, 0, 0, 0, 0);
            }, HardwareType.Z3, "取Z3_TIP头");

            if (result < 0) {
                return result;
            }
            Thread.Sleep(50);
            result = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_PD(MAgreement_AS203.AS203_SYS_.Work_TD.TD3);
            }, HardwareType.Z3, $@"检测Z3 TIP头执行结果", true, true);

            if (result < 0) {
                return result;
            }
            
            Thread.Sleep(100);
            int tip = MAgreement_AS203.AS203_HandWare.ElementAt(GetHardwareId(HardwareType.Z3)).TD.m_Tmccoolstep.RET_PD;

            return tip;
        }

        /// <summary>
        /// 两轴同时取头
        /// </summary>
        /// <returns></returns>
        public ExecResult CaptureZ1Z2() {
            // Runs both pickup commands in parallel, then the two check commands in turn on the
            // calling thread, then reads both RET_PD values into a CaptureResult.
            Debug.LogCommand($@"CaptureZ1Z2()");
            int result1 = 0, result2 = 0;
            Thread thread = new Thread(() => {
                result1 = Run(() => {
                    return MAgreement_AS203.Z_Funtion.Z_TMC_COOLSDSZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD1, 0, 0, 0, 0, 0);
                }, HardwareType.Z1, "取Z1_TIP头");
            });
            thread.Start();

            result2 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_COOLSDSZ(MAgreement_AS203.AS203_SYS_.Work_TD.TD2, 0, 0, 0, 0, 0);
            }, HardwareType.Z2, "取Z2_TIP头");

            // The caller sleeps 100 ms before Join, so the check commands start at least that long
            // after Z2's pickup returns.
            Thread.Sleep(100);
            thread.Join();

            int index1 = GetHardwareId(HardwareType.Z1);
            int index2 = GetHardwareId(HardwareType.Z2);

            // result1 and result2 are reassigned here, so the failure test below sees the check
            // commands' codes.
            result1 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_PD(MAgreement_AS203.AS203_SYS_.Work_TD.TD1);
            }, HardwareType.Z1, $@"查询Z1取TIP头执行结果", true, true);

            result2 = Run(() => {
                return MAgreement_AS203.Z_Funtion.Z_TMC_PD(MAgreement_AS203.AS203_SYS_.Work_TD.TD2);
            }, HardwareType.Z2, $@"查询Z2取TIP头执行结果", true, true);

            Thread.Sleep(10);

            if (result1 < 0 || result2 < 0) {
                return error($@"[检测tip头]执行失败,Z1轴返回{result1},Z2轴返回{result2}");
            }

            // After a 50 ms pause the codes are replaced by the RET_PD values that go into
            // BizData.
            Thread.Sleep(50);
            result1 = MAgreement_AS203.AS203_HandWare.ElementAt(index1).TD.m_Tmccoolstep.RET_PD;
            result2 = MAgreement_AS203.AS203_HandWare.ElementAt(index2).TD.m_Tmccoolstep.RET_PD;

            ExecResult execResult = success();
            execResult.BizData = new AS.Hardware.Model.CaptureResult { Z1Result = result1, Z2Result= result2};
            return execResult;
        }

        /// <summary>
        /// Initialises Z1 on a new thread and Z2 on the calling thread, passing false, false to
        /// both, and returns success once both calls have returned.
        /// </summary>
        public ExecResult InitZ1Z2() {
            Debug.LogCommand($@"InitZ1Z2()");
            Thread thread = new Thread(() => {
                Bridge.Instance.InitZ1(false, false);
            });
            thread.Start();
            
            Bridge.Instance.InitZ2(false, false);
            
            thread.Join();
            return success();
        }
    }
}
