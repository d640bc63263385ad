using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Babylon.Properties;
using Babylon.VSProject;

namespace Babylon.LocAssemblyProject
{
    /// <summary>
    /// Builds the satellite resource assemblies of Visual Studio projects: resgen turns the strings of each
    /// resource file and locale into a .resources file, al links them into &lt;locale&gt;/&lt;AssemblyName&gt;.resources.dll.
    /// </summary>
    public class SatelliteAssemblyGenerator
    {
        private readonly Action<string> _log;

        public SatelliteAssemblyGenerator(Action<string> log)
        {
            _log = log;
        }

        /// <summary>
        /// Generates one assembly per project and locale that has translations; returns how many were generated.
        /// </summary>
        public int Generate(IEnumerable<VSLocalizationProject> projects, IEnumerable<string> locales, string outputDirectory)
        {
            string al = string.IsNullOrWhiteSpace(Settings.Default.AlPath) ? "al" : Settings.Default.AlPath;
            if (Directory.Exists(al))
            {
                al = Path.Combine(al, File.Exists(Path.Combine(al, "al.exe")) ? "al.exe" : "al");
            }
            string tempDir = Path.Combine(Path.GetTempPath(), "babylon" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempDir);
            int count = 0;
            try
            {
                foreach (VSLocalizationProject project in projects)
                {
                    foreach (string locale in locales)
                    {
                        var embeds = new List<string>();
                        foreach (ResourceItemList items in ResourceItemListTools.GetAllResourceItemsGroupedByFilename(project.Items))
                        {
                            string resx = "r" + embeds.Count + "." + locale + ".resx";
                            File.Delete(Path.Combine(tempDir, resx));
                            ResourceFileIO.UpdateResourceFile(resx, tempDir, items);
                            if (!File.Exists(Path.Combine(tempDir, resx)))
                            {
                                continue;
                            }

                            string manifestName = (string.IsNullOrEmpty(items[0].Namespace) || string.IsNullOrEmpty(items[0].ClassName)
                                ? project.RootNamespace + "." + Path.ChangeExtension(items[0].ResourceName, null).Replace('\\', '.').Replace('/', '.')
                                : items[0].Namespace + "." + items[0].ClassName) + "." + locale + ".resources";
                            Run("resgen", $"\"{Path.Combine(tempDir, resx)}\" \"{Path.Combine(tempDir, manifestName)}\"", project.AssemblyName);
                            embeds.Add($"/embed:\"{Path.Combine(tempDir, manifestName)}\",{manifestName}");
                        }

                        if (embeds.Count == 0)
                        {
                            continue;
                        }

                        string output = Path.Combine(outputDirectory, locale, project.AssemblyName + ".resources.dll");
                        Directory.CreateDirectory(Path.GetDirectoryName(output));
                        try
                        {
                            Run(al, $"/t:lib /culture:{locale} /out:\"{output}\" {string.Join(" ", embeds)}", project.AssemblyName);
                        }
                        catch (Win32Exception)
                        {
                            throw new ApplicationException(string.Format(Resources.err_AlNotFound, al));
                        }

                        _log?.Invoke(string.Format(Resources.txt_CommandLineAssemblyGenerated, project.AssemblyName, locale, output));
                        count++;
                    }
                }
            }
            finally
            {
                Directory.Delete(tempDir, true);
            }

            return count;
        }

        private static void Run(string program, string arguments, string module)
        {
            var startInfo = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new ApplicationException(string.Format(Resources.txt_SatelliteAssemblyGenerationError, module, output));
                }
            }
        }
    }
}
