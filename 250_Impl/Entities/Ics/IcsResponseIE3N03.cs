/*
 * Holds one response of this type, whose only data is a nullable completion time besides the Id
 * and parent link.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3N03 : Domain.Entities.Ics.IIcsResponseIE3N03
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion

        #region IIcsResponseIE3N03

        /// <summary>
        /// Null until set, so readers tell a missing time apart from a real one.
        /// </summary>
        public DateTime? CompletionDateAndTime { get; set; }
        #endregion
    }
}
