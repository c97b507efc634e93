/*
 * Holds one accounting rejection. It records the rejection type's code and description, a code and
 * description, an optional amount, and Turn, FasEpuNumber, a security reference and the deferment
 * prefix and number as strings. All members are unchecked auto-properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class GbAccountingRejection : IGbAccountingRejection
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string AccountingRejectionTypeCode { get; set; }
        public string AccountingRejectionTypeDescription { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a rejection may carry no amount at all, and null stays distinct from zero.
        /// </summary>
        public decimal? Amount { get; set; }
        public string Turn { get; set; }
        public string FasEpuNumber { get; set; }
        public string SecurityReference { get; set; }
        public string DefermentPrefix { get; set; }
        public string DefermentNumber { get; set; }
    }
}
