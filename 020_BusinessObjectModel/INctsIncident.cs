/*
 * Describes an NCTS incident as a change-notifying object with free-text information, endorsement
 * details and seals. Seals are exposed as a ReadOnlyCollection, so changes go through AddSeal and
 * RemoveSeal. Each of these has a Can method that returns failed validation results.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common.Validation;
using System.Collections.Generic;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface INctsIncident : INotifyPropertyChanged
    {
        string IncidentInformation { get; set; }
        string EndorsementAuthority { get; set; }
        string EndorsementPlace { get; set; }
        Country EndorsementCountry { get; set; }
        /// <summary>
        /// Nullable, so an incident without an endorsement date holds null.
        /// </summary>
        DateTime? EndorsementDate { get; set; }
        ReadOnlyCollection<NctsIncidentSeal> NctsIncidentSeals { get; }
        void Clear();
        IEnumerable<IFailedValidationResult> CanAddSeal();
        NctsIncidentSeal AddSeal();
        IEnumerable<IFailedValidationResult> CanRemoveSeal(NctsIncidentSeal sealToRemove);
        void RemoveSeal(NctsIncidentSeal sealToRemove);
    }
}
