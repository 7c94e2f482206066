using System;
using System.Threading.Tasks;
using System.Windows;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public partial class WaitingWindow : Window
    {
        #region Members
        private readonly Func<object> _FuncToRun;
        private bool _Closed;
        #endregion

        #region Properties
        /// <summary>
        /// What the function returned.
        /// </summary>
        public object Result { get; private set; }

        /// <summary>
        /// What the function threw, or null.
        /// </summary>
        public Exception Exception { get; private set; }
        #endregion

        #region Constructor
        public WaitingWindow(Func<object> funcToRun, bool canCancel)
        {
            InitializeComponent();
            _FuncToRun = funcToRun;
            CancelButton.Visibility = canCancel ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs the function on a background thread, then stores its outcome and closes the window
        /// on the window's thread. A window already closed, by a cancel, drops the outcome.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Task.Run(() =>
            {
                object result = null;
                Exception error = null;
                try
                {
                    result = _FuncToRun();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (_Closed)
                        return;
                    Result = result;
                    Exception = error;
                    DialogResult = true;
                }));
            });
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        protected override void OnClosed(EventArgs e)
        {
            _Closed = true;
            base.OnClosed(e);
        }
        #endregion
    }
}
