/*
 * Holds one addition or deduction on a worksheet row: a code, a currency and a nullable Amount, so
 * an entry may carry no value, plus an Order position.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsAdditionsDeductionsData : ICdsAdditionsDeductionsData
    {
        public string Currency { get; set; }

        public decimal? Amount { get; set; }

        public string Code { get; set; }

        public int Order { get; set; }
    }
}
