using AS.Hardware;
using AS.Run;
using AS.Utils;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf.IO;
using SQLite;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class RunTests
    {
        [DllImport("MAgreement_232.dll")] private static extern void Stub_Door_Open(int open);

        private readonly AppFixture app;

        public RunTests(AppFixture app)
        {
            this.app = app;
        }

        private string Admin => app.Login("Admin", "123456");

        /// <summary>A copy of the first protocol, its steps of the given types and run times (seconds).</summary>
        private JArray Protocol(string name, params (string, int)[] steps)
        {
            var protocol = (JObject)app.PostAs(Admin, "/api/protocol/save-as", ("protocol_id", "1"), ("protocol_name", name))["data"];
            var template = (JObject)protocol["steps"][0];
            var newSteps = new JArray();
            for (int i = 0; i < steps.Length; i++)
            {
                var step = (JObject)template.DeepClone();
                step["id"] = 0;
                step["order"] = i;
                step["type"] = steps[i].Item1;
                step["step_name"] = steps[i].Item1;
                step["step_run_time"] = steps[i].Item2;
                newSteps.Add(step);
            }
            protocol["steps"] = newSteps;
            protocol["elution_tube_info"] = "1.5ml_Selredex";
            protocol["reagent_tube_info"] = "1.5ml_Selredex";
            protocol["sample_tube_info"] = "10ml_Selredex";
            Assert.Equal(0, (int)app.PostAs(Admin, "/api/protocol/save", ("protocol", protocol.ToString()))["code"]);
            return (JArray)app.GetAs(Admin, "/api/protocol/get?protocol_id=" + protocol["id"])["data"]["steps"];
        }

        private JObject Run(JArray steps)
        {
            string ids = string.Join(",", steps.Select(s => (string)s["id"]));
            return app.PostAs(Admin, "/api/run/run", ("protocol_id", (string)steps[0]["protocol_id"]), ("start_step_id", (string)steps[0]["id"]),
                ("run_step_ids", ids), ("sample_number", "2"), ("sample_info", "[]"));
        }

        private static bool StepMessage(JObject message, JToken step)
        {
            return (string)message["data"] == $"[{step["id"]},{step["order"]}]";
        }

        [Fact]
        public void InstrumentSwitches()
        {
            Assert.Equal(0, (int)app.Get("/api/run/get-uv-state")["data"]);
            Assert.Equal(0, (int)app.Post("/api/run/open-uv", ("seconds", "30"))["code"]);
            Assert.Equal(1, (int)app.Get("/api/run/get-uv-state")["data"]);
            Assert.Equal(0, (int)app.Post("/api/run/close-uv")["code"]);
            Assert.Equal(0, (int)app.Get("/api/run/get-uv-state")["data"]);

            Assert.Equal(0, (int)app.Get("/api/run/get-door-state")["data"]);
            Assert.Equal(-1, (int)app.Post("/api/run/open-door")["code"]);
            Assert.Equal(-1, (int)app.Post("/api/run/close-door")["code"]);

            Assert.Equal(0, (int)app.Post("/api/run/open-light")["code"]);
            Assert.Equal(1, (int)app.Get("/api/run/get-light-state")["data"]);
            Assert.Equal(0, (int)app.Post("/api/run/close-light")["code"]);
            Assert.Equal(0, (int)app.Get("/api/run/get-light-state")["data"]);

            Assert.Equal(0, (int)app.Simulated(HttpMethod.Post, "/api/run/open-light")["code"]);
            Assert.Equal(1, (int)app.Simulated(HttpMethod.Get, "/api/run/get-light-state")["data"]);
            Assert.Equal(0, (int)app.Simulated(HttpMethod.Get, "/api/run/get-uv-state")["data"]);
            app.Simulated(HttpMethod.Post, "/api/run/close-light");
            Assert.Equal(0, (int)app.Simulated(HttpMethod.Get, "/api/run/get-light-state")["data"]);
            Bridge.Instance.isConnected = false;
            try
            {
                foreach (var path in new[] { "/api/run/open-uv", "/api/run/close-uv", "/api/run/open-door", "/api/run/open-light", "/api/run/close-light" })
                    Assert.Equal(-999, (int)app.Post(path)["code"]);
                Assert.Equal(-999, (int)app.Get("/api/run/get-uv-state")["code"]);
            }
            finally
            {
                Bridge.Instance.isConnected = true;
            }
        }

        [Fact]
        public void AnOpenDoorRefusesARun()
        {
            int from = app.Mark();
            app.Simulated(HttpMethod.Post, "/api/run/open-door");
            app.WaitFor(MessageType.OpenDoorComplete, from);
            try
            {
                Assert.Equal(-2, (int)Run(Protocol("门开着的程序", ("wash", 1)))["code"]);
            }
            finally
            {
                app.Simulated(HttpMethod.Post, "/api/run/close-door");
                app.WaitFor(MessageType.CloseDoorComplete, from);
            }
        }

        [Fact]
        public void RunAProtocolThenReportIt()
        {
            var steps = Protocol("运行的程序", ("incubator", 1), ("transfer", 1), ("lysis", 1), ("bind", 1), ("wash", 1),
                ("elution", 1), ("discard", 1), ("custom", 1), ("unload_labware", 1));
            int from = app.Mark();
            Assert.Equal(0, (int)Run(steps)["code"]);
            var complete = app.WaitFor(RunNotify.CODE_RUN_COMPLETE, from, seconds: 90);
            foreach (var step in steps)
            {
                app.WaitFor(RunNotify.CODE_RUN_COMMAND_START, from, m => StepMessage(m, step));
                app.WaitFor(RunNotify.CODE_RUN_COMMAND_COMPLETE, from, m => StepMessage(m, step));
            }
            Assert.Equal(1, (int)app.WaitFor(RunNotify.CODE_RUN_TIPS_DATA, from)["data"]);
            Assert.Equal("100", (string)app.WaitFor(RunNotify.CODE_RUN_TIME, from, m => (double)m["data"]["Progress"] == 100)["data"]["Progress"]);

            int runId = (int)complete["data"];
            var report = app.GetAs(Admin, "/api/run/report-search?protocol_name=" + System.Uri.EscapeDataString("运行的程序"))["data"].Single();
            Assert.Equal(runId, (int)report["id"]);
            Assert.True(SpinWait.SpinUntil(() => (int)app.GetAs(Admin, "/api/run/report-search")["data"].First(r => (int)r["id"] == runId)["finished_time"] > 0, 5000));
            using (var db = new SQLiteConnection(Common.DB_PATH))
            {
                var logs = db.Query<AS.Model.RunLog>("select * from run_log where run_id = ?", runId);
                Assert.Equal(steps.Count, logs.Count(l => l.Status == 2 && l.StepId > 0 && l.DescZh != "运行结束"));
                Assert.Contains(logs, l => l.DescZh == "运行结束");
            }

            from = app.Mark();
            Assert.Equal(0, (int)app.PostAs(Admin, "/api/run/report-export", ("run_ids", runId.ToString()))["code"]);
            Assert.Equal("success", (string)app.WaitFor(32776, from, m => (string)m["message"] != "", seconds: 120)["message"]);
            var pdf = PdfReader.Open(GlobalData.PdfPath, PdfDocumentOpenMode.Import);
            Assert.True(pdf.PageCount >= 2);

            // a converter that writes no page fails the export, and the progress stops with it
            string converter = Path.Combine(Common.APP_DATA_DIR, "Report", "tool", "bin", "wkhtmltopdf.exe");
            string working = File.ReadAllText(converter);
            File.WriteAllText(converter, "#!/bin/sh\nexit 1\n");
            try
            {
                from = app.Mark();
                Assert.Equal(0, (int)app.PostAs(Admin, "/api/run/report-export", ("run_ids", runId.ToString()))["code"]);
                Assert.Equal("error", (string)app.WaitFor(32776, from, m => (string)m["message"] != "", seconds: 60)["message"]);
                from = app.Mark();
                Thread.Sleep(1000);
                lock (app.Messages)
                    Assert.DoesNotContain(app.Messages.Skip(from), m => (int)m["code"] == 32776);
            }
            finally
            {
                File.WriteAllText(converter, working);
            }
        }

        [Fact]
        public void PauseGoOnSkipAndStop()
        {
            var steps = Protocol("暂停的程序", ("wash", 30), ("pause", 1), ("lysis", 1), ("lysis", 30), ("wash", 1));
            int from = app.Mark();
            Run(steps);
            app.WaitFor(RunNotify.CODE_RUN_COMMAND_START, from, m => StepMessage(m, steps[0]), 60);
            Assert.Equal(-1, (int)Run(steps)["code"]);

            // the door opened during the run pauses it
            Stub_Door_Open(1);
            app.WaitFor(RunNotify.CODE_RUN_DOOR_OPEN, from);
            Stub_Door_Open(0);
            Assert.Equal(-1, (int)app.Post("/api/run/go-on")["code"]);
            Assert.Equal(0, (int)app.Get("/api/run/get-door-state")["data"]);
            Assert.Equal(0, (int)app.Post("/api/run/go-on")["code"]);
            Assert.Equal(0, (int)app.Post("/api/run/pause")["code"]);
            Thread.Sleep(1500);
            Assert.Equal(0, (int)app.Post("/api/run/go-on")["code"]);

            Assert.Equal(0, (int)app.Post("/api/run/skip", ("step_id", (string)steps[0]["id"]))["code"]);
            app.WaitFor(RunNotify.CODE_RUN_COMMAND_COMPLETE, from, m => StepMessage(m, steps[0]), 5);
            app.WaitFor(RunNotify.CODE_RUN_PAUSE, from, seconds: 5);
            Thread.Sleep(1500);
            Assert.DoesNotContain(app.Messages.ToList().Skip(from), m => (int)m["code"] == RunNotify.CODE_RUN_COMMAND_COMPLETE && StepMessage(m, steps[1]));
            // skipping the pause step lets the run go on
            app.Post("/api/run/skip", ("step_id", (string)steps[1]["id"]));
            app.WaitFor(RunNotify.CODE_RUN_COMMAND_COMPLETE, from, m => StepMessage(m, steps[2]), 30);
            app.WaitFor(RunNotify.CODE_RUN_COMMAND_START, from, m => StepMessage(m, steps[3]), 5);

            Assert.Equal(0, (int)app.Post("/api/run/stop")["code"]);
            int runId = (int)app.WaitFor(RunNotify.CODE_RUN_COMPLETE, from, seconds: 5)["data"];
            Assert.DoesNotContain(app.Messages.ToList().Skip(from), m => (int)m["code"] == RunNotify.CODE_RUN_COMMAND_START && StepMessage(m, steps[4]));
            using (var db = new SQLiteConnection(Common.DB_PATH))
                Assert.Equal("Stop by hand", db.ExecuteScalar<string>("select error_info from run_log where run_id = ? and step_id = ?", runId, (int)steps[3]["id"]));
            Assert.Equal(-1, (int)app.Post("/api/run/skip")["code"]);
        }

        [Fact]
        public void ReportsAreSearchedAndDeletedByRole()
        {
            var steps = Protocol("删除的程序", ("wash", 1));
            int from = app.Mark();
            Run(steps);
            int runId = (int)app.WaitFor(RunNotify.CODE_RUN_COMPLETE, from, seconds: 60)["data"];

            app.PostAs(Admin, "/api/user/add", ("group", "user"), ("username", "r_user"), ("password", "pw"));
            string user = app.Login("r_user", "pw");
            Assert.Empty(app.GetAs(user, "/api/run/report-search")["data"]);
            Assert.Equal(-1, (int)app.PostAs(user, "/api/run/report-delete", ("run_ids", runId.ToString()))["code"]);
            Assert.Equal(-2, (int)app.PostAs(Admin, "/api/run/report-delete")["code"]);
            Assert.Equal(0, (int)app.PostAs(Admin, "/api/run/report-delete", ("run_ids", runId.ToString()))["code"]);
            Assert.DoesNotContain(app.GetAs(Admin, "/api/run/report-search")["data"], r => (int)r["id"] == runId);
        }
    }
}
