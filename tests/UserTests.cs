using AS.Hardware;
using AS.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class UserTests
    {
        private readonly AppFixture app;

        public UserTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Each use logs in again and so gets a fresh token.
        /// </summary>
        private string Admin => app.Login("Admin", "123456");

        private int AddUser(string username, string password, string group = "user")
        {
            var added = app.PostAs(Admin, "/api/user/add", ("group", group), ("username", username), ("password", password));
            // On failure, the server's message is shown.
            Assert.True((int)added["code"] == 0, (string)added["message"]);
            return (int)added["data"]["id"];
        }

        [Fact]
        public void LoginChecksThePasswordAndRemembers()
        {
            // A wrong password and an unknown user answer the same code, -1.
            Assert.Equal(-1, (int)app.Post("/api/user/login", ("username", "Admin"), ("password", "wrong"), ("remember", "1"))["code"]);
            Assert.Equal(-1, (int)app.Post("/api/user/login", ("username", "nobody"), ("password", "123456"), ("remember", "1"))["code"]);

            var login = app.Post("/api/user/login", ("username", "Admin"), ("password", "123456"), ("remember", "1"));
            Assert.Equal(0, (int)login["code"]);
            Assert.False(string.IsNullOrEmpty((string)login["data"]["token"]));
            // "remember" = "1" puts the user on a list that is read without a token.
            Assert.Contains(app.Get("/api/user/get-remembered-users")["data"], u => (string)u["username"] == "Admin");
        }

        [Fact]
        public void InfoNeedsAValidToken()
        {
            var info = app.GetAs(Admin, "/api/user/info");
            Assert.Equal("Admin", (string)info["data"]["username"]);
            // There are two codes here: -1000 with no token, and -1001 with a token the program
            // doesn't know.
            Assert.Equal(-1000, (int)app.Get("/api/user/info")["code"]);
            Assert.Equal(-1001, (int)app.GetAs("no-such-token", "/api/user/info")["code"]);
        }

        [Fact]
        public void AllAndSearchHideTheFactoryAccountFromOthers()
        {
            AddUser("search1", "pw");
            AddUser("search2", "pw");
            // Admin's list leaves out the "factory" group; the factory's own list includes it.
            Assert.DoesNotContain(app.GetAs(Admin, "/api/user/all")["data"], u => (string)u["group"] == "factory");
            Assert.Contains(app.GetAs(app.Login("factory", "factory"), "/api/user/all")["data"], u => (string)u["group"] == "factory");

            // Page 1 of size 2 holds Admin first. "total" counts every user Admin can see, not the
            // page.
            var page = app.GetAs(Admin, "/api/user/search?page=1&size=2")["data"];
            Assert.Equal(2, page["data"].Count());
            Assert.Equal("Admin", (string)page["data"][0]["username"]);
            Assert.Equal(app.GetAs(Admin, "/api/user/all")["data"].Count(), (int)page["total"]);
        }

        [Fact]
        public void AddRenameAndChangePasswords()
        {
            int id = AddUser("tester", "pw1");
            // A username that is taken answers -3.
            Assert.Equal(-3, (int)app.PostAs(Admin, "/api/user/add", ("group", "user"), ("username", "tester"), ("password", "x"))["code"]);

            Assert.Equal("tester2", (string)app.PostAs(Admin, "/api/user/modified-username", ("user_id", id.ToString()), ("username", "tester2"))["data"]["username"]);
            string token = app.Login("tester2", "pw1");
            // Changing one's own password needs the original one; a wrong one answers -2.
            Assert.Equal(-2, (int)app.PostAs(token, "/api/user/change-password", ("original_password", "bad"), ("new_password", "pw2"))["code"]);
            Assert.Equal(0, (int)app.PostAs(token, "/api/user/change-password", ("original_password", "pw1"), ("new_password", "pw2"))["code"]);
            app.Login("tester2", "pw2");

            // With a user_id, the admin sets the password without the original one.
            Assert.Equal(0, (int)app.PostAs(Admin, "/api/user/change-password", ("user_id", id.ToString()), ("new_password", "pw3"))["code"]);
            app.Login("tester2", "pw3");
        }

        [Fact]
        public void DeleteKeepsTheFirstTwoAccounts()
        {
            int id = AddUser("deleted", "pw");
            // Without a token these routes answer -1000 before looking at the user.
            Assert.Equal(-1000, (int)app.Post("/api/user/delete", ("user_id", id.ToString()))["code"]);
            Assert.Equal(-1000, (int)app.Post("/api/user/modified-username", ("user_id", id.ToString()), ("username", "renamed"))["code"]);
            Assert.Equal(-1000, (int)app.Post("/api/user/change-password", ("user_id", id.ToString()), ("new_password", "x"))["code"]);
            app.Login("deleted", "pw");
            // Deleting ids 1 and 2 answers 0, yet both accounts stay.
            foreach (var userId in new[] { "1", "2", id.ToString() })
                Assert.Equal(0, (int)app.PostAs(Admin, "/api/user/delete", ("user_id", userId))["code"]);
            // The factory's list is read here because it hides no group.
            var users = app.GetAs(app.Login("factory", "factory"), "/api/user/all")["data"];
            Assert.Contains(users, u => (int)u["id"] == 1);
            Assert.Contains(users, u => (int)u["id"] == 2);
            Assert.DoesNotContain(users, u => (int)u["id"] == id);
        }

        [Fact]
        public void OnlyTheFactoryMovesUsers()
        {
            string admin = Admin;
            // Any login but the factory's gets -1 on all four routes.
            Assert.Equal(-1, (int)app.PostAs(admin, "/api/user/export", ("user_ids", "2"))["code"]);
            Assert.Equal(-1, (int)app.GetAs(admin, "/api/user/select-path")["code"]);
            Assert.Equal(-1, (int)app.GetAs(admin, "/api/user/select-user?user_ids=2")["code"]);
            Assert.Equal(-1, (int)app.PostAs(admin, "/api/user/import", ("user_ids", "2"))["code"]);
        }

        [Fact]
        public void ExportAndImportUsersThroughTheUDisk()
        {
            string factory = app.Login("factory", "factory");
            int id = AddUser("moved", "before");
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/U disk/Leap-Pure S24/User/moved.cht";
            // The file is removed first, so the first export writes without asking about a
            // repeated file.
            File.Delete(file);

            // The mark is taken before the request, so a message sent at once is still matched.
            int from = app.Mark();
            Assert.Equal(0, (int)app.PostAs(factory, "/api/user/export", ("user_ids", id.ToString()))["code"]);
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            Assert.True(File.Exists(file));

            // a repeated file waits for the answer: keep the existing one, then cover it
            app.PostAs(Admin, "/api/user/change-password", ("user_id", id.ToString()), ("new_password", "after"));
            // Answer "1" keeps the file with "before"; answer "0" overwrites it with "after".
            foreach (var (answer, password) in new[] { ("1", "before"), ("0", "after") })
            {
                from = app.Mark();
                app.PostAs(factory, "/api/user/export", ("user_ids", id.ToString()));
                app.WaitFor((int)Constant.MessageType.MSG_REPEAT_FILE, from);
                app.Post("/api/file/cover", ("is_cover", answer));
                app.WaitFor((int)Constant.MessageType.MSG_COVER_FILE_T, from);
                app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
                // The answer is reset after each export, so the next repeated file asks again.
                Assert.Equal(DataCoverType.None, (DataCoverType)Bridge.Instance.isCover);
                var read = app.GetAs(factory, "/api/user/select-path")["data"].Single(u => (string)u["username"] == "moved");
                Assert.Equal(password, (string)read["password"]);
            }

            // Selecting a user who still exists answers -3; once deleted, the user can be selected
            // and imported.
            Assert.Equal(-3, (int)app.GetAs(factory, $"/api/user/select-user?user_ids={id}")["code"]);
            app.PostAs(Admin, "/api/user/delete", ("user_id", id.ToString()));
            Assert.Equal(0, (int)app.GetAs(factory, $"/api/user/select-user?user_ids={id}")["code"]);
            Assert.Equal(0, (int)app.PostAs(factory, "/api/user/import", ("user_ids", id.ToString()))["code"]);
            // The imported account has the password from the last export.
            app.Login("moved", "after");
        }
    }
}
