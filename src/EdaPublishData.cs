/*
 * Holds the identifiers of one publish request, read from workflow parameters. Each field comes
 * from a required-parameter getter. The Items list also decides which completion event is
 * reported: an empty list reports an initialise event rather than a publish event.
 */
using System.Collections.Generic;
using Workflow.Util.Params;

namespace Workflow.EDA
{
    public class EdaPublishData
    {
        public string ProcessInstanceId { get; set; }
        /// <summary>
        /// Sent as the item ids to export and save. A count of zero makes
        /// WorkflowPublishCompletedHandler send "PlmInitialiseComplete".
        /// </summary>
        public List<string> Items { get; set; }
        public string ProjectId { get; set; }
        public string PlmInstanceId { get; set; }
        public string RequestId { get; set; }
        public string TaskId { get; set; }
        public string TemplateId { get; set; }

        public static EdaPublishData BuildFromParameters(ParametersHelper parametersHelper)
        {
            return new EdaPublishData
                   {
                           ProcessInstanceId = parametersHelper.GetRequiredStringParameter("PROCESS_INSTANCE_ID"),
                           Items = parametersHelper.GetRequiredListParameter("ITEMS"),
                           ProjectId = parametersHelper.GetRequiredStringParameter("PROJECT_ID"),
                           PlmInstanceId = parametersHelper.GetRequiredStringParameter("PLM_INSTANCE_ID"),
                           RequestId = parametersHelper.GetRequiredStringParameter("REQUEST_ID"),
                           TaskId = parametersHelper.GetRequiredStringParameter("TASK_ID"),
                           TemplateId = parametersHelper.GetRequiredStringParameter("TEMPLATE_ID")
                   };
    }
    }
}
