/*
 * The export's ids without the work directory, sent as the Parameters member of a save-results
 * request and keyed by these property names.
 */
using System.Collections.Generic;

namespace Workflow.Clients
{
    public class SaveResultsParams
    {
        public string UserSessionId { get; set; }
        public string ManagedProjectId { get; set; }
        public string PlmInstanceId { get; set; }
        public string RequestId { get; set; }
        public string TaskId { get; set; }
        public List<string> VaultItemIds { get; set; }
        public string PublishTemplateId { get; set; }
        public string VaultSessionId { get; set; }
        public string VaultUserId { get; set; }
    }
}
