using System.Windows;

using Intuit.Applications.ProSeries.Utils.UI.Interfaces;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    /// <summary>
    /// Interaction logic for QuestionMessageDialog.xaml
    /// </summary>
    public partial class QuestionMessageDialog : Window
    {
        private bool questionYesFlag = false;

        public QuestionMessageDialog(string questionMessageHeading, string questionMessageContent)
        {
            this.InitializeComponent();

            // setup the dialog based on question messages
            this.UpdateView(questionMessageHeading, questionMessageContent);
        }

        // Shows the custom question message dialog 
        public void DisplayQuestionMessageDialog()
        {
            // Blocks until a button or the close box ends the dialog.
            this.ShowDialog();
        }

        // Gets the question response enum i.e. yes or no
        public QuestionResponseStatus GetQuestionResponseStatus()
        {
            // Closing with the window's own close box leaves the flag false, so it counts as No.
            if (questionYesFlag == true)
            {
                return QuestionResponseStatus.ResponseYes;
            }
            else
            {
                return QuestionResponseStatus.ResponseNo;
            }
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
            questionYesFlag = true;
            this.Close();
        }

        // Handles No button click
        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            questionYesFlag = false;
            this.Close();
        }

        #endregion 
    }
}
