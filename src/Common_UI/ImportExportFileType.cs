/*
 * Kinds of file used for import and export: Excel or XLIFF.
 */
namespace Babylon.Common_UI
{
    public enum ImportExportFileType
    {
        Excel,
        Xliff
    }
}
