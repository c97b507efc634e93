/*
 * Holds the optional completion time for the notification's Complete slot.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsResponseIE3N03 : ISequoiaEntity
    {
        DateTime? CompletionDateAndTime { get; set; }
    }
}
