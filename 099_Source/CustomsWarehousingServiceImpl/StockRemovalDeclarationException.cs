using System;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// A Custom Exception for Errors which occure in this service
    /// </summary>
    [Serializable]
    public class StockRemovalDeclarationException : Exception
    {
        /// <summary>
        /// <see cref="T:System.Exception" /> class with default properties.
        /// </summary>
        public StockRemovalDeclarationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Exception" /> class with a specified error message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <remarks>
        ///   <PropertyGroup>
        ///     <PropertyItem>
        ///       <PropertyName>Message</PropertyName>
        ///       <PropertyValue>The error message that explains the reason for the exception.</PropertyValue>
        ///     </PropertyItem>
        ///   </PropertyGroup>
        /// </remarks>
        public StockRemovalDeclarationException(string message) : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <remarks>
        ///   <PropertyGroup>
        ///     <PropertyItem>
        ///       <PropertyName>Message</PropertyName>
        ///       <PropertyValue>The error message that explains the reason for the exception.</PropertyValue>
        ///     </PropertyItem>
        ///     <PropertyItem>
        ///       <PropertyName>InnerException</PropertyName>
        ///       <PropertyValue>The exception that is the cause of the current exception. If the <paramref name="innerException" /> parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</PropertyValue>
        ///     </PropertyItem>
        ///    </PropertyGroup>
        /// </remarks>
        public StockRemovalDeclarationException(string message, Exception innerException) : base(message, innerException)
        {
        }

    }
}
