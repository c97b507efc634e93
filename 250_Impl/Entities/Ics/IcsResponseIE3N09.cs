/*
 * Holds one response of this type with two nullable times besides the Id and parent link: a
 * notification time and a scheduled control time.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsResponseIE3N09 : Domain.Entities.Ics.IIcsResponseIE3N09
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion

        #region IIcsResponseIE3N09

        public DateTime? NotificationDateAndTime { get; set; }

        /// <summary>
        /// Set independently of NotificationDateAndTime; either may be null without the other.
        /// </summary>
        public DateTime? ScheduledControlDateAndTime { get; set; }

        #endregion
    }
}
