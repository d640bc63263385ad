using System;
using System.Security.Cryptography;
using System.Text;

namespace Babylon
{
	/// <summary>
	/// Encrypts the secrets kept in the user settings (proxy password) for the current user.
	/// </summary>
	public static class StringEncryption
	{
		public static string Encrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
				return "";
			return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
		}

		public static string Decrypt(string text)
		{
			if (string.IsNullOrEmpty(text))
				return "";
			return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
		}
	}
}
