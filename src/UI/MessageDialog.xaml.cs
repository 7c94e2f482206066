using System.Windows;

using Intuit.Applications.ProSeries.Utils.MVVM;
using Intuit.Applications.ProSeries.Utils.UI.Windows.Abstract;
using Intuit.Applications.ProSeries.Utils.UI.Interfaces;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    #region Class MessageDialog
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>    
    public partial class MessageDialog : MainWindowFrame
    {
        #region Property

        #region Member Variables

        /// <summary>
        /// This keeps the enum's default value unless a button is clicked. Closing from the title
        /// bar therefore returns that default.
        /// </summary>
        private MessageResponseStatus _responseStatus;

        #endregion //Member Variables

        /// <summary>Gets or sets button choice</summary>
        public ButtonSelector ButtonSelectorChoice
        {
            get;
            set;
        }

        /// <summary>Gets or sets Title Text</summary>
        public string TitleText
        {
            get;
            set;
        }

        /// <summary>Gets or sets Message</summary>
        public string Message
        {
            get;
            set;
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Intuit.Applications.ProSeries.Utils.UI.MessageDialog"/> class.
        /// </summary>
        /// <param name="buttonSelectorChoice">The button selector choice.</param>
        /// <param name="titleText">The title text.</param>
        /// <param name="messageContent">Content of the message.</param>
        public MessageDialog(ButtonSelector buttonSelectorChoice, string titleText, string messageContent)
        {
            InitializeComponent();

            ButtonSelectorChoice = buttonSelectorChoice;
            TitleText = titleText;
            UpdateView(messageContent);
            // The window is its own binding source for the title, message and button visibility.
            // The properties raise no change notifications, so they must be set before the
            // DataContext is.
            this.DataContext = this;
        }

        #endregion //Constructor

        #region Methods

        /// <summary>
        /// This blocks until a button handler or the title bar closes the window.
        /// </summary>
        public void DisplayMessageDialog()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// Gets the message response status.
        /// </summary>
        /// <returns></returns>
        public MessageResponseStatus GetMessageResponseStatus()
        {
            return _responseStatus;
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        /// <param name="messageContent">Content of the message.</param>
        private void UpdateView(string messageContent)
        {
            Message = messageContent;
        }

        #endregion //Methods

        #region Events
        /// <summary>
        /// The Close button is also the cancel button, so Esc reaches this handler, but only when
        /// eButtonClose made it visible.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            _responseStatus = MessageResponseStatus.eResponseClose;
            this.Close();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            _responseStatus = MessageResponseStatus.eResponseOK;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            _responseStatus = MessageResponseStatus.eResponseCancel;
            this.Close();
        }

        /// <summary>
        /// The Continue and Cancel buttons appear together only for eButtonContinue.
        /// </summary>
        private void ButtonContinue_Click(object sender, RoutedEventArgs e)
        {
            _responseStatus = MessageResponseStatus.eResponseContinue;
            this.Close();
        }

        #endregion //Events
    }
    #endregion //Class MessageDialog
}
