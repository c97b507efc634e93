/*
 * Holds one response of this type, whose only data is a nullable registration time besides the Id
 * and parent link.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3R01: Domain.Entities.Ics.IIcsResponseIE3R01
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion

        #region IIcsResponseIE3R01

        /// <summary>
        /// Stays null until a registration time is assigned.
        /// </summary>
        public DateTime? RegistrationDateAndTime { get; set; }

        #endregion
    }
}
