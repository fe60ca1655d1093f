/*
 * Backs the title page: a rich text box for the title with a font toolbar, a guidance text box,
 * and a list of authors built from a text box. Font family and size changes go to the title box's
 * current selection. Each selection change reads the selection back into the bold, italic,
 * underline, font and size controls and centres every title paragraph again. Authors are added to
 * ListAuthors as strings and removed either by selection or by matching the typed name, and saving
 * is delegated to the MainWindow passed to the constructor.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Media;
using System.Linq;

namespace AR_Plus.pages
{
    /// <summary>
    /// Interaction logic for Page_Title.xaml
    /// </summary>
    public partial class Page_Title : Page
    {
        /// <summary>
        /// Kept only so the save button can call SaveDocument on it.
        /// </summary>
        MainWindow mainWindow;



        public Page_Title(MainWindow mainWindow)
        {
            InitializeComponent();
            this.mainWindow = mainWindow;
            InitializeControls();
            rtbContent.AppendText(" The choice of title is an initial start for researchers to conduct research. But before a topic is chosen,the researcher needs to be clear about the research problem.Based on the problem of the study, the title of the study will be formed and formulated effectively");
            RtbUtilities.RichtextBox_Justify(rtbContent);
        }

        private void InitializeControls()
        {
            // Font Family
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // Font Size
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72, };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null)
            {
                rtbTitle.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, cmbFontFamily.SelectedItem);

            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            RtbUtilities.ApplyFontSize(rtbTitle, cmbFontSize.Text);
        }

        private void rtbTitle_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // GetPropertyValue returns DependencyProperty.UnsetValue when the selection mixes
            // values, so a half-bold selection leaves the toggle unchecked.
            object temp = rtbTitle.Selection.GetPropertyValue(Inline.FontWeightProperty);
            btnBold.IsChecked = (temp != DependencyProperty.UnsetValue) && (temp.Equals(FontWeights.Bold));

            temp = rtbTitle.Selection.GetPropertyValue(Inline.FontStyleProperty);
            btnItalic.IsChecked = (temp != DependencyProperty.UnsetValue) && (temp.Equals(FontStyles.Italic));

            temp = rtbTitle.Selection.GetPropertyValue(Inline.TextDecorationsProperty);
            btnUnderline.IsChecked = (temp != DependencyProperty.UnsetValue) && (temp.Equals(TextDecorations.Underline));

            temp = rtbTitle.Selection.GetPropertyValue(Inline.FontFamilyProperty);
            cmbFontFamily.SelectedItem = temp;

            temp = rtbTitle.Selection.GetPropertyValue(Inline.FontSizeProperty);
            // A uniform size such as 12 shows as "12"; a mixed size clears the box.
            cmbFontSize.Text = temp == DependencyProperty.UnsetValue ? "" : temp.ToString();

            // Runs on every selection change, so any paragraph the user adds to the title is
            // centred again.
            foreach(Block Block in rtbTitle.Document.Blocks)
            {
                Block.TextAlignment = TextAlignment.Center;
            }
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        private void RtbAuthors_SelectionChanged(object sender, RoutedEventArgs e)
        {
           
        }
        private void ButtonAuthorsAdd_Click(object sender, RoutedEventArgs e)
        {
            // Only empty text is rejected; whitespace and duplicate names are added as they are.
            if (!string.IsNullOrEmpty(TextBox_Author.Text))
            {
                ListAuthors.Items.Add(TextBox_Author.Text);
            }
        }
        
        private void ButtonAuthorsRemove_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the first item equal to the typed name is removed, and
            // nothing happens if none matches.
            if (ListAuthors.SelectedItem == null)
            {
                ListAuthors.Items.Remove(TextBox_Author.Text);
            }

            if (ListAuthors.SelectedItem != null)
            {
                ListAuthors.Items.Remove(ListAuthors.SelectedItem);
            }
        }

        private void TextBox_Author_GotFocus(object sender, EventArgs e)
        {
            // Clears the box on every focus, so a name typed earlier is erased, and sets the text
            // colour to black.
            TextBox_Author.Text = "";
            TextBox_Author.Foreground = Brushes.Black;
        }
    }
}
