/*
 * Marked [Serializable], it holds only Id, a user Guid and an organisation Guid besides Parent.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity
{
    [Serializable]
    public class SequoiaCredential : ICredential
    {

        #region ICredential Members

        public Guid Id { get; set; }

        /// <summary>
        /// XmlSerializer skips Parent, so Parent comes back null after an XML round trip.
        /// </summary>
        [XmlIgnore]
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public Guid UserId { get; set; }
        public Guid OrganisationId { get; set; }

        #endregion
    }
}
