/*
 * Addition or deduction line with currency and code strings, an Amount that may be null, and an
 * integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsAdditionsDeductionsDto
    {
        public string Currency { get; set; }
        public decimal? Amount { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
    }
} 
