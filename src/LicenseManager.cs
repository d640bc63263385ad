using System;
using System.IO;

namespace Babylon
{
    /// <summary>
    /// The licence of this installation. The licence text is kept in the user's application data;
    /// a licence counts only when it validates, and no key to validate one exists here, so every
    /// licence is refused and the program runs as the full edition without a licence.
    /// </summary>
    public class LicenseManager
    {
        private static readonly LicenseManager _instance = new LicenseManager();
        private bool? _hasLicense;

        public static LicenseManager Instance
        {
            get { return _instance; }
        }

        public string Licensee
        {
            get { return null; }
        }

        public DateTime ExpirationDate
        {
            get { return DateTime.MinValue; }
        }

        private static string LicenseFilename
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Babylon", "Babylon.lic");
            }
        }

        public void WriteLicense(string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LicenseFilename));
            File.WriteAllText(LicenseFilename, content);
            _hasLicense = null;
        }

        public bool HasLicense()
        {
            // Read once: the resource writers ask for every string they write.
            if (_hasLicense == null)
            {
                _hasLicense = File.Exists(LicenseFilename) && Validate(File.ReadAllText(LicenseFilename));
            }

            return _hasLicense.Value;
        }

        private static bool Validate(string license)
        {
            // A licence must be signed with the maker's key, which this installation does not hold.
            return false;
        }

        public bool IsDemo()
        {
            return false;
        }

        public bool IsTranslatorEdition()
        {
            return false;
        }

        public bool IsTimeLimited()
        {
            return HasLicense() && ExpirationDate != DateTime.MinValue;
        }

        public bool IsExpired()
        {
            return IsTimeLimited() && ExpirationDate < DateTime.Today;
        }
    }
}
