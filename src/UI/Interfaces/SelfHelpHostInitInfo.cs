namespace Intuit.Applications.ProSeries.Utils.UI.Interfaces
{
   /// <summary>
   /// The self-help service environment the host connects to.
   /// </summary>
   public enum SelfHelpEnvironment
   {
      Production,
      QA,
      E2E
   }

   /// <summary>
   /// What the self-help browser host is started with; LaunchSelfHelpHost maps it to the host's arguments.
   /// </summary>
   public class SelfHelpHostInitInfo
   {
      public string ProductName { get; set; }
      public string AppId { get; set; }
      public string AppToken { get; set; }
      public string CAN { get; set; }
      public string AuthId { get; set; }
      public string AuthKey { get; set; }
      public string RealmId { get; set; }
      public string UserName { get; set; }
      public string QuestionsUrl { get; set; }
      public string ScreenName { get; set; }
      public string Context { get; set; }
      public string SearchText { get; set; }
      public SelfHelpEnvironment Environment { get; set; }
   }
}
