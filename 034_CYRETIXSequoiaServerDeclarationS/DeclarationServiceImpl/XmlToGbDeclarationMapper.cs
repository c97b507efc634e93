/*
 * Converts a declaration XML string into an IGbDeclaration domain entity. DoMapping strips
 * namespaces and reads the DeclarationType element to resolve the declaration type. It then
 * deserializes the same stripped XML into either an exportDeclaration or an importDeclaration
 * object, depending on IsExport, and copies that object's values across through private helpers.
 * Each helper creates a fresh entity through the domain entities provider and turns XML codes into
 * lookup entities by sending filter strings to the lookup service. The only state the helpers
 * share is the injected services and the user credential. Unexpected exceptions are logged and
 * rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using System.Xml.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System.Xml.Serialization;
using IDeclarationItem = CYRETIX.Sequoia.Api.Common.Domain.IDeclarationItem;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
  /// <summary>
  /// The fields are assigned only in the constructor and never reassigned, so the mapping methods
  /// read shared dependencies but keep no per-call state in the instance.
  /// </summary>
  public class XmlToGbDeclarationMapper
  {
    #region Private Constant

    /// <summary>
    /// GetCurrentMethod runs inside the static initializer, so DeclaringType is this class and
    /// every log entry is attributed to the mapper.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

    #endregion

    #region Private Readonly

    /// <summary>
    /// Used twice per mapping: once to strip namespaces from the raw XML and once to deserialize
    /// the stripped XML with the attribute overrides.
    /// </summary>
    private readonly IXmlSerialization m_XmlSerialization;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    /// <summary>
    /// Every code found in the XML becomes a lookup entity through this service, using filter
    /// strings with '{0}' and '{1}' placeholders filled from the XML values.
    /// </summary>
    private readonly ISequoiaEntityLookupService m_LookupService;
    /// <summary>
    /// Read only in DoMapping, to stamp CreatedBy on the result.
    /// </summary>
    private readonly ICredential m_UserCredential;
    /// <summary>
    /// Consulted only in GetDeclarationSubDivisionLookup, to choose a usable subdivision.
    /// </summary>
    private readonly IDeclarationDataProvider m_DataProvider;

    #endregion

    #region Constructor

    /// <summary>
    /// No argument is checked for null here, so a missing dependency only shows up as an exception
    /// during the first DoMapping call.
    /// </summary>
    public XmlToGbDeclarationMapper(IXmlSerialization xmlSerialization, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, ICredential userCredential, IDeclarationDataProvider dataProvider)
    {
      m_XmlSerialization = xmlSerialization;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_LookupService = lookupService;
      m_UserCredential = userCredential;
      m_DataProvider = dataProvider;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns null when the declaration type cannot be resolved or the XML cannot be deserialized.
    /// Malformed XML and any other exception are logged and rethrown rather than turned into null.
    /// </summary>
    public IGbDeclaration DoMapping(string xml)
    {
      try
      {
        // Namespaces are removed first so that both the LocalName search on the XDocument and the
        // deserializer work with unqualified element names.
        string strippedXml = m_XmlSerialization.RemoveAllNamespaces(xml);
        var xDocument = XDocument.Parse(strippedXml);

        // Searches the whole tree without regard to case and takes the first match in document
        // order. If there is no such element, the value is null and is still passed into the
        // lookup filter.
        string declarationTypeXml = xDocument.Descendants().Where(element => element.Name.LocalName.Equals("DeclarationType", StringComparison.CurrentCultureIgnoreCase)).Select(element => element.Value).FirstOrDefault();

        IDeclarationTypeLookup declarationType = m_LookupService.GetSingleLookup<IDeclarationTypeLookup>("Code = '{0}'", declarationTypeXml);
        if (declarationType == null)
        {
          Logger.Debug(x => x.Message("Unable to determine Declaration Type... returning null"));
          return null;
        }

        // The stripped string is deserialized again instead of reusing the parsed XDocument.
        // IsExport alone decides which API type the XML is read as.
        IGbDeclaration declaration = (declarationType.IsExport) ? MapExportDeclarationXml(strippedXml) : MapImportDeclarationXml(strippedXml);
        if (declaration == null) return null;

        // These four properties are set only here, after the body has been mapped, so nothing the
        // helpers do can overwrite them.
        declaration.DeclarationType = declarationType;
        declaration.TypeSubDivision = GetDeclarationSubDivisionLookup(declarationType, xDocument);
        // The creation stamp uses local server time, not UTC.
        declaration.CreatedOn = DateTime.Now;
        declaration.CreatedBy = m_UserCredential.UserId;

        return declaration;
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("An unexpected exception occured when mapping from GB Declaration XML to a domain object").Exception(ex));
        // A bare throw keeps the original stack trace after the error is logged.
        throw;
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Maps the import-only parts on top of the values shared with exports. A null deserialization
    /// result is logged together with the full XML and returned as null.
    /// </summary>
    private IGbDeclaration MapImportDeclarationXml(string unQualifiedXml)
    {
      var importDeclaration = m_XmlSerialization.DeserializeFromXml<importDeclaration>(unQualifiedXml, GetAttributeOverrides());

      if (importDeclaration == null)
      {
        Logger.Debug(x => x.Message("Failed to de-serialize XML [{0}] to an importDeclaration API domain object", unQualifiedXml));
        return null;
      }

      IGbDeclaration mappedImportDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>();

      MapCommonValues(mappedImportDeclaration, importDeclaration);
      // Value build-up is mapped for imports only. MapValueBuildUp leaves ValueBuildUp unset when
      // the element is absent.
      MapValueBuildUp(mappedImportDeclaration, importDeclaration.valueBuildUp);

      // Only the presence of the indicator, shown by its Specified flag, is tested. Its actual
      // value is never read, and presence sets the header-level failure to Clearance.
      if (importDeclaration.transportCountryFecIndicatorSpecified)
      {
        mappedImportDeclaration.TransportCountryFecFailure = FecFailure.Clearance;
      }
      if (importDeclaration.dispatchCountryFecIndicatorSpecified)
      {
        mappedImportDeclaration.DispatchCountryFecFailure = FecFailure.Clearance;
      }

      // Deferment prefixes and numbers are copied as raw XML values, with no lookup or validation.
      mappedImportDeclaration.FirstDefermentPrefix = importDeclaration.firstDefermentPrefix;
      mappedImportDeclaration.FirstDefermentNumber = importDeclaration.firstDefermentNumber;
      mappedImportDeclaration.SecondDefermentPrefix = importDeclaration.secondDefermentPrefix;
      mappedImportDeclaration.SecondDefermentNumber = importDeclaration.secondDefermentNumber;
      mappedImportDeclaration.DispatchCountry = GetCountry(importDeclaration.dispatchCountry);
      mappedImportDeclaration.AmendmentReason = importDeclaration.reasonForAmendment;
      mappedImportDeclaration.RegisteredConsigneeEori = importDeclaration.registeredConsignee;
      mappedImportDeclaration.GovernmentContractorEori = importDeclaration.governmentContractor;

      // MapImportItems enumerates the items directly, so the deserialized items collection must
      // not be null.
      mappedImportDeclaration.Items = MapImportItems(importDeclaration.items).ToList();

      return mappedImportDeclaration;
    }

    /// <summary>
    /// Export counterpart of MapImportDeclarationXml. It adds destination, office of exit, inland
    /// movement, seals and routing countries, and maps no value build-up.
    /// </summary>
    private IGbDeclaration MapExportDeclarationXml(string unQualifiedXml)
    {
      var exportDeclaration = m_XmlSerialization.DeserializeFromXml<exportDeclaration>(unQualifiedXml, GetAttributeOverrides());

      if (exportDeclaration == null)
      {
        Logger.Debug(x => x.Message("Failed to de-serialize XML [{0}] to an exportDeclaration API domain object", unQualifiedXml));
        return null;
      }

      IGbDeclaration mappedExportDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>();

      MapCommonValues(mappedExportDeclaration, exportDeclaration);

      if (exportDeclaration.transportCountryFecIndicatorSpecified)
      {
        mappedExportDeclaration.TransportCountryFecFailure = FecFailure.Clearance;
      }
      if (exportDeclaration.destinationCountryFecIndicatorSpecified)
      {
        mappedExportDeclaration.DestinationCountryFecFailure = FecFailure.Clearance;
      }

      mappedExportDeclaration.DispatchCountry = GetCountry(exportDeclaration.dispatchCountry);
      mappedExportDeclaration.DestinationCountry = GetCountry(exportDeclaration.destinationCountry);
      // The office of exit is matched on the CustomsOfficeReference column, while most other
      // lookups match on Code.
      mappedExportDeclaration.OfficeOfExit = m_LookupService.GetSingleLookup<IEuCustomsOfficeLookup>("CustomsOfficeReference = '{0}'", exportDeclaration.customsOfficeOfExit);
      mappedExportDeclaration.TransportMethodOfPayment = m_LookupService.GetSingleLookup<IMethodOfPaymentLookup>("Code = '{0}'", exportDeclaration.transportChargesPaymentMethod);

      // Each Specified flag guards a value-type field, so the deserializer's default value is
      // never copied when the element was absent.
      if (exportDeclaration.goodsDepartureInlandSpecified)
      {
        mappedExportDeclaration.GoodsDepartureInland = exportDeclaration.goodsDepartureInland;
      }
      if (exportDeclaration.goodsArrivalInlandSpecified)
      {
        mappedExportDeclaration.GoodsArrivalInland = exportDeclaration.goodsArrivalInland;
      }
      if (exportDeclaration.goodsDepartureDateSpecified)
      {
        mappedExportDeclaration.GoodsDepartureDate = exportDeclaration.goodsDepartureDate;
      }
      mappedExportDeclaration.RegisteredConsignorEori = exportDeclaration.registeredConsignor;
      mappedExportDeclaration.TransportIdentityInland = exportDeclaration.transportIdentityInland;
      
      // Seals, routing countries and items are each enumerated in a foreach, so all three
      // collections must be non-null after deserialization.
      mappedExportDeclaration.Seals = MapSeals(exportDeclaration.seals).ToList();
      mappedExportDeclaration.RoutingCountries = MapRoutingCountries(exportDeclaration.routingCountries).ToList();
      mappedExportDeclaration.Items = MapExportItems(exportDeclaration.items).ToList();

      return mappedExportDeclaration;
    }

    /// <summary>
    /// Takes the IDeclaration shape that both import and export API types are passed as, so header
    /// fields common to both are mapped in one place.
    /// </summary>
    private void MapCommonValues(IGbDeclaration gbDeclaration, IDeclaration declaration)
    {
      gbDeclaration.DeclarationUcr = declaration.declarationUcr;
      gbDeclaration.DeclarationUcrPartNumber = declaration.declarationUcrPart;
      gbDeclaration.MasterUcr = declaration.masterUcr;
      gbDeclaration.TraderReference = declaration.traderReference;
      gbDeclaration.TransportIdentity = declaration.transportIdentity;

      if (declaration.acceptanceDateTimeSpecified)
      {
        gbDeclaration.AcceptanceDate = declaration.acceptanceDateTime;
      }
      // totalPackages is held as a string. Null or empty leaves TotalPackages unset, "12" becomes
      // 12, and non-numeric or out-of-range text makes Convert throw, which DoMapping logs and
      // rethrows.
      if (!String.IsNullOrEmpty(declaration.totalPackages))
      {
        gbDeclaration.TotalPackages = Convert.ToInt32(declaration.totalPackages);
      }

      MapCommonLookupProperties(gbDeclaration, declaration);
      MapParties(gbDeclaration, declaration);
      gbDeclaration.AiStatements = MapAiStatements(declaration.aiStatements).ToList();
      gbDeclaration.Documents = MapDocuments(declaration.producedDocuments).ToList();
    }

    /// <summary>
    /// Resolves the header-level lookup values. All helpers used here return null for an absent
    /// element instead of querying.
    /// </summary>
    private void MapCommonLookupProperties(IGbDeclaration gbDeclaration, IDeclaration declaration)
    {
      gbDeclaration.DeclarantBadge = GetDeclarantBadge(declaration.declarantBadge);
      gbDeclaration.DeclarationCurrency = GetCurrency(declaration.declarationCurrency);
      gbDeclaration.InvoiceAmountCurrency = GetCurrency(declaration.invoiceCurrency);
      gbDeclaration.TransportCountry = GetCountry(declaration.transportCountry);
      gbDeclaration.GoodsLocationCountry = GetCountry(declaration.goodsLocationCountry);
      gbDeclaration.GoodsLocationPort = GetUnLocation(declaration.goodsLocationPort);
      // The shed filter needs the resolved port's Id, so the shed is looked up only when the port
      // was found; otherwise GoodsLocationShed is left unset.
      if (gbDeclaration.GoodsLocationPort != null)
      {
        gbDeclaration.GoodsLocationShed = m_LookupService.GetSingleLookup<IShedLookup>("Code = '{0}' AND UnLocationId = '{1}'", declaration.goodsLocationShed, gbDeclaration.GoodsLocationPort.Id);
      }
      // Representation is matched on the Value column, not on Code.
      gbDeclaration.DeclarantRepresentation = m_LookupService.GetSingleLookup<IRepresentationLookup>("Value = '{0}'", declaration.representation);
      gbDeclaration.TransportModeAtBorder = GetTransportMode(declaration.borderTransportMode);
      gbDeclaration.InlandTransportMode = GetTransportMode(declaration.inlandTransportMode);
    }

    /// <summary>
    /// Each party helper returns null for an absent element, so a declaration without, for example,
    /// a consignor simply keeps a null Consignor.
    /// </summary>
    private void MapParties(IGbDeclaration gbDeclaration, IDeclaration declaration)
    {
      gbDeclaration.Declarant = GetDeclarationParty(declaration.declarantParty);
      gbDeclaration.Consignee = GetDeclarationParty(declaration.consigneeParty);
      gbDeclaration.Consignor = GetDeclarationParty(declaration.consignorParty);
      gbDeclaration.Premises = GetWarehousePremises(declaration.warehousePremises);
      gbDeclaration.SupervisingOffice = GetSupervisingOffice(declaration.supervisingOffice);
    }

    /// <summary>
    /// Builds one new item entity per import item. The returned List is copied again by the
    /// caller's ToList.
    /// </summary>
    private IEnumerable<IGbDeclarationItem> MapImportItems(IEnumerable<importItem> items)
    {
      IList<IGbDeclarationItem> mappedItems = new List<IGbDeclarationItem>();

      foreach (var item in items)
      {
        IGbDeclarationItem mappedItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>();

        MapItemCommonValues(mappedItem, item);

        mappedItem.PreferenceCode = m_LookupService.GetSingleLookup<IPreferenceCodeLookup>("Code = '{0}'", item.preferenceCode);
        mappedItem.ValuationMethod = m_LookupService.GetSingleLookup<IValuationMethodLookup>("Code = '{0}'", item.valuationMethod);
        mappedItem.ValuationAdjustmentCode = m_LookupService.GetSingleLookup<IValuationAdjustmentCodeLookup>("Code = '{0}'", item.valuationAdjustment);
        // taxLines and its Items array must be non-null. Every element must be castable to
        // taxline, or Cast throws InvalidCastException when MapTaxlines enumerates it.
        mappedItem.TaxLines = MapTaxlines(item.taxLines.Items.Cast<taxline>()).ToList();
        mappedItem.QuotaNumber = item.quota;
        if (item.priceSpecified)
        {
          // Specified-guarded, like the other numeric fields, so an absent price leaves ItemPrice
          // at the entity's own default.
          mappedItem.ItemPrice = Convert.ToDecimal(item.price);
        }
        if (item.valuationAdjustmentPercentageSpecified)
        {
          mappedItem.ValuationAdjustmentPercent = Convert.ToDecimal(item.valuationAdjustmentPercentage);
        } 

        // The FEC flags are applied after the common values, but they touch only the FecFailure
        // properties, so this order affects nothing else.
        MapImportItemFecFailures(mappedItem, item);            

        mappedItems.Add(mappedItem);
      }

      return mappedItems;
    }

    /// <summary>
    /// Builds one new item entity per export item, with dangerous goods, per-item countries and the
    /// transport payment method added to the common values.
    /// </summary>
    private IEnumerable<IGbDeclarationItem> MapExportItems(IEnumerable<exportItem> items)
    {
      IList<IGbDeclarationItem> mappedItems = new List<IGbDeclarationItem>();

      foreach (var item in items)
      {
        IGbDeclarationItem mappedItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>();

        MapItemCommonValues(mappedItem, item);

        mappedItem.UnDangerousGoods = item.unDangerousGoods;
        
        mappedItem.DispatchCountry = GetCountry(item.dispatchCountry);
        mappedItem.DestinationCountry = GetCountry(item.destinationCountry);
        mappedItem.MethodOfPaymentCode = m_LookupService.GetSingleLookup<IMethodOfPaymentLookup>("Code = '{0}'", item.transportChargesPaymentMethod);

        MapExportItemFecFailures(mappedItem, item);

        // Export tax lines go through the same cast and mapping as import ones, with the same
        // non-null requirement on taxLines.Items.
        mappedItem.TaxLines = MapTaxlines(item.taxLines.Items.Cast<taxline>()).ToList();

        mappedItems.Add(mappedItem);
      }

      return mappedItems;
    }

    /// <summary>
    /// The item parameter uses the API IDeclarationItem alias declared among the usings, not the
    /// domain type of the same name.
    /// </summary>
    private void MapItemCommonValues(IGbDeclarationItem declarationItem, IDeclarationItem item)
    {
      // Convert.ToInt32 returns 0 when given a null reference. Text such as "3" becomes 3, and
      // non-numeric text throws FormatException.
      declarationItem.ItemNumber = Convert.ToInt32(item.itemNumber);
      declarationItem.CommodityCode = item.commodityCode;
      declarationItem.SecondAdditionalCode = item.commodityCodeSupplemental;
      declarationItem.GoodsDescription = item.goodsDescription;
      declarationItem.OriginCountry = GetCountry(item.originCountry);
      declarationItem.CustomsProcedureCode = item.cpc;

      // The Specified flags come from the XML serializer's optional-element convention: false
      // means the element was missing, and the target property is then left untouched.
      if (item.netMassSpecified)
      {
        declarationItem.NetMass = Convert.ToDecimal(item.netMass);
      }
      if (item.statisticalValueSpecified)
      {
        declarationItem.StatisticalValue = Convert.ToDecimal(item.statisticalValue);
      }
      if (item.supplementaryUnitsSpecified)
      {
        declarationItem.SupplementaryUnits = Convert.ToDecimal(item.supplementaryUnits);
      }
      if (item.grossMassSpecified)
      {
        declarationItem.GrossMass = Convert.ToDecimal(item.grossMass);
      }
      if (item.thirdQuantitySpecified)
      {
        declarationItem.ThirdQuantity = Convert.ToDecimal(item.thirdQuantity);
      }

      declarationItem.Consignee = GetDeclarationParty(item.consignee);
      declarationItem.Consignor = GetDeclarationParty(item.consignor);
      declarationItem.SupervisingOffice = GetSupervisingOffice(item.supervisingOffice);
      // All five collections are enumerated without null checks, so each must be present, even if
      // empty, after deserialization.
      declarationItem.AiStatements = MapAiStatements(item.aiStatements).ToList();
      declarationItem.Documents = MapDocuments(item.producedDocuments).ToList();
      declarationItem.PreviousDocuments = MapPreviousDocuments(item.previousDocuments).ToList();
      declarationItem.Packages = MapPackages(item.packages).ToList();
      declarationItem.Containers = MapContainers(item.containers).ToList();
    }

    /// <summary>
    /// An item-level indicator marks the field as OverriddenByClient, whereas the header-level
    /// indicators map to Clearance. As at header level, only the Specified flag is checked.
    /// </summary>
    private void MapImportItemFecFailures(IGbDeclarationItem item, importItem importItem)
    {
      if (importItem.originCountryFecIndicatorSpecified)
      {
        item.OriginCountryFecFailure = FecFailure.OverriddenByClient;
      }
      if (importItem.netMassFecIndicatorSpecified)
      {
        item.NetMassFecFailure = FecFailure.OverriddenByClient;
      }
      if (importItem.supplementaryUnitsFecIndicatorSpecified)
      {
        item.SupplementaryUnitsFecFailure = FecFailure.OverriddenByClient;
      }
    }

    /// <summary>
    /// Same pattern as the import version, with the destination country taking the place of the
    /// origin country.
    /// </summary>
    private void MapExportItemFecFailures(IGbDeclarationItem item, exportItem exportItem)
    {
      if (exportItem.destinationCountryFecIndicatorSpecified)
      {
        item.DestinationCountryFecFailure = FecFailure.OverriddenByClient;
      }
      if (exportItem.netMassFecIndicatorSpecified)
      {
        item.NetMassFecFailure = FecFailure.OverriddenByClient;
      }
      if (exportItem.supplementaryUnitsFecIndicatorSpecified)
      {
        item.SupplementaryUnitsFecFailure = FecFailure.OverriddenByClient;
      }
    }

    /// <summary>
    /// Each tax line resolves its type, rate and payment method as three separate lookups. The
    /// amounts are copied only when their Specified flags are set.
    /// </summary>
    private IEnumerable<IGbDeclarationTaxline> MapTaxlines(IEnumerable<taxline> taxlines)
    {
      IList<IGbDeclarationTaxline> mappedTaxlines = new List<IGbDeclarationTaxline>();

      foreach (var taxline in taxlines)
      {
        IGbDeclarationTaxline mappedTaxline = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>();

        mappedTaxline.TaxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>("Code = '{0}'", taxline.type);
        mappedTaxline.TaxRate = m_LookupService.GetSingleLookup<ITaxRateLookup>("Code = '{0}'", taxline.rate);
        mappedTaxline.MethodOfPayment = m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = '{0}'", taxline.methodOfPayment);
        
        if (taxline.amountSpecified)
        {
          mappedTaxline.Amount = Convert.ToDecimal(taxline.amount);
        }
        if (taxline.baseAmountSpecified)
        {
          mappedTaxline.BaseAmount = Convert.ToDecimal(taxline.baseAmount);
        }
        if (taxline.baseQuantitySpecified)
        {
          mappedTaxline.BaseQuantity = Convert.ToDecimal(taxline.baseQuantity);
        }

        mappedTaxlines.Add(mappedTaxline);
      }

      return mappedTaxlines;
    }

    
    /// <summary>
    /// Copies only the container number. No lookup is made, and an empty input produces an empty
    /// list.
    /// </summary>
    private IEnumerable<IGbDeclarationContainer> MapContainers(IEnumerable<container> containers)
    {
      IList<IGbDeclarationContainer> mappedContainers = new List<IGbDeclarationContainer>();

      foreach (var container in containers)
      {
        IGbDeclarationContainer mappedContainer = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationContainer>();

        mappedContainer.Number = container.number;

        mappedContainers.Add(mappedContainer);
      }

      return mappedContainers;
    }

    /// <summary>
    /// numberOfPackages is a string. Null or empty leaves NumberOfPackages unset, and "5" becomes
    /// 5.
    /// </summary>
    private IEnumerable<IGbDeclarationPackage> MapPackages(IEnumerable<package> packages)
    {
      IList<IGbDeclarationPackage> mappedPackages = new List<IGbDeclarationPackage>();

      foreach (var package in packages)
      {
        IGbDeclarationPackage mappedPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPackage>();

        mappedPackage.Kind = m_LookupService.GetSingleLookup<IPackageKindLookup>("Code = '{0}'", package.kind);
        mappedPackage.Marks = package.marks;

        if (!String.IsNullOrEmpty(package.numberOfPackages))
        {
          mappedPackage.NumberOfPackages = Convert.ToInt32(package.numberOfPackages);
        }

        mappedPackages.Add(mappedPackage);
      }

      return mappedPackages;
    }

    /// <summary>
    /// The previous-document class and type are separate lookups, both matched on Code. The
    /// reference is copied as it stands.
    /// </summary>
    private IEnumerable<IGbDeclarationPreviousDocument> MapPreviousDocuments(IEnumerable<previousDocument> previousDocuments)
    {
      IList<IGbDeclarationPreviousDocument> mappedPreviousDocuments = new List<IGbDeclarationPreviousDocument>();

      foreach (var previousDocument in previousDocuments)
      {
        IGbDeclarationPreviousDocument mappedPreviousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationPreviousDocument>();

        mappedPreviousDocument.Class = m_LookupService.GetSingleLookup<IPreviousDocumentClassLookup>("Code = '{0}'", previousDocument.documentClass);
        mappedPreviousDocument.Type = m_LookupService.GetSingleLookup<IPreviousDocumentTypeLookup>("Code = '{0}'", previousDocument.type);
        mappedPreviousDocument.Reference = previousDocument.reference;

        mappedPreviousDocuments.Add(mappedPreviousDocument);
      }

      return mappedPreviousDocuments;
    }

    /// <summary>
    /// A null value build-up returns at once and leaves gbDeclaration.ValueBuildUp unset rather
    /// than empty.
    /// </summary>
    private void MapValueBuildUp(IGbDeclaration gbDeclaration, valueBuildUp valueBuildUp)
    {
      if (valueBuildUp == null) return;

      // The entity is assigned to the declaration first, so every later line writes through
      // gbDeclaration.ValueBuildUp.
      gbDeclaration.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationValueBuildUp>();

      gbDeclaration.ValueBuildUp.ForeignAirport = GetUnLocation(valueBuildUp.airportOfLoading);
      gbDeclaration.ValueBuildUp.FreightApportionmentCode = valueBuildUp.freightApportionmentCode;

      if (valueBuildUp.airTransportCostsSpecified)
      {
        gbDeclaration.ValueBuildUp.AirTransportCosts = Convert.ToDecimal(valueBuildUp.airTransportCosts);
      }

      gbDeclaration.ValueBuildUp.FreightChargeCurrency = GetCurrency(valueBuildUp.freightChargeCurrency);

      if (valueBuildUp.freightChargeAmountSpecified)
      {
        gbDeclaration.ValueBuildUp.FreightChargeAmount = Convert.ToDecimal(valueBuildUp.freightChargeAmount);
      }

      gbDeclaration.ValueBuildUp.InsuranceCurrency = GetCurrency(valueBuildUp.insuranceCurrency);

      if (valueBuildUp.insuranceAmountSpecified)
      {
        gbDeclaration.ValueBuildUp.InsuranceAmount = Convert.ToDecimal(valueBuildUp.insuranceAmount);
      }

      gbDeclaration.ValueBuildUp.OtherChargesCurrency = GetCurrency(valueBuildUp.otherChargesCurrency);

      if (valueBuildUp.otherChargesAmountSpecified)
      {
        gbDeclaration.ValueBuildUp.OtherChargesAmount = Convert.ToDecimal(valueBuildUp.otherChargesAmount);
      }

      gbDeclaration.ValueBuildUp.VatValueAdjustmentCurrency = GetCurrency(valueBuildUp.vatAdjustmentCurrency);

      if (valueBuildUp.vatAdjustmentAmountSpecified)
      {
        gbDeclaration.ValueBuildUp.VatValueAdjustmentAmount = Convert.ToDecimal(valueBuildUp.vatAdjustmentAmount);
      }

      gbDeclaration.ValueBuildUp.DiscountCurrency = GetCurrency(valueBuildUp.allowableDiscountCurrency);

      // One XML value feeds one of two targets depending on its type. For example,
      // allowableDiscount 10 with type Percent sets DiscountPercent to 10 and leaves
      // DiscountAmount alone. A type other than Item or Percent sets neither.
      if (valueBuildUp.allowableDiscountSpecified && valueBuildUp.allowableDiscountType == AllowableDiscountType.Item)
      {
        gbDeclaration.ValueBuildUp.DiscountAmount = Convert.ToDecimal(valueBuildUp.allowableDiscount);
      }

      if (valueBuildUp.allowableDiscountSpecified && valueBuildUp.allowableDiscountType == AllowableDiscountType.Percent)
      {
        gbDeclaration.ValueBuildUp.DiscountPercent = Convert.ToDecimal(valueBuildUp.allowableDiscount);
      }
    }

    /// <summary>
    /// Each routing country gets its own entity wrapping a country lookup. A null entry in the list
    /// yields an entity with a null CountryCode.
    /// </summary>
    private IEnumerable<IGbDeclarationRoutingCountry> MapRoutingCountries(IEnumerable<country> routingCountries)
    {
      IList<IGbDeclarationRoutingCountry> mappedRoutingCountries = new List<IGbDeclarationRoutingCountry>();

      foreach (var routingCountry in routingCountries)
      {
        IGbDeclarationRoutingCountry mappedRoutingCountry = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationRoutingCountry>();

        mappedRoutingCountry.CountryCode = GetCountry(routingCountry);

        mappedRoutingCountries.Add(mappedRoutingCountry);
      }

      return mappedRoutingCountries;
    }

    /// <summary>
    /// Copies only the seal number. No lookup is made.
    /// </summary>
    private IEnumerable<IGbDeclarationSeal> MapSeals(IEnumerable<seal> seals)
    {
      IList<IGbDeclarationSeal> mappedSeals = new List<IGbDeclarationSeal>();

      foreach (var seal in seals)
      {
        IGbDeclarationSeal mappedSeal = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationSeal>();

        mappedSeal.Number = seal.number;

        mappedSeals.Add(mappedSeal);
      }

      return mappedSeals;
    }

    /// <summary>
    /// The statement code is resolved as a lookup, while the free text is copied as it stands.
    /// </summary>
    private IEnumerable<IGbDeclarationAiStatement> MapAiStatements(IEnumerable<aiStatement> aiStatements)
    {
      IList<IGbDeclarationAiStatement> mappedAiStatements = new List<IGbDeclarationAiStatement>();

      foreach (var aiStatement in aiStatements)
      {
        IGbDeclarationAiStatement mappedAiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>();

        mappedAiStatement.Code = m_LookupService.GetSingleLookup<IAiStatementCodeLookup>("Code = '{0}'", aiStatement.code);
        mappedAiStatement.Text = aiStatement.text;
        
        mappedAiStatements.Add(mappedAiStatement);
      }

      return mappedAiStatements;
    }

    /// <summary>
    /// The code and status are resolved as lookups. Part, reason and reference are copied raw, and
    /// quantity is copied only when specified.
    /// </summary>
    private IEnumerable<IGbDeclarationDocument> MapDocuments(IEnumerable<producedDocument> producedDocuments)
    {
      IList<IGbDeclarationDocument> mappedDocuments = new List<IGbDeclarationDocument>();

      foreach (var item in producedDocuments)
      {
        IGbDeclarationDocument mappedDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationDocument>();

        mappedDocument.Code = m_LookupService.GetSingleLookup<IDocumentCodeLookup>("Code = '{0}'", item.code);
        mappedDocument.Status = m_LookupService.GetSingleLookup<IDocumentStatusLookup>("Code = '{0}'", item.status);
        mappedDocument.Part = item.part;
        mappedDocument.Reason = item.reason;
        mappedDocument.Reference = item.reference;
        
        if (item.quantitySpecified)
        {
          mappedDocument.Quantity = Convert.ToDecimal(item.quantity);
        }

        mappedDocuments.Add(mappedDocument);
      }

      return mappedDocuments;
    }

    /// <summary>
    /// The supervising office is stored as a party entity with address fields only.
    /// TraderIdentityNumber and ShortCode stay unset.
    /// </summary>
    private IGbDeclarationParty GetSupervisingOffice(supervisingOffice supervisingOffice)
    {
      if (supervisingOffice == null) return null;

      IGbDeclarationParty mappedSupervisingOffice = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>();

      mappedSupervisingOffice.Name = supervisingOffice.name;
      mappedSupervisingOffice.Street = supervisingOffice.street;
      mappedSupervisingOffice.City = supervisingOffice.city;
      mappedSupervisingOffice.PostCode = supervisingOffice.postCode;
      mappedSupervisingOffice.CountryCode = GetCountry(supervisingOffice.countryCode);

      return mappedSupervisingOffice;
    }

    /// <summary>
    /// The premises identity number goes into TraderIdentityNumber, so warehouse premises and
    /// trader parties share the party entity's fields.
    /// </summary>
    private IGbDeclarationParty GetWarehousePremises(premises warehousePremises)
    {
      if (warehousePremises == null) return null;

      IGbDeclarationParty mappedWarehousePremises = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>();

      mappedWarehousePremises.TraderIdentityNumber = warehousePremises.identityNumber;
      mappedWarehousePremises.Name = warehousePremises.name;
      mappedWarehousePremises.Street = warehousePremises.street;
      mappedWarehousePremises.City = warehousePremises.city;
      mappedWarehousePremises.PostCode = warehousePremises.postCode;
      mappedWarehousePremises.CountryCode = GetCountry(warehousePremises.countryCode);

      return mappedWarehousePremises;
    }

    /// <summary>
    /// Shared by the header-level and item-level parties. A null input returns null without
    /// creating an entity.
    /// </summary>
    private IGbDeclarationParty GetDeclarationParty(party party)
    {
      if (party == null) return null;

      IGbDeclarationParty declarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>();

      declarationParty.TraderIdentityNumber = party.traderIdentityNumber;
      declarationParty.ShortCode = party.shortCode;
      declarationParty.Name = party.name;
      declarationParty.Street = party.street;
      declarationParty.City = party.city;
      declarationParty.PostCode = party.postCode;
      declarationParty.CountryCode = GetCountry(party.countryCode);

      return declarationParty;
    }

    private ITransportModeLookup GetTransportMode(transportMode transportMode)
    {
      // Null input yields null without calling the lookup service. Otherwise the mode code is
      // matched on Code.
      return transportMode != null ? m_LookupService.GetSingleLookup<ITransportModeLookup>("Code = '{0}'", transportMode.modeOfTransportCode) : null;
    }

    private IUnLocationLookup GetUnLocation(unLocation location)
    {
      if (location == null) return null;

      // Only the IATA port type queries IataPortCode; every other port type queries OceanPortCode.
      // For example, portType IATA with portCode "ABC" gives the filter IataPortCode = 'ABC'.
      string portQuery = (location.portType == PortType.IATA) ? "IataPortCode = '{0}'" : "OceanPortCode = '{0}'";

      return m_LookupService.GetSingleLookup<IUnLocationLookup>(portQuery, location.portCode);
    }

    private ICountryLookup GetCountry(country country)
    {
      // Countries are matched on the IsoCode column rather than Code.
      return country != null ? m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", country.code) : null;
    }

    private ICurrencyLookup GetCurrency(currency currency)
    {
      return currency != null ? m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", currency.currencyCode) : null;
    }

    /// <summary>
    /// Resolving a badge needs its location. If the location is absent or unresolved, null is
    /// returned before any badge query.
    /// </summary>
    private IBadgeLookup GetDeclarantBadge(badge declarantBadge)
    {
      if (declarantBadge == null) return null;

      IUnLocationLookup unLocation = GetUnLocation(declarantBadge.location);

      if (unLocation == null) return null;

      // The badge's code element is matched against the Role column, together with the resolved
      // location Id.
      return m_LookupService.GetSingleLookup<IBadgeLookup>("Role = '{0}' AND UnLocationId = '{1}'", declarantBadge.code, unLocation.Id);
    }

    /// <summary>
    /// A new overrides object is built on each call. It holds one entry per API type the
    /// deserializer may meet, each with Xmlns set to false.
    /// </summary>
    private XmlAttributeOverrides GetAttributeOverrides()
    {
      var overrides = new XmlAttributeOverrides();

      overrides.Add(typeof(importDeclaration), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(exportDeclaration), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(valueBuildUp), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(AllowableDiscountType), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(unLocation), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(PortType), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(badge), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(currency), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(country), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(party), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(aiStatement), new XmlAttributes { Xmlns = false });
      overrides.Add(typeof(producedDocument), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(transportMode), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(premises), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(supervisingOffice), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(seal), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(importItem), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(exportItem), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(importItemTaxLines), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(exportItemTaxLines), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(taxline), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(c21Taxline), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(previousDocument), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(package), new XmlAttributes { Xmlns = false});
      overrides.Add(typeof(container), new XmlAttributes { Xmlns = false});

      return overrides;
    }

    private ISubDivisionLookup GetDeclarationSubDivisionLookup(IDeclarationTypeLookup declarationType, XDocument xDocument)
    {
      // As with DeclarationType, the first matching element anywhere in the document wins. A null
      // value is passed on to the data provider when the element is absent.
      string subDivisionNode = xDocument.Descendants().Where(element => element.Name.LocalName.Equals("subDivision", StringComparison.CurrentCultureIgnoreCase)).Select(element => element.Value).FirstOrDefault();
      // The data provider decides which subdivision is usable for the declaration type code and
      // the XML value, and it may return null.
      ISubDivisionData usableSubDivision = m_DataProvider.GetUsableSubDivision(declarationType.Code, subDivisionNode);

      if (usableSubDivision == null) return null;

      // The entity is created with the provider's subdivision id, and its description and code are
      // then copied from the same data record.
      ISubDivisionLookup mappedSubDivison = m_DomainEntitiesProvider.CreateSequoiaEntity<ISubDivisionLookup>(usableSubDivision.SubDivisonId);

      mappedSubDivison.Description = usableSubDivision.Description;
      mappedSubDivison.SubDivision = usableSubDivision.SubDivisionCode;

      return mappedSubDivison;
    }

    #endregion
  }
}
