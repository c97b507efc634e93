/*
 * The full editable record for an other-charge code, with due indicators, default-on flags and
 * audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IIataOtherChargeCodeMaintenance : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }
        string IataOtherChargeCodeDescription { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Nullable single characters, so either due indicator may be absent rather than forced to
        /// a value.
        /// </summary>
        char? MasterDue { get; set; }
        char? HouseDue { get; set; }
        bool DefaultOnHouse { get; set; }
        bool DefaultOnMaster { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// The modifier fields are nullable while the creator fields are not, so a record that was
        /// never edited can leave them null.
        /// </summary>
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
