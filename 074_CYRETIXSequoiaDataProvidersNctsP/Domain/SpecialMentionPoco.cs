/*
 * Maps one row of [Ncts].[SpecialMention] for PetaPoco, each row tied to a declaration item by
 * NctsDeclarationItemId. It matches NctsSpecialMentionData field for field. The key is a Guid with
 * autoIncrement off, so it must be set before an insert.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[SpecialMention]")]
    [global::PetaPoco.PrimaryKey("SpecialMentionID", autoIncrement = false)]
    public class SpecialMentionPoco
    {
        [global::PetaPoco.Column("SpecialMentionID")]
        public Guid SpecialMentionId { get; set; }

        [global::PetaPoco.Column("NctsDeclarationItemID")]
        public Guid NctsDeclarationItemId { get; set; }

        [global::PetaPoco.Column("CountryID")]
        public Guid? CountryId { get; set; }

        [global::PetaPoco.Column("SpecialMentionCode")]
        public string SpecialMentionCode { get; set; }

        [global::PetaPoco.Column("AdditionalInformation")]
        public string AdditionalInformation { get; set; }

        [global::PetaPoco.Column("IsExportFromEc")]
        public bool? IsExportFromEc { get; set; }
    }
}
