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
    public class ProtocolTests
    {
        private readonly AppFixture app;

        public ProtocolTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Every access logs in again and returns that login's token.
        /// </summary>
        private string Admin => app.Login("Admin", "123456");

        /// <summary>Signs in a user of the group, made on first use.</summary>
        private string As(string group)
        {
            // The add result is not checked, so on later calls the user already exists and only
            // the login matters.
            app.PostAs(Admin, "/api/user/add", ("group", group), ("username", "p_" + group), ("password", "pw"));
            return app.Login("p_" + group, "pw");
        }

        /// <summary>
        /// The defaults pass every check. Each call in CreateChecksItsFormat overrides a single
        /// field to reach a single error code.
        /// </summary>
        private static (string, string)[] Create(string name, string cartridge = "5", string tube = "10ml_Selredex", string volume = "100")
        {
            return new[] { ("name", name), ("cartridge", cartridge), ("pre_packaged", "1"), ("elution_tube_info", "1.5ml_Selredex"),
                ("reagent_tube_info", "1.5ml_Selredex"), ("sample_tube_info", tube), ("reagent_volume", "50"), ("sample_volume", volume), ("remark", "") };
        }

        private JObject Get(string token, int id)
        {
            return (JObject)app.GetAs(token, "/api/protocol/get?protocol_id=" + id)["data"];
        }

        [Fact]
        public void CreateChecksItsFormat()
        {
            // The tests share one fixture, so protocol names must be unique across the whole
            // collection. Reusing a name elsewhere would give -5.
            var created = app.PostAs(Admin, "/api/protocol/create", Create("创建的程序"));
            Assert.Equal(0, (int)created["code"]);
            // The create answer carries sample_tube_info as a JSON string of the tube, with volume
            // 10 for "10ml_Selredex". Get returns only the tube name.
            Assert.Equal(10f, (float)JObject.Parse((string)created["data"]["sample_tube_info"])["volume"]);
            Assert.Equal("10ml_Selredex", (string)Get(Admin, (int)created["data"]["id"])["sample_tube_info"]);

            // The codes in order are: empty name -1, cartridge 6 -2, empty tube -3, volume 0 -4,
            // duplicate name -5, unknown tube -6.
            Assert.Equal(-1, (int)app.PostAs(Admin, "/api/protocol/create", Create(""))["code"]);
            Assert.Equal(-2, (int)app.PostAs(Admin, "/api/protocol/create", Create("c", cartridge: "6"))["code"]);
            Assert.Equal(-3, (int)app.PostAs(Admin, "/api/protocol/create", Create("c", tube: ""))["code"]);
            Assert.Equal(-4, (int)app.PostAs(Admin, "/api/protocol/create", Create("c", volume: "0"))["code"]);
            // This only fails because the name was already created at the top of this test.
            Assert.Equal(-5, (int)app.PostAs(Admin, "/api/protocol/create", Create("创建的程序"))["code"]);
            Assert.Equal(-6, (int)app.PostAs(Admin, "/api/protocol/create", Create("c", tube: "3ml_None"))["code"]);
        }

        [Fact]
        public void AllAndGetSeparateTheFactory()
        {
            // This assumes the database already holds at least 300 protocols.
            Assert.True(app.GetAs(Admin, "/api/protocol/all")["data"].Count() >= 300);
            // The factory account sees only protocols whose creator_id is 1.
            Assert.All(app.GetAs(app.Login("factory", "factory"), "/api/protocol/all")["data"], p => Assert.Equal(1, (int)p["creator_id"]));
            var protocol = Get(Admin, 1);
            Assert.Equal("Protocol 5 well1", (string)protocol["name"]);
            Assert.Equal("01:00:00", (string)protocol["expected_run_time"]);
            Assert.NotEmpty(protocol["steps"]);
            // A request with no protocol_id gives -1.
            Assert.Equal(-1, (int)app.GetAs(Admin, "/api/protocol/get")["code"]);
        }

        [Fact]
        public void SaveNewAndExistingByRole()
        {
            int id = (int)app.PostAs(Admin, "/api/protocol/create", Create("保存的程序"))["data"]["id"];
            var protocol = Get(Admin, id);
            protocol["remark"] = "edited";
            protocol["steps"] = Get(Admin, 1)["steps"];
            // On Admin's protocol, user is refused with -5 and advanced_user with -6.
            Assert.Equal(-5, (int)app.PostAs(As("user"), "/api/protocol/save", ("protocol", protocol.ToString()))["code"]);
            Assert.Equal(-6, (int)app.PostAs(As("advanced_user"), "/api/protocol/save", ("protocol", protocol.ToString()))["code"]);
            // Rewriting creator_name in the body does not change the answer. It is still -6.
            var claimed = (JObject)protocol.DeepClone();
            claimed["creator_name"] = "p_advanced_user";
            Assert.Equal(-6, (int)app.PostAs(As("advanced_user"), "/api/protocol/save", ("protocol", claimed.ToString()))["code"]);

            var saved = app.PostAs(Admin, "/api/protocol/save", ("protocol", protocol.ToString()));
            Assert.Equal(0, (int)saved["code"]);
            Assert.Equal("edited", (string)Get(Admin, id)["remark"]);
            Assert.Equal(Get(Admin, 1)["steps"].Count(), Get(Admin, id)["steps"].Count());

            // An id of 0 saves as a new protocol, and its creator becomes the saving user, not the
            // one named in the body.
            protocol["id"] = 0;
            protocol["name"] = "新的程序";
            int newId = (int)app.PostAs(As("advanced_user"), "/api/protocol/save", ("protocol", protocol.ToString()))["data"]["id"];
            Assert.Equal("p_advanced_user", (string)Get(Admin, newId)["creator_name"]);

            // On save, cartridge 6 gives -4, while create gives -2 for the same value.
            protocol["cartridge"] = 6;
            Assert.Equal(-4, (int)app.PostAs(Admin, "/api/protocol/save", ("protocol", protocol.ToString()))["code"]);
            Assert.Equal(-1, (int)app.PostAs(Admin, "/api/protocol/save")["code"]);
        }

        [Fact]
        public void SaveAsCopiesWithItsSteps()
        {
            var copy = app.PostAs(Admin, "/api/protocol/save-as", ("protocol_id", "1"), ("protocol_name", "另存的程序"));
            Assert.Equal(0, (int)copy["code"]);
            Assert.Equal(Get(Admin, 1)["steps"].Count(), copy["data"]["steps"].Count());
            // A second save-as with the same name gives -4. A missing name gives -2, and an
            // unknown protocol_id gives -3.
            Assert.Equal(-4, (int)app.PostAs(Admin, "/api/protocol/save-as", ("protocol_id", "1"), ("protocol_name", "另存的程序"))["code"]);
            Assert.Equal(-2, (int)app.PostAs(Admin, "/api/protocol/save-as", ("protocol_id", "1"))["code"]);
            Assert.Equal(-3, (int)app.PostAs(Admin, "/api/protocol/save-as", ("protocol_id", "99999"), ("protocol_name", "x"))["code"]);
        }

        [Fact]
        public void FavoritesAreSetAndCleared()
        {
            // The answer carries the stored favorites value.
            Assert.Equal(0, (int)app.PostAs(Admin, "/api/protocol/favorites", ("protocol_id", "2"), ("favorites", "0"))["data"]["favorites"]);
            Assert.Equal(0, (int)Get(Admin, 2)["favorites"]);
            app.PostAs(Admin, "/api/protocol/favorites", ("protocol_id", "2"), ("favorites", "1"));
            Assert.Equal(1, (int)Get(Admin, 2)["favorites"]);
            Assert.Equal(-1, (int)app.PostAs(Admin, "/api/protocol/favorites", ("protocol_id", "99999"), ("favorites", "1"))["code"]);
        }

        [Fact]
        public void DeleteByOwnerOrAdmin()
        {
            string advanced = As("advanced_user");
            int own = (int)app.PostAs(advanced, "/api/protocol/create", Create("自己的程序"))["data"]["id"];
            int others = (int)app.PostAs(Admin, "/api/protocol/create", Create("别人的程序"))["data"]["id"];
            Assert.Equal(-1, (int)app.PostAs(As("user"), "/api/protocol/delete", ("protocol_ids", own.ToString()))["code"]);
            // The advanced user sends both ids, but only its own protocol is deleted.
            app.PostAs(advanced, "/api/protocol/delete", ("protocol_ids", $"{own},{others}"));
            // Getting a deleted protocol still answers, with id 0.
            Assert.Equal(0, (int)Get(Admin, own)["id"]);
            Assert.Equal(others, (int)Get(Admin, others)["id"]);
            app.PostAs(Admin, "/api/protocol/delete", ("protocol_ids", others.ToString()));
            Assert.Equal(0, (int)Get(Admin, others)["id"]);
        }

        [Fact]
        public void SearchFiltersAndOrders()
        {
            app.PostAs(Admin, "/api/protocol/create", Create("搜索甲"));
            app.PostAs(Admin, "/api/protocol/create", Create("搜索乙"));
            // With collation=protocol_name, order 1 lists the names ascending and order 0
            // descending, as the two asserts below show.
            string query = "/api/protocol/search?protocol_name=" + Uri.EscapeDataString("搜索") + "&collation=protocol_name&order=";
            Assert.Equal(new[] { "搜索甲", "搜索乙" }, app.GetAs(Admin, query + "1")["data"].Select(p => (string)p["name"]));
            Assert.Equal(new[] { "搜索乙", "搜索甲" }, app.GetAs(Admin, query + "0")["data"].Select(p => (string)p["name"]));

            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // username matches a part of the name ("Adm"). The date range is inclusive of today.
            Assert.Equal(2, app.GetAs(Admin, query + $"1&username=Adm&start_date={today}&ending_date={today}")["data"].Count());
            Assert.Empty(app.GetAs(Admin, query + "1&username=nobody")["data"]);
            Assert.Empty(app.GetAs(Admin, query + "1&ending_date=2000-01-01")["data"]);
            Assert.Empty(app.GetAs(app.Login("factory", "factory"), query + "1")["data"]);
            // An unknown collation gives -1.
            Assert.Equal(-1, (int)app.GetAs(Admin, "/api/protocol/search?collation=size")["code"]);
        }

        [Fact]
        public void ExportAndImportWithEachCoverAnswer()
        {
            string admin = Admin;
            int first = (int)app.PostAs(admin, "/api/protocol/create", Create("导出甲"))["data"]["id"];
            int second = (int)app.PostAs(admin, "/api/protocol/create", Create("导出乙"))["data"]["id"];
            // Export writes each protocol as "<name>_<username>.cht" under Protocols/<username>/.
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/U disk/Leap-Pure S24/Protocols/Admin/";
            int from = app.Mark();
            Assert.Equal(0, (int)app.PostAs(admin, "/api/protocol/export", ("protocol_ids", $"{first},{second}"))["code"]);
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            Assert.True(File.Exists(dir + "导出甲_Admin.cht") && File.Exists(dir + "导出乙_Admin.cht"));
            Assert.Contains(app.GetAs(admin, "/api/protocol/return-directory")["data"], d => ((string)d).EndsWith("Admin"));
            Assert.Equal(-1, (int)app.GetAs(As("user"), "/api/protocol/return-directory")["code"]);
            var files = app.GetAs(admin, "/api/protocol/select-path")["data"];
            // Each select-path entry carries the exported protocol's id and its steps.
            Assert.Contains(files, p => (int)p["id"] == first && p["steps"] != null);

            // cancel (2): nothing changes; keep (1): the existing stays; cover all (0): both are replaced
            foreach (var (answer, sameIds) in new[] { ("2", true), ("1", true), ("0", false) })
            {
                from = app.Mark();
                app.PostAs(admin, "/api/protocol/import", ("protocol_ids", $"{first},{second}"));
                app.WaitFor((int)Constant.MessageType.MSG_REPEAT_FILE, from);
                app.Post("/api/file/cover", ("is_cover", answer));
                // Cancel ends with its own message, and keep and cover end with success.
                app.WaitFor(answer == "2" ? (int)Constant.MessageType.MSG_CANCEL_REPLACE_FILE : (int)Constant.MessageType.MSG_SUCCESS, from);
                // Each round waits for isCover to return to None, because the next import asks
                // again.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => Bridge.Instance.isCover == (int)DataCoverType.None, 5000));
                // Only cover all gives the first protocol a new id. Get on the old id then answers
                // id 0.
                Assert.Equal(sameIds, (int)Get(admin, first)["id"] == first);
            }
            var names = app.GetAs(admin, "/api/protocol/all")["data"].Select(p => (string)p["name"]).ToList();
            Assert.Single(names, n => n == "导出甲");
            Assert.Single(names, n => n == "导出乙");

            // After the replaced copy is deleted, importing the file again ends in a single
            // success entry with no repeat prompt.
            int replaced = (int)app.GetAs(admin, "/api/protocol/all")["data"].Single(p => (string)p["name"] == "导出甲")["id"];
            app.PostAs(admin, "/api/protocol/delete", ("protocol_ids", replaced.ToString()));
            app.GetAs(admin, "/api/protocol/select-path");
            from = app.Mark();
            app.PostAs(admin, "/api/protocol/import", ("protocol_ids", first.ToString()));
            Assert.Single(app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from)["data"]);

            // a failed import changes nothing: of two files of another user, the first covers its maker's
            // protocol, the second is refused (-4) since Admin imported it once before
            string user = As("user");
            int third = (int)app.PostAs(user, "/api/protocol/create", Create("导出丙"))["data"]["id"];
            int fourth = (int)app.PostAs(user, "/api/protocol/create", Create("导出丁"))["data"]["id"];
            from = app.Mark();
            app.PostAs(user, "/api/protocol/export", ("protocol_ids", $"{third},{fourth}"));
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            var listed = app.GetAs(admin, "/api/protocol/select-path?user_directory_name=p_user")["data"];
            // The listing order is not fixed. "covered" is the protocol behind the first listed
            // file, found by its name, and "refused" is the file id of the second.
            var (covered, refused) = (string)listed[0]["name"] == "导出丙" ? (third, (int)listed[1]["id"]) : (fourth, (int)listed[1]["id"]);
            from = app.Mark();
            app.PostAs(admin, "/api/protocol/import", ("protocol_ids", refused.ToString()));
            app.WaitFor((int)Constant.MessageType.MSG_REPEAT_FILE, from);
            app.Post("/api/file/cover", ("is_cover", "0"));
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            // The listing is read again after the first import before its ids are used.
            listed = app.GetAs(admin, "/api/protocol/select-path?user_directory_name=p_user")["data"];
            from = app.Mark();
            app.PostAs(admin, "/api/protocol/import", ("protocol_ids", $"{listed[0]["id"]},{listed[1]["id"]}"));
            app.WaitFor((int)Constant.MessageType.MSG_REPEAT_FILE, from);
            app.Post("/api/file/cover", ("is_cover", "0"));
            // The two-file import ends in failure as a whole.
            app.WaitFor((int)Constant.MessageType.MSG_FAILURE, from);
            Assert.Equal(covered, (int)Get(user, covered)["id"]);
        }
    }
}
