/*
 * Two Nancy modules expose the desktop app's window controls and its system settings over HTTP,
 * each route returning the BaseApi Success, Failure or Error envelope. WindowsModule forwards
 * POSTs under /window to the MainWindow singleton and to KeyboardUtil. SettingModule, under
 * /setting, resolves ISettingService and other services from App.ServiceProvider on every request,
 * so no state is held in the module itself. Form fields arrive through Nancy's dynamic
 * Request.Form and are converted by assignment to string or int. JSON payloads are parsed with
 * Newtonsoft before being handed to the services, and settings lists are passed through
 * SettingUtil.FormatSettings before they are returned.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using AS.Model;
using AS.Service;
using Microsoft.Extensions.DependencyInjection;
using Nancy;
using AS.Utils;
using System.Threading.Tasks;
using System.Threading;
using AS.Model.Biz;
using AS.Hardware;
using Newtonsoft.Json;

namespace AS.Http
{
    public class WindowsModule : BaseApi
    {
        /// <summary>
        /// Every route below is mounted under /window, so the first one answers POST /window/min.
        /// </summary>
        public WindowsModule() : base("/window")
        {
            // 最小化
            Post<string>("/min", parameters =>
            {
                MainWindow.Instance.Min();
                return Result.Success(null, "操作成功");
            });

            // 最大化、还原
            Post<string>("/change-size", parameters =>
            {
                MainWindow.Instance.ChangeSize();
                return Result.Success(null, "操作成功");
            });

            // 退出系统
            Post<string>("/exit", parameters =>
            {
                MainWindow.Instance.Exit();
                return Result.Success(null, "操作成功");
            });
            
            // 打开屏幕键盘
            Post<string>("/open-keyboard", parameters =>
            {
                // Waits 50 ms on the request thread before opening the keyboard, while the close
                // route below waits after closing instead.
                Thread.Sleep(50);
                KeyboardUtil.OpenKeyboard(null);
                return Success(null, "操作成功");
            });
            
            // 关闭屏幕键盘
            Post<string>("/close-keyboard", parameters =>
            {
                KeyboardUtil.CloseKeyboard(null);
                Thread.Sleep(50);
                return Success(null, "操作成功");
            });
        }
    }
    /// <summary>
    /// Settings, clock, instrument calibration and hardware-test endpoints, all mounted under
    /// /setting.
    /// </summary>
    public class SettingModule : BaseApi
    {

        public SettingModule() : base("/setting")
        {

            // 打开帮助文档
            Get<string>("/open-helper", parameters =>
            {
                // The viewer is launched on a background task, so the response is sent at once and
                // a failure inside Process.Start never reaches the caller.
                Task.Run(() =>
                {
                    // The PDF is expected next to the executable; the file name is appended
                    // directly to BaseDirectory.
                    var helperPath = AppDomain.CurrentDomain.BaseDirectory + "help.pdf";
                    Process.Start(helperPath);
                    // Gives the viewer half a second to start before the main window is minimized.
                    Thread.Sleep(500);
                    MainWindow.Instance.Min();
                });
                return Success(null, "打开帮助文档成功");
            });

            // 查询系统设置
            Get<string>("/all", parameters =>
            {
                var settings = App.ServiceProvider.GetService<ISettingService>().All();
                return Success(SettingUtil.FormatSettings(settings), "查询设置成功");
            });

            // 保存系统设置
            Post<string>("/save", parameters =>
            {
                // An absent or empty setting field returns Error -1 before any JSON parsing takes
                // place.
                string data = Request.Form.setting;
                if (string.IsNullOrEmpty(data))
                    return Error(-1, "参数为空");
                // The payload must be a JSON array of Setting objects.
                List<Model.Setting> newSettings = JsonConvert.DeserializeObject<List<Model.Setting>>(data);
                List<Model.Setting> modifyResult = App.ServiceProvider.GetService<ISettingService>().SaveSetting(newSettings);
                // SaveSetting returns the settings it changed; an empty list is reported as
                // Failure -1 instead of success.
                if (modifyResult.Count == 0)
                {
                    return Failure(-1, "参数名有误");
                }
                return Success(SettingUtil.FormatSettings(modifyResult), "保存设置成功");
            });


            // 获取系统时间
            Get<string>("/get-system-time", parameters =>
            {
                return Success(TimeUtil.GetCurrentTimeVue(), "操作成功");
            });

            // 修改系统时间
            Post<string>("/update-system-time", parameters =>
            {
                // The form value is converted to int, so an absent or zero value takes the Failure
                // -1 branch.
                int time = Request.Form.system_time;
                if (time == 0)
                    return Failure(-1, "数据传输错误");

                // The integer is turned into a DateTime by TimeUtil and then applied to the
                // machine clock; a false return from SetDataTime becomes Failure -2.
                DateTime dateTime = TimeUtil.GetDateTime(time);
                bool result = TimeUtil.SetDataTime(dateTime);
                if (!result)
                {
                    return Failure(-2, "时间设置失败");
                }
                // Replies with the clock read back as Unix time after the change, not with the
                // value that was sent.
                return Success(TimeUtil.GetUnixTime(), "修改系统时间成功");
            });


            // Builds one Instrument object from labware, the instrument-parameter settings,
            // worktables, fixed calibration tables and OEM logo URLs.
            Get<string>("/get-instrument", parameters =>
            {
                List<Labware> labware = App.ServiceProvider.GetService<ILabwareService>().All();
                // Only the keys listed in Model.Setting.InstrumentParameters are fetched, and they
                // are formatted the same way as in /all.
                List<Model.Setting> instrumentParameters = App.ServiceProvider.GetService<ISettingService>().GetByKeys(Model.Setting.InstrumentParameters);
                // Six fixed entries, three for T1 at 10, 40 and 100 and three for TA at 40, 100
                // and 120, each with adj1 to adj3 equal to its temperature.
                List <TemperatureCalibration> temperatureCalibration = new List<TemperatureCalibration>()
                {
                    new TemperatureCalibration()
                    {
                        Position = "T1",
                        Temperature = 10,
                        AdjInfo = new Dictionary<string, float>()
                        {
                            { "adj1", 10 },
                            { "adj2", 10 },
                            { "adj3", 10 },
                        }
                    },
                    new TemperatureCalibration()
                    {
                        Position = "T1",
                        Temperature = 40,
                        AdjInfo = new Dictionary<string, float>()
                        {
                            { "adj1", 40 },
                            { "adj2", 40 },
                            { "adj3", 40 },
                        }
                    },
                    new TemperatureCalibration()
                    {
                        Position = "T1",
                        Temperature = 100,
                        AdjInfo = new Dictionary<string, float>()
                        {
                            { "adj1", 100 },
                            { "adj2", 100 },
                            { "adj3", 100 },
                        }
                    },
                    new TemperatureCalibration()
                    {
                        Position = "TA",
                        Temperature = 40,
                        AdjInfo = new Dictionary<string, float>()
                        {
                            { "adj1", 40 },
                            { "adj2", 40 },
                            { "adj3", 40 },
                        }
                    },
                    new TemperatureCalibration()
                    {
                        Position = "TA",
                        Temperature = 100,
                        AdjInfo = new Dictionary<string, float>()
                        {
                            { "adj1", 100 },
                            { "adj2", 100 },
                            { "adj3", 100 },
                        }
                    },
                    new TemperatureCalibration()
                    {
                        Position = "TA",
                        Temperature = 120,
                        AdjInfo = new Dictionary<string, float>()
                        {
                            { "adj1", 120 },
                            { "adj2", 120 },
                            { "adj3", 120 },
                        }
                    },
                };
                // Worktable records from the service are returned unchanged as the worktable
                // calibrations.
                List<Worktable> worktable = App.ServiceProvider.GetService<IWorktableService>().All();

                // Aspirate and dispense each pair four volumes with corrected values by index, so
                // 100 maps to 105 and 1000 maps to 999.
                List<TransferLiquidCalibration> calibrationTransferLiquid = new List<TransferLiquidCalibration>()
                {
                    new TransferLiquidCalibration()
                    {
                        Type = "aspirate",
                        Volume = new float[] { 5, 100,500,1000 },
                        Modified = new float[] { 4, 105,495,999 },
                    },
                    new TransferLiquidCalibration()
                    {
                        Type = "dispense",
                        Volume = new float[] { 5, 100,500,1000 },
                        Modified = new float[] { 4, 105,495,999 },
                    },
                    
                };
                // The three bundled images are served by this app's own HTTP server on loopback at
                // the port it actually bound.
                string oem1 = $"http://127.0.0.1:{ASHttpServer.RealPort}/imgs/selredex.png";
                string oem2 = $"http://127.0.0.1:{ASHttpServer.RealPort}/imgs/neutral.png";
                string oem3 = $"http://127.0.0.1:{ASHttpServer.RealPort}/imgs/other.png";
                var oemLogo=App.ServiceProvider.GetService<ISettingService>().GetSettingByKey("oem_img");
                // The list holds the three bundled URLs and then the stored oem_img value
                // converted to text as the fourth entry.
                List<string> oem =new List<string>() { oem1, oem2, oem3, oemLogo.Value.ToString() };

                Model.Biz.Instrument result = new Model.Biz.Instrument()
                {
                    Labware = labware,
                    Parameters = SettingUtil.FormatSettings(instrumentParameters),
                    TemperatureCalibrations = temperatureCalibration,
                    WorktableCalibrations = worktable,
                    TransferLiquidCalibrations = calibrationTransferLiquid,
                    Oem = oem,

                };
                return Success(result, "查询Instrument设置参数成功");
            });

            // Both instruments (an Instrument JSON object) and parameters (a JSON Setting array)
            // are required; if either is empty the route returns Error -1.
            Post<string>("/save-instrument", parameters =>
            {
                string instruments = Request.Form.instruments;
                string set = Request.Form.parameters;
                if (string.IsNullOrEmpty(instruments) || string.IsNullOrEmpty(set))
                {
                    return Error(-1, "参数为空");
                }
                Model.Biz.Instrument instrument = JsonConvert.DeserializeObject<Model.Biz.Instrument>(instruments);
                List<Model.Setting> set1 = JsonConvert.DeserializeObject<List<Model.Setting>>(set);
                // The current user is reloaded by id through IUserService and passed to
                // SaveInstrument together with both payloads.
                User user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                Model.Biz.Instrument result = App.ServiceProvider.GetService<ISettingService>().SaveInstrument(instrument, set1,user);
                // The reply echoes the instrument as it was received, not the object returned by
                // SaveInstrument.
                return Success(instrument, "保存设置成功");
            });

            // 清除指定key
            Post<string>("/clear", parameters =>
            {
                // The key is passed to ClearKey as sent and is repeated in the reply message.
                string key = Request.Form.key;
                App.ServiceProvider.GetService<ISettingService>().ClearKey(key);
                return Success(null, "清除" + key + "成功");
            });

            // 移动器件
            Post<string>("/move", parameters =>
            {
                return Success(null, "移动成功");
            });
            // 测试器件
            Post<string>("/test", parameters =>
            {
                return Success(null, "测试成功");
            });

            // 复位：记录复位时间
            Post<string>("/reset", parameters =>
            {
                // The reset type doubles as the setting key, so each type keeps its own last reset
                // time.
                string resetType = Request.Form.type;
                if (string.IsNullOrEmpty(resetType))
                    return Error(-1, "类型参数为空");

                Model.Setting newSetting = new Model.Setting();
                List<Model.Setting> newSettings = new List<Model.Setting>();

                newSetting.Key = resetType;
                // The value is the current Unix time, saved through the same SaveSetting path as
                // /save.
                newSetting.Value = TimeUtil.GetUnixTime();
                newSettings.Add(newSetting);
                List<Model.Setting> modifyResult = App.ServiceProvider.GetService<ISettingService>().SaveSetting(newSettings);
                return Success(null, "复位成功");
            });

            // 导入OEM设备图标
            Post<string>("/import-image", parameters =>
            {
                // After the import, the reply points at other.png, the same URL that
                // /get-instrument lists third among the OEM images.
                FileUtil.ImportOEMImage();
                return Success($"http://127.0.0.1:{ASHttpServer.RealPort}/imgs/other.png", "导入成功");
            });
            // 硬件测试
            Post<string>("/aging", parameters =>
            {
                string type = Request.Form.type;
                // Cycles is converted to int and used only in the simulated reply message.
                int cycles = Request.Form.cycles;
                if (string.IsNullOrEmpty(type))
                {
                    return Error(-1, "测试类型不能为空");
                }
                // Strips one character from each end and splits on commas, so "[a,b]" becomes
                // "a,b" and the items "a" and "b".
                type = type.Remove(type.Length - 1);
                type = type.Remove(0, 1);
                string[] items = type.Split(',');

                // A Simulate header whose first value parses to 1 returns success straight away,
                // before the device connection is checked.
                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                {
                    return Success(null, $"{type}测试{cycles}次成功");
                }
                //判断设备是否连接
                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                return Success(null, "操作成功");

            });

        }
    }


}
