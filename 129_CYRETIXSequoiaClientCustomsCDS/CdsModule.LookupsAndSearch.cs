/*
 * Sets up the module's lookup behaviours for the declaration editors, its reference search
 * providers and its published events. For each view object type, a lookup behaviour factory is
 * mapped as a container singleton and resolved at once. Behaviour classes are then registered on
 * that instance under string keys, so every later resolve returns the same filled factory. Search
 * providers are added to the reference search service only when the user info service reports the
 * matching licence. Events are registered by URI with a payload type and a NullArgument setting.
 * The methods use fields they do not set, so those must be assigned beforehand.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.GlobalSearchProviders;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GlobalSearchProviders;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours.DeclarationParty;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public partial class CdsModule : IModule
    {
        /// <summary>
        /// Lookups here are registered whatever the user's licence, unlike the search providers
        /// below. Most keys are built as string.Format("{0}-Suffix", lookupName); for example the
        /// destination country key becomes "ICountryLookup-DestinationCountry". Keys without a
        /// suffix, such as "ICdsPreferenceLookup", are passed as plain strings.
        /// </summary>
        private void RegisterLookupBehaviours()
        {
            #region CdsDeclarationEditor

            // ContainerControlledLifetimeManager makes this factory a singleton. Under Unity's
            // default, a later Resolve would build a new, empty factory, and every Register call
            // below would be lost.
            m_Container.RegisterType<ILookupBehaviourFactory<CdsDeclarationViewObject>, CdsDeclarationLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            // The instance resolved here is the singleton just mapped, so filling it now fills the
            // one every later resolve returns.
            ILookupBehaviourFactory<CdsDeclarationViewObject> declarationEditorLookups = m_Container.Resolve<ILookupBehaviourFactory<CdsDeclarationViewObject>>();

            declarationEditorLookups.Register<ItemPreferenceLookupBehaviour>("ICdsPreferenceLookup");
            // The ICurrencyLookup keys differ only by suffix. That gives each currency field its
            // own behaviour class: the item price, the five Vbu charges and the invoice.
            declarationEditorLookups.Register<ItemPriceCurrencyLookupBehaviour>(string.Format("{0}-ItemPriceCurrency", "ICurrencyLookup"));

            declarationEditorLookups.Register<DeliveryTermLookupBehaviour>("ICdsDeliveryTermLookup");

            declarationEditorLookups.Register<DeliveryTermUnLocodeLookupBehaviour>(string.Format("{0}-DeliveryTermUnLocode", "IUnLocationLookup"));

            // ICountryLookup appears with eight suffixes in this factory. Header fields and item
            // fields for the same kind of country are told apart only by their suffix.
            declarationEditorLookups.Register<ItemCountryOfPreferentialOriginLookupBehaviour>(string.Format("{0}-ItemCountryOfPreferentialOrigin", "ICountryLookup"));

            declarationEditorLookups.Register<BorderTransportCountryLookupBehaviour>(string.Format("{0}-BorderTransportCountry", "ICountryLookup"));

            declarationEditorLookups.Register<DestinationCountryLookupBehaviour>(string.Format("{0}-DestinationCountry", "ICountryLookup"));

            declarationEditorLookups.Register<DispatchCountryLookupBehaviour>(string.Format("{0}-DispatchCountry", "ICountryLookup"));

            declarationEditorLookups.Register<ItemCountryOfOriginLookupBehaviour>(string.Format("{0}-ItemCountryOfOrigin", "ICountryLookup"));

            declarationEditorLookups.Register<ItemDestinationCountryLookupBehaviour>(string.Format("{0}-ItemDestinationCountry", "ICountryLookup"));
            
            declarationEditorLookups.Register<ItemDispatchCountryLookupBehaviour>(string.Format("{0}-ItemDispatchCountry", "ICountryLookup"));

            declarationEditorLookups.Register<VbuAdjustmentForVatCurrencyLookupBehaviour>(string.Format("{0}-VbuAdjustmentForVatCurrency", "ICurrencyLookup"));

            declarationEditorLookups.Register<VbuAllowableDiscountCurrencyLookupBehaviour>(string.Format("{0}-VbuAllowableDiscountCurrency", "ICurrencyLookup"));
            
            declarationEditorLookups.Register<VbuInsuranceCurrencyLookupBehaviour>(string.Format("{0}-VbuInsuranceCurrency", "ICurrencyLookup"));

            declarationEditorLookups.Register<VbuOtherChargesCurrencyLookupBehaviour>(string.Format("{0}-VbuOtherChargesCurrency", "ICurrencyLookup"));

            declarationEditorLookups.Register<VbuTotalFreightChargesCurrencyLookupBehaviour>(string.Format("{0}-VbuTotalFreightChargesCurrency", "ICurrencyLookup"));

            declarationEditorLookups.Register<InvoiceCurrencyLookupBehaviour>(string.Format("{0}-InvoiceCurrency", "ICurrencyLookup"));

            declarationEditorLookups.Register<GoodsLocationCountryLookupBehaviour>(string.Format("{0}-GoodsLocationCountry", "ICountryLookup"));

            declarationEditorLookups.Register<GoodsLocationLookupBehaviour>("ICdsGoodsLocationLookup");

            declarationEditorLookups.Register<VbuAirportOfLoadingLookupBehaviour>(string.Format("{0}-VbuAirportOfLoadingUnLocation", "IUnLocationLookup"));

            // Three IAccountLookup keys follow, one each for the person presenting, the
            // representative and the importer identities.
            declarationEditorLookups.Register<PersonPresentingLookupBehaviour>(string.Format("{0}-PersonPresentingIdentity", "IAccountLookup"));

            declarationEditorLookups.Register<RepresentativeLookupBehaviour>(string.Format("{0}-RepresentativeIdentity", "IAccountLookup"));
            
            declarationEditorLookups.Register<ImporterLookupBehaviour>(string.Format("{0}-ImporterIdentity", "IAccountLookup"));

            // Here the suffix is itself an interface name, giving keys such as
            // "ICdsSupervisingAndPresentationOfficeLookup-ICdsSupervisingOffice". The supervising
            // and presentation offices share one lookup and differ only in that suffix.
            declarationEditorLookups.Register<SupervisingOfficeLookupBehaviour>(string.Format("{0}-ICdsSupervisingOffice", "ICdsSupervisingAndPresentationOfficeLookup"));

            declarationEditorLookups.Register<PresentationOfficeLookupBehaviour>(string.Format("{0}-ICdsPresentationOffice", "ICdsSupervisingAndPresentationOfficeLookup"));

            declarationEditorLookups.Register<WarehousePremisesLookupBehaviour>(string.Format("{0}-CdsWarehouse", "IWarehousePremisesLookup"));

            // Both format arguments are the same name, so the key is
            // "ICustomsOfficeLookup-ICustomsOfficeLookup".
            declarationEditorLookups.Register<CustomsOfficeOfExitLookupBehaviour>(string.Format("{0}-ICustomsOfficeLookup", "ICustomsOfficeLookup"));
            #endregion CdsDeclarationEditor

            #region SafetyAndSecurityCatalog

            // A separate singleton factory for the safety and security view object type, so its
            // registrations go to a different instance from the CDS editor's.
            m_Container.RegisterType<ILookupBehaviourFactory<SafetyAndSecurityDeclarationViewObject>, SafetyAndSecurityDeclarationLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            ILookupBehaviourFactory<SafetyAndSecurityDeclarationViewObject> safetyAndSecurityDeclarationEditorLookups = m_Container.Resolve<ILookupBehaviourFactory<SafetyAndSecurityDeclarationViewObject>>();

            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityBorderTransportCountryLookupBehaviour>(string.Format("{0}-SafteyAndSecurityBorderTransportCountry", "ICountryLookup"));

            // The plain key "CommodityCode" is registered again on the commodity code factory
            // below, with a different behaviour class.
            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityCommodityCodeLookupBehaviour>("CommodityCode");

            // Document and special mention rows use RegisterGrid. Both keys end in -Item but start
            // with different entity interface names, so they do not clash in this factory.
            safetyAndSecurityDeclarationEditorLookups.RegisterGrid<SafetyAndSecurityDocumentGridLookupBehaviour>(string.Format("{0}-Item", "ISafetyAndSecurityDocument"));

            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupBehaviour>(string.Format("{0}-SafteyAndSecurityCustomsOfficeOfFirstArrivalLookupHandler", "ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup"));

            safetyAndSecurityDeclarationEditorLookups.RegisterGrid<SafetyAndSecuritySpecialMentionsGridLookupBehaviour>(string.Format("{0}-Item", "ISafetyAndSecuritySpecialMention"));

            // Four IUnLocationLookup keys cover the place of loading and unloading at header and
            // item level, each with its own behaviour.
            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityPlaceOfLoadingLookupBehaviour>(string.Format("{0}-SafetyAndSecurityPlaceOfLoadingLookupHandler", "IUnLocationLookup"));

            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityPlaceOfUnloadingLookupBehaviour>(string.Format("{0}-SafetyAndSecurityPlaceOfUnloadingLookupHandler", "IUnLocationLookup"));

            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityItemPlaceOfLoadingLookupBehaviour>(string.Format("{0}-SafetyAndSecurityItemPlaceOfLoadingLookupHandler", "IUnLocationLookup"));

            safetyAndSecurityDeclarationEditorLookups.Register<SafetyAndSecurityItemPlaceOfUnloadingLookupBehaviour>(string.Format("{0}-SafetyAndSecurityItemPlaceOfUnloadingLookupHandler", "IUnLocationLookup"));
            #endregion SafetyAndSecurityCatalog

            #region Grids

            // These grid registrations go to the CDS editor factory resolved at the top, not to
            // the safety and security factory filled just above.
            declarationEditorLookups.RegisterGrid<DocumentCertificateAuthorisationGridLookupBehaviour>("ICdsDocumentCertificateAuthorisationReference");

            // ICdsAdditionalInformation gets three grid keys in this factory: -Item, -Header and,
            // further down, -C21, each with its own behaviour.
            declarationEditorLookups.RegisterGrid<AiStatementCodeLookupBehaviour>(string.Format("{0}-Item", "ICdsAdditionalInformation"));

            declarationEditorLookups.RegisterGrid<AiStatementCodeHeaderLookupBehaviour>(string.Format("{0}-Header", "ICdsAdditionalInformation"));

            // The additions and deductions header behaviour uses the bare entity name as its key,
            // while the item behaviour adds -Item.
            declarationEditorLookups.RegisterGrid<AdditionsDeductionsHeaderLookupBehaviour>("ICdsAdditionsDeductions");

            declarationEditorLookups.RegisterGrid<AdditionsDeductionsItemLookupBehaviour>(string.Format("{0}-Item", "ICdsAdditionsDeductions"));
            #endregion Grids

            #region SAD500 Mappings

            declarationEditorLookups.RegisterGrid<AiStatementCodeC21LookupBehaviour>(string.Format("{0}-C21", "ICdsAdditionalInformation"));

            #endregion SAD500 Mappings

            #region HostImportExportDeclaration Parties

            // Parties get their own singleton factory, keyed by IPartyViewObject, with one country
            // behaviour under "ICountryLookup-Party".
            m_Container.RegisterType<ILookupBehaviourFactory<IPartyViewObject>, CdsDeclarationPartyLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            var partyLookupBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<IPartyViewObject>>();

            partyLookupBehaviourFactory.Register<CountryLookupBehaviour>(string.Format("{0}-Party", "ICountryLookup"));
            

            #endregion HostImportExportDeclaration Parties

            #region OfflineImportDeclaration

            // The offline import editor has its own factory. Its warehouse key
            // "IWarehousePremisesLookup-OliWarehouse" differs from the CDS editor's
            // "-CdsWarehouse" key.
            m_Container.RegisterType<ILookupBehaviourFactory<CdsOfflineImportDeclarationViewObject>, OliDeclarationLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            ILookupBehaviourFactory<CdsOfflineImportDeclarationViewObject> oliDeclarationEditorLookups = m_Container.Resolve<ILookupBehaviourFactory<CdsOfflineImportDeclarationViewObject>>();

            oliDeclarationEditorLookups.Register<OliWarehousePremisesLookupBehaviour>(string.Format("{0}-OliWarehouse", "IWarehousePremisesLookup"));

            #endregion OfflineImportDeclaration

            #region Commodity Code

            // Commodity code lookups are keyed by the items view object interface rather than by a
            // declaration view object.
            m_Container.RegisterType<ILookupBehaviourFactory<IHostImportExportItemsViewObject>, CommodityCodeLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            var commodityCodeLookup = m_Container.Resolve<ILookupBehaviourFactory<IHostImportExportItemsViewObject>>();

            commodityCodeLookup.Register<CommodityCodeLookupBehaviour>("CommodityCode");
            #endregion Commodity Code

            #region Declaration item favourites

            m_Container.RegisterType<ILookupBehaviourFactory<CdsDeclarationItemFavouriteViewObject>, CdsDeclarationItemFavouriteLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

            var declarationItemFavouriteLookup = m_Container.Resolve<ILookupBehaviourFactory<CdsDeclarationItemFavouriteViewObject>>();

            // Reuses the key "ICountryLookup-ItemCountryOfPreferentialOrigin" from the CDS editor,
            // but on the favourites' own singleton and with a favourite-specific behaviour.
            declarationItemFavouriteLookup.Register<ItemFavouriteCountryOfPreferentialOriginLookupBehaviour>(string.Format("{0}-ItemCountryOfPreferentialOrigin", "ICountryLookup"));

            #endregion Declaration item favourites

        }

        /// <summary>
        /// Each provider is resolved from the container, which can build a concrete class without a
        /// prior mapping, and handed to the reference search service. The licence switches decide
        /// which providers are added.
        /// </summary>
        private void RegisterSearchProviders()
        {
            // The UCR, LRN, trader reference and MRN searches for CDS declarations are added for
            // either the full or the test-only CDS licence.
            if (m_UserInfoService.IsCdsModuleEnabled() || m_UserInfoService.IsCdsTestDeclarationModuleEnabled())
            {
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<CdsDeclarationUcrSearchProvider>());
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<CdsDeclarationLrnSearchProvider>());
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<CdsDeclarationTraderReferenceSearchProvider>());
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<CdsDeclarationMrnSearchProvider>());
            }

            // The offline import searches need the full CDS licence, so a test-only user does not
            // get them.
            if (m_UserInfoService.IsCdsModuleEnabled())
            {
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<CdsOliDeclarationLrnSearchProvider>());
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<CdsOliDeclarationMrnSearchProvider>());
            }

            // The safety and security searches depend only on their own switch, so they can be
            // present while every CDS search is absent.
            if (m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled())
            {
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<SafetyAndSecurityDeclarationLrnSearchProvider>());
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<SafetyAndSecurityDeclarationMrnSearchProvider>());
                m_ReferenceSearchService.RegisterSearchProvider(m_Container.Resolve<SafetyAndSecurityDeclarationTraderRefSearchProvider>());
            }
        }

        /// <summary>
        /// Registers fourteen events, each pairing an event class with its payload type, a URI and
        /// a NullArgument setting. Six events use NotAllowed and eight use Allowed.
        /// </summary>
        private void RegisterGlobalEvents()
        {
            m_EventPublicationService.RegisterEvent<NewCdsDeclarationEvent, NewCdsDeclarationEventPayload>("event://cds/newDeclaration", NullArgument.NotAllowed);

            m_EventPublicationService.RegisterEvent<OpenCdsDeclarationEvent, OpenCdsDeclarationEventPayload>("event://cds/openDeclaration", NullArgument.Allowed);

            m_EventPublicationService.RegisterEvent<NewCdsDeclarationTraderDressRehearsalEvent, NewCdsDeclarationTraderDressRehearsalEventPayload>("event://cds/traderDressRehearsal/newDeclaration", NullArgument.NotAllowed);

            // Several offline events carry an IEntityIdentifier, but the offline export open event
            // and the safety and security open event carry a plain string. A publisher must send
            // the type given here.
            m_EventPublicationService.RegisterEvent<NewCdsOliDeclarationEvent, IEntityIdentifier>("event://cds/offlineImportDeclaration/newDeclaration", NullArgument.NotAllowed);

            // Opening and deleting offline import declarations use NotAllowed, while the matching
            // offline export open and delete events use Allowed.
            m_EventPublicationService.RegisterEvent<OpenCdsOfflineImportDeclarationEvent, IEntityIdentifier>("event://cds/offlineImportDeclaration/openDeclaration", NullArgument.NotAllowed);

            m_EventPublicationService.RegisterEvent<DeleteCdsOfflineImportDeclarationEvent, DeleteCdsOfflineImportDeclarationEventPayload>("event://cds/offlineImportDeclaration/deleteDeclaration", NullArgument.NotAllowed);

            m_EventPublicationService.RegisterEvent<NewCdsOleDeclarationEvent, IEntityIdentifier>("event://cds/offlineExportDeclaration/newDeclaration", NullArgument.NotAllowed);

            m_EventPublicationService.RegisterEvent<OpenCdsOfflineExportDeclarationEvent, string>("event://cds/offlineExportDeclaration/openDeclaration", NullArgument.Allowed);

            m_EventPublicationService.RegisterEvent<DeleteCdsOfflineExportDeclarationEvent, IEntityIdentifier>("event://cds/offlineExportDeclaration/deleteDeclaration", NullArgument.Allowed);

            #region SafetyAndSecurity Declaration
            m_EventPublicationService.RegisterEvent<OpenSafetyAndSecurityDeclarationEvent, string>("event://safetyAndSecurity/openDeclaration", NullArgument.Allowed);

            m_EventPublicationService.RegisterEvent<CreateSafetyAndSecurityDeclarationEvent, CreateSafetyAndSecurityDeclarationEventPayload>("event://safetyAndSecurity/createDeclaration", NullArgument.Allowed);
            #endregion SafetyAndSecurity Declaration

            // The three offline export data events share the offlineExportDeclaration path with
            // the declaration events above but end in their own names, and all three use Allowed.
            m_EventPublicationService.RegisterEvent<OpenCdsOfflineExportDeclarationDataEvent, OpenCdsOfflineExportDeclarationDataEventPayload>("event://cds/offlineExportDeclaration/openCdsOfflineExportDeclarationDataEvent", NullArgument.Allowed);

            m_EventPublicationService.RegisterEvent<CreateCdsOfflineExportDeclarationDataEvent, CreateCdsOfflineExportDeclarationDataEventPayload>("event://cds/offlineExportDeclaration/createCdsOfflineExportDeclarationDataEvent", NullArgument.Allowed);

            m_EventPublicationService.RegisterEvent<DeleteCdsOfflineExportDeclarationDataEvent, DeleteCdsOfflineExportDeclarationDataEventPayload>("event://cds/offlineExportDeclaration/deleteCdsOfflineExportDeclarationDataEvent", NullArgument.Allowed);
        }
    }
}
