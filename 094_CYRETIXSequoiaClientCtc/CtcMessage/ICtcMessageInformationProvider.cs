/*
 * Defines a per-message provider, initialised with a summary and an ISequoiaEntity (here named
 * declaration). It exposes a Message property, supplies an ICtcMessageDetailView, and has a
 * TearDown step.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    internal interface ICtcMessageInformationProvider
    {
        ICtcMessageSummary Message { get; }

        void Initialise(ICtcMessageSummary message, ISequoiaEntity declaration);

        ICtcMessageDetailView GetMessageDetailView();

        void TearDown();
    }
}
