/*
 * Holds one text run and whether it is underlined; both stay settable after construction.
 */
namespace MileNo.Helpers
{
    public class TextBlockLine
    {
        public TextBlockLine(string runText, bool underline)
        {
            RunText = runText;
            Underline = underline;
        }

        public string RunText { get; set; }

        public bool Underline { get; set; }
    }
}
