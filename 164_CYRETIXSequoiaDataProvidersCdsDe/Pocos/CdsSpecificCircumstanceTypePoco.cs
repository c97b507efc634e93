/*
 * Maps a CDS.CdsSpecificCircumstanceType lookup row: a string Code with its Description. The Guid
 * key must be set by the caller, because PetaPoco is told it is not generated.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[CDS].[CdsSpecificCircumstanceType]")]
    [global::PetaPoco.PrimaryKey("CdsSpecificCircumstanceTypeID", AutoIncrement = false)]
    public class CdsSpecificCircumstanceTypePoco
    {
        [global::PetaPoco.Column("CdsSpecificCircumstanceTypeID")]
        public Guid CdsSpecificCircumstanceTypeId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
    }
}
