/*
 * Shows a modal alert with a heading and text. The constructor blocks in ShowDialog until OK or
 * the close box dismisses the window, so constructing the dialog is the whole call.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public partial class AlertMessageDialog : Window
    {
        #region Constructor

        public AlertMessageDialog(string alertMessageHeading, string alertMessageContent, IntPtr parent)
        {
            InitializeComponent();

            AlertMessageHeadingTextBlock.Text = alertMessageHeading;
            AlertMessageContentTextBlock.Text = alertMessageContent;

            // A zero handle leaves the window without an owner. The owner must be set before
            // ShowDialog so the alert stays above the native parent.
            if (parent != IntPtr.Zero)
            {
                new WindowInteropHelper(this).Owner = parent;
            }

            this.ShowDialog();
        }

        #endregion

        #region Event Handlers

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
