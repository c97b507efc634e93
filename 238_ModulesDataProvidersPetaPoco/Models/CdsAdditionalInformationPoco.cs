/*
 * Maps one row of [Crm].[CdsAdditionalInformation] for an account.
 * GetAdditionalInformationUsingFilter copies it by property name into
 * CrmCdsAdditionalInformationData, so the names here must match that class.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
    [TableName("[Crm].[CdsAdditionalInformation]")]
    [PrimaryKey("CdsAdditionalInformationID", autoIncrement = false)]
    public class CdsAdditionalInformationPoco
    {
        [Column("CdsAdditionalInformationId")]
        public Guid CdsAdditionalInformationId { get; set; }

        [Column("AccountID")]
        public Guid AccountId { get; set; }

        [Column("RecordDescription")]
        public string RecordDescription { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("ProcedureCode")]
        public string ProcedureCode { get; set; }

        /// <summary>
        /// The five numbered codes are separate columns rather than a list, and each is copied by
        /// its own name.
        /// </summary>
        [Column("AdditionalProcedureCode1")]
        public string AdditionalProcedureCode1 { get; set; }

        [Column("AdditionalProcedureCode2")]
        public string AdditionalProcedureCode2 { get; set; }

        [Column("AdditionalProcedureCode3")]
        public string AdditionalProcedureCode3 { get; set; }

        [Column("AdditionalProcedureCode4")]
        public string AdditionalProcedureCode4 { get; set; }

        [Column("AdditionalProcedureCode5")]
        public string AdditionalProcedureCode5 { get; set; }

        [Column("AutoInsertIntoDeclaration")]
        public bool AutoInsertIntoDeclaration { get; set; }
    }
}
