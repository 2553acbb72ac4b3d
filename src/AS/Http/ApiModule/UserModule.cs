/*
 * Exposes user-account HTTP endpoints under the "/user" base path as Nancy routes registered in
 * the constructor. Handlers read their arguments from the form body or query string. Most of them
 * resolve IUserService from App.ServiceProvider on each request and wrap its result in the base
 * class's Success, Error or Failure responses. Several routes look up the signed-in account with
 * GetCurrentUser, and the import and export routes also require that account's Group to be
 * "factory". The "/select-path", "/select-user" and "/import" routes read GlobalData.Users or pass
 * ids for import.
 */
using AS.Model;
using AS.Service;
using AS.Utils;
using Microsoft.Extensions.DependencyInjection;
using Nancy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

namespace AS.Http
{
    public class UserModule : BaseApi
    {
        /// <summary>
        /// All routes are registered in the constructor, so they exist once Nancy builds the
        /// module, and each path is relative to "/user", so "/login" is served at "/user/login".
        /// </summary>
        public UserModule() : base("/user")
        {
            Get<string>("/get-remembered-users", parameters =>
            {
                List<User> users = App.ServiceProvider.GetService<IUserService>().GetRememberedUsers();
                return Success(users, "获取成功");
            });


            Post<string>("/login", parameters =>
            {
                string username = Request.Form["username"];
                string password = Request.Form["password"];
                // The form value is dynamic, so assigning it to an int converts it, and Login
                // receives it as an int alongside the credentials.
                int remember = Request.Form["remember"];
                User user = App.ServiceProvider.GetService<IUserService>().Login(username, password, remember);
                return Success(user, "登录成功");
            });

            Get<string>("/all", parameters =>
            {
                User user = GetCurrentUser();
                // Only the current user's Id is passed to All, and the route applies no filtering
                // of its own.
                List<User> users = App.ServiceProvider.GetService<IUserService>().All(user.Id);
                return Success(users, "查询用户列表成功");
            });

            Post<string>("/add", parameters =>
            {
                string group = Request.Form["group"];
                string username = Request.Form["username"];
                string password = Request.Form["password"];
                // The creating account's Id is passed together with the new account's group,
                // username and password.
                User user = App.ServiceProvider.GetService<IUserService>().CreateUser(GetCurrentUser().Id, group, username, password);
                return Success(user, "添加用户成功");
            });

            Post<string>("/modified-username", parameters =>
            {
                if (GetCurrentUser() == null)
                {
                    return Error(-1, "未登录");
                }
                // user_id selects the account to rename, which need not be the logged-in account.
                int userId = Request.Form["user_id"];
                string username = Request.Form["username"];
                User user = App.ServiceProvider.GetService<IUserService>().ModifiedUsername(userId, username);
                return Success(user, "修改用户名成功");
            });

            Post<string>("/change-password", parameters =>
            {
                int userId = Request.Form["user_id"];
                string originalPassword = Request.Form["original_password"];
                string newPassword = Request.Form["new_password"];
                User user = new User();
                // There are two modes. An empty original_password with a non-empty new_password
                // resets the account named by user_id. Any other combination changes the caller's
                // own password against original_password. For example, original "" and new "abc"
                // with user_id 5 calls ChangeOtherPassword(5, "abc").
                if (String.IsNullOrEmpty(originalPassword) && !String.IsNullOrEmpty(newPassword))
                {
                    if (GetCurrentUser() == null)
                    {
                        return Error(-1, "未登录");
                    }
                    user = App.ServiceProvider.GetService<IUserService>().ChangeOtherPassword(userId, newPassword);
                }
                else
                {
                    // In own-password mode the form's user_id is discarded and replaced by the
                    // logged-in account's Id.
                    userId = GetCurrentUser().Id;
                    user = App.ServiceProvider.GetService<IUserService>().ChangeOwnPassword(userId, originalPassword, newPassword);
                }
                return Success(user, "修改密码成功");
            });

            Post<string>("/delete", parameters =>
            {
                if (GetCurrentUser() == null)
                {
                    return Error(-1, "未登录");
                }
                int userId = Request.Form["user_id"];
                // Ids 1 and 2 are never added, so posting either sends an empty list to
                // DeleteUsers and still reports success.
                List<int> users = new List<int>();
                if (userId != 1 && userId != 2)
                {
                    users.Add(userId);
                }
                App.ServiceProvider.GetService<IUserService>().DeleteUsers(users);
                return Success(null, "删除成功");
            });

            Get<string>("/search", parameters =>
            {
                // Missing query values fall back to page 1 and size 10, and values below 1 are
                // reset the same way, so page=0&size=-3 becomes page 1 and size 10.
                int page = Request.Query["page"] ?? 1;
                int size = Request.Query["size"] ?? 10;
                if (page < 1)
                {
                    page = 1;
                }
                if (size < 1)
                {
                    size = 10;
                }
                List<User> users = App.ServiceProvider.GetService<IUserService>().Search(page, size);
                // total comes from a separate Count call rather than from the page returned by
                // Search.
                return Success(new Dictionary<string, object> { { "page", page }, { "size", size }, { "total", App.ServiceProvider.GetRequiredService<IUserService>().Count() }, { "data", users } }, "操作成功");
            });

            Get<string>("/info", parameters =>
            {
                // Returns the current user directly through AS.Utils.Result instead of the base
                // class helper.
                return AS.Utils.Result.Success(GetCurrentUser(), "操作成功");
            });

            Get<string>("/select-path", parameters =>
            {
                User user = GetCurrentUser();
                // Only an account whose Group equals "factory" exactly, compared case-sensitively,
                // may use this route.
                if (!"factory".Equals(user.Group))
                {
                    return Error(-1, "不是$AS，不能进行用户导入");
                }

                // The return value of GetFiles is not used, and the response sends
                // GlobalData.Users as it stands after the call.
                FileUtil.GetFiles("\\User", null);

                return Success(GlobalData.Users, "查询用户信息成功");
            });

            Get<string>("/select-user", parameters =>
            {
                User user = GetCurrentUser();
                if (!"factory".Equals(user.Group))
                {
                    return Error(-1, "不是$AS，不能进行用户导入");
                }

                string user_ids = Request.Query["user_ids"];
                // Fails with code -2 when no ids were sent or when GlobalData.Users is null.
                if (String.IsNullOrEmpty(user_ids) || GlobalData.Users == null)
                {
                    return Error(-2, "没有要导入的用户");
                }

                string[] ids = user_ids.Split(',');
                List<int> userIds = new List<int>();
                for (int i = 0; i < ids.Length; i++)
                {
                    // Each comma-separated piece is converted with Convert.ToInt32, so "3,7" gives
                    // [3, 7], and a non-numeric piece throws FormatException.
                    userIds.Add(Convert.ToInt32((ids[i])));
                }

                // An empty result means none of the ids already exist. Otherwise the existing
                // entries come back in a Failure with code -3.
                List<string> repeatUsers = App.ServiceProvider.GetService<IUserService>().CheckUserExist(userIds);
                if (repeatUsers.Count == 0)
                {
                    return Success(null, "没有重复用户");
                }

                return Failure(-3, "重复用户", repeatUsers);
            });

            Post<string>("/export", parameters =>
            {
                User user = GetCurrentUser();
                if (!"factory".Equals(user.Group))
                {
                    return Error(-1, "不是$AS，不能进行用户导出");
                }

                string userIds = Request.Form["user_ids"];

                string[] ids = userIds.Split(',');
                List<User> users = new List<User>();
                for (int i = 0; i < ids.Length; i++)
                {
                    User exportUser = App.ServiceProvider.GetService<IUserService>().GetById(int.Parse(ids[i]));
                    // A fetched user with Id 0 counts as not found, and the export stops before
                    // any file is written.
                    if (exportUser.Id == 0) return Error(-1, string.Format("没有id为{0}的程序", int.Parse(ids[i])));
                    users.Add(exportUser);
                }
                // The collected users are serialized into one JSON string and passed to FileUtil
                // with the "\\User" folder argument.
                FileUtil.ExportUsersFile(Newtonsoft.Json.JsonConvert.SerializeObject(users), "\\User");
                return Success(null, "导出成功");
            });

            Post<string>("/import", parameters =>
            {
                User user = GetCurrentUser();
                if (!"factory".Equals(user.Group))
                {
                    return Error(-1, "不是$AS，不能进行用户导入");
                }

                string userIds = Request.Form["user_ids"];
                if (String.IsNullOrEmpty(userIds))
                {
                    // An empty user_ids returns Failure -1 before any parsing.
                    return Failure(-1, "没有要导入的用户");
                }

                string[] ids = userIds.Split(',');
                List<int> users = new List<int>();
                for (int i = 0; i < ids.Length; i++)
                {
                    users.Add(Convert.ToInt32((ids[i])));
                }
                // ImportUser receives only the parsed ids, and this route does not call
                // CheckUserExist first.
                App.ServiceProvider.GetService<IUserService>().ImportUser(users);
                return Success(null, "导入用户成功");
            });
        }
    }

}
