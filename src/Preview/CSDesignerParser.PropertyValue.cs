using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Babylon.Preview
{
    internal static partial class CSDesignerParser
    {
        /// <summary>
        /// Produces the value to assign, or null for syntax it does not handle.
        /// </summary>
        private static object ParsePropertyValue(object value)
        {
            if (value is LiteralExpressionSyntax)
            {
                return ParseLiteralExpressionSyntax((LiteralExpressionSyntax)value);
            }
            if (value is MemberAccessExpressionSyntax)
            {
                return ParseMemberAccessExpressionSyntax((MemberAccessExpressionSyntax)value);
            }
            if (value is ParenthesizedExpressionSyntax)
            {
                return ParseParenthesizedExpressionSyntax((ParenthesizedExpressionSyntax)value);
            }
            if (value is ThisExpressionSyntax)
            {
                return PreviewUtilities.FindFormInstance(_controls);
            }
            return null;
        }
    }
}
