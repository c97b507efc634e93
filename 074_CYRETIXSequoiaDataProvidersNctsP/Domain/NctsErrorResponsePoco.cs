/*
 * PetaPoco mapping for [Ncts].[NctsErrorResponse], the header of a rejection with its MRN,
 * rejection date, reason and action to be taken; NctsErrorDetailPoco rows point back to it through
 * NctsErrorResponseID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsErrorResponse]")]
    [PrimaryKey("NctsErrorResponseID", AutoIncrement = false)]

    public class NctsErrorResponsePoco
    {
        #region Properties

        [Column("NctsErrorResponseID")]
        public Guid NctsErrorResponseId { get; set; }

        /// <summary>
        /// This and the next three references are all nullable, so a response can relate to a
        /// declaration, an arrival or unloading remarks, or any mix of them.
        /// </summary>
        [Column("NctsDeclarationID")]
        public Guid? NctsDeclarationId { get; set; }

        [Column("ArrivalID")]
        public Guid? ArrivalId { get; set; }

        [Column("NctsUnloadingRemarksID")]
        public Guid? NctsUnloadingRemarksId { get; set; }

        [Column("NctsDeclarationTypeID")]
        public Guid? NctsDeclarationTypeId { get; set; }

        [Column("Mrn")]
        public string Mrn { get; set; }

        [Column("RejectionDate")]
        public DateTime RejectionDate { get; set; }

        [Column("ActionToBeTaken")]
        public string ActionToBeTaken { get; set; }

        [Column("RejectionReason")]
        public string RejectionReason { get; set; }

        #endregion
    }
}
