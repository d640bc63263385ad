/*
 * Formats a RichTextBox so that only the translatable pieces of an ICU message can be edited.
 * ProcessICUMessage chooses an ICUMessageFormatTool extractor by message kind and finds each
 * piece's position with GetPositions. It then greys out and protects the whole text in a small
 * font, and unprotects and enlarges each piece. A message of no recognized kind is left fully
 * editable through Unlock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Babylon.ICUMessageFormat
{
    public static class RichTextICUFormatter
    {
        private static Font UnlockedFont = new Font("Tahoma", 12, FontStyle.Regular);
        private static Font LockedFont = new Font("Tahoma", 8, FontStyle.Regular);
        private static Color UnlockedColor = Color.Black;
        private static Color LockedColor = Color.Gray;

        public static void Unlock(RichTextBox richTextBox)
        {
            richTextBox.SelectAll();
            richTextBox.SelectionProtected = false;
            richTextBox.Select(0, 0);
        }

        /// <summary>
        /// Plural and select are tested before ICU tags, and ICU tags before bare interpolation, so
        /// a message matching several kinds uses the first extractor in that order.
        /// </summary>
        public static void ProcessICUMessage(RichTextBox richTextBox, string icuMessage, bool readOnly = false)
        {
            var tool = new ICUMessageFormatTool();
            var translatableParts = new List<string>();
            if (tool.IsI18nPlural(icuMessage) || tool.IsI18nSelect(icuMessage))
                translatableParts = tool.ExtractTranslatableParts(icuMessage);
            else if (tool.IsICU(icuMessage))
                translatableParts = tool.ExtractTranslatablePartsFromICU(icuMessage);
            else if (tool.IsICUInterpolation(icuMessage))
                translatableParts = tool.ExtractTranslatablePartsFromInterpolation(icuMessage);

            if (!tool.IsI18nPlural(icuMessage) && !tool.IsI18nSelect(icuMessage) &&
                !tool.IsICU(icuMessage) && !tool.IsICUInterpolation(icuMessage))
            {
                richTextBox.Text = icuMessage;
                Unlock(richTextBox);
                return;
            }

            richTextBox.Text = icuMessage;

            var positions = GetPositions(translatableParts, icuMessage);

            // Everything is protected first; the loop below then unprotects only the translatable
            // ranges.
            richTextBox.SelectAll();
            richTextBox.SelectionFont = LockedFont;
            richTextBox.SelectionColor = LockedColor;
            richTextBox.SelectionProtected = true;

            foreach (TextPosition position in positions)
            {
                richTextBox.Select(position.Start, position.Lenght);
                richTextBox.SelectionProtected = false;
                richTextBox.SelectionColor = UnlockedColor;
                richTextBox.SelectionFont = UnlockedFont;
            }

            // The appended space gets the unlocked style, so the end of the text carries editable
            // formatting.
            richTextBox.AppendText(" ");
            richTextBox.Select(richTextBox.Text.Length - 1, 1);
            richTextBox.SelectionFont = UnlockedFont;
            richTextBox.SelectionColor = UnlockedColor;

            richTextBox.Text.TrimEnd();
            richTextBox.Select(0, 0);
            richTextBox.ReadOnly = readOnly;

        }

       

        /// <summary>
        /// Outer braces are stripped and the text trimmed before searching, and only the first
        /// occurrence in value counts. For example, part "{one}" in "…=1 {one}}" is searched as
        /// "one", giving start at that index and end at start + 3.
        /// </summary>
        private static List<TextPosition> GetPositions(List<string> translatableParts, string value)
        {
            var positions = new List<TextPosition>();
            foreach (string part in translatableParts)
            {
                string source = part;
                if (part.StartsWith("{") && part.EndsWith("}"))
                {
                    source = part.Substring(1, part.Length - 2).Trim();
                }
                int pos = value.IndexOf(source);
                positions.Add(new TextPosition(pos,pos + source.Length));
            }
            return positions;
        }
    }
}
