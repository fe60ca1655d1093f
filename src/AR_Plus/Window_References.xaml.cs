/*
 * Code-behind for a topmost tool window holding a rich text editor for references and a font
 * toolbar. A pasting hook turns each plain-text paste into a new zero-margin paragraph appended at
 * the end of the document, whatever the caret position. Font changes apply only while the editor
 * is focused, saving is handed to the owning MainWindow, and closing only hides the window for
 * reuse.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows.Interop;
using ExtendedRichTextBox;
using System.ComponentModel;

namespace AR_Plus
{
    /// <summary>
    /// Interaktionslogik für Window_References.xaml
    /// </summary>
    public partial class Window_References : Window
    {
        private MainWindow mainWindow;
        public Window_References(MainWindow mainWindow)
        {
            InitializeComponent();
            InitializeControls();
            this.mainWindow = mainWindow;
            Closing += Window_Closing;
            SourceInitialized += (x, y) => this.HideMinimizeAndMaximizeButtons();
            // Registering before the first block is removed means every later paste passes through
            // OnDescriptionPaste.
            DataObject.AddPastingHandler(rtbReferences, OnDescriptionPaste);
            // Drops the document's initial first block so that appended paragraphs begin the
            // content.
            rtbReferences.Document.Blocks.Remove(rtbReferences.Document.Blocks.FirstBlock);
            Topmost = true;
        }

        private void InitializeControls()
        {
            cmbFontFamily.ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source);
            cmbFontSize.ItemsSource = new List<double>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        }


        private void OnDescriptionPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Pastes without Unicode text return early and the default paste proceeds unchanged.
            if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
                return;
            string text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
            // An empty string also returns early and falls back to the default paste.
            if (string.IsNullOrEmpty(text))
                return;
            var rtb = (RichTextBox)sender;
            // Cancelling the normal paste keeps the clipboard's formatting out; only the plain
            // string is added, as its own paragraph.
            e.CancelCommand();
            Paragraph paragraph = new Paragraph();
            // Zero margin removes the default space between paragraphs, so consecutive pasted
            // references sit directly under one another.
            paragraph.Margin = new Thickness(0);
            paragraph.Inlines.Add(text);
            rtb.Document.Blocks.Add(paragraph);
            // The caret moves to the document end, where the new paragraph was added.
            rtb.CaretPosition = rtb.CaretPosition.DocumentEnd;
        }
        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFontFamily.SelectedItem != null && rtbReferences.IsFocused)
            {
                rtbReferences.Selection.ApplyPropertyValue(Inline.FontFamilyProperty, cmbFontFamily.SelectedItem);
            }
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (rtbReferences.IsFocused)
            {
                RtbUtilities.ApplyFontSize(rtbReferences, cmbFontSize.Text);
            }
        }
        public void Window_Closing(object sender, CancelEventArgs e)
        {
            // The window is hidden instead of closed, so MainWindow can show the same instance
            // again.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
        }

        private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Marking the command handled stops its routing here.
            e.Handled = true;
        }

        private void Hyperlink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void Button_Save_Click(object sender, RoutedEventArgs e)
        {
            mainWindow.SaveDocument();
        }
    }
}
