/*
 * Records one tax line of a declaration response: optional ids of the item response and the tax
 * type, plus the nullable revenue amount. The class carries the Auditable attribute.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class TaxLineResponse : ITaxLineResponse
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid? ItemResponseId { get; set; }
        public Guid? TaxTypeId { get; set; }
        public decimal? TaxRevenue { get; set; }
    }
}
