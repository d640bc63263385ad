using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;

namespace Babylon.StringExtraction
{
    /// <summary>
    /// Writes the chosen literals of one source file into a .resx file and replaces each literal in the
    /// source with the code snippet that reads the resource.
    /// </summary>
    internal class ResourceFileBuilder
    {
        private readonly string _resxDirectory;
        private readonly string _resxNamePattern;
        private readonly string _codeSnippet;
        private readonly bool _oneResxPerCodeFile;

        public ResourceFileBuilder(string resxDirectory, string resxNamePattern, string codeSnippet, bool oneResxPerCodeFile)
        {
            _resxDirectory = resxDirectory;
            _resxNamePattern = resxNamePattern;
            _codeSnippet = codeSnippet;
            _oneResxPerCodeFile = oneResxPerCodeFile;
        }

        /// <summary>
        /// The literals all come from the same source file.
        /// </summary>
        public void GenerateResourceStrings(List<StringLiteralInfo> literals)
        {
            if (literals.Count == 0)
                return;

            string sourceFile = literals[0].SourceCodeFileAbsolute;
            string codeFileName = Path.GetFileNameWithoutExtension(sourceFile);
            string resxFile = Path.Combine(_resxDirectory, _oneResxPerCodeFile ? _resxNamePattern.Replace("<codefile>", codeFileName) : _resxNamePattern);
            string resourceFilename = _oneResxPerCodeFile ? codeFileName : Path.GetFileNameWithoutExtension(resxFile);

            string source;
            Encoding encoding;
            try
            {
                using (var reader = new StreamReader(sourceFile, true))
                {
                    source = reader.ReadToEnd();
                    encoding = reader.CurrentEncoding;
                }

                XmlDocument resx = LoadResx(resxFile);
                var text = new StringBuilder(source);
                foreach (var literal in literals.OrderByDescending(l => l.SpanStart))
                {
                    string name = AddString(resx, literal.ResourceName, literal.Value);
                    text.Remove(literal.SpanStart, literal.Lenght);
                    text.Insert(literal.SpanStart, _codeSnippet.Replace("<resourceFilename>", resourceFilename).Replace("<resourceName>", name));
                }
                resx.Save(resxFile);
                File.WriteAllText(sourceFile, text.ToString(), encoding);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, sourceFile);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, ex.FileName ?? sourceFile);
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, resxFile);
            }
            catch (XmlException ex)
            {
                throw new FileReadException(ex.Message, resxFile);
            }
        }

        private static XmlDocument LoadResx(string resxFile)
        {
            var resx = new XmlDocument();
            if (File.Exists(resxFile))
            {
                resx.Load(resxFile);
                return resx;
            }
            // a new file gets the standard resx headers
            resx.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" +
                "<resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader><resheader name=\"version\"><value>2.0</value></resheader>" +
                "<resheader name=\"reader\"><value>" + typeof(ResXResourceReader).AssemblyQualifiedName + "</value></resheader>" +
                "<resheader name=\"writer\"><value>" + typeof(ResXResourceWriter).AssemblyQualifiedName + "</value></resheader></root>");
            return resx;
        }

        /// <summary>
        /// Adds the string under the name, or under the name with a number when the name holds another text;
        /// returns the name used.
        /// </summary>
        private static string AddString(XmlDocument resx, string resourceName, string value)
        {
            string name = resourceName;
            for (int i = 2; ; i++)
            {
                XmlElement existing = resx.DocumentElement.SelectNodes("data").Cast<XmlElement>().FirstOrDefault(d => d.GetAttribute("name") == name);
                if (existing == null)
                    break;
                if (existing.SelectSingleNode("value")?.InnerText == value)
                    return name;
                name = resourceName + "_" + i;
            }
            XmlElement data = resx.CreateElement("data");
            data.SetAttribute("name", name);
            data.SetAttribute("xml:space", "preserve");
            data.AppendChild(resx.CreateElement("value")).InnerText = value;
            resx.DocumentElement.AppendChild(data);
            return name;
        }
    }
}
