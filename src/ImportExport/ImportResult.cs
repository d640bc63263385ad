/*
 * Outcome codes for one imported row; FileImporter sets None, UnknownProject,
 * ResourceStringNotFound and InvalidOrMissingNames.
 */
namespace Babylon.ImportExport
{
    #region enums

    public enum ImportResult
    {
        None,
        UnknownProject,
        ResourceStringNotFound,
        LocaleNotFound,
        InvalidResourceStringName,
        InvalidLocaleName,
        InvalidOrMissingNames,
        TranslationPrevented
    }

    #endregion
}
