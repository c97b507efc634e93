#region Imports

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores the Vat Code data.
    /// </summary>
    internal class JobCostingVatCodeData : IJobCostingVatCodeData
    {
        /// <summary>
        /// Gets or Sets the Vat Code Id.
        /// </summary>
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets or Sets the Vat Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets the Vat Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets the Vat AccountsCode.
        /// </summary>
        public string AccountsCode { get; set; }

        /// <summary>
        /// Gets or Sets the Valid From Date.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or Sets the Valid To Date.
        /// </summary>
        public DateTime? ValidTo { get; set; }


        /// <summary>
        /// Gets and Sets the Vat Code Rates.
        /// </summary>
        public IList<IJobCostingVatCodeRateData> VatCodeRates { get; set; }
    }
}
