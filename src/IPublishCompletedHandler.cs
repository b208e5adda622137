namespace Workflow.EDA
{
    /// <summary>
    /// Told once at the end of every publish, whatever its outcome.
    /// </summary>
    public interface IPublishCompletedHandler
    {
        void Handle(EdaPublishData publishData, EdaPublishResult result);
    }
}
