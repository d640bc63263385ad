/*
 * Finds hard-coded string literals in one Visual Basic source file and describes each one as a
 * StringLiteralInfo. ParseFile reads the file and parses it into a Roslyn VB syntax tree. For each
 * string literal expression it derives a resource name, class, namespace and category, using
 * recursive helpers that walk up the node's ancestors. The category is checked against the filter
 * given to the constructor to decide whether the literal is kept. Each ParseFile call replaces the
 * result list, so Literals reflects only the last parsed file and must not be read before the
 * first call, while the list is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CodeAnalysis.VisualBasic.Syntax;
using System.Text.RegularExpressions;

namespace Babylon.StringExtraction
{
    class VBStringExtractor : IStringExtractor
    {
        private List<StringLiteralInfo> _literals;
        private LiteralCategory _filter;
        /// <summary>
        /// Literal values, compared after unescaping, that ParseFile skips entirely; a skipped
        /// literal also does not advance the naming counter.
        /// </summary>
        private string[] _reservedLiterals = new string[]{ // literals that should not be substituted
                    "$this",
                     };

        /// <summary>
        /// Wraps the current list without copying it; since ParseFile assigns a new list, a
        /// collection obtained earlier keeps showing the previous file's literals.
        /// </summary>
        public ReadOnlyCollection<StringLiteralInfo> Literals
        {
            get { return new ReadOnlyCollection<StringLiteralInfo>(_literals);}
        }

        /// <summary>
        /// The filter works as an exclusion mask: in ParseFile, literals whose category shares any
        /// bit with it are dropped.
        /// </summary>
        public VBStringExtractor(LiteralCategory filter)
        {
            _filter = filter;
        }

        /// <summary>
        /// Parses a VB source code file
        /// </summary>
        /// <param name="sourceFile">The filename of the VB file</param>
        public void ParseFile(string sourceFile, string projectRootPath)
        {
            if (sourceFile == null)
                throw new ArgumentNullException("sourceFile");
            if (sourceFile.IsEmptyString())
                throw new ArgumentException("sourceFile cannot be an empty string");

            // The root path is needed below to derive the project relative file name.
            if (string.IsNullOrEmpty(projectRootPath))
                throw new ArgumentException("projectRootPath cannot be null or empty");

            // Start a fresh result list; GetResourceName reads it to detect name clashes, so
            // clashes are detected only within this file.
            _literals = new List<StringLiteralInfo>();

            string vbSource;

            // Read failures are rethrown as this project's file exceptions carrying the source
            // file name; other exceptions pass through unchanged.
            try
            {
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(sourceFile))
                {
                    vbSource = streamReader.ReadToEnd();
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new FileAccessException(ex.Message, sourceFile);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, sourceFile);
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                throw new FileNotFoundException(ex.Message, sourceFile);
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                throw new FileReadException(ex.Message, sourceFile);
            }

            // find string literals
            var literals = VisualBasicSyntaxTree.ParseText(vbSource).GetRoot().DescendantNodes().Where(n => n.IsKind(SyntaxKind.StringLiteralExpression));
            // use a conuter for not extracted literals
            var counter = 1;

            // Literals come in document order, so the counter numbers them from top to bottom; it
            // advances for every non-reserved literal, whether kept or filtered out, so generated
            // numbers in the result can have gaps.
            foreach (SyntaxNode literal in literals)
            {
                // sompute the class name 
                string className = GetClassName(literal);
                // create a StringLiteralInfo object
                StringLiteralInfo sli = new StringLiteralInfo();
                // Token.Value is the string content without the surrounding quotes and with
                // doubled quotes collapsed, which is the form compared with the reserved list.
                sli.Value = (literal as LiteralExpressionSyntax).Token.Value.ToString();

                if (_reservedLiterals.Contains(sli.Value))
                    continue;

                // The span covers the literal including its quotes, as character offsets into the
                // file text; Lenght is derived from these two values.
                sli.SpanStart = literal.Span.Start;
                sli.SpanEnd = literal.Span.End;
                sli.Language = literal.Language;
                // Example: in class Form1, Dim caption = "Hello" as the fifth literal gives
                // Form1_caption, while a literal passed as a method argument in the same position
                // gives Form1_R005.
                sli.ResourceName = className + "_" + GetResourceName(literal, counter);
                sli.SourceCodeFileAbsolute = sourceFile;
                if (sourceFile.StartsWith(projectRootPath))
                    sli.SourceCodeFileRelative = sourceFile.Substring(projectRootPath.Length + 1);
                sli.ClassName = GetClassName(literal);
                sli.Namespace = GetNamespace(literal);
                sli.Extract = false;
                // The null value is replaced inside GetCategory by the literal's own source text
                // before the ancestor walk starts.
                sli.Category = GetCategory(literal, null);

                // Example: with a filter of ConstDeclaration, a literal in a Const declaration is
                // dropped while one categorised as Other is kept.
                if ((_filter & sli.Category) == LiteralCategory.None)
                {
                    _literals.Add(sli);
                }
                counter++;
            }
        }

        /// <summary>
        /// Gets the namespace of a string literal
        /// </summary>
        /// <param name="node">The node</param>
        /// <returns>The fully qualified name of the namespace the node is defined in</returns>
        private string GetNamespace(SyntaxNode node)
        {
            if (node == null)
                return "";
            // The nearest enclosing Namespace block decides, and its name is returned exactly as
            // written in that statement; a literal outside any namespace block gives an empty
            // string.
            if (node is NamespaceBlockSyntax)
            {
                return (node as NamespaceBlockSyntax).NamespaceStatement.Name.ToString();
            }
            else
            {
                return GetNamespace(node.Parent);
            }
        }

        /// <summary>
        /// Gets the class name of a string literal
        /// </summary>
        /// <param name="node">The node</param>
        /// <returns>The class name the node is defined in</returns>
        private string GetClassName(SyntaxNode node)
        {
            if (node == null)
                return "";
            // TypeBlockSyntax is the shared base of VB class, structure, module and interface
            // blocks, so the nearest of these names the literal; with none, the empty result makes
            // the resource name start with an underscore.
            if (node is TypeBlockSyntax)
            {
                return (node as TypeBlockSyntax).BlockStatement.Identifier.ToString();
            }
            else
            {
                return GetClassName(node.Parent);
            }
        }

        /// <summary>
        /// Gets the resource name for a string literal. This matches the name of the parameter if it is used in an assigment. Otherwise an auto-generated name is used.
        /// </summary>
        /// <param name="node">The string nodeeral</param>
        /// <param name="counter">Temporary counter for naming. The counter is used to override R001 names.</param>
        /// <returns>The full resource name</returns>
        private string GetResourceName(SyntaxNode node, int counter)
        {
            // Only a literal that is directly the initializer of a declared variable takes that
            // variable's name; when one declarator holds several names, the first is used.
            if ((node.Parent is EqualsValueSyntax) && (node.Parent.Parent is VariableDeclaratorSyntax))
            {
                string name = (node.Parent.Parent as VariableDeclaratorSyntax).Names[0].ToString();
                // The clash check is a suffix match on names already kept for this file, so an
                // existing Form1_subtitle also triggers it for title; the counter suffix then
                // gives title_007 for the seventh literal.
                if (_literals.Exists(l => l.ResourceName.EndsWith(name)))
                {
                    name = name + String.Format("_{0:D3}", counter);
                }
                return name;
            }
            else
            {
                // The format pads to at least three digits, so counter 5 gives R005 and counter
                // 1234 gives R1234.
                return String.Format("R{0:000}", counter);
            }
        }

        /// <summary>
        /// Gets the lieral category
        /// </summary>
        /// <param name="node">The syntax node</param>
        /// <returns>The category or null if there is no special context</returns>
        private LiteralCategory GetCategory(SyntaxNode node, string value)
        {
            // Only the starting literal sets value, to its source text including quotes; recursive
            // calls on ancestors keep that text for comparing call arguments.
            if (node.IsKind(SyntaxKind.StringLiteralExpression))
            {
                value = (node as LiteralExpressionSyntax).ToString();
            }

            // Throw Exception
            if (node.IsKind(SyntaxKind.ThrowStatement))
            {
                return LiteralCategory.ExceptionArgument;
            }

            // Attribute("string")
            if (node is AttributeSyntax)
            {
                return LiteralCategory.AttributeArgument;
            }

            if (node.IsKind(SyntaxKind.FieldDeclaration))
            {
                // VB keywords are case-insensitive, so the modifier text is lower-cased before it
                // is compared with const.
                if ((node as FieldDeclarationSyntax).Modifiers.Any(m => m.Text.ToLower() == "const"))
                {
                    return LiteralCategory.ConstDeclaration;
                }
            }

            if (node.IsKind(SyntaxKind.LocalDeclarationStatement))
            {
                if ((node as LocalDeclarationStatementSyntax).Modifiers.Any(m => m.Text.ToLower() == "const"))
                {
                    return LiteralCategory.ConstDeclaration;
                }
            }

            // RegEx expression
            if (node.IsKind(SyntaxKind.ObjectCreationExpression))
            {
                // Is used with using namespace System.Text.RegularExpressions
                if ((node as ObjectCreationExpressionSyntax).Type is IdentifierNameSyntax)
                {
                    // Any type name ending in Regex counts, which covers an imported Regex as well
                    // as other type names with that ending.
                    if ((((node as ObjectCreationExpressionSyntax).Type as IdentifierNameSyntax).Identifier.Text.EndsWith("Regex")))
                    {
                        return LiteralCategory.RegexArgument;
                    }
                }

                // Is used with System.Text.RegularExpressions.Regex
                if ((node as ObjectCreationExpressionSyntax).Type is QualifiedNameSyntax)
                {
                    if ((((node as ObjectCreationExpressionSyntax).Type as QualifiedNameSyntax).Right as IdentifierNameSyntax)?.Identifier.Text.EndsWith("Regex") == true)
                    {
                        return LiteralCategory.RegexArgument;
                    }
                }
            }
            
            
            // String.Format or Regex methods
            if (node.IsKind(SyntaxKind.InvocationExpression))
            {
                // The match is case-insensitive, and the literal counts as a format argument only
                // if it is, exactly as written, one of the first two arguments, so a format string
                // passed with or without a leading provider both qualify.
                if ((node as InvocationExpressionSyntax).Expression.ToString().ToLower().EndsWith("string.format")) 
                {
                    if ((node as InvocationExpressionSyntax).ArgumentList?.Arguments.Take(2).Any(a => a.ToString() == value) == true)
                    {
                        return LiteralCategory.StringFormat;
                    }
                }

                if ((node as InvocationExpressionSyntax).Expression.ToString().EndsWith("Regex.Replace") ||
                    (node as InvocationExpressionSyntax).Expression.ToString().EndsWith("Regex.Split") ||
                    (node as InvocationExpressionSyntax).Expression.ToString().EndsWith("Regex.Matches") ||
                    (node as InvocationExpressionSyntax).Expression.ToString().EndsWith("Regex.Match") ||
                    (node as InvocationExpressionSyntax).Expression.ToString().EndsWith("Regex.IsMatch"))
                {
                    // Only the second argument, which is the pattern for these static Regex
                    // methods, makes the literal a regex argument; a literal used as the input
                    // string in first position is not categorised here.
                    if ((node as InvocationExpressionSyntax).ArgumentList?.Arguments.Skip(1).FirstOrDefault()?.ToString() == value)
                    {
                        return LiteralCategory.RegexArgument;
                    }
                }
            }

            // Walking upward, the nearest matching ancestor wins: in Throw New
            // Exception(String.Format("x{0}", a)) the invocation is reached before the throw, so
            // the literal is StringFormat.
            if (node.Parent != null)
            {
                return GetCategory(node.Parent, value);
            }
            else
            {
                // At the root no context has matched; value still holds the quoted source text,
                // and the quote is in the removed set, so "123" and "..." become empty and count
                // as NoLetters while "abc" is Other.
                if (value == null || (new Regex(@"[!""§$%&/()=12134567890?\\\\`´'#+*~|<>_.:,;^ \-°@€\t\r\n{}\[\]]", RegexOptions.IgnoreCase)).Replace(value, "").Length == 0)
                {
                    //in case that all non alphabetical character are empty we want to leave that string untouched
                    return LiteralCategory.NoLetters;
                }

                return LiteralCategory.Other;
            }
        }
    }
}
