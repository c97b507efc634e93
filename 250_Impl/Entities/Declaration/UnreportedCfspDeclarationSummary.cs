/*
 * Holds a flat summary of one declaration: its type and statuses as text, linked ids, key times
 * and references, with no behaviour.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    [Auditable]
    public class UnreportedCfspDeclarationSummary : IUnreportedCfspDeclarationSummary
    {
        #region Public Properties
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// DeclarationType is plain text here, unlike the lookup that RemovalDeclaration uses.
        /// </summary>
        public string DeclarationType { get; set; }
        public Guid? FsdDeclarationId { get; set; }
        public string DeclarationStatusDescription { get; set; }
        public Guid AuthorisedTraderId { get; set; }
        /// <summary>
        /// TaxPoint is not nullable and reads DateTime.MinValue if unset, whereas the entry and
        /// acceptance times may be null.
        /// </summary>
        public DateTime TaxPoint { get; set; }
        public DateTime? EntryTime { get; set; }
        public DateTime? AcceptanceTime { get; set; }
        public string EpuNumber { get; set; }
        public string EntryNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPart { get; set; }
        public string JobReference { get; set; }
        public string CustomsStatus { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// FsdDeclarationId and JobHeaderId are optional links, while AuthorisedTraderId is
        /// required by its type and defaults to Guid.Empty.
        /// </summary>
        public Guid? JobHeaderId { get; set; }
        #endregion
    }
}
