/*
 * Lists the .resx files that sit directly in a project's resources folder. GetResourcesPath finds
 * that folder, GetProjectResourceFiles returns an empty list if it is missing, and each match
 * becomes a ResourceFile that carries only its file name and locale.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Babylon.VSAspDotNetCoreLocalizationProject
{
	/// <summary>
	/// A class used to manipulate a Visual Studio project file (csproj or vbproj).
	/// </summary>
	internal class VisualStudioProjectDotNetCoreIO
	{
		public static List<ResourceFile> GetProjectResourceFiles(string projectFile, string resourcesPath)
		{
			var files = new List<ResourceFile>();
			if (!Directory.Exists(GetResourcesPath(projectFile, resourcesPath)))
			{
				return files;
			}

			// The search is not recursive, so subfolders are skipped. The extension test ignores
			// case, so "Shared.fr.RESX" matches.
			foreach (var file in Directory.GetFiles(GetResourcesPath(projectFile, resourcesPath)))
			{
				if (Path.GetExtension(file).ToLower() == ".resx")
				{
					var filename = Path.GetFileName(file);
					files.Add(new ResourceFile(filename, "", "", // LastGenOutput
						ResourceFile.GetLocaleNameFromResXFilename(filename),
						"",						// resxGenerator 
						"",						// resxClassname 
						"",						// resxLanguage 
						"",						// itemGroupName 
						null));
				}
			}

			return files;
		}

		private static string GetResourcesPath(string projectFile, string resourcesPath)
		{
			if (string.IsNullOrWhiteSpace(projectFile))
			{
				throw new ArgumentNullException("projectFile");
			}

			// With no resourcesPath, the folder is the project's own directory. For example,
			// "C:\App\App.csproj" with "Resources" gives "C:\App\Resources".
			if (string.IsNullOrWhiteSpace(resourcesPath))
			{
				return Path.GetDirectoryName(projectFile);
			}
			return Path.Combine(Path.GetDirectoryName(projectFile), resourcesPath);
		}
	}
}
