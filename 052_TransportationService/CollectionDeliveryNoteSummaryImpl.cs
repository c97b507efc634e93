/*
 * Builds one flat list of note summaries for a parent entity by reading collection-note and
 * delivery-note summary records from the transportation data provider and turning each record into
 * a domain summary entity. Collection-note summaries come first in the list, then delivery-note
 * summaries. Both readers are lazy iterators that the public method drains at once with AddRange.
 * Each entity is created through the domain entities provider, gets its matching properties copied
 * from the record, and then gets an identifier typed by which kind of note it came from.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService
{
    internal class CollectionDeliveryNoteSummaryImpl
    {
        private readonly ITransportationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Shared by all instances; the logger is keyed to this class's type, found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal CollectionDeliveryNoteSummaryImpl(ITransportationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// parentIdentifier must be non-null, since both readers read its Id. Each AddRange runs
        /// its iterator to the end, so both data-provider queries have finished before the list is
        /// returned.
        /// </summary>
        internal List<ICollectionDeliveryNoteSummary> GetCollectionDeliveryNoteSummariesAssociatedWithParent(IEntityIdentifier parentIdentifier)
        {
            var summaryEntityLookup = new List<ICollectionDeliveryNoteSummary>();
            summaryEntityLookup.AddRange(GetCollectionNoteSummariesAssociatedToParent(parentIdentifier));
            summaryEntityLookup.AddRange(GetDeliveryNoteSummariesAssociatedToParent(parentIdentifier));
            return summaryEntityLookup;
        }

        /// <summary>
        /// Nothing in this iterator, not even the debug log or the query, runs until a caller
        /// enumerates it.
        /// </summary>
        private IEnumerable<ICollectionDeliveryNoteSummary> GetCollectionNoteSummariesAssociatedToParent(IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking data provider to get all collection notes associated with parent entity ID [{0}]", parentIdentifier.Id)));
            var collectionNoteSummaryData = m_DataProvider.GetCollectionNoteSummaryDataRecords(parentIdentifier.Id);

            if(!collectionNoteSummaryData.Any())
                yield break;

            foreach (ICollectionNoteSummaryData eachCollectionNoteSummaryData in collectionNoteSummaryData)
            {
                var collectionNoteSummaryDataClone = m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionDeliveryNoteSummary>(eachCollectionNoteSummaryData.CollectionNoteId);
                // InjectFrom copies record properties onto the entity where names and types match.
                collectionNoteSummaryDataClone.InjectFrom(eachCollectionNoteSummaryData);
                // Set after the copy, so this typed identifier is what the entity holds, whatever
                // the copy assigned. Typing it as ICollectionNote lets callers tell these entries
                // apart from delivery notes in the merged list.
                collectionNoteSummaryDataClone.CollectionDeliveryNoteIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICollectionNote>(eachCollectionNoteSummaryData.CollectionNoteId);
                
                yield return collectionNoteSummaryDataClone;
            }
        }

        private IEnumerable<ICollectionDeliveryNoteSummary> GetDeliveryNoteSummariesAssociatedToParent(IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking data provider to get all delivery notes associated with parent entity ID [{0}]", parentIdentifier.Id)));
            var deliveryNoteSummaryData = m_DataProvider.GetDeliveryNoteSummaryDataRecords(parentIdentifier.Id);

            if (!deliveryNoteSummaryData.Any())
                yield break;

            foreach (IDeliveryNoteSummaryData eachDeliveryNoteSummaryData in deliveryNoteSummaryData)
            {
                var deliveryNoteSummaryDataClone = m_DomainEntitiesProvider.CreateSequoiaEntity<ICollectionDeliveryNoteSummary>(eachDeliveryNoteSummaryData.DeliveryNoteId);
                deliveryNoteSummaryDataClone.InjectFrom(eachDeliveryNoteSummaryData);
                // Typed as IDeliveryNote, so each entry in the merged list still shows which kind
                // of note it came from.
                deliveryNoteSummaryDataClone.CollectionDeliveryNoteIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDeliveryNote>(eachDeliveryNoteSummaryData.DeliveryNoteId);

                yield return deliveryNoteSummaryDataClone;
            }
        }
    }
}
