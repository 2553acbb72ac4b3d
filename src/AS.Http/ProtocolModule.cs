/*
 * Registers the HTTP routes for protocols: listing, reading, creating, saving, deleting, copying,
 * exporting, importing, favoriting and searching. Each handler reads query or form fields, rejects
 * bad input early with Error or Failure, resolves the services it needs from App.ServiceProvider
 * on every request, and wraps its result in Success. Most handlers that check permissions reload
 * the current user through IUserService and compare the user's Group with "user", "advanced_user"
 * or "admin". Export and directory browsing go through FileUtil paths under "\Protocols".
 * select-path returns the shared GlobalData.Protocols value read after FileUtil.GetFiles runs, not
 * a value returned by that call.
 */
using Nancy;
using AS.Model;
using AS.Service;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace AS.Http
{
    /// <summary>
    /// 程序
    /// </summary>
    public class ProtocolModule : BaseApi
    {
        /// <summary>
        /// All routes are registered here in the constructor. Each lambda runs once per matching
        /// request and shares no state with the others except the static App and GlobalData
        /// members.
        /// </summary>
        public ProtocolModule() : base("/protocol")
        {
            Get("/all", parameters =>
            {
                // The list is scoped by the current user's Id rather than returned for everyone.
                var protocols = App.ServiceProvider.GetService<IProtocolService>().All(GetCurrentUser().Id);
                return Success(protocols, "查询程序列表成功");
            });

            Get("/get", parameters =>
            {
                int protocolId = Request.Query["protocol_id"];
                // An id of 0 counts as absent, so protocol 0 can never be fetched through this
                // route.
                if (protocolId == 0)
                {
                    return Error(-1, $"程序id{protocolId}为空");
                }
                var protocol = App.ServiceProvider.GetService<IProtocolService>().GetProtocolById(protocolId, true);
                return Success(protocol, "查询程序详情成功");
            });

            Post("/create", parameters =>
            {
                string name = Request.Form["name"];
                // The form field "cartridge" becomes the protocol type, and "pre_packaged" two
                // lines below becomes the method argument of Create.
                int type = Request.Form["cartridge"];

                int method = Request.Form["pre_packaged"];
                string elutionTubeInfo = Request.Form["elution_tube_info"];
                string reagentTubeInfo = Request.Form["reagent_tube_info"];
                string sampleTubeInfo = Request.Form["sample_tube_info"];
                int reagentVolume = Request.Form["reagent_volume"];
                int sampleVolume = Request.Form["sample_volume"];
                string remark = Request.Form["remark"];
                if (string.IsNullOrEmpty(name))
                    return Error(-1, "程序名不可以为空");
                // Only cartridge types 5, 7 and 8 pass; any other integer, including 0, is
                // rejected with code -2.
                if (type != 5 && type != 7 && type != 8)
                {
                    return Error(-2, "试剂条类型错误");
                }
                if (string.IsNullOrEmpty(elutionTubeInfo) || string.IsNullOrEmpty(reagentTubeInfo) || string.IsNullOrEmpty(sampleTubeInfo))
                {
                    return Error(-3, "耗材管信息不能为空");
                }
                // Only zero is rejected here, so negative volumes reach Create unchanged.
                if (reagentVolume == 0 || sampleVolume == 0)
                {
                    return Error(-4, "输入的耗材容量不可以为0");
                }

                // The raw tube strings are replaced by ParseLabware's output for the named
                // category. This runs after the emptiness check, so ParseLabware never receives an
                // empty string from this route.
                elutionTubeInfo = App.ServiceProvider.GetService<ILabwareService>().ParseLabware("elution_tube", elutionTubeInfo);
                reagentTubeInfo = App.ServiceProvider.GetService<ILabwareService>().ParseLabware("reagent_tube", reagentTubeInfo);
                sampleTubeInfo = App.ServiceProvider.GetService<ILabwareService>().ParseLabware("sample_tube", sampleTubeInfo);

                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                var protocol = App.ServiceProvider.GetService<IProtocolService>().Create(user, name, type, method, elutionTubeInfo, reagentTubeInfo, sampleTubeInfo, reagentVolume, sampleVolume, remark);
                return Success(protocol, "创建程序成功");
            });

            Post("/save", parameters =>
            {
                string protocolStr = Request.Form["protocol"];

                if (string.IsNullOrEmpty(protocolStr))
                    return Error(-1, "参数为空");
                var protocol = JsonConvert.DeserializeObject<Protocol>(protocolStr);
                //查一次数据库，取出最新的数据
                var lastProtocol = App.ServiceProvider.GetService<IProtocolService>().GetProtocolById(protocol.Id, true);
                var lastProtocolJson = JsonConvert.SerializeObject(lastProtocol);
                // A stored record with a nonzero Id means the request updates an existing
                // protocol; an Id of 0 means the stored lookup found nothing and the request
                // creates one.
                bool saveFlag = lastProtocol.Id != 0;
                //查询所有的程序，超过500条不能保存
                int num = App.ServiceProvider.GetService<IProtocolService>().Count();
                // The cap differs by case. With 500 stored protocols an update passes (500 > 500
                // is false) but a new save fails (500 >= 500). With 501 both fail.
                if ((num > 500 && saveFlag) || (num >= 500 && !saveFlag))
                {
                    return Failure(-2, "程序数大于等于500");
                }
                else if (JsonConvert.SerializeObject(protocol).Equals(lastProtocolJson))
                {
                    // When the submitted protocol serializes to exactly the same JSON as the
                    // stored one, it is returned at once and SaveProtocol is not called.
                    return Success(protocol, "保存程序成功");
                }
                if (protocol == null)
                    return Error(-3, "程序为空");
                // The format check runs before labware parsing, so ParseLabware only sees tube
                // info from protocols that passed CheckProtocolFormat.
                var protocolJsonStatus = App.ServiceProvider.GetService<IProtocolService>().CheckProtocolFormat(protocol);
                if (!protocolJsonStatus)
                    return Error(-4, "程序格式错误");

                protocol.ElutionTubeInfo = App.ServiceProvider.GetService<ILabwareService>().ParseLabware("elution_tube", protocol.ElutionTubeInfo);
                protocol.ReagentTubeInfo = App.ServiceProvider.GetService<ILabwareService>().ParseLabware("reagent_tube", protocol.ReagentTubeInfo);
                protocol.SampleTubeInfo = App.ServiceProvider.GetService<ILabwareService>().ParseLabware("sample_tube", protocol.SampleTubeInfo);
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);

                // Group "user" may never save. Group "advanced_user" may create, but may update
                // only protocols whose CreatorName equals its Username. Any other group passes
                // both checks.
                if ("user".Equals(user.Group))
                {
                    return Error(-5, "普通用户不可以编辑");
                }
                else if (saveFlag && "advanced_user".Equals(user.Group) && user.Username != lastProtocol.CreatorName)
                {
                    return Error(-6, "高级用户只可以编辑自己的程序");
                }
                // saveFlag tells the service whether to update the existing record or insert a new
                // one.
                var result = App.ServiceProvider.GetService<IProtocolService>().SaveProtocol(user, protocol, saveFlag);
                return Success(result, "保存程序成功");
            });

            Post("/delete", parameters =>
            {
                string protocolIds = Request.Form["protocol_ids"];
                // An empty id list is reported as success and nothing is deleted.
                if (string.IsNullOrEmpty(protocolIds))
                    return Success(null, "没有要删除的id");
                //总管理员、管理员和高级用户可以删除程序
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                if ("user".Equals(user.Group))
                {
                    return Failure(-1, "普通用户不能删除程序");
                }
                var ids = new List<int>();
                // Ids arrive comma-separated, for example "3,7" becomes [3, 7]. A non-numeric or
                // empty entry makes Convert.ToInt32 throw instead of returning an error code.
                var arr = protocolIds.Split(',');
                foreach (var id in arr)
                {
                    ids.Add(Convert.ToInt32(id));
                }
                //删除程序的时候程序与程序组的关系表的数据也删掉

                App.ServiceProvider.GetService<IProtocolService>().DeleteProtocolAndStepsByIds(user,ids);
                return Success(null, "删除程序成功");
            });

            Post("/save-as", parameters =>
            {
                //查询所有的程序，超过500条不可以另存为
                int num = App.ServiceProvider.GetService<IProtocolService>().Count();
                // The cap is checked before the input is read, so at 500 or more stored protocols
                // every save-as request fails with -1.
                if (num >= 500)
                {
                    return Failure(-1, "程序数大于等于500");
                }
                int protocolId = Request.Form["protocol_id"];
                string protocolName = Request.Form["protocol_name"];

                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                if (string.IsNullOrEmpty(protocolName) || protocolId == 0)
                {
                    return Error(-2, "数据格式错误");
                }
                // The last argument is passed as null here.
                var protocol = App.ServiceProvider.GetService<IProtocolService>().SaveAsProtocol(user, protocolId, protocolName, null);
                return Success(protocol, "另存为程序成功");
            });

            Post("/export", parameters =>
            {
                string protocolIds = Request.Form["protocol_ids"];
                // Each id is looked up in order. The first id that resolves to a protocol with Id
                // 0 aborts the whole export, so nothing is written for a partly valid list.
                var arr = protocolIds.Split(',');
                var protocols = new List<Protocol>();
                for (var i = 0; i < arr.Length; i++)
                {
                    var protocol = App.ServiceProvider.GetService<IProtocolService>()
                        .GetProtocolById(int.Parse(arr[i]), false);
                    if (protocol.Id == 0)
                        return Error(-1, $"没有id为{int.Parse(arr[i])}的程序");
                    protocols.Add(protocol);
                }
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);

                // The serialized list is written through FileUtil using the "\Protocols" directory
                // and a subfolder named after the current user.
                AS.Utils.FileUtil.ExportProtocolsFile(JsonConvert.SerializeObject(protocols), @"\Protocols", @"\" + user.Username);

                return Success(null, "导出成功");
            });

            Get("/return-directory", parameters =>
            {
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // Only the "admin" group may list the top-level Protocols directories.
                if (!"admin".Equals(user.Group))
                {
                    return Error(-1, "不是管理员不能返回Protocols目录");
                }
                var list = AS.Utils.FileUtil.GetDirectorys(@"\Protocols");
                return Success(list, "返回上级目录成功");
            });

            Get("/select-path", parameters =>
            {
                string userName = Request.Query["user_directory_name"];
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // With no directory name given, the user's own name is used, so a plain request
                // always browses the caller's own folder.
                if (string.IsNullOrEmpty(userName))
                {
                    userName = user.Username;
                }
                // Non-admins may only browse the folder matching their own Username.
                if (!user.Username.Equals(userName) && !user.Group.Equals("admin"))
                {
                    return Error(-1, "您不是管理员，不能查看其他用户程序");
                }
                // The return value of GetFiles is ignored; the response carries
                // GlobalData.Protocols, so this call must run before that value is read.
                AS.Utils.FileUtil.GetFiles(@"\Protocols", @"\" + userName);

                return Success(AS.Utils.GlobalData.Protocols, "查询该用户下的文件成功");
            });

            Post("/import", parameters =>
            {
                string protocolIds = Request.Form["protocol_ids"];
                if (string.IsNullOrEmpty(protocolIds))
                {
                    return Failure(-1, "没有要导入的程序");
                }
                // Parsing matches the delete route: comma-separated integers, and a malformed
                // entry throws.
                var arr = protocolIds.Split(',');
                var protocols = new List<int>();
                for (var i = 0; i < arr.Length; i++)
                {
                    protocols.Add(Convert.ToInt32(arr[i]));
                }
                var user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // The selected ids and the reloaded user are handed to ImportProtocol.
                App.ServiceProvider.GetService<IProtocolService>().ImportProtocol(protocols, user);

                return Success(null, "导入程序成功");
            });
            Post("/favorites", parameters =>
            {
                // Both values go straight to Favorites without range or existence checks, so a
                // missing protocol or an unusual favorites value is left to the service.
                int favorites = Request.Form["favorites"];
                int protocolId = Request.Form["protocol_id"];
                var protocol= App.ServiceProvider.GetService<IProtocolService>().Favorites(protocolId, favorites);
                return Success(protocol,"收藏成功");
            });
            Get("/search", parameters =>
            {
                string protocolName = Request.Query["protocol_name"];
                string creator = Request.Query["username"];
                string startDate = Request.Query["start_date"];
                string endDate = Request.Query["ending_date"];
                string collation = Request.Query["collation"];
                int order = Request.Query["order"];
                // The group comes straight from GetCurrentUser here, unlike other routes, which
                // reload the user through IUserService.
                var userGroup = GetCurrentUser().Group;
                //模拟耗时查询，方便测试取消查询
                Thread.Sleep(20);
                // All filter values, including empty strings, are passed through unchanged
                // together with the caller's group.
                var protocols = App.ServiceProvider.GetService<IProtocolService>().Search(userGroup, protocolName, creator, startDate, endDate, collation, order);
                return Success(protocols, "条件查询成功");
            });
        }
    }
}
