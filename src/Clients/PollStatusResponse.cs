/*
 * The Data payload of a poll answer, read from its IsCompleted key.
 */
namespace Workflow.Clients
{
    public class PollStatusResponse
    {
        public bool IsCompleted { get; set; }
    }
}
