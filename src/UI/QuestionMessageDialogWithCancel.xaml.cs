using System.Windows;

using Intuit.Applications.ProSeries.Utils.UI.Interfaces;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    /// <summary>
    /// Interaction logic for QuestionMessageDialogWithCancel.xaml
    /// </summary>
    public partial class QuestionMessageDialogWithCancel : Window
    {
        /// <summary>
        /// Starts as Cancel so that closing the window without a button reports Cancel.
        /// </summary>
        private QuestionResponseStatus _ResponseStatus = QuestionResponseStatus.ResponseCancel;

        public QuestionMessageDialogWithCancel(string questionMessageHeading, string questionMessageContent)
        {
            this.InitializeComponent();

            // setup the dialog based on question messages
            this.UpdateView(questionMessageHeading, questionMessageContent);
        }

        // Shows the custom question message dialog 
        public void DisplayQuestionMessageDialog()
        {
            this.ShowDialog();
        }

        // Gets the question response enum i.e. yes, no or cancel
        public QuestionResponseStatus GetQuestionResponseStatus()
        {
            return _ResponseStatus;
        }

        // Upadates view content
        private void UpdateView(string questionMessageHeading, string questionMessageContent)
        {
            QuestionMessageHeadingTextBlock.Text = questionMessageHeading;
            QuestionMessageContentTextBlock.Text = questionMessageContent;
        }

        #region Button event handlers

        // Handles Yes button click
        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            _ResponseStatus = QuestionResponseStatus.ResponseYes;
            this.Close();
        }

        // Handles No button click
        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            _ResponseStatus = QuestionResponseStatus.ResponseNo;
            this.Close();
        }

        // Handles Cancel button click
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _ResponseStatus = QuestionResponseStatus.ResponseCancel;
            this.Close();
        }

        #endregion 
    }
}
