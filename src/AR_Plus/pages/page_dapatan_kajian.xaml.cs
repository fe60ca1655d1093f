/*
 * Code-behind for a WPF page with five rich text boxes for findings and two data grids of findings
 * rows. The font, size and text-merge handlers act only on whichever of the five boxes has focus.
 * They try the boxes in a fixed order and do nothing when none is focused. Each grid is bound to a
 * plain List, so the row handlers change the list and then refresh the grid themselves. Saving and
 * the literature and reference windows are handed off to MainWindow.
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
    /// Interaction logic for Page_Dapatan_Kajian.xaml
    /// </summary>
    public partial class Page_Dapatan_Kajian : Page
    {
        #region variables
        /// <summary>
        /// Set in the constructor after the controls are built; only Button_Save_Click uses it, to
        /// call SaveDocument.
        /// </summary>
        MainWindow mainWindow;
        /// <summary>
        /// Backing rows for datagrid. A List raises no change events, so each edit to it is
        /// followed by a manual Items.Refresh.
        /// </summary>
        public List<LiteratureReview> lstLiteratureReviewData = new List<LiteratureReview>();
        /// <summary>
        /// Backing rows for datagrid1; it is handled the same way as lstLiteratureReviewData, but
        /// separately.
        /// </summary>
        public List<LiteratureReview> lstLiteratureReviewData1 = new List<LiteratureReview>();
        
        #endregion
        public Page_Dapatan_Kajian(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            this.mainWindow = mainWindow;

            // Seed two blank rows so the grid opens with two empty rows the user can type into.
            lstLiteratureReviewData.Add(new LiteratureReview() { Findings1 = "", Findings2 = "", Findings3 = "", Findings4 = "", Findings5 = ""});
            lstLiteratureReviewData.Add(new LiteratureReview() { Findings1 = "", Findings2 = "", Findings3 = "", Findings4 = "", Findings5 = ""});

            datagrid.ItemsSource = lstLiteratureReviewData;

            // The second grid gets its own two blank rows in its own list, so edits in one grid
            // never show in the other.
            lstLiteratureReviewData1.Add(new LiteratureReview() { Findings1 = "", Findings2 = "", Findings3 = "", Findings4 = "", Findings5 = "" });
            lstLiteratureReviewData1.Add(new LiteratureReview() { Findings1 = "", Findings2 = "", Findings3 = "", Findings4 = "", Findings5 = "" });

            datagrid1.ItemsSource = lstLiteratureReviewData1;
        }

        private void InitializeControls()
        {
            // Initialize ComboBox items
            cmbFontFamily.ItemsSource = from f in Fonts.SystemFontFamilies orderby f.Source select f;
            // These are preset choices only; CmbFontSize_TextChanged reads the combo box text, so
            // a typed value such as 13 is passed on as well.
            cmbFontSize.ItemsSource = new List<double> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        /// <summary>
        /// Sets the chosen font on the selected text of the first focused box, tried in the order
        /// listed. A null SelectedItem, such as when the selection is cleared, is ignored.
        /// </summary>
        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                if (rtbDapatan_pemerhatian.IsFocused)
                {
                    // SelectedItem is a FontFamily from the list built in InitializeControls, so
                    // it can be passed straight to ApplyPropertyValue.
                    rtbDapatan_pemerhatian.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbDapatan_Pradanpos.IsFocused)
                {
                    rtbDapatan_Pradanpos.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbDapatan_analisis_dokumen.IsFocused)
                {
                    rtbDapatan_analisis_dokumen.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbDapatan_analisis_soal_selidik.IsFocused)
                {
                    rtbDapatan_analisis_soal_selidik.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
                else if (rtbRUMUSAN_REFLEKSI_DAPATAN.IsFocused)
                {
                    rtbRUMUSAN_REFLEKSI_DAPATAN.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Passes the raw combo box text to RtbUtilities.ApplyFontSize for the focused box; this
        /// page does no parsing or checks on that text.
        /// </summary>
        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbDapatan_pemerhatian.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbDapatan_pemerhatian, cmbFontSize.Text);
            }
            else if (rtbDapatan_Pradanpos.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbDapatan_Pradanpos, cmbFontSize.Text);
            }
            else if (rtbDapatan_analisis_dokumen.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbDapatan_analisis_dokumen, cmbFontSize.Text);
            }
            else if (rtbDapatan_analisis_soal_selidik.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbDapatan_analisis_soal_selidik, cmbFontSize.Text);
            }
            else if (rtbRUMUSAN_REFLEKSI_DAPATAN.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbRUMUSAN_REFLEKSI_DAPATAN, cmbFontSize.Text);
            }
        }

        private void RtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Saving is left entirely to MainWindow; this page does not gather its own content first.
        /// </summary>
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
            if (rtbDapatan_pemerhatian.IsFocused) { FormatRTB(rtbDapatan_pemerhatian); }
            else if (rtbDapatan_Pradanpos.IsFocused) { FormatRTB(rtbDapatan_Pradanpos); }
            else if (rtbDapatan_analisis_dokumen.IsFocused) { FormatRTB(rtbDapatan_analisis_dokumen); }
            else if (rtbDapatan_analisis_soal_selidik.IsFocused) { FormatRTB(rtbDapatan_analisis_soal_selidik); }
            else if (rtbRUMUSAN_REFLEKSI_DAPATAN.IsFocused) { FormatRTB(rtbRUMUSAN_REFLEKSI_DAPATAN); }
        }

        /// <summary>
        /// Flattens the whole box to plain text and puts it in one paragraph, so all paragraph
        /// breaks and formatting are lost. For example, paragraphs "Line one" and "Line two" become
        /// the single paragraph "Line oneLine two".
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            TextRange textRange1 = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // Paragraph boundaries show up in TextRange.Text as Environment.NewLine, so removing
            // them joins the paragraphs.
            String str = textRange1.Text.Replace(Environment.NewLine, "");
            // Clearing the blocks first keeps the old content from staying above the new
            // paragraph.
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(str)));

        }

        private void BtnLiterature_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowLiteratureWindow();
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowReferenceWindow();
        }

        /// <summary>
        /// Adds a blank row to the first grid's list and then refreshes the grid so the new row
        /// appears.
        /// </summary>
        private void NewRow_Click(object sender, RoutedEventArgs e)
        {
            lstLiteratureReviewData.Add(new LiteratureReview() { Findings1 = "", Findings2 = "", Findings3 = "", Findings4 = "", Findings5 = "" });
            datagrid.ItemsSource = lstLiteratureReviewData;
            // The two calls commit the pending cell edit and then the row edit, so Items.Refresh
            // is not called while an edit is still open.
            datagrid.CommitEdit();
            datagrid.CommitEdit();
            datagrid.Items.Refresh();
        }

        private void DeleteRow_Click(object sender, RoutedEventArgs e)
        {

            // SelectedIndex is -1 when no row is selected, and this check also keeps RemoveAt
            // inside the list's bounds.
            if (datagrid.SelectedIndex >= 0 && datagrid.SelectedIndex < lstLiteratureReviewData.Count)
            {
                lstLiteratureReviewData.RemoveAt(datagrid.SelectedIndex);
                datagrid.ItemsSource = lstLiteratureReviewData;
                datagrid.CommitEdit();
                datagrid.CommitEdit();

                datagrid.Items.Refresh();
            }
        }

        /// <summary>
        /// Does the same as NewRow_Click, but for datagrid1 and its own list.
        /// </summary>
        private void NewRowGrid1_Click(object sender, RoutedEventArgs e)
        {
            lstLiteratureReviewData1.Add(new LiteratureReview() { Findings1 = "", Findings2 = "", Findings3 = "", Findings4 = "", Findings5 = "" });
            datagrid1.ItemsSource = lstLiteratureReviewData1;
            datagrid1.CommitEdit();
            datagrid1.CommitEdit();
            datagrid1.Items.Refresh();
        }

        /// <summary>
        /// Does the same as DeleteRow_Click, but for datagrid1, with the same bounds check against
        /// its own list.
        /// </summary>
        private void DeleteRowGrd1_Click(object sender, RoutedEventArgs e)
        {
            if (datagrid1.SelectedIndex >= 0 && datagrid1.SelectedIndex < lstLiteratureReviewData1.Count)
            {
                lstLiteratureReviewData1.RemoveAt(datagrid1.SelectedIndex);
                datagrid1.ItemsSource = lstLiteratureReviewData1;
                datagrid1.CommitEdit();
                datagrid1.CommitEdit();
                datagrid1.Items.Refresh();
            }
        }
    }
}
