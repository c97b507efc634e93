using System;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// The return value of a logged service operation, matched to its request by the correlation state
    /// </summary>
    public class ResponseMessage
    {
        public Guid CorrelationState { get; set; }

        public object ReturnValue { get; set; }

        public DateTime ResponseTime { get; set; }
    }
}
