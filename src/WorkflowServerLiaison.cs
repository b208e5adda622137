using System;
using System.Net.Http;

namespace Workflow
{
    /// <summary>
    /// The workflow server at the HttpClient's BaseAddress.
    /// </summary>
    public class WorkflowServerLiaison
    {
        private readonly Uri address;

        public WorkflowServerLiaison(HttpClient httpClient)
        {
            address = httpClient.BaseAddress;
            JsonSender = new JsonSender(httpClient);
        }

        public JsonSender JsonSender { get; }

        public Uri CustomWorkflowAddress(string path)
        {
            // If BaseAddress has no trailing slash, its last segment is replaced; a path starting
            // with '/' replaces the whole base path.
            return new Uri(address, path);
        }
    }
}
