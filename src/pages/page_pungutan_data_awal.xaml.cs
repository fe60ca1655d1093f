/*
 * Supports a page holding one rich text box, rtbPungutan, with a formatting toolbar. Construction
 * fills the font family and size lists, then keeps the MainWindow instance that only the save
 * handler uses. Each formatting handler acts on rtbPungutan only while it has focus. Both
 * reference handlers make the same static ShowReferenceWindow call, and literature opens through
 * ShowLiteratureWindow.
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
    public partial class Page_Pungutan_Data_Awal : Page
    {
        private MainWindow mainWindow;
        public Page_Pungutan_Data_Awal(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();

            this.mainWindow = mainWindow;
        }
        /// <summary>
        /// Fonts are ordered by family name. The size list supplies choices only, since the size
        /// handler reads whatever text the combo shows.
        /// </summary>
        private void InitializeControls()
        {
            // Populate Font Family ComboBox
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);

            // Populate Font Size ComboBox
            cmbFontSize.ItemsSource = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }



        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null && rtbPungutan.IsFocused)
            {
                rtbPungutan.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);              
            }
        }

        /// <summary>
        /// Each call reapplies the combo's current text, so editing '12' to '16' applies the
        /// intermediate '1' first.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbPungutan.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbPungutan, cmbFontSize.Text);            
            }
        }


        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void References_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbPungutan.IsFocused)
            {
                FormatRTB(rtbPungutan);
            }
        }

        /// <summary>
        /// Collapses the box into a single unformatted paragraph: paragraphs 'A' and 'B' become one
        /// paragraph 'AB'.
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
            MainWindow.ShowLiteratureWindow();
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }
    }

}
