/*
 * Sets up lookup behaviours for the CTC editors in the Unity container. For each view object type
 * (place of action, movement, declaration, goods location, arrival, unloading remarks) a factory
 * is registered as a container-held singleton and resolved straight away. Behaviour types are then
 * registered on it under a string key, usually built as "LookupInterface-Field". Because each
 * factory is a singleton, the registrations made here live on the same instance that editors
 * resolving the factory receive later. Single-field lookups use Register, while grid lookups use
 * RegisterGrid.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Movement;
using CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration;
using CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.GoodsLocation;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Arrival;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.UnloadingRemarks;

namespace CYRETIX.Sequoia.Client.Ctc
{
  public partial class CtcModule : Microsoft.Practices.Composite.Modularity.IModule
  {
    /// <summary>
    /// Each factory's RegisterType call must run before its Resolve. Resolving first would not give
    /// back an instance built by the factory type registered here.
    /// </summary>
    private void RegisterLookupBehaviours()
    {
      // ContainerControlledLifetimeManager keeps one instance per container. Without it, each
      // Resolve would build a new factory and the registrations below would not be on the instance
      // editors later receive.
      m_Container.RegisterType<ILookupBehaviourFactory<CtcPlaceOfActionViewObject>, 
        CtcPlaceOfActionLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

      // This is the singleton instance just registered; the behaviour registrations that follow
      // are stored on it.
      var lookupBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CtcPlaceOfActionViewObject>>();

      // The key is formatted as "{0}-{1}", so this call yields
      // "ICountryLookup-GoodsLocationCountry". The same pattern joins the lookup interface name
      // and the field name throughout the method.
      lookupBehaviourFactory.Register<CountryLookupBehaviour>(
        string.Format("{0}-{1}", 
          "ICountryLookup", "GoodsLocationCountry"));

      // This key and the next share the "IUnLocationLookup" prefix but differ in suffix, so they
      // stay two distinct keys for two behaviour types.
      lookupBehaviourFactory.Register<PlaceOfActionUnLocationLookupBehaviour>(
        string.Format("{0}-{1}", 
          "IUnLocationLookup", "PlaceOfActionUnLocode"));

      lookupBehaviourFactory.Register<PlaceOfActionLookupBehaviour>(
        string.Format("{0}-{1}", 
          "IUnLocationLookup", "PlaceOfAction"));

      // The movement factory gets only one behaviour, keyed "ICountryLookup-TransportCountry".
      m_Container.RegisterType<ILookupBehaviourFactory<CtcMovementViewObject>,
        CtcMovementLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

      var movementBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CtcMovementViewObject>>();

      movementBehaviourFactory.Register<TransportCountryLookupBehaviour>(
        string.Format("{0}-{1}",
          "ICountryLookup", "TransportCountry"));

      // Registration and resolution follow the same order as above. The returned instance is used
      // again further down for the grid registrations.
      m_Container.RegisterType<ILookupBehaviourFactory<CtcDeclarationViewObject>,
        CtcDeclarationLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

      var declarationLookupBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CtcDeclarationViewObject>>();

      declarationLookupBehaviourFactory.Register<TirHolderLookupBehaviour>(
        string.Format("{0}-{1}", "IAccountLookup", "TirHolder"));

      declarationLookupBehaviourFactory.Register<HouseDispatchCountryLookupBehaviour>(
        string.Format("{0}-{1}", "ICountryLookup", "HouseDispatchCountry"));

      declarationLookupBehaviourFactory.Register<HouseDestinationCountryLookupBehaviour>(
        string.Format("{0}-{1}", "ICountryLookup", "HouseDestinationCountry"));

      declarationLookupBehaviourFactory.Register<HouseItemDispatchCountryLookupBehaviour>(
        string.Format("{0}-{1}", "ICountryLookup", "HouseItemDispatchCountry"));

      declarationLookupBehaviourFactory.Register<HouseItemDestinationCountryLookupBehaviour>(
        string.Format("{0}-{1}", "ICountryLookup", "HouseItemDestinationCountry"));

      // Dispatch and destination country use the "ICtcCountryCodeLookup" prefix. The house-level
      // country keys above use "ICountryLookup", so the two groups do not share keys even where
      // their field names look alike.
      declarationLookupBehaviourFactory.Register<DispatchCountryLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcCountryCodeLookup", "DispatchCountry"));

      declarationLookupBehaviourFactory.Register<DestinationCountryLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcCountryCodeLookup", "DestinationCountry"));

      declarationLookupBehaviourFactory.Register<OfficeOfDepartureLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcOfficeOfDepartureLookup", "OfficeOfDeparture"));

      declarationLookupBehaviourFactory.Register<OfficeOfDestinationLookupBehaviour>(
        string.Format("{0}-{1}", "IOfficeOfDestinationLookup", "OfficeOfDestination"));

      // The factory for the goods location view object is registered under the type
      // GoodsLocationUnlocodeLookupBehaviourFactory.
      m_Container.RegisterType<ILookupBehaviourFactory<CtcGoodsLocationViewObject>,
        GoodsLocationUnlocodeLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

      var goodsLocationLookupBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CtcGoodsLocationViewObject>>();

      goodsLocationLookupBehaviourFactory.Register<GoodsLocationUnlocodeLookupBehaviour>(
        string.Format("{0}-{1}", "IUnLocationLookup", "UnLocode"));

      goodsLocationLookupBehaviourFactory.Register<GoodsLocationOfficeOfDestinationLookupBehaviour>(
        string.Format("{0}-{1}", "IOfficeOfDestinationLookup", "GoodsLocationOfficeOfDestination"));

      //Grid Lookups
      declarationLookupBehaviourFactory.RegisterGrid<TransportMeansTypeGridLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcTransportMeansTypeLookup", "Header"));

      // The same behaviour type is registered a second time under another key,
      // "ICtcTransportMeansTypeLookup-HouseConsignment". This lets header and house consignment
      // grids each find it by their own key.
      declarationLookupBehaviourFactory.RegisterGrid<TransportMeansTypeGridLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcTransportMeansTypeLookup", "HouseConsignment"));

      // This key is the bare interface name with no "-Field" suffix, so whatever looks it up must
      // pass the plain string "ICtcTransportDocumentTypeLookup".
      declarationLookupBehaviourFactory.RegisterGrid<TransportDocumentGridLookupBehaviour>(
        "ICtcTransportDocumentTypeLookup");

      declarationLookupBehaviourFactory.RegisterGrid<AdditionalReferenceGridLookupBehaviour>(
        "ICtcAdditionalReferenceTypeLookup");

      // Here the suffix is the behaviour's class name rather than a field name, giving
      // "IKindOfPackagesLookup-HouseItemPreviousDocumentGridPackageTypeLookupBehaviour".
      declarationLookupBehaviourFactory.RegisterGrid<HouseItemPreviousDocumentGridPackageTypeLookupBehaviour>(
        string.Format("{0}-{1}", "IKindOfPackagesLookup", "HouseItemPreviousDocumentGridPackageTypeLookupBehaviour"));

      declarationLookupBehaviourFactory.RegisterGrid<CtcActiveBorderTransportCustomsOfficeLookupBehaviour>(
        "ICustomsOfficeLookup");

      declarationLookupBehaviourFactory.RegisterGrid<HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcPreviousDocumentExportTypeLookup", "HouseConsignmentPreviousDocumentGridExportTypeLookupBehaviour"));

      declarationLookupBehaviourFactory.RegisterGrid<HeaderPreviousDocumentGridTypeLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcPreviousDocumentTypeLookup", "HeaderPreviousDocumentGridTypeLookupBehaviour"));

      // The arrival factory pairs a trader lookup with an office-of-destination lookup. The
      // unloading remarks factory below follows the same pattern.
      m_Container.RegisterType<ILookupBehaviourFactory<CtcArrivalViewObject>,
       CtcArrivalLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

      var arrivalLookupBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CtcArrivalViewObject>>();

      arrivalLookupBehaviourFactory.Register<DestinationTraderLookupBehaviour>(
        string.Format("{0}-{1}", "IAccountLookup", "DestinationTrader"));

      arrivalLookupBehaviourFactory.Register<ArrivalOfficeOfDestinationLookupBehaviour>(
        string.Format("{0}-{1}", "IOfficeOfDestinationLookup", "ArrivalOfficeOfDestination"));

      // The unloading remarks factory is a separate singleton, so keys registered on it do not
      // collide with keys on the declaration factory.
      m_Container.RegisterType<ILookupBehaviourFactory<CtcUnloadingRemarksViewObject>,
        CtcUnloadingRemarksLookupBehaviourFactory>(new ContainerControlledLifetimeManager());

      var unloadingRemarksBehaviourFactory = m_Container.Resolve<ILookupBehaviourFactory<CtcUnloadingRemarksViewObject>>();
      unloadingRemarksBehaviourFactory.Register<UnloadingRemarksDestinationTraderLookupBehaviour>(
        string.Format("{0}-{1}", "IAccountLookup", "UnloadingRemarksDestinationTrader"));

      unloadingRemarksBehaviourFactory.Register<UnloadingRemarksOfficeOfDestinationLookupBehaviour>(
        string.Format("{0}-{1}", "IOfficeOfDestinationLookup", "UnloadingRemarksOfficeOfDestination"));

      //Grids
      unloadingRemarksBehaviourFactory.RegisterGrid<UnloadingRemarksTransportMeansTypeGridLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcTransportMeansTypeLookup",
        "Consignment"));

      // This key uses the "Consignment" suffix like the grid above it but a different interface
      // prefix. That gives "ICtcAdditionalReferenceTypeLookup-Consignment", a different key.
      unloadingRemarksBehaviourFactory.RegisterGrid<UnlaodingRemarksAdditionalReferenceTypeGridLookupBehaviour>(
        string.Format("{0}-{1}", "ICtcAdditionalReferenceTypeLookup",
        "Consignment"));
    }
  }
}
