/*
 * Lets the user edit two rich text boxes, rtbIntroduction and rtbKonteks, from one shared toolbar.
 * Font family and size choices go to the selection of whichever box reports focus, with the
 * introduction box checked first. Saving calls the MainWindow instance given to the constructor,
 * and the literature and reference buttons call static MainWindow methods. The alignment button
 * replaces the focused box's content through FormatRTB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows.Baml2006;
using System.Data;
using System.Windows.Forms;

namespace AR_Plus.pages
{
    /// <summary>
    /// Interaction logic for Page_Pendahuluan.xaml
    /// </summary>
    public partial class Page_Pendahuluan : System.Windows.Controls.Page
    {
        /// <summary>
        /// Kept from the constructor for Button_Save_Click, which calls its SaveDocument.
        /// </summary>
        private MainWindow mainWindow;
        public Page_Pendahuluan(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            this.mainWindow = mainWindow;
        }
        private void InitializeControls()
        {
            // Populate font family ComboBox with system fonts
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);

            // Populate font size ComboBox
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips a cleared selection; otherwise the selected item is one of the FontFamily
            // objects listed in InitializeControls.
            if (cmbFontFamily.SelectedItem != null)
            {
                if (rtbIntroduction.IsFocused)
                {
                    rtbIntroduction.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbKonteks.IsFocused)
                {
                    rtbKonteks.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        /// <summary>
        /// The text is forwarded unparsed to RtbUtilities.ApplyFontSize; when neither box has
        /// focus, the typed size is ignored.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbIntroduction.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbIntroduction, cmbFontSize.Text);
            }
            else if (rtbKonteks.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbKonteks, cmbFontSize.Text);
            }
        }

        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Save_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Call the SaveDocument method from the MainWindow instance
            mainWindow.SaveDocument();
        }
        private void References_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        /// <summary>
        /// Only the focused box is flattened; the other box keeps its paragraphs and formatting.
        /// </summary>
        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
                if (rtbIntroduction.IsFocused)
                {
                FormatRTB(rtbIntroduction);
                }
            else if (rtbKonteks.IsFocused)
            {
                FormatRTB(rtbKonteks);
            }
        }
        /// <summary>
        /// Removes every Environment.NewLine from the plain text and puts the result back as a
        /// single Run in one paragraph, so all paragraph breaks and character formatting are
        /// dropped. An empty box ends up with one empty paragraph.
        /// </summary>
        public void FormatRTB(System.Windows.Controls.RichTextBox rtb)
        {
            // Create a TextRange covering the entire document
            TextRange range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);

            // Remove newline characters from the text
            string allText = range.Text.Replace(Environment.NewLine, "");

            // Clear the document and add the modified text
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(allText)));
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
