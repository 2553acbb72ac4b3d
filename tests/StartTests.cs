using AS.Exceptions;
using AS.Http;
using AS.Utils;
using SQLite;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AS.Tests
{
    /// <summary>A module of the tests' own, to reach BaseApi's error path.</summary>
    public class ThrowingModule : BaseApi
    {
        /// <summary>
        /// Its routes are reached under /api, as "/api/test-error/biz".
        /// </summary>
        public ThrowingModule() : base("/test-error")
        {
            // A BizException's own code and message become the JSON answer's code and message.
            Get("/biz", parameters => throw new BizException(-42, "业务错误"));
            // An exception of any other kind answers the fixed code -10086.
            Get("/other", parameters => throw new InvalidOperationException("其他错误"));
        }
    }

    /// <summary>
    /// Tests in one collection share one AppFixture and never run in parallel, so changes made to
    /// shared state here reach the other classes.
    /// </summary>
    [Collection("app")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void StartCreatesTheDatabaseTables()
        {
            using (var db = new SQLiteConnection(Common.DB_PATH))
            {
                var tables = db.QueryScalars<string>("select name from sqlite_master where type = 'table'");
                // This is a superset check, so the database may hold more tables; only these must
                // exist.
                Assert.Superset(new[] { "setting", "user", "labware", "worktable", "protocol", "step", "run", "run_log" }.ToHashSet(), tables.ToHashSet());
            }
        }

        [Fact]
        public void OptionsOnAnyApiPathAnswersWithCors()
        {
            var response = app.Http.SendAsync(new HttpRequestMessage(HttpMethod.Options, "/api/anything/at-all")).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("*", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
            Assert.Contains("Authorization", response.Headers.GetValues("Access-Control-Allow-Headers").Single());
        }

        [Fact]
        public void ErrorsInRoutesAnswerJsonWithTheirCode()
        {
            var response = app.Http.GetAsync("/api/test-error/biz").Result;
            // An error answer still carries the CORS header.
            Assert.Equal("*", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
            var biz = Newtonsoft.Json.Linq.JObject.Parse(response.Content.ReadAsStringAsync().Result);
            Assert.Equal(-42, (int)biz["code"]);
            Assert.Equal("业务错误", (string)biz["message"]);

            var other = app.Get("/api/test-error/other");
            Assert.Equal(-10086, (int)other["code"]);
        }

        [Fact]
        public void MainWindowShowsAndClosingItEndsTheProgram()
        {
            Assert.True((bool)app.Window.Invoke((Func<bool>)(() => app.Window.Visible)));
            // a second window of the same kind, closed as the user closes the program's
            var window = new Thread(() => Application.Run(new MainWindow()));
            // WinForms needs a single-threaded apartment for the message loop of a window.
            window.SetApartmentState(ApartmentState.STA);
            window.Start();
            try
            {
                // The new window takes over MainWindow.Instance. Its handle must exist before
                // Invoke can reach its thread.
                Assert.True(SpinWait.SpinUntil(() => MainWindow.Instance != app.Window && MainWindow.Instance.IsHandleCreated
                    && (bool)MainWindow.Instance.Invoke((Func<bool>)(() => MainWindow.Instance.Visible)), 20000), "shown");
                MainWindow.Instance.Exit();
                Assert.True(window.Join(20000), "closed");
            }
            finally
            {
                // This puts the fixture's window back so later tests keep reaching it.
                MainWindow.Instance = app.Window;
            }
        }
    }
}
