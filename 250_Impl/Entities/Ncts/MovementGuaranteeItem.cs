/*
 * Carries one item's guarantee figures and audit fields as settable properties, with no
 * calculation inside the class.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class MovementGuaranteeItem : IMovementGuaranteeItem {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Reference { get; set; }
        public decimal? NetWeight { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string CommodityCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Value is a plain decimal and defaults to 0, unlike the nullable potential duty, VAT and
        /// other figures, which are null when not supplied.
        /// </summary>
        public decimal Value { get; set; }
        public decimal? AdditionalDutyPercentage { get; set; }
        public decimal? PotentialDuty { get; set; }
        public decimal? PotentialVat { get; set; }
        public decimal? PotentialOther { get; set; }
        public string ModifiedByUser { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// Not initialised, so Warnings is null until a caller assigns a list.
        /// </summary>
        public IList<string> Warnings { get; set; }
    }
}
