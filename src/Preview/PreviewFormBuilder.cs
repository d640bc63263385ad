/*
 * Turns a form's resource stream and designer source file into a live preview Form. Build checks
 * its input and records the assembly folder. For the length of one call it hooks AssemblyResolve
 * and the error events of the three parsers. GenerateForm has ResourceParser create the controls
 * and components into shared dictionaries, lets the designer parser that matches the file
 * extension fill them further, and then picks the form from the result. Every parser message comes
 * out through the single ParsingErrorOccurred event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Babylon.Preview
{
	public static class PreviewFormBuilder
	{
		public static event EventHandler<ErrorEventArgs> ParsingErrorOccurred;

		/// <summary>
		/// Serialises Build calls, because _assemblyBaseDirectory and the event subscriptions are
		/// process-wide static state that a concurrent build would overwrite or double up.
		/// </summary>
		private static readonly object _lockObject = new object();
		private static string _assemblyBaseDirectory;

		public static Form Build(Stream resourceFile, string designerFile, string assemblyBaseDirectory, CancellationToken ct)
		{
			lock (_lockObject)
			{
				if (resourceFile == null || string.IsNullOrWhiteSpace(designerFile))
				{
					FireParsingErrorOccurred(ErrorLevel.Error, "Not all required data was provided.");
					return null;
				}

				if (string.IsNullOrWhiteSpace(assemblyBaseDirectory))
				{
					string errorMsg = string.Format("No assembly folder was set.{0}It is highly recommended to set one in the project properties.", Environment.NewLine);
					FireParsingErrorOccurred(ErrorLevel.Warning, errorMsg);
				}

				try
				{
					_assemblyBaseDirectory = assemblyBaseDirectory;

					// Handlers are attached per call and detached in finally, so repeated builds
					// leave no duplicate subscriptions. The -= with a fresh delegate works because
					// delegates compare equal by target and method.
					AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AppDomain_AssemblyResolve);
					ResourceParser.ParsingErrorOccurred += Parser_ParsingErrorOccurred;
					CSDesignerParser.ParsingErrorOccurred += Parser_ParsingErrorOccurred;
					VBDesignerParser.ParsingErrorOccurred += Parser_ParsingErrorOccurred;


					return GenerateForm(resourceFile, designerFile, ct);
				}
				catch (ArgumentException)
				{
					FireParsingErrorOccurred(ErrorLevel.Error, "Invalid file.");
					return null;
				}
				catch (OperationCanceledException)
				{
					// Cancellation is not reported as an error; the caller just gets null.
					return null;
				}
				finally
				{
					AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(AppDomain_AssemblyResolve);
					ResourceParser.ParsingErrorOccurred -= Parser_ParsingErrorOccurred;
					CSDesignerParser.ParsingErrorOccurred -= Parser_ParsingErrorOccurred;
					VBDesignerParser.ParsingErrorOccurred -= Parser_ParsingErrorOccurred;
				}
			}
		}

		private static Assembly AppDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			try
			{
				if (_assemblyBaseDirectory == null)
				{
					return null;
				}

				AssemblyName name = new AssemblyName(args.Name);
				string fileName = Path.Combine(_assemblyBaseDirectory, name.Name);

				if (File.Exists(fileName + ".dll"))
				{
					return Assembly.LoadFile(fileName + ".dll");
				}
				else if (File.Exists(fileName + ".exe"))
				{
					return Assembly.LoadFile(fileName + ".exe");
				}
			}
			catch (Exception ex)
			{
				FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
			}
			return null;
		}

		private static Form GenerateForm(Stream resourceFile, string designerFile, CancellationToken ct)
		{
			IDictionary<string, Control> controls = new Dictionary<string, Control>();
			IDictionary<string, IComponent> components = new Dictionary<string, IComponent>();
			Form form = null;
			if (ResourceParser.Parse(resourceFile, controls, components, ct))
			{
				// Extension matching ignores case. Any other extension skips designer parsing, so
				// the form is built from resource data alone.
				if (Path.GetExtension(designerFile).ToLower() == ".vb")
				{
					VBDesignerParser.Parse(designerFile, controls, components, ct);
				}
				else if (Path.GetExtension(designerFile).ToLower() == ".cs")
				{
					CSDesignerParser.Parse(designerFile, controls, components, ct);
				}
				ct.ThrowIfCancellationRequested();
				form = PreviewUtilities.FindFormInstance(controls);
			}
			return form;
		}

		private static void Parser_ParsingErrorOccurred(object sender, ErrorEventArgs e)
		{
			FireParsingErrorOccurred(e.Level, e.Message);
		}

		private static void FireParsingErrorOccurred(ErrorLevel level, string message)
		{
			if (ParsingErrorOccurred != null)
			{
				// Sender is always null, and with no subscribers the message is dropped.
				ParsingErrorOccurred(null, new ErrorEventArgs(level, message));
			}
		}
	}
}
