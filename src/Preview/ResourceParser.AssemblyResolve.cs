using System;
using System.IO;
using System.Reflection;

namespace Babylon.Preview
{
	internal static partial class ResourceParser
	{
		/// <summary>
		/// Resolves the assemblies that a resource file's types live in from the preview assemblies folder.
		/// </summary>
		private static Assembly AppDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			string fileName = Path.Combine(PreviewDataManager.Instance.GetPreviewAssembliesDir(), new AssemblyName(args.Name).Name);

			if (File.Exists(fileName + ".dll"))
			{
				return Assembly.LoadFile(fileName + ".dll");
			}

			return File.Exists(fileName + ".exe") ? Assembly.LoadFile(fileName + ".exe") : null;
		}
	}
}
