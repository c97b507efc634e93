/*
 * Declares an internal provider initialised with a message and an entity. It exposes that message
 * and a detail view, and it has a teardown step.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage
{
    internal interface IIcsMessageInformationProvider
    {
        IIcsMessageSummary Message { get; }

        void Initialise(IIcsMessageSummary message, ISequoiaEntity declaration);

        IIcsMessageDetailView GetMessageDetailView();

        void TearDown();
    }
}
