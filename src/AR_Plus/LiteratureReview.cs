/*
 * One row of up to five findings, each starting as an empty string rather than null, as read by
 * the grid export.
 */
namespace AR_Plus
{
    public class LiteratureReview
    {
        public string Findings1 { get; set; } = string.Empty;
        public string Findings2 { get; set; } = string.Empty;
        public string Findings3 { get; set; } = string.Empty;
        public string Findings4 { get; set; } = string.Empty;
        public string Findings5 { get; set; } = string.Empty;
    }
}
