using AS.Hardware;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class SettingTests
    {
        private readonly AppFixture app;

        public SettingTests(AppFixture app)
        {
            this.app = app;
        }

        private JToken Settings => app.Get("/api/setting/all")["data"];

        private static string Setting(string key, int value)
        {
            // The setting parameter is a JSON array of key/value pairs, e.g.
            // [{"key":"hepa_filter","value":2}].
            return new JArray { new JObject { ["key"] = key, ["value"] = value } }.ToString();
        }

        [Fact]
        public void SaveOnlyKnownKeys()
        {
            Assert.Equal(0, (int)Settings["language"]);
            var saved = app.Post("/api/setting/save", ("setting", Setting("hepa_filter", 2)));
            Assert.Equal(2, (int)saved["data"]["hepa_filter"]);
            Assert.Equal(2, (int)Settings["hepa_filter"]);
            Assert.Equal("参数名有误", (string)app.Post("/api/setting/save", ("setting", Setting("no_such_key", 1)))["message"]);
            Assert.Equal("参数为空", (string)app.Post("/api/setting/save")["message"]);
        }

        [Fact]
        public void SystemTimeIsReadAndItsChangeReachesTheHost()
        {
            Assert.Equal(DateTime.Now.Year, DateTime.Parse((string)app.Get("/api/setting/get-system-time")["data"]).Year);
            // Windows' SetLocalTime is not here: the host answers its error
            Assert.Equal(-2, (int)app.Post("/api/setting/update-system-time", ("system_time", "1700000000"))["code"]);
            // A time of 0 is refused with -1 before the host is asked.
            Assert.Equal(-1, (int)app.Post("/api/setting/update-system-time", ("system_time", "0"))["code"]);
        }

        [Fact]
        public void InstrumentIsReadAndSaved()
        {
            var instrument = app.Get("/api/setting/get-instrument")["data"];
            // The expected counts are 3 labware, 6 temperature and 14 worktable entries. Index 13
            // below is the last worktable entry.
            Assert.Equal(3, instrument["labware"].Count());
            Assert.Equal(100, (int)instrument["parameters"]["horizontal_speed"]);
            Assert.Equal(6, instrument["temperature_calibration"].Count());
            Assert.Equal(14, instrument["worktable_calibration"].Count());
            // The first three oem entries are URLs served as PNG.
            foreach (string url in instrument["oem"].Take(3))
            {
                var image = app.Http.GetAsync(url).Result;
                Assert.Equal("image/png", image.Content.Headers.ContentType.MediaType);
            }

            instrument["worktable_calibration"][13]["z"] = 36;
            var parameters = new JArray { new JObject { ["key"] = "horizontal_speed", ["value"] = 120 }, new JObject { ["key"] = "language", ["value"] = 1 } };
            var saved = app.PostAs(app.Login("Admin", "123456"), "/api/setting/save-instrument", ("instruments", instrument.ToString()), ("parameters", parameters.ToString()));
            Assert.Equal(0, (int)saved["code"]);
            var read = app.Get("/api/setting/get-instrument")["data"];
            Assert.Equal(120, (int)read["parameters"]["horizontal_speed"]);
            Assert.Equal(36f, (float)read["worktable_calibration"][13]["z"]);
            // Language 1 was sent in the parameters, yet the setting reads back 0.
            Assert.Equal(0, (int)Settings["language"]);
            // Without parameters, save-instrument gives -1.
            Assert.Equal(-1, (int)app.PostAs(app.Login("Admin", "123456"), "/api/setting/save-instrument", ("instruments", instrument.ToString()))["code"]);
        }

        [Fact]
        public void MaintenanceCountersGrowClearAndTheRemainderFollows()
        {
            // OpenUvLight(2) answers 1. uv_used_time is polled for up to 10 s until it reaches 2.
            Assert.Equal(1, Bridge.Instance.OpenUvLight(2));
            Assert.True(SpinWait.SpinUntil(() => (int)Settings["uv_used_time"] >= 2, 10000));
            Bridge.Instance.CloseUvLight();
            var settings = Settings;
            // Remain equals life minus used. For example, life 100 and used 2 give 98.
            Assert.Equal((int)settings["uv_life_time"] - (int)settings["uv_used_time"], (int)settings["uv_remain_time"]);

            app.Post("/api/setting/save", ("setting", Setting("pipettor_total_number", 500)));
            // Remain follows the total: setting the total to 500 reads back remain 500.
            Assert.Equal(500, (int)Settings["pipettor_remain_number"]);

            Assert.Equal(0, (int)app.Post("/api/setting/clear", ("key", "uv_used_time"))["code"]);
            Assert.Equal(0, (int)Settings["uv_used_time"]);
            // After the clear, used is 0, so remain equals the whole life time.
            Assert.Equal((int)Settings["uv_life_time"], (int)Settings["uv_remain_time"]);
            // uv_life_time cannot be cleared and gives -1.
            Assert.Equal(-1, (int)app.Post("/api/setting/clear", ("key", "uv_life_time"))["code"]);
        }

        [Fact]
        public void ResetRecordsItsTime()
        {
            Assert.Equal(0, (int)app.Post("/api/setting/move")["code"]);
            Assert.Equal(0, (int)app.Post("/api/setting/test")["code"]);
            int before = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.Equal(0, (int)app.Post("/api/setting/reset", ("type", "tightness_time"))["code"]);
            // tightness_time holds the Unix seconds of the reset. A 5 s window allows for request
            // time.
            Assert.InRange((int)Settings["tightness_time"], before, before + 5);
            Assert.Equal(-1, (int)app.Post("/api/setting/reset")["code"]);
        }

        [Fact]
        public void AgingNeedsATypeAndTheInstrument()
        {
            // The plain route answers 0. The simulated one reports the types without brackets and
            // the cycle count, so "[x,y]" and 2 give "x,y测试2次成功".
            Assert.Equal(0, (int)app.Post("/api/setting/aging", ("type", "[x,y]"), ("cycles", "2"))["code"]);
            Assert.Equal("x,y测试2次成功", (string)app.Simulated(HttpMethod.Post, "/api/setting/aging", ("type", "[x,y]"), ("cycles", "2"))["message"]);
            Assert.Equal(-1, (int)app.Post("/api/setting/aging")["code"]);
            Bridge.Instance.isConnected = false;
            try
            {
                Assert.Equal(-999, (int)app.Post("/api/setting/aging", ("type", "[x,y]"), ("cycles", "2"))["code"]);
            }
            finally
            {
                Bridge.Instance.isConnected = true;
            }
        }

        [Fact]
        public void ImportImageReplacesTheOtherLogo()
        {
            string other = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "public", "imgs", "other.png");
            byte[] original = File.ReadAllBytes(other);
            string chosen = Path.GetTempFileName() + ".png";
            // One extra zero byte makes the picture one byte longer than the current logo, so the
            // poll below can tell the replacement was served.
            byte[] picture = original.Concat(new byte[] { 0 }).ToArray();
            File.WriteAllBytes(chosen, picture);
            try
            {
                Assert.EndsWith("/imgs/other.png", (string)app.Post("/api/setting/import-image")["data"]);
                Form dialog = null;
                // The endpoint opens a file dialog, which is found by its title within 10 s.
                Assert.True(SpinWait.SpinUntil(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "导入背景图")) != null, 10000));
                // Invoke runs the field access and the click on the dialog's UI thread.
                dialog.Invoke((Action)(() =>
                {
                    object fileDialog = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    Control Field(string name) => (Control)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog);
                    Field("fileNameComboBox").Text = chosen;
                    ((Button)Field("openSaveButton")).PerformClick();
                }));
                Assert.True(SpinWait.SpinUntil(() => app.Http.GetAsync("/imgs/other.png").Result.Content.ReadAsByteArrayAsync().Result.Length == picture.Length, 10000));
            }
            finally
            {
                // The original logo is written back even if the test fails.
                File.WriteAllBytes(other, original);
            }
        }

        [Fact]
        public void OpenHelperAnswers()
        {
            Assert.Equal(0, (int)app.Get("/api/setting/open-helper")["code"]);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.pdf")));
        }
    }
}
