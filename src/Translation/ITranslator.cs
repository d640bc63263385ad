/*
 * Contract for a machine translation service: translate text between service locale codes, check
 * language support and report its name.
 */
using System.Threading.Tasks;

namespace Babylon.Translation
{
	internal interface ITranslator
	{
		Task<string> Translate(string text, string sourceLocale, string targetLocale);
		Task<bool> IsLanguageSupported(string language);

		string GetTranslatorName();
	}
}
