/*
 * Loads collection note and delivery note summaries for one parent entity, each from its own view,
 * and returns them as interface lists. Both methods use a database supplied by the caller, so
 * opening, enlisting and disposing it stay with the caller. Each row is copied into a private
 * summary class by matching property names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    internal class GetCollectionDeliveryNoteSummaryDataImpl
    {
        /// <summary>
        /// Rows are filtered on ParentEntityId. With no matches the result is an empty list, not
        /// null, unlike GetFreightStatusUpdates.
        /// </summary>
        internal IList<ICollectionNoteSummaryData> GetCollectionNoteSummaryRecords(IDatabase database, Guid parentEntityId)
        {        
            // InjectFrom returns the target as object, so Cast restores the interface type before
            // ToList.
            return database.Fetch<CollectionNotesViewPoco>("WHERE [ParentEntityId] = @0", parentEntityId)
                    .Select(poco => new CollectionNoteSummaryData().InjectFrom(poco))
                    .Cast<ICollectionNoteSummaryData>()
                    .ToList();
        }

        internal IList<IDeliveryNoteSummaryData> GetDeliveryNoteSummaryRecords(IDatabase database, Guid parentEntityId)
        {
            return database.Fetch<DeliveryNotesViewPoco>("WHERE [ParentEntityId] = @0", parentEntityId)
                    .Select(poco => new DeliveryNoteSummaryData().InjectFrom(poco))
                    .Cast<IDeliveryNoteSummaryData>()
                    .ToList();
        }

        /// <summary>
        /// These classes are nested privately, so callers only ever see these objects through their
        /// interfaces.
        /// </summary>
        private class CollectionNoteSummaryData : ICollectionNoteSummaryData
        {
            public Guid CollectionNoteId { get; set; }
            public Guid? ParentEntityId { get; set; }
            public string ParentEntityType { get; set; }
            public string Reference { get; set; }
            public string CollectFrom { get; set; }
            public DateTime CreatedOn { get; set; }
            public string CreatedBy { get; set; }
        }

        private class DeliveryNoteSummaryData : IDeliveryNoteSummaryData 
        {
            public Guid DeliveryNoteId { get; set; }
            public Guid? ParentEntityId { get; set; }
            public string ParentEntityType { get; set; }
            public string Reference { get; set; }
            public string DeliverTo { get; set; }
            public DateTime CreatedOn { get; set; }
            public string CreatedBy { get; set; }
        }
    }   
}
