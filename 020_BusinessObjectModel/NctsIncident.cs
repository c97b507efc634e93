/*
 * Models one incident of an NctsEvent as a typed data row and manages the seals attached to it.
 * Create ties a new incident to its parent event through that event's persistence manager. Seal
 * changes follow a check-then-act pattern: CanAddSeal and CanRemoveSeal yield validation failures,
 * and AddSeal and RemoveSeal run those checks first and throw with a built message if any fail.
 * Deleting the incident deletes its seals before the row itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class NctsIncident : NctsIncidentDataRow
    {
        private NctsIncident() : this(null)
        {
        }

        public NctsIncident(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }
        
        /// <summary>
        /// True only when Information is empty and at least one endorsement field (date, authority,
        /// place or country) is set; any non-empty Information forces false whatever the
        /// endorsement data. Example: Information empty and only EndorsementPlace filled gives
        /// true.
        /// </summary>
        public bool IncidentIndicator
        {
            get
            {
                if (!string.IsNullOrEmpty(Information))
                    return false;
                if (EndorsementDate.HasValue || !string.IsNullOrEmpty(EndorsementAuthority) || !string.IsNullOrEmpty(EndorsementPlace) || !BusinessObjectFunctions.IsBusinessObjectNull(EndorsementCountry))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Creates the row through the parent's persistence manager, so incident and event share
        /// one manager, then sets the back-reference to the event.
        /// </summary>
        internal static NctsIncident Create(NctsEvent parentEvent)
        {
            var result = Create<NctsIncident>(parentEvent.PersistenceManager);
            result.NctsEvent = parentEvent;
            return result;
        }

        /// <summary>
        /// Lazy iterator, so nothing is checked until it is enumerated; yields a single error once
        /// the seal count reaches 99, otherwise nothing.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanAddSeal()
        {
            if (NctsIncidentSeals.Count == 99)
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage = Resources.NctsIncidentMaximumNumberOfSealsReached,
                                     ErrorType = FailedValidationType.Error,
                                     RuleName = "MaximumNumberOfSealsCreated"
                                 };
            }
        }

        public NctsIncidentSeal AddSeal()
        {
            // ToArray forces the lazy checks to run now, so any failure aborts before a seal is
            // created.
            var addSealErrors = CanAddSeal().ToArray();
            if (addSealErrors.Length > 0)
                throw new InvalidOperationException(BuildValidationMessage(addSealErrors));

            return NctsIncidentSeal.Create(this);
        }

        public IEnumerable<IFailedValidationResult> CanRemoveSeal(NctsIncidentSeal sealToRemove)
        {
            // Rejects a seal that is not in this incident's own collection.
            if(!NctsIncidentSeals.Contains(sealToRemove))
            {
                yield return new FailedValidationResult
                                 {
                                     ErrorMessage = Resources.NctsSealDoesNotBelongToCollectionMessage,
                                     ErrorType = FailedValidationType.Error,
                                     RuleName = "NctsSealDoesNotBelongToCollection"
                                 };                
            }
        }

        public void RemoveSeal(NctsIncidentSeal sealToRemove)
        {
            var removeSealErrors = CanRemoveSeal(sealToRemove).ToArray();
            if (removeSealErrors.Length > 0)
                throw new InvalidOperationException(BuildValidationMessage(removeSealErrors));

            // Removal deletes the seal row rather than detaching it from the collection.
            sealToRemove.Delete();
        }

        public override void Delete()
        {
            // Loops over a copy because deleting seals may change the live collection; seals are
            // deleted before the incident row.
            foreach (var seal in NctsIncidentSeals.ToArray())
            {
                seal.Delete();
            }
            base.Delete();
        }
    }
}
