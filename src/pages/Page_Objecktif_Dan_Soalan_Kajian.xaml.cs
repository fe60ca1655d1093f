/*
 * Code-behind for a page with three rich text editors, rtbObjektif, rtbObjektif_Khusus and
 * rtbSOALAN_KAJIAN, that share one toolbar. The font family, font size and alignment handlers each
 * change only the first of these, in that order, that has focus, and leave all three alone when
 * none does. Saving is handed to the owning MainWindow, and the literature and reference buttons
 * call static MainWindow methods.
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
    /// Interaction logic for Page_Objecktif_Dan_Soalan_Kajian.xaml
    /// </summary>
    public partial class Page_Objecktif_Dan_Soalan_Kajian : Page
    {
        MainWindow mainWindow;

        public Page_Objecktif_Dan_Soalan_Kajian(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
            InitializeControls();
        }

        private void InitializeControls()
        {
            // Fonts are sorted by family name; the sizes are a fixed list, the same as on the
            // other editor pages.
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }


        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skipped when nothing is selected, so a cleared selection never applies a null font.
            if (cmbFontFamily.SelectedItem != null)
            {
                if (rtbObjektif.IsFocused)
                {
                    rtbObjektif.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbObjektif_Khusus.IsFocused)
                {
                    rtbObjektif_Khusus.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbSOALAN_KAJIAN.IsFocused)
                {
                    rtbSOALAN_KAJIAN.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The size text goes to RtbUtilities.ApplyFontSize for the focused editor only; with
            // no editor focused, the change is ignored.
            if (rtbObjektif.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbObjektif, cmbFontSize.Text);
            }
            else if (rtbObjektif_Khusus.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbObjektif_Khusus, cmbFontSize.Text);
            }
            else if (rtbSOALAN_KAJIAN.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbSOALAN_KAJIAN, cmbFontSize.Text);
            }
        }
        private void RtbIntroduction_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }


        /// <summary>
        /// Works through FormatRTB, which rebuilds the focused editor's text rather than setting an
        /// alignment property.
        /// </summary>
        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbObjektif.IsFocused)
            {
                FormatRTB(rtbObjektif);
            }
            else if (rtbObjektif_Khusus.IsFocused)
            {
                FormatRTB(rtbObjektif_Khusus);
            }
            else if (rtbSOALAN_KAJIAN.IsFocused)
            {
                FormatRTB(rtbSOALAN_KAJIAN);
            }
        }
        /// <summary>
        /// Reads all text as plain characters, removes every Environment.NewLine and puts the
        /// result back as one Run in one Paragraph. For example, "Q1\r\nQ2" becomes "Q1Q2", and
        /// earlier font changes are lost.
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
            MainWindow.ShowLiteratureWindow();
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

    }
}
