/*
 * Thrown by EdaPublishProcess when an export, poll, download or result upload fails, wrapping the
 * original error.
 */
using System;

namespace Workflow.EDA
{
    public class EdaPublishException : Exception
    {
        public EdaPublishException()
        {
        }

        public EdaPublishException(string message) : base(message)
        {
        }

        public EdaPublishException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
