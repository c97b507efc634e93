/*
 * Declares an exception type that adds no data of its own and only forwards the standard message
 * and inner-exception constructors to System.Exception.
 */
namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters
{
    public class CdsDeclarationSearchSaveFailedException : System.Exception
    {
        #region Constructors
        public CdsDeclarationSearchSaveFailedException() { }

        public CdsDeclarationSearchSaveFailedException(string message) : base(message) { }

        /// <summary>
        /// Lets base Exception restore message and inner exception from SerializationInfo during
        /// deserialization.
        /// </summary>
        protected CdsDeclarationSearchSaveFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Keeps the causing exception reachable through InnerException.
        /// </summary>
        public CdsDeclarationSearchSaveFailedException(string message, System.Exception innerException) : base(message, innerException) { }
        #endregion
    }
}
