using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Entry Item Response interface
    /// </summary>
    public interface IGbItemResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the item number
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        /// Get or Set the License Value
        /// </summary>
        decimal? LicenseValue { get; set; }

        /// <summary>
        /// Get or Set the Customs Value
        /// </summary>
        decimal? CustomsValue { get; set; }

        /// <summary>
        /// Get or Set Customs Duty
        /// </summary>
        decimal? CustomsDuty { get; set; }

        /// <summary>
        /// Get or Set Value For VAT
        /// </summary>
        decimal? ValueForVat { get; set; }

        /// <summary>
        /// Get or Set VAT Payble
        /// </summary>
        decimal? VatPayable { get; set; }

        /// <summary>
        /// Get or Set the Item Price
        /// </summary>
        decimal? ItemPrice { get; set; }

        /// <summary>
        /// Get or Set the Tax Revenue
        /// </summary>
        decimal? TaxRevenue { get; set; }

        /// <summary>
        /// Get or Set the Statistical Value
        /// </summary>
        decimal? StatisticalValue { get; set; }
        
        /// <summary>
        /// Get or Set the Amendment Response
        /// </summary>
        IList<IGbAmendmentResponse> AmendmentResponses { get; set; }

        IList<IGbTaxlineResponse> TaxlineResponses { get; set; }

        IList<IGbItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses { get; set; }
    }
}
