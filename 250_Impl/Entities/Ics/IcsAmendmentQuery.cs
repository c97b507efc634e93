/*
 * Carries one amendment query: an Id, a parent link, a reference string and a list of
 * additional-information items for that reference.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsAmendmentQuery : Domain.Entities.Ics.IIcsAmendmentQuery
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsAmendmentQuery

        public string Reference { get; set; }

        /// <summary>
        /// The list starts empty, so items can be added straight away; assigning null through the
        /// setter removes that guarantee.
        /// </summary>
        public IList<Domain.Entities.Ics.IIcsAmendmentQueryAdditionalInformation> AdditionalInformation { get; set; } = new List<Domain.Entities.Ics.IIcsAmendmentQueryAdditionalInformation>();

        #endregion
    }
}
