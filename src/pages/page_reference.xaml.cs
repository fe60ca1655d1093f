using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Windows.Input;

namespace AR_Plus.pages
{
    public partial class Page_Reference : Page
    {
        private MainWindow mainWindow;
        public Page_Reference(MainWindow mainWindow)
        {
            InitializeComponent();

            this.mainWindow = mainWindow;

            // Every paste into rtbPageReferences goes through OnDescriptionPaste, which replaces
            // the default paste.
            DataObject.AddPastingHandler(this.rtbPageReferences, this.OnDescriptionPaste);

            // Drops the document's first block so the paragraphs appended by pastes are not
            // preceded by it.
            this.rtbPageReferences.Document.Blocks.Remove(rtbPageReferences.Document.Blocks.FirstBlock);
        }

        private void OnDescriptionPaste( object sender, DataObjectPastingEventArgs e )
        {
            // If there is no text data on the clipboard, then we have nothing to do.
            if ( !e.SourceDataObject.GetDataPresent( DataFormats.UnicodeText, true ) )
                return;

            // Otherwise, get the string that is on the clipboard.
            var text = e.SourceDataObject.GetData( DataFormats.UnicodeText ) as string;

            // Make sure there is some content in the string.
            if ( string.IsNullOrEmpty( text ) )
                return;

            //	Note the sending RichTextBox.

            var rtb = (RichTextBox)sender;

            e.CancelCommand();  // cancel the operation

            //  Text in WPF is composed into Blocks (Paragraphs, Lists, Headings, etc.)
            //  that can contains text in the form of Inlines (hyperlinks, emphasized text, etc).

            //  Create a new Paragraph, set it's margins, insert the text, and add it to
            //  the current Document.
            var p = new Paragraph();
            
            // Zero margin keeps pasted entries from getting paragraph spacing between them.
            p.Margin = new Thickness( 0 );

            p.Inlines.Add( text );

            // Appended at the end of the document regardless of caret position or selection;
            // selected text is not replaced and clipboard formatting is discarded.
            rtb.Document.Blocks.Add( p );

            rtb.CaretPosition = rtb.CaretPosition.DocumentEnd;
        }

        private void CmbFontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }

        private void CmbFontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }
        private void PasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Marks the paste command handled so it is not routed further.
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
