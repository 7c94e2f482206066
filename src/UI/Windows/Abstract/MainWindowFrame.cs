using System;
using System.Windows;
using System.Windows.Interop;

namespace Intuit.Applications.ProSeries.Utils.UI.Windows.Abstract
{
    /// <summary>
    /// Base window of the library's dialogs. Not abstract, since a view may name its root with x:Name.
    /// </summary>
    public class MainWindowFrame : Window
    {
        #region Members
        private IntPtr _ParentHwnd;
        #endregion

        #region Properties
        /// <summary>
        /// The native parent window; setting it makes that window the owner.
        /// </summary>
        public IntPtr ParentHwnd
        {
            get { return _ParentHwnd; }
            set
            {
                _ParentHwnd = value;
                new WindowInteropHelper(this).Owner = value;
            }
        }

        /// <summary>
        /// Whether the view shows its Help button.
        /// </summary>
        public bool ShowHelpButton { get; set; }
        #endregion
    }
}
