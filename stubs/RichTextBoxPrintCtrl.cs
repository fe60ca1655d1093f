// Stand-in for the ExtendedRichTextBox library's RichTextBoxPrintCtrl, which NuGet here does not serve.
// Every member the program calls on it is the Windows Forms RichTextBox's own, so it adds none.
namespace ExtendedRichTextBox
{
    public class RichTextBoxPrintCtrl : System.Windows.Forms.RichTextBox
    {
    }
}
