// Written for the build: the message detail presenter and view the module registers under "TEMP" (see CdsMessageDetailBase.cs).
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation
{
    /// <summary>
    /// Adds no members of its own, so all of its behaviour comes from the base presenter, set by
    /// the code it passes up.
    /// </summary>
    public class TemporaryMessageDetailPresenter : CdsMessageDetailPresenterBase
    {
        /// <summary>
        /// Hands its five injected services unchanged to the base along with the fixed code "TEMP".
        /// The REQ and ROG presenters differ from this one only in that string.
        /// </summary>
        public TemporaryMessageDetailPresenter(IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer)
            : base("TEMP", serviceClientFactory, eventAggregator, domainEntitiesProvider, delegateCommandFactory, unityContainer)
        {
        }
    }

    /// <summary>
    /// Declares nothing beyond the base view. How TEMP messages are shown can only change in the
    /// base view or by adding members here.
    /// </summary>
    public class TemporaryMessageDetailView : CdsMessageDetailViewBase
    {
    }
}
