/*
 * Shows a modal error window with a message and, in the second overload, a subject line. Each
 * constructor fills the text blocks, optionally sets a native owner, then blocks in ShowDialog
 * until OK closes the window, so construction itself is the whole display.
 */
using System;
using System.Windows;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public partial class ErrorMessageDialog : Window
    {
        #region Constructor

        public ErrorMessageDialog(string errorMessage, IntPtr parent = default(IntPtr))
        {
            InitializeComponent();
            GenerateErrorMessage(errorMessage);

            // The default IntPtr.Zero leaves the window unowned; any other handle becomes its
            // Win32 owner through WindowInteropHelper.
            if (parent != IntPtr.Zero)
            {
                var helper = new System.Windows.Interop.WindowInteropHelper(this);
                helper.Owner = parent;
            }

            // ShowDialog blocks here, so the text and owner must be set first, and the constructor
            // returns only after the window closes.
            this.ShowDialog();
        }


        public ErrorMessageDialog(string errorTitleMessage, string errorMessage, IntPtr parent = default(IntPtr))
        {
            InitializeComponent();

            GenerateTitleErrorMessage(errorTitleMessage);
            
            GenerateErrorMessage(errorMessage);

            if (parent != IntPtr.Zero)
            {
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(this);
                helper.Owner = parent;
            }

            this.ShowDialog();
        }

        #endregion

        private void GenerateTitleErrorMessage(string errorTitleMessage)
        {
            ErrorMessageSubjectTB.Text = errorTitleMessage;
        }

        #region Methods

        private void GenerateErrorMessage(string errorMessage)
        {
            ErrorMessageTextBlock.Text = errorMessage;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Closing ends the ShowDialog call in the constructor, which lets the constructor return
        /// to its caller.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
