/*
 * Modal alert window whose buttons come from an ordered map of labels to boxed uint response
 * codes. The constructor stores its arguments and builds the button grid: first the columns, then
 * an optional checkbox, a star filler column and the buttons. It finishes by setting DataContext
 * to itself. A button click or a mapped shortcut letter finds the label's index in the map, stores
 * that entry's value and closes the window. After DisplayWPFAlertDialog returns, GetButtonResponse
 * hands back the code and the checkbox state. Load, size and layout handlers shrink MaxWidth when
 * the dialog is wider than wanted, and place it once against the owner window or the screen.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Intuit.Applications.ProSeries.Utils.UI.Windows.Abstract;
using Intuit.Applications.ProSeries.Utils.UI.Windows.Helpers;
using Intuit.Applications.ProSeries.Utils.MVVM.Abstract_Classes;
using Intuit.Applications.ProSeries.Utils.UI.Interfaces;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    /// <summary>
    /// Interaction logic for WPFAlertDialog.xaml
    /// </summary>
    public partial class WPFAlertDialog : MainWindowFrame
    {
        /// <summary>
        /// Layout values in WPF device-independent units, except kTitleTextThreshholdWidth, which
        /// is compared with the title's character count.
        /// </summary>
        public static class Constants
        {
            public const double kCheckBoxFontSize = 12;
            public const double kMargin = 10;
            public const double kPadding = 5;
            public const double kButtonMinWidth = 100;
            public const double kButtonHeight = 40;
            public const double kTitleTextThreshholdWidth = 70;
            public const double kDesiredDialogActualWidth = 600;
            public const double kDesiredDialogSingleButtonMaxWidthReduction = 150;
            public const double kFillerColWidthDivisor = 2;
            public const double kXamlDialogMaxWidth = 700;
            public const double kXamlTextBlockMargin = 10;
            public const double kXamlTextBlockFontSize = 14;
            public const double kXamlGridSpacerRowHeight = 10;
            public const double kXamlButtonGridRowHeight = 60;
        }
        public ImageSource IconImageSource { get; set; }
        public string Text { get; set; }
        public string TitleText { get; set; }
        public string CheckBoxText { get; set; }
        /// <summary>
        /// Null means no checkbox is shown; otherwise it holds the checkbox state through a two-way
        /// binding and is returned by GetButtonResponse.
        /// </summary>
        public bool? IsCheckBox { get; set; }
        public bool IsOkToBeep { get; set; }
        public RelayCommand HelpIDCommand
        {
            // Created on first read; executing it raises LaunchHelpCenter with the stored help ID.
            get { return _HelpIDCommand ?? (_HelpIDCommand = new RelayCommand(p => this.OnLaunchHelpCenter())); }
        }

        /// <summary>
        /// Either 600 or 700; OnDialogSizeChanged starts shrinking MaxWidth once ActualWidth passes
        /// it.
        /// </summary>
        private double _DesiredDialogActualWidth;
        private IntPtr _ParentIntPtr;
        /// <summary>
        /// Code of the chosen entry; it stays 0 if the window closes without a button or shortcut.
        /// </summary>
        private uint _buttonResponse;
        private string _HelpID;
        private uint _Style;

        private Justify _Justify;
        private JustifyTo _JustifyTo;

        /// <summary>
        /// Keys must be strings and values boxed uint, because keys are copied into a string array
        /// and values are unboxed with (uint); map order sets button order and the index used for
        /// responses.
        /// </summary>
        private OrderedDictionary _ButtonPairList;

        public RelayCommand _HelpIDCommand;

        /// <summary>
        /// Star column that takes leftover width and pushes the buttons right; it stays null when a
        /// single button is centred.
        /// </summary>
        private ColumnDefinition _FillerColDef;

        /// <summary>
        /// Maps each character given an access key to the label with its inserted underscore, so a
        /// key press can find its button.
        /// </summary>
        private Dictionary<char, string> _MappedShortcutKeys = new Dictionary<char, string>();

        public WPFAlertDialog(
            OrderedDictionary buttonPairListWPF,
            string strText,
            string strTitle,
            IntPtr icon,
            Justify justify,
            JustifyTo justifyTo,
            string helpID,
            uint style,
            bool okToBeepForWPF,
            IntPtr parent,
            string strCheckBoxText,
            bool? checkBox)
        {
            this.InitializeComponent();

            _ParentIntPtr = parent;

            _Justify = justify;
            _JustifyTo = justifyTo;

            _ButtonPairList = buttonPairListWPF;

            TitleText = strTitle;
            // Trim throws on null text, and SetDesiredActualDialogWidth reads TitleText.Length, so
            // both strings are required.
            Text = strText.Trim();
            IconImageSource = CreateImageSourceFromHandle(icon);
            
            _HelpID = helpID;
            _Style = style;

            IsOkToBeep = okToBeepForWPF;

            ShowHelpButton = !string.IsNullOrEmpty(_HelpID);

            // IsCheckBox must be set before the grid is built, because both grid methods branch on
            // it.
            if (checkBox != null)
            {
                CheckBoxText = strCheckBoxText;
                IsCheckBox = checkBox;
            }
            
            // Columns are added before buttons because InsertFillerColumn inserts among them and
            // every control is placed by column index.
            SetDesiredActualDialogWidth();
            AddColumnsToButtonGrid();
            AddButtonsToButtonGrid();

            // Set last; the checkbox's IsCheckBox binding resolves against this object.
            DataContext = this;
        }

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Keys that map to no button are ignored; a match records that entry's code and
            // closes, the same as a click.
            int theIndex = GetButtonPairListIndex(e.Key);
            if (theIndex >= 0)
            {
                _buttonResponse =
                    (uint)
                        _ButtonPairList.Cast<System.Collections.DictionaryEntry>()
                            .ElementAt(theIndex)
                            .Value;
                Close();
            }
        }

        public event Action<string> LaunchHelpCenter;

        protected virtual void OnLaunchHelpCenter()
        {
            // With no subscriber, the help command does nothing.
            if (LaunchHelpCenter != null)
                LaunchHelpCenter(_HelpID);
        }


        private void OnDialogButtonClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;
            string strButtonText;
            // AccessText content holds the underscore-marked label; GetButtonPairListIndex strips
            // the mark before comparing it with the map keys.
            if (button.Content is AccessText)
                strButtonText = ((AccessText) button.Content).Text;
            else
                strButtonText = button.Content.ToString();
            int theIndex = GetButtonPairListIndex(strButtonText);

            _buttonResponse =
                (uint)
                    _ButtonPairList.Cast<System.Collections.DictionaryEntry>()
                        .ElementAt(theIndex)
                        .Value;
            Close();
        }

        private void OnDialogLayoutUpdated(object sender, EventArgs e)
        {
            // Positioning waits until the window has a size, because placements subtract
            // ActualWidth and ActualHeight; unsubscribing then makes it happen once, so later
            // layout passes leave the position alone.
            if(ActualHeight > 0 || ActualWidth > 0)
            {
                PositionWindow();

                LayoutUpdated -= OnDialogLayoutUpdated;
            }
        }

        private void OnDialogLoaded(object sender, RoutedEventArgs e)
        {
            // Runs the width check once after load; the handler ignores its arguments, so nulls
            // are fine.
            OnDialogSizeChanged(null, null);
            Loaded -= OnDialogLoaded;
        }

        private void OnDialogSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Nothing happens before load, or while the window is no wider than the desired width.
            if (!IsLoaded || (ActualWidth <= _DesiredDialogActualWidth)) 
                return;

            if (_ButtonPairList.Count == 1)
            {
                // One centred button has no filler column, so MaxWidth drops by a fixed 150 on
                // each qualifying size change.
                MaxWidth -= Constants.kDesiredDialogSingleButtonMaxWidthReduction;
            }
            else
            {
                var theFillerSize = _FillerColDef.ActualWidth;

                // Halves the filler width and subtracts each half from MaxWidth until MaxWidth is
                // no longer above ActualWidth or the half falls below 2. Example: filler 200,
                // MaxWidth 700, ActualWidth 650: subtract 100 to reach 600, then stop.
                while (MaxWidth > ActualWidth && theFillerSize >= Constants.kFillerColWidthDivisor)
                {
                    theFillerSize /= Constants.kFillerColWidthDivisor;
                    MaxWidth -= theFillerSize;
                }
            }
        }

        public void DisplayWPFAlertDialog()
        {
            // WindowHelper picks the beep from the style flags; ShowDialog then blocks until a
            // handler closes the window.
            if(IsOkToBeep)
                WindowHelper.MessageBeepForDialog(_Style);

            ShowDialog();
        }

        /// <summary>
        /// Meant to be read after DisplayWPFAlertDialog returns; checkBox is null when no checkbox
        /// was shown.
        /// </summary>
        public uint GetButtonResponse(out bool? checkBox)
        {
            checkBox = IsCheckBox;
            return _buttonResponse;
        }

        private void SetDesiredActualDialogWidth()
        {
            // Titles over 70 characters get the 700 width, others 600.
            if (TitleText.Length > Constants.kTitleTextThreshholdWidth)
                _DesiredDialogActualWidth = Constants.kXamlDialogMaxWidth;
            else
                _DesiredDialogActualWidth = Constants.kDesiredDialogActualWidth;

        }

        private void PositionWindow()
        {
            // JustifyTo values other than these two leave the position unchanged.
            switch (_JustifyTo)
            {
                case JustifyTo.eApplication:
                    PositionWindowToOwnerWindow();
                    break;
                case JustifyTo.eScreen:
                    PositionWindowToScreen();
                    break;
            }
        }

        private void PositionWindowToOwnerWindow()
        {
            WindowHelper.Rect overrideRect;
            
            // overrideRect's Width and Height serve as the owner's extent, and its Left and Top as
            // its origin.
            WindowHelper.GetWindowRectFromHwnd(_ParentIntPtr, out overrideRect);

            var wih = new WindowInteropHelper(this);
            var src = (wih.Handle == IntPtr.Zero) ? null : HwndSource.FromHwnd(wih.Handle);

            // Without an owner size or an HWND for this window, it falls back to centring on
            // screen.
            if (overrideRect.Width == 0 || overrideRect.Height == 0 || src == null)
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
                return;
            }

            // Converts device pixels to WPF units. Example at 96 DPI: an owner at 100,100 sized
            // 800x600 with a 400x200 dialog centres to Left 300, Top 300.
            Matrix mat = src.CompositionTarget.TransformFromDevice;
            var ipBottomRight = mat.Transform(new Point(overrideRect.Width, overrideRect.Height));
            var ipTopLeft = mat.Transform(new Point(overrideRect.Left, overrideRect.Top));

            switch (_Justify)
            {
                case Justify.eCenter:
                case Justify.eCenterParent:
                    Top = ipTopLeft.Y + (ipBottomRight.Y - ActualHeight) / 2;
                    Left = ipTopLeft.X + (ipBottomRight.X - ActualWidth) / 2;
                    break;
                case Justify.eLeftTop:
                    Left = ipTopLeft.X;
                    Top = ipTopLeft.Y;
                    break;
                case Justify.eLeftBottom:
                    Left = ipTopLeft.X;
                    Top = ipTopLeft.Y + ipBottomRight.Y - ActualHeight;
                    break;
                case Justify.eRightTop:
                    Top = ipTopLeft.Y;
                    Left = ipTopLeft.X + ipBottomRight.X - ActualWidth;
                    break;
                case Justify.eRightBottom:
                    Left = ipTopLeft.X + ipBottomRight.X - ActualWidth;
                    Top = ipTopLeft.Y + ipBottomRight.Y - ActualHeight;
                    break;
            }
        }

        private void PositionWindowToScreen()
        {
            WindowInteropHelper wi = new WindowInteropHelper(this);
            var workingRect = System.Windows.Forms.Screen.FromHandle(wi.Handle).WorkingArea;
            // The working area is in device pixels; TransformFromDevice turns its corners into WPF
            // units so they match Left, Top and ActualWidth on high-DPI screens.
            Matrix mat = HwndSource.FromHwnd(wi.Handle).CompositionTarget.TransformFromDevice;
            var ipTopLeft = mat.Transform(new Point(workingRect.Left, workingRect.Top));
            var ipBottomRight = mat.Transform(new Point(workingRect.Right, workingRect.Bottom));

            switch (_Justify)
            {
                // Centring uses the startup location; eCenterParent has no case here and leaves
                // the position unchanged.
                case Justify.eCenter:
                    WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    break;
                case Justify.eLeftTop:
                    Left = ipTopLeft.X;
                    Top = ipTopLeft.Y;
                    break;
                // Right and bottom placements subtract the dialog's size so it sits inside the
                // working area.
                case Justify.eLeftBottom:
                    Left = ipTopLeft.X;
                    Top = ipBottomRight.Y - ActualHeight;
                    break;
                case Justify.eRightTop:
                    Top = ipTopLeft.Y;
                    Left = ipBottomRight.X - ActualWidth;
                    break;
                case Justify.eRightBottom:
                    Left = ipBottomRight.X - ActualWidth;
                    Top = ipBottomRight.Y - ActualHeight;
                    break;
            }
        }

        /// <summary>
        /// An empty Int32Rect takes the whole icon. If conversion throws, for example on an invalid
        /// handle, the image is null and the icon's alignment and margin are left unchanged.
        /// </summary>
        private ImageSource CreateImageSourceFromHandle(IntPtr icon)
        {
            try
            {
                BitmapSource src = Imaging.CreateBitmapSourceFromHIcon(
                    icon,
                    new Int32Rect(),
                    BitmapSizeOptions.FromEmptyOptions());

                IconImage.VerticalAlignment = VerticalAlignment.Top;
                IconImage.Margin = new Thickness(Constants.kXamlTextBlockMargin, Constants.kXamlTextBlockMargin, 0, 0);

                return src;
            }
            catch
            {
                return null;
            }
        }

        private void AddColumnsToButtonGrid()
        {
            // One column per control: each button, plus the checkbox when present. A single
            // control needs no columns. Example: a checkbox and two buttons give three Auto
            // columns, then the filler inserted at 1 puts the buttons in columns 2 and 3.
            int buttonCount = _ButtonPairList.Count;
            if (IsCheckBox != null)
                buttonCount++;
            if (buttonCount == 1)
                return;

            for (int i = 0; i < buttonCount; i++)
            {
                var colDef = new ColumnDefinition();
                colDef.Width = GridLength.Auto;
                ButtonGrid.ColumnDefinitions.Add(colDef);
            }
        }

        private void AddButtonsToButtonGrid()
        {
            // Three layouts: checkbox, filler, then buttons; one centred button; or filler, then
            // buttons.
            if (IsCheckBox != null)
            {
                AddDontShowAgainCheckBox(0);
                InsertFillerColumn(1);
                RightJustifyAllButtons(2);
            }
            else if(_ButtonPairList.Count == 1)
            {
                CenterOneButton();
            }
            else
            {
                InsertFillerColumn(0);
                RightJustifyAllButtons(1);
            }

        }

        private void AddDontShowAgainCheckBox(int buttonGridColumn)
        {
            CheckBox dontShowCheckBox = new CheckBox()
            {
                Style = FindResource("CheckboxStyle") as Style,
                FontSize = Constants.kCheckBoxFontSize,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(Constants.kMargin, 0, 0, 0),
                Content = CheckBoxText
            };

            // Two-way binding writes the user's tick back into IsCheckBox for GetButtonResponse;
            // it resolves once DataContext is set.
            Binding binding = new Binding();
            binding.Path = new PropertyPath("IsCheckBox");
            binding.Mode = BindingMode.TwoWay;

            dontShowCheckBox.SetValue(AutomationProperties.AutomationIdProperty, "DontShowCheckBox");
            dontShowCheckBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, binding);

            ButtonGrid.Children.Add(dontShowCheckBox);
            Grid.SetColumn(dontShowCheckBox, buttonGridColumn);
        }

        private void CenterOneButton()
        {
            var centerButtonEnum = ButtonMargin.eCenter;
            int buttonPairListIndex = 0;
            int buttonGridColumn = 0;

            AddPrimaryButtonToButtonGrid(centerButtonEnum, buttonPairListIndex, buttonGridColumn);
        }

        private void RightJustifyAllButtons(int buttonGridStartingColumn)
        {
            int buttonGridColumn = buttonGridStartingColumn;
            for (int i = 0; i < _ButtonPairList.Count; i++)
            {
                // The first button gets both-side margin and the primary style; later ones get
                // left margin and the secondary style.
                var leftOrBothButtonMargin = (buttonGridColumn == buttonGridStartingColumn) ? ButtonMargin.eBoth : ButtonMargin.eLeft;

                if (i > 0)
                {
                    AddSecondaryButtonToButtonGrid(leftOrBothButtonMargin, i, buttonGridColumn);
                    
                }
                else
                {
                    AddPrimaryButtonToButtonGrid(leftOrBothButtonMargin, i, buttonGridColumn);
                    
                }
                buttonGridColumn++;

            }
        }

        private void AddPrimaryButtonToButtonGrid(ButtonMargin eButtonJustification, int buttonPairListIndex, int buttonGridColumn)
        {
            AddButtonToButtonGrid(ButtonType.ePrimary, eButtonJustification, buttonPairListIndex, buttonGridColumn);
        }

        private void AddSecondaryButtonToButtonGrid(ButtonMargin eButtonJustification, int buttonPairListIndex, int buttonGridColumn)
        {
            AddButtonToButtonGrid(ButtonType.eSecondary, eButtonJustification, buttonPairListIndex, buttonGridColumn);
        }

        private void AddButtonToButtonGrid(ButtonType eButtonType, ButtonMargin eButtonJustification, int buttonPairListIndex, int buttonGridColumn)
        {
            Button theButton = new Button();
            switch (eButtonType)
            {
                case ButtonType.ePrimary:
                    theButton.Style = FindResource("PrimaryActionButtonStyle") as Style;
                    break;
                case ButtonType.eSecondary:
                    theButton.Style = FindResource("SecondaryActionButtonStyle") as Style;
                    break;
            }
            //do _'s
            var myAccessText = new AccessText();
            // The label is the map key at this index, so button order follows map order.
            myAccessText.Text = _ButtonPairList.Cast<System.Collections.DictionaryEntry>()
                        .ElementAt(buttonPairListIndex)
                        .Key.ToString();

            // A "Cancel" label makes this the cancel button, which Esc triggers, and it gets no
            // access key.
            if (myAccessText.Text == "Cancel")
            {
                theButton.IsCancel = true;
            }
            else if (eButtonType == ButtonType.eSecondary)
            {
                // Secondary buttons get an underscore before their first character not already
                // mapped by an earlier button. Example: "No" becomes "_No" and maps 'N'; a later
                // "None" finds 'N' taken and becomes "N_one", mapping 'o'. Primary buttons get no
                // access key.
                for (int i = 0; i < myAccessText.Text.Length; i++)
                {
                    var myChar = myAccessText.Text[i];
                    if (!_MappedShortcutKeys.ContainsKey(myChar))
                    {
                        myAccessText.Text = myAccessText.Text.Insert(i, "_");
                        _MappedShortcutKeys.Add(myChar, myAccessText.Text);
                        break;
                    }
                }
            }
            // The automation ID includes any inserted underscore.
            theButton.SetValue(AutomationProperties.AutomationIdProperty, myAccessText.Text);
            theButton.Content = myAccessText;

            theButton.Padding = new Thickness(Constants.kPadding, 0, Constants.kPadding, 0);
            // NaN width lets the button size to its text, but never narrower than 100.
            theButton.Width = Double.NaN;
            theButton.MinWidth = Constants.kButtonMinWidth;
            theButton.Height = Constants.kButtonHeight;
            switch (eButtonJustification)
            {
                case ButtonMargin.eCenter:
                    theButton.HorizontalAlignment = HorizontalAlignment.Center;
                    break;
                case ButtonMargin.eLeft:
                case ButtonMargin.eBoth:
                    theButton.Margin = new Thickness(Constants.kMargin, 0, Constants.kMargin, 0);
                    break;
                case ButtonMargin.eRight:
                    theButton.Margin = new Thickness(0, 0, Constants.kMargin, 0);
                    break;
            }
            theButton.Click += OnDialogButtonClick;

            ButtonGrid.Children.Add(theButton);
            Grid.SetColumn(theButton, buttonGridColumn);
        }

        private void InsertFillerColumn(int buttonGridColumn)
        {
            _FillerColDef = new ColumnDefinition();
            // It is the only star column, so its weight of 100 just makes it take all leftover
            // width.
            _FillerColDef.Width = new GridLength(100, GridUnitType.Star);

            ButtonGrid.ColumnDefinitions.Insert(buttonGridColumn, _FillerColDef);
        }

        private int GetButtonPairListIndex(Key key)
        {
            // Only letter keys, whose names are a single character, are matched, so arrow, page,
            // modifier, digit and NumPad keys close nothing.
            string keyName = key.ToString();
            if (keyName.Length == 1 && _MappedShortcutKeys.ContainsKey(keyName[0]))
            {
                return GetButtonPairListIndex(_MappedShortcutKeys[keyName[0]]);
            }
            return -1;
        }

        private int GetButtonPairListIndex(string buttonText)
        {
            // Trimming removes leading or trailing underscores; removing the first underscore also
            // handles one inside, turning "N_one" into "None".
            string transformText = buttonText.Trim('_');
            int accessKeyIndex = buttonText.IndexOf('_');
            string unmarkedText = accessKeyIndex >= 0 ? buttonText.Remove(accessKeyIndex, 1) : buttonText;

            var keys = new string[_ButtonPairList.Count];

            _ButtonPairList.Keys.CopyTo(keys, 0);

            for (int i = 0; i < _ButtonPairList.Count; i++)
            {
                if (keys[i].Equals(transformText) || keys[i].Equals(unmarkedText))
                {
                    return i;
                }
            }
            // An unmatched label falls back to the first entry.
            return 0;
        }
    }
}
