/*
 * Wraps device commands for the magnetic rack, the fluorescence detector, the two cooler modules,
 * the three-lamp light board and the PCR lid and module, all addressed on Work_TD.TD1 except the
 * rack parameter calls. Each method logs its call, then passes a lambda and a HardwareType to Run;
 * the callers here treat a negative Run result as failure. Read-style methods first send the
 * device command, then pick values out of the AS203_HandWare cache entry chosen by GetHardwareId.
 * Shared flags such as aucooler1On, isLidOn, isMoudleOn and isPcrUploadTemperature record what is
 * running, and the start and stop methods consult these flags to decide whether periodic
 * temperature upload is switched on or off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using static AS.Hardware.MAgreement_AS203;
using static AS.Hardware.MAgreement_AS203.AS203_SYS_;
using JYKZB = AS.Hardware.MAgreement_AS203.JYKZB_Funtion;
using AuCooler = AS.Hardware.MAgreement_AS203.AUCOOLER_Funtion.AuCooler;
using FZBFun = AS.Hardware.MAgreement_AS203.FZB_Funtion;
using JJBFun = AS.Hardware.MAgreement_AS203.JJB_Funtion;
using AS.Hardware.Model;

namespace AS.Hardware
{
    public partial class Bridge
    {
        /// <summary>
        /// 搅拌磁棒模块初始化
        /// </summary>
        /// <returns></returns>
        public int CLJInit()
        {
            Debug.LogCommand("CLJInit()");
            return Run(() =>
            {
                // The rack is formatted on TD1 with a fixed argument of 1.
                return FZBFun.FZB_Clj_Format(Work_TD.TD1, 1);
            }, HardwareType.FZB, "磁力架初始化");
        }

        /// <summary>
        /// 读取搅拌磁棒模块内置参数
        /// </summary>
        /// <param name="workTd"></param>
        /// <returns></returns>
        public FZBCljParams FZB_CljReadParams(Work_TD workTd = Work_TD.TD1)
        {
            Debug.LogCommand($"FZB_CljReadParams({workTd})");
            // A second argument of 0 with zero values is the read form of the same call that
            // FZB_CljWriteParams makes with 1. The returned int is not used to build the result;
            // the parameters come from the cache.
            int result =  Run(() => FZBFun.FZB_Clj_Read_Write_Para(workTd, 0, 0, 0, 0), HardwareType.FZB, "辅助板读取磁力架参数", false);
            // GetHardwareId turns the hardware type into an index into AS203_HandWare, and the
            // three rack values are taken from that entry's m_FZB_Data after the read command.
            int k = GetHardwareId(HardwareType.FZB);
            return new FZBCljParams() { XingCheng = AS203_HandWare[k].TD.m_FZB_Data.m_FZB_Clj_CS_xc, Speed = AS203_HandWare[k].TD.m_FZB_Data.m_FZB_Clj_CS_sd, AccSpeed = AS203_HandWare[k].TD.m_FZB_Data.m_FZB_Clj_CS_jsd };
        }

        /// <summary>
        /// 写入搅拌磁棒模块内置参数
        /// </summary>
        /// <param name="fzbParams"></param>
        /// <param name="workTd"></param>
        /// <returns></returns>
        public int FZB_CljWriteParams(FZBCljParams fzbParams, Work_TD workTd = Work_TD.TD1)
        {
            Debug.LogCommand("FZB_CljWriteParams(new FZBCljParams() { XingCheng = " + fzbParams.XingCheng + ",Speed = " +
                          fzbParams.Speed + ", AccSpeed = " + fzbParams.AccSpeed + " }, {" + workTd.ToString() + "})");
            // Same call as the read, but with mode 1 and the three values from fzbParams, in the
            // order stroke, speed, acceleration.
            return Run(() => FZBFun.FZB_Clj_Read_Write_Para(workTd, 1, fzbParams.XingCheng, fzbParams.Speed, fzbParams.AccSpeed), HardwareType.FZB, "辅助板写入磁力架参数", false);
        }

        /// <summary>
        /// 打开磁力架
        /// </summary>
        /// <returns></returns>
        public int OpenCLJ()
        {
            Debug.LogCommand("OpenCLJ()");
            return Run(() =>
            {
                // FZB_Clj_Move takes 1 here to open; CloseCLJ sends 0 to close.
                return FZBFun.FZB_Clj_Move(Work_TD.TD1, 1);
            }, HardwareType.FZB, "打开磁力架");
        }
        /// <summary>
        /// 关闭磁力架
        /// </summary>
        /// <returns></returns>
        public int CloseCLJ()
        {
            Debug.LogCommand("CloseCJL()");
            return Run(() =>
            {
                return FZBFun.FZB_Clj_Move(Work_TD.TD1, 0);
            }, HardwareType.FZB, "关闭磁力架");
        }

        /// <summary>
        /// 荧光检测模块初始化
        /// </summary>
        /// <returns></returns>
        public int FluoInit()
        {
            Debug.LogCommand("FluoInit()");
            return Run(() => { return Fluo1000_Funtion.Fluo1000_Format(Work_TD.TD1); }, HardwareType.FLUO1, "荧光检测板初始化");
        }

        /// <summary>
        /// 荧光检测孔位检测
        /// </summary>
        /// <param name="positions">需要检测的孔位,position = Row * 2 + Column(Well.Position = Well.Row * 2 + Well.Column)，该参数必须 methodData 参数一起使用,比如检测D1和A7，则positions = [2,14]</param>
        /// <param name="mDarkLight"></param>
        /// <param name="backData"></param>
        public ExecResult FluoKWJC(List<int> positions, int mDarkLight, int backData = 0)
        {
            Debug.LogCommand($"FluoKWJC({positions},{mDarkLight},{backData})");
            // ret keeps -1 only until Run overwrites it below.
            int ret = -1;
            // Bit mask of selected wells: bit i is set when position i is requested.
            ulong wellSelectStat = 0;
            int testedWellCount = 0;  //总检测数量
            // Only positions 0 to 47 are looked at, so other values in the list are ignored. A
            // position listed twice is counted and set once, because the loop runs over i rather
            // than over the list.
            for (int i = 0; i < 48; i++)
            {
                if (positions.Contains(i))
                {
                    testedWellCount++;
                    // k becomes 2 to the power i by repeated doubling; a ulong holds bit 47
                    // without overflow. Example: positions [2,14] give 4 + 16384 = 16388 and a
                    // count of 2.
                    ulong k = 1;
                    for (int j = 0; j < i; j++)
                    {
                        k *= 2;
                    }
                    wellSelectStat += k;
                }
            }

            // With no valid positions the mask stays 0 but the reported count becomes 48, so
            // FluoKWJCData waits for 48 wells.
            if (testedWellCount == 0)
            {
                testedWellCount = 48;
            }


            // The mask, dark-light value and background value are sent unchanged to Fluo1000_Test.
            ret = Run(() => { return Fluo1000_Funtion.Fluo1000_Test(Work_TD.TD1, wellSelectStat, mDarkLight, backData); }, HardwareType.FLUO1, "荧光孔位检测");
            if (ret < 0)
            {
                return error("检测失败" + ret);
            }
            // The well count travels as the Data string of the success result; FluoKWJCData parses
            // it back to know how many wells to wait for.
            return success(testedWellCount.ToString(), "荧光孔位检测成功");
        }

        /// <summary>
        /// 荧光检测孔位检测
        /// </summary>
        /// <param name="positions">需要检测的孔位,position = row * 2 + column(well.position = well.row * 2 + well.column)，该参数必须 methodData 参数一起使用,比如检测D1和A7，则positions = [2,14]</param>
        /// <param name="mDarkLight"></param>
        /// <param name="backData"></param>
        public List<int> FluoKWJCData(List<int> positions, int mDarkLight, int backData = 0)
        {
            // Starts the test first, then polls the cached detector data until every requested
            // well has reported.
            ExecResult execRes = FluoKWJC(positions, mDarkLight, backData);
            int testedWellCount = int.Parse(execRes.Data);
            List<int> readCurveData = new List<int>(48);
            // Polling ends if the connection flag goes false, in which case an empty list is
            // returned at the end.
            while (isConnected)
            {
                // The cache entry is fetched again on each pass so that fresh values are read.
                var _Fluo1000_Data = AS203_HandWare.ElementAt(GetHardwareId(HardwareType.FLUO1)).TD.m_Fluo1000_Data.Data;
                // Wells are only recounted once the device no longer flags a test in progress;
                // while it is testing, the previous count is kept, so the first pass always waits.
                if (_Fluo1000_Data.Fluo1000_is_Test == 0)
                {
                    readCurveData.Clear();
                    // The count restarts from the requested number on every pass; wells are then
                    // subtracted again, so the count is never decremented twice for the same well.
                    testedWellCount = int.Parse(execRes.Data);
                    // Wells are read from index 1 up to Fluo1000_Well_X inclusive. A well counts
                    // as done when both its test flag and its data-arrived flag are nonzero, and
                    // every well's value is added, tested or not.
                    for (int i = 1; i <= Fluo1000_Funtion.Fluo1000_Well_X; i++)
                    {
                        if (_Fluo1000_Data.Fluo1000_Test_Knub[i] != 0 && _Fluo1000_Data.Fluo1000_Data_Arrived[i] != 0)
                        {
                            testedWellCount--;
                        }
                        readCurveData.Add(_Fluo1000_Data.Fluo1000_Test_DataValue[i]);
                    }
                }
                // Success needs the recount to reach exactly zero while no test is running.
                if (testedWellCount == 0 && _Fluo1000_Data.Fluo1000_is_Test == 0)
                {
                    return readCurveData;
                }
                else if (testedWellCount > 0)
                {
                    Thread.Sleep(100);
                    continue;
                }
                else
                {
                    // Reached with a negative count, when more wells report than were requested,
                    // or with zero while a test is flagged running.
                    return new List<int>() { };
                }
            }
            return new List<int>() { };
        }

        public int FluoFG(uint status)
        {
            Debug.LogCommand($"FluoFG({status})");
            // Only a status of 0 is labelled as opening the lid; any other value is labelled as
            // closing it.
            string statusText = status == 0 ? "打开" : "关闭";
            return Run(() => { return Fluo1000_Funtion.Fluo1000_FG(Work_TD.TD1, status); }, HardwareType.FLUO1, $"荧光检测{statusText}翻盖成功");
        }

        // 开启制冷模块
        public int StartCooler(uint subIdx, double temperature)
        {
            Debug.LogCommand($"StartCooler({subIdx}, {temperature})");
            // subIdx 1 selects AUCOOLER; every other value, not only 2, selects AUCOOLER2.
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
            int ret = Run(() =>
            {
                // The fourth argument 1 starts temperature control at the given target; StopCooler
                // sends 0 with a temperature of 0.
                return AuCooler.AUCooler_Set_FY_WD(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx, 1,
                temperature);
            }, mType, $"开始{subIdx}温控:" + temperature);
            // The on flag and target are stored only on success and only for subIdx 1 or 2.
            if (ret >= 0)
            {
                if (subIdx == 1)
                {
                    aucooler1On = true;
                    aucooler1TargetTemperature = temperature;
                }
                else if (subIdx == 2)
                {
                    aucooler2On = true;
                    aucooler2TargetTemperature = temperature;
                }
            }
            // Temperature upload is requested whether or not the start command succeeded.
            Instance.AuCoolerStartUploadTemperature(subIdx);
            return ret;
        }

        // 关闭制冷模块
        public int StopCooler(uint subIdx)
        {
            Debug.LogCommand($"StopCooler({subIdx})");
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
            int ret = Run(() => { return AuCooler.AUCooler_Set_FY_WD(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx, 0, 0); },
                 subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2, $"停止{subIdx}温控");
            // Unlike StartCooler, the on flags are cleared even when the stop command fails.
            if (subIdx == 1)
            {
                aucooler1On = false;
            }
            else if (subIdx == 2)
            {
                aucooler2On = false;
            }
            Instance.AuCoolerStopUploadTemperature(subIdx);
            return ret;
        }

        public int LightClean(LightColor color)
        {
            Debug.LogCommand($"LightClean({color})");
            // JJB_3_Den_Open takes a mode of 1 here, 2 in LightUv and 3 in LightStatus, with the
            // colour passed as its enum's int value.
            return Run(() => { return JJBFun.JJB_3_Den_Open(AS203_SYS_.Work_TD.TD1, 1, (int)color); }, HardwareType.JJB, $"LightClean({color})");
        }

        public int LightUv(LightColor color)
        {
            Debug.LogCommand($"LightUv({color})");
            return Run(() => { return JJBFun.JJB_3_Den_Open(AS203_SYS_.Work_TD.TD1, 2, (int)color); }, HardwareType.JJB, $"LightUv({color})");
        }
        public int LightStatus(LightColor color)
        {
            Debug.LogCommand($"LightStatus({color})");
            return Run(() => { return JJBFun.JJB_3_Den_Open(AS203_SYS_.Work_TD.TD1, 3, (int)color); }, HardwareType.JJB, $"LightStatus({color})");
        }

        //开始设定制冷模块定时上传温度
        public int AuCoolerStartUploadTemperature(uint subIdx)
        {
            Debug.LogCommand($"AuCoolerStartUploadTemperature({subIdx})");
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
            int ret = Run(() =>
            {
                // Mode 1 enables periodic upload with an interval argument of 1000; the stop
                // method sends 0 and 0.
                return AuCooler.AUCooler_Set_WDUP(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx, 1, 1000);
            }, HardwareType.AUCOOLER, $"打开制冷模块温度上传");
            // The flag is set only for a strictly positive result, while the stop method accepts
            // zero as success, so a result of 0 leaves this flag unchanged.
            if (ret > 0)
            {
                if (subIdx == 1)
                {
                    isStartAuCoolerTemperatureUploadTd1 = true;
                }
                else if (subIdx == 2)
                {
                    isStartAuCoolerTemperatureUploadTd2 = true;
                }
            }
            return ret;
        }

        //关设定制冷模块定时上传温度
        public int AuCoolerStopUploadTemperature(uint subIdx)
        {
            Debug.LogCommand($"AuCoolerStopUploadTemperature({subIdx})");
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;

            int ret = Run(() =>
            {
                return AuCooler.AUCooler_Set_WDUP(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx, 0, 0);
            }, mType, $"停止制冷模块{subIdx}温度上传");
            // The upload flag is cleared only when the stop command does not fail.
            if (ret >= 0)
            {
                if (subIdx == 1)
                {
                    isStartAuCoolerTemperatureUploadTd1 = false;
                }
                else if (subIdx == 2)
                {
                    isStartAuCoolerTemperatureUploadTd2 = false;
                }
            }
            return ret;
        }

        ///制冷模块开始校准
        ///   jzdian  校准点:25度；5度；40度；100度
        ///   jzduan  校准段：25度：25-5度；40度：40-100度
        public int AUCoolerStartJZ(uint subIdx, int jzdian, int jzduan)
        {
            Debug.LogCommand($"AUCoolerStartJZ({subIdx}, {jzdian}, {jzduan})");
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
            int ret= Run(() =>
            {
                // Calibration point and segment are passed unchanged to the device; see the
                // summary above for their meaning.
                return AuCooler.AUCooler_Start_JZ(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx, jzdian,jzduan);
            }, mType, $"开始温度校准{subIdx}");
            // Upload is switched on after a successful calibration start so that temperatures keep
            // arriving during calibration.
            if (ret >= 0)
            {
                Instance.AuCoolerStartUploadTemperature(subIdx);
                isStartAuCoolerTemperatureUploadTd1 = true;
            }
            return ret;
        }

        /// 制冷模块设置校准温度
        ///   jzdian  校正点
        ///   jzduan  校准段
        ///    num  温度（单位90.01度）
        ///   
        public int AUCoolerSetJZ(uint subIdx, int jzdian, int jzduan, double temperature)
        {
            Debug.LogCommand($"AUCoolerSetJZ({subIdx}, {jzdian}, {jzduan}, {temperature})");
            var mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
           return Run(() =>
            {
                // The temperature is sent as the caller's double, together with the same point and
                // segment values used to start calibration.
                return AuCooler.AUCooler_Set_JZ(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx, jzdian, jzduan, temperature);
            }, mType, $"设置校准参数{subIdx}");
        }

        /// 查询校准值
        ///
        public AucoolerJZData AUCoolerQueryJZ(uint subIdx)
        {
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
            int ret = Run(() =>
            {
                return AuCooler.AUCooler_Read_JZ(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx);
            }, mType, $"读取校准参数{subIdx}");
            // A failed read yields null rather than stale cached values.
            if (ret < 0) { return null; }
            int k = 0;
            // Any subIdx other than 1 reads from the AUCOOLER2 cache entry.
            if (subIdx == 1)
            {
                k = GetHardwareId(HardwareType.AUCOOLER);
            }
            else
            {
                k = GetHardwareId(HardwareType.AUCOOLER2);
            }
            // The per-module data array is indexed directly by subIdx inside the chosen cache
            // entry.
            byte jzd = AS203_HandWare.ElementAt(k).TD.m_Au_Data[(int)subIdx].AuCooler_JZ2_3;
            double jzdian1 = AS203_HandWare.ElementAt(k).TD.m_Au_Data[(int)subIdx].AUCooler_JZ5D;
            double jzdian2 = AS203_HandWare.ElementAt(k).TD.m_Au_Data[(int)subIdx].AUCooler_JZ40D;
            double jzdian3 = AS203_HandWare.ElementAt(k).TD.m_Au_Data[(int)subIdx].AUCooler_JZ100D;
            // The three calibration temperatures are returned as temp5, temp40 and temp100,
            // matching the cached fields they come from.
            return new AucoolerJZData() { jzd = jzd, temp5 = jzdian1, temp40 = jzdian2, temp100 = jzdian3 };
        }

        ///制冷模块停止校准
        public int AUCoolerStopJZ(uint subIdx)
        {
            Debug.LogCommand($"AUCoolerStopJZ({subIdx}");
            HardwareType mType = subIdx == 1 ? HardwareType.AUCOOLER : HardwareType.AUCOOLER2;
            int ret = Run(() =>
            {
                return AuCooler.AUCooler_Stop_JZ(AS203_SYS_.Work_TD.TD1, GetAucoolerTypeId(subIdx), subIdx);
            }, mType, $"停止校准{subIdx}");

            if (ret >= 0)
            {
                // Upload is switched off after a successful calibration stop, mirroring
                // AUCoolerStartJZ.
                Instance.AuCoolerStopUploadTemperature(subIdx);
                isStartAuCoolerTemperatureUploadTd1 = false;
            }
            return ret;
        }

        // PCR系列接口
        public int PCR_Init()
        {
            Debug.LogCommand("PCR_INIT()");
            int ret = Run(() =>
            {
                // PCR initialization runs the controller's self-check on TD1.
                return JYKZB.JYKZB_Check_Self(Work_TD.TD1);
            }, HardwareType.PCR, "PCR自检初始化");
            return ret;
        }

        /// <summary>
        ///    PCR热盖上移
        /// </summary>

        public int PCR_LidMoveUp()
        {
            Debug.LogCommand("PCR_LidMoveUp()");
            int ret = Run(() =>
            {
                // JYKZB_Open_HeatCover takes 1 to move the lid up and 0 to move it down.
                return JYKZB.JYKZB_Open_HeatCover(Work_TD.TD1, 1);
            }, HardwareType.PCR, "PCR打开热盖");
            return ret;
        }

        /// <summary>
        ///    PCR热盖下移
        /// </summary>
        public int PCR_LidMoveDown()
        {
            Debug.LogCommand("PCR_LidMoveDown()");
            int ret = Run(() =>
            {
                return JYKZB.JYKZB_Open_HeatCover(Work_TD.TD1, 0);
            }, HardwareType.PCR, "PCR关闭热盖");
            return ret;
        }

        /// <summary>
        ///    PCR热盖移动到原点
        /// </summary>
        public int PCR_LidMoveToZero()
        {
            Debug.LogCommand("PCR_LidMoveToZero()");
            int ret = Run(() =>
            {
                // JYKZB_Move_HeatCover takes 0 for the origin and 1 for the module position.
                return JYKZB.JYKZB_Move_HeatCover(Work_TD.TD1, 0);
            }, HardwareType.PCR, "PCR热盖移动到原点");
            return ret;
        }

        /// <summary>
        ///    PCR热盖移动到模块
        /// <summary>
        public int PCR_LidMoveToModule()
        {
            Debug.LogCommand("PCR_LidMoveToModule()");
            int ret = Run(() =>
            {
                return JYKZB.JYKZB_Move_HeatCover(Work_TD.TD1, 1);
            }, HardwareType.PCR, "PCR热盖移动到模块");
            return ret;
        }

        /// <summary>
        ///    开启热盖
        /// </summary>
        public int PCR_LidStartHeat(double temperature)
        {
            Debug.LogCommand($"PCR_LidStartHeat({temperature})");
            int ret = Run(() =>
            {
                // A mode of 1 starts heating the lid to the given temperature. This call and the
                // other heat start and stop calls pass the extra Run arguments true, true, 3.
                return JYKZB.JYKZB_Heat_Cover_CMD(Work_TD.TD1, 1, temperature, 0);
            }, HardwareType.PCR, "PCR热盖开始加热", true, true, 3);
            // Upload is started before isLidOn is set; PCR_StartUploadTemperature ignores the call
            // if upload is already running.
            if (ret >= 0)
            {
                PCR_StartUploadTemperature(500);
                isLidOn = true;
            }
            return ret;
        }

        /// <summary>
        ///    关闭热盖
        /// </summary> 
        public int PCR_LidStopHeat()
        {
            Debug.LogCommand("PCR_LidStopHeat()");
            // Stops lid heating with mode 0 and zero values.
            int ret = Run(() => { return JYKZB.JYKZB_Heat_Cover_CMD(Work_TD.TD1, 0, 0, 0); }, HardwareType.PCR, "PCR热盖停止加热", true, true, 3);
            if (ret >= 0)
            {
                // isLidOn must be cleared before calling PCR_StopUploadTemperature, which returns
                // early while either the lid or the module flag is still true.
                isLidOn = false;
                PCR_StopUploadTemperature();
            }
            return ret;
        }
        /// <summary>
        ///    开启模块
        /// </summary>
        public int PCR_ModuleStartHeat(double temperature)
        {
            Debug.LogCommand($"PCR_ModuleStartHeat({temperature})");
            // Same pattern as the lid: mode 1 with the target temperature starts heating.
            int ret = Run(() => { return JYKZB.JYKZB_Module_CMD(Work_TD.TD1, 1, temperature, 0); }, HardwareType.PCR, "PCR模块开始加热",true,true,3);
            if (ret >= 0)
            {
                // Upload is shared between lid and module, so starting the module while the lid is
                // running sends no second upload command.
                PCR_StartUploadTemperature(500);
                isMoudleOn = true;
            }
            return ret;
        }

        /// <summary>
        ///    关闭模块
        /// </summary>
        public int PCR_ModuleStopHeat()
        {
            Debug.LogCommand("PCR_ModuleStopHeat()");
            int ret = Run(() =>{return JYKZB.JYKZB_Module_CMD(Work_TD.TD1, 0, 0, 0);}, HardwareType.PCR, "PCR模块停止加热", true, true, 3);
            if (ret >= 0)
            {
                // Cleared first so that upload stops only when the lid is also off.
                isMoudleOn = false;
                PCR_StopUploadTemperature();
            }
            return ret;
        }

        /// <summary>
        ///    热盖开始校准
        ///       校准点：PD_HeatCoverJZCS_25 = 1,PD_HeatCoverJZCS_5=2,PD_HeatCoverJZCS_75 = 3;
        /// </summary>
        public int PCR_LidStartJZ(uint jzd)
        {
            Debug.LogCommand($"PCR_LidStartJZ({jzd})");
            // JYKZB_Start_WDJZ and JYKZB_Stop_WDJZ take 2 for the lid and 1 for the module,
            // followed by the calibration point.
            int ret = Run(() => { return JYKZB.JYKZB_Start_WDJZ(Work_TD.TD1, 2, jzd); }, HardwareType.PCR, "PCR热盖开始校准");
            if (ret >= 0)
            {
                // Calibration counts as the lid being on, which keeps upload alive until the lid
                // calibration is stopped.
                PCR_StartUploadTemperature(500);
                isLidOn = true;
            }
            return ret;
        }

        /// <summary>
        ///    热盖停止校准
        ///       校准点：PD_HeatCoverJZCS_25 = 1,PD_HeatCoverJZCS_5=2,PD_HeatCoverJZCS_75 = 3;
        /// </summary>
        public int PCR_LidStopJZ(uint jzd)
        {
            Debug.LogCommand($"PCR_LidStopJZ({jzd})");
            int ret = Run(() =>
            {
                return JYKZB.JYKZB_Stop_WDJZ(Work_TD.TD1, 2, jzd);
            }, HardwareType.PCR, "PCR热盖停止校准");
            if (ret >= 0)
            {
                isLidOn = false;
                PCR_StopUploadTemperature();
            }
            return ret;
        }

        /// <summary>
        ///    热盖设置校准值
        ///    校准点：PD_HeatCoverJZCS_25 = 1,PD_HeatCoverJZCS_5=2,PD_HeatCoverJZCS_75 = 3;
        /// </summary>
        public int PCR_LidSetJZ(uint jzd, double temperature)
        {
            Debug.LogCommand($"PCR_LidStopJZ({jzd}, {temperature})");
            // The lid calibration value is written through JYKZB_Set_JZCS with a fixed selector of
            // 4.
            return Run(() => { return JYKZB.JYKZB_Set_JZCS(Work_TD.TD1, 4, jzd, temperature); }, HardwareType.PCR, "PCR热盖设置校准温度");
        }

        /// <summary>
        ///    热模块开始校准
        ///    校准点：PD_ModuleJZCS_Deff5 = 1,	PD_ModuleJZCS_Deff40 = 2,	PD_ModuleJZCS_Deff100 = 3,	PD_ModuleJZCS_Same_Deff = 4,
        /// </summary>
        public int PCR_ModuleStartJZ(uint jzd)
        {
            Debug.LogCommand($"PCR_ModuleStartJZ({jzd})");
            int ret = Run(() => { return JYKZB.JYKZB_Start_WDJZ(Work_TD.TD1, 1, jzd); }, HardwareType.PCR, "PCR模块开始校准");
            if (ret >= 0)
            {
                // Module calibration sets isMoudleOn, so PCR_ModuleStopHeat or PCR_ModuleStopJZ
                // must clear it before upload can stop.
                PCR_StartUploadTemperature(500);
                isMoudleOn = true;
            }
            return ret;
        }
        /// <summary>
        ///    热模块停止校准
        ///    校准点：PD_ModuleJZCS_Deff5 = 1,	PD_ModuleJZCS_Deff40 = 2,	PD_ModuleJZCS_Deff100 = 3,	PD_ModuleJZCS_Same_Deff = 4,
        /// </summary>
        public int PCR_ModuleStopJZ(uint jzd)
        {
            Debug.LogCommand($"PCR_ModuleStopJZ({jzd})");
            int ret = Run(() => { return JYKZB.JYKZB_Stop_WDJZ(Work_TD.TD1, 1, jzd); }, HardwareType.PCR, "PCR模块停止校准");
            if (ret >= 0)
            {
                isMoudleOn = false;
                PCR_StopUploadTemperature();
            }
            return ret;
        }
        /// <summary>
        ///   模块设置校准值
        /// <summary>
        public int PCR_ModuleSetJZ(uint jzd, double temperature1, double temperature2, double temperature3)
        {
            Debug.LogCommand($"PCR_ModuleSetJZ({jzd}, {temperature1}, {temperature2}, {temperature3})");
            return Run(() =>
            {
                // The boolean result is mapped to 1 or -1 so that Run and callers see failure as a
                // negative number.
                return JYKZB.JYKZB_Set_JZCS_ALL_Module(Work_TD.TD1, jzd, temperature1, temperature2, temperature3) ? 1 : -1;
            }, HardwareType.PCR, "PCR模块设置校准温度");
        }
        /// <summary>
        /// PCR开始定时上传温度
        /// </summary>
        /// <param name="interval">上传间隔时间，单位ms</param>
        public int PCR_StartUploadTemperature(uint interval = 500)
        {
            // If upload is already on, 1 is returned without logging or sending a command, so the
            // interval of a later call is ignored.
            if (isPcrUploadTemperature)
                return 1;
            Debug.LogCommand($"PCR_StartUploadTemperature({interval})");
            // Mode 1 enables upload with the given interval in milliseconds.
            int ret = Run(() => { return JYKZB.JYKZB_Temp_DataUP(Work_TD.TD1, 1, interval); }, HardwareType.PCR, "PCR开始定时上传温度", true, true, 3);
            if (ret >= 0)
            {
                isPcrUploadTemperature = true;
            }
            return ret;
        }

        public int PCR_StopUploadTemperature()
        {
            // Returns 1 without sending anything while the lid or module is still marked on, or
            // when upload is not running.
            if (isLidOn || isMoudleOn || (!isPcrUploadTemperature))
            {
                return 1;
            }
            Debug.LogCommand($"PCR_StopUploadTemperature()");
            int ret = Run(() => { return JYKZB.JYKZB_Temp_DataUP(Work_TD.TD1, 0, 0); }, HardwareType.PCR, "PCR关闭定时上传温度");
            if (ret >= 0)
            {
                isPcrUploadTemperature = false;
                // After a successful stop the cached lid, module and fan temperatures are reset to
                // 0.
                PCRTemperature.LidTemperature = 0;
                PCRTemperature.ModuleTemperature = 0;
                PCRTemperature.FanTemperature = 0;
            }
            return ret;
        }
    }
}
