using System;

namespace XliffParser
{
    /// <summary>
    /// An XLIFF file that could not be loaded or saved.
    /// </summary>
    public class XliffFileError
    {
        public XliffFileError(string xliffFilePath, Exception ex)
        {
            XliffFilePath = xliffFilePath;
            Ex = ex;
        }

        public string XliffFilePath { get; }

        public Exception Ex { get; }
    }
}
