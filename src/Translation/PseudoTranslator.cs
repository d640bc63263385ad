/*
 * Produces pseudo-localised text offline, so text growth and accented characters can be seen
 * without a service. Each ASCII letter is followed by a random combining mark, the result is
 * wrapped in brackets and padded with exclamation marks, and placeholders are taken out first and
 * restored last through the base class's ExtractStringFormats. Every language is reported as
 * supported.
 */
using System;
using System.Threading;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Babylon.Properties;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text;

namespace Babylon.Translation
{
    public class PseudoTranslator : BaseTranslator, ITranslator
    {
        #region ITranslator members

        public async Task<string> Translate(string text, string sourceLocale, string targetLocale)
        {
            // The locales are ignored, and the work runs on the thread pool.
            return await Task.Run(() => InternalTranslate(text));
        }

        private string InternalTranslate(string text)
        {
            try
            {
                return PseudolizeString(text);
            }
            catch (Exception e)
            {
                // Any failure is shown and returned as null.
                ShowError(String.Format(Resources.err_AutomaticTranslator, e.Message, ""), Resources.txt_Error);
                return null;
            }
        }

        private string PseudolizeString(string s)
        {
            // s is rewritten by ref, so the accents and the length below apply to the
            // placeholder-free text.
            Dictionary<string, string> stringFormats = ExtractStringFormats(ref s);

            System.Threading.Thread.Sleep(20);

            StringBuilder builder = new StringBuilder("[");
            // For each string character, add the original character + a random accent character
            // Adapted from https://stackoverflow.com/questions/1175208/elegant-python-function-to-convert-string-into-pseudo-plural-form
            Random r = new Random();
            foreach (char ch in s)
            {
                // append the original unicode character
                builder.Append(ch);

                // If this is an alpabetic character add a random accent character
                if (IsCharAlpha(ch))
                {
                    // r.Next(0x6f) returns 0 to 0x6E, giving a code point from 0x0300 to 0x036E in
                    // the combining diacritical marks block.
                    int i = 0x0300 + r.Next(0x6f);
                    builder.Append((char)i);
                }
  
            }

            // show string is longer than original
            builder.Append(' ');
            // One '!' for every five characters, rounded down: 12 characters give 2, and 4 give
            // none. For example, "Hello" becomes "[H?e?l?l?o? !]", where each ? is a random mark.
            for (int i=0; i < s.Length / 5; i++)
            {
                builder.Append('!');
            }

            builder.Append(']');

            string result = builder.ToString();
            foreach (KeyValuePair<string, string> kvp in stringFormats)
            {
                result = result.Replace(kvp.Key, kvp.Value);
            }

            return result;
        }

        private bool IsCharAlpha(char c)
        {
            // True only for ASCII A–Z (0x41–0x5A) and a–z (0x61–0x7A). Digits, punctuation and
            // non-ASCII letters get no mark.
            return (c >= 0x41 && c <= 0x5a || c >= 0x61 && c <= 0x7a);
        }

        #endregion

        public async Task<bool> IsLanguageSupported(string language)
        {
            return await Task.Run(() => true);
        }
        public string GetTranslatorName()
        {
            return "Pseudo Translator";
        }
    }
}
