/*
 * Holds a character range as start, exclusive end and their difference, used for RichTextBox
 * selections.
 */
namespace Babylon.ICUMessageFormat
{
    public class TextPosition
    {
        public TextPosition(int start, int end)
        {
            Start = start;
            End = end;
            Lenght = end - start;
        }
        public int Start{ get; set; }
        public int End { get; set; }
        public int Lenght { get; set; }
    }
}
