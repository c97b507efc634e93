/*
 * Carries one clarification request within the information-request response: a reference string
 * and its list of additional-information items.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3Q02ClarificationRequest : Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationRequest
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsResponseIE3Q02ClarificationRequest

        public string Reference { get; set; }

        /// <summary>
        /// Starts as an empty List, so items can be appended straight away; assigning null through
        /// the setter removes that guarantee.
        /// </summary>
        public List<Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationAdditionalInformation> AdditionalInformation { get; set; } = new List<Domain.Entities.Ics.IIcsResponseIE3Q02ClarificationAdditionalInformation>();
        #endregion
    }
}
