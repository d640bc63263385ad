using System;
using System.Linq;
using System.Reflection;
using Babylon.Properties;
using Xunit;

namespace Babylon.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void EveryResourceResolves()
		{
			var properties = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(p => p.PropertyType != typeof(System.Resources.ResourceManager) && p.PropertyType != typeof(System.Globalization.CultureInfo));

			Assert.All(properties, p => Assert.NotNull(p.GetValue(null)));
		}

		[Theory]
		[InlineData("err_AutomaticTranslator", 2)]
		[InlineData("err_DeeplTranslator", 1)]
		[InlineData("err_DuplicateProject", 1)]
		[InlineData("err_FileOperationError", 2)]
		[InlineData("err_FileOperationReadError", 2)]
		[InlineData("err_GoogleTranslator", 1)]
		[InlineData("err_InvalidLocale", 1)]
		[InlineData("err_LocaleNotFound", 1)]
		[InlineData("err_MircosoftTranslator", 2)]
		[InlineData("err_ResourceProviderError", 1)]
		[InlineData("err_ResourceProviderNotFound", 1)]
		[InlineData("err_UnsupportedExtension", 1)]
		[InlineData("err_WrongFileExtension", 1)]
		[InlineData("txt_ErrorAccessingProjectFile", 2)]
		[InlineData("txt_ErrorReadingFile", 1)]
		[InlineData("txt_ErrorReadingFile", 2)]
		[InlineData("txt_ErrorReadingLicenseFile", 1)]
		[InlineData("txt_ErrorReadingProjectFile", 2)]
		[InlineData("txt_ErrorWritingFile", 2)]
		[InlineData("txt_ErrorWritingLicenseFile", 1)]
		[InlineData("txt_FileNotFound", 2)]
		[InlineData("txt_FileReadError", 2)]
		[InlineData("txt_ItemsToGoCounter", 1)]
		[InlineData("txt_License", 1)]
		[InlineData("txt_LiteralCount", 1)]
		[InlineData("txt_ProjectFileNotFound", 2)]
		[InlineData("txt_ProjectFileReadError", 2)]
		[InlineData("txt_ProjectInfoPanelCaption", 1)]
		[InlineData("txt_RemoveProject", 1)]
		[InlineData("txt_SCMIntegrationError", 2)]
		[InlineData("txt_SelectedLiteralsCount", 1)]
		[InlineData("txt_TMSegmentsWritten", 1)]
		[InlineData("txt_TMXExportError", 1)]
		[InlineData("txt_TMXSegmentsWritten", 1)]
		[InlineData("txt_UnusedSearchResult", 1)]
		[InlineData("txt_UnusedStringSearchWarning", 0)]
		[InlineData("txt_UnusedStringsDeleteWarning", 1)]
		public void FormatTextTakesTheArgumentsItsCallersPass(string name, int count)
		{
			string text = Resources.ResourceManager.GetString(name);
			object[] args = Enumerable.Range(0, count).Select(i => (object)("arg" + i)).ToArray();

			string formatted = string.Format(text, args);

			Assert.Contains(count == 0 ? "" : "arg0", formatted);
		}

		[Fact]
		public void FileFiltersAndExtensionsNameTheSolutionAndPackageFiles()
		{
			Assert.Equal("bsl", Resources.txt_SolutionSaveDefaultExtension);
			Assert.Equal("btp", Resources.txt_TranslationPackageSaveDefaultExtension);
			Assert.Contains("*.bsl", Resources.txt_FullEditionOpenFilter);
			Assert.Contains("*.btp", Resources.txt_FullEditionOpenFilter);
			Assert.Contains("*.btp", Resources.txt_TranslatorEditionOpenFilter);
		}
	}
}
