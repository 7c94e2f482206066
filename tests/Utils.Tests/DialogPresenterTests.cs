/*
 * Tests DialogPresenter through IDialogPresenter. Each test instance installs a recording sink as
 * the static telemetry sink, launches the self-help host and inspects its windows, found by title
 * among the open forms. Dispose closes every such window, so the next test starts with none open
 * and a fresh sink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Intuit.Applications.ProSeries.Utils.UI;
using Intuit.Applications.ProSeries.Utils.UI.Interfaces;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;

namespace Intuit.Applications.ProSeries.Utils.Tests
{
    /// <summary>
    /// The self-help host is static, so these tests share one class and run in turn; each closes
    /// the window it opened.
    /// </summary>
    public class DialogPresenterTests : IDisposable
    {
        private class RecordingSink : ITelemetrySink
        {
            /// <summary>
            /// Records each event in arrival order, so tests can assert on exact counts.
            /// </summary>
            public readonly List<Tuple<string, string, Dictionary<string, string>>> Events =
                new List<Tuple<string, string, Dictionary<string, string>>>();

            public void SendTelemetry(string scenario, string messageIdentifier, Dictionary<string, string> keysAndValue)
            {
                Events.Add(Tuple.Create(scenario, messageIdentifier, keysAndValue));
            }
        }

        private readonly RecordingSink _Sink = new RecordingSink();
        private readonly IDialogPresenter _Presenter = new DialogPresenter();

        public DialogPresenterTests()
        {
            // xUnit builds a new instance per test, so each test gets an empty sink.
            DialogPresenter.TelemetrySink = _Sink;
        }

        public void Dispose()
        {
            // HostWindows returns a copied list, which is why closing forms while looping does not
            // change the collection being enumerated.
            foreach (Form host in HostWindows())
            {
                host.Close();
            }
        }

        private static List<Form> HostWindows()
        {
            // Matches host windows by their "Self Help" title.
            return Application.OpenForms.Cast<Form>().Where(form => form.Text == "Self Help").ToList();
        }

        private static SelfHelpHostInitInfo InitInfo(string searchText)
        {
            // Uses the QA environment so the listed arguments show "Environment: QA".
            return new SelfHelpHostInitInfo
            {
                ProductName = "Utils",
                ScreenName = "Federal Information",
                SearchText = searchText,
                Environment = SelfHelpEnvironment.QA
            };
        }

        [Fact]
        public void LaunchSelfHelpHost_OpensWindowWithArgumentsAndSendsOpened()
        {
            // A successful launch returns 1.
            Assert.Equal(1u, _Presenter.LaunchSelfHelpHost(InitInfo("amended return")));

            Form host = Assert.Single(HostWindows());
            // The host's first control is the text box that lists each argument as "key: value" on
            // its own line.
            string listed = host.Controls[0].Text;
            Assert.Contains("ScreenName: Federal Information", listed);
            Assert.Contains("SearchText: amended return", listed);
            Assert.Contains("Environment: QA", listed);

            // Exactly one Opened event is expected, carrying the screen name and search text.
            var opened = Assert.Single(_Sink.Events);
            Assert.Equal("SelfHelp", opened.Item1);
            Assert.Equal("Opened", opened.Item2);
            Assert.Equal("Federal Information", opened.Item3["ScreenName"]);
            Assert.Equal("amended return", opened.Item3["SearchText"]);
        }

        [Fact]
        public void LaunchSelfHelpHost_WhileOpen_KeepsTheOneWindow()
        {
            _Presenter.LaunchSelfHelpHost(InitInfo("first"));

            // A second launch while the window is open still returns 1.
            Assert.Equal(1u, _Presenter.LaunchSelfHelpHost(InitInfo("second")));

            Form host = Assert.Single(HostWindows());
            // The window still shows the first search text, and no second Opened event was sent.
            Assert.Contains("SearchText: first", host.Controls[0].Text);
            Assert.Single(_Sink.Events);
        }

        [Fact]
        public void LaunchSelfHelpHost_NullInitInfo_ReturnsZeroAndLogsError()
        {
            var repository = LogManager.GetRepository(typeof(DialogPresenter).Assembly);
            var appender = new MemoryAppender();
            // Sends the library's log events to an in-memory appender so the logged error can be
            // inspected.
            BasicConfigurator.Configure(repository, appender);
            try
            {
                // A null init info returns 0, opens no window and sends no telemetry.
                Assert.Equal(0u, _Presenter.LaunchSelfHelpHost(null));

                Assert.Empty(HostWindows());
                Assert.Empty(_Sink.Events);
                LoggingEvent error = Assert.Single(appender.GetEvents(), logged => logged.Level == Level.Error);
                Assert.Equal("Failed to launch self help host", error.RenderedMessage);
                // The logged exception is the NullReferenceException raised by reading the null
                // init info.
                Assert.IsType<NullReferenceException>(error.ExceptionObject);
            }
            finally
            {
                // Removes the appender so later tests do not log into it.
                repository.ResetConfiguration();
            }
        }

        [Fact]
        public void ThrowIfNotFinished_OnlyTruePasses()
        {
            var presenter = new DialogPresenter();

            presenter.ThrowIfNotFinished(true);
            // Both false and null throw UserAbortException, so only true counts as finished.
            Assert.Throws<UserAbortException>(() => presenter.ThrowIfNotFinished(false));
            Assert.Throws<UserAbortException>(() => presenter.ThrowIfNotFinished(null));
        }
    }
}
