/*
 * Defines an exception with no behaviour beyond Exception, giving the usual empty, message,
 * message-plus-inner and serialization constructors.
 */
using System;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    public class DeclarationSearchSaveFailedException : Exception
    {
        public DeclarationSearchSaveFailedException()
        {
        }

        public DeclarationSearchSaveFailedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, so instances can be deserialized.
        /// </summary>
        protected DeclarationSearchSaveFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public DeclarationSearchSaveFailedException(string message, Exception innerException) 
            : base(message, innerException)
        {
        }
    }
}
