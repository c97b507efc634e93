using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows
{
    /// <summary>
    /// The exception that is thrown when all retries have been exceeded.
    /// </summary>
    [Serializable]
    public class OrchestrationEngineWorkflowException : Exception
    {
        /// <summary>
        /// Initialises an instance of <see cref="OrchestrationEngineWorkflowException" />.
        /// </summary>
        public OrchestrationEngineWorkflowException()
        {
        }

        /// <summary>
        /// Initialises an instance of <see cref="OrchestrationEngineWorkflowException" /> with the message provided.
        /// </summary>
        /// <param name="message">
        /// The Message 
        /// </param>
        public OrchestrationEngineWorkflowException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initialises an instance of <see cref="OrchestrationEngineWorkflowException" /> with the message and innerException provided.
        /// </summary>
        /// <param name="message">
        /// The Message 
        /// </param>
        /// <param name="inner">
        /// An exception that is the cause of the current exception 
        /// </param>
        public OrchestrationEngineWorkflowException(string message, Exception inner) : base(message, inner)
        {
        }

        protected OrchestrationEngineWorkflowException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
