using System;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    /// <summary>
    /// The first parameter of a logged service operation, as it arrives
    /// </summary>
    public class RequestMessage
    {
        public string OperationName { get; set; }

        public Guid CorrelationState { get; set; }

        public object Parameter { get; set; }

        public DateTime DateTime { get; set; }
    }
}
