using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Babylon.Preview;
using ErrorEventArgs = Babylon.Preview.ErrorEventArgs;
using Xunit;

namespace Babylon.Tests
{
	public class PreviewTests : IDisposable
	{
		private const string Forms = ", System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		private readonly TestFiles _files = new TestFiles();

		public void Dispose()
		{
			_files.Dispose();
		}

		private string WriteResx(string name, params string[] nameValuePairs)
		{
			// ResXResourceReader wants the reader and writer headers
			string headers = "<resheader name=\"reader\"><value>System.Resources.ResXResourceReader" + Forms + "</value></resheader>" +
				"<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter" + Forms + "</value></resheader>";
			return _files.Write(name, TestFiles.Resx(nameValuePairs).Replace("<root>", "<root>" + headers));
		}

		// a Localizable form: the controls' types, parents and texts in the resx, the rest in the designer file; panel1 has no parent there
		private string FormResx()
		{
			return WriteResx("Form1.resx", ">>$this.Type", "System.Windows.Forms.Form" + Forms,
				">>button1.Type", "System.Windows.Forms.Button" + Forms, ">>button1.Parent", "$this", "button1.Text", "Hello",
				">>label1.Type", "System.Windows.Forms.Label" + Forms, ">>label1.Parent", "$this", "label1.Text", "Label",
				">>panel1.Type", "System.Windows.Forms.Panel" + Forms);
		}

		private static Control Find(Control root, string name)
		{
			return root.Name == name ? root : root.Controls.Cast<Control>().Select(c => Find(c, name)).FirstOrDefault(c => c != null);
		}

		private static ResourceItem Item(string name, params string[] localeTexts)
		{
			var item = new ResourceItem("Form1.resx", name);
			for (int i = 0; i < localeTexts.Length; i += 2)
				item.SetLocaleText(localeTexts[i], localeTexts[i + 1], false);
			return item;
		}

		[Fact]
		public void CSharpFormIsPreviewedInTheChosenLocaleThenInAnother()
		{
			string resx = FormResx();
			_files.Write("Form1.Designer.cs", "partial class Form1 { void InitializeComponent() {\n" +
				"this.button1.Name = \"button1\";\nthis.label1.Name = \"label1\";\nthis.button1.BackColor = System.Drawing.Color.Red;\n} }");
			var items = new ResourceItemList { Item("button1.Text", "nn-nn", "Hello", "de", "Hallo", "fr", "Bonjour"), Item("label1.Text", "de", "Nur deutsch") };
			EventHandler<FocusedLocaleItemChangedEventArgs> focusLocale = null;

			var oldContext = SynchronizationContext.Current;
			var host = new Form();
			SynchronizationContext.SetSynchronizationContext(new FormSynchronizationContext(host));
			try
			{
				var preview = new PreviewControl(handler => focusLocale = handler) { Dock = DockStyle.Fill };
				host.Controls.Add(preview);
				host.Show();
				// the builder's messages (no assembly folder is given) are added to the hidden error list on the UI thread
				var addingThreads = new List<int>();
				object results = typeof(PreviewControl).GetField("previewResultControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
				((BindingSource)typeof(PreviewResultControl).GetField("errorsBindingSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(results)).ListChanged +=
					(s, e) => { if (e.ListChangedType == ListChangedType.ItemAdded) addingThreads.Add(Thread.CurrentThread.ManagedThreadId); };
				// the view passes "X.designer.cs"; Visual Studio's file is "X.Designer.cs"
				preview.UpdatePreview(new List<string> { "", "de", "fr" }, resx, Path.ChangeExtension(resx, "designer.cs"), null, items);
				Control button = WaitFor(preview, "Hello");
				Assert.Equal(System.Drawing.Color.Red, button.BackColor);
				Assert.NotEmpty(addingThreads);
				Assert.All(addingThreads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));

				focusLocale(null, new FocusedLocaleItemChangedEventArgs(items[0], "de"));
				WaitFor(preview, "Hallo");
				Assert.Equal("Nur deutsch", Find(preview, "label1").Text);

				// each locale starts from the file: label1 has no French text and no invariant one
				focusLocale(null, new FocusedLocaleItemChangedEventArgs(items[0], "fr"));
				WaitFor(preview, "Bonjour");
				Assert.Equal("Label", Find(preview, "label1").Text);
			}
			finally
			{
				host.Close();
				host.Dispose();
				SynchronizationContext.SetSynchronizationContext(oldContext);
			}
		}

		private static Control WaitFor(Control preview, string buttonText)
		{
			var watch = Stopwatch.StartNew();
			Control button;
			while (((button = Find(preview, "button1")) == null || button.Text != buttonText) && watch.ElapsedMilliseconds < 20000)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.Equal(buttonText, button?.Text);
			return button;
		}

		private List<ErrorEventArgs> Build(string designerFile, string designer, out Form form, CancellationToken ct = default(CancellationToken))
		{
			var messages = new List<ErrorEventArgs>();
			EventHandler<ErrorEventArgs> collect = (s, e) => messages.Add(e);
			PreviewFormBuilder.ParsingErrorOccurred += collect;
			try
			{
				using (var resx = new MemoryStream(Encoding.UTF8.GetBytes(File.ReadAllText(FormResx()))))
					form = PreviewFormBuilder.Build(resx, _files.Write(designerFile, designer), _files.Folder, ct);
			}
			finally
			{
				PreviewFormBuilder.ParsingErrorOccurred -= collect;
			}
			return messages;
		}

		[Fact]
		public void VisualBasicFormIsBuiltFromItsResxAndDesignerFile()
		{
			Form form;
			Build("Form1.Designer.vb", "Partial Class Form1\nPrivate Sub InitializeComponent()\nMe.button1.Name = \"button1\"\n" +
				"Me.button1.Dock = System.Windows.Forms.DockStyle.Bottom\nMe.Controls.Add(Me.button1)\nEnd Sub\nEnd Class", out form);
			using (form)
			{
				Control button = Find(form, "button1");
				Assert.Equal("Hello", button.Text);
				Assert.Equal(DockStyle.Bottom, button.Dock);
			}
		}

		[Fact]
		public void UnparsedValuesAreSkippedAndOnlyImagesGetThePlaceholder()
		{
			Form form;
			var messages = Build("Form1.Designer.cs", "partial class Form1 { void InitializeComponent() {\nthis.button1.Name = \"button1\";\n" +
				"this.button1.Image = global::App.Properties.Resources.logo;\nthis.button1.TabIndex = -1;\n} }", out form);
			using (form)
			{
				Assert.NotNull(((Button)Find(form, "button1")).Image);
				Assert.DoesNotContain(messages, m => m.Level == ErrorLevel.Error);
			}
		}

		[Theory]
		[InlineData("Form1.Designer.vb", "Partial Class Form1\nPrivate Sub InitializeComponent()\nMe.panel1.Name = \"panel1\"\nMe.Controls.Add(Me.panel1)\nEnd Sub\nEnd Class")]
		[InlineData("Form1.Designer.vb", "Partial Class Form1\nPrivate Sub InitializeComponent()\nMe.panel1.Name = \"panel1\"\n" +
			"Me.Controls.AddRange(New System.Windows.Forms.Control() {Me.panel1})\nEnd Sub\nEnd Class")]
		[InlineData("Form1.Designer.cs", "partial class Form1 { void InitializeComponent() {\nthis.panel1.Name = \"panel1\";\nthis.Controls.Add(this.panel1);\n} }")]
		public void TheDesignerFileAddsControlsToTheFormsOwnCollection(string designerFile, string designer)
		{
			Form form;
			Build(designerFile, designer, out form);
			using (form)
				Assert.Same(form, Find(form, "panel1")?.Parent);
		}

		[Theory]
		[InlineData("Form1.Designer.vb", "Partial Class Form1\nPrivate Sub InitializeComponent()\nMe.Unknown = 1\nMe.button1.Name = \"button1\"\n" +
			"Me.Controls.Add(Me.button1)\nMe.Controls.AddRange(New System.Windows.Forms.Control() {Me.label1})\nEnd Sub\nEnd Class")]
		[InlineData("Form1.Designer.cs", "partial class Form1 { void InitializeComponent() {\nthis.Unknown = 1;\nthis.button1.Name = \"button1\";\n" +
			"this.Controls.Add(this.button1);\nthis.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1 });\n} }")]
		public void ACancelledBuildStopsAtTheNextStatementWithoutErrors(string designerFile, string designer)
		{
			// cancelled by the message on Unknown, as when another locale is chosen while the designer file is read
			var cts = new CancellationTokenSource();
			EventHandler<ErrorEventArgs> cancel = (s, e) => cts.Cancel();
			PreviewFormBuilder.ParsingErrorOccurred += cancel;
			try
			{
				Form form;
				var messages = Build(designerFile, designer, out form, cts.Token);
				Assert.Null(form);
				Assert.Equal(ErrorLevel.Debug, messages.Single().Level);
			}
			finally
			{
				PreviewFormBuilder.ParsingErrorOccurred -= cancel;
			}
		}

		[Fact]
		public void TheAssemblyScanGoesOnPastATypeItCannotFind()
		{
			// a control of the application's own assembly, which no folder holds, then one of another assembly
			string resx = WriteResx("Form2.resx", ">>gauge1.Type", "App.Gauge, App", ">>results1.Type", typeof(PreviewResultControl).AssemblyQualifiedName);
			Assert.Contains(typeof(PreviewResultControl).Assembly.Location, ResourceParser.GetRequiredAssemblies(new[] { new PreviewDataItem { PhysicalPath = resx } }));
		}
	}
}
