/*
 * Holds one piece of requested information for an amendment request: what is asked for and an
 * accompanying text, both free strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3Q02AmendmentAdditionalInformation : Domain.Entities.Ics.IIcsResponseIE3Q02AmendmentAdditionalInformation
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IcsResponseIE3Q02AmendmentAdditionalInformation

        public string RequestedInformation { get; set; }

        /// <summary>
        /// AdditionalText is independent of RequestedInformation and may be null while the other is
        /// set.
        /// </summary>
        public string AdditionalText { get; set; }

        #endregion
    }
}
