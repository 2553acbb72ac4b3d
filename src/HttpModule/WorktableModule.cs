/*
 * Serves the worktable HTTP endpoints: it lists and saves worktable records through
 * IWorktableService and fronts device actions (tip and sleeve loading, calibration, motor,
 * movement and the anti-vibration door). The device endpoints follow one pattern. A "Simulate"
 * header whose first value parses to 1 returns a canned success at once. Otherwise a disconnected
 * Bridge.Instance yields failure -999 before anything else is answered. The simulated door routes
 * and get-door-state share the Bridge.Instance.isOpenDoor flag, so a simulated open or close
 * changes what the next state query reports.
 */
using AS.Hardware;
using AS.Model;
using AS.Service;
using AS.Utils;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Extensions.DependencyInjection;
using Nancy;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace AS.Http
{
    
    public class WorktablModule : BaseApi
    {
        /// <summary>
        /// Every route below is registered in this constructor under the "/worktable" prefix handed
        /// to BaseApi.
        /// </summary>
        public WorktablModule() : base("/worktable")
        {
            Get("/all", parameters =>
            {
                // The service is resolved from App.ServiceProvider on every request rather than
                // held in a field.
                var worktables = App.ServiceProvider.GetService<IWorktableService>().All();
                return Success(worktables, "查询成功");
            });

            Post("/save", parameters =>
            {
                string worktablesStr = Request.Form["worktables"];
                // A missing or empty "worktables" form field returns -1 before any JSON parsing.
                if(string.IsNullOrEmpty(worktablesStr)) return Error(-1, "参数为空");
                List<Worktable> worktableList = JsonConvert.DeserializeObject<List<Worktable>>(worktablesStr);
                var group = GetCurrentUser().Group;
                // Only the factory and admin groups may save; the group is compared with Equals,
                // so it must match the constants exactly.
                if (!User.ROLE_FACTORY.Equals(group) && !User.ROLE_ADMIN.Equals(group)) return Error(-2, "没有权限保存工作台");
                // The list returned by SaveWorktable replaces the parsed one, so the response
                // carries whatever the service hands back.
                worktableList = App.ServiceProvider.GetService<IWorktableService>().SaveWorktable(worktableList, GetCurrentUser());
                return Success(worktableList, "保存成功");
            });
            // Answers success without reading the request.
            Post("/factory", parameters => Success(null, "操作成功"));
            //装载吸头或磁棒套
            Post("/load", parameters => {
                string type = Request.Form["type"];
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                // The header must be present and its first value must parse to 1; a non-numeric
                // value makes int.Parse throw instead of falling through.
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault())  == 1)
                {
                    // In simulation the type is never validated, so an empty or unknown type is
                    // echoed into a success message.
                    return Success(null, "装载"+type+"成功");
                }
                // The connection check runs before type validation, so a disconnected device
                // reports -999 even when type is missing.
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                if(string.IsNullOrEmpty(type)) return Error(-1, "类型不能为空");
                // Only "tip" and "sleeve" are accepted, compared case-sensitively; anything else
                // falls to -2.
                if("tip".Equals(type))
                {
                    return Success(null, "吸头装载成功");
                }else if("sleeve".Equals(type))
                {
                    return Success(null, "磁棒套装载成功");
                }
                return Error(-2, "类型错误");
            });
             // Same order of checks and type rules as /load, with unload messages.
             Post("/unload", parameters => {
                string type = Request.Form["type"];
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault())  == 1)
                {
                    return Success(null, "卸载"+type+"成功");
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                if(string.IsNullOrEmpty(type)) return Error(-1, "类型不能为空");
                if("tip".Equals(type))
                {
                    return Success(null, "吸头卸载成功");
                }else if("sleeve".Equals(type))
                {
                    return Success(null, "磁棒套卸载成功");
                }
                return Error(-2, "类型错误");
            });

            //预校准
            Post("/pre-calibration", parameters => {
                // The dynamic form value is converted to int here, and the lookup runs before the
                // simulation check, so an unknown id returns -1 even when simulating.
                int worktableId = Request.Form["worktable_id"];
                Worktable worktable = App.ServiceProvider.GetService<IWorktableService>().GetWorktableById(worktableId);
                if(worktable == null) return Error(-1, $"没有找到id为{worktableId}的工作区信息");
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault())  == 1)
                {
                    // The message reports Y and Z minus 20; for Y=100 and Z=50 it reads
                    // "[100,30]".
                    return Success(worktable, $"您将移动到[{worktable.Y},{worktable.Z - 20f}]");
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                
                return Success(null, "预校准成功");
            });

            Post("/sfdj", parameters =>
            {
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                // Here a Simulate value other than 1 is parsed and then ignored, falling through
                // to the connection check.
                if(simulate.Count() > 0)
                {
                    int s = int.Parse(simulate.First());
                    if(s == 1)
                    {
                        return Success(null, "操作成功");
                    }
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Success(null, "释放电机成功");
            });

            Post("/lwjz", parameters =>
            {
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if(simulate.Count() > 0)
                {
                    int s = int.Parse(simulate.First());
                    if(s == 1)
                    {
                        Random r = new Random();
                        // Random.Next excludes its upper bound, so x and y lie in 1..199 and the
                        // offsets returned range from 0.1 to 19.9; for example, x=57 gives 5.7.
                        int x = r.Next(1, 200);
                        int y = r.Next(1, 200);
                        return Success(new float[]{x/10f, y/10f}, "零位校准成功");
                    }
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Success(null, "操作成功");
            });
            
            //复位回校准
            Post("/return-calibration", parameters => {
                float y = Request.Form["y"];
                float z = Request.Form["z"];
                // A zero in either coordinate is rejected before the simulation check, so this
                // validation applies in simulated mode as well.
                if(y == 0 || z == 0) return Error(-1, "参数不能为0");
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0)
                {
                    int s = int.Parse(simulate.First());
                    if(s == 1) return Success(null, "操作成功");
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Success(null, "测试成功");
            });

            Post("/reset", parameters =>
            {
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0)
                {
                    int s = int.Parse(simulate.First());
                    if(s == 1) return Success(null, "操作成功");
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Success(null, "操作成功");

            });

            Post("/move", parameters => {
                string axisType = Request.Form["axis_type"];
                // location is converted to float from the dynamic form value.
                float position = Request.Form["location"];
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if(simulate.Count() > 0)
                {
                    int s = int.Parse(simulate.First());
                    if(s == 1) return Success(null, "操作成功");
                }
                
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Success(null, "操作成功");
            });
            //查询防震板门状态
            Get("/get-door-state", parameters => {
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if(simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault())  == 1)
                {
                    // The simulated state is the shared isOpenDoor flag mapped to 1 or 0, the same
                    // flag the simulated open and close routes set.
                    return Success(Bridge.Instance.isOpenDoor ? 1 : 0, "查询成功");
                }
                // The real state comes from FzbDoorStat with no connection check first.
                return Success(Bridge.Instance.FzbDoorStat(), "查询成功");
            });
            //打开防震板门
            Post("/open-door", parameters => {
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault())  == 1)
                {
                    // The flag is set in a background task after about one second and the response
                    // returns immediately, so a state query sent right away still sees the old
                    // value; the notification signals when the change has happened.
                    Task.Run(() => {
                        Thread.Sleep(1000);
                        Bridge.Instance.isOpenDoor = true;
                        MessageUtil.SendMessage(new Notify(Notify.CODE_FZB_DOOR_OPEN, "开门成功"));
                    });
                    return Success(null, "操作成功");
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                // A connected, non-simulated request ends in failure -1.
                return Failure(-1, "打开失败");
            });
            //关闭防震板门
            Post("/close-door", parameters => {
                IEnumerable<string> simulate = Request.Headers["Simulate"];
                if (simulate.Count() > 0 && int.Parse(simulate.FirstOrDefault())  == 1)
                {
                    // Mirrors the simulated open: after about one second the flag is cleared and
                    // the close notification is sent.
                    Task.Run(() => {
                        Thread.Sleep(1000);
                        Bridge.Instance.isOpenDoor = false;
                        MessageUtil.SendMessage(new Notify(Notify.CODE_FZB_DOOR_CLOSE, "关门成功"));
                    });
                    return Success(null, "操作成功");
                }
                if(!Bridge.Instance.isConnected)
                {
                    return Failure(-999, "设备未连接");
                }
                return Failure(-1, "关闭失败");
            });
        }
    }
}
