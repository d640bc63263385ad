using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace XliffParser
{
    /// <summary>
    /// One &lt;trans-unit&gt;. Texts holding inline elements (such as Angular's &lt;x id="INTERPOLATION"/&gt;)
    /// are given as markup without namespace; plain texts are given unescaped.
    /// </summary>
    public class XliffTransUnit
    {
        private static readonly HashSet<string> InlineElements = new HashSet<string> { "g", "x", "bx", "ex", "ph", "bpt", "ept", "it", "mrk", "sub" };

        private readonly XElement _unit;
        private readonly XNamespace _ns;

        internal XliffTransUnit(XElement unit)
        {
            _unit = unit;
            _ns = unit.Name.Namespace;
        }

        public string Id => (string)_unit.Attribute("id");

        public string Source
        {
            get { return GetContent(_unit.Element(_ns + "source")); }
            internal set
            {
                var source = _unit.Element(_ns + "source");
                if (source == null)
                {
                    source = new XElement(_ns + "source");
                    _unit.AddFirst(source);
                }

                SetContent(source, value ?? string.Empty);
            }
        }

        /// <summary>
        /// The translation, or null when the trans-unit has no &lt;target&gt;.
        /// </summary>
        public string Target
        {
            get { return GetContent(_unit.Element(_ns + "target")); }
            internal set
            {
                var target = _unit.Element(_ns + "target");
                if (value == null)
                {
                    target?.Remove();
                    return;
                }

                if (target == null)
                {
                    target = new XElement(_ns + "target");
                    _unit.Element(_ns + "source").AddAfterSelf(target);
                }

                SetContent(target, value);
            }
        }

        /// <summary>
        /// The texts of the &lt;note&gt; elements, one per line, or null when there are none.
        /// </summary>
        public string Notes
        {
            get
            {
                var notes = _unit.Elements(_ns + "note").Select(n => n.Value).ToList();
                return notes.Count == 0 ? null : string.Join(Environment.NewLine, notes);
            }
        }

        private static string GetContent(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            if (!element.HasElements)
            {
                return element.Value;
            }

            return string.Concat(element.Nodes().Select(n => WithoutNamespace(n).ToString(SaveOptions.DisableFormatting)));
        }

        private static XNode WithoutNamespace(XNode node)
        {
            var element = node as XElement;
            if (element == null)
            {
                return node;
            }

            return new XElement(element.Name.LocalName,
                element.Attributes().Where(a => !a.IsNamespaceDeclaration),
                element.Nodes().Select(WithoutNamespace));
        }

        private static void SetContent(XElement element, string text)
        {
            element.RemoveNodes();
            if (text.IndexOf('<') >= 0)
            {
                try
                {
                    var fragment = XElement.Parse("<content>" + text + "</content>", LoadOptions.PreserveWhitespace);
                    if (fragment.Descendants().All(d => InlineElements.Contains(d.Name.LocalName)))
                    {
                        foreach (var inline in fragment.Descendants())
                        {
                            inline.Name = element.Name.Namespace + inline.Name.LocalName;
                        }

                        element.Add(fragment.Nodes());
                        return;
                    }
                }
                catch (XmlException)
                {
                    // Not markup: the text is stored as it is.
                }
            }

            element.Value = text;
        }
    }
}
