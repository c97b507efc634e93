// Written for the build: the stock item editor presenter that CustomsWarehousingModule registers for IStockItemRecordEditorPresenter
// and no file holds (the module controller resolves it and calls OpenEntity with the stock lot number). It fetches the stock item
// through the customs warehousing service, wraps it in StockItemRecordEditorViewObject for the view, wires the lookups the module
// registers on the stock item lookup behaviour factory (the commodity code through the tariff dialog, as the product editor does),
// and saves the item back; Open stock header / Open job publish the module's events. (The AI statement, document, removal and event
// grids of the view are not set up here.)
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    /// <summary>
    /// Editor presenter for one stock item. The constructor builds the commands. OpenEntity loads
    /// the item and binds it to the view. The handlers then act on m_ViewObject, so every handler
    /// except the lookups needs a successful OpenEntity first. HostClosed drops the view.
    /// </summary>
    public class StockItemRecordEditorPresenter : IStockItemRecordEditorPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// One lookup behaviour per lookup field. Each one is given the current view object in
        /// OpenEntity so its command edits that item.
        /// </summary>
        private readonly ILookupBehaviour<StockItemRecordEditorViewObject>[] m_LookupBehaviours;
        private StockItemRecordEditorViewObject m_ViewObject;

        public StockItemRecordEditorPresenter(IStockItemRecordEditorView view, IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory, IModalDialogService modalDialogService, IUnityContainer unityContainer,
            ILookupBehaviourFactory<StockItemRecordEditorViewObject> lookupBehaviourFactory)
        {
            View = view;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;

            // Each key is resolved through the factory in array order, and the commands below take
            // their behaviour by index. Reordering these names would attach commands to the wrong
            // lookups: index 2, "ICurrencyLookup-Currency", feeds LookupCurrencyCommand.
            m_LookupBehaviours = new[] { "ICountryLookup-OriginCountry", "ICountryLookup-PreferentialOriginCountry", "ICurrencyLookup-Currency", "ICdsPreferenceLookup-Preference", "IVatRateLookup-VatRate" }
                .Select(lookupBehaviourFactory.Resolve).ToArray();
            LookupOriginCountryCommand = m_LookupBehaviours[0].LookupCommand;
            LookupPreferentialOriginCountryCommand = m_LookupBehaviours[1].LookupCommand;
            LookupCurrencyCommand = m_LookupBehaviours[2].LookupCommand;
            LookupPreferenceCodeCommand = m_LookupBehaviours[3].LookupCommand;
            LookupVatRateCodeCommand = m_LookupBehaviours[4].LookupCommand;

            Save = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            // The commodity code has no lookup behaviour. It goes through its own handler, which
            // opens the tariff dialog.
            LookupCommodityCodeCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupCommodityCodeCommandHandler);
            OpenStockHeader = delegateCommandFactory.CreateDelegateCommand<object>(OpenStockHeaderCommandHandler);
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenJobCommandHandler);
        }

        public IStockItemRecordEditorView View { get; private set; }
        public ICommand Save { get; private set; }
        public ICommand LookupCommodityCodeCommand { get; private set; }
        public ICommand LookupOriginCountryCommand { get; private set; }
        public ICommand LookupPreferentialOriginCountryCommand { get; private set; }
        public ICommand LookupCurrencyCommand { get; private set; }
        public ICommand LookupPreferenceCodeCommand { get; private set; }
        public ICommand OpenStockHeader { get; set; }
        public ICommand LookupVatRateCodeCommand { get; private set; }
        public ICommand OpenJobCommand { get; set; }

        /// <summary>
        /// Asks the factory for a client on every access, so each service call below goes through a
        /// fresh request to the factory.
        /// </summary>
        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>(); }
        }

        /// <summary>
        /// Returns false when the service finds no item for the lot number. In that case the view
        /// and any earlier view object are left untouched. It returns true only after the view is
        /// set up in edit mode.
        /// </summary>
        public bool OpenEntity(string stockLotNumber)
        {
            var stockItem = CustomsWarehousingServiceClient.GetStockRecordItem(stockLotNumber);
            if (stockItem == null) return false;

            // A new view object is built for each open. The lookup behaviours are rebound so their
            // commands act on this item and not on a previously opened one.
            m_ViewObject = new StockItemRecordEditorViewObject(stockItem, m_DomainEntitiesProvider, m_LookupService, m_EventAggregator);
            foreach (var lookupBehaviour in m_LookupBehaviours)
            {
                lookupBehaviour.SetViewObject(m_ViewObject);
            }

            View.Setup(this, m_ViewObject);
            View.SetEditMode(EditMode.Edit);
            return true;
        }

        private void SaveCommandHandler(object obj)
        {
            // Two validation stages run in order: the view's own check first, then commit
            // validation of the view object at error level. If either one fails, nothing is sent
            // to the service.
            if (!View.Validate()) return;

            var errors = m_ViewObject.Validate(new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit }, View);
            if (errors.Any()) return;

            // The entity the service returns replaces the one the view object wraps, and the
            // bindings are refreshed so the form shows the saved values.
            var saved = CustomsWarehousingServiceClient.UpdateStockRecordItem(m_ViewObject.WrappedEntity);
            m_ViewObject.ResetViewObject(saved);
            View.RefreshBindings(m_ViewObject);
        }

        private void LookupCommodityCodeCommandHandler(object obj)
        {
            // A new tariff dialog presenter is resolved for each lookup. It is seeded with the
            // command argument when that argument is a string, otherwise with an empty string.
            var tariffBrowserDialogPresenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            tariffBrowserDialogPresenter.SetupDialogPresenter(obj as string ?? string.Empty);

            object dialogOutput;
            // Any result other than Ok leaves the commodity code unchanged.
            if (m_ModalDialogService.ShowDialog(tariffBrowserDialogPresenter, out dialogOutput) != MessageDialogResult.Ok) return;

            var tariffBrowserRow = dialogOutput as ITariffBrowserRow;
            // A missing row or an empty commodity code is ignored as well, so the field is only
            // ever overwritten with a non-empty code.
            if (tariffBrowserRow == null || string.IsNullOrEmpty(tariffBrowserRow.CommodityCode)) return;

            m_ViewObject.CommodityCode = tariffBrowserRow.CommodityCode;
        }

        private void OpenStockHeaderCommandHandler(object obj)
        {
            // Only the stock number is published. Opening the stock header is left to whoever
            // handles OpenStockHeaderEvent.
            m_EventAggregator.GetEvent<OpenStockHeaderEvent>().Publish(m_ViewObject.WrappedEntity.StockNumber);
        }

        private void OpenJobCommandHandler(object obj)
        {
            // The parent stock record is fetched by stock number. If none is found, no event is
            // published.
            var stockRecord = CustomsWarehousingServiceClient.GetStockRecord(m_ViewObject.WrappedEntity.StockNumber);
            if (stockRecord == null) return;

            // An entity is built from the record's Id only to derive the identifier that
            // OpenJobEvent carries.
            var sequoiaStockRecord = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecord>(stockRecord.Id);
            m_EventAggregator.GetEvent<OpenJobEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(sequoiaStockRecord));
        }

        /// <summary>
        /// Closing is never cancelled by this presenter.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // After the host closes, View is null, so no command should be run against this
            // presenter again.
            View = null;
        }
    }
}
