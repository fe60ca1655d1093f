/*
 * Code-behind for a page with a single rich text editor and its toolbar. The font family and size
 * lists are filled once at construction, and each toolbar action changes rtbFocusKajian only while
 * that box has focus. Save is passed to the owning MainWindow, and the literature and reference
 * buttons call static MainWindow methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AR_Plus.pages
{
    /// <summary>
    /// Interaction logic for Page_Fokus_Kajian.xaml
    /// </summary>
    public partial class Page_Fokus_Kajian : Page
    {
        MainWindow mainWindow;
        public Page_Fokus_Kajian(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            this.mainWindow = mainWindow;
        }

        private void InitializeControls()
        {
            // Sorted by family name so the drop-down lists fonts alphabetically.
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null && rtbFocusKajian.IsFocused)
            {
                rtbFocusKajian.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbFocusKajian.IsFocused)
            {
                // Passes the combo box text, so whatever text the box holds is handed to
                // RtbUtilities rather than only a listed size.
                RtbUtilities.ApplyFontSize(rtbFocusKajian, cmbFontSize.Text);
            }
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbFocusKajian.IsFocused)
            {
                FormatRTB(rtbFocusKajian);
            }
        }
        /// <summary>
        /// Replaces the whole document with one plain paragraph. For example, "One\r\nTwo" becomes
        /// "OneTwo", and fonts and sizes are not kept because only the plain text is copied back.
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            var range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            string newDoc = range.Text.Replace(Environment.NewLine, "");

            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(newDoc)));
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
