using AS.Hardware;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace AS.Tests
{
    [Collection("app")]
    public class CalibrationTests
    {
        private readonly AppFixture app;

        public CalibrationTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void TemperatureCalibrationChecksItsParameters()
        {
            // Both positions must accept each of these four temperatures; T2 and 50 below are
            // refused with -1.
            foreach (var position in new[] { "T1", "TA" })
                foreach (var temperature in new[] { "10", "40", "100", "120" })
                    Assert.Equal("校准成功", (string)app.Post("/api/calibration/start-wdjz", ("position", position), ("temperature", temperature))["data"]);
            Assert.Equal(-1, (int)app.Post("/api/calibration/start-wdjz", ("position", "T2"), ("temperature", "40"))["code"]);
            Assert.Equal(-1, (int)app.Post("/api/calibration/start-wdjz", ("position", "T1"), ("temperature", "50"))["code"]);
            Assert.Equal(0, (int)app.Post("/api/calibration/stop-wdjz")["code"]);
        }

        [Fact]
        public void SimulatedReadingsReachTheClientUntilStopped()
        {
            // Marked before starting, so readings left from other tests cannot satisfy the wait.
            int from = app.Mark();
            var started = app.Simulated(HttpMethod.Post, "/api/calibration/start-wdjz", ("position", "TA"), ("temperature", "100"));
            Assert.Equal(100f, (float)started["data"]["sv1"]);
            var reading = app.WaitFor(32785, from);
            Assert.Equal("TA", (string)reading["data"]["position"]);
            // The simulated reading lies within one of the set 100.
            Assert.InRange((float)reading["data"]["sv2"], 99f, 101f);

            Assert.Equal(0, (int)app.Simulated(HttpMethod.Post, "/api/calibration/stop-wdjz")["code"]);
            // Readings already in flight get 1.5 s to arrive before the mark; after it, 2 s must
            // bring no reading.
            System.Threading.Thread.Sleep(1500);
            int stopped = app.Mark();
            System.Threading.Thread.Sleep(2000);
            Assert.DoesNotContain(app.Messages.ToList().Skip(stopped), m => (int)m["code"] == 32785);
        }

        [Fact]
        public void PipetteCalibration()
        {
            // Simulated answers echo the type and volume; the real one below answers a fixed text.
            Assert.Equal("吸液5成功", (string)app.Simulated(HttpMethod.Post, "/api/calibration/start-yyjz", ("type", "aspirate"), ("volume", "5"))["data"]);
            Assert.Equal("注液100成功", (string)app.Simulated(HttpMethod.Post, "/api/calibration/start-yyjz", ("type", "dispense"), ("volume", "100"))["data"]);
            Assert.Equal("移液成功", (string)app.Post("/api/calibration/start-yyjz", ("type", "aspirate"), ("volume", "5"))["data"]);
            // Every call below must answer -999 while the bridge counts as disconnected; finally
            // restores it for the tests that share the fixture.
            Bridge.Instance.isConnected = false;
            try
            {
                Assert.Equal(-999, (int)app.Post("/api/calibration/start-yyjz", ("type", "aspirate"), ("volume", "5"))["code"]);
                Assert.Equal(-999, (int)app.Post("/api/calibration/start-wdjz", ("position", "T1"), ("temperature", "40"))["code"]);
                Assert.Equal(-999, (int)app.Post("/api/calibration/stop-wdjz")["code"]);
            }
            finally
            {
                Bridge.Instance.isConnected = true;
            }
        }
    }
}
