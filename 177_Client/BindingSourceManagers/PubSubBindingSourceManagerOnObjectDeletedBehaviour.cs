/*
 * Lets a live-list binding source manager remove a row when a TEntityType business object is
 * reported deleted through the event aggregator. Initialise stores the manager and subscribes to
 * ObjectDeletedEvent<TEntityType>, so it must run before any deletions are seen. TearDown
 * unsubscribes and drops the manager. Any failure there is logged as a warning rather than
 * rethrown. The row key is the first value of the entity's primary key, which must be a Guid.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers
{
    public class PubSubBindingSourceManagerOnObjectDeletedBehaviour<TEntityType, TListItemInterface, TListItem> : ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem>
        where TEntityType : CYRETIXBusinessObject
        where TListItemInterface : class, IRecordIdentifier
        where TListItem : class, TListItemInterface, IRecordIdentifier
    {
        private ILiveListBindingSourceManager<TListItemInterface, TListItem> m_BindingSourceManager;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Each instance asks the factory for a logger named after this declaring type.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public PubSubBindingSourceManagerOnObjectDeletedBehaviour(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public void Initialise(ILiveListBindingSourceManager<TListItemInterface, TListItem> manager)
        {
            m_BindingSourceManager = manager;
            m_EventAggregator.GetEvent<ObjectDeletedEvent<TEntityType>>().Subscribe(OnObjectDeleted);
        }

        private void OnObjectDeleted(TEntityType entity)
        {
            // Objects that BusinessObjectFunctions judges null are ignored.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(entity))
            {
                // Only the first primary key value is used. A non-Guid value throws
                // InvalidCastException, and an empty key throws IndexOutOfRangeException.
                m_BindingSourceManager.RemoveFromBindingList((System.Guid) entity.PrimaryKey.Values.Cast<object>().ToArray()[0]);
            }
        }

        public void TearDown()
        {
            try
            {
                m_EventAggregator.GetEvent<ObjectDeletedEvent<TEntityType>>().Unsubscribe(OnObjectDeleted);
                // After TearDown the manager is null, so a late event delivered anyway would fail.
                m_BindingSourceManager = null;
            }
            catch (System.Exception e)
            {
                m_Logger.Warn("Exception occured while disposing f behaviour class", e);
            }
        }
    }
}
