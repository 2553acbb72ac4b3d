/*
 * Declares worktable operations: initialization, listing, saving a list on a user's behalf, and
 * lookup by id.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface IWorktableService
    {
        //初始化
        void Init();

        //查询全部
        List<Worktable> All();

        List<Worktable> SaveWorktable(List<Worktable> worktables, User user);

        Worktable GetWorktableById(int worktableId);
    }
}
