/*
 * Presenter for CTC messages without a dedicated detail implementation: it resolves the TEMP
 * detail view and passes the message and its entity to it, typed as either a declaration or an
 * arrival.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using Microsoft.Practices.Unity;
using ICtcMessageSummary = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary;

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation
{
    public class CtcTemporaryMessageDetailPresenter : ICtcMessageDetailPresenter
    {
        public ICtcMessageDetailView View { get; private set; }

        /// <summary>
        /// Creates the presenter and resolves its temporary message detail view.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public CtcTemporaryMessageDetailPresenter(IUnityContainer unityContainer)
        {
            // The view comes from the container under the TEMP name rather than being passed in.
            View = unityContainer.Resolve<ICtcMessageDetailView>("TEMP");
        }

        public void Initialise(ICtcMessageSummary message, ISequoiaEntity sequoiaEntity)
        {
            if(sequoiaEntity is ICtcDeclaration)
            {
                View.SetDataSource(message, sequoiaEntity as ICtcDeclaration);
            }
            else
            {
                // Anything that is not a declaration, null included, is cast with as, so an entity
                // that is not an arrival reaches the view as null.
                View.SetDataSource(message, sequoiaEntity as ICtcArrival);
            }
        }

        public void TearDown()
        {
        }
    }
}
