/*
 * Gives the user three rich text boxes, rtbKaedah1 to rtbKaedah3, and one shared toolbar. The font
 * family and size combo boxes are filled once when the page is built. Their change handlers apply
 * the chosen value to the selection of whichever box reports focus. Saving goes through the
 * MainWindow instance passed to the constructor, while the literature and reference buttons call
 * static MainWindow methods. The alignment button rewrites the focused box's whole document
 * through FormatRTB.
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
    /// Interaction logic for Page_Methodologi_Kajian.xaml
    /// </summary>
    public partial class Page_Methodologi_Kajian : System.Windows.Controls.Page
    {
        /// <summary>
        /// Supplied by the constructor and used only by Button_Save_Click; it is assigned after the
        /// controls are initialized.
        /// </summary>
        private MainWindow mainWindow;
        public Page_Methodologi_Kajian(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            this.mainWindow = mainWindow;
        }
        /// <summary>
        /// Font families are sorted by their Source name so the list reads alphabetically. The size
        /// list is fixed, and CmbFontSize_TextChanged reads the size box's text, not this list.
        /// </summary>
        private void InitializeControls()
        {
            // Populate font family ComboBox with system fonts
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);

            // Populate font size ComboBox
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null SelectedItem, as when the selection is cleared, is skipped. Otherwise only
            // one focused box is changed, checked in the order 1, 2, 3, and nothing happens when
            // none of them has focus.
            if (cmbFontFamily.SelectedItem != null)
            {
                if (rtbKaedah1.IsFocused)
                {
                    rtbKaedah1.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbKaedah2.IsFocused)
                {
                    rtbKaedah2.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbKaedah3.IsFocused)
                {
                    rtbKaedah3.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        /// <summary>
        /// The combo box's raw text goes unparsed to RtbUtilities.ApplyFontSize for the focused
        /// box; how text that is not a number is handled is decided there.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbKaedah1.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbKaedah1, cmbFontSize.Text);
            }
            else if (rtbKaedah2.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbKaedah2, cmbFontSize.Text);
            }
            else if (rtbKaedah3.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbKaedah3, cmbFontSize.Text);
            }
        }

        private void rtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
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

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbKaedah1.IsFocused)
            {
                FormatRTB(rtbKaedah1);
            }
            else if (rtbKaedah2.IsFocused)
            {
                FormatRTB(rtbKaedah2);
            }
            else if (rtbKaedah3.IsFocused)
            {
                FormatRTB(rtbKaedah3);
            }
        }
        /// <summary>
        /// Joins the whole document into one unformatted paragraph. Every Environment.NewLine is
        /// removed with no space in its place, so "First line\r\nSecond" becomes "First
        /// lineSecond". Because the new Run carries no properties, any font family or size applied
        /// earlier is lost.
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
