namespace XliffParser
{
    /// <summary>
    /// The tool dialect of an XLIFF file. Only plain XLIFF 1.2 is written.
    /// </summary>
    public enum XliffDialect
    {
        Unknown
    }
}
