namespace Babylon.Outsourcing
{
    public delegate void TranslationJobImportResultDelegate(TranslationJobImportResultItem item);
}
