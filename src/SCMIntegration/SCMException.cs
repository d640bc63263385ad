/*
 * Carries the file, project file and SCM operation of a failed source control command alongside
 * its message, exposing them as read-only properties that only the constructor sets.
 */
using System;

namespace Babylon.SCMIntegration
{
    public class SCMException : System.ApplicationException
    {
        private string _filename;
        private string _projectFilename;
        private SCMOperation _operation;
        public string Filename { get { return _filename; } }
        public string ProjectFilename { get { return _projectFilename; } }
        public SCMOperation Operation { get { return _operation; } }

        public SCMException(string message, string filename, string projectFilename, SCMOperation operation)
            : base(message)
        {
            // A null file or project file name throws ArgumentNullException before any field is
            // set.
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (projectFilename == null)
                throw new ArgumentNullException("projectFilename");
            _filename = filename;
            _projectFilename = projectFilename;
            _operation = operation;
        }
    }
}
