/*
 * Reduced PetaPoco view of the Sequoia.CdsDeclaration table. [ExplicitColumns] makes PetaPoco map
 * only the properties marked [Column], so a fetch fills just these summary fields.
 * FinalSupplementaryDeclarationDetails carries [Ignore] and stays null unless it is set
 * separately.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclaration")]
    [ExplicitColumns]
    [PrimaryKey("CdsDeclarationId", AutoIncrement = false)]
    internal class CdsDeclarationInformationData : ICdsDeclarationInformationData
    {
        [Column]
        public Guid CdsDeclarationId { get; set; }

        [Column]
        public string DeclarationUcr { get; set; }

        [Column]
        public Guid InternalDeclarationTypeId { get; set; }

        [Column]
        public Guid DeclarationStatusId { get; set; }

        [Column]
        public string MovementReferenceNumber { get; set; }

        [Column]
        public bool IsTraderDressRehearsal { get; set; }

        [Column]
        public string LocalReferenceNumber { get; set; }

        [Column]
        public DateTime? AcceptanceDate { get; set; }

        [Ignore]
        public ICdsFinalSupplementaryDeclarationDetailsData FinalSupplementaryDeclarationDetails { get; set; }

        [Column]
        public string MasterUcr { get; set; }

        /// <summary>
        /// A bare [Column] maps this property to a column or result alias named Packages, so any
        /// query must supply that name; CdsDeclarationData uses TotalPackages instead.
        /// </summary>
        [Column]
        public int? Packages { get; set; }

        [Column]
        public decimal? GrossMass { get; set; }

        [Column]
        public DateTime CreatedOn { get; set; }
    }
}
