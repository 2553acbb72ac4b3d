using AS.Hardware;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class WorktableTests
    {
        private readonly AppFixture app;

        public WorktableTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>Each instrument route, connected and with the Simulate header: (path, form, connected code).</summary>
        private static readonly (string, (string, string)[], int)[] Routes =
        {
            ("/api/worktable/load", new[] { ("type", "tip") }, 0),
            ("/api/worktable/load", new[] { ("type", "sleeve") }, 0),
            ("/api/worktable/unload", new[] { ("type", "tip") }, 0),
            ("/api/worktable/unload", new[] { ("type", "sleeve") }, 0),
            ("/api/worktable/pre-calibration", new[] { ("worktable_id", "1") }, 0),
            ("/api/worktable/sfdj", new (string, string)[0], 0),
            ("/api/worktable/lwjz", new (string, string)[0], 0),
            ("/api/worktable/return-calibration", new[] { ("y", "10"), ("z", "20") }, 0),
            ("/api/worktable/reset", new (string, string)[0], 0),
            ("/api/worktable/move", new[] { ("axis_type", "y"), ("location", "10") }, 0),
            ("/api/worktable/open-door", new (string, string)[0], -1),
            ("/api/worktable/close-door", new (string, string)[0], -1),
        };

        [Fact]
        public void AllAndSaveByRole()
        {
            var all = app.Get("/api/worktable/all")["data"];
            // There are always 14 worktables; the first one's y goes from 215 to 216.
            Assert.Equal(14, all.Count());
            all[0]["y"] = 216;
            string worktables = all.ToString(Formatting.None);

            int id = (int)app.PostAs(app.Login("Admin", "123456"), "/api/user/add", ("group", "user"), ("username", "tableuser"), ("password", "pw"))["data"]["id"];
            // A plain user gets -2, and the stored y stays 215.
            Assert.Equal(-2, (int)app.PostAs(app.Login("tableuser", "pw"), "/api/worktable/save", ("worktables", worktables))["code"]);
            Assert.Equal(215f, (float)app.Get("/api/worktable/all")["data"][0]["y"]);

            var saved = app.PostAs(app.Login("Admin", "123456"), "/api/worktable/save", ("worktables", worktables));
            Assert.Equal(0, (int)saved["code"]);
            Assert.Equal(216f, (float)app.Get("/api/worktable/all")["data"][0]["y"]);
            // After a save by Admin, the first worktable's is_ok reads 1.
            Assert.Equal(1, (int)app.Get("/api/worktable/all")["data"][0]["is_ok"]);
            // A save with no "worktables" field answers -1.
            Assert.Equal(-1, (int)app.PostAs(app.Login("Admin", "123456"), "/api/worktable/save")["code"]);
        }

        [Fact]
        public void InstrumentRoutesConnectedSimulatedAndDisconnected()
        {
            foreach (var (path, form, code) in Routes)
            {
                Assert.Equal(code, (int)app.Post(path, form)["code"]);
                Assert.Equal(0, (int)app.Simulated(HttpMethod.Post, path, form)["code"]);
            }
            // An unknown load type answers -2; unload without a type, and a y of 0, answer -1.
            Assert.Equal(-2, (int)app.Post("/api/worktable/load", ("type", "rod"))["code"]);
            Assert.Equal(-1, (int)app.Post("/api/worktable/unload")["code"]);
            Assert.Equal(-1, (int)app.Post("/api/worktable/return-calibration", ("y", "0"), ("z", "20"))["code"]);
            // The simulated lwjz answers two entries.
            Assert.Equal(2, app.Simulated(HttpMethod.Post, "/api/worktable/lwjz")["data"].Count());

            // While disconnected, every route answers -999 whatever its form.
            Bridge.Instance.isConnected = false;
            try
            {
                foreach (var (path, form, code) in Routes)
                    Assert.Equal(-999, (int)app.Post(path, form)["code"]);
            }
            finally
            {
                // The flag is shared by the whole collection, so it is restored even on failure.
                Bridge.Instance.isConnected = true;
            }
        }

        [Fact]
        public void DoorStateConnectedAndSimulated()
        {
            Assert.Equal(0, (int)app.Get("/api/worktable/get-door-state")["data"]);
            // Both waits use this one mark, taken before the door opens.
            int from = app.Mark();
            app.Simulated(HttpMethod.Post, "/api/worktable/open-door");
            app.WaitFor(Notify.CODE_FZB_DOOR_OPEN, from);
            Assert.Equal(1, (int)app.Simulated(HttpMethod.Get, "/api/worktable/get-door-state")["data"]);
            app.Simulated(HttpMethod.Post, "/api/worktable/close-door");
            app.WaitFor(Notify.CODE_FZB_DOOR_CLOSE, from);
            Assert.Equal(0, (int)app.Simulated(HttpMethod.Get, "/api/worktable/get-door-state")["data"]);
        }
    }
}
