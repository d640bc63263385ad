/*
 * Holds a physical path, a logical path and a programming language for one item.
 */
namespace Babylon.Preview
{
    public class PreviewDataItem
    {
        public string PhysicalPath { get; set; }
        public string LogicalPath { get; set; }
        public ProjectProgrammingLanguage Language { get; set; }
    }
}
