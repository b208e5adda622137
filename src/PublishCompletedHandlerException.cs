/*
 * Thrown when reporting a publish outcome fails. Publish rethrows it without reporting again,
 * unlike other exceptions.
 */
using System;

namespace Workflow.EDA
{
    public class PublishCompletedHandlerException : Exception
    {
        public PublishCompletedHandlerException()
        {
        }

        public PublishCompletedHandlerException(string message) : base(message)
        {
        }

        public PublishCompletedHandlerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
