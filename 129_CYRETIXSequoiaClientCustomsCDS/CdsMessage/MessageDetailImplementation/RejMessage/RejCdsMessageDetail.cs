// Written for the build: the message detail presenter and view the module registers under "REJ" (see CdsMessageDetailBase.cs).
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RejMessage
{
    /// <summary>
    /// Adds nothing to the base presenter except implementing IRejCdsMessageDetailPresenter, so it
    /// can be resolved through that interface.
    /// </summary>
    public class RejCdsMessageDetailPresenter : CdsMessageDetailPresenterBase, IRejCdsMessageDetailPresenter
    {
        /// <summary>
        /// "REJ" is the registration name the base uses to resolve the view in SetMessage.
        /// </summary>
        public RejCdsMessageDetailPresenter(IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer)
            : base("REJ", serviceClientFactory, eventAggregator, domainEntitiesProvider, delegateCommandFactory, unityContainer)
        {
        }
    }

    /// <summary>
    /// View with the base layout that also implements IRejCdsMessageDetailView.
    /// </summary>
    public class RejCdsMessageDetailView : CdsMessageDetailViewBase, IRejCdsMessageDetailView
    {
        /// <summary>
        /// Typed overload that forwards to the base's internal SetPresenter. The cast throws
        /// InvalidCastException for a presenter that does not derive from
        /// CdsMessageDetailPresenterBase. The base presenter calls the internal overload directly.
        /// </summary>
        public void SetPresenter(IRejCdsMessageDetailPresenter presenter)
        {
            SetPresenter((CdsMessageDetailPresenterBase)presenter);
        }
    }
}
