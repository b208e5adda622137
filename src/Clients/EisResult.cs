namespace Workflow.Clients
{
    /// <summary>
    /// The EIS server's answer: Error holds the server's text when Success is false.
    /// </summary>
    public class EisResult
    {
        public bool Success { get; set; }
        public string Error { get; set; }
    }

    public class EisResult<T> : EisResult
    {
        public T Data { get; set; }
    }
}
