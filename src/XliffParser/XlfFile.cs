using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace XliffParser
{
    /// <summary>
    /// One &lt;file&gt; element of an XLIFF document.
    /// </summary>
    public class XlfFile
    {
        private readonly XElement _file;
        private readonly XNamespace _ns;

        public enum AddMode
        {
            /// <summary>Append the trans-unit without looking for one with the same id.</summary>
            DontCheck,

            /// <summary>Replace source and target of a trans-unit with the same id, or append one.</summary>
            Overwrite
        }

        internal XlfFile(XElement file)
        {
            _file = file;
            _ns = file.Name.Namespace;
            Optional = new OptionalAttributes(file);
        }

        public string Original => (string)_file.Attribute("original");

        public OptionalAttributes Optional { get; }

        public IEnumerable<XliffTransUnit> TransUnits
        {
            get { return _file.Descendants(_ns + "trans-unit").Select(u => new XliffTransUnit(u)).ToList(); }
        }

        public void AddTransUnit(string id, string source, string target, AddMode mode, XliffDialect dialect = XliffDialect.Unknown)
        {
            var unit = mode == AddMode.Overwrite
                ? _file.Descendants(_ns + "trans-unit").FirstOrDefault(u => (string)u.Attribute("id") == id)
                : null;

            if (unit == null)
            {
                var body = _file.Element(_ns + "body");
                if (body == null)
                {
                    body = new XElement(_ns + "body");
                    _file.Add(body);
                }

                unit = new XElement(_ns + "trans-unit", new XAttribute("id", id));
                body.Add(unit);
            }

            var transUnit = new XliffTransUnit(unit);
            transUnit.Source = source;
            transUnit.Target = target;
        }

        /// <summary>
        /// The optional attributes of a &lt;file&gt; element.
        /// </summary>
        public class OptionalAttributes
        {
            private readonly XElement _file;

            internal OptionalAttributes(XElement file)
            {
                _file = file;
            }

            public string TargetLang => (string)_file.Attribute("target-language");
        }
    }
}
