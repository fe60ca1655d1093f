/*
 * Handles a page with a single rich text box and its formatting toolbar. The constructor fills the
 * font family and size combo boxes, then stores the MainWindow instance used for saving. Font,
 * size and flatten actions apply only while the box has focus. Literature opens through
 * ShowLiterature1Window and references through ShowReferenceWindow, both static on MainWindow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace AR_Plus.pages
{
    public partial class Page_Peserta_Kajian : Page
    {
        private MainWindow mainWindow;
        public Page_Peserta_Kajian(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();

            this.mainWindow = mainWindow;
        }
        private void InitializeControls()
        {
            // Populate Font Family ComboBox
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);

            // Populate Font Size ComboBox
            cmbFontSize.ItemsSource = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }



        /// <summary>
        /// Both conditions must hold, a chosen family and a focused box, or the selection change is
        /// ignored.
        /// </summary>
        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null && rtbPeserta.IsFocused)
            {
                rtbPeserta.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbPeserta.IsFocused)
            {
                // The raw combo text, not a number, is passed along on every call.
                RtbUtilities.ApplyFontSize(rtbPeserta, cmbFontSize.Text);
            }
        }
        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbPeserta.IsFocused)
            {
                FormatRTB(rtbPeserta);
            }
        }

        /// <summary>
        /// Rebuilds the document as one paragraph with one plain run. All formatting is lost, and
        /// paragraphs merge once their line breaks are stripped.
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            TextRange textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);

            string text = textRange.Text.Replace(Environment.NewLine, "");

            rtb.Document.Blocks.Clear();

            rtb.Document.Blocks.Add(new Paragraph(new Run(text)));
        }

        private void BtnLiterature_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowLiterature1Window();
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }






    }
}
