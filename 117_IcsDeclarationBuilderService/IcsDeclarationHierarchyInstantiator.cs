/*
 * Builds empty ICS declaration object graphs through the domain entities provider, so that each
 * nested entity and collection exists before anyone fills it in.
 * InstantiateIcsDeclarationHierarchy creates the top-level declaration with its parties, places,
 * transport means and consignment. InstantiateIcsDeclarationHouseHierarchy and
 * InstantiateIcsDeclarationHouseItemHierarchy create house consignments and their goods items.
 * Those two are separate calls, so the collections that would hold houses and items start empty.
 * The party and place helpers are shared by all three builders, and each call returns a new
 * instance rather than a shared one.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
  public static class IcsDeclarationHierarchyInstantiator
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Creates the declaration and then assigns each child in turn. A child must exist before its
    /// own members are set, as with ActiveBorderTransportMeans before RoutingCountries, or the
    /// assignment would dereference null.
    /// </summary>
    public static IIcsDeclaration InstantiateIcsDeclarationHierarchy(IDomainEntitiesProvider domainEntitiesProvider)
    {
      Logger.Debug(x => x.Message("Instantiating ICS declaration hierarchy"));
      var icsDeclaration = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclaration>();
      // Each party call creates a separate entity, so declarant and representative never share one
      // object.
      icsDeclaration.Declarant = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      icsDeclaration.Representative = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      icsDeclaration.ActiveBorderTransportMeans = domainEntitiesProvider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
      icsDeclaration.ActiveBorderTransportMeans.RoutingCountries = new List<IIcsRoutingCountry>();
      icsDeclaration.Consignment = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationConsignment>();
      icsDeclaration.Consignment.AdditionalSupplyChainActors = new List<IIcsAdditionalSupplyChainActor>();
      // The list starts empty; house consignments are built one at a time by
      // InstantiateIcsDeclarationHouseHierarchy.
      icsDeclaration.Consignment.HouseConsignments = new List<IIcsHouseConsignment>();
      icsDeclaration.Consignment.SupportingDocuments = new List<IIcsSupportingDocument>();
      icsDeclaration.Consignment.Carrier = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      icsDeclaration.Consignment.Consignee = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      icsDeclaration.Consignment.Consignor = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      // Four separate place calls give four independent place entities.
      icsDeclaration.Consignment.PlaceOfAcceptance = InstantiateIcsDeclarationPlace(domainEntitiesProvider);
      icsDeclaration.Consignment.PlaceOfDelivery = InstantiateIcsDeclarationPlace(domainEntitiesProvider);
      icsDeclaration.Consignment.PlaceOfLoading = InstantiateIcsDeclarationPlace(domainEntitiesProvider);
      icsDeclaration.Consignment.PlaceOfUnloading = InstantiateIcsDeclarationPlace(domainEntitiesProvider);
      return icsDeclaration;
    }

    /// <summary>
    /// Places have no child collections, so this only asks the provider for a new entity.
    /// </summary>
    public static IIcsPlace InstantiateIcsDeclarationPlace(IDomainEntitiesProvider domainEntitiesProvider)
    {
      return domainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();
    }

    /// <summary>
    /// Gives every party an empty communication list, so communications can be added without a null
    /// check.
    /// </summary>
    public static IIcsParty InstantiateIcsDeclarationParty(IDomainEntitiesProvider domainEntitiesProvider)
    {
      var icsParty = domainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
      icsParty.Communication = new List<IIcsPartyCommunication>();
      return icsParty;
    }

    /// <summary>
    /// Creates one house consignment carrying the given house number, with empty collections and
    /// fresh place and party entities. Items are not created here;
    /// InstantiateIcsDeclarationHouseItemHierarchy builds them one at a time.
    /// </summary>
    public static IIcsHouseConsignment InstantiateIcsDeclarationHouseHierarchy(IDomainEntitiesProvider domainEntitiesProvider, int houseNumber)
    {
      Logger.Debug(x => x.Message("Instantiating ICS declaration house hierarchy for house number [{0}]", houseNumber));
      var houseConsignment = domainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignment>();
      houseConsignment.HouseNumber = houseNumber;
      houseConsignment.AdditionalInformation = new List<IIcsAdditionalInformation>();
      houseConsignment.AdditionalSupplyChainActors = new List<IIcsAdditionalSupplyChainActor>();
      houseConsignment.Items = new List<IIcsHouseConsignmentItem>();
      houseConsignment.SupportingDocuments = new List<IIcsSupportingDocument>();
      houseConsignment.PlaceOfAcceptance = InstantiateIcsDeclarationPlace(domainEntitiesProvider);
      houseConsignment.PlaceOfDelivery = InstantiateIcsDeclarationPlace(domainEntitiesProvider);
      // GoodsShipment must be assigned before its lists and buyer or seller can be set on it.
      houseConsignment.GoodsShipment = domainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
      houseConsignment.GoodsShipment.RoutingCountries = new List<IIcsRoutingCountry>();
      houseConsignment.GoodsShipment.PassiveBorderTransportMeans = new List<IIcsPassiveBorderTransportMeans>();
      houseConsignment.GoodsShipment.TransportEquipment = new List<IIcsTransportEquipment>();
      houseConsignment.GoodsShipment.Buyer = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      houseConsignment.GoodsShipment.Seller = InstantiateIcsDeclarationParty(domainEntitiesProvider);
      return houseConsignment;
    }

    /// <summary>
    /// Creates one goods item carrying the given item number, with every collection empty and no
    /// nested entities.
    /// </summary>
    public static IIcsHouseConsignmentItem InstantiateIcsDeclarationHouseItemHierarchy(IDomainEntitiesProvider domainEntitiesProvider, int itemNumber)
    {
      Logger.Debug(x => x.Message("Instantiating ICS declaration house hierarchy for house item number [{0}]", itemNumber));
      var houseConsignmentItem = domainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
      houseConsignmentItem.GoodsItemNumber = itemNumber;
      houseConsignmentItem.AdditionalInformation = new List<IIcsAdditionalInformation>();
      houseConsignmentItem.AdditionalSupplyChainActors = new List<IIcsAdditionalSupplyChainActor>();
      houseConsignmentItem.DangerousGoods = new List<IIcsDangerousGoods>();
      houseConsignmentItem.Packages = new List<IIcsPackage>();
      houseConsignmentItem.PassiveBorderTransportMeans = new List<IIcsPassiveBorderTransportMeans>();
      houseConsignmentItem.SupportingDocuments = new List<IIcsSupportingDocument>();
      houseConsignmentItem.TransportEquipment = new List<IIcsTransportEquipment>();
      return houseConsignmentItem;
    }
  }
}
