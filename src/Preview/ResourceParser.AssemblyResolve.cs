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
			// no folder without extracted preview data (a package being made): let the load fail as it would
			string directory = PreviewDataManager.Instance.GetPreviewAssembliesDir();
			if (directory == null)
			{
				return null;
			}
			string fileName = Path.Combine(directory, new AssemblyName(args.Name).Name);

			if (File.Exists(fileName + ".dll"))
			{
				return Assembly.LoadFile(fileName + ".dll");
			}

			return File.Exists(fileName + ".exe") ? Assembly.LoadFile(fileName + ".exe") : null;
		}
	}
}
