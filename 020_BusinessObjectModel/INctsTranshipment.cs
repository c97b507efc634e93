/*
 * Describes an NCTS transhipment as a change-notifying object with transport identity and country,
 * endorsement details and containers. Containers are exposed as a ReadOnlyCollection, so adding or
 * removing goes through AddContainer and RemoveContainer. Each of these has a matching Can method
 * that returns failed validation results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface INctsTranshipment : INotifyPropertyChanged
    {
        string TransportIdentity { get; set; }
        Country TransportCountry { get; set; }
        string EndorsementAuthority { get; set; }
        string EndorsementPlace { get; set; }
        Country EndorsementCountry { get; set; }
        /// <summary>
        /// Nullable, so a transhipment without an endorsement date holds null.
        /// </summary>
        DateTime? EndorsementDate { get; set; }
        ReadOnlyCollection<NctsTranshipmentContainer> NctsTranshipmentContainers { get; }
        void Clear();
        IEnumerable<IFailedValidationResult> CanAddContainer();
        NctsTranshipmentContainer AddContainer();
        IEnumerable<IFailedValidationResult> CanRemoveContainer(NctsTranshipmentContainer containerToRemove);
        void RemoveContainer(NctsTranshipmentContainer containerToRemove);
    }
}
