#region Imports

using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores the Vat Code Rate data.
    /// </summary>
    internal class JobCostingVatCodeRateData : IJobCostingVatCodeRateData
    {
        /// <summary>
        /// Gets or Sets the Vat Code Rate Id.
        /// </summary>
        public Guid VatCodeRateId { get; set; }

        /// <summary>
        /// Gets or Sets the Vat Code Id.
        /// </summary>
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets or Sets the Vat Rate.
        /// </summary>
        public decimal Rate { get; set; }

        /// <summary>
        /// Gets or Sets the Valid From Date.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or Sets the Valid To Date.
        /// </summary>
        public DateTime? ValidTo { get; set; }
    }
}
