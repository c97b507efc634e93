/*
 * Holds one supply-chain actor of a worksheet row as a role and an identifier, with Order giving
 * its position.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsSupplyChainActorData : ICdsSupplyChainActorData
    {
        public string Role { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }
}
