/*
 * Maps one row of the [Shipment].[EnterpriseConfiguration] table to an object through PetaPoco
 * attributes, one property per column.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.Shipment.DataProvider.PetaPoco.Models
{
    [global::PetaPoco.TableName("[Shipment].[EnterpriseConfiguration]")]
    [global::PetaPoco.PrimaryKey("EnterpriseConfigurationID", autoIncrement = false)]
    public class ShipmentEnterpriseConfigurationPoco
    {
        [global::PetaPoco.Column("EnterpriseConfigurationID")]
        public Guid EnterpriseConfigurationId
        {
            get;
            set;
        }

        [global::PetaPoco.Column("DefaultJobReferenceAsHouseReference")]
        public bool DefaultJobReferenceAsHouseReference
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a NULL column value maps to null rather than zero.
        /// </summary>
        [global::PetaPoco.Column("LengthOfJobReference")]
        public int? LengthOfJobReference
        {
            get;
            set;
        }

        [global::PetaPoco.Column("PaddingCharacter")]
        public string PaddingCharacter
        {
            get;
            set;
        }
    }
}
