namespace Babylon.Outsourcing
{
    /// <summary>
    /// What happened to one string of a returned translation package when it was imported.
    /// </summary>
    public class TranslationJobImportResultItem
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string ProjectName { get; set; }
        public string ResourceName { get; set; }
        public string Locale { get; set; }
    }
}
