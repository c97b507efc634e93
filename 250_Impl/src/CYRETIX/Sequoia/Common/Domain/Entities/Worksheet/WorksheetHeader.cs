/*
 * Holds a worksheet's header data as a serializable record of auto-properties that also owns the
 * list of its rows. Nothing here validates values or keeps the rows' header keys and Parent links
 * in step with this header.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    /// <summary>
    /// Serializing a header also serializes every row in WorksheetRows and the object in Parent, so
    /// all of them must be serializable.
    /// </summary>
    [Serializable]
    public class WorksheetHeader : IWorksheetHeader
    {
        public DateTime? EISChangedOn{ get; set; }
        public string UpdatedBy{ get; set; }
        public string UpdatedByUser{ get; set; }
        public string IORUpdatedBy{ get; set; }
        public string IORUpdatedByUser{ get; set; }
        public bool IsCommandsGreenScreensRequired{ get; set; }
        public DateTime? DeclarationDeadline{ get; set; }
        public string SecondRepName{ get; set; }
        public string SecondRepAddress{ get; set; }
        public string SecondRepParty{ get; set; }
        public string SecondRepTaxGroup{ get; set; }
        public string SecondRepAccountNumber{ get; set; }
        public string SecondRepAccountType{ get; set; }
        /// <summary>
        /// These non-nullable audit fields default to Guid.Empty, DateTime.MinValue and 0 until
        /// assigned.
        /// </summary>
        public Guid InternalId{ get; set; }
        public DateTime InternalCreated{ get; set; }
        public Guid InternalCreatedBy{ get; set; }
        public DateTime InternalUpdated{ get; set; }
        public int InternalTimeStamp{ get; set; }
        public ISequoiaEntity Parent{ get; set; }
        /// <summary>
        /// Null until a list is assigned, so callers must create the list before adding rows.
        /// </summary>
        public IList<IWorksheetRow> WorksheetRows { get; set; }
        public string AssignedTo { get; set; }
        public string VatDeferral { get; set; }
        public string SupplementaryUnit { get; set; }
        public bool SpecialProvisions { get; set; }
        public bool ErrorsOrQueries { get; set; }
        public bool Duplicate { get; set; }

        public decimal? MovementReferenceId { get; set; }
    }
}
