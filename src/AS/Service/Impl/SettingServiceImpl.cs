using AS.Exceptions;
using AS.Model;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;

namespace AS.Service.Impl
{
    public class SettingServiceImpl : BaseService, ISettingService
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 维护计数：已用 => (总数, 剩余)
        /// </summary>
        private static readonly Dictionary<string, string[]> maintenance = new Dictionary<string, string[]>()
        {
            { Setting.KEY_PIPETTOR_USED_NUMBER, new[] { Setting.KEY_PIPETTOR_TOTAL_NUMBER, Setting.KEY_PIPETTOR_REMAIN_NUMBER } },
            { Setting.KEY_UV_USED_TIME, new[] { Setting.KEY_UV_LIFE_TIME, Setting.KEY_UV_REMAIN_TIME } },
            { Setting.KEY_HEPA_USED_TIME, new[] { Setting.KEY_HEPA_LIFE_TIME, Setting.KEY_HEPA_REMAIN_TIME } },
        };

        /// <summary>
        /// 初始化：缺少的配置项以默认值写入（时间单位为秒）
        /// </summary>
        public void Init()
        {
            Dictionary<string, int> defaults = new Dictionary<string, int>()
            {
                { Setting.KEY_LANGUAGE, Setting.LANGUAGE_ZH },
                { Setting.KEY_HEPA_FILTER, Setting.HEPA_FILTER_AUTO_ON_OPEN_DOOR },
                { Setting.KEY_OEM_IMG, Setting.OEM_IMG_SELREDEX },
                { Setting.KEY_PIPETTOR_USED_NUMBER, 0 },
                { Setting.KEY_PIPETTOR_TOTAL_NUMBER, 100000 },
                { Setting.KEY_PIPETTOR_ALARM, 1000 },
                { Setting.KEY_PIPETTOR_REMAIN_NUMBER, 100000 },
                { Setting.KEY_UV_USED_TIME, 0 },
                { Setting.KEY_UV_LIFE_TIME, 3600 * 1000 },
                { Setting.KEY_UV_ALARM, 3600 * 10 },
                { Setting.KEY_UV_REMAIN_TIME, 3600 * 1000 },
                { Setting.KEY_HEPA_USED_TIME, 0 },
                { Setting.KEY_HEPA_LIFE_TIME, 3600 * 5000 },
                { Setting.KEY_HEPA_ALARM, 3600 * 50 },
                { Setting.KEY_HEPA_REMAIN_TIME, 3600 * 5000 },
                { Setting.KEY_TOTAL_TIME, 0 },
                { Setting.KEY_HORIZONTAL_SPEED, 100 },
                { Setting.KEY_MAGNETIC_ROD_LIFTING_SPEED, 100 },
                { Setting.KEY_MAGNETIC_ROD_SLEEVE_LIFTING_SPEED, 100 },
                { Setting.KEY_ASPIRATE_SPEED, 100 },
                { Setting.KEY_ASPIRATE_ACCELERATION, 100 },
                { Setting.KEY_ASPIRATE_DELAY, 0 },
                { Setting.KEY_DISPENSE_SPEED, 100 },
                { Setting.KEY_DISPENSE_ACCELERATION, 100 },
                { Setting.KEY_DISPENSE_DELAY, 0 },
                { Setting.KEY_BLOW_LIQUID, 0 },
                { Setting.KEY_AIR_GAP, 0 },
                { Setting.KEY_PRE_WETTING_CYCLE, 0 },
                { Setting.KEY_TIP_ASPIRATE_SPEED, 100 },
                { Setting.KEY_TIP_DISPENSE_SPEED, 100 },
                { Setting.KEY_TIP_DISPENSE_DELAY, 0 },
                { Setting.KEY_MAGNETIC_SPEED, 100 },
                { Setting.KEY_CLEANING_PIERCING_NEEDLES_TIME, 0 },
                { Setting.KEY_TIGHTNESS_TIME, 0 },
                { Setting.KEY_O_RINGS_MAINTENANCE_TIME, 0 },
                { Setting.KEY_ENCRYPTION, 0 },
            };
            List<string> existing = All().Select(setting => setting.Key).ToList();
            foreach (var item in defaults.Where(item => !existing.Contains(item.Key)))
            {
                CreateSetting(new Setting() { Key = item.Key, Value = item.Value });
            }
        }

        /// <summary>
        /// 查询全部
        /// </summary>
        public List<Setting> All()
        {
            return GetDB().Table<Setting>().OrderBy(setting => setting.Id).ToList();
        }

        /// <summary>
        /// 保存已有的配置项，返回保存了的
        /// </summary>
        public List<Setting> SaveSetting(List<Setting> settings)
        {
            List<Setting> saved = new List<Setting>();
            lock (locker)
            {
                foreach (var setting in settings ?? new List<Setting>())
                {
                    Setting current = GetSettingByKey(setting.Key);
                    if (current == null)
                        continue;
                    current.Value = setting.Value;
                    current.UpdateAt = TimeUtil.GetUnixTime();
                    GetDB().Update(current);
                    saved.Add(current);
                }
                UpdateRemain();
            }
            return saved;
        }

        /// <summary>
        /// 保存仪器参数、工作台校准和耗材管
        /// </summary>
        public Model.Biz.Instrument SaveInstrument(Model.Biz.Instrument instruments, List<Setting> instrumentParameters, User user)
        {
            SaveSetting(instrumentParameters.Where(setting => Setting.InstrumentParameters.Contains(setting.Key)).ToList());
            if (instruments.WorktableCalibrations != null)
                App.ServiceProvider.GetService<IWorktableService>().SaveWorktable(instruments.WorktableCalibrations, user);
            if (instruments.Labware != null)
                App.ServiceProvider.GetService<ILabwareService>().SaveLabware(instruments.Labware, user);
            return instruments;
        }

        /// <summary>
        /// 清零，只允许 Setting.AllowedClearKeys
        /// </summary>
        public void ClearKey(string key)
        {
            if (!Setting.AllowedClearKeys.Contains(key))
                throw new BizException(-1, "该参数不允许清零");
            SaveSetting(new List<Setting>() { new Setting() { Key = key, Value = 0 } });
        }

        public Dictionary<string, int> GetDictByKeys(List<string> keys)
        {
            return GetByKeys(keys).ToDictionary(setting => setting.Key, setting => setting.Value);
        }

        public Setting GetSettingById(int settingId)
        {
            return GetDB().Table<Setting>().Where(setting => setting.Id == settingId).FirstOrDefault();
        }

        public Setting GetSettingByKey(string key)
        {
            return GetDB().Table<Setting>().Where(setting => setting.Key == key).FirstOrDefault();
        }

        public List<Setting> GetByKeys(List<string> keys)
        {
            return All().Where(setting => keys.Contains(setting.Key)).ToList();
        }

        public int CreateSetting(Setting setting)
        {
            setting.CreateAt = setting.UpdateAt = TimeUtil.GetUnixTime();
            return GetDB().Insert(setting);
        }

        /// <summary>
        /// 修改维护项（总数、寿命、报警值），剩余值随之更新
        /// </summary>
        public int UpdateMaintenance(List<Setting> settings)
        {
            List<string> keys = maintenance.Values.Select(pair => pair[0]).ToList();
            keys.AddRange(new[] { Setting.KEY_PIPETTOR_ALARM, Setting.KEY_UV_ALARM, Setting.KEY_HEPA_ALARM });
            return SaveSetting(settings.Where(setting => keys.Contains(setting.Key)).ToList()).Count;
        }

        public void IncrPipetterCount()
        {
            Incr(Setting.KEY_PIPETTOR_USED_NUMBER);
        }

        public void IncrUvTime()
        {
            Incr(Setting.KEY_UV_USED_TIME);
        }

        public void IncrHepa()
        {
            Incr(Setting.KEY_HEPA_USED_TIME);
        }

        public bool IsChinese()
        {
            Setting language = GetSettingByKey(Setting.KEY_LANGUAGE);
            return language == null || language.Value == Setting.LANGUAGE_ZH;
        }

        private void Incr(string key)
        {
            lock (locker)
            {
                Setting used = GetSettingByKey(key);
                SaveSetting(new List<Setting>() { new Setting() { Key = key, Value = used.Value + 1 } });
            }
        }

        /// <summary>
        /// 剩余 = 总数 - 已用
        /// </summary>
        private void UpdateRemain()
        {
            Dictionary<string, int> values = All().ToDictionary(setting => setting.Key, setting => setting.Value);
            foreach (var item in maintenance)
            {
                Setting remain = GetSettingByKey(item.Value[1]);
                int value = values[item.Value[0]] - values[item.Key];
                if (remain.Value != value)
                {
                    remain.Value = value;
                    remain.UpdateAt = TimeUtil.GetUnixTime();
                    GetDB().Update(remain);
                }
            }
        }
    }
}
