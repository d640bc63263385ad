using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Babylon.LocalizationSolution;
using Babylon.Properties;
using Babylon.Translation;
using Xunit;

namespace Babylon.Tests
{
	/// <summary>
	/// stubs/TranslationServer run as a child process on a free loopback port, accepting the key "testkey".
	/// </summary>
	public sealed class TranslationServerFixture : IDisposable
	{
		readonly Process _server;

		public TranslationServerFixture()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Address = "http://127.0.0.1:" + port + "/";
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TranslationServer.exe");
			bool mono = Type.GetType("Mono.Runtime") != null;
			var started = new ManualResetEventSlim();
			_server = new Process { StartInfo = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port + " testkey")
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true } };
			_server.OutputDataReceived += (s, e) => { if (e.Data != null) started.Set(); };
			_server.Start();
			_server.BeginOutputReadLine();
			Assert.True(started.Wait(30000), "the translation server did not start" + (_server.HasExited ? _server.StandardError.ReadToEnd() : ""));
		}

		public string Address { get; private set; }

		public void Dispose()
		{
			if (!_server.HasExited)
				_server.Kill();
			_server.WaitForExit();
			_server.Dispose();
		}
	}

	[Collection("SolutionManager")]
	public class MachineTranslationTests : IClassFixture<TranslationServerFixture>, IDisposable
	{
		readonly TranslationServerFixture _server;
		readonly TestFiles _files = new TestFiles();
		readonly Action<string, string> _showError = BaseTranslator.ShowError;
		readonly List<string> _errors = new List<string>();

		public MachineTranslationTests(TranslationServerFixture server)
		{
			_server = server;
			BaseTranslator.ShowError = (text, caption) => _errors.Add(text);
			Settings.Default.GoogleTranslatorAddress = Settings.Default.DeeplTranslatorAddress = server.Address;
			Settings.Default.MicrosoftTranslatorAddress = server.Address.TrimEnd('/');
			Settings.Default.GoogleApiKey = Settings.Default.AzureAccountKey = Settings.Default.DeeplApiKey = "testkey";
		}

		public void Dispose()
		{
			BaseTranslator.ShowError = _showError;
			Settings.Default.Reload();
			SolutionManager.Instance.CloseSolution();
			_files.Dispose();
		}

		static ResourceItem Item(string name, string text)
		{
			var item = new ResourceItem("Strings", name);
			item.SetLocaleText("", text, false);
			return item;
		}

		Babylon.LocalizationSolution.LocalizationSolution CreateSolution()
		{
			_files.Write("App/Strings.resx", TestFiles.Resx("Bye", "Bye", "Hello", "Hello", "Open", "&amp;Open {0}"));
			_files.Write("App/Strings.de.resx", TestFiles.Resx("Bye", "Tschüss", "Hello", "Hallo"));
			string project = _files.Write("App/App.csproj", "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework></PropertyGroup></Project>");
			SolutionManager.Instance.CreateLocalizationSolution("Test", new List<NewProjectParams> { new NewVSLocalizationProjectParams { Name = "App", StorageLocation = project } }, "en", false, true);
			SolutionManager.Instance.ActiveSolution.SynchronizeAsync(null, null).Wait();
			return SolutionManager.Instance.ActiveSolution;
		}

		[Fact]
		public void DialogTranslatesTheSolutionWithThePseudoTranslator()
		{
			var solution = CreateSolution();
			using (var dlg = new AutoTranslationDlg())
			{
				dlg.Show();
				var combos = dlg.Controls.OfType<DevExpress.XtraEditors.ImageComboBoxEdit>().ToList();
				combos[0].SelectedIndex = (int)AutoTranslationEngine.Pseudo;
				combos[3].SelectedIndex = 0;
				var button = dlg.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().First();
				// The dialog's awaits continue on the thread pool: a test thread has no message loop of its own.
				SynchronizationContext.SetSynchronizationContext(null);
				button.PerformClick();
				for (int i = 0; i < 500 && button.Text != Resources.txt_TranslateBtn_Translate; i++)
				{
					System.Windows.Forms.Application.DoEvents();
					Thread.Sleep(10);
				}
				dlg.Close();
			}
			Assert.StartsWith("[&O", solution.Items.Single(i => i.Name == "Open").GetLocaleItem("de").Text);
			Assert.Equal("Tschüss", solution.Items.Single(i => i.Name == "Bye").GetLocaleItem("de").Text);
		}

		[Fact]
		public void PseudoTranslationKeepsPlaceholdersAppliesTheAmpersandOptionAndSparesApprovedStrings()
		{
			var solution = CreateSolution();
			Func<string, LocaleItem> german = name => solution.Items.Single(i => i.Name == name).GetLocaleItem("de");
			german("Bye").QualityStatus = QualityStatus.Approved;
			german("Hello").QualityStatus = QualityStatus.AutoTranslated;

			var translator = new AutoTranslator(AutoTranslator.CreateTranslator(AutoTranslationEngine.Pseudo, out _), "", "de", "en")
				{ AmpersandOption = AutoTranslationAmpersandOption.StripAmpersandAndReinsertAtBeginning };
			Assert.Null(translator.CheckLanguages().Result);
			List<ResourceItem> items = translator.GetItemsToBeTranslated(solution.Items);
			Assert.Equal(new[] { "Open" }, items.Select(i => i.Name));
			Assert.True(translator.Translate(items[0]).Result);

			string open = german("Open").Text;
			Assert.StartsWith("&[O", open);
			Assert.EndsWith(" {0} !!]", open);
			Assert.Equal(1, open.Count(c => c == '&'));
			Assert.Equal(QualityStatus.AutoTranslated, german("Open").QualityStatus);
			Assert.Equal("Hallo", german("Hello").Text);

			translator.OverwriteOptions = AutoTranslationOverwriteOptions.overwriteAutoTranslated | AutoTranslationOverwriteOptions.overwriteChanged
				| AutoTranslationOverwriteOptions.overwriteToReview | AutoTranslationOverwriteOptions.overwriteError;
			translator.AmpersandOption = AutoTranslationAmpersandOption.StripAmpersandAndReinsertAtEndInParentheses;
			items = translator.GetItemsToBeTranslated(solution.Items);
			Assert.Equal(new[] { "Hello", "Open" }, items.Select(i => i.Name));
			Assert.True(translator.Translate(items[1]).Result);
			Assert.StartsWith("[O", german("Open").Text);
			Assert.EndsWith(" {0} !!](&O)", german("Open").Text);
			Assert.Equal("Tschüss", german("Bye").Text);
		}

		[Theory]
		[InlineData(AutoTranslationEngine.Google, "[de] ")]
		[InlineData(AutoTranslationEngine.Microsoft, "[de] ")]
		[InlineData(AutoTranslationEngine.DeepL, "[DE] ")]
		public void ServicesTranslateThroughTheStandInServer(AutoTranslationEngine engine, string prefix)
		{
			var translator = new AutoTranslator(AutoTranslator.CreateTranslator(engine, out _), "", "de-DE", "en-US");
			Assert.Null(translator.CheckLanguages().Result);
			var items = new[] { Item("Greeting", "Hello {0}, you have {1:N0} messages"), Item("Bye", "Good bye") };
			foreach (ResourceItem item in translator.GetItemsToBeTranslated(items))
				Assert.True(translator.Translate(item).Result);

			Assert.Equal(prefix + "Hello {0}, you have {1:N0} messages", items[0].GetLocaleItem("de-DE").Text);
			Assert.Equal(prefix + "Good bye", items[1].GetLocaleItem("de-DE").Text);
			Assert.Empty(_errors);
		}

		[Fact]
		public void MissingKeyGivesItsMessage()
		{
			Settings.Default.DeeplApiKey = " ";
			Assert.Null(AutoTranslator.CreateTranslator(AutoTranslationEngine.DeepL, out string keyNotSet));
			Assert.Equal(Resources.txt_DeeplApiKeyNotSet, keyNotSet);
		}

		[Theory]
		[InlineData(AutoTranslationEngine.Google, "API key not valid")]
		[InlineData(AutoTranslationEngine.Microsoft, "credentials are missing or invalid")]
		[InlineData(AutoTranslationEngine.DeepL, "Authorization failure")]
		public void AnErrorStatusIsShownAndLeavesTheStringUntranslated(AutoTranslationEngine engine, string message)
		{
			Settings.Default.GoogleApiKey = Settings.Default.AzureAccountKey = Settings.Default.DeeplApiKey = "wrongkey";
			var translator = new AutoTranslator(AutoTranslator.CreateTranslator(engine, out _), "en", "fr", "en");
			ResourceItem item = Item("Bye", "Good bye");
			item.SetLocaleText("en", "Good bye", false);

			Assert.False(translator.Translate(item).Result);
			Assert.Null(item.GetLocaleItem("fr"));
			Assert.Contains(message, Assert.Single(_errors));
		}
	}
}
