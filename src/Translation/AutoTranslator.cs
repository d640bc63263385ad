using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Babylon.Properties;

namespace Babylon.Translation
{
    [Flags]
    public enum AutoTranslationOverwriteOptions
    {
        None = 0,
        overwriteChanged = 1,
        overwriteAutoTranslated = 2,
        overwriteToReview = 4,
        overwriteError = 8
    };

    public enum AutoTranslationAmpersandOption
    {
        None = 0,
        StripAmpersand,
        StripAmpersandAndReinsertAtBeginning,
        StripAmpersandAndReinsertAtEndInParentheses
    }

    public enum AutoTranslationEngine
    {
        Google,
        Microsoft,
        DeepL,
        Pseudo
    }

    /// <summary>
    /// Machine-translates resource items from a source to a target locale with one translator and marks
    /// the results AutoTranslated. Locales are solution locales ("" = invariant); the translator gets its service's codes.
    /// </summary>
    internal class AutoTranslator
    {
        // A mnemonic ampersand: a single '&' before a character ("&&" is a literal ampersand)
        static readonly Regex _mnemonic = new Regex("(?<!&)&(?=[^&])");

        readonly ITranslator _translator;
        readonly string _sourceLocale, _targetLocale, _serviceSource, _serviceTarget;

        public AutoTranslator(ITranslator translator, string sourceLocale, string targetLocale, string invariantLocale)
        {
            _translator = translator;
            _sourceLocale = sourceLocale;
            _targetLocale = targetLocale;
            _serviceSource = GetServiceLocale(translator, sourceLocale == "" ? invariantLocale : sourceLocale);
            _serviceTarget = GetServiceLocale(translator, targetLocale);
        }

        public AutoTranslationOverwriteOptions OverwriteOptions { get; set; }

        public AutoTranslationAmpersandOption AmpersandOption { get; set; }

        /// <summary>
        /// The translator of an engine, or null with keyNotSet telling which key the settings lack.
        /// </summary>
        public static ITranslator CreateTranslator(AutoTranslationEngine engine, out string keyNotSet)
        {
            keyNotSet = null;
            Settings settings = Settings.Default;
            switch (engine)
            {
                case AutoTranslationEngine.Google:
                    if (!String.IsNullOrWhiteSpace(settings.GoogleApiKey))
                        return new GoogleTranslator(settings.GoogleApiKey);
                    keyNotSet = Resources.txt_GoogleApiKeyNotSet;
                    return null;
                case AutoTranslationEngine.Microsoft:
                    if (!String.IsNullOrWhiteSpace(settings.AzureAccountKey))
                        return new MicrosoftTranslator(settings.AzureAccountKey);
                    keyNotSet = Resources.txt_AzureAccountKeyNotSet;
                    return null;
                case AutoTranslationEngine.DeepL:
                    if (!String.IsNullOrWhiteSpace(settings.DeeplApiKey))
                        return new DeeplTranslator(settings.DeeplApiKey);
                    keyNotSet = Resources.txt_DeeplApiKeyNotSet;
                    return null;
                default:
                    return new PseudoTranslator();
            }
        }

        /// <summary>
        /// The code a service knows a culture by: the language alone, Chinese by script (Google zh-CN/zh-TW,
        /// Microsoft zh-Hans/zh-Hant), DeepL in capitals; the pseudo translator takes the culture as it is.
        /// </summary>
        public static string GetServiceLocale(ITranslator translator, string locale)
        {
            if (translator is PseudoTranslator)
                return locale;
            string language = locale.Split('-')[0].ToLowerInvariant();
            bool traditional = Regex.IsMatch(locale, "-(TW|HK|MO|Hant)", RegexOptions.IgnoreCase);
            if (translator is GoogleTranslator && language == "zh")
                return traditional ? "zh-TW" : "zh-CN";
            if (translator is MicrosoftTranslator && language == "zh")
                return traditional ? "zh-Hant" : "zh-Hans";
            return translator is DeeplTranslator ? language.ToUpperInvariant() : language;
        }

        /// <summary>
        /// Null when the service knows both locales, else the message to show.
        /// </summary>
        public async Task<string> CheckLanguages()
        {
            foreach (string locale in new[] { _serviceSource, _serviceTarget })
            {
                if (await _translator.IsLanguageSupported(locale))
                    continue;
                string message = _translator is GoogleTranslator ? Resources.err_GoogleLanguageNotSupported
                    : _translator is MicrosoftTranslator ? Resources.err_MicrosoftLanguageNotSupported : Resources.err_DeeplLanguageNotSupported;
                return String.Format(message, locale);
            }
            return null;
        }

        /// <summary>
        /// Items with a source text whose target is missing or empty, or holds a status the overwrite options
        /// name; approved targets and items not to be translated are left alone.
        /// </summary>
        public List<ResourceItem> GetItemsToBeTranslated(IEnumerable<ResourceItem> items)
        {
            var result = new List<ResourceItem>();
            foreach (ResourceItem item in items)
            {
                LocaleItem source = item.GetLocaleItem(_sourceLocale);
                LocaleItem target = item.GetLocaleItem(_targetLocale);
                if (item.DoNotTranslate || source == null || String.IsNullOrEmpty(source.Text))
                    continue;
                if (target == null || String.IsNullOrEmpty(target.Text) ||
                    target.QualityStatus != QualityStatus.Approved &&
                    (target.TranslationStatus == TranslationStatus.Changed && OverwriteOptions.HasFlag(AutoTranslationOverwriteOptions.overwriteChanged) ||
                    target.QualityStatus == QualityStatus.AutoTranslated && OverwriteOptions.HasFlag(AutoTranslationOverwriteOptions.overwriteAutoTranslated) ||
                    target.QualityStatus == QualityStatus.ToReview && OverwriteOptions.HasFlag(AutoTranslationOverwriteOptions.overwriteToReview) ||
                    (target.QualityStatus == QualityStatus.Error || target.QualityStatus == QualityStatus.ErrorVerifier || target.QualityStatus == QualityStatus.Warning) &&
                    OverwriteOptions.HasFlag(AutoTranslationOverwriteOptions.overwriteError)))
                    result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Translates the item's source text into its target locale; false when the translator failed (it showed why).
        /// </summary>
        public async Task<bool> Translate(ResourceItem item)
        {
            string text = item.GetLocaleItem(_sourceLocale).Text;
            Match mnemonic = _mnemonic.Match(text);
            bool strip = AmpersandOption != AutoTranslationAmpersandOption.None && mnemonic.Success;
            if (strip)
                text = text.Remove(mnemonic.Index, 1);

            string translation = await _translator.Translate(text, _serviceSource, _serviceTarget);
            if (translation == null)
                return false;

            if (strip && AmpersandOption == AutoTranslationAmpersandOption.StripAmpersandAndReinsertAtBeginning)
                translation = "&" + translation;
            else if (strip && AmpersandOption == AutoTranslationAmpersandOption.StripAmpersandAndReinsertAtEndInParentheses)
                translation += "(&" + Char.ToUpper(text[mnemonic.Index]) + ")";

            item.SetLocaleText(_targetLocale, translation, false);
            item.GetLocaleItem(_targetLocale).QualityStatus = QualityStatus.AutoTranslated;
            return true;
        }
    }
}
