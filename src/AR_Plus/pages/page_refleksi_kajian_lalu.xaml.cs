/*
 * Code-behind for a WPF page with a single rich text box, rtbRefleksi. It has the same font, size
 * and text-merge handlers as the findings page, but each one acts only while that box has focus.
 * Saving and the literature and reference windows are handed off to MainWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Win32;
using ExtendedRichTextBox;
using AR_Plus.pages;

namespace AR_Plus.pages
{
    /// <summary>
    /// Interaction logic for Page_Refleksi_Kajian_Lalu.xaml
    /// </summary>
    public partial class Page_Refleksi_Kajian_Lalu : Page
    {
        MainWindow mainWindow;

        public Page_Refleksi_Kajian_Lalu(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            // Stored here only so Button_Save_Click can reach SaveDocument.
            this.mainWindow = mainWindow;
        }

        private void InitializeControls()
        {
            // Initialize ComboBox items
            cmbFontFamily.ItemsSource = from f in Fonts.SystemFontFamilies orderby f.Source select f;
            // These are preset choices; typed text in the combo box is also passed on by
            // CmbFontSize_TextChanged.
            cmbFontSize.ItemsSource = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                // When the box does not have focus, the chosen font is not applied anywhere.
                if (rtbRefleksi.IsFocused)
                {
                    rtbRefleksi.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbRefleksi.IsFocused)
            {
                // The raw combo box text is passed unchecked; any parsing or checking is left to
                // RtbUtilities.ApplyFontSize.
                RtbUtilities.ApplyFontSize(rtbRefleksi, cmbFontSize.Text);
            }
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            // The button acts only while rtbRefleksi has focus; otherwise the click does nothing.
            if (rtbRefleksi.IsFocused) { FormatRTB(rtbRefleksi); }
        }
        /// <summary>
        /// Joins every paragraph into one by removing Environment.NewLine, and drops all
        /// formatting. For example, paragraphs "A" and "B" become the single paragraph "AB".
        /// </summary>
        public void FormatRTB (RichTextBox rtb)
        {
            TextRange textRange1 = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            String str = textRange1.Text.Replace(Environment.NewLine, "");
            // Clearing the blocks before adding the merged paragraph leaves only the new paragraph
            // in the box.
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(str)));

        }

        private void BtnLiterature_Click(object sender, RoutedEventArgs e)
        {
            // This page calls ShowLiterature1Window, while the findings page calls
            // ShowLiteratureWindow.
            MainWindow.ShowLiterature1Window();
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }
    }
}
