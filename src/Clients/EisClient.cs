/*
 * Wraps the EIS calls a publish makes: exporting a project structure, polling a task, downloading
 * the resulting archive and sending back saved results. Export, poll and save go through Send,
 * which turns a body into JSON and reads the answer into an EisResult or a subclass of it.
 * Download reads the raw bytes itself. Poll and download send the same three ids as an escaped
 * query built by Query. Every path is relative and is resolved against the shared HttpClient's
 * BaseAddress, so that address needs a trailing slash for the eis/ prefix to follow it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Workflow.Clients
{
    /// <summary>
    /// Talks JSON over HTTP to the EIS server at the HttpClient's BaseAddress. A non-success HTTP
    /// answer gives an unsuccessful result carrying the answer's text.
    /// </summary>
    public class EisClient
    {
        private readonly HttpClient httpClient;

        public EisClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public Task<EisResult> ExportProjectStructure(ExportProjectStructureParams exportParams)
        {
            return Send<EisResult>(HttpMethod.Post, "eis/exportProjectStructure", exportParams);
        }

        public Task<EisResult<PollStatusResponse>> PollStatus(string sessionId, string requestId, string taskId)
        {
            return Send<EisResult<PollStatusResponse>>(HttpMethod.Get, "eis/pollStatus" + Query(sessionId, requestId, taskId), null);
        }

        /// <summary>
        /// Writes the archive the server answers with to zipFile.
        /// </summary>
        public async Task<EisResult> DownloadProject(string sessionId, string zipFile, string requestId, string taskId)
        {
            using (var response = await httpClient.GetAsync("eis/downloadProject" + Query(sessionId, requestId, taskId)))
            {
                if (!response.IsSuccessStatusCode)
                {
                    // On failure the body is read as text, not bytes, so the caller gets the
                    // server's message and no file is written.
                    return new EisResult { Success = false, Error = await response.Content.ReadAsStringAsync() };
                }

                // The whole archive is held in memory before it is written, and any existing file
                // at zipFile is overwritten.
                File.WriteAllBytes(zipFile, await response.Content.ReadAsByteArrayAsync());
                return new EisResult { Success = true };
            }
        }

        /// <summary>
        /// Sends the contents of the save file and the status file with the parameters.
        /// </summary>
        public Task<EisResult> SaveResults(SaveResultsParams saveResultsParams, string saveFile, string statusFile)
        {
            // The anonymous object becomes JSON keyed Parameters, SaveFile and StatusFile. Both
            // files are read whole before the request is sent, so a missing file throws here
            // rather than giving an unsuccessful result.
            return Send<EisResult>(HttpMethod.Post, "eis/saveResults", new
            {
                Parameters = saveResultsParams,
                SaveFile = File.ReadAllText(saveFile),
                StatusFile = File.ReadAllText(statusFile)
            });
        }

        private static string Query(string sessionId, string requestId, string taskId)
        {
            // Each id is percent-escaped, so an id containing & or = cannot split the query. A
            // null id makes Uri.EscapeDataString throw ArgumentNullException.
            return "?sessionId=" + Uri.EscapeDataString(sessionId) +
                   "&requestId=" + Uri.EscapeDataString(requestId) +
                   "&taskId=" + Uri.EscapeDataString(taskId);
        }

        private async Task<T> Send<T>(HttpMethod method, string path, object body) where T : EisResult, new()
        {
            var request = new HttpRequestMessage(method, path);
            // Polls pass a null body, so a GET goes out with no content and no content type.
            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }

            using (var response = await httpClient.SendAsync(request))
            {
                // The body is read before the status check so the same text serves as the error
                // message or as the JSON to deserialize.
                var text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    // The new() constraint lets a failure come back as the caller's own type, e.g.
                    // an EisResult<PollStatusResponse> whose Data stays null.
                    return new T { Success = false, Error = text };
                }

                // On a success status, Success and Error come from the JSON itself, so a 200
                // answer carrying Success false still reaches the caller as a failure.
                return JsonConvert.DeserializeObject<T>(text);
            }
        }
    }
}
