using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace AR_Plus
{
    public static class RtbUtilities
    {
        public static void RichtextBox_Justify(RichTextBox rtb)
        {
            // Only top-level blocks are changed. Paragraphs nested inside lists or tables keep
            // their alignment.
            foreach (Block block in rtb.Document.Blocks)
            {
                block.TextAlignment = TextAlignment.Justify;
            }
        }

        // What the size box holds is applied only when it is a valid font size
        public static void ApplyFontSize(RichTextBox rtb, string text)
        {
            double size;
            // Empty, half-typed, zero and negative entries fail one of the two checks. They are
            // skipped, so ApplyPropertyValue never throws on them.
            if (double.TryParse(text, out size) && TextElement.FontSizeProperty.IsValidValue(size))
            {
                rtb.Selection.ApplyPropertyValue(TextElement.FontSizeProperty, size);
            }
        }
    }
}
