/*
 * Settable holder for one additional-information entry of a worksheet row: a code, its description
 * and an Order position.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsAdditionalInformationData : ICdsAdditionalInformationData
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public int Order { get; set; }
    }
}
