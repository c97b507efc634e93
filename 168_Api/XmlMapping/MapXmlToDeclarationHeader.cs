/*
 * Maps an XML declaration document onto an existing SadHeader and reports problems in a
 * caller-supplied error list instead of throwing. MapXmlToSadHeader first stores the header's
 * persistence manager and that list in inherited state, which every lookup and helper below reads.
 * It then parses the XML, detaches the items element and runs the header-level mappers in a fixed
 * order, passing the items to an import or export item mapper last. Most values are found by
 * taking the first element anywhere in the document with a given local name, and reference data is
 * resolved through queries against the persistence manager. Nested sections go to separate mapper
 * classes, as strings or elements, and those mappers add to the same error list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using Math = System.Math;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Header-level mapper built on MapXmlToDeclarationEntity, whose PersistenceManager, Errors and
    /// XML-reading helpers it relies on. An instance holds per-call state, so it should map one
    /// header at a time.
    /// </summary>
    internal class MapXmlToDeclarationHeader : MapXmlToDeclarationEntity
    {
        #region Fields
        /// <summary>
        /// Held only to be passed to the export item mapper; import and header mapping do not use
        /// it.
        /// </summary>
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// Static, so every instance shares one logger keyed by this class's declared type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion Fields

        #region Constructors
        public MapXmlToDeclarationHeader(IUnityContainer container)
        {
            m_Container = container;
        }
        #endregion Constructors

        #region Methods
        #region Public Methods

        /// <summary>
        /// Returns true only when no error was recorded, whether before parsing, during parsing or
        /// by any mapper, including nested ones. A header that fails part-way stays partly
        /// populated by the steps that ran before the failure.
        /// </summary>
        internal bool MapXmlToSadHeader(string xml, SadHeader sadHeader, IList<DeclarationMappingError> errors)
        {
            // These two assignments must come before ParseXml and every Populate call, because all
            // of them read PersistenceManager and add to Errors. Without them, lookups would run
            // against no manager and errors would go to a stale list.
            PersistenceManager = sadHeader.PersistenceManager;
            Errors = errors;

            var saveDocument = ParseXml(xml);
            // This also returns false if the caller passed in a list that already held errors,
            // even when the XML parsed.
            if (Errors.Count > 0)
            {
                return false;
            }

            // Items Must be Imported after all other mappings
            var itemsElement = saveDocument.Descendants()
                .Where(element => element.Name.LocalName == "items")
                .DefaultIfEmpty(null).FirstOrDefault();
            // The header mappers search every descendant by local name. Any element inside items
            // whose name matches one they look for would otherwise be taken as header data, so
            // items is detached first and mapped separately at the end.
            if (itemsElement != null)
            {
                itemsElement.Remove();
            }

            // An exception from any step skips all later steps, including items, and is turned
            // into a single mapping error rather than propagated.
            try
            {
                PopulateLookupProperties(sadHeader, saveDocument);
                PopulateDateTimeProperties(sadHeader, saveDocument);
                PopulateSimpleProperties(sadHeader, saveDocument);
                PopulateValueBuildUp(sadHeader, saveDocument);
                PopulateParties(sadHeader, saveDocument, sadHeader.Declaration.DeclarationType.IsImport);
                PopulateItineraries(sadHeader, saveDocument);
                PopulateAiStatements(sadHeader, saveDocument);
                PopulateProducedDocuments(sadHeader, saveDocument);
                PopulateSeals(sadHeader, saveDocument);

                if (itemsElement != null)
                {
                    // Items are handed over as serialized XML; the detached element still
                    // serializes on its own after Remove.
                    PopulateItems(sadHeader, itemsElement.ToString());
                }
            }
            catch (Exception ex)
            {
                // The same generated id goes into the log entry and the user-facing error, so a
                // reported failure can be matched to its logged stack trace.
                var errorId = LogError(Logger, ex);
                Errors.Add(new DeclarationMappingError("Exception", string.Format(Resources.DeclarationMappingExceptionErrorMessage, errorId)));
            }

            // False here can come from either a caught exception or from errors that lookups and
            // sub-mappers added without throwing.
            return Errors.Count == 0;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Creates a fresh Guid per failure, logs the formatted message with the exception, and
        /// returns the id for the caller to quote.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var errorId = Guid.NewGuid();
            var errorMessage = string.Format(Resources.ExceptionOccured, errorId, ex.Message);
            logger.Error(errorMessage, ex);
            return errorId;
        }

        /// <summary>
        /// Two patterns apply here. The Populate helpers return early and leave the header property
        /// untouched when their element is absent. The Lookup helpers return a null entity instead,
        /// so an absent country, currency, transport mode or prefix overwrites any earlier value.
        /// </summary>
        private void PopulateLookupProperties(SadHeader sadHeader, XDocument xDocument)
        {
            PopulateBadge(xDocument, sadHeader);
            PopulateSubDivision(xDocument, sadHeader);
            PopulateRepresentation(xDocument, sadHeader);
            PopulateGoodsLocation(xDocument, sadHeader);
            PopulateTransportChargesMethodOfPayment(xDocument, sadHeader);
            PopulateOfficeOfExit(xDocument, sadHeader);

            // Each country is tried as an ISO code first and then as a CHIEF code; see
            // LookupCountry.
            sadHeader.DispatchCountry = LookupCountry(xDocument, "dispatchCountry", "code");
            sadHeader.TransportCountry = LookupCountry(xDocument, "transportCountry", "code");

            sadHeader.InvoiceAmountCurrency = LookupCurrency(xDocument, "invoiceCurrency", "currencyCode");

            sadHeader.BorderTransportMode = LookupTransportMode(xDocument, "borderTransportMode", "modeOfTransportCode");
            sadHeader.InlandTransportMode = LookupTransportMode(xDocument, "inlandTransportMode", "modeOfTransportCode");

            sadHeader.DestinationCountry = LookupCountry(xDocument, "destinationCountry", "code");

            sadHeader.FirstDanPrefix = LookupDefermentPrefix(xDocument, "firstDefermentPrefix");
            sadHeader.SecondDanPrefix = LookupDefermentPrefix(xDocument, "secondDefermentPrefix");
        }

        /// <summary>
        /// Populates the date time properties.
        /// </summary>
        /// <param name="sadHeader">The sad header.</param>
        /// <param name="xDocument">The x document.</param>
        private void PopulateDateTimeProperties(SadHeader sadHeader, XDocument xDocument)
        {
            // Each time is parsed as UTC. A missing element leaves the property unchanged, while
            // an unparsable one sets it to null and records an error.
            PopulateAcceptanceTime(xDocument, sadHeader);
            PopulateGoodsArrivalInlandTime(xDocument, sadHeader);
            PopulateGoodsDepartureInlandTime(xDocument, sadHeader);
            PopulateGoodsDepartureDate(xDocument, sadHeader);
        }

        private void PopulateSimpleProperties(SadHeader sadHeader, XDocument xDocument)
        {
            // The plain values are assigned directly from the reading helpers. This block does not
            // check for missing elements.
            sadHeader.TotalPackages = GetNullableIntValueFromXml(xDocument, "totalPackages");
            sadHeader.TraderReference = GetStringValueFromXml(xDocument, "traderReference");
            sadHeader.DeclarationUcr = GetStringValueFromXml(xDocument, "declarationUcr");
            sadHeader.DeclartionUcrPartNumber = GetStringValueFromXml(xDocument, "declarationUcrPart");
            sadHeader.MasterUcr = GetStringValueFromXml(xDocument, "masterUcr");

            // TransportIdentification is left untouched for the IFW, ISD and ISW declaration
            // types. It is mapped for every other type, using the data rows fetched through the
            // header's persistence manager.
            if (sadHeader.Declaration.DeclarationType != DeclarationTypeDataRow.IFW(sadHeader.PersistenceManager) &&
                sadHeader.Declaration.DeclarationType != DeclarationTypeDataRow.ISD(sadHeader.PersistenceManager) &&
                sadHeader.Declaration.DeclarationType != DeclarationTypeDataRow.ISW(sadHeader.PersistenceManager))
            {
                sadHeader.TransportIdentification = GetStringValueFromXml(xDocument, "transportIdentity");
            }

            sadHeader.TransportIdentityInland = GetStringValueFromXml(xDocument, "transportIdentityInland");

            // The amount is only written when present, so an absent invoiceAmount keeps the
            // header's existing value.
            var invoiceAmount = GetNullableDecimalValueFromXml(xDocument, "invoiceAmount");
            if (invoiceAmount != null)
            {
                // Rounds to two places with midpoints away from zero: 10.005 becomes 10.01 and
                // -10.005 becomes -10.01, where banker's rounding would give 10.00 for the first.
                sadHeader.InvoiceAmount = Math.Round(invoiceAmount.Value, 2, MidpointRounding.AwayFromZero);
            }

            sadHeader.RegisteredConsignorEori = GetStringValueFromXml(xDocument, "registeredConsignor");
            sadHeader.FirstDefermentNumber = GetStringValueFromXml(xDocument, "firstDefermentNumber");
            sadHeader.SecondDefermentNumber = GetStringValueFromXml(xDocument, "secondDefermentNumber");
            sadHeader.RegisteredConsigneeEori = GetStringValueFromXml(xDocument, "registeredConsignee");
            sadHeader.GovernmentContractorEori = GetStringValueFromXml(xDocument, "governmentContractor");

            // Convert.ToBoolean accepts only true or false text, ignoring case. A value such as 1
            // or yes throws FormatException, which the catch in MapXmlToSadHeader turns into a
            // mapping error and which stops all later steps.
            var destFecIndicatorStr = GetStringValueFromXml(xDocument, "destinationCountryFecIndicator");
            if (!string.IsNullOrEmpty(destFecIndicatorStr) && Convert.ToBoolean(destFecIndicatorStr))
            {
                // An FEC failure is only created for a true indicator; false or absent adds
                // nothing and leaves existing failures alone. The inherited PersistenceManager
                // here is the header's own, set in MapXmlToSadHeader.
                FecFailure.Create(FecInstructionDataRow.DestinationCountry(PersistenceManager), sadHeader);
            }

            var transportFecIndicatorStr = GetStringValueFromXml(xDocument, "transportCountryFecIndicator");
            if (!string.IsNullOrEmpty(transportFecIndicatorStr) && Convert.ToBoolean(transportFecIndicatorStr))
            {
                FecFailure.Create(FecInstructionDataRow.TransportCountry(PersistenceManager), sadHeader);
            }

            var dispatchFecIndicatorStr = GetStringValueFromXml(xDocument, "dispatchCountryFecIndicator");
            if (!string.IsNullOrEmpty(dispatchFecIndicatorStr) && Convert.ToBoolean(dispatchFecIndicatorStr))
            {
                FecFailure.Create(FecInstructionDataRow.DispatchCountry(PersistenceManager), sadHeader);
            }

            // An amendment is added only when a non-empty reason is supplied.
            var reasonForAmendment = GetStringValueFromXml(xDocument, "reasonForAmendment");
            if (!string.IsNullOrEmpty(reasonForAmendment))
            {
                sadHeader.AddNewAmendment(reasonForAmendment);
            }
        }

        /// <summary>
        /// Only the first valueBuildUp element is used, and only if it has child elements; an empty
        /// or missing one leaves the value build-up untouched.
        /// </summary>
        private void PopulateValueBuildUp(SadHeader sadHeader, XDocument xDocument)
        {
            var valueBuildUpElement = xDocument.Descendants()
                .Where(element => element.Name.LocalName == "valueBuildUp")
                .DefaultIfEmpty(null).FirstOrDefault();

            if (valueBuildUpElement == null || !valueBuildUpElement.HasElements)
            {
                return;
            }

            new MapXmlToValueBuildUp().MapXmlToVbu(valueBuildUpElement.ToString(), sadHeader, Errors);
        }

        /// <summary>
        /// The isImport flag decides whose EORI is taken from the CRM account: the consignor's on
        /// exports and the consignee's on imports. The declarant's is always taken from it.
        /// </summary>
        private void PopulateParties(SadHeader sadHeader, XDocument xDocument, bool isImport)
        {
            // When the XML supplies its own DUCR, a handler is attached for the duration of party
            // mapping. It cancels every ShouldUpdateDucr request raised meanwhile, so party
            // changes cannot replace the supplied value with a generated one.
            if (!string.IsNullOrEmpty(GetElementValue(xDocument, "declarationUcr")))
            {
                sadHeader.GenerateDucr.ShouldUpdateDucr += CancelAutoGenerateDucr;
            }

            PopulateParty(xDocument, "consignorParty", sadHeader.ConsignorParty, !isImport);
            PopulateParty(xDocument, "consigneeParty", sadHeader.ConsigneeParty, isImport);
            PopulateParty(xDocument, "declarantParty", sadHeader.DeclarantParty, true);
            PopulateWarehousePremises(xDocument, sadHeader.PremisesParty);
            PopulateSupervisingOffice(xDocument, sadHeader);

            // Detaching is done unconditionally; removing a handler that was never added leaves a
            // C# event unchanged, so this is harmless when no DUCR was given.
            sadHeader.GenerateDucr.ShouldUpdateDucr -= CancelAutoGenerateDucr;
        }

        /// <summary>
        /// Returns the Value of the first matching element, which concatenates the text of all its
        /// descendants, or null when no element has that local name.
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return xDocument
                .Descendants().Where(element => element.Name.LocalName == elementName)
                .Select(element => element.Value).FirstOrDefault();
        }

        /// <summary>
        /// Vetoes the pending DUCR update by setting Cancel on the shared event args.
        /// </summary>
        private void CancelAutoGenerateDucr(object sender, CustomCancelEventArgs args)
        {
            args.Cancel = true;
        }

        /// <summary>
        /// A fresh mapper is created for every routingCountry element, and each one reports into
        /// the shared error list. The same pattern is used below for AI statements, produced
        /// documents and seals.
        /// </summary>
        private void PopulateItineraries(SadHeader sadHeader, XDocument xDocument)
        {
            foreach (var itinerary in GetCollectionOfElements(xDocument, "routingCountry"))
            {
                var mapper = new MapXmlToItinerary();
                mapper.MapXmlToRoutingCountry(itinerary, sadHeader, Errors);
            }
        }

        private void PopulateAiStatements(SadHeader sadHeader, XDocument xDocument)
        {
            foreach (var aiStatement in GetCollectionOfElements(xDocument, "aiStatement"))
            {
                var mapper = new MapXmlToAiStatement();
                mapper.MapXmlToAiStatementLine(aiStatement, sadHeader, Errors);
            }
        }

        private void PopulateProducedDocuments(SadHeader sadHeader, XDocument xDocument)
        {
            foreach (var producedDocument in GetCollectionOfElements(xDocument, "producedDocument"))
            {
                var mapper = new MapXmlToProducedDocument();
                mapper.MapXmlToDocumentLine(producedDocument, sadHeader, Errors);
            }
        }

        private void PopulateSeals(SadHeader sadHeader, XDocument xDocument)
        {
            foreach (var seal in GetCollectionOfElements(xDocument, "seal"))
            {
                var mapper = new MapXmlToSeal();
                mapper.MapXmlToSealLine(seal, sadHeader, Errors);
            }
        }

        /// <summary>
        /// Export declarations use the export item mapper, which needs the container. Every other
        /// declaration type, not just imports, falls through to the import item mapper.
        /// </summary>
        private void PopulateItems(SadHeader sadHeader, string items)
        {
            if (sadHeader.Declaration.DeclarationType.IsExport)
            {
                PopulateExportItems(sadHeader, items);
                return;
            }

            PopulateImportItems(sadHeader, items);
        }

        /// <summary>
        /// Populates the badge.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="sadHeader">The sad header.</param>
        private void PopulateBadge(XDocument xDocument, SadHeader sadHeader)
        {
            // No badge code means the Badge property is left as it was.
            var badgeCode = GetValueFromXmlSubElement(xDocument, "declarantBadge", "code");
            if (string.IsNullOrEmpty(badgeCode))
            {
                return;
            }

            RdbQuery query;

            // Looks for an iataPortCode anywhere under a location element inside declarantBadge.
            // If one is found, an air badge is queried by code and port.
            var portCode = xDocument.Descendants()
                .Where(descendant => descendant.Name.LocalName == "declarantBadge")
                .SelectMany(descendant => descendant.Descendants(), (descendant, element) => new { descendant, element })
                .Where(a => a.element.Name.LocalName == "location")
                .SelectMany(a => a.element.Descendants(), (a, subElement) => new { a, subElement})
                .Where(a => a.subElement.Name.LocalName == "iataPortCode")
                .Select(a => a.subElement.Value).DefaultIfEmpty(null).FirstOrDefault();

            if (!string.IsNullOrEmpty(portCode))
            {
                query = BadgeQueries.GetAirBadgeByCodeAndIataPortCode(badgeCode, portCode);
            }
            else
            {
                // The fallback is an oceanPortCode under the same location. If that is missing
                // too, the badge is queried by role with the code alone.
                portCode = xDocument.Descendants()
                .Where(descendant => descendant.Name.LocalName == "declarantBadge")
                .SelectMany(descendant => descendant.Descendants(), (descendant, element) => new { descendant, element })
                .Where(a => a.element.Name.LocalName == "location")
                .SelectMany(a => a.element.Descendants(), (a, subElement) => new { a, subElement })
                .Where(a => a.subElement.Name.LocalName == "oceanPortCode")
                .Select(a => a.subElement.Value).DefaultIfEmpty(null).FirstOrDefault();

                if (!string.IsNullOrEmpty(portCode))
                {
                    query = BadgeQueries.GetOceanBadgeByCodeAndPortCode(badgeCode, portCode);
                }
                else
                {
                    query = BadgeQueries.GetBadgeByRole(badgeCode);
                }
            }

            // The string passed along joins code and port, so badge ABC at port XYZ gives ABCXYZ.
            // When no port was found, portCode is null and concatenation yields just ABC.
            sadHeader.Badge = GetEntityFromString<Badge>(query, (badgeCode + portCode));
        }

        /// <summary>
        /// Populates the sub division.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="sadHeader">The sad header.</param>
        private void PopulateSubDivision(XDocument xDocument, SadHeader sadHeader)
        {
            // Both a subdivision code and a declaration type are needed; if either is missing,
            // SubDivision is left unchanged.
            var subDivisionCode = GetStringValueFromXml(xDocument, "subDivision");
            if (string.IsNullOrEmpty(subDivisionCode))
            {
                return;
            }

            var declarationType = GetStringValueFromXml(xDocument, "declarationType");

            // EIDR is matched without regard to case and replaced with EID before querying. The
            // comparison is null-safe, so it can run before the empty check.
            if (string.Equals(declarationType, "EIDR", StringComparison.InvariantCultureIgnoreCase))
            {
                declarationType = "EID";
            }

            if (string.IsNullOrEmpty(declarationType))
            {
                return;
            }

            var query = SubDivisionQueries.GetValidSubDivisionForDeclaration(declarationType, subDivisionCode);
            var retrievedSubDivision = PersistenceManager.GetEntity<SubDivision>(query);
            // A failed lookup records an error but still falls through, so SubDivision is set to
            // the null entity rather than left as it was.
            if (retrievedSubDivision.IsNullEntity)
            {
                Errors.Add(new DeclarationMappingError("LookUp" + subDivisionCode + "Error", String.Format(Resources.UnableToFindEntityErrorMessage, query.EntityType, subDivisionCode)));
            }

            sadHeader.SubDivision = retrievedSubDivision;
        }

        /// <summary>
        /// Populates the representation.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="sadHeader">The sad header.</param>
        private void PopulateRepresentation(XDocument xDocument, SadHeader sadHeader)
        {
            // An empty representation leaves the property untouched; otherwise it is resolved by
            // value.
            var representationCode = GetStringValueFromXml(xDocument, "representation");
            if (string.IsNullOrEmpty(representationCode))
            {
                return;
            }

            sadHeader.Representation = GetEntityFromString<Representation>(RepresentationQueries.GetRepresentationByValue(representationCode), representationCode);
        }

        private void PopulateGoodsLocation(XDocument xDocument, SadHeader sadHeader)
        {
            // The IATA port code wins. An ocean port code is only used when that is absent, and
            // only after FormatOceanPortCode reduces it to three characters.
            var goodsLocationCode = GetValueFromXmlSubElement(xDocument, "goodsLocationPort", "iataPortCode");
            if (string.IsNullOrEmpty(goodsLocationCode))
            {
                goodsLocationCode = FormatOceanPortCode(GetValueFromXmlSubElement(xDocument, "goodsLocationPort", "oceanPortCode"));
            }

            if (string.IsNullOrEmpty(goodsLocationCode))
            {
                return;
            }

            // Only goods locations outside local clearance offices are considered; see
            // GetGoodsLocation for how no match or several matches are handled.
            sadHeader.GoodsLocation = GetGoodsLocation(GoodsLocationQueries.GetNonLocalClearanceOfficeGoodsLocationsFromCode(goodsLocationCode), goodsLocationCode);

            var shedCode = GetStringValueFromXml(xDocument, "goodsLocationShed");
            // The shed is cleared to a null entity before reading shedCode, so a header with a
            // goods location but no shed in the XML loses any earlier shed. This is skipped when
            // there was no goods location at all.
            sadHeader.GoodsLocationShed = PersistenceManager.GetNullEntity<Shed>();
            if (string.IsNullOrEmpty(shedCode))
            {
                return;
            }

            var query = ShedQueries.GetShedByLocation(shedCode);
            var retrievedEntity = PersistenceManager.GetEntity<Shed>(query);

            // An unknown shed records an error and leaves GoodsLocationShed as the null entity set
            // above.
            if (retrievedEntity.IsNullEntity)
            {
                Errors.Add(new DeclarationMappingError("LookUp" + shedCode + "Error", String.Format(Resources.UnableToFindEntityErrorMessage, query.EntityType, shedCode)));
                return;
            }

            sadHeader.GoodsLocationShed = retrievedEntity;
        }

        /// <summary>
        /// When several goods locations match, the first one returned is used. When none match, an
        /// error is recorded and a null entity is returned instead of null.
        /// </summary>
        private GoodsLocation GetGoodsLocation(EntityQuery query, string goodsLocationCode)
        {
            var goodsLocations = PersistenceManager.GetEntities<GoodsLocation>(query);
            if (goodsLocations.FirstOrDefault() == null)
            {
                Errors.Add(new DeclarationMappingError("LookUp" + goodsLocationCode + "Error", String.Format(Resources.UnableToFindEntityErrorMessage, query.EntityType, goodsLocationCode)));
                return PersistenceManager.GetNullEntity<GoodsLocation>();
            }
            return goodsLocations[0];
        }

        /// <summary>
        /// Only a five-character code is accepted, and its last three characters are kept: ABCDE
        /// becomes CDE. Any other length, or an empty value, returns null, which makes
        /// PopulateGoodsLocation give up.
        /// </summary>
        private string FormatOceanPortCode(string portCodeToFormat)
        {
            if (string.IsNullOrEmpty(portCodeToFormat) || portCodeToFormat.Length != 5)
            {
                return null;
            }

            return portCodeToFormat.Substring(2, 3);
        }

        /// <summary>
        /// Populates the transport charges method of payment.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="sadHeader">The sad header.</param>
        private void PopulateTransportChargesMethodOfPayment(XDocument xDocument, SadHeader sadHeader)
        {
            // A missing payment method leaves MethodOfPayment unchanged; otherwise only
            // transport-charge payment methods are searched.
            var transportChargesPaymentMethod = GetStringValueFromXml(xDocument, "transportChargesPaymentMethod");
            if (string.IsNullOrEmpty(transportChargesPaymentMethod))
            {
                return;
            }

            sadHeader.MethodOfPayment = GetEntityFromString<MethodOfPayment>(MethodOfPaymentQueries.GetTransportChargesMethodsOfPaymentbyCode(transportChargesPaymentMethod), transportChargesPaymentMethod);
        }

        /// <summary>
        /// Populates the office of exit.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="sadHeader">The sad header.</param>
        private void PopulateOfficeOfExit(XDocument xDocument, SadHeader sadHeader)
        {
            // The exit office is resolved by its office reference, and an empty value skips the
            // lookup.
            var exitOfficeReference = GetStringValueFromXml(xDocument, "customsOfficeOfExit");

            if (string.IsNullOrEmpty(exitOfficeReference))
            {
                return;
            }

            sadHeader.OfficeOfExit = GetEntityFromString<EuCustomsOffice>(EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(exitOfficeReference), exitOfficeReference);
        }

        /// <summary>
        /// Populates the import items.
        /// </summary>
        /// <param name="sadHeader">The sad header.</param>
        /// <param name="items">The items.</param>
        private void PopulateImportItems(SadHeader sadHeader, string items)
        {
                // Receives the items XML already detached from the header document and reports
                // into the same error list.
                var itemMapper = new MapXmlToImportItem();
                itemMapper.MapXmlToDeclarationItem(items, sadHeader, Errors);
        }

        /// <summary>
        /// Populates the export items.
        /// </summary>
        /// <param name="sadHeader">The sad header.</param>
        /// <param name="items">The items.</param>
        private void PopulateExportItems(SadHeader sadHeader, string items)
        {
            // Unlike the import mapper, the export mapper is built with the Unity container held
            // by this class.
            var itemMapper = new MapXmlToExportItem(m_Container);
            itemMapper.MapXmlToDeclarationItem(items, sadHeader, Errors);
        }

        /// <summary>
        /// Only the first supervisingOffice element is mapped, and only when it has children; it
        /// goes to its mapper as serialized XML.
        /// </summary>
        private void PopulateSupervisingOffice(XDocument xDocument, SadHeader sadHeader)
        {
            var supervisingOfficeElement = xDocument.Descendants()
                .Where(element => element.Name.LocalName == "supervisingOffice")
                .DefaultIfEmpty(null).FirstOrDefault();

            if (supervisingOfficeElement == null || !supervisingOfficeElement.HasElements)
            {
                return;
            }

            var mapper = new MapXmlToSupervisingOffice();
            mapper.MapXmlToQuasalixSupervisingOffice(supervisingOfficeElement.ToString(), sadHeader, Errors);
        }

        /// <summary>
        /// The premises XML is mapped onto the PremisesParty object passed in, not onto the header
        /// itself.
        /// </summary>
        private void PopulateWarehousePremises(XDocument xDocument, PremisesParty premisesParty)
        {
            var warehousePremisesElement = xDocument.Descendants()
                .Where(element => element.Name.LocalName == "warehousePremises")
                .DefaultIfEmpty(null).FirstOrDefault();

            if (warehousePremisesElement == null || !warehousePremisesElement.HasElements)
            {
                return;
            }

            var mapper = new MapXmlToPremisesParty();
            mapper.MapXmlToAPremisesParty(warehousePremisesElement.ToString(), premisesParty, Errors);
        }

        /// <summary>
        /// Populates the party.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="partyElementName">The party element name.</param>
        /// <param name="partyToPopulate">The party to populate.</param>
        /// <param name="mapEoriFromCrmAccount">if set to <c>true</c> [map eori from CRM account].</param>
        private void PopulateParty(XDocument xDocument, string partyElementName, IDeclarationParty partyToPopulate, bool mapEoriFromCrmAccount)
        {
            // Only the first element with this name anywhere in the document is used. A missing
            // element or one without children leaves the party untouched.
            var partyElement = xDocument.Descendants()
                .Where(element => element.Name.LocalName == partyElementName)
                .DefaultIfEmpty(null).FirstOrDefault();

            if (partyElement == null || !partyElement.HasElements)
            {
                return;
            }

            var mapper = new MapXmlToDeclarationTraderParty();
            mapper.MapXmlToDeclarationParty(partyElement.ToString(), PersistenceManager, partyToPopulate, Errors, mapEoriFromCrmAccount);
        }

        /// <summary>
        /// Lookups the deferment prefix.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <returns>Returns the Element if found.</returns>
        private DanPrefix LookupDefermentPrefix(XDocument xDocument, string elementName)
        {
            // An absent prefix yields the null entity, so it replaces any prefix already on the
            // header.
            var danPrefix = GetStringValueFromXml(xDocument, elementName);
            if (!string.IsNullOrEmpty(danPrefix))
            {
                return GetEntityFromString<DanPrefix>(DanPrefixQueries.GetDanPrefixByPrefixValue(danPrefix), danPrefix);
            }

            return PersistenceManager.GetNullEntity<DanPrefix>();
        }

        private void PopulateAcceptanceTime(XDocument xDocument, SadHeader sadHeader)
        {
            // Unlike the other times, acceptance time is stored on the owning Declaration, not on
            // the header.
            var acceptanceDateTime = GetStringValueFromXml(xDocument, "acceptanceDateTime");
            if (string.IsNullOrEmpty(acceptanceDateTime))
            {
                return;
            }

            sadHeader.Declaration.AcceptanceTime = ConvertDateTime(acceptanceDateTime, "AcceptanceTime");
        }

        private void PopulateGoodsArrivalInlandTime(XDocument xDocument, SadHeader sadHeader)
        {
            // An empty value leaves GoodsArrivalInland untouched; a bad one sets it to null with
            // an error.
            var goodsArrivalInlandTime = GetStringValueFromXml(xDocument, "goodsArrivalInland");

            if (string.IsNullOrEmpty(goodsArrivalInlandTime))
            {
                return;
            }

            sadHeader.GoodsArrivalInland = ConvertDateTime(goodsArrivalInlandTime, "GoodsArrivalInlandTime");
        }

        private void PopulateGoodsDepartureInlandTime(XDocument xDocument, SadHeader sadHeader)
        {
            // The same rule applies as for the arrival time, writing GoodsDepartureInland.
            var goodsDepartureInlandTime = GetStringValueFromXml(xDocument, "goodsDepartureInland");

            if (string.IsNullOrEmpty(goodsDepartureInlandTime))
            {
                return;
            }

            sadHeader.GoodsDepartureInland = ConvertDateTime(goodsDepartureInlandTime, "GoodsDepartureInlandTime");
        }

        private void PopulateGoodsDepartureDate(XDocument xDocument, SadHeader sadHeader)
        {
            // The departure date is parsed as a full XML date-time, the same as the other three
            // fields.
            var goodsDepartureDateTime = GetStringValueFromXml(xDocument, "goodsDepartureDate");

            if (string.IsNullOrEmpty(goodsDepartureDateTime))
            {
                return;
            }

            sadHeader.GoodsDepartureDate = ConvertDateTime(goodsDepartureDateTime, "GoodsDepartureDate");
        }

        /// <summary>
        /// Converts the date and time to the relevant format.
        /// </summary>
        /// <param name="dateTimeToConvert">The date time to convert.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        private DateTime? ConvertDateTime(string dateTimeToConvert, string propertyName)
        {
            // Returns null on a FormatException and records an error instead of throwing. Callers
            // assign that null, so an unparsable value clears the property.
            DateTime? newDateTime = null;

            try
            {
                // Utc mode converts any offset to UTC; a value written with +02:00 comes back two
                // hours earlier as a UTC DateTime.
                newDateTime = XmlConvert.ToDateTime(dateTimeToConvert, XmlDateTimeSerializationMode.Utc);
            }
            catch (FormatException ex)
            {
                // The error code is built from the property name, for example
                // FailedParsingAcceptanceTime, so each date field reports separately.
                Errors.Add(new DeclarationMappingError(String.Format("FailedParsing{0}", propertyName), ex.Message));
            }

            return newDateTime;
        }

        /// <summary>
        /// Lookups the ISO value.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="parentElementName">Name of the parent element.</param>
        /// <param name="subElementName">Name of the sub element.</param>
        /// <returns></returns>
        private Country LookupCountry(XDocument xDocument, string parentElementName, string subElementName)
        {
            // An empty code returns the null entity without recording an error.
            var countryCode = GetValueFromXmlSubElement(xDocument, parentElementName, subElementName);
            if (string.IsNullOrEmpty(countryCode))
            {
                return PersistenceManager.GetNullEntity<Country>();
            }

            var countryByIsoQuery = CountryQueries.GetCountryByIsoCode(countryCode);
            var countryByIso = PersistenceManager.GetEntity<Country>(countryByIsoQuery);

            if (!countryByIso.IsBusinessObjectNull())
            {
                return countryByIso;
            }

            // The same code is retried as a CHIEF code only when the ISO lookup returned a null
            // business object.
            var countryByChiefQuery = CountryQueries.GetCountryByChiefCode(countryCode);
            var countryByChief = PersistenceManager.GetEntity<Country>(countryByChiefQuery);

            if (!countryByChief.IsBusinessObjectNull())
            {
                return countryByChief;
            }

            // An error is recorded only after both lookups fail. It names the Country type
            // directly, since two queries were tried.
            Errors.Add(new DeclarationMappingError("LookUp" + countryCode + "Error", String.Format(Resources.UnableToFindEntityErrorMessage, typeof(Country), countryCode)));

            return PersistenceManager.GetNullEntity<Country>();
        }

        /// <summary>
        /// Lookups the currency.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="parentElementName">The parent element name.</param>
        /// <param name="subElementName">The sub element name.</param>
        /// <returns></returns>
        private Currency LookupCurrency(XDocument xDocument, string parentElementName, string subElementName)
        {
            // An empty currency code returns the null entity with no error; otherwise the code is
            // resolved by query.
            var currencyAlpha = GetValueFromXmlSubElement(xDocument, parentElementName, subElementName);
            if (!string.IsNullOrEmpty(currencyAlpha))
            {
                return GetEntityFromString<Currency>(CurrencyQueries.GetCurrencyFromCode(currencyAlpha), currencyAlpha);
            }

            return PersistenceManager.GetNullEntity<Currency>();
        }

        /// <summary>
        /// Lookups the transport mode.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <param name="parentElementName">The parent element name.</param>
        /// <param name="subElementName">The sub element name.</param>
        /// <returns></returns>
        private TransportMode LookupTransportMode(XDocument xDocument, string parentElementName, string subElementName)
        {
            // This resolves the transport mode the same way as the currency; an empty code yields
            // the null entity.
            var transportMode = GetValueFromXmlSubElement(xDocument, parentElementName, subElementName);
            if (!string.IsNullOrEmpty(transportMode))
            {
                return GetEntityFromString<TransportMode>(TransportModeQueries.GetTransportModeByCode(transportMode), transportMode);
            }

            return PersistenceManager.GetNullEntity<TransportMode>();
        }
        #endregion Private Methods
        #endregion Methods
    }
}
