/*
 * Maps a Cds.CdsFinalSupplementaryDeclarationDetails row holding the authorised trader EORI, the
 * reporting period and the branch reference, linked to one declaration by CdsDeclarationId.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsFinalSupplementaryDeclarationDetails]")]
    [global::PetaPoco.PrimaryKey("CdsFinalSupplementaryDeclarationDetailsID", AutoIncrement = false)]
    public class CdsFinalSupplementaryDeclarationDetailsPoco
    {
        [global::PetaPoco.Column("CdsFinalSupplementaryDeclarationDetailsID")]
        public Guid CdsFinalSupplementaryDeclarationDetailsId { get; set; }
        [global::PetaPoco.Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }
        [global::PetaPoco.Column("AuthorisedTraderEori")]
        public string AuthorisedTraderEori { get; set; }
        /// <summary>
        /// ReportingPeriod is a non-nullable DateTime, so a NULL in this column can't be
        /// represented here.
        /// </summary>
        [global::PetaPoco.Column("ReportingPeriod")]
        public DateTime ReportingPeriod { get; set; }
        [global::PetaPoco.Column("BranchReference")]
        public string BranchReference { get; set; }
    }
}
