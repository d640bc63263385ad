using System;
using System.IO;
using System.Text.RegularExpressions;

namespace XliffParser
{
    /// <summary>
    /// File name conventions of XLIFF files: "name.xlf" holds the source texts, "name.locale.xlf" (or "locale.xliff")
    /// the translations.
    /// </summary>
    public static class XliffFileHelpers
    {
        private static readonly Regex LocalePattern = new Regex(@"^[a-zA-Z]{2,3}(-[a-zA-Z0-9]{2,8})*$");

        /// <summary>
        /// The directory holding the xlf files: storageLocation (a directory or a file in it), relative to the solution's directory unless rooted.
        /// </summary>
        public static string GetBaseDirectory(string storageLocation, string solutionPath)
        {
            var path = Path.IsPathRooted(storageLocation) || string.IsNullOrEmpty(solutionPath)
                ? storageLocation
                : Path.Combine(solutionPath, storageLocation);
            path = Path.GetFullPath(path);
            return File.Exists(path) ? Path.GetDirectoryName(path) : path;
        }

        /// <summary>
        /// The file name relative to directory, without the .xlf/.xliff extension and without the locale:
        /// "dir/messages.de.xlf" gives "messages".
        /// </summary>
        public static string GetPlainFileName(string directory, string fileName)
        {
            var name = fileName;
            var prefix = (directory ?? string.Empty).TrimEnd('\\', '/');
            if (prefix.Length > 0 && name.Length > prefix.Length && name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                && (name[prefix.Length] == '\\' || name[prefix.Length] == '/'))
            {
                name = name.Substring(prefix.Length + 1);
            }

            var locale = ExtractLocaleFromFileName(name);
            var extension = Path.GetExtension(name);
            if (extension.Equals(".xlf", StringComparison.OrdinalIgnoreCase) || extension.Equals(".xliff", StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - extension.Length);
            }

            if (locale.Length > 0 && name.EndsWith("." + locale, StringComparison.Ordinal))
            {
                name = name.Substring(0, name.Length - locale.Length - 1);
            }

            return name;
        }

        /// <summary>
        /// The storage location of a &lt;file&gt;: the plain file name, followed by "\original" when the file names an original.
        /// </summary>
        public static string GetStorageLocation(string relativeFileName, string original)
        {
            return string.IsNullOrEmpty(original) ? relativeFileName : relativeFileName + "\\" + original;
        }

        /// <summary>
        /// The locale in a file name: "messages.de.xlf" and "de.xliff" give "de", "messages.xlf" gives "".
        /// </summary>
        public static string ExtractLocaleFromFileName(string fileName)
        {
            var name = Path.GetFileNameWithoutExtension(fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1));
            var locale = name.Substring(name.LastIndexOf('.') + 1);
            return LocalePattern.IsMatch(locale) ? locale : string.Empty;
        }
    }
}
