/*
 * Holds the optional registration time for the notification's Registration slot.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsResponseIE3R01 : ISequoiaEntity
    {
        DateTime? RegistrationDateAndTime { get; set; }
    }
}
