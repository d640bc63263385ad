/*
 * Reads a .resx stream with ResXResourceReader and builds the preview objects from it. Parse first
 * creates one object per ".Type" entry, storing controls and other components under their names.
 * It then applies the remaining entries as property assignments on the named objects through
 * PreviewUtilities.SetPropertyValue. _ct is checked per entry, so cancellation surfaces as
 * OperationCanceledException, while a failing entry is only reported through ParsingErrorOccurred.
 * GetRequiredAssemblies separately scans resx files for the assembly paths their types come from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Babylon.Preview
{
	internal static partial class ResourceParser
	{
		/// <summary>
		/// Set by Parse and read by the loading and attribute passes, which take no token
		/// parameter.
		/// </summary>
		private static CancellationToken _ct;
		internal static event EventHandler<ErrorEventArgs> ParsingErrorOccurred;

		internal static bool Parse(Stream resourceFile, IDictionary<string, Control> controls, IDictionary<string, IComponent> components, CancellationToken ct)
		{
			if (resourceFile == null)
			{
				FireParsingErrorOccurred(ErrorLevel.Error, string.Format("Invalid resource file."));
				return false;
			}

			_ct = ct;

			// The stream may already have been read, for example by UpdateResourceStream, so it is
			// rewound first.
			resourceFile.Position = 0;
			ResXResourceReader resx = new ResXResourceReader(resourceFile);

			LoadControlsFromResx(resx, controls, components);
			SetResourceAttributes(resx, controls, components);
			SetResourceAttributes(resx, controls, components);

			return true;
		}
		internal static IList<string> GetRequiredAssemblies(IEnumerable<PreviewDataItem> previewData)
		{
			IList<string> result = new List<string>();
			try
			{
				AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AppDomain_AssemblyResolve);
				foreach (PreviewDataItem prevItem in previewData)
				{
					IEnumerable<string> usedAssemblies = ScanResourceFileForUsedAssemblies(new ResXResourceReader(prevItem.PhysicalPath));
					foreach (string a in usedAssemblies)
					{
						if (!result.Contains(a))
						{
							result.Add(a);
						}
					}
				}
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(AppDomain_AssemblyResolve);
			}
			return result;
		}

		private static IList<string> ScanResourceFileForUsedAssemblies(IEnumerable reader)
		{
			IList<string> assemblies = new List<string>();
			try
			{
				foreach (DictionaryEntry entry in reader)
				{
					if (entry.Key.ToString().EndsWith(".Type"))
					{
						Type type = PreviewUtilities.GetType(entry.Value.ToString());
						// a type that is not found, or an assembly without a product, is left out
						var attr = type?.Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false).FirstOrDefault() as AssemblyProductAttribute;

						// Assemblies whose product attribute names the .NET Framework are left
						// out, and each location is added once.
						if (attr != null && attr.Product != "Microsoft® .NET Framework" && !assemblies.Contains(type.Assembly.Location))
						{
							assemblies.Add(type.Assembly.Location);
						}
					}
				}
			}
			catch { } // Catches any error
			// Any failure stops the scan but keeps the locations collected so far.
			return assemblies;
		}
		private static void LoadControlsFromResx(IEnumerable reader, IDictionary<string, Control> controls, IDictionary<string, IComponent> components)
		{
			foreach (DictionaryEntry entry in reader)
			{
				_ct.ThrowIfCancellationRequested();
				try
				{
					if (entry.Key.ToString().EndsWith(".Type"))
					{
						Type type = PreviewUtilities.GetType(entry.Value.ToString());
						if (typeof(Control).IsAssignableFrom(type))
						{
							Control control = (Control)Activator.CreateInstance(type);
							// A key ">>button1.Type" becomes "button1". A duplicate name makes Add
							// throw; the catch below reports it as an error, and the first
							// instance stays.
							controls.Add(entry.Key.ToString().Replace(">", "").Replace(".Type", ""), control);
						}
						else if (typeof(IComponent).IsAssignableFrom(type))
						{
							IComponent control = (IComponent)Activator.CreateInstance(type);
							components.Add(entry.Key.ToString().Replace(">", "").Replace(".Type", ""), control);
						}
						else
						{
							if (type != null)
							{
								// A type name that did not resolve gives null and is passed over
								// silently. Only a resolved type that is not a component is
								// reported, at Debug level.
								FireParsingErrorOccurred(ErrorLevel.Debug, string.Format("The type \"{0}\" is not a component.", type.FullName));
							}
						}
					}
				}
				catch (Exception ex)
				{
					FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
				}
			}
		}

		private static void SetResourceAttributes(IEnumerable reader, IDictionary<string, Control> controls, IDictionary<string, IComponent> components)
		{
			foreach (DictionaryEntry entry in reader)
			{
				_ct.ThrowIfCancellationRequested();
				// Type and ZOrder entries and null values are skipped. Every other key is a dotted
				// path whose first segment, stripped of '>', names the target object.
				if (!entry.Key.ToString().EndsWith(".Type") && !entry.Key.ToString().EndsWith(".ZOrder") && entry.Value != null)
				{
					List<string> path = entry.Key.ToString().Split('.').ToList();
					path[0] = path[0].Replace(">", "");
					IComponent component = GetComponentByName(path[0], controls, components);

					if (component == null)
					{
						// A missing component is only a Message-level notice, and the entry is
						// skipped.
						FireParsingErrorOccurred(ErrorLevel.Message, string.Format("The component {0} could not be found", path[0]));
						continue;
					}

					try
					{
						PreviewUtilities.SetPropertyValue(controls, component, path, entry.Value);
					}
					catch (Exception ex)
					{
						FireParsingErrorOccurred(ErrorLevel.Error, ex.Message);
					}
				}
			}
		}
		private static IComponent GetComponentByName(string componentName, IDictionary<string, Control> controls, IDictionary<string, IComponent> components)
		{
			// Controls take precedence over components when both dictionaries hold the same name.
			if (!string.IsNullOrWhiteSpace(componentName) && controls.ContainsKey(componentName))
			{
				return controls[componentName];
			}
			else if (!string.IsNullOrWhiteSpace(componentName) && components.ContainsKey(componentName))
			{
				return components[componentName];
			}
			return null;
		}
		private static void FireParsingErrorOccurred(ErrorLevel level, string message)
		{
			if (ParsingErrorOccurred != null)
			{
				ParsingErrorOccurred(null, new ErrorEventArgs(level, message));
			}
		}
	}
}
