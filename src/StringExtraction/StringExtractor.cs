/*
 * Bit-flag categories for string literals, which can be combined with bitwise or; a parser
 * interface that collects literals per file; and a two-member language enum.
 */
using System.Collections.ObjectModel;

namespace Babylon.StringExtraction
{
	public enum LiteralCategory
	{
		None = 0x0,
		ExceptionArgument = 0x1,
		ConstDeclaration = 0x2,
		AttributeArgument = 0x4,
		RegexArgument = 0x8,
		StringFormat = 0x10,
		NoLetters = 0x20,
		Other = 0x40
	}

	internal interface IStringExtractor
	{
		ReadOnlyCollection<StringLiteralInfo> Literals { get; }
		void ParseFile(string sourceFile, string projectRootPath);
	}

	internal enum ProgrammingLanguage
	{
		CSharp,
		VBNet,
	}
}
