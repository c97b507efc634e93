/*
 * Holds one response of this type, whose only data is a nullable completion time besides the Id
 * and parent link.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3R07 : Domain.Entities.Ics.IIcsResponseIE3R07
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion

        #region IIcsResponseIE3R07

        /// <summary>
        /// Stays null until a completion time is assigned.
        /// </summary>
        public DateTime? CompletionDateAndTime { get; set; }

        #endregion
    }
}
