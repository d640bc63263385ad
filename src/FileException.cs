using System;

namespace Babylon
{
    /// <summary>
    /// A file could not be accessed, found or read.
    /// </summary>
    public class FileException : ApplicationException
    {
        private string _filename;
        public string Filename { get { return _filename; } }

        public FileException(string message, string filename)
            : base(message)
        {
            _filename = filename;
        }
    }

    public class FileAccessException : FileException
    {
        public FileAccessException(string message, string filename)
            : base(message, filename)
        {
        }
    }

    public class FileReadException : FileException
    {
        public FileReadException(string message, string filename)
            : base(message, filename)
        {
        }
    }

    public class FileNotFoundException : FileException
    {
        public FileNotFoundException(string message, string filename)
            : base(message, filename)
        {
        }
    }
}
