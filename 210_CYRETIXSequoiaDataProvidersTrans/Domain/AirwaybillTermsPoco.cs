/*
 * Maps one row of [Transportation].[AirwaybillTerms]: a master trading conditions text stored
 * under a Guid key that must be set before insert.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[AirwaybillTerms]")]
    [PrimaryKey("AirwaybillTermsID", autoIncrement = false)]
    public class AirwaybillTermsPoco
    {
        [Column("AirwaybillTermsID")]
        public Guid AirwaybillTermsId { get; set; }

        [Column("MasterTradingConditions")]
        public string MasterTradingConditions { get; set; }
    }
}
