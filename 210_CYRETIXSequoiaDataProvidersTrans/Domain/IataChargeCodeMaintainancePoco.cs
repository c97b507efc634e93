/*
 * Maps rows of the IATA other charge code maintenance view for PetaPoco, giving each charge code
 * its description, a single-character MasterDue and HouseDue value, and whether it is applied by
 * default on master and on house.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[IataOtherChargeCodeMaintenanceView]"), PrimaryKey("IataOtherChargeCodeMaintenanceID", autoIncrement = false)]
    public class IataChargeCodeMaintainancePoco
    {
        [Column("IataOtherChargeCodeMaintenanceID")]
        public Guid IataOtherChargeCodeMaintenanceId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("MasterDue")]
        public char MasterDue { get; set; }

        [Column("HouseDue")]
        public char HouseDue { get; set; }

        [Column("DefaultOnMaster")]
        public bool DefaultOnMaster { get; set; }

        [Column("DefaultOnHouse")]
        public bool DefaultOnHouse { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// RowVersion is an ordinary int column here, not marked with PetaPoco's VersionColumn
        /// attribute, so PetaPoco performs no version check with it on update.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
