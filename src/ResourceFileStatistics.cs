/*
 * Reads XML resource files (.resx, and .resw found in per-locale folders) into a sorted
 * ResourceItemList and writes locale text back into them. Each plain string entry is merged into
 * the list by resource name and item name, so files for different locales of one resource fill the
 * same items. Only the neutral file (locale "") supplies notes, namespace, class name and build
 * action. Writing creates a header-only file when none exists, adds, changes or removes data
 * entries, and saves only when something changed. Filename helpers map between neutral and
 * locale-specific names, and StatisticsRecord sums per-locale counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
namespace Babylon
{
    /// <summary>
    /// Holds one locale's counters; AddRecord is used to fold several records into a total.
    /// </summary>
    public class StatisticsRecord
    {
        public string Locale { get; set; }
        public int StringCount { get; set; }
        public int WordCount { get; set; }
        public int CharCount { get; set; }
        public int CharCountNoWhiteSpace { get; set; }
        public int ToBeTranslatedCount { get; set; }
        public int TranslatedCount { get; set; }
        public int ChangedCount { get; set; }
        public int AutoTranslatedCount { get; set; }
        public int ToReviewCount { get; set; }
        public int ErrorCount { get; set; }
        public int ApprovedCount { get; set; }

        /// <summary>
        /// Adds each counter of record into this one; Locale is not touched, so a running total
        /// keeps whatever locale it was given.
        /// </summary>
        public void AddRecord(StatisticsRecord record)
        {
            StringCount += record.StringCount;
            WordCount += record.WordCount;
            CharCount += record.CharCount;
            CharCountNoWhiteSpace += record.CharCountNoWhiteSpace;
            ToBeTranslatedCount += record.ToBeTranslatedCount;
            TranslatedCount += record.TranslatedCount;
            ChangedCount += record.ChangedCount;
            AutoTranslatedCount += record.AutoTranslatedCount;
            ToReviewCount += record.ToReviewCount;
            ErrorCount += record.ErrorCount;
            ApprovedCount += record.ApprovedCount;
        }
    }

    class ResourceFileIO
    {
        /// <summary>
        /// Merges one .resx file into items, which must already be sorted in ResourceItem's default
        /// order because lookup and insertion both use BinarySearch. excludedItems must not be
        /// null, since Contains is called on it for every entry.
        /// </summary>
        public static void ReadResourceFile(ResourceItemList items, string filename,
            string baseDir,
            string nmsp,
            string className,
            string buildAction,
            List<string> excludedItems)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (baseDir == null)
                throw new ArgumentNullException("baseDir");

            // An empty locale marks the neutral file, the only one that sets notes and item
            // metadata below.
            string locale = ResourceFile.GetLocaleNameFromResXFilename(filename);

            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(baseDir, filename));

            // Matches value elements whose data parent has neither a type nor a mimetype
            // attribute, so only plain strings are read; typed entries such as sizes are handled
            // separately by ReadControlSizes.
            string xpath = "/root/data/value[ancestor::data[not(@type) and not(@mimetype)]]";
            foreach (XmlNode node in document.SelectNodes(xpath))
            {
                string translation = node.InnerText;
                // A data element without a name attribute makes the indexer return null and this
                // line throw.
                string name = node.ParentNode.Attributes["name"].InnerText;
                if (name.StartsWith(">>"))
                    continue;
                
                // The neutral language name is used as the resource name, so "Form1.de.resx" and
                // "Form1.resx" resolve to the same item; the object is both the search key and, if
                // absent, the item that gets inserted.
                ResourceItem dummyItem = new ResourceItem(
                    ResourceFile.GetNeutralLanguageNameFromResXFilename(filename),
                    name,
                    false);

                string comment = "";
                if (locale == "")
                    comment = GetComment(node);

                // Exclusion is tested on Fullname, which needs the resource and item names, so the
                // check comes after the key is built.
                if (excludedItems.Contains(dummyItem.Fullname))
                    continue;

                // BinarySearch returns the index when found, otherwise the bitwise complement of
                // the insertion point: an entry belonging at position 3 yields -4, and ~(-4) = 3
                // keeps the list sorted on Insert.
                int index = items.BinarySearch(dummyItem);
                if (index >= 0)
                {
                    items[index].SetLocaleText(locale, translation, true);
                    // Metadata is overwritten only from the neutral file, so reading a translated
                    // file after it leaves notes and namespace alone; a missing comment sets Notes
                    // to "".
                    if (locale == "")
                    {
                        items[index].Notes = comment;
                        items[index].Namespace = nmsp;
                        items[index].ClassName = className;
                        items[index].BuildAction = buildAction;
                    }
                }
                else
                {
                    // A new item takes namespace, class and build action from whichever file
                    // introduced it, translated or not.
                    dummyItem.SetLocaleText(locale, translation, true);
                    dummyItem.Namespace = nmsp;
                    dummyItem.ClassName = className;
                    dummyItem.BuildAction = buildAction;

                    if (locale == "")
                        dummyItem.Notes = comment;
                    items.Insert(~index, dummyItem);
                }
            }
            
            // Sizes are read after the strings so they can attach to items that now exist.
            ReadControlSizes(items, document, ResourceFile.GetNeutralLanguageNameFromResXFilename(filename));
        }
        
        /// <summary>
        /// Same merge as ReadResourceFile, but the file lives in baseDir/folderPart and its locale
        /// comes from the folder path and invariantLocale rather than from the name; the resource
        /// name still comes from the bare filename.
        /// </summary>
        public static void ReadResourceFileResw(ResourceItemList items, string filename,
            string baseDir, string folderPart,
            string nmsp,
            string className,
            string buildAction,
            List<string> excludedItems, string invariantLocale)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (baseDir == null)
                throw new ArgumentNullException("baseDir");

            string locale = ResourceFile.GetLocaleNameFromResWFilename(Path.Combine(folderPart, filename), invariantLocale);

            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(baseDir, folderPart, filename));

            string xpath = "/root/data/value[ancestor::data[not(@type) and not(@mimetype)]]";
            foreach (XmlNode node in document.SelectNodes(xpath))
            {
                string translation = node.InnerText;
                string name = node.ParentNode.Attributes["name"].InnerText;
                if (name.StartsWith(">>"))
                    continue;
                
                ResourceItem dummyItem = new ResourceItem(
                    ResourceFile.GetNeutralLanguageNameFromResXFilename(filename),
                    name,
                    false);

                string comment = "";
                if (locale == "")
                    comment = GetComment(node);

                if (excludedItems.Contains(dummyItem.Fullname))
                    continue;

                int index = items.BinarySearch(dummyItem);
                if (index >= 0)
                {
                    items[index].SetLocaleText(locale, translation, true);
                    if (locale == "")
                    {
                        items[index].Notes = comment;
                        items[index].Namespace = nmsp;
                        items[index].ClassName = className;
                        items[index].BuildAction = buildAction;
                    }

                }
                else
                {
                    dummyItem.SetLocaleText(locale, translation, true);
                    dummyItem.Namespace = nmsp;
                    dummyItem.ClassName = className;
                    dummyItem.BuildAction = buildAction;

                    if (locale == "")
                        dummyItem.Notes = comment;
                                   
                    items.Insert(~index, dummyItem);
                }
            }
            
            ReadControlSizes(items, document, ResourceFile.GetNeutralLanguageNameFromResXFilename(filename));
        }

        /// <summary>
        /// Returns the text of the first comment sibling of the value element, or "" when there is
        /// none.
        /// </summary>
        private static string GetComment(XmlNode node)
        {
            foreach (XmlNode child in node.ParentNode.ChildNodes)
            {
                if (child.Name == "comment")
                {
                    return child.InnerText;
                }
            }
            return "";
        }

        /// <summary>
        /// Sets Width and Height on items whose control entry is a System.Drawing.Size; the list
        /// must also be ordered compatibly with ResourceItemComparerControlName, since that
        /// comparer drives this BinarySearch.
        /// </summary>
        private static void ReadControlSizes(ResourceItemList items, XmlDocument document, string resourceName)
        {
            string xpath = "//data[@type='System.Drawing.Size, System.Drawing']";

            foreach (XmlNode node in document.SelectNodes(xpath))
            {
                string name = node.Attributes["name"].Value;
                if (name.EndsWith(".Size"))
                {
                    // Size text has the form "75, 23"; Convert.ToInt32 accepts the leading space
                    // in " 23". Text without a comma makes parts[1] throw, and non-numeric text
                    // throws FormatException.
                    string[] parts = node.InnerText.Split(',');
                    ResourceItem dummyItem = new ResourceItem(resourceName, name, false);
                    int index = items.BinarySearch(dummyItem, new ResourceItemComparerControlName());
                    if (index >= 0)
                    {
                        items[index].Width = Convert.ToInt32(parts[0]);
                        items[index].Height = Convert.ToInt32(parts[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Writes items into a .resw file for the caller's locale; an empty list leaves the file
        /// untouched, and unlike UpdateResourceFile there is no IsEmptyLocale check.
        /// </summary>
        public static void UpdateResourceFileResw(string filename, string baseDir, ResourceItemList items, String locale)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (items == null)
                throw new ArgumentNullException("items");

            if (items.Count < 1)
                return;

            WriteResourceFile(filename, baseDir, items, locale);
        }
        
        public static void UpdateResourceFile(string filename, string baseDir, ResourceItemList items)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (items == null)
                throw new ArgumentNullException("items");

            if (items.Count < 1)
                return;

            // The locale comes from the .resx name; when IsEmptyLocale reports true for it,
            // nothing is written or created.
            string localeName = ResourceFile.GetLocaleNameFromResXFilename(filename);
            if (items.IsEmptyLocale(localeName))
                return;

            WriteResourceFile(filename, baseDir, items, localeName);
        }

        /// <summary>
        /// Synchronises one file with items for localeName: missing entries with text are appended,
        /// changed texts and neutral comments are updated, and entries whose text is null are
        /// removed except in the neutral file.
        /// </summary>
        private static void WriteResourceFile(string filename, string baseDir, ResourceItemList items, String localeName)
        {
            // Make sure the resource file exists.
            if (!File.Exists(Path.Combine(baseDir, filename)))
            {
                CreateResourceFile(filename, baseDir);
            }

            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(baseDir, filename));
            XmlNode root = document.SelectSingleNode("/root");

            int changeCount = 0;
            // id counts visited items; without a license the loop ends once the tenth item reaches
            // the check at the bottom.
            int id = 0;
            foreach (ResourceItem item in items)
            {
                id++;
                LocaleItem localeItem = item.GetLocaleItem(localeName);
                // The name goes through ToXPathLiteral so names containing quotes still form a
                // valid expression; the first matching value in document order is used.
                String xpath = String.Format("descendant::value[ancestor::data[@name={0}]]", ToXPathLiteral(item.Name));
                XmlNode translation = document.SelectSingleNode(xpath);
                
                // A null text (no LocaleItem, or its Text is null) means "no translation" and can
                // lead to removal, whereas "" is written as an empty value.
                string localeText = null;
                if (localeItem != null)
                    localeText = localeItem.Text;

                if (translation == null)
                {
                    // If the node does not exist and the item is not empty,
                    // then add the item.
                    if (localeText != null)
                    {
                        XmlNode data = document.CreateNode(XmlNodeType.Element, "data", "");
                        XmlAttribute attrName = document.CreateAttribute("name");
                        attrName.Value = item.Name;
                        // xml:space="preserve" keeps leading and trailing whitespace of the value
                        // when the file is read back.
                        XmlAttribute attrSpace = document.CreateAttribute("xml:space");
                        attrSpace.Value = "preserve";
                        data.Attributes.Append(attrName);
                        data.Attributes.Append(attrSpace);

                        XmlNode value = document.CreateNode(XmlNodeType.Element, "value", "");
                        value.InnerText = localeText;
                        data.AppendChild(value);
                        
                        // If we are writing the neutral file and the comment is a valid string, then add it.
                        if (localeName == "" && !String.IsNullOrEmpty(item.Notes) && item.Notes.Trim().Length > 0)
                        {
                            XmlNode comment = document.CreateNode(XmlNodeType.Element, "comment", "");
                            comment.InnerText = item.Notes;
                            data.AppendChild(comment);
                        }
                        
                        root.AppendChild(data);
                        changeCount++;
                    }
                    else
                    {
                        // Skips the license check below, but id has already been incremented, so
                        // the next item that reaches the check still stops the loop once 10 or
                        // more have been counted.
                        continue;
                    }
                }
                else
                {
                    // Otherwise check to see if the translation
                    // needs to be updated.
                    if (localeText != null)
                    {
                        if (translation.InnerText != localeText)
                        {
                            translation.InnerText = localeText;
                            changeCount++;
                        }

                        // Comments are only synchronised in the neutral file; UpdateComment
                        // returns true when it altered the document.
                        if (localeName == "" && UpdateComment(document, translation.ParentNode, item))
                        {
                            changeCount++;
                        }
                    }
                    else
                    {
                        // Otherwise delete the node.
                        if (localeName != "")
                        {
                            root.RemoveChild(translation.ParentNode);
                            changeCount++;
                        }
                    }
                }

                if (!LicenseManager.Instance.HasLicense() && id >= 10)
                    break;
            }
            // Saving only on change leaves unchanged files byte-for-byte as they were.
            if (changeCount > 0)
            {
                document.Save(Path.Combine(baseDir, filename));
            }
        }

        /// <summary>
        /// XPath 1.0 literals cannot escape quotes, so the delimiter is chosen by content: a"b'c,
        /// which has both kinds, becomes concat("a", '"', "b'c"). Null is treated as "" and yields
        /// "".
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
                value = "";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            if (!value.Contains("'"))
                return "'" + value + "'";
            return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
        }

        /// <summary>
        /// Keeps the first comment child of a data element in line with item.Notes and returns
        /// whether the document changed. An existing comment is removed when notes are null or
        /// blank (for example "  "), replaced when the text differs, and left as is otherwise; with
        /// no comment child, one is added only for non-blank notes.
        /// </summary>
        private static bool UpdateComment(XmlDocument doc, XmlNode node, ResourceItem item)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "comment")
                {
                    if (item.Notes == null || item.Notes.Trim().Length == 0)
                    {
                        node.RemoveChild(child);
                        return true;
                    }
                    else if (child.InnerText != item.Notes)
                    {
                        child.InnerText = item.Notes;
                        return true;
                    }

                    return false;
                }
            }

            if (item.Notes != null && item.Notes.Trim().Length > 0)
            {
                XmlNode n = doc.CreateNode(XmlNodeType.Element, "comment", "");
                n.InnerText = item.Notes;
                node.AppendChild(n);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Overwrites any existing file at the path with a root holding only the four resheader
        /// entries.
        /// </summary>
        public static void CreateResourceFile(string filename, string baseDir)
        {
            // Written as text: Mono's ResXResourceWriter.Generate throws a NullReferenceException when no resource was added.
            File.WriteAllText(Path.Combine(baseDir, filename), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root>\r\n" +
                "  <resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>\r\n" +
                "  <resheader name=\"version\"><value>2.0</value></resheader>\r\n" +
                "  <resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\r\n" +
                "  <resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\r\n</root>\r\n");
        }
        
        /// <summary>
        /// Drops the directory and up to two extensions: "Form1.de-DE.resx" gives "Form1.de-DE" and
        /// then "Form1", while "Form1.resx" gives "Form1".
        /// </summary>
        public static string GetNeutralFilenameFromResXFilename(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            string result = Path.GetFileNameWithoutExtension(filename);
            if (Path.HasExtension(result))
                return Path.GetFileNameWithoutExtension(result);
            return result;
        }

        /// <summary>
        /// Reattaches the folder and the last extension: "res/Form1.fr.resx" becomes
        /// "res/Form1.resx".
        /// </summary>
        public static string GetNeutralFilePathFromResXFilename(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            string folder = Path.GetDirectoryName(filename);
            string extension = Path.GetExtension(filename);
            return Path.Combine(folder, GetNeutralFilenameFromResXFilename(filename) + extension);
        }

        public static string GetLocaleFromResXFilename(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            // For "Form1.fr-FR.resx" the candidate is ".fr-FR", with the dot Path.GetExtension
            // keeps; "" is returned when IsValidLocale rejects it or there is no inner extension.
            string extension = Path.GetExtension(Path.GetFileNameWithoutExtension(filename));
            if (GlobalizationTools.Instance.IsValidLocale(extension))
                return extension;
            return "";
        }

        /// <summary>
        /// Inserts the locale before the extension: "dir/Form1.resx" with "de" gives
        /// "dir/Form1.de.resx"; an empty locale returns the name unchanged, and a blank name
        /// throws.
        /// </summary>
        public static string GetLocaleResXFileName(string filename, string locale)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (locale == null)
                throw new ArgumentNullException("locale");

            if (filename.Trim().Length == 0)
                throw new ArgumentException("filename cannot be empty string");

            if (locale == String.Empty)
                return filename;

            string extension = Path.GetExtension(filename);
            return Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename)) + "." + locale + extension;
        }
        
        /// <summary>
        /// The locale becomes a folder: "Strings/Resources.resw" with "fr-FR" gives
        /// "Strings/fr-FR/Resources.resw"; an empty locale is skipped by Path.Combine, giving
        /// "Strings/Resources.resw".
        /// </summary>
        public static string GetLocaleResWFileName(string filename, string locale)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (locale == null)
                throw new ArgumentNullException("locale");

            if (filename.Trim().Length == 0)
                throw new ArgumentException("filename cannot be empty string");

            string extension = Path.GetExtension(filename);
            return Path.Combine(Path.GetDirectoryName(filename), locale, Path.GetFileNameWithoutExtension(filename)) + extension;
        }

        /// <summary>
        /// Removes the top-level data element named by each item; names not found are ignored, and
        /// the file is saved even when nothing was removed.
        /// </summary>
        public static void DeleteResourcesFromResourceFile(string filename,
            string baseDir,
            ResourceItemList itemsToDelete)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (filename.Trim().Length == 0)
                throw new ArgumentException("filename cannot be empty string");
            if (itemsToDelete == null)
                throw new ArgumentNullException("itemsToDelete");

            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(baseDir, filename));
            foreach (ResourceItem item in itemsToDelete)
            {
                // The path starts at the document node, so only data elements directly under root
                // match, unlike the descendant search in WriteResourceFile.
                string xpath = String.Format("root/data[@name={0}]", ToXPathLiteral(item.Name));
                XmlNode node = document.SelectSingleNode(xpath);
                if (node != null)
                {
                    document.DocumentElement.RemoveChild(node);
                }
            }
            document.Save(Path.Combine(baseDir, filename));
        }
    }
}
