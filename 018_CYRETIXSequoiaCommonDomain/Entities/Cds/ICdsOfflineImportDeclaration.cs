/*
 * Declares the contract for an offline import declaration record. It carries reference numbers and
 * codes as strings, the authorised trader and warehouse site as lookup objects, an acceptance
 * date, a Cfsp flag, audit stamps, an integer row version and a deletion flag.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsOfflineImportDeclaration: ISequoiaEntity, IUniqueIdentifier
    {
        string SubType { get; set; }

        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup AuthorisedTrader { get; set; }

        DateTime OfflineAcceptanceDate { get; set; }

        bool IsCfsp { get; set; }

        string UniqueConsignmentReference { get; set; }

        string UniqueConsignmentReferencePart { get; set; }

        string LocalReferenceNumber { get; set; }

        string MovementReferenceNumber { get; set; }

        string CustomsProcedureCode { get; set; }

        string WarehouseAuthorisation { get; set; }

        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IWarehouseSiteLookup WarehouseSite { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Unlike CreatedBy and CreatedOn, the modification stamps are nullable, so callers must
        /// handle null here but not in the creation pair.
        /// </summary>
        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        int RowVersion { get; set; }

        string AgentBranchReference { get; set; }

        bool IsDeleted { get; set; }        
    }
}
