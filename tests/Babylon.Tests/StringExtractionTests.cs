using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Babylon.LocalizationSolution;
using Babylon.StringExtraction;
using Xunit;

namespace Babylon.Tests
{
	[Collection("SolutionManager")]
	public class StringExtractionTests : System.IDisposable
	{
		private readonly TestFiles _files = new TestFiles();

		public void Dispose()
		{
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		private const string CSharpSource = "using System;\r\nnamespace App\r\n{\r\n\t[Obsolete(\"Old\")]\r\n\tclass Greeter\r\n\t{\r\n" +
			"\t\tconst string Key = \"key\";\r\n\t\tstring Greet(string name)\r\n\t\t{\r\n\t\t\tstring greeting = \"Hello world\";\r\n" +
			"\t\t\tif (name == \"---\") throw new ArgumentException(\"No name\");\r\n" +
			"\t\t\treturn string.Format(\"{0}, {1}\", greeting, name) + System.Text.RegularExpressions.Regex.Replace(name, \"a+\", \"b\");\r\n\t\t}\r\n\t}\r\n}\r\n";

		private List<StringLiteralInfo> Parse(IStringExtractor extractor, string file, string source)
		{
			extractor.ParseFile(_files.Write(file, source), _files.Folder);
			return extractor.Literals.ToList();
		}

		private static string Categories(IEnumerable<StringLiteralInfo> literals)
		{
			return string.Join(" ", literals.Select(l => l.Value + ":" + l.Category));
		}

		[Fact]
		public void CSharpExtractorFindsTheLiteralsByCategory()
		{
			var literals = Parse(new CSStringExtractor(LiteralCategory.None), "Greeter.cs", CSharpSource);

			Assert.Equal("Old:AttributeArgument key:ConstDeclaration Hello world:Other ---:NoLetters No name:ExceptionArgument " +
				"{0}, {1}:StringFormat a+:RegexArgument b:Other", Categories(literals));
			StringLiteralInfo hello = literals[2];
			Assert.Equal("\"Hello world\"", CSharpSource.Substring(hello.SpanStart, hello.Lenght));
			Assert.Equal(new[] { "Greeter", "App", "Greeter_greeting", "Greeter.cs" }, new[] { hello.ClassName, hello.Namespace, hello.ResourceName, hello.SourceCodeFileRelative });

			// the filter leaves out the categories it names
			var other = Parse(new CSStringExtractor(LiteralCategory.ExceptionArgument | LiteralCategory.ConstDeclaration |
				LiteralCategory.AttributeArgument | LiteralCategory.RegexArgument | LiteralCategory.StringFormat | LiteralCategory.NoLetters), "Greeter.cs", CSharpSource);
			Assert.Equal("Hello world:Other b:Other", Categories(other));
		}

		[Fact]
		public void VisualBasicExtractorFindsTheLiteralsByCategory()
		{
			// a Module's literals get its name; a call with fewer arguments than String.Format or Regex.Match take loses nothing,
			// nor does a New of a namespace-qualified generic type
			string source = "Namespace App\r\nModule Greeter\r\nSub Main()\r\nDim greeting = \"Hello world\"\r\n" +
				"Console.WriteLine(String.Format(\"{0}!\", greeting) & String.Format(Greet(\"Hi\")))\r\n" +
				"Dim m = Regex.Match(Greet(\"x y\"))\r\nDim names = New System.Collections.Generic.List(Of String)({\"Ann\"})\r\n" +
				"Throw New Exception(\"Failed\")\r\nEnd Sub\r\nEnd Module\r\nEnd Namespace\r\n";
			var literals = Parse(new VBStringExtractor(LiteralCategory.None), "Greeter.vb", source);

			Assert.Equal("Hello world:Other {0}!:StringFormat Hi:Other x y:Other Ann:Other Failed:ExceptionArgument", Categories(literals));
			Assert.Equal(new[] { "Greeter", "App", "Greeter_greeting", "\"Hello world\"" },
				new[] { literals[0].ClassName, literals[0].Namespace, literals[0].ResourceName, source.Substring(literals[0].SpanStart, literals[0].Lenght) });
		}

		private static Dictionary<string, string> ReadResx(string path)
		{
			using (var reader = new ResXResourceReader(path))
				return reader.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => (string)e.Value);
		}

		[Fact]
		public void ResourceFileBuilderMovesTheLiteralsIntoTheResxAndRefersToThem()
		{
			var literals = Parse(new CSStringExtractor(LiteralCategory.None), "Greeter.cs", CSharpSource).Where(l => l.Category == LiteralCategory.Other).ToList();
			// one resx for all: an entry of that name with another text is kept, the new one gets a number
			string resx = _files.Write("Res/Strings.resx", "");
			using (var writer = new ResXResourceWriter(resx))
				writer.AddResource("Greeter_greeting", "Hi");
			new ResourceFileBuilder(Path.GetDirectoryName(resx), "Strings.resx", "<resourceFilename>.<resourceName>", false).GenerateResourceStrings(literals);

			Assert.Equal(new Dictionary<string, string> { { "Greeter_greeting", "Hi" }, { "Greeter_greeting_2", "Hello world" }, { "Greeter_R008", "b" } }, ReadResx(resx));
			string code = File.ReadAllText(literals[0].SourceCodeFileAbsolute);
			Assert.Equal(CSharpSource.Replace("\"Hello world\"", "Strings.Greeter_greeting_2").Replace("\"b\"", "Strings.Greeter_R008"), code);

			// one resx per code file, beside it
			literals = Parse(new CSStringExtractor(LiteralCategory.None), "Sub/Greeter.cs", CSharpSource).Where(l => l.Value == "b").ToList();
			new ResourceFileBuilder(Path.Combine(_files.Folder, "Sub"), "<codefile>_Resources.resx", "<resourceFilename>_Resources.<resourceName>", true).GenerateResourceStrings(literals);

			Assert.Equal("b", ReadResx(Path.Combine(_files.Folder, "Sub", "Greeter_Resources.resx"))["Greeter_R008"]);
			Assert.Contains("\"a+\", Greeter_Resources.Greeter_R008);", File.ReadAllText(literals[0].SourceCodeFileAbsolute));
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		[Fact]
		public void DialogScansTheProjectAndExtractsTheChosenLiterals()
		{
			string project = _files.VisualStudioProject();
			string a = _files.Write("App/A.cs", "class A { string s = \"Alpha\"; }"), b = _files.Write("App/B.cs", "class B { string s = \"Beta\"; }");
			SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = project } }, "en", false, true);

			using (var dialog = new StringExtractorDlg { Solution = SolutionManager.Instance.ActiveSolution })
			{
				dialog.Show();
				Find<Button>(dialog, "scanButton").PerformClick();
				var grid = Find<DevExpress.XtraGrid.GridControl>(dialog, "literalsGridControl");
				var literals = (List<StringLiteralInfo>)grid.DataSource;
				Assert.Equal(new[] { "Alpha", "Beta" }, literals.Select(l => l.Value).OrderBy(v => v).ToArray());

				literals.Single(l => l.Value == "Alpha").Extract = true;
				Find<Control>(dialog, "resxFileLocationButtonEdit").Text = _files.Folder;
				typeof(StringExtractorDlg).GetMethod("ExtractLiterals", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog, null);

				Assert.Equal("class A { string s = Resources.A_s; }", File.ReadAllText(a));
				Assert.Equal("Alpha", ReadResx(Path.Combine(_files.Folder, "Resources.resx"))["A_s"]);
				// the other file's literals stay in the grid
				Assert.Equal(new[] { "Beta" }, ((List<StringLiteralInfo>)grid.DataSource).Select(l => l.Value).ToArray());
				dialog.Close();
			}
		}
	}
}
