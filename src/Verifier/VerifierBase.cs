using System;
using System.Collections.Generic;

namespace Babylon.Verifier
{
	/// <summary>
	/// Runs one check over every translated text of the items in the given locales (the invariant text is the source).
	/// A text the check finds at fault gets the message in LocaleItem.Error and the status ErrorVerifier.
	/// Items not to be translated and approved texts are left alone.
	/// </summary>
	internal abstract class VerifierBase : IVerifier
	{
		private readonly List<string> _locales;
		private readonly VerifierResult _result = new VerifierResult();

		protected VerifierBase(ResourceItemList items, List<string> locales)
		{
			Items = items;
			_locales = locales;
		}

		public ResourceItemList Items { get; private set; }

		public VerifierResult Result
		{
			get { return _result; }
		}

		public event EventHandler ResultChanged;

		public bool Verify()
		{
			foreach (ResourceItem item in Items)
			{
				LocaleItem source = item.GetLocaleItem("");
				if (!item.DoNotTranslate && source != null && !string.IsNullOrEmpty(source.Text))
				{
					foreach (string locale in _locales)
					{
						LocaleItem target = locale == "" ? null : item.GetLocaleItem(locale);
						if (target == null || string.IsNullOrEmpty(target.Text) || target.QualityStatus == QualityStatus.Approved)
							continue;

						string error = Check(item, source.Text, locale, target.Text);
						if (error != null)
						{
							target.Error = target.QualityStatus == QualityStatus.ErrorVerifier && !string.IsNullOrEmpty(target.Error) ? target.Error + Environment.NewLine + error : error;
							target.QualityStatus = QualityStatus.ErrorVerifier;
							_result.Errors.Add(new VerifierError(item, locale, error));
						}
					}
				}
				_result.CheckedCount++;
				ResultChanged?.Invoke(this, EventArgs.Empty);
			}
			return _result.Errors.Count == 0;
		}

		/// <summary>
		/// Returns the error message for the translation, or null when it passes.
		/// </summary>
		protected abstract string Check(ResourceItem item, string source, string locale, string target);
	}
}
