/*
 * Source control steps as the exporter uses them: CheckOut before rewriting a file, Create for a
 * new one, CheckIn once at the end.
 */
namespace Babylon.SCMIntegration
{
    public enum SCMOperation
    {
        Create = 0,
        CheckOut,
        CheckIn
    }

    public interface ISCMIntegration
    {
        void CheckIn();
        void CheckOut(string projectFileName, string filename);
        void Create(string projectFileName, string filename);

        string Log { get; }
    }
}
