using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace XliffParser
{
    /// <summary>
    /// One XLIFF 1.2 document (.xlf or .xliff) with its &lt;file&gt; elements.
    /// </summary>
    public class XlfDocument
    {
        internal static readonly XNamespace Xliff = "urn:oasis:names:tc:xliff:document:1.2";

        private readonly XDocument _document;

        private XlfDocument(string fileName, XDocument document)
        {
            FileName = fileName;
            _document = document;
        }

        public string FileName { get; }

        public IEnumerable<XlfFile> Files
        {
            get { return _document.Root.Elements(_document.Root.Name.Namespace + "file").Select(f => new XlfFile(f)).ToList(); }
        }

        /// <summary>
        /// The target language of the document, or failing that the locale in its file name ("" for none).
        /// </summary>
        internal string Locale
        {
            get
            {
                return Files.Select(f => f.Optional.TargetLang).FirstOrDefault(l => !string.IsNullOrWhiteSpace(l))
                    ?? XliffFileHelpers.ExtractLocaleFromFileName(FileName);
            }
        }

        internal static XlfDocument Load(string fileName)
        {
            var document = XDocument.Load(fileName, LoadOptions.PreserveWhitespace);
            if (document.Root == null || document.Root.Name.LocalName != "xliff")
            {
                throw new XmlException($"{fileName} is not an XLIFF document.");
            }

            return new XlfDocument(fileName, document);
        }

        internal static XlfDocument Create(string fileName, string original, string dataType, string sourceLang, string targetLang)
        {
            var file = new XElement(Xliff + "file",
                new XAttribute("original", original ?? string.Empty),
                new XAttribute("datatype", dataType ?? "plaintext"),
                new XAttribute("source-language", sourceLang ?? string.Empty));
            if (!string.IsNullOrEmpty(targetLang))
            {
                file.Add(new XAttribute("target-language", targetLang));
            }

            file.Add(new XElement(Xliff + "body"));
            var root = new XElement(Xliff + "xliff", new XAttribute("version", "1.2"), file);
            return new XlfDocument(fileName, new XDocument(root));
        }

        internal void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));

            // Indented by hand: an indenting XmlWriter would add whitespace inside texts that start with an inline element.
            var root = new XElement(_document.Root);
            Indent(root, 1);
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (var stream = new StreamWriter(FileName, false, new UTF8Encoding(false)))
            using (var writer = XmlWriter.Create(stream, settings))
            {
                stream.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                root.Save(writer);
                writer.Flush();
                stream.WriteLine();
            }
        }

        private static void Indent(XElement element, int depth)
        {
            var children = element.Elements().ToList();
            if (children.Count == 0 || element.Nodes().OfType<XText>().Any() || element.Name.LocalName == "source" || element.Name.LocalName == "target")
            {
                return;
            }

            foreach (var child in children)
            {
                child.AddBeforeSelf(new XText("\n" + new string(' ', depth * 2)));
                Indent(child, depth + 1);
            }

            element.Add(new XText("\n" + new string(' ', (depth - 1) * 2)));
        }
    }
}
