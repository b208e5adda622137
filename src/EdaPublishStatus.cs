/*
 * The three outcomes of a publish. Program exits with 0 only for Success.
 */
namespace Workflow.EDA
{
    public enum EdaPublishStatus
    {
        Success,
        Error,
        Cancel
    }
}
