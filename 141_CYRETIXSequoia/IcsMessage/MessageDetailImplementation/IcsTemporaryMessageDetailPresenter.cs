/*
 * Shows message details through a view resolved from the container under the name "TEMP".
 * Initialise passes the message and the entity straight to the view, with the entity cast to a
 * declaration, or null when it is not one.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation
{
	public class IcsTemporaryMessageDetailPresenter : IIcsMessageDetailPresenter
	{
		public IIcsMessageDetailView View { get; }

		public IcsTemporaryMessageDetailPresenter(IUnityContainer unityContainer)
		{
			View = unityContainer.Resolve<IIcsMessageDetailView>("TEMP");
		}

		public void Initialise(IIcsMessageSummary message, ISequoiaEntity sequoiaEntity)
		{
			View.SetDataSource(message, sequoiaEntity as IIcsDeclaration);
		}

		public void TearDown()
		{
				
		}
	}
}
