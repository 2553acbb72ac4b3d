/*
 * Declares access to key-based settings: listing, saving, lookup by id or key, clearing by key,
 * instrument saving and maintenance counters.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface ISettingService
    {
        //初始化
        void Init();

        //查询全部
        List<Setting> All();

        // 保存
        List<Setting> SaveSetting(List<Setting> settings);

        Model.Biz.Instrument SaveInstrument(Model.Biz.Instrument instruments, List<Setting> instrumentParameters, User user);

        //根据key清除对应setting表的值
        void ClearKey(string key);

        // 根据keys查询Dictionary
        Dictionary<string, int> GetDictByKeys(List<string> keys);

        Setting GetSettingById(int settingId);

        Setting GetSettingByKey(string key);

        int UpdateMaintenance(List<Setting> settings);

        /// <summary>
        /// The three Incr methods take no arguments, so each bumps its own fixed counter.
        /// </summary>
        void IncrPipetterCount();

        void IncrUvTime();

        void IncrHepa();

        /// <summary>
        /// Reports a boolean language choice, matching LanguageType's Chinese and English pair.
        /// </summary>
        bool IsChinese();

        List<Setting> GetByKeys(List<string> keys);
        int CreateSetting(Setting setting);
    }
}
