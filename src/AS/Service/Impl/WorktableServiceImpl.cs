/*
 * Manages the worktable position table. Init seeds fourteen default rows when the table is empty.
 * All reads every row in id order. SaveWorktable writes back an edited list, marks the rows whose
 * content changed, and returns the table as stored afterwards.
 */
using AS.Model;
using AS.Service.Impl;
using AS.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AS.Service.Impl
{
    public class WorktableServiceImpl : BaseService, IWorktableService
    {

        public void Init()
        {
            var query = GetDB().Table<Worktable>();
            // Seeding happens only on an empty table, so calling Init again leaves existing rows
            // alone.
            if (query.Count() == 0)
            {
                // All seeded rows share one creation time.
                int createTime = TimeUtil.GetUnixTime();
                List<Worktable> worktables = new List<Worktable>();
                worktables.Add(new Worktable() { Type = "tips", Labware = 0, Y = 215, Z = 90, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "magnetic_sleeve", Labware = 0, Y = 240, Z = 90, CreateAt = createTime, UpdateAt = createTime });
                // Rows given no Y or Z keep the Worktable defaults for those fields; each of the
                // three cartridge_rack types gets rows for Labware 5, 7 and 8, with coordinates
                // only on 7.
                worktables.Add(new Worktable() { Type = "cartridge_rack_tips", Labware = 5, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_tips", Labware = 7, Y = 120, Z = 20, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_tips", Labware = 8, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_sleeve", Labware = 5, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_sleeve", Labware = 7, Y = 110, Z = 70, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_sleeve", Labware = 8, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_rod", Labware = 5, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_rod", Labware = 7, Y = 110, Z = 35, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "cartridge_rack_rod", Labware = 8, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "reagent_tube", Labware = 0, Y = 90, Z = 20, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "elution_tube", Labware = 0, Y = 105, Z = 35, CreateAt = createTime, UpdateAt = createTime });
                worktables.Add(new Worktable() { Type = "sample_tube", Labware = 0, Y = 147, Z = 35, CreateAt = createTime, UpdateAt = createTime });

                // The true argument runs the inserts in one transaction, so the defaults are added
                // together.
                GetDB().InsertAll(worktables, true);
            }
        }


        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public List<Worktable> All()
        {
            var query = GetDB().Table<Worktable>();
            if (query.Count() == 0)
            {
                // An empty table gives an empty list.
                return new List<Worktable>();
            }

            return query.OrderBy(tmpWorktable => tmpWorktable.Id).ToList();
        }




        /// <summary>
        /// 工作台保存
        /// </summary>
        public List<Worktable> SaveWorktable(List<Worktable> worktables, User user)
        {
            // The incoming list is compared as JSON with the stored rows in id order; only an
            // exact match, with the same order and the same value in every serialized field, skips
            // the writes.
            string currentWorktableString = JsonConvert.SerializeObject(All());
            string newWorktableString = JsonConvert.SerializeObject(worktables);

            if (currentWorktableString.Equals(newWorktableString))
            {
                return All();
            }

            foreach (var worktable in worktables)
            {
                // Each incoming row is compared as JSON with the stored row of the same id; a
                // missing id yields null, which never matches.
                Worktable tmpData = GetDB().Table<Worktable>().Where(tmpWorktable => tmpWorktable.Id == worktable.Id).FirstOrDefault();
                if (!JsonConvert.SerializeObject(tmpData).Equals(JsonConvert.SerializeObject(worktable)))
                {
                    // Changed rows get IsOk set to 1 and a new UpdateAt; unchanged rows keep
                    // theirs.
                    worktable.IsOk = 1;
                    worktable.UpdateAt = TimeUtil.GetUnixTime();
                }

                // Every row is written back, changed or not; Update matches on the primary key, so
                // an id with no stored row changes nothing.
                GetDB().Update(worktable);

            }

            // Returns the table as it is now stored, ordered by id.
            return All();
        }




        /// <summary>
        /// 根据id查询
        /// </summary>
        /// <param name="worktableId"></param>
        /// <returns></returns>
        public Worktable GetWorktableById(int worktableId)
        {
            // Returns null when no row has this id, whereas the run and log lookups throw.
            return GetDB().Table<Worktable>().Where(tmpWorktable => tmpWorktable.Id == worktableId).FirstOrDefault();
        }





    }
}
