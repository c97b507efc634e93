/*
 * Settable holder for one container number attached to a worksheet row, with its Order position.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsContainerData : ICdsContainerData
    {
        public string Number { get; set; }

        public int Order { get; set; }
    }
}
