using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb item response data.
    /// </summary>
    public interface IGbItemResponseData
    {
        /// <summary>
        /// Gets or sets the item response identifier.
        /// </summary>
        /// <value>The item response identifier.</value>
        Guid ItemResponseId { get; set; }
        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        /// <value>The item number.</value>
        int ItemNumber { get; set; }
        /// <summary>
        /// Gets or sets the license value.
        /// </summary>
        /// <value>The license value.</value>
        decimal? LicenseValue { get; set; }
        /// <summary>
        /// Gets or sets the customs value.
        /// </summary>
        /// <value>The customs value.</value>
        decimal? CustomsValue { get; set; }
        /// <summary>
        /// Gets or sets the customs duty.
        /// </summary>
        /// <value>The customs duty.</value>
        decimal? CustomsDuty { get; set; }
        /// <summary>
        /// Gets or sets the value for vat.
        /// </summary>
        /// <value>The value for vat.</value>
        decimal? ValueForVat { get; set; }
        /// <summary>
        /// Gets or sets the vat payable.
        /// </summary>
        /// <value>The vat payable.</value>
        decimal? VatPayable { get; set; }
        /// <summary>
        /// Gets or sets the item price.
        /// </summary>
        /// <value>The item price.</value>
        decimal? ItemPrice { get; set; }
        /// <summary>
        /// Gets or sets the tax revenue.
        /// </summary>
        /// <value>The tax revenue.</value>
        decimal? TaxRevenue { get; set; }
        /// <summary>
        /// Gets or sets the statistical value.
        /// </summary>
        /// <value>The statistical value.</value>
        decimal? StatisticalValue { get; set; }
        /// <summary>
        /// Gets or sets the amendment responses.
        /// </summary>
        /// <value>The amendment responses.</value>
        IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
        /// <summary>
        /// Gets or sets the tax line responses.
        /// </summary>
        /// <value>The tax line responses.</value>
        IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
        /// <summary>
        /// Gets or sets the item amendment tax line responses.
        /// </summary>
        /// <value>The item amendment tax line responses.</value>
        IList<IGbItemAmendmentTaxlineResponseData> ItemAmendmentTaxlineResponses { get; set; }
    }
}
