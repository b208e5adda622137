/*
 * Reports a finished publish to the workflow server by posting JSON to its completeEdaPublish
 * address. Only Success is sent as SUCCESS, so Cancel is reported as ERROR. Message is preferred
 * over ErrorMessage. Only a failure of the post itself is wrapped in
 * PublishCompletedHandlerException, which Publish rethrows without a second report.
 */
using System;
using Newtonsoft.Json;

namespace Workflow.EDA
{
    public class WorkflowPublishCompletedHandler : IPublishCompletedHandler
    {
        private readonly WorkflowServerLiaison workflow;

        public WorkflowPublishCompletedHandler(WorkflowServerLiaison workflow)
        {
            this.workflow = workflow;
        }

        public void Handle(EdaPublishData publishData, EdaPublishResult result)
        {
            // The anonymous member names become JSON keys exactly as written, mixed case included.
            var request = new
            {
                event_type = publishData.Items.Count == 0 ? "PlmInitialiseComplete" : "PlmPublishComplete",
                EventStatus = result.Status == EdaPublishStatus.Success ? "SUCCESS" : "ERROR",
                plm_version = "v1.0",
                plm_message = result.Message ?? result.ErrorMessage,
                requestId = publishData.RequestId,
                taskId = publishData.TaskId
            };

            var json = JsonConvert.SerializeObject(request);
            var completeUri = workflow.CustomWorkflowAddress("/plm/completeEdaPublish");
            // Serialization and address building happen before this try, so their errors are not
            // wrapped.
            try
            {
                workflow.JsonSender.PostJson(completeUri.AbsoluteUri, json);
            }
            catch (Exception ex)
            {
                throw new PublishCompletedHandlerException("Failed to advance publish process", ex);
            }
        }
    }
}
