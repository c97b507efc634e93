/*
 * Carries one document query: an Id, a parent link, a reference string and a list of
 * additional-information items for that reference.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsDocumentQuery : Domain.Entities.Ics.IIcsDocumentQuery
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsDocumentQuery

        public string Reference { get; set; }

        /// <summary>
        /// The list starts empty, so callers can add to it directly; assigning null through the
        /// setter removes that guarantee.
        /// </summary>
        public IList<Domain.Entities.Ics.IIcsDocumentQueryAdditionalInformation> AdditionalInformation { get; set; } = new List<Domain.Entities.Ics.IIcsDocumentQueryAdditionalInformation>();

        #endregion
    }
}
