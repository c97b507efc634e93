/*
 * One row of a safety and security search page: reference numbers, trader reference, status and
 * audit fields, with nullable values so that missing fields can stay null.
 */
using System;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts
{
    internal class PagedResult
    {
        public string MovementReferenceNumber { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public int? StatusCode { get; set; }

        public DateTime? StatusDateTimeUtc { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedOnUtc { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOnUtc { get; set; }
    }
}
