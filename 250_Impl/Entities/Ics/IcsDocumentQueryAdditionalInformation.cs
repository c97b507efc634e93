/*
 * Carries one item of additional information for a document query. It has the same four strings as
 * the amendment and clarification items, plus a file name and an identifier of a stored document.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsDocumentQueryAdditionalInformation : Domain.Entities.Ics.IIcsDocumentQueryAdditionalInformation
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsDocumentQueryAdditionalInformation

        public string RequestedInformation { get; set; }

        public string QueryAdditionalInformation { get; set; }

        public string ResponseCode { get; set; }

        public string UserAdditionalText { get; set; }
        
        /// <summary>
        /// FileName and DocumentIdentifier are set independently; nothing here derives one from the
        /// other or requires both to be present.
        /// </summary>
        public string FileName { get; set; }

        public IEntityIdentifier DocumentIdentifier { get; set; }

        #endregion
    }
}
