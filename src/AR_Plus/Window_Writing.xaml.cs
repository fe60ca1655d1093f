using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.ComponentModel;

namespace AR_Plus
{
    /// <summary>
    /// Interaktionslogik für Window_Writing.xaml
    /// </summary>
    public partial class Window_Writing : Window
    {
        private MainWindow mainWindow;

        /// <summary>
        /// Topmost keeps the window above the main window; the min/max buttons are hidden once the
        /// native handle exists in SourceInitialized.
        /// </summary>
        public Window_Writing(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            // Kept for Save, which writes the whole document through the main window, not this
            // editor alone.
            this.mainWindow = mainWindow;
            Closing += Window_Closing;
            SourceInitialized += (x, y) => this.HideMinimizeAndMaximizeButtons();
            Topmost = true;
        }

        private void InitializeControls()
        {
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            // Offered point sizes; the combo box text is passed on as a string.
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A font family is applied only to the current selection, and only while the editor is
            // focused.
            if (cmbFontFamily.SelectedItem != null && rtbWriting.IsFocused)
            {
                rtbWriting.Selection.ApplyPropertyValue(Inline.FontFamilyProperty, cmbFontFamily.SelectedItem);
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbWriting.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbWriting, cmbFontSize.Text);
            }
        }
        private void rtbEditor_SelectionChanged(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }

        public void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close preserves the window and its content; it is just hidden.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The routed command is marked handled here, so nothing further processes it.
            e.Handled = true;
        }

        private void TextAlignment_Click(object sender, RoutedEventArgs e)
        {
            if (rtbWriting.IsFocused)
            {
                FormatRTB(rtbWriting);
            }
        }

        /// <summary>
        /// Replaces all content with one plain paragraph holding the text with every line break
        /// removed; all formatting is discarded. Example: "First." and "Second." as two paragraphs
        /// become "First.Second." in one paragraph.
        /// </summary>
        public void FormatRTB(RichTextBox rtb)
        {
            //Text, Absatz Umbruch entfernen, Rest von Formatierungen entfernen.
            var range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            string txt = range.Text.Replace(Environment.NewLine, "");
            // Blocks are cleared only after the text has been read, since clearing first would
            // leave an empty string.
            rtb.Document.Blocks.Clear();
            rtb.Document.Blocks.Add(new Paragraph(new Run(txt)));
        }
    }
}
