/*
 * Holds per-item amounts from a declaration response, with a list of tax line responses for the
 * item. Unlike the other entities, it creates its child list in its constructor, so a new instance
 * can accept tax lines at once.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class ItemResponse : IItemResponse
    {
        public ItemResponse()
        {
            // Because the list is created here, TaxLineResponses is empty rather than null after
            // construction, though the setter can still replace it with null.
            TaxLineResponses = new List<ITaxLineResponse>();
        }

        #region Properties
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// SadAcceptanceResponseId is a plain Guid, so it reads Guid.Empty until set.
        /// </summary>
        public Guid SadAcceptanceResponseId { get; set; }
        public int ItemNumber { get; set; }
        public decimal? LicenseValue { get; set; }
        public decimal? CustomsValue { get; set; }
        public decimal? CustomsDuty { get; set; }
        public decimal? ValueForVat { get; set; }
        public decimal? VatPayable { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? TaxRevenue { get; set; }
        public decimal? StatisticalValue { get; set; }
        public IList<ITaxLineResponse> TaxLineResponses { get; set; }
        #endregion
    }
}
