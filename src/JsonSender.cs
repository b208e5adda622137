/*
 * Posts a JSON string synchronously by blocking on the async call of a shared HttpClient. Any
 * non-success answer becomes an HttpRequestException from EnsureSuccessStatusCode, and the
 * response is disposed without its body being read.
 */
using System.Net.Http;
using System.Text;

namespace Workflow
{
    public class JsonSender
    {
        private readonly HttpClient httpClient;

        public JsonSender(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        /// <summary>
        /// Throws when the answer is not a success status.
        /// </summary>
        public void PostJson(string uri, string json)
        {
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            using (var response = httpClient.PostAsync(uri, content).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
