/*
 * Records one offline import declaration as a serializable row with no logic. It holds reference
 * numbers, optional trader and warehouse site keys, the acceptance date, the procedure code, a
 * CFSP flag, audit columns, a row version and an IsDeleted flag.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsOfflineImportDeclarationData : ICdsOfflineImportDeclarationData
    {
        public Guid CdsOfflineImportDeclarationId { get; set; }
        public string DeclarationType { get; set; }
        public Guid? AuthorisedTraderId { get; set; }
        public Guid? WarehouseSiteId { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public string UniqueConsignmentReferencePart { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string WarehouseAuthorisation { get; set; }
        /// <summary>
        /// AcceptanceDate is non-nullable here, unlike on the template, so an unset value reads as
        /// the DateTime default.
        /// </summary>
        public DateTime AcceptanceDate { get; set; }
        public string CustomsProcedureCode { get; set; }
        public string MovementReferenceNumber { get; set; }
        public bool IsCfsp { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public int RowVersion { get; set; }
        public string AgentBranchReference { get; set; }
        /// <summary>
        /// IsDeleted defaults to false, and nothing in this class filters on it.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
