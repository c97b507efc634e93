/*
 * Arrival template record behind ICtcArrivalTemplateData; unlike CtcArrivalData it has a Name and
 * an EconomicOperatorId, and no references or modification time.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    internal class CtcArrivalTemplateData : ICtcArrivalTemplateData
    {
        public Guid CtcArrivalTemplateId { get; set; }

        public string Name { get; set; }

        public Guid? DestinationTraderId { get; set; }

        public Guid? EconomicOperatorId { get; set; }

        public Guid? ModifiedBy { get; set; }
    }
}
