using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Babylon.VSProject
{
	/// <summary>
	/// A class used to manipulate a Visual Studio project file (csproj or vbproj).
	/// </summary>
	internal class VisualStudioProjectIO
	{
		#region Constants

		private const string MsBuildNamespace = "http://schemas.microsoft.com/developer/msbuild/2003";

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Gets the list of resource files belonging to a Visual Studio project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <param name="invariantLocale">
		/// The locale that is the primary language for the application.
		/// </param>
		/// <returns>The list of resource files belonging to the project</returns>
		public static List<ResourceFile> GetProjectResourceFiles(
			string projectFilename,
			string invariantLocale)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			bool visualBasicProject = Path.GetExtension(projectFilename).ToLower() == ".vbproj";

			var files = new List<ResourceFile>();
			
			var codeLookup = new Dictionary<string, KeyValuePair<string, string>>();

			var document = new XmlDocument();
			document.Load(projectFilename);
			var projectNodes = document.SelectNodes("Project");

			// Check for SDK-style project format
			if (projectNodes.Count > 0)
			{
				string sdk = projectNodes[0].Attributes.GetNamedItem("Sdk")?.Value ?? "";
				if (sdk.StartsWith("Microsoft.NET"))
				{
					// An SDK-style project targeting .Net: search the project folders for .resx files.
					var targetFrameworkNode = document.SelectSingleNode("Project/PropertyGroup/TargetFramework")
					                          ?? document.SelectSingleNode("Project/PropertyGroup/TargetFrameworks");
					if (targetFrameworkNode != null && !string.IsNullOrWhiteSpace(targetFrameworkNode.InnerText) && targetFrameworkNode.InnerText.StartsWith("net"))
					{
						GetNewFormatResourceFiles(projectFilename, visualBasicProject, files, codeLookup, VsResourceFileType.Resx, invariantLocale);
					}
					else
					{
						GetStandardResourceFiles(projectFilename, visualBasicProject, files, codeLookup);
					}
                }
			}
			else
			{
				GetLegacyProjectResourceFiles(projectFilename, visualBasicProject, files, codeLookup);
			}

			#region Update resx files for namespace and clas name information

			foreach (var resxFile in files)
			{
				string resxNamespace = null;
				string resxClassname = null;

				string projectDir = Path.GetDirectoryName(projectFilename);
				string subDir = Path.GetDirectoryName(resxFile.Filename);
				string resxFileSubDir = string.IsNullOrEmpty(subDir) ? projectDir : Path.Combine(projectDir, subDir);

				// Determine the ClassName and Namespace.
				//
				// If the resx file has one or more design files, grab the 
				// ClassName and Namespace from the first design file. 
				// If there are no design files associated with the resx 
				// file, look for code file with the same name. 
				// If there is no code file with the same name as the .resx file,
				// then use the namespace of the project and a classname of ''.
				if (!string.IsNullOrEmpty(resxFile.DependentUpon))
				{
					string extension = Path.GetExtension(resxFile.DependentUpon);
					string designerCodeFilename = Path.GetFileNameWithoutExtension(
						resxFile.DependentUpon) + ".designer" + extension;

					// Look in the current directory for a code designer file
					if (File.Exists(Path.Combine(resxFileSubDir, designerCodeFilename)))
					{
						resxNamespace = CodeFileTools.GetNamespace(Path.Combine(resxFileSubDir, designerCodeFilename));
						resxClassname = CodeFileTools.GetClassName(Path.Combine(resxFileSubDir, designerCodeFilename));
					}
					else //  check for non-designer code.
					{
						if (visualBasicProject)
						{
							// For visual basic projects, the namespace isn't necessarily
							// found in the code file.
							resxNamespace = VisualStudioProjectIO.GetRootNamespace(
								projectFilename);

							string codeNamespace = CodeFileTools.GetNamespace(
								Path.Combine(resxFileSubDir, resxFile.DependentUpon));

							if (codeNamespace != null && codeNamespace.Trim().Length > 0)
							{
								if (resxNamespace.Length > 0) resxNamespace += ".";
								resxNamespace += CodeFileTools.GetNamespace(
									Path.Combine(resxFileSubDir, resxFile.DependentUpon));
							}
						}
						else
						{
							resxNamespace = CodeFileTools.GetNamespace(
								Path.Combine(resxFileSubDir, resxFile.DependentUpon));
						}

						resxClassname = CodeFileTools.GetClassName(
							Path.Combine(resxFileSubDir, resxFile.DependentUpon));
					}
				}

				// check in designer.cs or designer.vb file
				if (resxClassname == null && resxFile.LastGenOutput != null)
				{
					if (resxFile.LastGenOutput.Length > 0)
					{
						if (File.Exists(Path.Combine(resxFileSubDir, resxFile.LastGenOutput)))
						{
							resxNamespace = CodeFileTools.GetNamespace(Path.Combine(resxFileSubDir, resxFile.LastGenOutput));
							resxClassname = CodeFileTools.GetClassName(Path.Combine(resxFileSubDir, resxFile.LastGenOutput));
						}
					}
				}

				// Update the namespace and class name if empty
				if (resxFile.Namespace == null || resxFile.Namespace.Trim().Length == 0 ||
					resxFile.ClassName == null || resxFile.ClassName.Trim().Length == 0)
				{
					KeyValuePair<string, string> pair;
					if (codeLookup.TryGetValue(ResourceFileIO.GetNeutralFilePathFromResXFilename(resxFile.Filename.ToLower()), out pair))
					{
						resxNamespace = pair.Key;
						resxClassname = pair.Value;
					}
					else if (string.IsNullOrWhiteSpace(resxNamespace))
					{
						resxNamespace = GetRootNamespace(projectFilename);
					}

					// Done
					resxFile.Namespace = resxNamespace;
					resxFile.ClassName = resxClassname;
					if (resxNamespace != null && resxClassname != null)
					{
						codeLookup.Add(resxFile.Filename.ToLower(),
							new KeyValuePair<string, string>(resxNamespace, resxClassname));
					}
				}
			}

			#endregion

			return files;
		}

		/// <summary>
		/// Gets the list of .resw resource files belonging to a .Net Core project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the .Net Core project.
		/// </param>
		/// <param name="invariantLocale">
		/// The locale that is the primary language for the application.
		/// </param>
		/// <returns>The list of .resw resource files belonging to the project</returns>
		public static List<ResourceFile> GetProjectResWResourceFiles(
			string projectFilename,
			string invariantLocale)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			bool visualBasicProject = Path.GetExtension(projectFilename).ToLower() == ".vbproj";

			var files = new List<ResourceFile>();
			
			var codeLookup = new Dictionary<string, KeyValuePair<string, string>>();

			var document = new XmlDocument();
			document.Load(projectFilename);

			// Search for .resw files, which is how MS basically recommends incorporating
			// localized images.
			GetNewFormatResourceFiles(projectFilename, visualBasicProject, files, codeLookup, VsResourceFileType.Resw, invariantLocale);

			#region Update resx files for namespace and class name information

			foreach (var resxFile in files)
			{
				string resxNamespace = null;
				string resxClassname = null;

				string projectDir = Path.GetDirectoryName(projectFilename);
				string subDir = Path.GetDirectoryName(resxFile.Filename);
				string resxFileSubDir = string.IsNullOrEmpty(subDir) ? projectDir : Path.Combine(projectDir, subDir);

				// Determine the ClassName and Namespace.
				//
				// If the resx file has one or more design files, grab the 
				// ClassName and Namespace from the first design file. 
				// If there are no design files associated with the resx 
				// file, look for code file with the same name. 
				// If there is no code file with the same name as the .resx file,
				// then use the namespace of the project and a classname of ''.
				if (!string.IsNullOrEmpty(resxFile.DependentUpon))
				{
					string extension = Path.GetExtension(resxFile.DependentUpon);
					string designerCodeFilename = Path.GetFileNameWithoutExtension(
						resxFile.DependentUpon) + ".designer" + extension;

					// Look in the current directory for a code designer file
					if (File.Exists(Path.Combine(resxFileSubDir, designerCodeFilename)))
					{
						resxNamespace = CodeFileTools.GetNamespace(Path.Combine(resxFileSubDir, designerCodeFilename));
						resxClassname = CodeFileTools.GetClassName(Path.Combine(resxFileSubDir, designerCodeFilename));
					}
					else //  check for non-designer code.
					{
						if (visualBasicProject)
						{
							// For visual basic projects, the namespace isn't necessarily
							// found in the code file.
							resxNamespace = VisualStudioProjectIO.GetRootNamespace(
								projectFilename);

							string codeNamespace = CodeFileTools.GetNamespace(
								Path.Combine(resxFileSubDir, resxFile.DependentUpon));

							if (codeNamespace != null && codeNamespace.Trim().Length > 0)
							{
								if (resxNamespace.Length > 0) resxNamespace += ".";
								resxNamespace += CodeFileTools.GetNamespace(
									Path.Combine(resxFileSubDir, resxFile.DependentUpon));
							}
						}
						else
						{
							resxNamespace = CodeFileTools.GetNamespace(
								Path.Combine(resxFileSubDir, resxFile.DependentUpon));
						}

						resxClassname = CodeFileTools.GetClassName(
							Path.Combine(resxFileSubDir, resxFile.DependentUpon));
					}
				}

				// check in designer.cs or designer.vb file
				if (resxClassname == null && resxFile.LastGenOutput != null)
				{
					if (resxFile.LastGenOutput.Length > 0)
					{
						if (File.Exists(Path.Combine(resxFileSubDir, resxFile.LastGenOutput)))
						{
							resxNamespace = CodeFileTools.GetNamespace(Path.Combine(resxFileSubDir, resxFile.LastGenOutput));
							resxClassname = CodeFileTools.GetClassName(Path.Combine(resxFileSubDir, resxFile.LastGenOutput));
						}
					}
				}

				// Update the namespace and class name if empty
				if (resxFile.Namespace == null || resxFile.Namespace.Trim().Length == 0 ||
			        resxFile.ClassName == null || resxFile.ClassName.Trim().Length == 0)
				{
					KeyValuePair<string, string> pair;
					if (codeLookup.TryGetValue(ResourceFileIO.GetNeutralFilePathFromResXFilename(resxFile.Filename.ToLower()), out pair))
					{
						resxNamespace = pair.Key;
						resxClassname = pair.Value;
					}
					else if (string.IsNullOrWhiteSpace(resxNamespace))
					{
						resxNamespace = GetRootNamespace(projectFilename);
					}

					// Done
					resxFile.Namespace = resxNamespace;
					resxFile.ClassName = resxClassname;
					if (resxNamespace != null && resxClassname != null)
					{
						codeLookup.Add(resxFile.Filename.ToLower(),
							new KeyValuePair<string, string>(resxNamespace, resxClassname));
					}
				}
			}

			#endregion

			return files;
		}

		private static void GetStandardResourceFiles(string projectFilename, 
			bool visualBasicProject,
			List<ResourceFile> files,
			Dictionary<string, KeyValuePair<string, string>> codeLookup)
		{
			var document = new XmlDocument();
			document.Load(projectFilename);

			var nodelist = document.SelectNodes("Project/ItemGroup/EmbeddedResource | Project/ItemGroup/Resource");

			foreach (XmlNode node in nodelist)
			{
				string filename = null;
				if (node.Attributes.GetNamedItem("Update") != null)
				{
					filename = node.Attributes.GetNamedItem("Update").Value;
				}
				else
				{
					filename = node.Attributes.GetNamedItem("Include")?.Value;
				}
				string nodeName = node.Name;
			
				if (filename != null && Path.GetExtension(filename).ToLower() == ".resx")
				{
					// Grab the name of the last file generated from the resx file
					var lastGenOutputNode = node.SelectSingleNode("LastGenOutput");
					string lastGenOutput = lastGenOutputNode != null ? lastGenOutputNode.InnerText : null;

					// Check for a strongly-typed resource class generator
					var generatorNode = node.SelectSingleNode("Generator");
					string generator = generatorNode != null ? generatorNode.InnerText : null;

					files.Add(new ResourceFile(
						filename,
						"",								// resxNamespace 
						lastGenOutput,
						ResourceFile.GetLocaleNameFromResXFilename(filename),
						generator,						// resxGenerator 
						"",			// resxClassname 
						"",								// resxLanguage 
						nodeName,						// itemGroupName 
						null));
				}
			}
		}

		/// <summary>
		/// Collects the .resx files listed in a legacy-format project file.
		/// </summary>
		/// <param name="projectFileName">C# or VB.Net project file.</param>
		/// <param name="visualBasicProject"><c>true</c> if project file is for a Visual Basic.Net project, otherwise <c>false</c>.</param>
		/// <param name="files">Potential resource files.</param>
		/// <param name="codeLookup">Contains the .resx path base (e.g. 'FileName' as opposed to 'FileName.es-es') to namespace and classname mapping.</param>
		private static void GetLegacyProjectResourceFiles(string projectFileName,
			bool visualBasicProject,
			List<ResourceFile> files,
			Dictionary<string, KeyValuePair<string, string>> codeLookup)
		{
			var document = new XmlDocument();
			document.Load(projectFileName);
			string prXpath = "pr:Project/pr:ItemGroup/pr:EmbeddedResource | pr:Project/pr:ItemGroup/pr:Resource | pr:Project/pr:ItemGroup/pr:Content";
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));
			var nodes = document.SelectNodes(prXpath, namespaceManager);
			
			foreach (XmlNode node in nodes)
			{
				string filename = node.Attributes.GetNamedItem("Include")?.Value;
				string nodeName = node.Name;

				if (filename != null && Path.GetExtension(filename).ToLower() == ".resx")
				{ 
					var dependentUponNode = node.SelectSingleNode("pr:DependentUpon", namespaceManager);
					string dependentUponFilename = dependentUponNode != null ? dependentUponNode.InnerText : null;

					// Grab the name of the last file generated from the resx file
					var lastGenOutputNode = node.SelectSingleNode("pr:LastGenOutput", namespaceManager);
					string lastGenOutput = lastGenOutputNode != null ? lastGenOutputNode.InnerText : null;

					// Check for a strongly-typed resource class generator
					var generatorNode = node.SelectSingleNode("pr:Generator", namespaceManager);
					string generator = generatorNode != null ? generatorNode.InnerText : null;

					files.Add(new ResourceFile(
						filename,
						dependentUponFilename,
						lastGenOutput,
						ResourceFile.GetLocaleNameFromResXFilename(filename),
						generator,					// resxGenerator 
						"",	// resxClassname 
						"",							// resxLanguage 
						nodeName,					// itemGroupName 
						null));
				}
			}
		}

		/// <summary>
		/// Determine the namespace and classname from .resx file
		/// </summary>
		/// <param name="projectFileName">C# or VB.Net project file.</param>
		/// <param name="visualBasicProject"><c>true</c> if project file is for a Visual Basic.Net project, otherwise <c>false</c>.</param>
		/// <param name="files">Potential resource files.</param>
		/// <param name="codeLookup">Contains the .resx path base (e.g. 'FileName' as opposed to 'FileName.es-es') to namespace and classname mapping.</param>
		/// <param name="resourceFileType">The new resource file type to search for.</param>
		/// <param name="invariantLocale">The locale that is the primary language for the application.</param>
		private static void GetNewFormatResourceFiles(string projectFileName,
			bool visualBasicProject,
			List<ResourceFile> files,
			Dictionary<string, KeyValuePair<string, string>> codeLookup,
			VsResourceFileType resourceFileType,
			string invariantLocale)
		{
			var resources = Directory.GetFiles(Path.GetDirectoryName(projectFileName), resourceFileType == VsResourceFileType.Resx ? "*.resx" : "*.resw", SearchOption.AllDirectories).ToList();
			var projectDir = Path.GetDirectoryName(projectFileName);
			foreach (var resource in resources)
			{
				var fileName = resource.Replace(projectDir, string.Empty);
				string subDir = null;
				if (fileName.StartsWith("\\") || fileName.StartsWith("/"))
				{
					fileName = fileName.Substring(1);
				}

				if (resourceFileType == VsResourceFileType.Resw && fileName.Contains(Path.DirectorySeparatorChar))
				{
					subDir = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar));
					fileName = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
				}
				files.Add(new ResourceFile(fileName, "", "",			// LastGenOutput
									(resourceFileType == VsResourceFileType.Resx) ?
									ResourceFile.GetLocaleNameFromResXFilename(resource) :
									ResourceFile.GetLocaleNameFromResWFilename(Path.Combine(subDir ?? string.Empty, resource), invariantLocale),
									"",						// resxGenerator 
									"",						// resxClassname 
									"",						// resxLanguage 
	                                "EmbeddedResource",		// itemGroupName 
									subDir));
			}

			foreach (var resxFile in files)
			{
				var resxSubDir = Path.GetDirectoryName(resxFile.Filename);
				string baseFileName;
				if (resourceFileType == VsResourceFileType.Resx)
				{
					baseFileName = string.IsNullOrWhiteSpace(resxSubDir) ? Path.Combine(projectDir, Path.GetFileNameWithoutExtension(resxFile.Filename)) 
						: Path.Combine(projectDir, resxSubDir, Path.GetFileNameWithoutExtension(resxFile.Filename)); 
				}
				else
				{
					baseFileName = string.IsNullOrWhiteSpace(resxSubDir) ? Path.Combine(projectDir, Path.GetFileNameWithoutExtension(resxFile.Filename))
					: Path.Combine(projectDir, resxSubDir, Path.GetFileNameWithoutExtension(resxFile.Filename));
				}

				resxFile.Namespace = CodeFileTools.GetNamespace(baseFileName + (visualBasicProject ? ".vb" : ".cs"));
				resxFile.ClassName = CodeFileTools.GetClassName(baseFileName + (visualBasicProject ? ".vb" : ".cs"));
				if (string.IsNullOrWhiteSpace(resxFile.Namespace))
				{
					resxFile.Namespace = CodeFileTools.GetNamespace(baseFileName + ".designer" + (visualBasicProject ? ".vb" : ".cs"));
				}

				if (string.IsNullOrWhiteSpace(resxFile.ClassName))
				{
					resxFile.ClassName = CodeFileTools.GetClassName(baseFileName + ".designer" + (visualBasicProject ? ".vb" : ".cs"));
				}
			}
		}


		/// <summary>
		/// Gets the list of code files belonging to a Visual Studio project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <returns>The list of resource files belonging to the project</returns>
		public static List<string> GetProjectCodeFiles(string projectFilename)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			var document = new XmlDocument();
			document.Load(projectFilename);

			var targetFrameworkNode = document.SelectSingleNode("Project/PropertyGroup/TargetFramework")
			                          ?? document.SelectSingleNode("Project/PropertyGroup/TargetFrameworks");
			if (targetFrameworkNode != null && !string.IsNullOrWhiteSpace(targetFrameworkNode.InnerText) && targetFrameworkNode.InnerText.StartsWith("net"))
			{
                // It's a .Net Core project, and all code files in the folders will be considered
                return GetNewProjectFormatCodeFiles(projectFilename);
			}

            return GetLegacyProjectCodeFiles(projectFilename);
		}

        private static List<string> GetNewProjectFormatCodeFiles(string projectFilename)
        {
            var returnList = new List<string>();
            var filesPath = Path.GetDirectoryName(projectFilename);
            Directory.GetFiles(filesPath, "*.*", SearchOption.AllDirectories).ToList().Where(x => x.EndsWith(".cs") || x.EndsWith(".vb")).ToList()
                .Where(f => !f.Replace(filesPath, "").StartsWith(Path.DirectorySeparatorChar + "bin") && !f.Replace(filesPath, "").StartsWith(Path.DirectorySeparatorChar + "obj") && !f.Contains("Designer.cs") && !f.Contains("Designer.vb"))
                .ToList().ForEach(x =>
                {
                    returnList.Add(x.Replace(filesPath, "").Substring(1));
                });
            return returnList;
        }
        
        private static List<string> GetLegacyProjectCodeFiles(string projectFilename)
		{
			var fileNames = new List<string>();

			var document = new XmlDocument();
			document.Load(projectFilename);

			string prXpath = "pr:Project/pr:ItemGroup/pr:Compile";
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));
			var nodes = document.SelectNodes(prXpath, namespaceManager);
			foreach (XmlNode node in nodes)
			{
				string filename = node.Attributes.GetNamedItem("Include")?.Value;

				if (!string.IsNullOrWhiteSpace(filename))
				{
					var autoGenNode = node.SelectSingleNode("pr:AutoGen", namespaceManager);

					if (autoGenNode == null || autoGenNode.InnerText != bool.TrueString)
					{
						var dependentUponNode = node.SelectSingleNode("pr:DependentUpon", namespaceManager);

						// Dependent files are skipped, except .xaml.cs code-behind files
						if (dependentUponNode == null || Path.GetExtension(dependentUponNode.InnerText).ToLower() == ".xaml")
						{
							fileNames.Add(filename);
						}
					}
				}
			}
			
			return fileNames;
		}

		/// <summary>
		/// Gets the assembly name stored in the project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <returns>The name of the assembly.</returns>
		public static string GetAssemblyName(string projectFilename)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			var document = new XmlDocument();
			document.Load(projectFilename);

			string prXpath = "pr:Project/pr:PropertyGroup/pr:AssemblyName";
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));
			var nodes = document.SelectNodes(prXpath, namespaceManager);
			if (nodes.Count == 1)
			{
				return nodes[0].InnerXml;
			}
			else
			{
				var nodesWithoutNamespace = document.SelectNodes(prXpath.Replace("pr:", ""), namespaceManager);
				if (nodesWithoutNamespace.Count == 1)
				{
					return nodesWithoutNamespace[0].InnerXml;
				}
			}

			return Path.GetFileNameWithoutExtension(projectFilename);
		}

		/// <summary>
		/// Gets the assbmly type (exe, dll, winexe, etc) of the assembly stored in the project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <returns>The type of the assembly.</returns>
		public static AssemblyType GetAssemblyType(string projectFilename)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			var targetFramework = GetTargetFramework(projectFilename);
			if (!string.IsNullOrWhiteSpace(targetFramework))
			{
				if (targetFramework.StartsWith("netstandard") || targetFramework.StartsWith("netcoreapp") || targetFramework.StartsWith("net"))
				{
					// It's a .Net Core project
					return AssemblyType.Unknown;
				}
			}

			var document = new XmlDocument();
			document.Load(projectFilename);

			string prXpath = "pr:Project/pr:PropertyGroup/pr:OutputType";
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));
			var nodes = document.SelectNodes(prXpath, namespaceManager);
			if (nodes.Count >= 1)
			{
				if (nodes[0].InnerXml.EndsWith("Exe"))
				{
					return AssemblyType.Exe;
				}
				else
				{
					return AssemblyType.Dll;
				}
			}
			else
			{
				string prXpath2 = "//*[local-name()='OutputType']";
				nodes = document.SelectNodes(prXpath2);
				if (nodes.Count >= 1)
				{
					if (nodes[0].InnerXml.EndsWith("Exe"))
					{
						return AssemblyType.Exe;
					}
					else
					{
						return AssemblyType.Dll;
					}
				}
			}

			throw new ApplicationException("Unknown assembly type!");
		}

		/// <summary>
		/// Gets the programming language used by the Visual Studio project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <returns>The programming language used by the project.</returns>
		public static ProjectProgrammingLanguage GetProjectProgrammingLanguage(string projectFilename)
		{
			if (projectFilename.ToUpper().EndsWith(".CSPROJ"))
			{
				return ProjectProgrammingLanguage.C_Sharp;
			}
			else if(projectFilename.ToUpper().EndsWith(".VBPROJ"))
			{
				return ProjectProgrammingLanguage.VisualBasic;
			}
			else
			{
				return ProjectProgrammingLanguage.Unknown;
			}
		}

		/// <summary>
		/// Gets the project type.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <returns>The project type.</returns>
		public static ProjectType GetProjectType(string projectFilename)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			var targetFramework = GetTargetFramework(projectFilename);
			if (!string.IsNullOrWhiteSpace(targetFramework))
			{
				if (targetFramework.StartsWith("netstandard"))
				{
					return ProjectType.DotNetStandard;
				}
				
				if (targetFramework.StartsWith("netcoreapp") || System.Text.RegularExpressions.Regex.IsMatch(targetFramework, @"^net\d+\."))
				{
					return ProjectType.DotNetCore;
				}
				
				if (targetFramework.StartsWith("net"))
				{
					return ProjectType.Other;
				}
			}

			var document = new XmlDocument();
			document.Load(projectFilename);

			string prXpath = "pr:Project/pr:PropertyGroup/pr:ProjectTypeGuids";
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));
			var nodes = document.SelectNodes(prXpath, namespaceManager);
			var assemblyType = GetAssemblyType(projectFilename);
			if (nodes.Count == 0 && assemblyType == AssemblyType.Exe)
			{
				return ProjectType.WinForms;
			}
			else if (nodes.Count == 0 && assemblyType == AssemblyType.Dll)
			{
				return ProjectType.ClassLibrary;
			}
			else if(nodes.Count == 1)
			{
				if (nodes[0].InnerXml.ToUpper().Contains("{60DC8134-EBA5-43B8-BCC9-BB4BC16C2548}"))
				{
					return ProjectType.WindowsPresentationFoundation;
				}
				else if (nodes[0].InnerXml.ToUpper().Contains("{349C5851-65DF-11DA-9384-00065B846F21}"))
				{
					return ProjectType.WebApplication;
				}
				else
				{
					return ProjectType.Other;
				}
			}

			throw new Exception("Unknown project type");
		}

		/// <summary>
		/// Gets the root namespace for a Visual Studio project.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <returns>The root namespace of the project.</returns>
		public static string GetRootNamespace(string projectFilename)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");

			var document = new XmlDocument();
			document.Load(projectFilename);

			string prXpath = "pr:Project/pr:PropertyGroup/pr:RootNamespace";
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));
			var nodes = document.SelectNodes(prXpath, namespaceManager);
			if (nodes.Count == 1)
			{
				return nodes[0].InnerXml;
			}

			if (nodes.Count == 0)
			{
				nodes = document.SelectNodes("//Project/PropertyGroup/RootNamespace");
			}

			if (nodes.Count == 0)
			{
				nodes = document.SelectNodes("//*[local-name()='RootNamespace']");
			}

			if (nodes.Count > 0)
			{
				string retValue = nodes[0].InnerText.Trim();
				if (!string.IsNullOrEmpty(retValue))
				{
					return retValue;
				}
			}

			return Path.GetFileNameWithoutExtension(projectFilename);
		}

		/// <summary>
		/// Updates all of the specified resource files in the Visual Studio project file if they
		/// aren't already in the file.
		/// </summary>
		/// <param name="projectFilename">
		/// The full path and file name for the Visual Sutdio project.
		/// </param>
		/// <param name="resourceFiles">
		/// The list of resource files to update.
		/// </param>
		public static void UpdateProjectResourceFiles(
			string projectFilename,
			List<ResourceFile> resourceFiles)
		{
			if (projectFilename == null) throw new ArgumentNullException("projectFilename");
			if (projectFilename.Trim().Length == 0) throw new ArgumentException("projectFilename cannot be empty string");
			if (resourceFiles == null) throw new ArgumentNullException("resourceFiles");

			// Load Xml Document object model document for project
			var document = new XmlDocument();
			document.Load(projectFilename);

			// Setup Xml namespace manager
			var namespaceManager = new XmlNamespaceManager(document.NameTable);
			namespaceManager.AddNamespace("pr", GetMsBuildNamespace(document));

			foreach (var rf in resourceFiles)
			{
				// Search for the embedded resource file in the list of project files.
				string xpath = string.Format(
					"pr:Project/pr:ItemGroup/pr:EmbeddedResource[@Include=\"{0}\"]", rf.Filename);

				XmlNode embeddedResourceNode = document.SelectSingleNode(
					xpath, namespaceManager);

				if (embeddedResourceNode == null)
				{
					// Create the new node in the 2nd item group found in the project file (in the first or a new one where it has fewer)
					string xpath2 = "pr:Project/pr:ItemGroup[2]";
					XmlNode itemGroupNode = document.SelectSingleNode(
						xpath2, namespaceManager) ?? document.SelectSingleNode("pr:Project/pr:ItemGroup", namespaceManager)
						?? document.DocumentElement.AppendChild(document.CreateNode(XmlNodeType.Element, "ItemGroup", GetMsBuildNamespace(document)));

					embeddedResourceNode = document.CreateNode(XmlNodeType.Element, "EmbeddedResource", GetMsBuildNamespace(document));

					XmlAttribute includeAttribute = document.CreateAttribute("Include");
					includeAttribute.Value = rf.Filename;
					embeddedResourceNode.Attributes.Append(includeAttribute);

					itemGroupNode.AppendChild(embeddedResourceNode);

					XmlNode subTypeDesignerNode = document.CreateNode(XmlNodeType.Element, "SubType", GetMsBuildNamespace(document));
					subTypeDesignerNode.InnerText = "Designer";

					embeddedResourceNode.AppendChild(subTypeDesignerNode);

					if (rf.DependentUpon != null)
					{
						XmlNode dependentUponNode = document.CreateNode(XmlNodeType.Element, "DependentUpon", GetMsBuildNamespace(document));
						dependentUponNode.InnerText = rf.DependentUpon;

						embeddedResourceNode.AppendChild(dependentUponNode);
					}
				}
			}

			document.Save(projectFilename);
		}

		#endregion
		#region Private Methods

		private static string GetTargetFramework(string projectFilename)
		{
			var document = new XmlDocument();
			document.Load(projectFilename);

			string prXpath = "Project/PropertyGroup/TargetFramework";

			XmlNode frameworkNode = document.SelectSingleNode(prXpath);
			if (frameworkNode != null)
			{
				return frameworkNode.InnerText;
			}
		
			prXpath = "Project/PropertyGroup/TargetFrameworks";

			frameworkNode = document.SelectSingleNode(prXpath);
			if (frameworkNode != null)
			{
				return frameworkNode.InnerText;
			}

			return null;
		}

		private static string GetMsBuildNamespace(XmlDocument doc)
		{
			string msBuildNs = "http://schemas.microsoft.com/developer/msbuild/";
			string docXml = doc.OuterXml;

			if (docXml.Contains(msBuildNs))
			{
				docXml = docXml.Substring(docXml.IndexOf(msBuildNs), msBuildNs.Length + 4);
			}
			else
			{
				// A project without the MSBuild namespace (SDK-style): its elements have no namespace.
				return string.Empty;
			}

			return string.IsNullOrWhiteSpace(docXml) ? MsBuildNamespace : docXml;
		}

		#endregion
	}
}
