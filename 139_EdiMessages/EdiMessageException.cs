namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using System.Runtime.Serialization;

/// <summary>
    /// Thrown when there is an error parsing an EDI message
    /// </summary>
    [Serializable]
    public class EdiMessageException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageException"/> class.
        /// </summary>
        public EdiMessageException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        public EdiMessageException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageException"/> class. 
        /// </summary>
        /// <param name="message">The description of the error that occurred.</param>
        /// <param name="inner">The exception that caused the current exception to be thrown.</param>
        public EdiMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageException"/> class. 
        /// </summary>
        /// <param name="info">The class that holds the serialized data.</param>
        /// <param name="context">The context information about the source.</param>
        protected EdiMessageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
