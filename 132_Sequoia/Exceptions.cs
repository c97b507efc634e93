/*
 * Defines the engine's own exception type with the standard constructors, so orchestration
 * failures can be raised and caught apart from other exceptions.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common
{
    [Serializable]
    public class OrchestrationEngineException : Exception
    {
        public OrchestrationEngineException()
        { }
        public OrchestrationEngineException(string message)
            : base(message)
        { }
        public OrchestrationEngineException(string message, Exception inner)
            : base(message, inner)
        { }
        /// <summary>
        /// Lets a serialized instance be rebuilt when it is deserialized.
        /// </summary>
        protected OrchestrationEngineException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        { }
    }
}
