namespace Babylon.CopyToLocale
{
    /// <summary>
    ///  Defines how to copy Text with higher or equal quality status
    /// </summary>
    public enum CopyBehavior
    {
        CopyOnlyIfDestinationQualityStatusIsNotApproved,
        CopyOnlyIfDestinationIsEmpty,
        CopyAll
    }
    /// <summary>
    /// Defines how to deal with the source Quality Status: keep it or change it to review 
    /// or copy it only to a cell where there is no value (see above)
    /// </summary>
    public enum CopyQualitiyStatusBehavior
    {
        CopyQualityStatusFromSource,
        SetQualityStatusToReview,
    }
}
