/*
 * Sends text to the Google Translate v2 endpoint as a GET query, honouring the proxy settings, and
 * checks a language against the service's language list. Translate moves the work onto a
 * thread-pool task. InternalTranslate takes the placeholders out through ExtractStringFormats,
 * builds the query, reads data.translations[0].translatedText and restores the placeholders. The
 * language check downloads the list synchronously through WebClient, and IsLanguageSupported wraps
 * it in Task.Run so the caller can await it. All failures are shown in a dialog and returned as
 * null or false.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Babylon.Properties;
using Newtonsoft.Json.Linq;

namespace Babylon.Translation
{
    public class GoogleTranslator : BaseTranslator, ITranslator
    {
        /// <summary>
        /// Sent in the query string of every request.
        /// </summary>
        string _apiKey;

        public GoogleTranslator(string apiKey)
        {
            // A null or empty key is rejected at construction, so every request URL carries a key.
            if (String.IsNullOrEmpty(apiKey))
                throw new ArgumentNullException("apiKey");

            _apiKey = apiKey;
        }

        #region ITranslator members

        public async Task<string> Translate(string text, string sourceLocale, string targetLocale)
        {
            // Runs InternalTranslate on the thread pool and unwraps its inner task. A null result
            // means an error was already shown.
            return await Task.Run(() => InternalTranslate(text, sourceLocale, targetLocale));
        }

        private async Task<string> InternalTranslate(string text, string sourceLocale, string targetLocale)
        {
            try
            {
                // text is rewritten by ref. The dictionary's keys are what the restore loop later
                // looks for in the result, each replaced by its value.
                Dictionary<string, string> stringFormats = ExtractStringFormats(ref text);

                // Created inside the try, so a bad proxy port from Convert.ToInt32 is caught and
                // shown.
                HttpClientHandler handler = SetupHandler();

                using (HttpClient client = new HttpClient(handler))
                {
                    using (var request = new HttpRequestMessage())
                    {
                        request.Method = HttpMethod.Get;
                        // Only the text is URL-encoded. The key and both locales are appended as
                        // given. format=text asks for the result as plain text rather than HTML.
                        // For example, "a b" from "en" to "fr" ends with
                        // "&source=en&target=fr&q=a+b&format=text".
                        request.RequestUri = new Uri(Settings.Default.GoogleTranslatorAddress + "language/translate/v2?key=" + _apiKey + "&source=" + sourceLocale + "&target=" + targetLocale + "&q=" + HttpUtility.UrlEncode(text) + "&format=text");
                        HttpResponseMessage response = await client.SendAsync(request);
                        // The body is read before the status check so it can be shown on both the
                        // success and the failure path.
                        var stringResponse = await response.Content.ReadAsStringAsync();
                        if (response.IsSuccessStatusCode)
                        {
                            // Somewhere recently(?), the output text for some languages got enclosed in quotes,
                            // ROC and TAI cause exceptions with the JsonConvert call.
                            // Handle these exceptions and show as much of the response as we can, 
                            // since there may just be some formatting issue to be addressed and its better than
                            // losing the entire response
                            try
                            {
                                var jObject = JObject.Parse(stringResponse);
                                // Only the first translation is read, matching the single q
                                // parameter sent.
                                JToken translation = jObject["data"]["translations"][0];
                                // The translation token is turned back into JSON text and parsed
                                // again as its own object before translatedText is read.
                                string translatedText = JObject.Parse(translation.ToString())["translatedText"].ToString();

                                // restore any string formats to the translated result
                                foreach (KeyValuePair<string, string> kvp in stringFormats)
                                {
                                    // Replace does nothing for a key the service did not return
                                    // unchanged.
                                    translatedText = translatedText.Replace(kvp.Key, kvp.Value);
                                }
                                return translatedText;
                            }
                            catch (Newtonsoft.Json.JsonReaderException)
                            {
                                HtmlErrorDialog.ShowDialog(Resources.err_AutomaticTranslator, stringResponse);
                                return null;
                            }
                        }
                        else
                        {
                            // The raw response body fills the first format slot and an empty
                            // string fills the second.
                            ShowError(String.Format(Resources.err_AutomaticTranslator, stringResponse, ""), Resources.txt_Error);
                            return null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // GetBaseException reports the innermost cause of a network, proxy or parsing
                // failure not handled above.
                ShowError(String.Format(Resources.err_GoogleTranslator, e.GetBaseException()), Resources.txt_Error);
                return null;
            }
        }

        public async Task<bool> IsLanguageSupported(string language)
        {
            // Task.Run keeps the blocking WebClient download off the calling thread.
            return await Task.Run(() => InternalIslanguageSupported(language));
        }

        /// <summary>
        /// Returns a plain handler when ProxyHost is blank or whitespace. Otherwise it uses the
        /// configured proxy with either the default credentials or the stored user name, decrypted
        /// password and domain.
        /// </summary>
        private static HttpClientHandler SetupHandler()
        {
            var handler = new HttpClientHandler();
            if (!string.IsNullOrWhiteSpace(Settings.Default.ProxyHost))
            {
                handler.Proxy = new WebProxy(Settings.Default.ProxyHost, Convert.ToInt32(Settings.Default.ProxyPort));
                if (Settings.Default.ProxyUseDefaultCredentials)
                {
                    handler.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    handler.Proxy.Credentials = new NetworkCredential(Settings.Default.ProxyUsername, StringEncryption.Decrypt(Settings.Default.ProxyPassword), Settings.Default.ProxyDomain);
                }
                handler.ClientCertificateOptions = ClientCertificateOption.Automatic;
                handler.PreAuthenticate = true;
            }

            return handler;
        }

        bool InternalIslanguageSupported(string language)
        {
            try
            {
                string supportedLanguagesAddress = Settings.Default.GoogleTranslatorAddress + "language/translate/v2/languages?key=" + _apiKey;

                // Encoding is set to UTF-8 so DownloadString decodes the language list as UTF-8.
                using (WebClient wc = new WebClient() { Encoding = Encoding.UTF8 })
                {
                    // Like translation, this request goes through the proxy that SetupHandler sets up.
                    HttpClientHandler handler = SetupHandler();
                    if (handler.Proxy != null)
                        wc.Proxy = handler.Proxy;
                    JObject response = JObject.Parse(wc.DownloadString(supportedLanguagesAddress));
                    JToken languageArray = response["data"]["languages"];
                    // An exact, case-sensitive match on each entry's language code: "de" matches, but
                    // "DE" does not.
                    return languageArray.ToList().Exists(x => x["language"].ToString() == language);
                }
            }
            catch (Exception e)
            {
                // Download and parse errors alike end here. Only e.Message is shown, and the
                // language counts as unsupported.
                ShowError(String.Format(Resources.err_GoogleTranslator, e.Message), Resources.txt_Error);
                return false;
            }
        }

        public string GetTranslatorName()
        {
            return "Google Translator";
        }

        #endregion
    }
}
