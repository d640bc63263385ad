using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Babylon.Translation
{
    /// <summary>
    /// What the translators share: placeholders kept out of the text sent, and errors shown on the UI thread.
    /// </summary>
    public class BaseTranslator
    {
        // .NET composite format items: {0}, {0:N2}, {0,-5}, {0,5:X}
        static readonly Regex _stringFormat = new Regex(@"\{\d+(,-?\d+)?(:[^{}]*)?\}");

        /// <summary>
        /// Shows a translator's error text with its caption; set by tests to record instead of showing.
        /// </summary>
        internal static Action<string, string> ShowError = (text, caption) =>
            InvokeOnUIThread(() => XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error));

        /// <summary>
        /// Replaces each placeholder of text by a token free of letters (__0__, __1__...) and returns token → placeholder.
        /// </summary>
        protected Dictionary<string, string> ExtractStringFormats(ref string text)
        {
            var formats = new Dictionary<string, string>();
            text = _stringFormat.Replace(text, m =>
            {
                string token = "__" + formats.Count + "__";
                formats.Add(token, m.Value);
                return token;
            });
            return formats;
        }

        internal static void InvokeOnUIThread(Action action)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && form.InvokeRequired)
                form.Invoke(action);
            else
                action();
        }
    }
}
