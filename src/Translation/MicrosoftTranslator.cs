/*
 * Sends text to the Microsoft Translator v3 REST API, honouring the proxy settings, and checks a
 * language against the service's language list. Translate runs on the caller's context without
 * Task.Run. It takes the placeholders out through ExtractStringFormats, posts a JSON array with
 * the subscription key in a header, reads the first translation and restores the placeholders.
 * IsLanguageSupported downloads the list once and keeps the language codes in _supportedLanguages,
 * so later calls answer from memory. Every failure is shown in a dialog and returned as null or
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Babylon.Properties;
using DevExpress.XtraEditors;
using Newtonsoft.Json;

namespace Babylon.Translation
{
    public class MicrosoftTranslator : BaseTranslator, ITranslator
	{
		private const string OcpApimSubscriptionKeyHeader = "Ocp-Apim-Subscription-Key";
		/// <summary>
		/// Sent as the Ocp-Apim-Subscription-Key header on translate requests only.
		/// </summary>
		string _subscriptionKey;
		/// <summary>
		/// Null until the first successful language fetch. It is never cleared, so later checks
		/// always answer from this list.
		/// </summary>
		List<string> _supportedLanguages;
		/// <summary>
		/// Service root without a trailing slash. The paths joined to it begin with "/".
		/// </summary>
		string host = Settings.Default.MicrosoftTranslatorAddress;

		public MicrosoftTranslator(string subscriptionKey)
		{
			// A null or empty key is rejected at construction, so every translate request carries
			// a header value.
			if (String.IsNullOrEmpty(subscriptionKey))
				throw new ArgumentNullException("subscriptionKey");

			_subscriptionKey = subscriptionKey;
		}

		#region ITranslator members

		public async Task<string> Translate(string text, string sourceLocale, string targetLocale)
		{
			// The locales fill {0} and {1}. For example, "en" and "de" give
			// "/translate?api-version=3.0&from=en&to=de". The locales are not URL-encoded.
			string path = "/translate?api-version=3.0&from={0}&to={1}";
			
			try
			{
				// text is rewritten by ref. The dictionary's keys are what the restore loop later
				// looks for in the result.
				Dictionary<string, string> stringFormats = ExtractStringFormats(ref text);

				// Inside the try, so a bad proxy port from Convert.ToInt32 reaches the outer
				// catch.
				HttpClientHandler handler = SetupHandler();

				using (HttpClient client = new HttpClient(handler))
				{
					using (var request = new HttpRequestMessage())
					{
						request.Method = HttpMethod.Post;
						request.RequestUri = new Uri(host + String.Format(path, sourceLocale, targetLocale));

						// The body is an array of objects, one per text, for example
						// [{"Text":"Hello"}]. Only one text is ever sent.
						string stringContent = JsonConvert.SerializeObject(new[] { new { Text = text } });

						request.Content = new StringContent(stringContent, Encoding.UTF8, "application/json");
						request.Headers.Add(OcpApimSubscriptionKeyHeader, _subscriptionKey);
						HttpResponseMessage response = await client.SendAsync(request);
						var stringResponse = await response.Content.ReadAsStringAsync();

						if (!response.IsSuccessStatusCode)
						{
							// Expects an error body shaped {"error":{"code":..,"message":..}}. A
							// body of another shape throws here and is reported by the outer catch
							// instead.
							var error = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(stringResponse);
							ShowError(String.Format(Resources.err_MircosoftTranslator, error["error"]["message"], error["error"]["code"]), Resources.txt_Error);
							return null;
						}

						try
						{
							string result = "";
							// Reads element [0].translations[0].text, the first translation of the
							// only text sent. A missing key or a non-string value throws and is
							// reported by the catch below.
							result = JsonConvert.DeserializeObject<List<Dictionary<string, List<Dictionary<string, string>>>>>(stringResponse)[0]["translations"][0]["text"];

							// restore any string formats to the translated result
							foreach (KeyValuePair<string, string> kvp in stringFormats)
							{
								// Replace does nothing for a key the service did not return
								// unchanged.
								result = result.Replace(kvp.Key, kvp.Value);
							}

							return result;
						}
						catch (Exception e)
						{
							ShowError(String.Format(Resources.err_AutomaticTranslator, e.Message, ""), Resources.txt_Error);
							return null;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Shows the inner exception's message beside the outer one, or an empty string
				// when there is none.
				string innerException = "";
				if (e.InnerException != null)
					innerException = e.InnerException.Message;
				ShowError(String.Format(Resources.err_MircosoftTranslator, e.Message, innerException), Resources.txt_Error);
				return null;
			}
		}

        /// <summary>
        /// Returns a plain handler when ProxyHost is blank or whitespace. With default credentials,
        /// the proxy and the handler's own Credentials are set to the logged-on user's; otherwise the
        /// proxy gets the stored user name, decrypted password and domain.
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
                    handler.Credentials = CredentialCache.DefaultCredentials;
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

        public async Task<bool> IsLanguageSupported(string language)
		{
			string path = "/languages?api-version=3.0";

			// The cache is only filled after a fetch succeeds, so a failed fetch leaves it null
			// and the next call tries again.
			if (_supportedLanguages != null)
				return _supportedLanguages.Contains(language);

			try
			{
				HttpClientHandler handler = SetupHandler();

				using (HttpClient client = new HttpClient(handler))
				{
					using (var request = new HttpRequestMessage())
					{
						request.Method = HttpMethod.Get;
						// No subscription key header is added to this request.
						request.RequestUri = new Uri(host + path);
						HttpResponseMessage response = await client.SendAsync(request);
						var stringResponse = await response.Content.ReadAsStringAsync();

						if (!response.IsSuccessStatusCode)
						{
							// This error path expects a flat {"message":..,"code":..} body, a
							// different shape from the translate error above.
							var error = JsonConvert.DeserializeObject<Dictionary<string, string>>(stringResponse);
							ShowError(String.Format(Resources.err_MircosoftTranslator, error["message"], error["code"]), Resources.txt_Error);
							return false;
						}

						try
						{
							var languageResponse = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, object>>>(stringResponse);
							// Keeps only the codes under "translation". For example,
							// {"translation":{"de":{..},"fr":{..}}} gives ["de","fr"], and the
							// match is then case-sensitive.
							_supportedLanguages = languageResponse["translation"].Select(t => t.Key).ToList();
							return _supportedLanguages.Contains(language);


						}
						catch (Exception e)
						{
							ShowError(String.Format(Resources.err_AutomaticTranslator, e.Message, ""), Resources.txt_Error);
							return false;
						}
					}
				}
			}
			catch (Exception e)
			{
				string innerException = "";
				if (e.InnerException != null)
					innerException = e.InnerException.Message;
				ShowError(String.Format(Resources.err_MircosoftTranslator, e.Message, innerException), Resources.txt_Error);
				return false;
			}
		}

        public string GetTranslatorName()
        {
            return "Microsoft Translator";
        }

        #endregion
    }
}
