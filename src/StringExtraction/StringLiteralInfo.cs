namespace Babylon.StringExtraction
{
    /// <summary>
    /// Reprsents a hard-coded string
    /// </summary>
    internal class StringLiteralInfo
    {
        /// <summary>
        /// Gets or sets the hard-coded string value
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Gets or sets the start position of the hard-coded string in the source code
        /// </summary>
        public int SpanStart { get; set; }
        /// <summary>
        /// Gets or sets the end position of the hard-coded string in the source code
        /// </summary>
        public int SpanEnd { get; set; }
        /// <summary>
        /// Gets or sets the programming language
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// Gets or sets the resource name which is used as a key in the xliff file
        /// </summary>
        public string ResourceName { get; set; }
        /// <summary>
        /// Gets or sets the absolute source code file name 
        /// </summary>
        public string SourceCodeFileAbsolute { get; set; }
        /// <summary>
        /// Gets or sets the project relative source code file name
        /// </summary>
        public string SourceCodeFileRelative { get; set; }
        /// <summary>
        /// Gets or sets the class name
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// Gets or sets the namespace
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// Gets or sets the literal category
        /// </summary>
        public LiteralCategory Category { get; set; }
        /// <summary>
        /// Gets or sets if the literal should be extracted
        /// </summary>
        public bool Extract { get; set; }
        /// <summary>
        /// Gets the lenght of the literal string
        /// </summary>
        public int Lenght
        {
            get { return this.SpanEnd - this.SpanStart; }
        }
    }
}
