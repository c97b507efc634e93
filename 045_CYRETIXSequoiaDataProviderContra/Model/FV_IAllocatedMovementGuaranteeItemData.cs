/*
 * Declares a read-write contract for one allocated movement guarantee item, carrying guarantee and
 * movement references, item and guarantee Guids, declaration UCR, commodity details and modifier
 * stamps.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    // data contract file for allocated movement guarantee data

    public interface IAllocatedMovementGuaranteeItemData
    {
        string GuaranteeReference { get; set; }
        string MovementReference { get; set; }
        Guid MovementGuaranteeItemId { get; set; }
        Guid MovementGuaranteeId { get; set; }
        string Reference { get; set; }
        decimal? NetWeight { get; set; }
        string DeclarationUcr { get; set; }
        string CommodityCode { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Value and CvdPercent are required decimals, while net weight and the potential duty, VAT
        /// and other amounts are nullable, so they may be absent.
        /// </summary>
        decimal Value { get; set; }
        decimal CvdPercent { get; set; }
        decimal? PotentialDuty { get; set; }
        decimal? PotentialVat { get; set; }
        decimal? PotentialOther { get; set; }
        string ModifiedByUser { get; set; }
        DateTime ModifiedOn { get; set; }
    }
}
