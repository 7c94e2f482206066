/*
 * Shows a modal new-features window for a native parent handle. A lazily built command closes it,
 * and the secondary button opens a setup link from resources.
 */
using System;
using System.Windows;
using Intuit.Applications.ProSeries.Utils.UI.Windows.Abstract;
using Intuit.Applications.ProSeries.Utils.MVVM;
using Intuit.Applications.ProSeries.Utils.MVVM.Abstract_Classes;
using Intuit.Applications.ProSeries.Utils.Resources;
using System.Windows.Interop;
namespace Intuit.Applications.ProSeries.Utils.UI
{       
    public partial class NewFeaturesDialog : MainWindowFrame
    {
        #region Member Variables
        #endregion

        #region Properties
        private RelayCommand _CloseWindowCommand;
        public RelayCommand CloseWindowCommand
        {
            // Built on first get and cached, so every binding gets the same command, which closes
            // the window whatever parameter it is given.
            get { return _CloseWindowCommand ?? (_CloseWindowCommand = new RelayCommand(obj => { this.Close(); })); }
        }
        #endregion

        #region Constructor
        public NewFeaturesDialog(IntPtr parent)
        {
            InitializeComponent();
            // This is assigned before ShowDialog, which blocks inside the constructor until the
            // window closes.
            ParentHwnd = parent;
            this.ShowDialog();
        }
        #endregion

        #region Methods
        #endregion

        #region Event Handlers
        private void SecondaryButton_Click(object sender, RoutedEventArgs e)
        {
            // This handler opens the link but does not close the window.
            UIUtilities.LaunchUrl(NewFeaturesResources.TrustedCustomerSetupFirmUrl);
        }
        #endregion //Even Handlers
    }
}
