namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Custom exception for: CODE_ERROR - Unable to lookup a code
    /// </summary>
    [Serializable]
    public class CodeLookupException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CodeLookupException"/> class.
        /// </summary>
        public CodeLookupException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeLookupException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public CodeLookupException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeLookupException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public CodeLookupException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeLookupException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected CodeLookupException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
