/*
 * Holds optional times for a notification of control and for the scheduled control.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsResponseIE3N09 : ISequoiaEntity
    {
        DateTime? NotificationDateAndTime { get; set; }

        DateTime? ScheduledControlDateAndTime { get; set; }
    }
}
