/*
 * Sends text to the DeepL v2 REST API, honouring the proxy settings, and checks a language against
 * the service's language list. Translate moves the work onto a thread-pool task. InternalTranslate
 * then takes the placeholders out through the base class's ExtractStringFormats, posts a JSON
 * body, reads the first translation and puts the placeholders back. Every failure is shown to the
 * user in a dialog and returned as null or false, so callers never see an exception and must test
 * the result. Each call builds its own handler and HttpClient, and the client is disposed when the
 * call ends.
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
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Babylon.Translation
{		
	public class DeeplTranslator : BaseTranslator, ITranslator
	{
		/// <summary>
		/// Sent with every request. Its suffix also chooses _baseUrl in the constructor.
		/// </summary>
		string _apiKey;
		/// <summary>
		/// Root address ending in a slash, to which the relative paths "v2/translate" and
		/// "v2/languages" are appended.
		/// </summary>
		string _baseUrl;

		public DeeplTranslator(string apiKey)
		{
			// A null or empty key is rejected at construction, so every instance has a key to send
			// and to test for the suffix.
			if (String.IsNullOrEmpty(apiKey))
				throw new ArgumentNullException("apiKey");

			_apiKey = apiKey;
			// DeepL automatic translation is different for pro and free users.
			// Unfortunately there is no good way from API or code to determine which is being used since
			// the API Url is the same for all (https://api.deepl.com).
			// So we make a basic assumption based on a common "Free user" key that ends with ":fx".
			_baseUrl = _apiKey.EndsWith(":fx") ? Settings.Default.DeeplTranslatorAddress.Replace("//api.", "//api-free.") : Settings.Default.DeeplTranslatorAddress;
		}

		#region ITranslator members

		/// <summary>
		/// Runs InternalTranslate on the thread pool and unwraps its inner task. The result is null
		/// whenever an error has already been shown.
		/// </summary>
		public async Task<string> Translate(string text, string sourceLocale, string targetLocale)
		{
			return await Task.Run(() => InternalTranslate(text, sourceLocale, targetLocale));
		}

		private async Task<string> InternalTranslate(string text, string sourceLocale, string targetLocale)
		{
			try
			{
				// ExtractStringFormats takes text by ref, so the text sent below is the rewritten
				// form. The dictionary's keys are what the restore loop later looks for in the
				// result, each replaced by its value.
				Dictionary<string, string> stringFormats = ExtractStringFormats(ref text);

				// Built inside the try, so a proxy port that Convert.ToInt32 cannot parse lands in
				// the outer catch and is shown rather than thrown.
				HttpClientHandler handler = SetupHandler();

				using (HttpClient client = new HttpClient(handler))
				{
					using (var request = new HttpRequestMessage())
					{
						request.Method = HttpMethod.Post;
						request.RequestUri = new Uri(_baseUrl + "v2/translate");
						request.Headers.Add("Authorization", " DeepL-Auth-Key " + _apiKey);
						// The single text is wrapped in an array. For example, "Hello" from "en"
						// to "de" gives {"text":["Hello"],"source_lang":"en","target_lang":"de"}.
						// Locales are passed through unchanged.
						string stringContent = JsonConvert.SerializeObject(new
						{
							text = new string[] { text },
							source_lang = sourceLocale,
							target_lang = targetLocale
						});
						request.Content = new StringContent(stringContent, Encoding.UTF8, "application/json");
						HttpResponseMessage response = await client.SendAsync(request);
						
						// The body is read before the status check so it can be shown to the user
						// on both the success and the failure path.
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
								// Only the first entry of translations is used, which matches the
								// one-element text array sent above.
								string result = JObject.Parse(stringResponse)["translations"][0]["text"].ToString();

								// restore any string formats to the translated result
								foreach (KeyValuePair<string, string> kvp in stringFormats)
								{
									// Replace does nothing for a key the service did not return
									// unchanged, so the service's text stays at that spot.
									result = result.Replace(kvp.Key, kvp.Value);
								}
								return result;
							}
							catch (JsonReaderException)
							{
								HtmlErrorDialog.ShowDialog(Resources.err_AutomaticTranslator, stringResponse);
								return null;
							}
						}
						else
						{
							// The raw response body fills the first format slot of the message and
							// an empty string fills the second.
							ShowError(String.Format(Resources.err_AutomaticTranslator, stringResponse, ""), Resources.txt_Error);
							return null;
						}
					}
				}
			}
			catch (Exception e)
			{
                // Catches network, proxy and parsing failures other than the JsonReaderException
                // handled above. GetBaseException reports the innermost cause, such as the socket
                // error beneath an HttpRequestException.
                ShowError(String.Format(Resources.err_DeeplTranslator, e.GetBaseException()), Resources.txt_Error);
				return null;
			}
		}

		public async Task<bool> IsLanguageSupported(string language)
		{
			// Awaited directly, without Task.Run, because InternalIslanguageSupported is already
			// asynchronous.
			return await InternalIslanguageSupported(language);
		}

        /// <summary>
        /// Returns a plain handler when ProxyHost is blank or whitespace. Otherwise it routes
        /// through the configured host and port, using either the logged-on user's credentials or
        /// the stored user name, decrypted password and domain.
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

        async Task<bool> InternalIslanguageSupported(string language)
		{
			try
			{
				HttpClientHandler handler = SetupHandler();

				using (HttpClient client = new HttpClient(handler))
				{
					using (var request = new HttpRequestMessage())
					{
						// Here the key travels in the query string, not in the Authorization
						// header that translation uses.
						request.RequestUri = new Uri(_baseUrl + "v2/languages?auth_key=" + _apiKey);
						request.Method = HttpMethod.Post;
						HttpResponseMessage response = await client.SendAsync(request);
						if (response.StatusCode == HttpStatusCode.OK)
						{
							var jsonLanguages = await response.Content.ReadAsStringAsync();
							JArray languages = JArray.Parse(jsonLanguages);
							// Both sides are upper-cased, so the match ignores case: "de" matches
							// an entry "DE".
							return languages.Any(x => x.Value<string>("language").ToUpper() == language.ToUpper());
						}
						// Any status other than 200 becomes an exception, so the single catch
						// below reports it and returns false.
						throw new Exception(response.StatusCode.ToString());
					}
				}
			}
			catch (Exception e)
			{
				ShowError(String.Format(Resources.err_DeeplTranslator, e.Message), Resources.txt_Error);
				return false;
			}
        }

        public string GetTranslatorName()
        {
            return "DeepL Translator";
        }

        #endregion
    }
}
