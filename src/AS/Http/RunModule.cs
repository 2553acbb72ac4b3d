/*
 * Exposes HTTP endpoints under "/run" that query and drive the instrument's UV light, door and
 * lighting lamp through the shared Bridge singleton, start and control a protocol run, and search,
 * delete and export run reports. Most device endpoints first read a "Simulate" request header;
 * when its first value parses to 1, they answer from or update Bridge's in-memory flags without
 * touching the hardware. Otherwise most of them reject the request with code -999 when Bridge
 * reports no connection. A single static RunManager is shared across requests: /run creates it and
 * starts it on a background task, and /pause, /go-on, /stop and /skip act on whichever manager was
 * created last.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using AS.Run;
using Nancy;
using AS.Service;
using AS.Utils;
using AS.Model;
using AS.Hardware;
using Microsoft.Extensions.DependencyInjection;

namespace AS.Http
{
    public class RunModule : BaseApi
    {
        /// <summary>
        /// Static so that a run started by one request can be paused, resumed, stopped or skipped
        /// by later requests; an instance field would belong to a single module object.
        /// </summary>
        private static RunManager runManager;

        public RunModule()
          : base("/run")
        {
            Get<string>("/get-uv-state", parameters => {

                var simulate = Request.Headers["Simulate"];
                // Simulation is on only when the header is present and its first value is 1; a
                // non-numeric value makes int.Parse throw instead of falling through to the
                // hardware path.
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                    return Success(Bridge.Instance.isOpenUvLight ? 1 : 0, "查询成功");

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                else
                {
                    return Success(Bridge.Instance.isOpenUvLight ? 1 : 0, "查询成功");
                }
            });

            Post<string>("/open-uv", parameters => {

                var simulate = Request.Headers["Simulate"];
                // Read before the simulate check even though only the hardware call uses it.
                int seconds = Request.Form["seconds"];

                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                    return Success(null, "操作成功");

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                int result = Bridge.Instance.OpenUvLight(seconds);
                // A negative hardware result means failure and is passed back as the error code;
                // zero or positive counts as success, and only then is the UV indicator set to
                // green.
                if (result >= 0)
                {
                    Bridge.Instance.LightUv(Bridge.LightColor.Green);
                    return Success(null, "操作成功");
                }
                else
                {
                    return Failure(result, "打开失败");
                }
            });

            Post<string>("/close-uv", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                    return Success(null, "操作成功");

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                int result = Bridge.Instance.CloseUvLight();
                if (result >= 0)
                {
                    // The indicator is switched off only after the close call reports success, so
                    // a failed close leaves the previous colour showing.
                    Bridge.Instance.LightUv(Bridge.LightColor.Closed);
                    return Success(null, "操作成功");
                }
                else
                {
                    return Failure(result, "操作失败");
                }
            });

            Get<string>("/get-door-state", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                    return Success(Bridge.Instance.isOpenDoor ? 1 : 0, "查询成功");

                // Unlike the UV and lamp queries, this path does not check isConnected and returns
                // the hardware door status rather than the isOpenDoor flag.
                return Success(Bridge.Instance.FzbDoorStat(), "查询成功");
            });

            Post<string>("/open-door", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                {
                    // The simulated open completes after a one-second delay on a background task,
                    // so the response returns first; a simulated door query sent right away still
                    // reports 0 until the flag flips and the OpenDoorComplete notification is
                    // sent.
                    Task.Run(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        Bridge.Instance.isOpenDoor = true;

                        MessageUtil.SendMessage(new Notify(MessageType.OpenDoorComplete, "开门成功"));
                    });

                    return Success(null, "操作成功");
                }

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                return Failure(-1, "打开失败");
            });

            Post<string>("/close-door", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                {
                    // Mirrors the simulated open: after one second isOpenDoor becomes false and
                    // CloseDoorComplete is sent, well after this request has answered.
                    Task.Run(() =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        Bridge.Instance.isOpenDoor = false;

                        MessageUtil.SendMessage(new Notify(MessageType.CloseDoorComplete, "关门成功"));
                    });

                    return Success(null, "操作成功");
                }

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                return Failure(-1, "关闭失败");
            });

            Get<string>("/get-light-state", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                    return Success(Bridge.Instance.lightState ? 1 : 0, "查询成功");

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                else
                {
                    return Success(Bridge.Instance.lightState ? 1 : 0, "查询成功");
                }
            });

            Post<string>("/open-light", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                {
                    Bridge.Instance.lightState = true;
                    return Success(null, "打开照明灯成功");
                }

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                // 1 switches the lamp on and 0 off; lightState is updated only when the call
                // returns zero or more, and a failure reports code -1 with the raw result as the
                // message.
                int result = Bridge.Instance.SetLamp(1);
                if (result >= 0)
                {
                    Bridge.Instance.lightState = true;
                    return Success(null, "打开照明灯成功");
                }
                else
                {
                    return Failure(-1, result.ToString());
                }
            });

            Post<string>("/close-light", parameters => {

                var simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault()) == 1)
                {
                    Bridge.Instance.lightState = false;
                    return Success(null, "关闭照明灯成功");
                }

                if (!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }

                int result = Bridge.Instance.SetLamp(0);
                if (result >= 0)
                {
                    Bridge.Instance.lightState = false;
                    return Success(null, "关闭照明灯成功");
                }
                else
                {
                    return Failure(-1, result.ToString());
                }
            });

            Post<string>("/run", parameters => {

                // Checks the isOpenDoor flag, which the simulated door endpoints set; the hardware
                // door status is not queried here.
                if (Bridge.Instance.isOpenDoor)
                {
                    return Failure(-2, "运行时不允许打开门");
                }
                int protocol_id = Request.Form["protocol_id"];
                int start_step_id = Request.Form["start_step_id"];
                string run_step_ids = Request.Form["run_step_ids"];
                int sample_number = Request.Form["sample_number"];
                string sample_info = Request.Form["sample_info"];

                // run_step_ids is a comma-separated list, e.g. "3,5,8" becomes [3, 5, 8]; any
                // piece that is not an integer, such as the empty piece in "3,,8", makes int.Parse
                // throw.
                if (string.IsNullOrEmpty(run_step_ids))
                {
                    throw new Exception("请上传 run_step_ids");
                }
                string[] steps = run_step_ids.Split(',');
                if (steps == null || steps.Length == 0)
                {
                    throw new Exception("请上传 run_step_ids");
                }
                List<int> run_step_ids1 = new List<int>();
                for (int i = 0; i < steps.Length; i++)
                {
                    run_step_ids1.Add(int.Parse(steps[i]));
                }

                // Only one run at a time: a manager that exists and is not stopped blocks a new
                // one with -1. The form fields are parsed before this check, so bad input throws
                // even while a run is active.
                if (runManager != null && !runManager.IsStop)
                {
                    return Failure(-1, "程序正在运行");
                }

                runManager = new RunManager(protocol_id, start_step_id, run_step_ids1, sample_number, sample_info, false);

                // The user is resolved on the request thread and handed to the background task;
                // the response "运行成功" is returned immediately and does not wait for Run or reflect
                // its outcome.
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                Task.Run(() =>
                {
                    runManager.Run(user);
                });

                return Success(null, "运行成功");
            });

            Post<string>("/pause", parameters => {

                // Pausing with no manager, or one already stopped, still reports success, so
                // repeated pause requests are harmless.
                if (runManager == null || runManager.IsStop)
                {
                    return Success(null, "暂停成功");
                }

                runManager.Pause();

                return Success(null, "暂停成功");
            });

            Post<string>("/go-on", parameters => {

                if (runManager == null || runManager.IsStop)
                {
                    return Success(null, "程序没有运行");
                }

                // Resuming is refused while isOpenDoor is set, matching the check that /run makes
                // before starting.
                if (Bridge.Instance.isOpenDoor)
                {
                    return Failure(-1, "运行时不允许打开门");
                }

                runManager.GoOn();
                return Success(null, "继续运行成功");
            });

            Post<string>("/stop", parameters => {

                // Stopping when nothing is running is answered with success as well, so clients
                // can call stop without checking state first.
                if (runManager == null || runManager.IsStop)
                {
                    return Success(null, "停止成功!");
                }

                runManager.Stop();
                return Success(null, "停止成功");
            });

            Post<string>("/skip", parameters => {

                int step_id = Request.Form["step_id"];
                // A step id of zero is treated as no step and rejected with -1 before the running
                // manager is touched.
                if (step_id == 0)
                    return Error(-1, "没有要跳过的步骤");

                // The id is added to the current manager's skipStepIds; this endpoint does not
                // check whether a run is active.
                runManager.skipStepIds.Add(step_id);
                return Success(null, "跳过步骤成功");
            });

            Get<string>("/report-search", parameters => {

                string protocol_name = Request.Query["protocol_name"];
                string creator_name = Request.Query["creator_name"];
                int start_date = Request.Query["start_date"];
                int ending_date = Request.Query["ending_date"];
                User user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // The filters and the requesting user are passed straight to the run service; the
                // dates arrive as integers and are not converted here.
                List<AS.Model.Run> runs = App.ServiceProvider.GetService<IRunService>().Search(user, protocol_name, creator_name, start_date, ending_date);

                return Success(runs, "查询成功");
            });

            Post<string>("/report-delete", parameters => {

                User user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // Only users for whom IsAS() or IsAdmin() is true may delete, and this is checked
                // before the ids are read.
                if (!user.IsAS() && !user.IsAdmin())
                {
                    return Failure(-1, "您不能删除运行记录");
                }
                string run_ids = Request.Form["run_ids"];
                if (string.IsNullOrEmpty(run_ids))
                {
                    return Error(-2, "没有要删除的运行记录");
                }
                // The id string is turned into a list of ints, and the number the service returns
                // is reported as how many records were deleted.
                List<int> runIds = DataFormatUtil.StrToList(run_ids);
                int result = App.ServiceProvider.GetService<IRunService>().DeleteRunReport(runIds);

                return Success(null, string.Format("您删除了{0}条运行记录", result));
            });

            Post<string>("/report-export", parameters => {

                string run_ids = Request.Form["run_ids"];
                List<int> runIds = DataFormatUtil.StrToList(run_ids);
                try
                {
                    // Only the first id in the list is exported. Indexing sits inside the try, so
                    // an empty list ends in "导出失败" with -1 instead of an unhandled exception.
                    AS.Model.Run protocolRun = App.ServiceProvider.GetService<IRunService>().GetById(runIds[0]);
                    // Report creation runs on a background task, so its errors are not caught by
                    // this try block and "导出成功" is returned before the report exists.
                    Task.Run(() => {
                        App.ServiceProvider.GetService<IRunService>().CreateReport(protocolRun);
                    });
                    
                }
                catch (Exception)
                {
                    return Failure(-1, "导出失败");
                }

                return Success(null, "导出成功");
            });
        }
    }
}
