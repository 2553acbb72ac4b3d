/*
 * Declares user management: initialization, counting, creation, renaming, password changes,
 * deletion, login and token lookup, remembered users, paged search, admin lookup, import and
 * existence checks.
 */
using AS.Model;
using SQLite;
using System.Collections.Generic;

namespace AS.Service
{
    internal interface IUserService
    {
        // 初始化
        void Init();

        // 统计数量
        int Count();

        // 创建用户
        User CreateUser(int creatorId, string group, string username, string password);

        User ModifiedUsername(int userId, string username);

        User ChangeOtherPassword(int userId, string password);

        /// <summary>
        /// Requires the original password alongside the new one, unlike ChangeOtherPassword, which
        /// takes only the new password.
        /// </summary>
        User ChangeOwnPassword(int userId, string originalPassword, string newPassword);

        // 删除多个用户
        void DeleteUsers(List<int> userIds);

        // 根据Id查询
        User GetById(int userId);

        /// <summary>
        /// remember is an int flag; GetRememberedUsers lists the users kept this way.
        /// </summary>
        User Login(string username, string password, int remember);

        User GetUserByToken(string token);

        List<User> GetRememberedUsers();

        // 查询全部
        List<User> Search(int page = 1, int size = 10);

        List<User> All(int userId);

        User GetAdmin();

        // 测试用
        void Mock();

        // 移动到标准
        void ImportUser(List<int> userIdList);

        /// <summary>
        /// Takes user ids and returns a list of strings for those checked.
        /// </summary>
        List<string> CheckUserExist(List<int> userIdList);
    }
}
