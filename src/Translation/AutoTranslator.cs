using System;

namespace Babylon.Translation
{
    [Flags]
    public enum AutoTranslationOverwriteOptions
    {
        None = 0,
        overwriteChanged = 1,
        overwriteAutoTranslated = 2,
        overwriteToReview = 4,
        overwriteError = 8
    };

    public enum AutoTranslationAmpersandOption
    {
        None = 0,
        StripAmpersand,
        StripAmpersandAndReinsertAtBeginning,
        StripAmpersandAndReinsertAtEndInParentheses
    }
}
