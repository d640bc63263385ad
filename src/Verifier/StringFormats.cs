/*
 * Holds a table from localized format names to regular expressions that match placeholders in
 * .NET, Java, C++, Delphi, Python and ngx-translate strings. Items returns a read-only view of the
 * table on each call, so callers cannot change it. The Java and C++ entries use the same pattern.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Babylon.Verifier
{
    public class StringFormats 
    {
        #region Private Properties

        private Dictionary<string, string> _items;

        #endregion

        #region Public Methods

        /// <summary>
        /// Each call creates a new read-only wrapper over the same dictionary; it is a view, not a
        /// copy.
        /// </summary>
        public ReadOnlyDictionary<string, string> Items
        {
            get { return new ReadOnlyDictionary<string, string>(this._items); }
        }

        #endregion

        public StringFormats()
        {
            // Keys come from resource strings; if two of them resolved to the same text, Add would
            // throw. For example, the .NET pattern matches "{0}", "{1:N2}" and "{0,-10}".
            _items = new Dictionary<string, string>();

            // {[0-9]+}
            this._items.Add(Properties.Resources.stringFormat_DotNet, "{[0-9]+}|{[0-9]+:{1}.+?}|{[0-9]+,-?[0-9]+(:{1}.+?)?}");

            // %[argument_index$][flags][width][.precision]conversion
            this._items.Add(Properties.Resources.stringFormat_Java,
                            @"%(\d+\$)?[-?\+?0?,? ?#?]*(\d+)?(.\d+)?[diufFeEgGxXoscpaAn]");

            // %[argument_index$][flags][width][.precision]conversion
            this._items.Add(Properties.Resources.stringFormat_CPlusPlus,
                            @"%(\d+\$)?[-?\+?0?,? ?#?]*(\d+)?(.\d+)?[diufFeEgGxXoscpaAn]");

            // %[argument_number:][-][width][.precision]conversion
            this._items.Add(Properties.Resources.stringFormat_Delphi,
                            @"%(\d+:)?-?(\d+)?(.\d+)?[defgnmpsx]");
            // formatter{[index][!r|!s][:spec]}
            //    formatter: optional
            //    [index]: optional
            //    !r|!s: optional
            //    [:spec]: optional
            //    %[argument_index$][flags][width][.precision]conversion
            this._items.Add(Properties.Resources.stringFormat_Python,
                            @"({\d*(![sr])?(:(.*[<>=^])?[+\- ]?(\d+)?(.\d+)?[bcdeEfFgGnosxX%])?}|%(\d+:)?[-?\+?0?,? ?#?]*(\d+)?(.\d+)?[diufFeEgGxXoscpaAn])");

            // The unescaped inner braces are literal here, so this matches double-brace
            // placeholders such as "{{name}}".
            this._items.Add(Properties.Resources.stringFormat_ngx_translate,
                            @"\{{[^}]*}\}");
        }
    }
}
