/*
 * Registers the POST routes under /calibration that start and stop temperature calibration and run
 * a pipetting calibration. Each route reads the Simulate header, and when its first value is 1 it
 * answers with simulated results instead of checking the device. Outside that mode a route fails
 * with -999 unless Bridge.Instance.isConnected is set, and otherwise returns fixed success text.
 * The start and stop routes share Bridge.Instance.isTemperatureCalibration: start sets it and
 * launches a background loop that pushes a notification every second, and stop clears it so that
 * loop exits.
 */
using AS.Hardware;
using AS.Utils;
using Nancy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace AS.Http
{
    public class CalibrationModule : BaseApi
    {
        public CalibrationModule() : base("/calibration")
        {
            /// <summary>
            /// 开始温度校准，入参：position【T1=样品温场】【TA=衬底温场】  、 temperature【10、40、100、120】
            /// </summary>
            Post("/start-wdjz", parameters =>
            {
                string position = Request.Form["position"];
                float temperature = Request.Form["temperature"];
                // Only positions T1 or TA and temperatures 10, 40, 100 or 120 pass; anything else
                // returns -1 before any state is touched.
                if ((!"T1".Equals(position) && !"TA".Equals(position)) || (temperature != 10 && temperature != 40 && temperature != 100 && temperature != 120))
                {
                    return Error(-1, "参数错误");
                }
                // Demo mode needs the header present with a first value parsing to 1; int.Parse
                // throws on a non-numeric value.
                var simulate = Request.Headers["Simulate"];
                //演示模式
                if (simulate.Count() > 0 && int.Parse(simulate.First()) == 1)
                {
                    Bridge.Instance.isTemperatureCalibration = true;
                    // Setpoints are held as integer tenths of a degree, so 40 becomes 400 and is
                    // reported as 400 / 10f = 40.0.
                    int sv1 = (int)(temperature * 10);
                    int sv2 = (int)(temperature * 10);
                    int sv3 = (int)(temperature * 10);
                    // The loop runs at most 3600 ticks of one second each, about an hour.
                    int sec = 3600;
                    var result = new Dictionary<string, object> { { "sv1", sv1 / 10f }, { "sv2", sv2 / 10f }, { "sv3", sv3 / 10f } };
                    Task.Run(() =>
                    {
                        while (sec > 0)
                        {
                            // This check runs at the top of every tick, so a stop request ends the
                            // loop within about one second.
                            if (!Bridge.Instance.isTemperatureCalibration)
                            {
                                return;
                            }
                            //波动范围控制在1度
                            Random ran = new Random();
                            // A coin flip picks the direction, then the value moves by 0 to 9
                            // tenths, so each tick changes a reading by at most 0.9 degree.
                            if (ran.Next(0, 2) == 0)
                            {
                                sv1 += ran.Next(0, 10);
                            }
                            else
                            {
                                sv1 -= ran.Next(0, 10);
                            }
                            if (ran.Next(0, 2) == 0)
                            {
                                sv2 += ran.Next(0, 10);
                            }
                            else
                            {
                                sv2 -= ran.Next(0, 10);
                            }
                            if (ran.Next(0, 2) == 0)
                            {
                                sv3 += ran.Next(0, 10);
                            }
                            else
                            {
                                sv3 -= ran.Next(0, 10);
                            }
                            var data = new Dictionary<string, object> { { "position", position }, { "temperature", temperature }, { "sv1", sv1 / 10f }, { "sv2", sv2 / 10f }, { "sv3", sv3 / 10f } };
                            // Each tick pushes notification 32785 with the position, the target
                            // temperature and the three current simulated readings.
                            MessageUtil.SendMessage(new Notify(32785, "开始温度校准成功", data));
                            Thread.Sleep(1000);
                            sec--;
                        }
                    });
                    // Returns at once with the starting readings while the loop keeps running on a
                    // worker thread.
                    return Success(result,"开始温度校准成功");
                }
                //非演示模式
                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                // Returns fixed text and leaves the calibration flag unchanged.
                return Success("校准成功", "操作成功");
            });

            /// <summary>
            /// 停止温度校准
            /// </summary>
            Post("/stop-wdjz", parameters =>
            {
                var simulate = Request.Headers["Simulate"];
                //演示模式
                if (simulate.Count() > 0 && int.Parse(simulate.First()) == 1)
                {
                    Bridge.Instance.isTemperatureCalibration = false;
                    return Success(null, "操作成功");
                }
                //非演示模式
                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                // The assignment evaluates to false, so the response data is false while the flag
                // is cleared.
                return Success(Bridge.Instance.isTemperatureCalibration = false, "校准成功");
            });

            /// <summary>
            /// 移液校准，入参：type【aspirate=吸液】【dispense=注液】  、 volume
            /// </summary>
            Post("/start-yyjz", parameters =>
            {
                string type = Request.Form["type"];
                float volume = Request.Form["volume"];
                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0)
                {
                    int num = int.Parse(simulate.First());
                    // Only aspirate or dispense get a simulated reply; any other type falls
                    // through to the connection check even in demo mode.
                    if (num == 1)
                    {
                        if ("aspirate".Equals(type))
                        {
                            return Success($"吸液{volume}成功", "操作成功");
                        }
                        else if ("dispense".Equals(type))
                        {
                            return Success($"注液{volume}成功", "操作成功");
                        }
                    }
                }
                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Success("移液成功", "操作成功");
            });
        }
    }
}
