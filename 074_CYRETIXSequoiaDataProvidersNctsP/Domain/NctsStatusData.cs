/*
 * Carries one NCTS status, as its Guid key, a short code and a description, across the contract
 * interface with no behaviour.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsStatusData : INctsStatusData
    {
        public Guid NctsStatusId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
