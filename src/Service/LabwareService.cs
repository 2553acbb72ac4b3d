/*
 * Declares labware operations: initialization, counting and searching by type, lookup by id,
 * editing physical dimensions, deletion, saving on a user's behalf and importing selected records.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface ILabwareService
    {
        //初始化
        void Init();

        //统计数量
        int Count(string type);

        List<Labware> Search(string type);

        //解析Labware
        string ParseLabware(string type, string tubeInfo);

        //根据Id查询Labware
        Labware GetLabwareById(int labwareId);

        string CheckLabwareType(string type);

        //查询全部
        List<Labware> All();

        /// <summary>
        /// Updates brand, volume and dimensions of one labware by id and returns the edited record.
        /// </summary>
        Labware EditLabware(int labwareId, string brand, float volume, float buttomDiameter, float depth, float innerHeight, float capHeight);

        // 删除
        void DeleteLabwares(List<int> labwareIds);

        /// <summary>
        /// Saves the given list under the acting user and returns the resulting labware list.
        /// </summary>
        List<Labware> SaveLabware(List<Labware> labwares, User user);

        // 移动到标准
        void ImportLabware(List<int> labwareIds);
    }
}
