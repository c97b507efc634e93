/*
 * Records the header of an offline import declaration: its sub-type, trader, premises, job and
 * site ids, entry and UCR references, CPC code and creation and modification stamps. It only
 * stores these values.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class OfflineImportDeclaration : IOfflineImportDeclaration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// Unlike the other ids, this one is non-nullable, so it reads Guid.Empty when never set.
        /// </summary>
        public Guid DeclarationSubTypeId { get; set; }
        public Guid? AuthorisedTraderId { get; set; }
        public Guid? WarehousePremisesId { get; set; }
        public Guid? JobHeaderId { get; set; }
        public Guid? WarehouseSiteId { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string EntryEpuNumber { get; set; }
        public string EntryNumber { get; set; }
        /// <summary>
        /// EntryTime and AcceptanceTime are non-nullable and read DateTime.MinValue when unset, as
        /// do CreatedOn and, for Guid.Empty, CreatedBy.
        /// </summary>
        public DateTime EntryTime { get; set; }
        public DateTime AcceptanceTime { get; set; }
        public string CpcCode { get; set; }
        public bool IsCfsp { get; set; }
        public bool IsDeleted { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
