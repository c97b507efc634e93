/*
 * Holds the optional registration time for an amendment registered notification.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Events;

    public interface IIcsResponseIE3N10 : ISequoiaEntity
    {
        DateTime? RegistrationDateAndTime { get; set; }
    }
}
