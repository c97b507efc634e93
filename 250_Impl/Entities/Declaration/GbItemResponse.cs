using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbItemResponse</c> implements a goods item response.
    /// </summary>
    public class GbItemResponse : IGbItemResponse
    {
        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        /// <value>
        /// The item number.
        /// </value>
        public int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the license value.
        /// </summary>
        /// <value>
        /// The license value.
        /// </value>
        public decimal? LicenseValue { get; set; }

        /// <summary>
        /// Gets or sets the customs value.
        /// </summary>
        /// <value>
        /// The customs value.
        /// </value>
        public decimal? CustomsValue { get; set; }

        /// <summary>
        /// Gets or sets the customs duty.
        /// </summary>
        /// <value>
        /// The customs duty.
        /// </value>
        public decimal? CustomsDuty { get; set; }

        /// <summary>
        /// Gets or sets the value for vat.
        /// </summary>
        /// <value>
        /// The value for vat.
        /// </value>
        public decimal? ValueForVat { get; set; }

        /// <summary>
        /// Gets or sets the vat payable.
        /// </summary>
        /// <value>
        /// The vat payable.
        /// </value>
        public decimal? VatPayable { get; set; }

        /// <summary>
        /// Gets or sets the item price.
        /// </summary>
        /// <value>
        /// The item price.
        /// </value>
        public decimal? ItemPrice { get; set; }

        /// <summary>
        /// Gets or sets the tax revenue.
        /// </summary>
        /// <value>
        /// The tax revenue.
        /// </value>
        public decimal? TaxRevenue { get; set; }

        /// <summary>
        /// Gets or sets the statistical value.
        /// </summary>
        /// <value>
        /// The statistical value.
        /// </value>
        public decimal? StatisticalValue { get; set; }

        /// <summary>
        /// Gets or sets the amendment responses.
        /// </summary>
        /// <value>
        /// The amendment responses.
        /// </value>
        public IList<IGbAmendmentResponse> AmendmentResponses { get; set; }

        /// <summary>
        /// Gets or sets the taxline responses.
        /// </summary>
        /// <value>
        /// The taxline responses.
        /// </value>
        public IList<IGbTaxlineResponse> TaxlineResponses { get; set; }

        /// <summary>
        /// Gets or sets the item amendment taxline responses.
        /// </summary>
        /// <value>
        /// The item amendment taxline responses.
        /// </value>
        public IList<IGbItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses { get; set; }
    }
}
