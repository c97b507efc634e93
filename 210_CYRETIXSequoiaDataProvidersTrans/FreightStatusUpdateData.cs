/*
 * Carries one freight status update record through the data interface:
 * FreightStatusUpdatesImplementation creates one for each fetched database row and fills these
 * settable properties by copying matching properties from that row.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    internal class FreightStatusUpdateData : IFreightStatusUpdateData
    {
        public Guid FreightStatusUpdateId { get; set; }

        public Guid ParentId { get; set; }

        public string ParentEntityType { get; set; }

        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public string MessageContent { get; set; }

        public int MessageId { get; set; }
    }
}
