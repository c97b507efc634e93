// Written for the build: the message detail presenter and view the module registers under "QRY" (see CdsMessageDetailBase.cs).
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.QryMessage
{
    /// <summary>
    /// Relies wholly on CdsMessageDetailPresenterBase and has no code beyond its constructor.
    /// </summary>
    public class QryCdsMessageDetailPresenter : CdsMessageDetailPresenterBase
    {
        /// <summary>
        /// Passes "QRY", the registration name the base uses with the Unity container to resolve
        /// the view in SetMessage.
        /// </summary>
        public QryCdsMessageDetailPresenter(IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer)
            : base("QRY", serviceClientFactory, eventAggregator, domainEntitiesProvider, delegateCommandFactory, unityContainer)
        {
        }
    }

    /// <summary>
    /// Empty subclass that gets its layout, data binding and error button from
    /// CdsMessageDetailViewBase.
    /// </summary>
    public class QryCdsMessageDetailView : CdsMessageDetailViewBase
    {
    }
}
