namespace Babylon.ResourcesProvider
{
    public enum ResourceStorageOperationResult
    {
        Success = 0,
        Error
    }

    /// <summary>
    /// The result of writing or reading one storage location (a file) of a project.
    /// </summary>
    public class ResourceStorageOperationResultItem
    {
        public ResourceStorageOperationResultItem(string storageLocation)
        {
            StorageLocation = storageLocation;
        }

        public string StorageLocation { get; set; }

        public string ProjectName { get; set; }

        public ResourceStorageOperationResult Result { get; set; }

        public string Message { get; set; }
    }

    public delegate void ResourceStorageOperationResultDelegate(ResourceStorageOperationResultItem item);
}
