/*
 * Exposes HTTP endpoints for labware tubes under the /labware route, covering search, edit,
 * delete, export, import, and browsing of exported files. Every handler resolves ILabwareService
 * or IUserService from App.ServiceProvider on each request and wraps the result with the Success,
 * Error or Failure helpers from BaseApi. Id lists arrive as comma-separated form strings and are
 * parsed to integers before any service call. Ids 1, 2 and 3 get special handling: only the
 * factory group may edit them, and export skips them.
 */
using AS.Model;
using AS.Service;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Nancy;
using System;
using System.Collections.Generic;

namespace AS.Http
{
    public class LabwareModule : BaseApi
    {
        /// <summary>
        /// Passing "/labware" to the base constructor prefixes every route below, so "/search" is
        /// served at /labware/search.
        /// </summary>
        public LabwareModule() : base("/labware")
        {
            // 按类型查询耗材管
            Get("/search", delegate (dynamic parameters)
            {
                string type = Request.Query["type"];
                // CheckLabwareType maps the raw type to a display name, which is used only in the
                // success message.
                string typeName = App.ServiceProvider.GetService<ILabwareService>().CheckLabwareType(type);
                // 查询出所有耗材管的基本信息
                List<Labware> labwareList = App.ServiceProvider.GetService<ILabwareService>().Search(type);
                return Success(labwareList, "查询" + typeName +"成功");
            });
          
            // 编辑耗材管的信息
            Post("/edit", delegate (dynamic parameters) {
                int labware_id = Request.Form["labware_id"];
                string brand = Request.Form["brand"];
                float volume = Request.Form["volume"];
                float buttomDiameter = Request.Form["buttom_diameter"];
                float depth = Request.Form["depth"];
                float innerHeight = Request.Form["inner_height"];
                float capHeight = Request.Form["cap_height"];
         
                // The checks run in order and the first failure wins, each with its own negative
                // code; a numeric value of 0 counts as missing.
                if (labware_id == 0)
                {
                    return Error(-1, "耗材管类型错误");
                }
                else if (string.IsNullOrEmpty(brand))
                {
                    return Error(-2, "品牌类型不能为空");
                }
                else if (volume == 0)
                {
                    return Error(-3, "体积不能为空");
                }
                else if (buttomDiameter == 0)
                {
                    return Error(-4, "试管底部直径不能为空");
                }
                else if (depth == 0)
                {
                    return Error(-5, "试管总深度不能为空");
                }
                else if (innerHeight == 0)
                {
                    return Error(-6, "内部高度不能为空");
                }
                else if (capHeight == 0)
                {
                    return Error(-7, "耗材管管口高度不能为空");
                }
                else
                {
                    // The group check runs only after every field is valid. For example, a
                    // non-factory user editing id 2 with an empty brand gets code -2, not -8.
                    if(!"factory".Equals(GetCurrentUser().Group) && (labware_id == 1 || labware_id == 2 || labware_id == 3))
                    {
                        return Failure(-8, "非$AS用户不能编辑默认耗材管");
                    }
                    // The response carries the Labware returned by EditLabware.
                    Labware labware = App.ServiceProvider.GetService<ILabwareService>().EditLabware(labware_id, brand, volume, buttomDiameter, depth, innerHeight, capHeight);
                    return Success(labware, "编辑耗材管成功");
                }
                
            });

            // 删除耗材管
            Post("/delete", delegate (dynamic parameters) {
                string labware_ids = Request.Form["labware_ids"];
                if (string.IsNullOrEmpty(labware_ids)) return Failure(-1, "删除的id为空");
                // "4,7" becomes [4, 7]. Convert.ToInt32 throws on an empty or non-numeric piece
                // such as the middle of "4,,7". Because this happens before DeleteLabwares is
                // called, nothing is deleted in that case.
                string[] idsArr = labware_ids.Split(',');
                List<int> ids = new List<int>();
                for (int i = 0; i < idsArr.Length; i++)
                {
                    int id = Convert.ToInt32(idsArr[i]);
                    ids.Add(id);
                }
                App.ServiceProvider.GetService<ILabwareService>().DeleteLabwares(ids);           
                return Success(null, "删除耗材管成功");
            });

            // 导出耗材管
            Post("/export", delegate (dynamic parameters)
            {
                string labwareType = Request.Form["labware_type"];
                string typeName=App.ServiceProvider.GetService<ILabwareService>().CheckLabwareType(labwareType);
                string labware_ids = Request.Form["labware_ids"];
                // Unlike delete and import, this handler does not check labware_ids for null or
                // empty before splitting it.
                string[] labwareIdsArr = labware_ids.Split(',');
                List<Labware> labwares = new List<Labware>();    
                for(int i = 0; i < labwareIdsArr.Length; i++)
                {
                    Labware l = App.ServiceProvider.GetService<ILabwareService>().GetLabwareById(int.Parse(labwareIdsArr[i]));
                    // A lookup that returns Id 0 aborts the whole export with code -1, and no file
                    // is written.
                    if (l.Id == 0) return Error(-1, string.Format("没有id为{0}的程序", int.Parse(labwareIdsArr[i])));
                    // Ids 1 to 3 are skipped silently, so "1,5" exports only labware 5.
                    if (l.Id == 1 || l.Id == 2 || l.Id == 3) continue;
                    labwares.Add(l);
                }
                // The user is reloaded by id so that their Username can name the export subfolder.
                User user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // The type display name and the username each get a leading backslash and are
                // passed as path segments alongside the JSON array.
                FileUtil.ExportLabwaresFile(JsonConvert.SerializeObject(labwares), "\\" + typeName, "\\" + user.Username);
                return Success(null, "导出成功");
            });

            // 返回耗材目录
            Get("/return-directory", delegate (dynamic parameters)
            {
                string labwareType = Request.Query["labware_type"];
                User user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // Only the admin group may list the labware directories. Other users get code -1
                // before the type is checked.
                if (!"admin".Equals(user.Group))
                {
                    return Error(-1, "不是管理员不能返回耗材目录");
                }
                // Each labware_type maps to a fixed folder name; any other value, including a
                // missing one, returns code -2.
                if ("elution_tube".Equals(labwareType))
                {
                    return Success(FileUtil.GetDirectorys("\\Elution tube"), "返回Elution tube目录成功");
                }else if ("reagent_tube".Equals(labwareType))
                {
                    return Success(FileUtil.GetDirectorys("\\Reagent tube"), "返回Reagent tube目录成功");
                }
                else if ("sample_tube".Equals(labwareType))
                {
                    return Success(FileUtil.GetDirectorys("\\Sample tube"), "返回Sample tube目录成功");
                }
                else
                {
                    return Error(-2, "类型不匹配");
                }                           
            });

            // 目录浏览
            Get("/select-path", delegate (dynamic parameters)
            {
                string user_directory_name = Request.Query["user_directory_name"];
                string labwareType = Request.Query["labware_type"];
                User user = App.ServiceProvider.GetService<IUserService>().GetById(GetCurrentUser().Id);
                // With no directory given, the user's own username is used, so the ownership check
                // below passes.
                if(string.IsNullOrEmpty(user_directory_name))
                {
                    user_directory_name = user.Username;
                }
           
                // Non-admins may browse only their own folder. Admins may name any user's folder.
                if (!user.Username.Equals(user_directory_name) && !user.Group.Equals("admin"))
                {
                    return Error(-1, "您不是管理员，不能查看其他用户程序");
                }
                if ("elution_tube".Equals(labwareType))
                {
                    FileUtil.GetFiles("\\Elution tube", "\\" + user_directory_name);
                }
                else if ("reagent_tube".Equals(labwareType))
                {
                    FileUtil.GetFiles("\\Reagent tube", "\\" + user_directory_name);
                }
                else if ("sample_tube".Equals(labwareType))
                {
                    FileUtil.GetFiles("\\Sample tube", "\\" + user_directory_name);
                }else
                {
                    return Error(-2, "类型不匹配");
                }
                    
                // The response body is the shared GlobalData.Labwares list.
                List<Labware> fileNames = GlobalData.Labwares;
                return Success(fileNames, "查询该用户下的文件成功");
            });

            // 导入耗材管
            Post("/import", delegate (dynamic parameters)
            {
                string labwareIdsStr = Request.Form["labware_ids"];
                if (string.IsNullOrEmpty(labwareIdsStr))
                {
                    return Error(-1, "没有要导入的耗材管");
                }
                // Parsing follows the same rules as delete: every piece must convert to an int
                // before ImportLabware is called.
                string[] labwareIdsArr = labwareIdsStr.Split(',');
                List<int> labwareIds = new List<int>();
                for (int i = 0; i < labwareIdsArr.Length; i++)
                {
                    labwareIds.Add(Convert.ToInt32(labwareIdsArr[i]));
                }
                App.ServiceProvider.GetService<ILabwareService>().ImportLabware(labwareIds);
                return Success(null, "导入耗材管成功");
            });
        }
    }
}
