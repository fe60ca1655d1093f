using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace AR_Plus
{
    public static class RtbUtilities
    {
        public static void RichtextBox_Justify(RichTextBox rtb)
        {
            foreach (Block block in rtb.Document.Blocks)
            {
                block.TextAlignment = TextAlignment.Justify;
            }
        }
    }
}
