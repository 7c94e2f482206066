/*
 * Runs the self-help window from the command line. It sets up log4net console logging and a
 * telemetry sink that prints to the console, then launches the host with the first argument as
 * search text. If a window opened, it runs a message loop on it until the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Intuit.Applications.ProSeries.Utils.UI;
using Intuit.Applications.ProSeries.Utils.UI.Interfaces;
using log4net.Config;

namespace Example
{
    /// <summary>
    /// Does the calling program's part: configures logging, sets a telemetry sink and opens the
    /// self-help window with the first argument as its search text.
    /// </summary>
    internal static class Program
    {
        private class ConsoleTelemetrySink : ITelemetrySink
        {
            public void SendTelemetry(string scenario, string messageIdentifier, Dictionary<string, string> keysAndValue)
            {
                // Prints one line per event; for example, scenario SelfHelp, identifier Opened and
                // the single pair ScreenName=Main give "Telemetry SelfHelp/Opened:
                // ScreenName=Main".
                Console.WriteLine("Telemetry {0}/{1}: {2}", scenario, messageIdentifier,
                    string.Join(", ", keysAndValue.Select(pair => pair.Key + "=" + pair.Value)));
            }
        }

        /// <summary>
        /// The Windows Forms and WPF windows opened here need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            BasicConfigurator.Configure();
            // The sink is a static property, so it applies to every presenter.
            DialogPresenter.TelemetrySink = new ConsoleTelemetrySink();

            IDialogPresenter presenter = new DialogPresenter();
            // With no argument, SearchText is an empty string rather than null.
            uint result = presenter.LaunchSelfHelpHost(new SelfHelpHostInitInfo
            {
                ProductName = "Example",
                ScreenName = "Main",
                SearchText = args.Length > 0 ? args[0] : ""
            });
            Console.WriteLine("LaunchSelfHelpHost returned {0}", result);

            // When the launch opened no form, Main returns at once and the process exits.
            if (Application.OpenForms.Count > 0)
            {
                // Blocks until that form closes; without it, Main would return and end the process
                // with the window still open.
                Application.Run(Application.OpenForms[0]);
            }
        }
    }
}
