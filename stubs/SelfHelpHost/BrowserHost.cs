// Stand-in for the outside self-help browser host: a plain window that lists the arguments it was
// given, with no browser engine behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Intuit.PTG.SelfHelpHost.Interfaces;

namespace Intuit.PTG.SelfHelpHost
{
   /// <summary>
   /// The self-help window.
   /// </summary>
   public class BrowserHost : Form
   {
      private readonly IClientUtil _ClientUtil;
      private readonly Dictionary<string, string> _Args;

      public BrowserHost(IClientUtil clientUtil, Dictionary<string, string> args, Dictionary<string, string> headers)
      {
         _ClientUtil = clientUtil;
         _Args = args;

         Text = "Self Help";
         Width = 480;
         Height = 360;
         Controls.Add(new TextBox
         {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Vertical,
            Dock = DockStyle.Fill,
            Text = string.Join(Environment.NewLine, args.Select(arg => arg.Key + ": " + arg.Value))
         });
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         _ClientUtil.SendTelemetry("SelfHelp", "Opened", new Dictionary<string, string>
         {
            { "ScreenName", _Args["ScreenName"] },
            { "SearchText", _Args["SearchText"] }
         });
      }

      /// <summary>
      /// Shuts the browser engine down; the stand-in has none, so it disposes the window.
      /// </summary>
      public void ShutdownCef()
      {
         Dispose();
      }
   }
}
