/*
 * Editable record for an Iata other charge code. It holds the code, two description strings,
 * master and house due characters, default-on flags and audit fields. IataOtherChargeCodeSummary
 * keeps only Id, Parent, Code and Description.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// iata other charge code maintenance
    /// </summary>
    public class IataOtherChargeCodeMaintenance : IIataOtherChargeCodeMaintenance
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public string IataOtherChargeCodeDescription { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable chars let the due indicators be absent, and no set of allowed characters is
        /// enforced here.
        /// </summary>
        public char? MasterDue { get; set; }
        public char? HouseDue { get; set; }
        public bool DefaultOnHouse { get; set; }
        public bool DefaultOnMaster { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
