using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Babylon.TranslationMemory
{
    /// <summary>
    /// Reads and writes the translation memory file (.tm): an XML document
    /// &lt;TranslationMemory&gt;&lt;Unit SourceLocale="en"&gt;&lt;Segment Locale="en"&gt;text&lt;/Segment&gt;...&lt;/Unit&gt;...
    /// </summary>
    public static class TranslationMemoryStoreSerializer
    {
        public static void SerializeStore(string filename, TranslationMemoryStore store)
        {
            XElement root = new XElement("TranslationMemory", store.TranslationUnits.Select(u =>
                new XElement("Unit", new XAttribute("SourceLocale", u.SourceLocale),
                    u.Segments.Select(s => new XElement("Segment", new XAttribute("Locale", s.Key), s.Value)))));
            try
            {
                // Line breaks are written as character references, so "\r\n" reads back unchanged.
                using (XmlWriter writer = XmlWriter.Create(filename, new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                {
                    root.Save(writer);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, filename);
            }
            catch (IOException ex)
            {
                throw new FileAccessException(ex.Message, filename);
            }
        }

        public static TranslationMemoryStore DeserializeStore(string filename)
        {
            try
            {
                XElement root = XDocument.Load(filename, LoadOptions.PreserveWhitespace).Root;
                if (root.Name != "TranslationMemory")
                    throw new XmlException("Not a translation memory file.");
                TranslationMemoryStore store = new TranslationMemoryStore();
                foreach (XElement unit in root.Elements("Unit"))
                {
                    string sourceLocale = (string)unit.Attribute("SourceLocale");
                    Dictionary<string, string> segments = unit.Elements("Segment").ToDictionary(s => (string)s.Attribute("Locale"), s => s.Value);
                    TranslationUnit tunit = store.CreateUnit(sourceLocale, segments[sourceLocale]);
                    foreach (var segment in segments.Where(s => s.Key != sourceLocale))
                        tunit.AddSegment(segment.Key, segment.Value);
                }
                return store;
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, filename);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, filename);
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, filename);
            }
            catch (IOException ex)
            {
                throw new FileAccessException(ex.Message, filename);
            }
            catch (Exception ex) when (ex is XmlException || ex is ArgumentException || ex is KeyNotFoundException)
            {
                // Not XML, or a unit without its source locale or source segment, or a unit given twice.
                throw new FileReadException(ex.Message, filename);
            }
        }
    }
}
