namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsResponseIE3R01 : ISequoiaEntity
    {
        DateTime? RegistrationDateAndTime { get; set; }
    }
}
