/*
 * Renders a string as a PDF417 barcode in a modal window. The constructor blocks until Close or
 * the close box ends the dialog.
 */
using System.Windows;

using ZXing;
using ZXing.Common;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public partial class View2DBarcode : Window
    {
        #region Constructor

        /// <summary>
        /// Shows barcodeData as a PDF417 barcode; the constructor shows the dialog modally.
        /// </summary>
        public View2DBarcode(string title, string barcodeData)
        {
            InitializeComponent();

            Title = title;
            // The bitmap is 400 by 160 with a margin of 10.
            ZXing.Presentation.BarcodeWriter writer = new ZXing.Presentation.BarcodeWriter
            {
                Format = BarcodeFormat.PDF_417,
                Options = new EncodingOptions { Width = 400, Height = 160, Margin = 10 }
            };
            // The WPF writer returns an image source that can be assigned directly to the Image
            // control.
            BarcodeImage.Source = writer.Write(barcodeData);

            // Runs only after the image is set, so the barcode is shown from the first frame.
            this.ShowDialog();
        }

        #endregion

        #region Event Handlers

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
