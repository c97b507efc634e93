/*
 * Holds a short declaration summary whose five properties match CdsDeclarationData in name and
 * type.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsDeclarationSummaryData : ICdsDeclarationSummaryData
    {
        public Guid CdsDeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Nullable, so an unmodified declaration has no modification time.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
    }
}
