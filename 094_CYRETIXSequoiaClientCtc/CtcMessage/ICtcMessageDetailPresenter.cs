/*
 * Defines the generic presenter for one CTC message's details. It is initialised with a message
 * summary and a related ISequoiaEntity, exposes its ICtcMessageDetailView, and has a TearDown
 * step.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    public interface ICtcMessageDetailPresenter
    {
        ICtcMessageDetailView View { get; }

        void Initialise(ICtcMessageSummary message, ISequoiaEntity sequoiaEntity);

        void TearDown();
    }
}
