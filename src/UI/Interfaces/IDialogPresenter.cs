using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace Intuit.Applications.ProSeries.Utils.UI.Interfaces
{
    /// <summary>
    /// Enum for the "Which Button"
    /// </summary>
    public enum ButtonSelector
    {
        /// <summary>
        /// Each choice sets the buttons shown, and the response comes back as a
        /// MessageResponseStatus.
        /// </summary>
        eButtonClose,
        eButtonOK,
        eButtonOKAndCancel,
        eButtonContinue
    }

    /// <summary> Enum defined in order to tell us about the negotiated button option</summary>
    public enum SelectedButtonOptions
    {
        /// <summary>
        /// Numbered by position rather than label, so the meaning depends on the button set shown.
        /// </summary>
        ePrimarySelected,	// The primary button was pressed
        eSecondarySelected,	// The secondary button was pressed
        eTertiarySelected	// The tertiary button was pressed
    }

    /// <summary>
    /// Enum to specify the dialog result status
    /// </summary>
    public enum QuestionResponseStatus
    {
        ResponseNo,
        ResponseYes,
        ResponseCancel
    }

    /// <summary>
    /// Enum for the "Response"
    /// </summary>
    public enum MessageResponseStatus
    {
        /// <summary>
        /// eResponseSystemClose is separate from eResponseClose so a caller can tell the [X] button
        /// from the [Close] button.
        /// </summary>
        eResponseSystemClose,   // The dialog was closed via the [X] button
        eResponseClose,         // The [Close] button was pressed
        eResponseOK,            // The [OK] button was pressed
        eResponseCancel,        // The [Cancel] button was pressed
        eResponseContinue       // The [Continue] button was pressed
    }

    /// <summary>
    /// Where a dialog is placed, measured against the JustifyTo target.
    /// </summary>
    public enum Justify
    {
        eCenter,
        eLeftTop,
        eRightTop,
        eRightBottom,
        eLeftBottom,
        eCenterParent
    }

    public enum JustifyTo
    {
        /// <summary>
        /// Explicit values keep this enum stable across the interop boundary.
        /// </summary>
        eApplication = 0,
        eScreen = 1,
    }

    /// <summary>
    /// Enum USed For Expired Connected Service Alert message
    /// </summary>
    public enum ConnectedServicesDialogButtonOptions
    {
        eSignInNow,
        eContinue
    }

    /// <summary>
    /// Puts all dialogs behind one interface so view models can show UI without depending on WPF
    /// windows.
    /// </summary>
    public interface IDialogPresenter
   {
      /// <summary>
      /// Displays the Wait dialog and invokes the action passed in a background thread .
      /// </summary>
      /// <param name="funcToRun"> method to run in the background</param>
      /// <param name="parent"> The window handle of the parent window</param>
      /// <returns>value returned by the method that is passed in.</returns>
      [SuppressMessage ("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", 
          Justification = "This method has been given well thought of literature from MSDN"), 
          SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", 
              MessageId = "1", Justification = "Can be null")]
      object DisplayWaitingDialog (Func<object> funcToRun, IntPtr parent);

      /// <summary>
      /// Method to Display a WebBrowser for Official Forms Prepacker
      /// </summary>
      void DisplayWebBrowser(string title, string url, int width, int height, IntPtr parent);

      /// <summary>
      /// Method to Display a Alert Message
      /// </summary>
      void DisplayAlertMessageDialog(string alertMessageHeading, string alertMessageContent, IntPtr parent = default);

      /// <summary>
      /// Method to Display a error Message
      /// </summary>
      void DisplayErrorMessageDialog(string errorMessage, IntPtr parent = default);

      /// <summary>
      /// Overloaded Method to Display a error Message
      /// </summary>
      void DisplayErrorMessageDialog(string errorTitleMessage, string errorMessage, IntPtr parent = default);

      /// <summary>
      /// Method to Display a 2D Barcode portal in a WPF window dialog
      /// </summary>
      void View2DBarcodeDialog(string title, string barcodeData);

      /// <summary>
      /// Method to Display question Message
      /// </summary>
      QuestionResponseStatus LaunchQuestionMessageDialog(string questionMessageHeading,string questionMessageContent,IntPtr parent);

       /// <summary>
       /// Method to System to launch expired connected service message and force user to accept before usage
       /// </summary>
       /// <param name="inOpenReturn">variable to distinguish message box button options</param>
       ConnectedServicesDialogButtonOptions DisplayExpiredSessionAlertMessageDialog(IntPtr parent = default(IntPtr), bool inOpenReturn = false);

      /// <summary>
      /// Method to display the new features screen based upon CBZ file
      /// </summary>
      /// <param name="parent">The window handle of the parent window</param>
      void DisplayNewFeaturesDialog(IntPtr parent = default(IntPtr));

      #region WPF Alert Dialog API Met
      /// <summary>
      /// This API Method (which is written in C#-WPF) and called to show Alert message boxes.
      /// </summary>
      /// <param name="buttonChoice">contains an enum eButtonClose, eButtonOK, eButtonOKAndCancel eButtonContinue as far as buttons</param>
      /// <param name="titleText">contains the title for the window</param> 
      /// <param name="messageContent">contains the message text to be displayed </param> 
      /// <param name="parent">contains the window handle of the parent window</param>
      /// <returns> return variable that matches the button selected.</returns>
      MessageResponseStatus LaunchMessageDialog(ButtonSelector buttonChoice, string titleText,
                                                      string messageContent, IntPtr parent);

      /// <summary>
      /// This API Method (which is written in C#-WPF) and called to show Alert message boxes.
      /// </summary>
       /// 
       // PAL Specified API, so we need to maintain the parameters
      /// <returns> return code which indicates how the Alert was dismissed (eg "Yes" or "No")</returns>
      uint LaunchWPFAlertDialog(OrderedDictionary buttonPairListWPF, string strText, string strTitle, IntPtr icon,
                                Justify justify, JustifyTo justifyTo, string helpID, Action<string> launchHelpCenterFunc,
                                uint style, bool okToBeepForWPF, IntPtr parent, // IOfficeInterop.h
                                string strCheckBoxText, ref bool? checkBox); //IAlert.h
      #endregion

      #region SelfHelpHost Launch API Method
      /// <summary>
      /// API method to Launch the SelfHelpHost
      /// </summary>
      /// <returns></returns>
      [SuppressMessage( "Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom", 
          Justification = "Location of the Assembly is already Known - Nexus build Output path" )]
      uint LaunchSelfHelpHost(SelfHelpHostInitInfo data);
      #endregion
   }
}
