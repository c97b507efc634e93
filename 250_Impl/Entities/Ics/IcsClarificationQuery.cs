/*
 * Carries one clarification query: an Id, a parent link, a reference string and a list of
 * additional-information items belonging to that reference.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsClarificationQuery : Domain.Entities.Ics.IIcsClarificationQuery
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsClarificationQuery

        public string Reference { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can add items at once; a caller that assigns null
        /// through the setter removes that guarantee.
        /// </summary>
        public IList<Domain.Entities.Ics.IIcsClarificationQueryAdditionalInformation> AdditionalInformation { get; set; } = new List<Domain.Entities.Ics.IIcsClarificationQueryAdditionalInformation>();

        #endregion
    }
}
