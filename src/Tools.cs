using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.CodeAnalysis;
using CS = Microsoft.CodeAnalysis.CSharp;
using CSSyntax = Microsoft.CodeAnalysis.CSharp.Syntax;
using VB = Microsoft.CodeAnalysis.VisualBasic;
using VBSyntax = Microsoft.CodeAnalysis.VisualBasic.Syntax;

namespace Babylon
{
    /// <summary>
    /// Reads namespaces and class names from C# and Visual Basic code files.
    /// </summary>
    public static class CodeFileTools
    {
        public static string GetNamespace(string codeFile)
        {
            SyntaxNode root = Parse(codeFile);
            if (root == null)
            {
                return null;
            }

            var csNamespace = root.DescendantNodes().OfType<CSSyntax.BaseNamespaceDeclarationSyntax>().FirstOrDefault();
            if (csNamespace != null)
            {
                return csNamespace.Name.ToString();
            }

            var vbNamespace = root.DescendantNodes().OfType<VBSyntax.NamespaceStatementSyntax>().FirstOrDefault();
            return vbNamespace?.Name.ToString();
        }

        public static string GetClassName(string codeFile)
        {
            SyntaxNode root = Parse(codeFile);
            if (root == null)
            {
                return null;
            }

            var csClass = root.DescendantNodes().OfType<CSSyntax.ClassDeclarationSyntax>().FirstOrDefault();
            if (csClass != null)
            {
                return csClass.Identifier.Text;
            }

            var vbClass = root.DescendantNodes().OfType<VBSyntax.ClassStatementSyntax>().FirstOrDefault();
            return vbClass?.Identifier.Text;
        }

        private static SyntaxNode Parse(string codeFile)
        {
            if (string.IsNullOrEmpty(codeFile) || !File.Exists(codeFile))
            {
                return null;
            }

            string code = File.ReadAllText(codeFile);
            return Path.GetExtension(codeFile).ToLowerInvariant() == ".vb"
                ? VB.VisualBasicSyntaxTree.ParseText(code).GetRoot()
                : CS.CSharpSyntaxTree.ParseText(code).GetRoot();
        }

        public static string MakeValidFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }))
            {
                name = name.Replace(c, '_');
            }

            return name;
        }
    }

    /// <summary>
    /// Locale names and descriptions.
    /// </summary>
    public class GlobalizationTools
    {
        private static readonly GlobalizationTools _instance = new GlobalizationTools();
        private readonly Dictionary<string, CultureInfo> _cultures;

        private GlobalizationTools()
        {
            _cultures = new Dictionary<string, CultureInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                _cultures[culture.Name] = culture;
            }
        }

        public static GlobalizationTools Instance
        {
            get { return _instance; }
        }

        public bool IsValidLocale(string locale)
        {
            return locale != null && _cultures.ContainsKey(locale);
        }

        public string GetLocaleDescription(string name)
        {
            CultureInfo culture;
            return name != null && _cultures.TryGetValue(name, out culture) ? culture.EnglishName : name;
        }

        public IEnumerable<string> GetAllLocaleNames()
        {
            return _cultures.Values.Select(c => c.Name).OrderBy(n => n);
        }
    }

    /// <summary>
    /// A resource file of a Visual Studio project.
    /// </summary>
    public class ResourceFile
    {
        public ResourceFile(string filename, string dependentUpon, string lastGenOutput, string locale, string generator,
            string className, string language, string buildAction, string folderPath)
        {
            Filename = filename;
            DependentUpon = dependentUpon;
            LastGenOutput = lastGenOutput;
            Locale = locale;
            Generator = generator;
            ClassName = className;
            Language = language;
            BuildAction = buildAction;
            FolderPath = folderPath;
        }

        public string Filename { get; private set; }

        public string DependentUpon { get; private set; }

        public string LastGenOutput { get; private set; }

        public string Locale { get; private set; }

        public string Generator { get; private set; }

        public string Namespace { get; set; }

        public string ClassName { get; set; }

        public string Language { get; private set; }

        public string BuildAction { get; private set; }

        public string FolderPath { get; private set; }

        /// <summary>
        /// "Form1.de-DE.resx" gives "de-DE"; a file without a locale part gives "".
        /// </summary>
        public static string GetLocaleNameFromResXFilename(string path)
        {
            string inner = Path.GetExtension(Path.GetFileNameWithoutExtension(path));
            if (inner.Length > 1 && GlobalizationTools.Instance.IsValidLocale(inner.Substring(1)))
            {
                return inner.Substring(1);
            }

            return "";
        }

        /// <summary>
        /// "Sub\Form1.de-DE.resx" gives "Sub\Form1.resx".
        /// </summary>
        public static string GetNeutralLanguageNameFromResXFilename(string path)
        {
            string locale = GetLocaleNameFromResXFilename(path);
            if (locale == "")
            {
                return path;
            }

            string extension = Path.GetExtension(path);
            string withoutExtension = path.Substring(0, path.Length - extension.Length);
            return withoutExtension.Substring(0, withoutExtension.Length - locale.Length - 1) + extension;
        }

        /// <summary>
        /// The locale of a .resw file is the name of its folder; the invariant locale's folder gives "".
        /// </summary>
        public static string GetLocaleNameFromResWFilename(string path, string invariantLocale)
        {
            string folder = Path.GetFileName(Path.GetDirectoryName(path.Replace('\\', Path.DirectorySeparatorChar)));
            return string.Equals(folder, invariantLocale, StringComparison.OrdinalIgnoreCase) ? "" : folder;
        }
    }
}
