/*
 * Carries one item of additional information for an amendment query as four independent strings,
 * plus an Id and parent link.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsAmendmentQueryAdditionalInformation : Domain.Entities.Ics.IIcsAmendmentQueryAdditionalInformation
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsAmendmentQueryAdditionalInformation

        public string RequestedInformation { get; set; }

        public string QueryAdditionalInformation { get; set; }

        /// <summary>
        /// ResponseCode is a plain string, so no fixed set of codes is enforced here, and nothing
        /// links it to RequestedInformation.
        /// </summary>
        public string ResponseCode { get; set; }

        public string UserAdditionalText { get; set; }

        #endregion
    }
}
