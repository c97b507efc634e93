/*
 * Links one shipment to one consolidation, as requested by an XML document, and reports the
 * outcome in a SequoiaApiResponse. LinkConsolidationToShipment checks the XML against a schema,
 * deserializes it, and looks up both entities by reference or by master/house key through lazily
 * created service clients. It then runs local checks on link state, status, category and type.
 * Only if no error has been collected does it ask the consolidation service to link them and copy
 * the consolidation's master details onto the shipment. Failures are added to the response's error
 * list as message pairs rather than thrown, so callers read the outcome from Errors and
 * ReturnValue.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using IDomainConsolidationService = CYRETIX.Sequoia.Server.Client.ConsolidationService.IConsolidationServiceClient;
using IDomainShipmentService = CYRETIX.Sequoia.Server.Client.Shipment.IShipmentServiceClient;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation
{
    public class LinkConsolidationToShipmentFromXmlRequest
    {
        /// <summary>
        /// Source of the XML validator, which is resolved again on every ValidateXmlInput call
        /// rather than kept in a field.
        /// </summary>
        private readonly IUnityContainer m_Container;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
       
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Left null until the ConsolidationServiceClient property first builds it; never assign it
        /// directly, or the credential step is skipped.
        /// </summary>
        private IDomainConsolidationService m_ConsolidationServiceClient;
        private IDomainShipmentService m_ShipmentServiceClient;
        /// <summary>
        /// Copied into the credential of each service client when that client is first built, so it
        /// must be set before either client property is read.
        /// </summary>
        private Guid m_CallingUserId;

        public LinkConsolidationToShipmentFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_Container = injectionContainer;
            m_XmlSerialization = m_Container.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = m_Container.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = m_Container.Resolve<IDomainEntitiesProvider>();
        }

        public SequoiaApiResponse LinkConsolidationToShipment(LinkRequest request, Guid callingUserId)
        {
            // Set first because every later lookup reads a client property, and each client takes
            // its credential from this field when it is created.
            m_CallingUserId = callingUserId;

            SequoiaApiResponse linkConsRequestResponse = new SequoiaApiResponse();
            var xmlSchemaFileName = GetXsdFileName();
            // Schema errors are already in the response at this point, so the caller gets them
            // without deserialization being attempted.
            if (!ValidateXmlInput(request.Content, xmlSchemaFileName, linkConsRequestResponse))
            {
                return linkConsRequestResponse;
            }

            Logger.Debug("Deserializing xml object to consolidation identifier");
            var incomingLinkRequestViaXml = m_XmlSerialization.DeserializeFromXml<linkShipmentToConsolidation>(request.Content);
            //If Xml serialisation fails then return early
            if (incomingLinkRequestViaXml == null)
            {
                Logger.Debug(x => x.Message(String.Format("Unable to deserialize XML content {0}", request.Content)));
                linkConsRequestResponse.Errors.Add(new ErrorResponse(String.Format("Unable to deserialize XML content {0}", request.Content)));
                return linkConsRequestResponse;
            }

            // Both lookups run before the null check, so when neither entity is found the response
            // carries a not-found error for each.
            IConsolidation matchConsolidation = GetMatchingConsolidation(incomingLinkRequestViaXml.consolidationId, linkConsRequestResponse);

            IShipment matchShipment = GetMatchingShipment(incomingLinkRequestViaXml.shipmentId, linkConsRequestResponse);

            //if data is not found then respond with error message
            if (null == matchShipment || null == matchConsolidation)
            {
                // The lookup methods have already added the not-found message, so nothing more
                // needs to be written here.
                return linkConsRequestResponse;
            }

            // These checks do not return early; each failing one adds its own message pair, so one
            // response can list several reasons at once.
            if (ShipmentAlreadyLinkedToConsole(matchShipment))
            {
                GenerateSingleErrorResponse(linkConsRequestResponse, "Shipment is already linked to a Consolidation");
            }

            if (IsInvalidConsolidationStatus(matchConsolidation))
            {
                GenerateSingleErrorResponse(linkConsRequestResponse, "Current Consolidation status prevents linking");
            }

            if (IsInvalidShipmentStatus(matchShipment))
            {
                GenerateSingleErrorResponse(linkConsRequestResponse, "Current Shipment status prevents linking");
            }

            if (!IsValidCategory(matchConsolidation, matchShipment))
            {
                GenerateSingleErrorResponse(linkConsRequestResponse, "Shipment category is not compatible with the Consolidation");
            }

            if (!IsEntityTypeValid(matchShipment, matchConsolidation))
            {
                GenerateSingleErrorResponse(linkConsRequestResponse, "Shipment type does not match Consolidation type");
            }

            // Any error from the checks above stops the request here, before the service is asked
            // to change anything.
            if (linkConsRequestResponse.Errors.Any())
            {
                return linkConsRequestResponse;
            }

            // The service can still refuse the link; DoLinkShipmentToConsolidation turns its
            // faults into the same messages these local checks use.
            return DoLinkShipmentToConsolidation(matchConsolidation, matchShipment, linkConsRequestResponse);
        }

        /// <summary>
        /// Accepts only the exact consolidation-type and shipment-type id pairs listed in the three
        /// helpers below; any other combination, including a known consolidation type paired with
        /// the wrong shipment type, returns false.
        /// </summary>
        private bool IsEntityTypeValid(IShipment matchShipment, IConsolidation matchConsolidation)
        {
            Guid consolidationType = matchConsolidation.ConsolidationType.Id;
            Guid shipmentType = matchShipment.ShipmentType.Id;

            if (IsValidAirExportType(consolidationType, shipmentType)) return true;
            if (IsValidOceanType(consolidationType, shipmentType)) return true;
            return IsValidRoadType(consolidationType, shipmentType);
        }

        /// <summary>
        /// Accepts two fixed pairs, each tying one consolidation type id to one shipment type id;
        /// both halves of a pair must match.
        /// </summary>
        private bool IsValidRoadType(Guid consolidationTypeId, Guid shipmentTypeId)
        {
            if (consolidationTypeId == Guid.Parse("F7D04800-4C3F-40FB-B6DB-3DEFBC36BA97") &&
                shipmentTypeId == Guid.Parse("BDB64A8B-18EB-4AC4-B834-F761C123131A"))
            {
                return true;
            }

            if (consolidationTypeId == Guid.Parse("39AEAB13-69BD-4FFA-86A3-E89E23B8EEEA") &&
                shipmentTypeId == Guid.Parse("D6D109A4-4910-4F51-A608-94282E17FB36"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for one fixed pair of consolidation type id and shipment type id.
        /// </summary>
        private bool IsValidOceanType(Guid consolidationTypeId, Guid shipmentTypeId)
        {
            return consolidationTypeId == Guid.Parse("7F8F91AF-D14C-4E59-BE70-9E4B00E0E5EA") &&
                   shipmentTypeId == Guid.Parse("338640F4-226A-42AF-A0FD-9E3F00A76BF3");
        }

        /// <summary>
        /// True only for one fixed pair; its consolidation type id is the same one IsValidCategory
        /// routes to IsValidForAirExport.
        /// </summary>
        private bool IsValidAirExportType(Guid consolidationType, Guid shipmentType)
        {
            return consolidationType == Guid.Parse("1045B021-1F65-4429-897A-9E4B00E0DD50") &&
                   shipmentType == Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E");
        }

        /// <summary>
        /// A shipment counts as linked when it has a Parent whose Id is not Guid.Empty; a missing
        /// Parent or an empty Id both mean it is free.
        /// </summary>
        private bool ShipmentAlreadyLinkedToConsole(IShipment matchShipment)
        {
            return null != matchShipment.Parent && matchShipment.Parent.Id != Guid.Empty;
        }

        /// <summary>
        /// Performs the link on the server and maps each known fault contract to the message the
        /// local checks would have produced. Any other exception is logged with its details and
        /// reported as a generic failure. The response passed in is always returned.
        /// </summary>
        private SequoiaApiResponse DoLinkShipmentToConsolidation(IConsolidation consolidation, IShipment shipmentToLink, SequoiaApiResponse response)
        {
            try
            {
                // The service takes entity identifiers rather than entities, so both are built
                // from the Ids of the entities found earlier.
                var consolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.Id);
                var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentToLink.Id);
                ConsolidationServiceClient.LinkShipmentToConsolidation(shipmentIdentifier, consolidationIdentifier);

                // Runs only after the link call returned without a fault; a fault jumps to a catch
                // block and the shipment is left without the master details.
                UpdateShipmentWithMasterDetails(consolidation, shipmentToLink, response);
                response.ReturnValue = Boolean.TrueString;
                return response;
            }
            catch (FaultException<ConsolidationStatusDoesNotAllowLinkingFault>)
            {
                // Logged at debug level only, because this is an expected refusal and the reason
                // also reaches the caller through the response.
                Logger.Debug(x => x.Message(String.Format("The shipment matching reference {0} cannot be linked to consolidation {1} due to its current status {2}", shipmentToLink.ShipmentReference, consolidation.ConsolidationReference, consolidation.ConsolidationState.Description)));
                GenerateSingleErrorResponse(response, "Current Consolidation status prevents linking");
                return response;
            }
            catch (FaultException<ShipmentAlreadyLinkedToAnotherConsolidationFault>)
            {
                Logger.Debug(x => x.Message(String.Format("The shipment matching reference {0} is already linked to a consolidation", shipmentToLink.ShipmentReference)));
                GenerateSingleErrorResponse(response, "Shipment is already linked to a Consolidation");
                return response;
            }
            catch (FaultException<ShipmentAndConsolidationCategoryMustMatchFault>)
            {
                Logger.Debug(x => x.Message(String.Format("Shipment category: [{0}] is not compatible with the Consolidation",
                    shipmentToLink.ShipmentCategory.Description)));
                GenerateSingleErrorResponse(response, "Shipment category is not compatible with the Consolidation");
                return response;
            }
            catch (FaultException<ShipmentAndConsolidationTypeMustMatchFault>)
            {
                Logger.Debug(x => x.Message(String.Format("Shipment type: [{0}] does not match consolidation type",
                    shipmentToLink.ShipmentType.Description)));
                GenerateSingleErrorResponse(response, "Shipment type does not match Consolidation type");
                return response;
            }
            catch (FaultException<ShipmentStatusDoesNotAllowLinkingFault>)
            {
                Logger.Debug(x => x.Message(String.Format("Shipment state: [{0}] is not compatible with the Consolidation",
                    shipmentToLink.ShipmentState.Description)));
                GenerateSingleErrorResponse(response, "Current Shipment status prevents linking");
                return response;
            }
            catch (Exception ex)
            {
                // Logged at error level with the exception attached; the caller only sees a
                // pointer to the logs.
                Logger.Error(x => x
                    .Message("An unexpected exception occured when attempting to link a consolidation to a shipment")
                    .Exception(ex));
                GenerateSingleErrorResponse(response, "Failed to link consolidation to shipment, see error logs for further details");
                return response;
            }
        }

        /// <summary>
        /// Copies the consolidation's MasterDocument and MasterUcr onto the shipment and saves it.
        /// Any exception is caught here and added to the response as an error pair rather than
        /// passed back to DoLinkShipmentToConsolidation.
        /// </summary>
        private void UpdateShipmentWithMasterDetails(IConsolidation consolidation, IShipment shipmentToLink, SequoiaApiResponse response)
        {
            try
            {
                shipmentToLink.Master = consolidation.MasterDocument;
                shipmentToLink.MasterUcr = consolidation.MasterUcr;
                ShipmentServiceClient.UpdateShipment(shipmentToLink);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x
                    .Message("An unexpected exception occured when attempting to update shipment with master details")
                    .Exception(ex));
                GenerateSingleErrorResponse(response, "Failed to update shipment with master details, see error logs for further details");
            }
        }

        /// <summary>
        /// Finds the shipment either by its reference or by a master/house natural key, depending
        /// on IdentifierType, and adds a not-found error when the query returns null. The XML item
        /// is read as a string in the first case and as a key object otherwise.
        /// </summary>
        private IShipment GetMatchingShipment(shipmentIdentityType shipmentIdentifier, SequoiaApiResponse response)
        {
            IShipment matchShipment;
            if (shipmentIdentifier.IdentifierType == ShipmentIdentifierType.ShipmentReference)
            {
                string shipmentReference = shipmentIdentifier.Item as string;
                // Builds a query of the form [ShipmentReference]='value', with any single quotes
                // in the value doubled.
                ISequoiaQuery queryByReference = ConstructQuery("[ShipmentReference]", shipmentReference);

                matchShipment = ShipmentServiceClient.GetShipmentBySequoiaQuery(queryByReference);

                if (null == matchShipment)
                {
                    GenerateNoMatchFoundErrorResponse(response, shipmentReference, "Shipment");
                }
            }
            else
            {
                var shipmentNaturalKey = shipmentIdentifier.Item as shipmentIdentityTypeShipmentKey;
                var queryByNaturalKey = ConstructShipmentQueryFromNaturalKey(shipmentNaturalKey);

                matchShipment = ShipmentServiceClient.GetShipmentBySequoiaQuery(queryByNaturalKey);

                if (null == matchShipment)
                {
                    // No reference is passed here, so the message is built from the key's master
                    // and house values instead.
                    GenerateNoMatchFoundErrorResponse(response, null, "Shipment", shipmentKey: shipmentNaturalKey);
                }
            }
            return matchShipment;
        }

        /// <summary>
        /// Works like GetMatchingShipment, but queries the consolidation service, uses the
        /// consolidation columns, and reads the item as a consolidation key.
        /// </summary>
        private IConsolidation GetMatchingConsolidation(consolidationIdentityType consolidationIdentifier, SequoiaApiResponse response)
        {
            IConsolidation matchConsolidation;
            if (consolidationIdentifier.IdentifierType == ConsolidationIdentifierType.ConsolidationReference)
            {
                string consolidationReference = consolidationIdentifier.Item as string;
                ISequoiaQuery queryByReference = ConstructQuery("[ConsolidationReference]", consolidationReference);

                matchConsolidation = ConsolidationServiceClient.GetConsolidation(queryByReference);

                if (null == matchConsolidation)
                {
                    GenerateNoMatchFoundErrorResponse(response, consolidationReference, "Consolidation");
                }
            }
            else
            {
                var consolidationNaturalKey = consolidationIdentifier.Item as consolidationIdentityTypeConsolidationKey;
                var queryByNaturalKey = ConstructConsolidationQueryFromNaturalKey(consolidationNaturalKey);

                matchConsolidation = ConsolidationServiceClient.GetConsolidation(queryByNaturalKey);

                if (null == matchConsolidation)
                {
                    GenerateNoMatchFoundErrorResponse(response, null, "Consolidation", consolidationKey: consolidationNaturalKey);
                }
            }
            return matchConsolidation;
        }

        /// <summary>
        /// True when the consolidation state id is one of two fixed ids; every other state is
        /// treated as allowing a link.
        /// </summary>
        private bool IsInvalidConsolidationStatus(IConsolidation matchConsolidation)
        {
            return matchConsolidation.ConsolidationState.Id == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61") ||
                   matchConsolidation.ConsolidationState.Id == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7");
        }

        /// <summary>
        /// True when the shipment state id is one of two fixed ids; every other state is treated as
        /// allowing a link.
        /// </summary>
        private bool IsInvalidShipmentStatus(IShipment matchShipment)
        {
            return matchShipment.ShipmentState.Id == Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C") ||
                   matchShipment.ShipmentState.Id == Guid.Parse("5220A0B5-1B0D-444B-A99E-9E79011F5FCC");
        }

        /// <summary>
        /// Routes on the consolidation type id to a helper that pairs consolidation categories with
        /// the shipment category they accept. The type ids used here are the same ones accepted by
        /// IsEntityTypeValid. A consolidation of any other type fails.
        /// </summary>
        private bool IsValidCategory(IConsolidation consolidationToEvaluate, IShipment shipmentToEvaluate)
        {
            IConsolidationTypeLookup consolidationType = consolidationToEvaluate.ConsolidationType;

            //Export air validation
            if (consolidationType.Id == Guid.Parse("1045B021-1F65-4429-897A-9E4B00E0DD50"))
            {
                return IsValidForAirExport(consolidationToEvaluate.ConsolidationCategory, shipmentToEvaluate.ShipmentCategory);
            }

            //Outbound ocean validation
            if (consolidationType.Id == Guid.Parse("7F8F91AF-D14C-4E59-BE70-9E4B00E0E5EA"))
            {
                return IsValidForOceanExport(consolidationToEvaluate.ConsolidationCategory, shipmentToEvaluate.ShipmentCategory);
            }

            //Road validation
            if (consolidationType.Id == Guid.Parse("F7D04800-4C3F-40FB-B6DB-3DEFBC36BA97") ||
                consolidationType.Id == Guid.Parse("39AEAB13-69BD-4FFA-86A3-E89E23B8EEEA"))
            {
                return IsValidForRoad(consolidationToEvaluate.ConsolidationCategory, shipmentToEvaluate.ShipmentCategory);
            }

            return false;
        }

        /// <summary>
        /// Accepts exactly one consolidation category; for it the shipment must have one specific
        /// category, and every other consolidation category fails.
        /// </summary>
        private bool IsValidForRoad(IConsolidationCategoryLookup consolidationCategory, IShipmentCategoryLookup shipmentCategory)
        {
           if(consolidationCategory.Id == Guid.Parse("8C19F218-DB44-463B-ACEA-838844F24EBF"))
           {
               return shipmentCategory.Id.Equals(Guid.Parse("C0ECADBA-8CE7-40E5-A895-7681661F4F4A"));
           }
            
           return false;
        }

        /// <summary>
        /// Either of two consolidation categories accepts the same single shipment category; every
        /// other consolidation category fails.
        /// </summary>
        private bool IsValidForOceanExport(IConsolidationCategoryLookup consolidationCategory, IShipmentCategoryLookup shipmentCategory)
        {
            if (consolidationCategory.Id == Guid.Parse("437C0D09-71E7-4F4C-AE1E-9E4B00E162E9") ||
                consolidationCategory.Id == Guid.Parse("2032544B-057A-44C2-ABC9-9E4B00E172F1"))
            {
                return shipmentCategory.Id.Equals(Guid.Parse("1DE83673-EC01-4B1B-84B5-9E7600F174EB"));
            }
            return false;
        }

        /// <summary>
        /// Each of two consolidation categories has its own single matching shipment category, so a
        /// shipment category that suits one of them is refused by the other.
        /// </summary>
        private bool IsValidForAirExport(IConsolidationCategoryLookup consolidationCategory, IShipmentCategoryLookup shipmentCategory)
        {
            if (consolidationCategory.Id == Guid.Parse("4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD"))
            {
                return shipmentCategory.Id.Equals(Guid.Parse("EC3693BB-28E7-4225-AAD3-9E3F00A616B0"));
            }

            if (consolidationCategory.Id == Guid.Parse("ECE39476-4D89-4A98-A838-9E4B00E15030"))
            {
                return shipmentCategory.Id.Equals(Guid.Parse("047AA2B3-F022-4308-8DA8-9E3F00A62213"));
            }
            return false;
        }

        /// <summary>
        /// Example: master "M1" with no house gives [MasterDocument] = 'M1' And ([HouseDocument] =
        /// '' OR [HouseDocument] IS NULL) AND IsDeleted = 0, so only consolidations that are not
        /// deleted can match.
        /// </summary>
        private ISequoiaQuery ConstructConsolidationQueryFromNaturalKey(consolidationIdentityTypeConsolidationKey naturalKey)
        {
            return new SequoiaQuery(string.Format("[MasterDocument] = '{0}' And {1} AND IsDeleted = 0", EscapeQueryValue(naturalKey.masterReference), ConstructConsolidationHouse(naturalKey.houseReference)));
        }

        private ISequoiaQuery ConstructShipmentQueryFromNaturalKey(shipmentIdentityTypeShipmentKey naturalKey)
        {
            // Same pattern as the consolidation key query, but on the shipment's [Master] and
            // [House] columns.
            return new SequoiaQuery(string.Format("[Master] = '{0}' And {1} AND IsDeleted = 0", EscapeQueryValue(naturalKey.masterReference), ConstructShipmentHouse(naturalKey.houseReference)));
        }

        /// <summary>
        /// Example: ("[ConsolidationReference]", "C'7") gives [ConsolidationReference]='C''7'. The
        /// column name is inserted as given, so callers must pass it already in brackets.
        /// </summary>
        private ISequoiaQuery ConstructQuery(string databaseColumnName, string queryParameter)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(string.Format("{0}", databaseColumnName));
            stringBuilder.Append("=");
            stringBuilder.Append(string.Format("'{0}'", EscapeQueryValue(queryParameter)));
            return new SequoiaQuery(stringBuilder.ToString());
        }

        private static string EscapeQueryValue(string value)
        {
            // Doubles each single quote so a value cannot end the quoted literal early; for
            // example O'Neil becomes O''Neil. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A null or empty house reference matches rows whose house column is empty or NULL, so a
        /// key with only a master value does not match consolidations that have a house document.
        /// </summary>
        private string ConstructConsolidationHouse(string houseReference)
        {
            if (!String.IsNullOrEmpty(houseReference))
            {
                return string.Format("[HouseDocument] = '{0}'", EscapeQueryValue(houseReference));
            }

            return "([HouseDocument] = '' OR [HouseDocument] IS NULL)";
        }

        /// <summary>
        /// Same rule as ConstructConsolidationHouse, applied to the shipment's [House] column.
        /// </summary>
        private string ConstructShipmentHouse(string houseReference)
        {
            if (!String.IsNullOrEmpty(houseReference))
            {
                return string.Format("[House] = '{0}'", EscapeQueryValue(houseReference));
            }

            return "([House] = '' OR [House] IS NULL)";
        }

        /// <summary>
        /// A non-empty reference is shown as given; otherwise the text is built from whichever key
        /// was passed. Either way one error pair is added.
        /// </summary>
        private void GenerateNoMatchFoundErrorResponse(SequoiaApiResponse response, string reference, string friendlyDescription, consolidationIdentityTypeConsolidationKey consolidationKey = null, shipmentIdentityTypeShipmentKey shipmentKey = null)
        {
            if (!String.IsNullOrEmpty(reference))
            {
                GenerateSingleErrorResponse(response, string.Format("No {0} exists matching {1}", friendlyDescription, reference));
                return;
            }

            string keyToDisplayInErrorResponse = FormatKeyToDisplayInErrorResponse(consolidationKey, shipmentKey);
            GenerateSingleErrorResponse(response, string.Format("No {0} exists matching {1}", friendlyDescription, keyToDisplayInErrorResponse));
        }

        /// <summary>
        /// Uses the consolidation key when it is set and the shipment key otherwise; the house
        /// value is appended after a space only when present. Example: master "M1", house "H2"
        /// gives "M1 H2"; no house gives "M1".
        /// </summary>
        private string FormatKeyToDisplayInErrorResponse(consolidationIdentityTypeConsolidationKey consoleKey, shipmentIdentityTypeShipmentKey shipKey)
        {
            System.Text.StringBuilder noMatchReference = new System.Text.StringBuilder();
            if (null != consoleKey)
            {
                noMatchReference.Append(consoleKey.masterReference);
                if (!String.IsNullOrEmpty(consoleKey.houseReference))
                {
                    noMatchReference.Append(string.Format(" {0}", consoleKey.houseReference));
                }
            }
            else
            {
                noMatchReference.Append(shipKey.masterReference);
                if (!String.IsNullOrEmpty(shipKey.houseReference))
                {
                    noMatchReference.Append(string.Format(" {0}", shipKey.houseReference));
                }
            }
            return noMatchReference.ToString();
        }

        /// <summary>
        /// Every call adds two entries, a fixed heading followed by the specific message, so a
        /// response with three failed checks holds six entries.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));
            response.Errors.Add(new ErrorResponse(string.Format("{0}", messageToDisplay)));
        }

        /// <summary>
        /// Returns true when the validator reports no errors. Otherwise all schema errors are
        /// gathered under one titled ErrorResponse, which is added to the response, and false is
        /// returned.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdFileName, SequoiaApiResponse response)
        {
            bool hasErrors = false;
            var validator = m_Container.Resolve<IXmlDocumentValidator>();

            var errors = validator.ValidateXml(xmlInput, xsdFileName);
            if (errors.Count > 0)
            {
                hasErrors = true;
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);

                foreach (var error in errors)
                {
                    errorResponse.AddError(error);
                }

                response.Errors.Add(errorResponse);
            }
            return !hasErrors;
        }

        private string GetXsdFileName()
        {
            return "LinkShipmentToConsolidation.xsd";
        }

        /// <summary>
        /// Builds the consolidation client on first use and stores it, together with a credential
        /// carrying m_CallingUserId. Later calls on this instance reuse that client and the
        /// credential made at that first moment.
        /// </summary>
        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                if (null != m_ConsolidationServiceClient) return m_ConsolidationServiceClient;

                m_ConsolidationServiceClient = 
                    m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;

                m_ConsolidationServiceClient.Credential = credential;

                return m_ConsolidationServiceClient;
            }
        }

        /// <summary>
        /// Built and stored on first use in the same way as ConsolidationServiceClient, with its
        /// own credential made from m_CallingUserId.
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (null != m_ShipmentServiceClient) return m_ShipmentServiceClient;

                m_ShipmentServiceClient = 
                    m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;

                m_ShipmentServiceClient.Credential = credential;
                return m_ShipmentServiceClient;
            }
        }
    }
}
