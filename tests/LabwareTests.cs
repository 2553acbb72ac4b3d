using AS.Hardware;
using AS.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class LabwareTests
    {
        private readonly AppFixture app;

        public LabwareTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Root of the U disk folder the labware endpoints read and write. The labware type folder
        /// and the user name are appended to it, as in "Sample tube/Admin/".
        /// </summary>
        private static readonly string UDisk = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "/U disk/Leap-Pure S24/";

        /// <summary>
        /// Fields are in the order the endpoint checks them. Blanking field i must give code
        /// -(i+1), so reordering this array breaks the loop in
        /// EditChecksEachFieldAndTheDefaultTubes.
        /// </summary>
        private static (string, string)[] Edit(string id, string brand = "Brand", string volume = "2")
        {
            return new[] { ("labware_id", id), ("brand", brand), ("volume", volume), ("buttom_diameter", "3"), ("depth", "40"), ("inner_height", "38"), ("cap_height", "2") };
        }

        [Fact]
        public void SearchByTypeAndRefuseUnknownTypes()
        {
            var found = app.Get("/api/labware/search?type=sample_tube");
            Assert.Equal("查询Sample tube成功", (string)found["message"]);
            Assert.All(found["data"], l => Assert.Equal("sample_tube", (string)l["type"]));
            Assert.Contains(found["data"], l => (int)l["id"] == 3);
            Assert.Equal(-1, (int)app.Get("/api/labware/search?type=tube")["code"]);
        }

        [Fact]
        public void EditChecksEachFieldAndTheDefaultTubes()
        {
            string admin = app.Login("Admin", "123456");
            var fields = Edit("0");
            // Each pass blanks one field of an otherwise valid edit. Blanking labware_id at i = 0
            // gives -1, and blanking cap_height at i = 6 gives -7.
            for (int i = 0; i < fields.Length; i++)
            {
                var empty = Edit("1");
                empty[i] = (empty[i].Item1, "");
                Assert.Equal(-(i + 1), (int)app.PostAs(admin, "/api/labware/edit", empty)["code"]);
            }
            // With every field filled, Admin gets -8 on labware 1, while the factory account gets
            // 0 for the same id.
            Assert.Equal(-8, (int)app.PostAs(admin, "/api/labware/edit", Edit("1"))["code"]);

            string factory = app.Login("factory", "factory");
            var edited = app.PostAs(factory, "/api/labware/edit", Edit("1", "Selredex", "1.5"));
            Assert.Equal(0, (int)edited["code"]);
            Assert.Equal(40f, (float)edited["data"]["depth"]);
            Assert.Equal(-9, (int)app.PostAs(factory, "/api/labware/edit", Edit("999"))["code"]);
        }

        [Fact]
        public void ImportExportAndDeleteThroughTheUDisk()
        {
            string admin = app.Login("Admin", "123456");
            string dir = UDisk + "Sample tube/Admin/";
            Directory.CreateDirectory(dir);
            var labware = new JObject { ["id"] = 99, ["type"] = "sample_tube", ["brand"] = "Moved", ["volume"] = 5, ["buttom_diameter"] = 12, ["depth"] = 90, ["inner_height"] = 85, ["cap_height"] = 3 };
            // BinaryWriter.Write(string) writes a length prefix before the text, so the .cht file
            // holds a length-prefixed string of compact JSON, not plain text.
            using (var writer = new BinaryWriter(File.Create(dir + "5ml_Moved.cht")))
                writer.Write(labware.ToString(Formatting.None));

            Assert.Contains(app.GetAs(admin, "/api/labware/return-directory?labware_type=sample_tube")["data"], d => ((string)d).EndsWith("Admin"));
            Assert.Contains(app.GetAs(admin, "/api/labware/select-path?labware_type=sample_tube")["data"], l => (string)l["brand"] == "Moved");
            // Mark is taken before the request, so WaitFor only matches messages that arrive after
            // it.
            int from = app.Mark();
            Assert.Equal(0, (int)app.PostAs(admin, "/api/labware/import", ("labware_ids", "99"))["code"]);
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            var imported = app.Get("/api/labware/search?type=sample_tube")["data"].Single(l => (string)l["brand"] == "Moved");

            // importing it again waits for the answer; keep the existing one
            from = app.Mark();
            app.PostAs(admin, "/api/labware/import", ("labware_ids", "99"));
            app.WaitFor((int)Constant.MessageType.MSG_REPEAT_FILE, from);
            // Answer 1 keeps the existing labware, so the search still holds a single "Moved"
            // entry.
            app.Post("/api/file/cover", ("is_cover", "1"));
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            Assert.Single(app.Get("/api/labware/search?type=sample_tube")["data"], l => (string)l["brand"] == "Moved");
            // The answer is consumed: isCover is back to None, so the next import asks again.
            Assert.Equal(DataCoverType.None, (DataCoverType)Bridge.Instance.isCover);

            // The hand-written file is removed first, so the folder shows only what the export
            // writes. Exporting ids 3 and the imported one leaves exactly 5ml_Moved.cht here.
            File.Delete(dir + "5ml_Moved.cht");
            from = app.Mark();
            Assert.Equal(0, (int)app.PostAs(admin, "/api/labware/export", ("labware_type", "sample_tube"), ("labware_ids", "3," + imported["id"]))["code"]);
            app.WaitFor((int)Constant.MessageType.MSG_SUCCESS, from);
            Assert.Equal(new[] { "5ml_Moved.cht" }, Directory.GetFiles(dir).Select(Path.GetFileName));

            // The same two ids are deleted, but labware 3 remains while the imported one is gone.
            app.PostAs(admin, "/api/labware/delete", ("labware_ids", "3," + imported["id"]));
            var left = app.Get("/api/labware/search?type=sample_tube")["data"];
            Assert.Contains(left, l => (int)l["id"] == 3);
            Assert.DoesNotContain(left, l => (string)l["brand"] == "Moved");
        }

        [Fact]
        public void ReturnDirectoryIsForAdmins()
        {
            app.PostAs(app.Login("Admin", "123456"), "/api/user/add", ("group", "user"), ("username", "labuser"), ("password", "pw"));
            Assert.Equal(-1, (int)app.GetAs(app.Login("labuser", "pw"), "/api/labware/return-directory?labware_type=sample_tube")["code"]);
            Assert.Equal(-2, (int)app.GetAs(app.Login("Admin", "123456"), "/api/labware/return-directory?labware_type=tube")["code"]);
        }
    }
}
