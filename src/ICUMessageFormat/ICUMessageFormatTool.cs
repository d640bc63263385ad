/*
 * Recognizes message strings that contain placeholder markup ({VAR_PLURAL, {VAR_SELECT, <x
 * id="ICU" and <x id="INTERPOLATION…> tags) and splits them into the pieces a translator may edit.
 * Each Is* check is a regex test that returns false on null or blank input, and
 * ContainsUntranslatableParts combines them. ExtractTranslatableParts cuts interpolation tags and
 * balanced select blocks out of plural or select text, recursing into the select block, and then
 * collects the {…} groups. The ICU and interpolation extractors split around the first matched tag
 * and recurse into pieces that still contain tags. An instance holds only its regexes and keeps no
 * state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Babylon.ICUMessageFormat
{
    public class ICUMessageFormatTool
    {

        private readonly Regex PluralDetectRegex = new Regex(@"(?:\{VAR_PLURAL,?)");
        /// <summary>
        /// Matches a {…} group containing no closing brace, e.g. "{a} and {b}" yields "{a}" and
        /// "{b}".
        /// </summary>
        private readonly Regex InsideCurlyBrackets = new Regex(@"\{([^}]+)\}");
        private readonly Regex ICUDetectRegex = new Regex(@"(?:\<x id=""ICU"",?)");
        /// <summary>
        /// Lazily matches the first &lt;…&gt; tag, so in "&lt;x id="ICU"/&gt; text" it stops at the
        /// first &gt;.
        /// </summary>
        private readonly Regex ICURegexExclude = new Regex(@"\<(.*?)\>" );
        private readonly Regex SelectDetectRegex = new Regex(@"(?:\{VAR_SELECT,?)");
        /// <summary>
        /// Uses .NET balancing groups: o is pushed on each { and popped on each }, and (?(o)(?!))
        /// fails any match that leaves a brace open, so the whole nested select block up to its
        /// matching } is captured.
        /// </summary>
        private readonly Regex SelectExcludeRegex = new Regex(@"\{VAR_SELECT, select((?:[^{}]|(?<o>\{)|(?<-o>\}))*(?(o)(?!)))}");
        private readonly Regex InterpolationRegexExclude = new Regex(@"\<x id=""INTERPOLATION(.*?)\>");


        public bool ContainsUntranslatableParts(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            return IsI18nPlural(value) || IsI18nSelect(value) || IsICU(value) || IsICUInterpolation(value);
        }
        public bool IsI18nPlural(string value)
        {
            return IsMatch(value,PluralDetectRegex);
        }

        public bool IsICU(string value)
        {
            return IsMatch(value, ICUDetectRegex);
        }

        public bool IsI18nSelect(string value)
        {
            return IsMatch(value, SelectDetectRegex);
        }

        public bool IsICUInterpolation(string value)
        {
            return IsMatch(value, InterpolationRegexExclude);
        }

        /// <summary>
        /// One outer brace pair is stripped first, e.g. "{VAR_PLURAL, plural, =1 {one}}" becomes
        /// "VAR_PLURAL, plural, =1 {one}", and the loop at the end then yields "{one}".
        /// </summary>
        public List<string> ExtractTranslatableParts(string value)
        {
            var translatableParts = new List<string>();
            if (value.StartsWith("{") && value.EndsWith("}"))
            {
                value = value.Substring(1, value.Length - 2);
            }

            // Every occurrence of the first interpolation tag's text is removed if a single
            // non-empty piece would remain, or replaced with "}{" when text lies on both sides, so
            // the text around it closes one brace group and opens the next.
            if (InterpolationRegexExclude.IsMatch(value))
            {
                var result = Regex.Split(value, Regex.Escape(InterpolationRegexExclude.Match(value).Value)).Where((x) => x != string.Empty);
                if (result.Count() == 1)
                    value = Regex.Replace(value, Regex.Escape(InterpolationRegexExclude.Match(value).Value), string.Empty);
                else
                    value = Regex.Replace(value, Regex.Escape(InterpolationRegexExclude.Match(value).Value), @"}{");
            }

            // The select block's inner options are extracted recursively and added first; the
            // block is then cut out of value with the same one-piece or "}{" rule.
            if (SelectExcludeRegex.IsMatch(value))
            {
                var nested = SelectExcludeRegex.Match(value).Value;
                translatableParts.AddRange(ExtractTranslatableParts(nested));
                var result = Regex.Split(value, Regex.Escape(SelectExcludeRegex.Match(value).Value)).Where((x) => x != string.Empty);
                if (result.Count() == 1)
                    value = Regex.Replace(value, Regex.Escape(SelectExcludeRegex.Match(value).Value), string.Empty);
                else
                    value = Regex.Replace(value, Regex.Escape(SelectExcludeRegex.Match(value).Value), @"}{");
            }

            foreach (Match m in InsideCurlyBrackets.Matches(value))
            {
                    translatableParts.Add(m.Value);
            }
            
        
            return translatableParts;
         
        }

        /// <summary>
        /// Splits value around the text of its first &lt;…&gt; tag. If that tag is itself an
        /// interpolation tag, its pieces are taken first, recursing into any that hold an ICU tag.
        /// Each remaining piece is then recursed into if it still holds an interpolation tag or any
        /// &lt;…&gt; tag, and is otherwise kept as it is.
        /// </summary>
        public List<string> ExtractTranslatablePartsFromICU(string value)
        {
            var translatableParts = new List<string>();

            var idx = value.IndexOf(ICURegexExclude.Match(value).Value);
            var len = ICURegexExclude.Match(value).Value.Length;
            var result = value.Split(new string[] { value.Substring(idx, len) }, StringSplitOptions.RemoveEmptyEntries).Where((x) => x != string.Empty);


            var icuPart = value.Substring(idx, len);

            if (IsICUInterpolation(icuPart))
            {
                foreach (var tp in ExtractTranslatablePartsFromInterpolation(icuPart))
                {
                    if (IsICU(tp))
                    {
                        translatableParts.AddRange(ExtractTranslatablePartsFromICU(tp));
                    }
                    else
                        translatableParts.Add(tp);

                }
            }

            foreach (var p in result)
            {


                // The p != value test stops recursion when the split handed back the input
                // unchanged.
                if (IsICUInterpolation(p) && p != value)
                {
                    translatableParts.AddRange(ExtractTranslatablePartsFromInterpolation(p));
                }
                else if (ICURegexExclude.IsMatch(p))
                    translatableParts.AddRange(ExtractTranslatablePartsFromICU(p));
                else
                    translatableParts.Add(p);


            }


            return translatableParts;

        }

        /// <summary>
        /// Same split-and-recurse scheme as the ICU extractor, but only around interpolation tags.
        /// </summary>
        public List<string> ExtractTranslatablePartsFromInterpolation(string value)
        {
            var translatableParts = new List<string>();

            var idx = value.IndexOf(InterpolationRegexExclude.Match(value).Value);
            var len = InterpolationRegexExclude.Match(value).Value.Length;
            var result = value.Split(new string[] { value.Substring(idx, len) }, StringSplitOptions.RemoveEmptyEntries).Where((x) => x != string.Empty);

            foreach (var p in result)
            {


                if (IsICUInterpolation(p) && p != value)
                {
                    translatableParts.AddRange(ExtractTranslatablePartsFromInterpolation(p));
                }
                else
                    translatableParts.Add(p);


            }
            return translatableParts;
        }


        /// <summary>
        /// Lists every interpolation tag in order of appearance, not just the first one.
        /// </summary>
        public List<string> GetICUInterpolations(string value)
        {
            var interpolations = new List<string>();
            foreach (Match m in InterpolationRegexExclude.Matches(value))
            {
                interpolations.Add(m.Value);
            }
            return interpolations;
        }


        bool IsMatch(string value, Regex regex)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            return regex.IsMatch(value);
        }
    }
}
