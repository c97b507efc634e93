/*
 * Exception type carrying only a message and an optional inner exception; with [Serializable], the
 * protected serialization constructor lets runtime serialization rebuild it.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Common
{
    [Serializable]
    public class InvalidPropertyValueException : Exception
    {
        public InvalidPropertyValueException()
        {
        }

        public InvalidPropertyValueException(string message)
            : base(message)
        {
        }

        public InvalidPropertyValueException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected InvalidPropertyValueException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
