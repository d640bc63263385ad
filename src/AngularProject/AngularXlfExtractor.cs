/*
 * Runs the Angular CLI command ng extract-i18n through cmd.exe in the base directory and turns its
 * completion into a task. Output and error lines are collected by event handlers. When the process
 * exits, the task fails with XlfExtractionFailedException carrying the collected stderr if the
 * exit code is nonzero or stderr contains "error"; otherwise it completes with the base directory,
 * which also receives the extracted files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Babylon.AngularProject
{
    public class AngularXlfExtractor
    {
        private readonly string baseDirectory;
        private readonly string invariantLocale;

        public AngularXlfExtractor(string baseDirectory, string invariantLocale)
        {
            this.baseDirectory = baseDirectory ?? throw new ArgumentNullException(nameof(baseDirectory));
            this.invariantLocale = invariantLocale ?? throw new ArgumentNullException(nameof(invariantLocale));
        }

        public async Task<DirectoryInfo> ExtractXlfFilesAsync()
        {
            var workDir = new DirectoryInfo(baseDirectory);
            var tcs = new TaskCompletionSource<DirectoryInfo>();
            // EnableRaisingEvents must be set, or Exited never fires and the task never completes.
            var process = new Process {EnableRaisingEvents = true};
            process.StartInfo = new ProcessStartInfo
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = "cmd.exe",
                WorkingDirectory = baseDirectory,
                Arguments = 
                    $"/C cd \"{workDir.FullName}\" " +
                    $"&& ng extract-i18n --progress=false " +
                    $"--output-path=\"{workDir.FullName}\"",
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            string errorMessage = string.Empty;
            string output = string.Empty;

            process.OutputDataReceived += (sender, args) =>
            {
                if (!string.IsNullOrEmpty(args.Data))
                {
                    output += args.Data + Environment.NewLine;
                }
            };

            process.ErrorDataReceived += (sender, args) =>
            {
                if (!string.IsNullOrEmpty(args.Data))
                {
                    errorMessage += args.Data + Environment.NewLine;
                }
            };

            process.Exited += (sender, args) =>
            {
                // The parameterless WaitForExit also waits for the redirected streams to drain, so
                // errorMessage is complete before it is checked.
                process.WaitForExit(); // lets the output handlers finish
                // The text check is case-sensitive, so a line containing only "Error" does not
                // fail the run by itself.
                if (process.ExitCode != 0 ||errorMessage.Contains("error"))
                {
                    tcs.SetException(new XlfExtractionFailedException(errorMessage));
                }
                else
                {
                    tcs.SetResult(workDir);
                }

                process.Dispose();
            };

            process.Start();
            // Asynchronous reading may only begin after Start; without it the handlers never
            // receive lines.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            return await tcs.Task;
        }
    }
}
