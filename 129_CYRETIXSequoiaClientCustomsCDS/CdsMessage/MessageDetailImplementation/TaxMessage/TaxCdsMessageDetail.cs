// Written for the build: the message detail presenter and view the module registers under "TAX" (see CdsMessageDetailBase.cs);
// the revenue details host shows it as its IRevenueDetailsPresenter.
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.TaxMessage
{
    public class TaxCdsMessageDetailPresenter : CdsMessageDetailPresenterBase, IRevenueDetailsPresenter
    {
        public TaxCdsMessageDetailPresenter(IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer)
            : base("TAX", serviceClientFactory, eventAggregator, domainEntitiesProvider, delegateCommandFactory, unityContainer)
        {
        }

        /// <summary>Shows a newer TAX message of the same declaration on the view already hosted (the revenue details host).</summary>
        public void ResetMessage(ICdsMessage messageToReset)
        {
            View.SetDataSource(messageToReset);
        }
    }

    public class TaxCdsMessageDetailView : CdsMessageDetailViewBase
    {
    }
}
