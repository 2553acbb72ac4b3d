using AS.Exceptions;
using AS.Model;
using AS.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace AS.Service.Impl
{
    public class UserServiceImpl : BaseService, IUserService
    {
        /// <summary>
        /// 登录令牌 => 用户id
        /// </summary>
        private static readonly ConcurrentDictionary<string, int> tokens = new ConcurrentDictionary<string, int>();

        /// <summary>
        /// 初始化：id 1 为厂家账号，id 2 为管理员账号
        /// </summary>
        public void Init()
        {
            if (GetDB().Table<User>().Count() == 0)
            {
                int createTime = TimeUtil.GetUnixTime();
                List<User> users = new List<User>();
                users.Add(new User() { Id = 1, Username = "factory", Password = "factory", Group = User.ROLE_FACTORY, CreateAt = createTime, UpdateAt = createTime });
                users.Add(new User() { Id = 2, Username = "Admin", Password = "123456", Group = User.ROLE_ADMIN, CreatorId = 1, CreateAt = createTime, UpdateAt = createTime });
                GetDB().InsertAll(users, true);
            }
        }

        /// <summary>
        /// 统计用户数（不含厂家账号）
        /// </summary>
        public int Count()
        {
            return GetDB().Table<User>().Where(user => user.Group != User.ROLE_FACTORY).Count();
        }

        /// <summary>
        /// 创建用户，用户名不能重复
        /// </summary>
        public User CreateUser(int creatorId, string group, string username, string password)
        {
            CheckUsername(username, 0);
            User user = new User() { Group = group, Username = username, Password = password, CreatorId = creatorId };
            user.CreateAt = user.UpdateAt = TimeUtil.GetUnixTime();
            GetDB().Insert(user);
            return user;
        }

        public User ModifiedUsername(int userId, string username)
        {
            CheckUsername(username, userId);
            User user = GetExisting(userId);
            user.Username = username;
            return Save(user);
        }

        public User ChangeOtherPassword(int userId, string password)
        {
            User user = GetExisting(userId);
            user.Password = password;
            return Save(user);
        }

        public User ChangeOwnPassword(int userId, string originalPassword, string newPassword)
        {
            User user = GetExisting(userId);
            if (user.Password != originalPassword)
                throw new BizException(-2, "原密码错误");
            user.Password = newPassword;
            return Save(user);
        }

        public void DeleteUsers(List<int> userIds)
        {
            foreach (int userId in userIds)
                GetDB().Delete<User>(userId);
        }

        /// <summary>
        /// 根据Id查询，没有时返回空用户（Id 为 0）
        /// </summary>
        public User GetById(int userId)
        {
            return GetDB().Table<User>().Where(user => user.Id == userId).FirstOrDefault() ?? new User();
        }

        /// <summary>
        /// 登录，返回带令牌的用户
        /// </summary>
        public User Login(string username, string password, int remember)
        {
            User user = GetDB().Table<User>().Where(tmpUser => tmpUser.Username == username).FirstOrDefault();
            if (user == null || user.Password != password)
                throw new BizException(-1, "用户名或密码错误");
            user.Remember = remember;
            user.LoginAt = TimeUtil.GetUnixTime();
            Save(user);
            user.Token = Guid.NewGuid().ToString("N");
            tokens[user.Token] = user.Id;
            return user;
        }

        public User GetUserByToken(string token)
        {
            if (token == null || !tokens.TryGetValue(token, out int userId) || GetById(userId).Id == 0)
                throw new BizException(-1001, "登录已失效，请重新登录");
            User user = GetById(userId);
            user.Token = token;
            return user;
        }

        public List<User> GetRememberedUsers()
        {
            return GetDB().Table<User>().Where(user => user.Remember == 1).OrderBy(user => user.Id).ToList();
        }

        /// <summary>
        /// 分页查询（不含厂家账号）
        /// </summary>
        public List<User> Search(int page = 1, int size = 10)
        {
            return GetDB().Table<User>().Where(user => user.Group != User.ROLE_FACTORY).OrderBy(user => user.Id).Skip((page - 1) * size).Take(size).ToList();
        }

        /// <summary>
        /// 用户列表：厂家账号看到全部，其他人看不到厂家账号
        /// </summary>
        public List<User> All(int userId)
        {
            var query = GetDB().Table<User>();
            if (!GetById(userId).IsAS())
                query = query.Where(user => user.Group != User.ROLE_FACTORY);
            return query.OrderBy(user => user.Id).ToList();
        }

        public User GetAdmin()
        {
            return GetDB().Table<User>().Where(user => user.Group == User.ROLE_ADMIN).OrderBy(user => user.Id).FirstOrDefault();
        }

        /// <summary>
        /// 测试用：每个角色一个账号
        /// </summary>
        public void Mock()
        {
            foreach (string group in new[] { User.ROLE_ADVANCED_USER, User.ROLE_USER })
            {
                if (GetDB().Table<User>().Where(user => user.Username == group).Count() == 0)
                    CreateUser(GetAdmin().Id, group, group, "123456");
            }
        }

        /// <summary>
        /// 从 U 盘读到的用户中导入选中的；同名用户以导入的为准
        /// </summary>
        public void ImportUser(List<int> userIdList)
        {
            foreach (User imported in (GlobalData.Users ?? new List<User>()).Where(user => userIdList.Contains(user.Id)))
            {
                User user = GetDB().Table<User>().Where(tmpUser => tmpUser.Username == imported.Username).FirstOrDefault();
                if (user == null)
                {
                    CreateUser(imported.CreatorId, imported.Group, imported.Username, imported.Password);
                    continue;
                }
                user.Group = imported.Group;
                user.Password = imported.Password;
                Save(user);
            }
        }

        /// <summary>
        /// 选中的用户中已存在的用户名
        /// </summary>
        public List<string> CheckUserExist(List<int> userIdList)
        {
            return (GlobalData.Users ?? new List<User>())
                .Where(user => userIdList.Contains(user.Id))
                .Select(user => user.Username)
                .Where(username => GetDB().Table<User>().Where(tmpUser => tmpUser.Username == username).Count() > 0)
                .ToList();
        }

        private void CheckUsername(string username, int userId)
        {
            if (GetDB().Table<User>().Where(user => user.Username == username && user.Id != userId).Count() > 0)
                throw new BizException(-3, "用户名" + username + "已存在");
        }

        private User GetExisting(int userId)
        {
            User user = GetById(userId);
            if (user.Id == 0)
                throw new BizException(-4, "用户不存在");
            return user;
        }

        private User Save(User user)
        {
            user.UpdateAt = TimeUtil.GetUnixTime();
            GetDB().Update(user);
            return user;
        }
    }
}
