/*
 * One publish outcome. When reported, Message wins over ErrorMessage.
 */
namespace Workflow.EDA
{
    public class EdaPublishResult
    {
        public EdaPublishStatus Status { get; set; }
        public string ErrorMessage { get; set; }
        public string Message { get; set; }
    }
}
