using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Model of a response on an item from QUASALIX
    /// </summary>
	public interface IItemResponse : ISequoiaEntity, IUniqueIdentifier
	{
        /// <summary>
        /// Get or Set the ID of the associated SAD Acceptance Response
        /// </summary>
        Guid SadAcceptanceResponseId { get; set; }

        /// <summary>
        /// Get or set the item number
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        /// Get or set the license value
        /// </summary>
        decimal? LicenseValue { get; set; }

        /// <summary>
        /// Get or set the customs value
        /// </summary>
        decimal? CustomsValue { get; set; }

        /// <summary>
        /// Get or set the customs duty
        /// </summary>
        decimal? CustomsDuty { get; set; }

        /// <summary>
        /// Get or set the value for VAT
        /// </summary>
        decimal? ValueForVat { get; set; }

        /// <summary>
        /// Get or set the VAT Payable
        /// </summary>
        decimal? VatPayable { get; set; }

        /// <summary>
        /// Get or set the item price
        /// </summary>
        decimal? ItemPrice { get; set; }

        /// <summary>
        /// Get or set the tax revenue
        /// </summary>
        decimal? TaxRevenue { get; set; }

        /// <summary>
        /// Get or set the statistical value
        /// </summary>
        decimal? StatisticalValue { get; set; }
        
        /// <summary>
        /// Get or Set the Tax Lines
        /// </summary>
        IList<ITaxLineResponse> TaxLineResponses { get; set; }
	}
}
