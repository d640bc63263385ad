using System;

namespace Babylon.AngularProject
{
    /// <summary>
    /// Raised when "ng extract-i18n" fails to produce the xlf files.
    /// An ApplicationException, so that the handlers reporting project errors show it.
    /// </summary>
    public class XlfExtractionFailedException : ApplicationException
    {
        public XlfExtractionFailedException(string message)
            : base(message)
        {
        }
    }
}
