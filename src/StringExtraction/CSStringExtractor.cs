using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System.Text.RegularExpressions;

namespace Babylon.StringExtraction
{
    /// <summary>
    /// Finds the string literals of a C# file, the twin of VBStringExtractor.
    /// </summary>
    class CSStringExtractor : IStringExtractor
    {
        private List<StringLiteralInfo> _literals;
        private LiteralCategory _filter;
        private string[] _reservedLiterals = new string[] { "$this" }; // literals that should not be substituted

        public ReadOnlyCollection<StringLiteralInfo> Literals
        {
            get { return new ReadOnlyCollection<StringLiteralInfo>(_literals); }
        }

        public CSStringExtractor(LiteralCategory filter)
        {
            _filter = filter;
        }

        public void ParseFile(string sourceFile, string projectRootPath)
        {
            if (sourceFile == null)
                throw new ArgumentNullException("sourceFile");
            if (sourceFile.IsEmptyString())
                throw new ArgumentException("sourceFile cannot be an empty string");
            if (string.IsNullOrEmpty(projectRootPath))
                throw new ArgumentException("projectRootPath cannot be null or empty");

            _literals = new List<StringLiteralInfo>();

            string csSource;
            try
            {
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(sourceFile))
                {
                    csSource = streamReader.ReadToEnd();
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

            var literals = CSharpSyntaxTree.ParseText(csSource).GetRoot().DescendantNodes().Where(n => n.IsKind(SyntaxKind.StringLiteralExpression));
            // counter for the names of literals not assigned to a variable
            var counter = 1;

            foreach (LiteralExpressionSyntax literal in literals)
            {
                StringLiteralInfo sli = new StringLiteralInfo();
                sli.Value = literal.Token.ValueText;

                if (_reservedLiterals.Contains(sli.Value))
                    continue;

                sli.SpanStart = literal.Span.Start;
                sli.SpanEnd = literal.Span.End;
                sli.Language = literal.Language;
                sli.ClassName = GetClassName(literal);
                sli.ResourceName = sli.ClassName + "_" + GetResourceName(literal, counter);
                sli.SourceCodeFileAbsolute = sourceFile;
                if (sourceFile.StartsWith(projectRootPath))
                    sli.SourceCodeFileRelative = sourceFile.Substring(projectRootPath.Length + 1);
                sli.Namespace = GetNamespace(literal);
                sli.Extract = false;
                sli.Category = GetCategory(literal, literal.ToString());

                if ((_filter & sli.Category) == LiteralCategory.None)
                {
                    _literals.Add(sli);
                }
                counter++;
            }
        }

        private string GetNamespace(SyntaxNode node)
        {
            var ns = node.Ancestors().OfType<BaseNamespaceDeclarationSyntax>().FirstOrDefault();
            return ns == null ? "" : ns.Name.ToString();
        }

        private string GetClassName(SyntaxNode node)
        {
            var type = node.Ancestors().OfType<TypeDeclarationSyntax>().FirstOrDefault();
            return type == null ? "" : type.Identifier.ValueText;
        }

        /// <summary>
        /// The name of the variable the literal initializes, else an auto-generated name.
        /// </summary>
        private string GetResourceName(SyntaxNode node, int counter)
        {
            if ((node.Parent is EqualsValueClauseSyntax) && (node.Parent.Parent is VariableDeclaratorSyntax))
            {
                string name = (node.Parent.Parent as VariableDeclaratorSyntax).Identifier.ValueText;
                if (_literals.Exists(l => l.ResourceName.EndsWith(name)))
                {
                    name = name + String.Format("_{0:D3}", counter);
                }
                return name;
            }
            return String.Format("R{0:000}", counter);
        }

        /// <summary>
        /// The category of the nearest special context among the literal's ancestors.
        /// </summary>
        private LiteralCategory GetCategory(SyntaxNode node, string value)
        {
            for (; node != null; node = node.Parent)
            {
                if (node is ThrowStatementSyntax || node is ThrowExpressionSyntax)
                    return LiteralCategory.ExceptionArgument;

                if (node is AttributeSyntax)
                    return LiteralCategory.AttributeArgument;

                if ((node as FieldDeclarationSyntax)?.Modifiers.Any(SyntaxKind.ConstKeyword) == true ||
                    (node as LocalDeclarationStatementSyntax)?.IsConst == true)
                    return LiteralCategory.ConstDeclaration;

                if ((node as ObjectCreationExpressionSyntax)?.Type.ToString().EndsWith("Regex") == true)
                    return LiteralCategory.RegexArgument;

                var invocation = node as InvocationExpressionSyntax;
                if (invocation != null)
                {
                    string expression = invocation.Expression.ToString();
                    var arguments = invocation.ArgumentList.Arguments;
                    if (expression.ToLower().EndsWith("string.format") && arguments.Take(2).Any(a => a.ToString() == value))
                        return LiteralCategory.StringFormat;

                    if (new[] { "Regex.Replace", "Regex.Split", "Regex.Matches", "Regex.Match", "Regex.IsMatch" }.Any(m => expression.EndsWith(m)) &&
                        arguments.Skip(1).FirstOrDefault()?.ToString() == value)
                        return LiteralCategory.RegexArgument;
                }
            }

            if ((new Regex(@"[!""§$%&/()=12134567890?\\\\`´'#+*~|<>_.:,;^ \-°@€\t\r\n{}\[\]]", RegexOptions.IgnoreCase)).Replace(value, "").Length == 0)
            {
                // a literal without letters is left untouched
                return LiteralCategory.NoLetters;
            }
            return LiteralCategory.Other;
        }
    }
}
