using System;
using System.Windows;
using System.Windows.Interop;

using Intuit.Applications.ProSeries.Utils.UI.Interfaces;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public partial class ExpiredSessionAlertMessageDialog : Window
    {
        #region Properties

        /// <summary>
        /// The user's choice; closing the window without a button leaves eSignInNow.
        /// </summary>
        public ConnectedServicesDialogButtonOptions ExpiredSessionAlertSelection { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor shows the dialog modally and returns only once the user closes it.
        /// Continue is offered only inside an open return.
        /// </summary>
        public ExpiredSessionAlertMessageDialog(IntPtr parent, bool inOpenReturn)
        {
            InitializeComponent();

            ExpiredSessionAlertSelection = ConnectedServicesDialogButtonOptions.eSignInNow;
            ContinueButton.Visibility = inOpenReturn ? Visibility.Visible : Visibility.Collapsed;

            if (parent != IntPtr.Zero)
            {
                new WindowInteropHelper(this).Owner = parent;
            }

            this.ShowDialog();
        }

        #endregion

        #region Event Handlers

        private void SignInNowButton_Click(object sender, RoutedEventArgs e)
        {
            ExpiredSessionAlertSelection = ConnectedServicesDialogButtonOptions.eSignInNow;
            this.Close();
        }

        private void ContinueButton_Click(object sender, RoutedEventArgs e)
        {
            ExpiredSessionAlertSelection = ConnectedServicesDialogButtonOptions.eContinue;
            this.Close();
        }

        #endregion
    }
}
