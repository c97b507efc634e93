/*
 * Carries one item of additional information for a clarification query as four independent
 * strings, plus an Id and parent link.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsClarificationQueryAdditionalInformation : Domain.Entities.Ics.IIcsClarificationQueryAdditionalInformation
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsClarificationQueryAdditionalInformation

        public string RequestedInformation { get; set; }

        public string QueryAdditionalInformation { get; set; }

        /// <summary>
        /// ResponseCode is a free string; nothing here checks it against a list of codes or ties it
        /// to the other fields.
        /// </summary>
        public string ResponseCode { get; set; }

        public string UserAdditionalText { get; set; }

        #endregion
    }
}
