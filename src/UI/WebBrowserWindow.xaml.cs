/*
 * Hosts a web page in a sized, optionally fixed-size dialog owned by a native parent. Unlike the
 * other dialogs, the constructor does not show the window; the caller shows it and reads
 * DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public partial class WebBrowserWindow : Window
    {
        #region Constructor
        public WebBrowserWindow(IntPtr parent, string title, string url, int width, int height, bool resizable)
        {
            InitializeComponent();

            if (parent != IntPtr.Zero)
            {
                new WindowInteropHelper(this).Owner = parent;
            }

            Title = title;
            Width = width;
            Height = height;
            ResizeMode = resizable ? ResizeMode.CanResize : ResizeMode.NoResize;

            // Navigation starts here, so the page may begin loading before the window is shown.
            Browser.Navigate(url);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Done is the only way to finish; closing the window any other way is a cancel.
        /// </summary>
        private void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and makes ShowDialog return true. This works
            // only when the window was shown with ShowDialog.
            DialogResult = true;
        }
        #endregion
    }
}
