using AS.Exceptions;
using AS.Hardware;
using AS.Model;
using AS.Utils;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AS.Service.Impl
{
    public class LabwareServiceImpl : BaseService, ILabwareService
    {
        /// <summary>
        /// 耗材管类型 => 显示名（也是 U 盘中的目录名）
        /// </summary>
        private static readonly Dictionary<string, string> typeNames = new Dictionary<string, string>()
        {
            { Labware.TYPE_ELUTION_TUBE, "Elution tube" },
            { Labware.TYPE_REAGENT_TUBE, "Reagent tube" },
            { Labware.TYPE_SAMPLE_TUBE, "Sample tube" },
        };

        /// <summary>
        /// 初始化：每种耗材管一个标准管（id 1、2、3）
        /// </summary>
        public void Init()
        {
            var query = GetDB().Table<Labware>();
            if (query.Count() == 0)
            {
                int createTime = TimeUtil.GetUnixTime();
                List<Labware> labwares = new List<Labware>();
                labwares.Add(new Labware() { Type = Labware.TYPE_ELUTION_TUBE, Brand = "Selredex", Volume = 1.5f, ButtomDiameter = 3.6f, Depth = 39f, InnerHeight = 37.8f, CapHeight = 2f, CreateAt = createTime, UpdateAt = createTime });
                labwares.Add(new Labware() { Type = Labware.TYPE_REAGENT_TUBE, Brand = "Selredex", Volume = 1.5f, ButtomDiameter = 3.6f, Depth = 39f, InnerHeight = 37.8f, CapHeight = 2f, CreateAt = createTime, UpdateAt = createTime });
                labwares.Add(new Labware() { Type = Labware.TYPE_SAMPLE_TUBE, Brand = "Selredex", Volume = 10f, ButtomDiameter = 13f, Depth = 100f, InnerHeight = 95f, CapHeight = 3f, CreateAt = createTime, UpdateAt = createTime });
                GetDB().InsertAll(labwares, true);
            }
        }

        public int Count(string type)
        {
            return GetDB().Table<Labware>().Where(labware => labware.Type == type).Count();
        }

        public List<Labware> Search(string type)
        {
            return GetDB().Table<Labware>().Where(labware => labware.Type == type).OrderBy(labware => labware.Id).ToList();
        }

        /// <summary>
        /// 解析耗材管：“体积ml_品牌”为该类型耗材管的 JSON
        /// </summary>
        public string ParseLabware(string type, string tubeInfo)
        {
            Labware found = Search(type).FirstOrDefault(labware => Name(labware) == tubeInfo);
            if (found == null)
                throw new BizException(-6, "没有找到耗材管" + tubeInfo);
            return JsonConvert.SerializeObject(found);
        }

        /// <summary>
        /// 根据Id查询，没有时返回空耗材管（Id 为 0）
        /// </summary>
        public Labware GetLabwareById(int labwareId)
        {
            return GetDB().Table<Labware>().Where(labware => labware.Id == labwareId).FirstOrDefault() ?? new Labware();
        }

        /// <summary>
        /// 耗材管类型的显示名
        /// </summary>
        public string CheckLabwareType(string type)
        {
            if (type == null || !typeNames.ContainsKey(type))
                throw new BizException(-1, "耗材管类型错误");
            return typeNames[type];
        }

        public List<Labware> All()
        {
            return GetDB().Table<Labware>().OrderBy(labware => labware.Id).ToList();
        }

        /// <summary>
        /// 编辑耗材管，同类型中“体积ml_品牌”不能重复
        /// </summary>
        public Labware EditLabware(int labwareId, string brand, float volume, float buttomDiameter, float depth, float innerHeight, float capHeight)
        {
            Labware labware = GetLabwareById(labwareId);
            if (labware.Id == 0)
                throw new BizException(-9, "耗材管不存在");
            labware.Brand = brand;
            labware.Volume = volume;
            labware.ButtomDiameter = buttomDiameter;
            labware.Depth = depth;
            labware.InnerHeight = innerHeight;
            labware.CapHeight = capHeight;
            if (Search(labware.Type).Any(tmpLabware => tmpLabware.Id != labwareId && Name(tmpLabware) == Name(labware)))
                throw new BizException(-10, "耗材管" + Name(labware) + "已存在");
            labware.UpdateAt = TimeUtil.GetUnixTime();
            GetDB().Update(labware);
            return labware;
        }

        /// <summary>
        /// 删除，标准管（id 1、2、3）保留
        /// </summary>
        public void DeleteLabwares(List<int> labwareIds)
        {
            foreach (int labwareId in labwareIds.Where(id => id > 3))
                GetDB().Delete<Labware>(labwareId);
        }

        /// <summary>
        /// 保存仪器设置中的耗材管：已有的更新，新的添加
        /// </summary>
        public List<Labware> SaveLabware(List<Labware> labwares, User user)
        {
            foreach (var labware in labwares)
            {
                labware.UpdateAt = TimeUtil.GetUnixTime();
                if (labware.Id == 0)
                {
                    labware.CreateAt = labware.UpdateAt;
                    GetDB().Insert(labware);
                }
                else
                {
                    GetDB().Update(labware);
                }
            }
            return All();
        }

        /// <summary>
        /// 从 U 盘读到的耗材管中导入选中的；重复的等待 /api/file/cover 的回答
        /// </summary>
        public void ImportLabware(List<int> labwareIds)
        {
            List<Labware> willSave = (GlobalData.Labwares ?? new List<Labware>()).Where(labware => labwareIds.Contains(labware.Id)).ToList();
            if (willSave.Count == 0)
                throw new BizException(-1, "没有可以导入的耗材管");
            Task.Run(() =>
            {
                FileUtil.CheckDataExist(willSave.Any(labware => Existing(labware) != null));
                if (Bridge.Instance.isCover == (int)DataCoverType.Yes)
                {
                    Bridge.Instance.isCover = (int)DataCoverType.None;
                    return;
                }
                List<Labware> imported = new List<Labware>();
                foreach (var labware in willSave)
                {
                    Labware existing = Existing(labware);
                    if (existing != null && Bridge.Instance.isCover == (int)DataCoverType.Stop)
                        continue;
                    Labware copy = JsonConvert.DeserializeObject<Labware>(JsonConvert.SerializeObject(labware));
                    copy.Id = existing?.Id ?? 0;
                    imported.Add(copy);
                }
                SaveLabware(imported, null);
                MessageUtil.SendMessage(new Notify((int)Constant.MessageType.MSG_SUCCESS, "导入成功", imported));
                Bridge.Instance.isCover = (int)DataCoverType.None;
            });
        }

        private Labware Existing(Labware labware)
        {
            return Search(labware.Type).FirstOrDefault(tmpLabware => Name(tmpLabware) == Name(labware));
        }

        /// <summary>
        /// 耗材管名称：体积ml_品牌（与导出的文件名、程序中的耗材管信息一致）
        /// </summary>
        private static string Name(Labware labware)
        {
            return labware.Volume.ToString() + "ml_" + labware.Brand;
        }
    }
}
