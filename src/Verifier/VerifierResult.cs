using System.Collections.Generic;
using System.IO;

namespace Babylon.Verifier
{
	/// <summary>
	/// What a verifier found: how many items it checked and one error per faulty translation.
	/// </summary>
	public class VerifierResult
	{
		public int CheckedCount { get; set; }

		public List<VerifierError> Errors { get; } = new List<VerifierError>();
	}

	public class VerifierError
	{
		public VerifierError(ResourceItem item, string locale, string message)
		{
			Item = item;
			Locale = locale;
			Message = message;
		}

		public ResourceItem Item { get; private set; }

		public string Locale { get; private set; }

		public string Message { get; private set; }

		public string ItemName
		{
			get { return Path.Combine(Item.ProjectName ?? "", Path.Combine(Item.ResourceName ?? "", Item.Name)); }
		}
	}
}
