using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Babylon.SCMIntegration
{
    /// <summary>
    /// Implements the ISCMIntegration interface using a command line call of an external tool.
    /// </summary>
    public class CommandLineInterface : ISCMIntegration
    {
       

        struct FileInfo
        {
            public string ProjectFilename;
            public string Filename;
            public SCMOperation Operation;
        }

        private string _createCommand;
        private string _checkOutCommand;
        private string _checkInCommand;
        private string _solutionFilename;
        private bool _usePowerShell;

        List<FileInfo> _checkedoutFiles = new List<FileInfo>();
        bool _enabled = true;

        private string _log = string.Empty;
        public string Log
        {
            get
            {
                return _log;
            }
        }

        /// <summary>
        /// Constructs a new SCM command line interface.
        /// </summary>
        /// <param name="createCommand">The command to create/add a new file. Use $0 into the command string to inject the filename.</param>
        /// <param name="checkoutCommand">The command to checkout a file from the SCM. Use $0 into the command string to inject the filename.</param>
        /// <param name="checkinCommand">The command to checkin all checked out files into the SCM. Use $0 into the command string to inject the filename.</param>
        /// <param name="solutionFilename">The solution filename.</param>
        public CommandLineInterface(bool usePowerShell, string createCommand, string checkoutCommand, string checkinCommand, string solutionFilename, bool enableSCM)
        {
            _createCommand = createCommand;
            _checkOutCommand = checkoutCommand;
            _checkInCommand = checkinCommand;
            _solutionFilename = solutionFilename;
            _usePowerShell = usePowerShell;
            _enabled = enableSCM;
        }


        #region ISCMIntegration Members

        /// <summary>
        /// Creates and (automatically adds) a new file to the Software Configuration Management.
        /// </summary>
        /// <param name="filename">The filename of the new file.</param>
        public void Create(string projectFileName, string filename)
        {
            if (_enabled)
            {
                FileInfo fileInfo = new FileInfo();
                fileInfo.ProjectFilename = projectFileName;
                fileInfo.Filename = filename;
                fileInfo.Operation = SCMOperation.Create;
                ExecuteCommand(SCMOperation.Create, fileInfo);

                _checkedoutFiles.Add(fileInfo);
            }
        }

        /// <summary>
        /// Checks out a file from the Software Configuration Management.
        /// </summary>
        /// <param name="filename">The filename of the file to be checked out.</param>
        public void CheckOut(string projectFileName, string filename)
        {
            if (_enabled)
            {
                FileInfo fileInfo = new FileInfo();
                fileInfo.ProjectFilename = projectFileName;
                fileInfo.Filename = filename;
                fileInfo.Operation = SCMOperation.CheckOut;
                ExecuteCommand(SCMOperation.CheckOut, fileInfo);

                _checkedoutFiles.Add(fileInfo);
            }
        }

        /// <summary>
        /// Checkin all checked out files into the Software Configuration Management (if necessary).
        /// </summary>
        public void CheckIn()
        {
            if (_enabled)
            {
                foreach (FileInfo fileInfo in _checkedoutFiles)
                {
                    ExecuteCommand(SCMOperation.CheckIn, fileInfo);
                }

                _checkedoutFiles.Clear();
            }
        }

        #endregion

        private void ExecuteCommand(SCMOperation operation, FileInfo file)
        {
            // determine command string
            string cmd = null;
            switch (operation)
            {
                case SCMOperation.CheckOut:
                    cmd = _checkOutCommand;
                    break;
                case SCMOperation.Create:
                    cmd = _createCommand;
                    break;
                case SCMOperation.CheckIn:
                    cmd = _checkInCommand;
                    break;
            }

            if (cmd == null || cmd.Trim() == String.Empty)
            {
                return;
            }


            if (!System.IO.Path.IsPathRooted(cmd))
            {
                // push scmcmd into solution path
                cmd = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_solutionFilename), cmd);
            }

            string arguments = String.Format("\"{0}\" \"{1}\" {2}", file.Filename, file.ProjectFilename, operation.ToString());

            if (_usePowerShell)
            {
                arguments = cmd + " " + arguments;
                cmd = "Powershell.exe";
            }

            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = cmd;
                    process.StartInfo.Arguments = arguments;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.Start();
                    _log += process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                throw new SCMException(ex.Message, file.Filename, file.ProjectFilename, operation);
            }
        }
    }
}
