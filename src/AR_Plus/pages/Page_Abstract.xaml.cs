/*
 * Backs the abstract page, which edits two rich text boxes, rtbAbstrak and rtbKeywords, through
 * one shared font toolbar. Each toolbar handler acts only on whichever of the two boxes holds
 * keyboard focus at that moment, and does nothing when neither does. The font lists are filled in
 * the constructor after InitializeComponent has created the named controls. Saving goes through
 * the MainWindow instance given at construction, while the literature and reference buttons call
 * methods on the MainWindow type itself.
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
    /// Interaction logic for Page_Abstract.xaml
    /// </summary>
    public partial class Page_Abstract : Page
    {
        /// <summary>
        /// Window passed in by the constructor; used here only to save the document.
        /// </summary>
        MainWindow mainWindow;

        public Page_Abstract(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
            InitializeControls();
        }

        private void InitializeControls()
        {
            // Font Family
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // Font Size
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72, };
        }

        /// <summary>
        /// The null check skips the event raised when the selection is cleared; the chosen
        /// FontFamily object is applied to the selected text as it is.
        /// </summary>
        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                if (rtbAbstrak.IsFocused)
                {
                    rtbAbstrak.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbKeywords.IsFocused)
                {
                    rtbKeywords.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbAbstrak.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbAbstrak, cmbFontSize.Text);
            }
            else if (rtbKeywords.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbKeywords, cmbFontSize.Text);
            }
        }

        private void RtbIntroduction_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbAbstrak.IsFocused)
            {
                FormatRTB(rtbAbstrak);
            }
            else if (rtbKeywords.IsFocused)
            {
                FormatRTB(rtbKeywords);
            }
        }
        /// <summary>
        /// Flattens the box into one plain paragraph: the text of all blocks is joined and every
        /// bold, size or font setting is dropped. For example, two paragraphs "ab" and "cd" become
        /// a single run "abcd".
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            // Get whole text
            TextRange textRange = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            string text = textRange.Text.Replace(Environment.NewLine, "");

            // Clear text
            rtb.Document.Blocks.Clear();

            // Add text back
            rtb.Document.Blocks.Add(new Paragraph(new Run(text)));
        }

        private void BtnLiterature_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowLiteratureWindow();
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }
    }
}
