using System;
using Intuit.Applications.ProSeries.Utils.Logging;
using Intuit.Applications.ProSeries.Utils.Resources;
using Intuit.Applications.ProSeries.Utils.UI.Interfaces;
using Intuit.PTG.SelfHelpHost;
using System.Windows.Interop;
using Intuit.PTG.SelfHelpHost.Interfaces;
using System.Collections.Generic;
using System.Collections.Specialized;
using WF = System.Windows.Forms;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    #region Using Statements
    #endregion

    public class DialogPresenter : IDialogPresenter
    {
        #region Members
        private static readonly ILogWrapper _Logger;
        #endregion

        #region Constructor
        static DialogPresenter()
        {
            _Logger = new LogWrapper(typeof(DialogPresenter).FullName);
            // The browser host is static and shared by every presenter instance, so it is shut
            // down once when the process exits rather than when any dialog closes.
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);
        }

        private static void OnProcessExit(Object sender, EventArgs e)
        {
            // Shutdown the browser host.
            if (BrowserHostObj != null && !BrowserHostObj.IsDisposed)
            {
                // This runs only when a host was created and is still alive. A disposed or
                // never-created host is left alone.
                BrowserHostObj.ShutdownCef();
            }
        }
        #endregion

        #region IDialogView Implementation

        /// <summary>
        /// Gets or sets the telemetry sink.
        /// </summary>
        /// <value>The telemetry sink.</value>
        public static ITelemetrySink TelemetrySink { get; set; }

        /// <summary>
        /// Displays the wait dialog.
        /// </summary>
        /// <param name="funcToRun">The function to be run when the wait dialog is shown.</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        /// <returns>The return value from the function run</returns>
        public object DisplayWaitingDialog(Func<Object> funcToRun, IntPtr parent)
        {
            WaitingWindow waitingWindow = new WaitingWindow(funcToRun, true);
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(waitingWindow);
            helper.Owner = parent;
            // ShowDialog blocks until the waiting window closes, and that window runs funcToRun
            // while it is shown.
            bool? dialogResult = waitingWindow.ShowDialog();

            // The function's own exception is checked before the dialog result. A failure inside
            // funcToRun therefore surfaces as that exception rather than as a user cancel.
            if (waitingWindow.Exception != null)
            {
                throw waitingWindow.Exception;
            }

            // A result of false or null counts as a cancel and ends in UserAbortException instead
            // of returning a result.
            ThrowIfNotFinished(dialogResult);

            return waitingWindow.Result;
        }

        /// <summary>
        /// Display the Browser Control
        /// </summary>
        /// <param name="title">The dialog title</param>
        /// <param name="url">The url</param>
        /// <param name="width">The dialog width</param>
        /// <param name="height">The dialog height</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        public void DisplayWebBrowser(string title, string url, int width, int height, IntPtr parent)
        {
            WebBrowserWindow d = new WebBrowserWindow(parent, title, url, width, height, false);
            bool? dialogResult = d.ShowDialog();
            // Closing the browser window with anything other than a true result is treated as a
            // user cancel.
            ThrowIfNotFinished(dialogResult);
        }

        /// <summary>
        /// Displays the alert message dialog.
        /// </summary>
        /// <param name="alertMessageHeading">The alert message heading.</param>
        /// <param name="alertMessageContent">Content of the alert message.</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        public void DisplayAlertMessageDialog(string alertMessageHeading, string alertMessageContent, IntPtr parent)
        {
            // Only null or empty headings are replaced. A whitespace-only heading is passed
            // through as is.
            if (string.IsNullOrEmpty(alertMessageHeading))
            {
                alertMessageHeading = "Alert";
            }
            // No Show call follows, so displaying the dialog is left to its constructor.
            AlertMessageDialog alertMessageDialog = new AlertMessageDialog(alertMessageHeading, alertMessageContent, parent);
        }

        /// <summary>
        /// Displays the error message dialog.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        public void DisplayErrorMessageDialog(string errorMessage, IntPtr parent)
        {
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = "Error";
            }
            ErrorMessageDialog errorMessageDialog = new ErrorMessageDialog(errorMessage, parent);
        }

        /// <summary>
        /// Displays the error message dialog.
        /// </summary>
        /// <param name="errorTitleMessage">The error title message.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        public void DisplayErrorMessageDialog(string errorTitleMessage, string errorMessage, IntPtr parent)
        {
            if (string.IsNullOrEmpty(errorTitleMessage))
            {
                // A null title becomes an empty string, so the subject line is blank rather than
                // unset.
                errorTitleMessage = "";
            }
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = "Error";
            }
            ErrorMessageDialog errorMessageDialog = new ErrorMessageDialog(errorTitleMessage, errorMessage, parent);
        }

        /// <summary>
        /// This overload takes no parent handle, so the barcode dialog gets no owner from here.
        /// </summary>
        public void View2DBarcodeDialog(string title, string barcodeData)
        {
            if (string.IsNullOrEmpty(title))
            {
                title = "View 2D Barcode";
            }
            if (string.IsNullOrEmpty(barcodeData))
            {
                barcodeData = "No barcode data";
            }
            View2DBarcode barcodeDialog = new View2DBarcode(title, barcodeData);
        }

        /// <summary>
        /// Displays the question message dialog.
        /// </summary>
        /// <param name="questionMessageHeading">The question message heading.</param>
        /// <param name="questionMessageContent">Content of the question message.</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        /// <returns></returns>
        public QuestionResponseStatus LaunchQuestionMessageDialog(string questionMessageHeading, string questionMessageContent, IntPtr parent)
        {
            QuestionMessageDialog q = new QuestionMessageDialog(questionMessageHeading, 
                                                                questionMessageContent);
            // The owner is set before the dialog is shown so it stays above and centres on the
            // native parent window. IntPtr.Zero leaves it unowned.
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(q);
            helper.Owner = parent;
            q.DisplayQuestionMessageDialog();
            return q.GetQuestionResponseStatus();
        }

        /// <summary>
        /// Displays the message dialog.
        /// </summary>
        /// <param name="buttonChoice">The button choice.</param>
        /// <param name="titleText">The title text.</param>
        /// <param name="messageContent">Content of the message.</param>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        /// <returns></returns>
        public MessageResponseStatus LaunchMessageDialog(ButtonSelector buttonChoice, string titleText, string messageContent, IntPtr parent)
        {
            MessageDialog m = new MessageDialog(buttonChoice, 
                                                titleText, 
                                                messageContent);
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(m);
            helper.Owner = parent;
            m.DisplayMessageDialog();
            return m.GetMessageResponseStatus();
        }

        /// <summary>
        /// checkBox is passed in as the initial check state and then overwritten with the state the
        /// user left when the dialog closed.
        /// </summary>
        public uint LaunchWPFAlertDialog(OrderedDictionary buttonPairListWPF, string strText, string strTitle, IntPtr icon, Justify justify, JustifyTo justifyTo, string helpID, Action<String> launchHelpCenterFunc, uint style, bool okToBeepForWPF, IntPtr parent, string strCheckBoxText, ref bool? checkBox)
        {
            WPFAlertDialog m = new WPFAlertDialog(buttonPairListWPF, strText, strTitle, icon, justify, justifyTo, helpID, style, okToBeepForWPF, parent, strCheckBoxText, checkBox);
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(m);
            helper.Owner = parent;
            // The help callback is attached only while the modal dialog is up and detached right
            // after, so the dialog holds no reference to the caller's delegate afterwards.
            m.LaunchHelpCenter += launchHelpCenterFunc;
            m.DisplayWPFAlertDialog();
            m.LaunchHelpCenter -= launchHelpCenterFunc;
            return m.GetButtonResponse(out checkBox);
        }


        #endregion

        #region Self-Help
        /// <summary>
        /// Gets or sets the browser host.
        /// </summary>
        /// <value>The browser host.</value>
        private static BrowserHost BrowserHostObj { get; set; }
        
        /// <summary>
        /// Launches the self help host.
        /// </summary>
        /// <param name="data">The SelfHelpHostInitInfo object.</param>
        /// <returns></returns>
        public uint LaunchSelfHelpHost(SelfHelpHostInitInfo data)
        {
            _Logger.Info("Launching self help host");
            return DoLaunchSelfHelpHost(data);
        }

        /// <summary>
        /// Every exception is caught and logged, so callers never see a throw and must check the
        /// return value: 1 for success, 0 for failure. A null data object also ends here as 0.
        /// </summary>
        private uint DoLaunchSelfHelpHost(SelfHelpHostInitInfo data)
        {
            try
            {
                _Logger.Info("Launching DoLaunchSelfHelpHost");

                Dictionary<string, string> args = new Dictionary<string, string>();
                // No headers are sent; the empty dictionary is passed to the host as is.
                Dictionary<string, string> headers = new Dictionary<string, string>();

                // The keys are fixed and distinct, so Add cannot hit a duplicate. Null values are
                // stored as they come.
                args.Add("ProductName", data.ProductName);
                args.Add("TaxYear", "2018");
                args.Add("OIIAppId", data.AppId);
                args.Add("AppToken", data.AppToken);
                args.Add("Environment", data.Environment.ToString());
                args.Add("CAN", data.CAN);
                args.Add("AuthID", data.AuthId);
                args.Add("AuthKey", data.AuthKey);
                args.Add("RealmID", data.RealmId);
                args.Add("UserName", data.UserName);
                args.Add("Questions_Url", data.QuestionsUrl);
                args.Add("ScreenName", data.ScreenName);
                args.Add("Context", data.Context);
                args.Add("SearchText", data.SearchText);

                // Only one self-help window exists at a time. A live one is brought forward, and
                // the new arguments are not applied to it.
                if (BrowserHostObj != null && !BrowserHostObj.IsDisposed)
                {
                    BrowserHostObj.Activate();
                    BrowserHostObj.Focus();
                }
                else
                {
                    // The current TelemetrySink is captured here. Changing the static property
                    // later does not reach a host that is already open.
                    BrowserHostObj = new BrowserHost(new SelfHelpClientUtil(TelemetrySink), args, headers);
                    BrowserHostObj.Show();
                }


                return 1; //Indicates success
            }
            catch (Exception e)
            {
                _Logger.Error("Failed to launch self help host", e);
                return 0; // Indicates failure
            }
        }

        /// <summary>
        /// This adapter lets the host send telemetry even when no sink is set; in that case events
        /// are silently dropped.
        /// </summary>
        internal class SelfHelpClientUtil : IClientUtil
        {
            private ITelemetrySink _sink;

            public SelfHelpClientUtil(ITelemetrySink sink)
            {
                _sink = sink;
            }

            public void SendTelemetry(string scenario, string messageIdentifier, Dictionary<string, string> keysAndValue)
            {
                if (_sink != null)
                {
                    _sink.SendTelemetry(scenario, messageIdentifier, keysAndValue);
                }
            }
        }

        #endregion

        #region Helper Functions

        internal void ThrowIfNotFinished(bool? finished)
        {
            // Both null, meaning closed without a result, and false are treated as cancellation.
            if (!(finished.HasValue && finished.Value))
            {
                throw new UserAbortException("User Cancelled Operation");
            }
        }

        public ConnectedServicesDialogButtonOptions DisplayExpiredSessionAlertMessageDialog(IntPtr parent, bool inOpenReturn)
        {
            ExpiredSessionAlertMessageDialog expiredSessionAlertDialog = new ExpiredSessionAlertMessageDialog(parent, inOpenReturn);
            // The selection is read after the constructor returns, which assumes the constructor
            // shows the dialog modally.
            return expiredSessionAlertDialog.ExpiredSessionAlertSelection;
        }

        /// <summary>
        /// Display the New Features Screen.
        /// </summary>
        /// <param name="parent">The handle of the parent window. This may be NULL if there is no parent window.</param>
        public void DisplayNewFeaturesDialog(IntPtr parent)
        {
            // Construction alone shows the dialog, since the constructor calls ShowDialog and
            // returns only after it closes.
            NewFeaturesDialog d = new NewFeaturesDialog(parent);
        }
        #endregion
    }
}
