/*
 * Holds the optional completion time for the notification's Cancelled slot.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsResponseIE3R07 : ISequoiaEntity
    {
        DateTime? CompletionDateAndTime { get; set; }
    }
}
