/*
 * Declares the base message detail presenter. It is initialised with a message summary and an
 * entity, exposes its view, and is torn down after use.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage
{
    public interface IIcsMessageDetailPresenter
    {
        IIcsMessageDetailView View { get; }

        void Initialise(IIcsMessageSummary message, ISequoiaEntity sequoiaEntity);

        void TearDown();
    }
}
