/*
 * Holds one movement guarantee item together with the guarantee reference and movement reference
 * it is allocated against, exposed to callers only through the IAllocatedMovementGuaranteeItemData
 * contract; every member is an auto-property with no logic.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class AllocatedMovementGuaranteeItemData : IAllocatedMovementGuaranteeItemData
    {
        public string GuaranteeReference { get; set; }

        public string MovementReference { get; set; }

        public Guid MovementGuaranteeItemId { get; set; }

        public Guid MovementGuaranteeId { get; set; }

        public string Reference { get; set; }

        public decimal? NetWeight { get; set; }

        public string DeclarationUcr { get; set; }

        public string CommodityCode { get; set; }

        public string Description { get; set; }

        public decimal Value { get; set; }

        /// <summary>
        /// Non-nullable here, whereas the CvdPercent column in MovementGuaranteeItemPoco is
        /// decimal?, so filling this from that row needs a value chosen for null.
        /// </summary>
        public decimal CvdPercent { get; set; }

        public decimal? PotentialDuty { get; set; }

        public decimal? PotentialVat { get; set; }

        public decimal? PotentialOther { get; set; }

        public string ModifiedByUser { get; set; }

        public DateTime ModifiedOn { get; set; }
    }
}
