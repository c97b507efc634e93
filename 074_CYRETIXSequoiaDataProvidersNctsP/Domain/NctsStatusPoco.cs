/*
 * Maps a row of [Ncts].[NctsStatus] for PetaPoco. The Description property reads and writes the
 * column spelled Descrption, because the attribute string, not the property name, sets the column.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsStatus]")]
    [global::PetaPoco.PrimaryKey("NctsStatusID", autoIncrement = false)]
    public class NctsStatusPoco
    {
        [global::PetaPoco.Column("NctsStatusID")]
        public Guid NctsStatusId { get; set; }

        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }

        [global::PetaPoco.Column("Descrption")]
        public string Description { get; set; }
    }
}
