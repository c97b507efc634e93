using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Service.Common.Services
{
    /// <summary>
    /// Find the target processor for the business object and send the message to it.
    /// </summary>
    public interface ISendMessageService
    {
        /// <summary>
        /// Find the target processor for the business object and send the message to it.
        /// </summary>
        /// <param name="businessObject">The business object that needs to be processed.</param>
        /// <param name="processUri">An optional custom URI</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        /// <remarks>
        /// A URI will be constructed for the business object if the processUri param is left blank
        /// </remarks>
        /// <returns>True if the message was sent successfully</returns>
        bool Send(CYRETIXBusinessObject businessObject, string processUri, PersistenceManager persistenceManager);

        /// <summary>
        /// Send a message for the specified business object. Don't send any ( or empty) MessageSubType.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="gateway">The gateway.</param>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType, PersistenceManager persistenceManager);
        
        /// <summary>
        /// Send a message for the specified business object.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="gateway">The gateway.</param>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="messageSubType">Type of the message sub.</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType, string messageSubType, PersistenceManager persistenceManager);

        /// <summary>
        /// Find the target processor for the business object and send the message to it.
        /// </summary>
        /// <param name="primaryKey">The primary key</param>
        /// <param name="businessObjectType">Type of the business object.</param>
        /// <param name="processUri">The processUri</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        bool Send(System.Guid primaryKey, System.Type businessObjectType, string processUri, PersistenceManager persistenceManager);
    }
}
