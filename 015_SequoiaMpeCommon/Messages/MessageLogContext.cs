/*
 * Builds an in-memory message log record for one entity and user, then stores it through a service
 * proxy resolved from the Unity container. The constructor fills the record's identifying fields
 * and timestamps. UpsertMessageLog must then be called to store the record: its first call creates
 * the record and later calls update it. A per-instance flag tracks whether the record is new, so
 * each context follows a single record.
 */
using System;
using System.Linq;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Mpe.Common.Proxies;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class MessageLogContext
    {
        #region Public Properties

        public IMessageLog MessageLog { get; private set; }

        #endregion

        #region Constructor(s)

        public MessageLogContext(IUnityContainer unityContainer, ISequoiaEntity entityToLog, ICredential user)
        {
            m_UnityContainer = unityContainer;
            var domainEntitiesFactory = m_UnityContainer.Resolve<IDomainEntitiesProvider>();
            MessageLog = domainEntitiesFactory.CreateSequoiaEntity<IMessageLog>();
            string entityTypeName;

            // The entity's type name is the assembly-qualified name of its first interface other
            // than the two base ones; if no other interface exists, the concrete type's name is
            // used instead.
            var entityInterface = entityToLog.GetType().GetInterfaces().ToList().FirstOrDefault(x => x != typeof(ISequoiaEntity) && x != typeof(IUniqueIdentifier));
            if (entityInterface == null)
            {
                Logger.Debug(x=>x.Message("Unable to determine Domain implementation interface for entity"));
                entityTypeName = entityToLog.GetType().AssemblyQualifiedName;
            }
            else
            {
                entityTypeName = entityInterface.AssemblyQualifiedName;
            }

            Logger.Debug(x=>x.Message("Setting EntityType to [{0}]",entityTypeName));
            MessageLog.EntityType = entityTypeName;
            MessageLog.EntityId = entityToLog.Id;
            // These start as empty strings rather than null; MessageSender later sets State to
            // "Queued" or "Sent".
            MessageLog.Direction = string.Empty;
            MessageLog.ProcessUri = string.Empty;
            MessageLog.State = string.Empty;
          
            MessageLog.CreatedOn = DateTime.Now;
            // Guid.Empty is stored as null, so a credential without a real user id leaves UserId
            // unset.
            MessageLog.UserId = user.UserId == Guid.Empty ? null : new Guid?(user.UserId);
            MessageLog.ModifiedOn = MessageLog.CreatedOn;

            m_MessageLogServiceProxy = unityContainer.Resolve<IMessageLogServiceProxy>();
            m_MessageLogIsNew = true;
        }

        #endregion

        #region Public Methods
        
        public IMessageLog GetMessageLogFromMessageLogId(Guid messageLogId)
        {
            Check.ArgumentNotEmptyGuid(messageLogId, "messageLogId");
            throw new NotImplementedException("Implement when needed!");
        }

        public void UpsertMessageLog(IMessageLog messageLogToUpdate)
        {
            Check.ArgumentNotNull(messageLogToUpdate, "messageLogToUpdate");
            // On the first call the proxy's return value replaces MessageLog, and the flag then
            // turns every later call into an update. If CreateMessageLog throws, the flag stays
            // true and the next call tries to create again.
            if (m_MessageLogIsNew)
            {
                Logger.Debug("Creating a new message log record...");
                MessageLog = m_MessageLogServiceProxy.CreateMessageLog(messageLogToUpdate);
                m_MessageLogIsNew = false;
            }
            else
            {
                Logger.Debug("Updating an existing message log record...");
                m_MessageLogServiceProxy.UpdateMessageLog(messageLogToUpdate);
            }
        }

        #endregion

        #region Private Members

        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        private bool m_MessageLogIsNew;
        private readonly IMessageLogServiceProxy m_MessageLogServiceProxy;

        #endregion
    }
}
