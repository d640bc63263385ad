namespace Babylon.CopyToLocale
{
    /// <summary>
    /// Which strings CopyToLocale copies, and how.
    /// </summary>
    public class CopyToLocaleParams
    {
        public bool CopyApprovedStrings { get; set; }

        public bool CopyAutoTranslatedStrings { get; set; }

        public bool CopyErrorStrings { get; set; }

        public bool CopyToReviewStrings { get; set; }

        public CopyBehavior CopyBehavior { get; set; }

        public CopyQualitiyStatusBehavior CopyQualitiyStatusBehavior { get; set; }
    }
}
