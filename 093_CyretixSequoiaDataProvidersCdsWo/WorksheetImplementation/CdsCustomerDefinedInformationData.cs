/*
 * Holds one customer-defined code and value pair for a worksheet row, plus an Order field giving
 * its position in the list.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsCustomerDefinedInformationData : ICdsCustomerDefinedInformationData
    {
        public string Code { get; set; }

        public string Value { get; set; }

        public int Order { get; set; }
    }
}
