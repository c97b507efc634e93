/*
 * Handles a request that looks up one inventory consignment. The XML request body is deserialized
 * into an identifier, the proxy is queried with its airwaybill, split and shed fields, and the
 * result is mapped into a detail object that is serialized back to XML as the response's return
 * value. Mapping resolves a lookup service once and passes it through a chain of setters. Each
 * setter fills one part of the detail and adds a message to a shared error list instead of
 * throwing. If no consignment is found or any error is collected, the response gets the messages
 * in Errors and ReturnValue is left unset; failures from the proxy call or from resolving the
 * lookup service are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    /// <summary>
    /// Plugs into the generic request template with the identifier type as the mapped request
    /// object; this class supplies the schema name, the XML-to-entity mapping and the processing
    /// step.
    /// </summary>
    internal class GetQuanebexRecordRequest : ProcessServiceRequestTemplate<quanebexInventoryIdentifier>
    {
        /// <summary>
        /// One static logger shared by all instances, created for the declaring type found by
        /// reflection, so every message carries this class as its source.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fixed schema file name exposed to the base template through this override.
        /// </summary>
        protected override string XsdFileName
        {
            get { return @"QuanebexInventoryIdentifier.xsd"; }
        }

        /// <summary>
        /// The container goes to the base class; the inherited Container property used below to
        /// resolve the proxy and the lookup service comes from there.
        /// </summary>
        public GetQuanebexRecordRequest(IUnityContainer container): base(container)
        {
        }

        /// <summary>
        /// Deserializes the raw request string straight into the identifier and does no field
        /// validation of its own.
        /// </summary>
        protected override quanebexInventoryIdentifier MapRequestToEntity(string requestContent)
        {
            return Utilities.DeserializeFromXml<quanebexInventoryIdentifier>(requestContent);
        }

        /// <summary>
        /// Reports its outcome only through the response object: on success ReturnValue holds the
        /// serialized detail, otherwise Errors gets one or more messages and ReturnValue is never
        /// assigned.
        /// </summary>
        protected override void ProcessRequestWithMappedObject(quanebexInventoryIdentifier mappedObject, SequoiaApiResponse response)
        {
            // The proxy is resolved on every call and outside the try block, so a resolution
            // failure propagates without the debug log written in the catch below.
            var request = Container.Resolve<IQuanebexProxy>();

            Logger.Debug(x=>x.Message("Looking for consignment with [{0}]", mappedObject.ToDebugString()));

            IQuanebexInventory inventoryResponse;

            try {
                // All six identifier fields are passed to the proxy unchanged.
                inventoryResponse = request.GetQuanebexInventoryConsignment(
                    mappedObject.airwaybillPrefix,
                    mappedObject.airwaybillMaster,
                    mappedObject.airwaybillHouse,
                    mappedObject.splitRef,
                    mappedObject.shedCode,
                    mappedObject.shedLocation);
            } catch (Exception ex) {
                Logger.Debug(x => x.Message("Exception occurred when GetQuanebexInventoryConsignment called").Exception(ex));
                // The bare throw keeps the original stack trace; the exception is logged but not
                // turned into a response error.
                throw;
            }

            // A null result counts as "not found" and becomes a single response error rather than
            // an exception.
            if(inventoryResponse == null)
            {
                Logger.Debug(x => x.Message("Unable to find matching consignment from [{0}]", mappedObject.ToDebugString()));
                response.Errors.Add(new ErrorResponse("Unable to find matching consignment"));
                return;
            }

            // The normalised Quanebex Inventory response from the back end needs to be mappeable to the quanebexInventoryDetail response
            var quanebexInventoryDetail = new quanebexInventoryDetail();
            // Lookup failures inside the setters come back as messages in the order the setters
            // ran, so several mapping problems are all reported in one response.
            var errorList = SetQuanebexInventoryDetailsProperties(inventoryResponse, quanebexInventoryDetail);

            // We need to return the various errors 
            // E.g. Missing Shed Code, Origin Code, Unknown consignment type, Unknown consignment status etc
            if (errorList.Count > 0)
            {
                // Each collected message becomes its own ErrorResponse. Example: a missing status
                // id plus an origin lookup that throws for id X gives two errors, "Null
                // consignment status id" then "Missing Origin Code for ID X", and the method
                // returns before serializing.
                foreach (var errors in errorList)
                {
                    response.Errors.Add(new ErrorResponse(errors));
                }
                return;
            }

            // Reached only with an empty error list, so a partly mapped detail is never
            // serialized.
            var serializedDetail = Utilities.SerializeObjectToXml(quanebexInventoryDetail);

            response.ReturnValue = serializedDetail;
        }

        /// <summary>
        /// Copies plain fields directly and delegates coded or referenced fields to setters that
        /// share one lookup service and add to the same error list. Each setter writes only its own
        /// fields, so their relative order only decides the order of messages in the returned list.
        /// </summary>
        private IList<string> SetQuanebexInventoryDetailsProperties(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail)
        {
            IList<string> errorList = new List<string>();

            // Resolved once here and passed to every lookup-based setter; if resolution fails, the
            // exception is rethrown and aborts the whole mapping.
            var lookupServerService = ResolveLookupServerService();

            SetAirCarrier(inventoryResponse, detail, lookupServerService, errorList);

            detail.airwaybillPrefix = inventoryResponse.AirWaybillPrefix;
            detail.airwaybillMaster = inventoryResponse.AirWaybillMaster;
            detail.airwaybillHouse = inventoryResponse.AirWaybillHouse;
            detail.airwaybillSplitReference = inventoryResponse.AirWaybillSplitReference;
            detail.externalReference = inventoryResponse.ExternalReference;

            SetConsignmentStatus(inventoryResponse, detail, errorList);
            SetConsignmentType(inventoryResponse, detail, errorList);

            detail.consolReference = inventoryResponse.ConsolReference;
            detail.createdOn = inventoryResponse.CreatedOn;

            SetCustomsStatus(inventoryResponse, detail, lookupServerService, errorList);
            SetOrigin(inventoryResponse, detail, lookupServerService, errorList);
            SetDestination(inventoryResponse, detail, lookupServerService, errorList);

            detail.flightDate = inventoryResponse.FlightDate;
            // Each Specified flag is set from HasValue, so it is true exactly when the optional
            // value is present, following the XML serialization pattern of pairing optional fields
            // with a Specified flag.
            detail.flightDateSpecified = detail.flightDate.HasValue;
            detail.flightNumber = inventoryResponse.FlightNumber;
            detail.goodsDescription = inventoryResponse.GoodsDescription;
            detail.lastModified = inventoryResponse.ModifiedOn;
            detail.lastModifiedSpecified = detail.lastModified.HasValue;
            detail.grossWeight = inventoryResponse.GrossWeight;
            detail.grossWeightSpecified = detail.grossWeight.HasValue;
            detail.piecesDelivered = inventoryResponse.PiecesDelivered;
            detail.piecesExpected = inventoryResponse.PiecesExpected;
            detail.piecesReceived = inventoryResponse.PiecesReceived;
            detail.releaseNoteComments = inventoryResponse.ReleaseNoteComments;

            SetSdc(inventoryResponse, detail, lookupServerService, errorList);
            SetNominatedAgent(inventoryResponse, detail, lookupServerService, errorList);
            SetShedDetails(inventoryResponse, detail, lookupServerService, errorList);

            detail.status1 = inventoryResponse.Status1Set;
            detail.status1Specified = detail.status1.HasValue;
            detail.status2 = inventoryResponse.Status2Set;
            // Reads HasValue from the source rather than the copied field; since status2 was just
            // assigned from it, the result matches the status1 pattern above.
            detail.status2Specified = inventoryResponse.Status2Set.HasValue;

            return errorList;
        }

        /// <summary>
        /// Fills shedCode from the badge's Role and shedLocation from the badge's location port
        /// code, using two lookups in sequence.
        /// </summary>
        private static void SetShedDetails(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try {
                // With no BadgeId, both lookups are skipped and shedCode and shedLocation stay
                // unset without an error.
                var badgeLookup = inventoryResponse.BadgeId.HasValue ? lookupServerService.GetBadgeById(inventoryResponse.BadgeId.Value) : null;

                if(badgeLookup != null)
                {
                    detail.shedCode = badgeLookup.Role;

                    // The location lookup is separate, so if it finds nothing shedCode is still
                    // set while shedLocation is left unset.
                    var unLocationLookup = lookupServerService.GetUnLocationById(badgeLookup.UnLocationId);
                    if(unLocationLookup != null)
                        detail.shedLocation = unLocationLookup.IataPortCode;
                }
            }
            catch(Exception ex) {
                // This catch is reached only after BadgeId had a value, because without one no
                // lookup runs; reading Value here therefore has an id to report.
                Logger.Debug(x => x.Message("Missing Shed Code for ID {0}", inventoryResponse.BadgeId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Shed Code for ID {0}", inventoryResponse.BadgeId.Value));
            }
        }

        /// <summary>
        /// Sets sdcCode only when the id resolves to a lookup whose Code parses into the sdcCode
        /// enum.
        /// </summary>
        private static void SetSdc(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try
            {
                var sdcCodeLookup = inventoryResponse.SdcCodeId.HasValue
                                        ? lookupServerService.GetSdcCodeLookupById(inventoryResponse.SdcCodeId.Value)
                                        : null;

                sdcCode sdcCode;

                // The parse ignores case (the true argument), and Enum.TryParse also accepts
                // numeric strings. An unparsable code leaves sdcCode unset and adds no error; only
                // an exception from the lookup is recorded.
                if(sdcCodeLookup != null && Enum.TryParse(sdcCodeLookup.Code, true, out sdcCode))
                {
                    detail.sdcCode = new sdc() { code = sdcCode };
                }
            }
            catch(Exception ex)
            {
                Logger.Debug(x => x.Message("Missing Sdc Code for ID {0}", inventoryResponse.SdcCodeId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Sdc Code for ID {0}", inventoryResponse.SdcCodeId.Value));
            }
        }

        /// <summary>
        /// A missing OriginLocationId or no matching location leaves origin unset with no error;
        /// only an exception from the lookup adds a message.
        /// </summary>
        private static void SetOrigin(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try
            {
                var portCodeLookup = inventoryResponse.OriginLocationId.HasValue
                                         ? lookupServerService.GetUnLocationById(inventoryResponse.OriginLocationId.Value)
                                         : null;

                if (portCodeLookup != null)
                {
                    detail.origin = portCodeLookup.IataPortCode;
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Missing Origin Code for ID {0}", inventoryResponse.OriginLocationId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Origin Code for ID {0}", inventoryResponse.OriginLocationId.Value));
            }
        }

        /// <summary>
        /// Same pattern as the other lookup setters: the agent's Code is copied only when the id is
        /// present and the lookup returns something, and an exception adds the id to the error
        /// list.
        /// </summary>
        private static void SetNominatedAgent(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try
            {
                var agentLookup = inventoryResponse.NominatedAgentId.HasValue
                                      ? lookupServerService.GetAgentLookupById(inventoryResponse.NominatedAgentId.Value)
                                      : null;

                if(agentLookup != null)
                {
                    detail.nominatedAgent = agentLookup.Code;
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Missing Agent Code for ID {0}", inventoryResponse.NominatedAgentId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Agent Code for ID {0}", inventoryResponse.NominatedAgentId.Value));
            } 
        }

        /// <summary>
        /// Mirrors SetOrigin, using the destination id with the same location lookup and the same
        /// port code field.
        /// </summary>
        private static void SetDestination(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try
            {
                var unLocationLookup = inventoryResponse.DestinationLocationId.HasValue
                                           ? lookupServerService.GetUnLocationById(inventoryResponse.DestinationLocationId.Value)
                                           : null;

                if (unLocationLookup != null)
                {
                    detail.destination = unLocationLookup.IataPortCode;
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Missing Destination for ID {0}", inventoryResponse.DestinationLocationId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Destination for ID {0}", inventoryResponse.DestinationLocationId.Value));
            }
        }

        /// <summary>
        /// Resolves the customs status id to a lookup code, then converts that code to the detail's
        /// enum through the code table below.
        /// </summary>
        private static void SetCustomsStatus(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try 
            {
                var customsStatusLookup = inventoryResponse.CustomsStatusId.HasValue
                                              ? lookupServerService.GetCustomsStatusLookupById(
                                                  inventoryResponse.CustomsStatusId.Value)
                                              : null;

                quanebexInventoryDetailCustomsStatus customsStatus;

                // customsStatusSpecified is raised only when a code was both found and recognized,
                // so otherwise the field stays marked absent; an unrecognized code adds no error.
                if (customsStatusLookup != null && TryGetetsfInventoryDetailCustomsStatus(customsStatusLookup.Code, out customsStatus))
                {
                    detail.customsStatus = customsStatus;
                    detail.customsStatusSpecified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Missing Customs Status for ID {0}", inventoryResponse.CustomsStatusId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Customs Status for ID {0}", inventoryResponse.CustomsStatusId.Value));
            }
        }

        /// <summary>
        /// ConsignmentCategoryId is a non-nullable Guid here, so there is no missing-value branch.
        /// Any id not in the table adds a generic message without the id, which appears only in the
        /// debug log.
        /// </summary>
        private void SetConsignmentType(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, IList<string> errorList)
        {
            quanebexInventoryDetailConsignmentType consignmentType;

            if (TryGetConsignmentType(inventoryResponse.ConsignmentCategoryId, out consignmentType))
            {
                detail.consignmentType = consignmentType;
            }
            else
            {
                Logger.Debug(x=>x.Message("Unknown consignment type ID {0}", inventoryResponse.ConsignmentCategoryId));
                errorList.Add("Unknown consignment type");
            }
            
        }

        /// <summary>
        /// Unlike the type setter, a missing id and an unknown id give two distinct messages, and
        /// consignmentStatus is left unassigned in both cases.
        /// </summary>
        private void SetConsignmentStatus(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, IList<string> errorList)
        {
            quanebexInventoryDetailConsignmentStatus status;

            // Checked first, so the table is only consulted with an actual id and a missing id
            // gets its own message.
            if(!inventoryResponse.QuanebexInventoryStatusId.HasValue)
            {
                Logger.Debug(x => x.Message("Null consignment status id"));
                errorList.Add("Null consignment status id");
                return;
            }

            if (TryGetConsignmentStatus(inventoryResponse.QuanebexInventoryStatusId, out status))
            {
                detail.consignmentStatus = status;
            }
            else
            {
                Logger.Debug(x => x.Message("Unknown consignment status ID {0}", inventoryResponse.QuanebexInventoryStatusId.Value));
                errorList.Add("Unknown consignment status");
            }
        }

        /// <summary>
        /// Unlike the other lookup setters, this writes null to airCarrier when no carrier is found
        /// instead of leaving the field as it was.
        /// </summary>
        private static void SetAirCarrier(IQuanebexInventory inventoryResponse, quanebexInventoryDetail detail, ISequoiaEntityLookupServerService lookupServerService, IList<string> errorList)
        {
            try
            {
                var airCarrierLookup = inventoryResponse.CarrierId.HasValue
                                           ? lookupServerService.GetAirCarrierLookupById(
                                               inventoryResponse.CarrierId.Value)
                                           : null;

                detail.airCarrier = airCarrierLookup == null 
                                        ? null 
                                        : new airCarrier {carrierCode = airCarrierLookup.Code};
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Missing Air Carrier for Carrier Id {0}", inventoryResponse.CarrierId.Value).Exception(ex));
                errorList.Add(string.Format("Missing Air Carrier for Carrier Id {0}", inventoryResponse.CarrierId.Value));
            }
        }

        /// <summary>
        /// Wraps container resolution only to log failures; the exception is rethrown unchanged, so
        /// callers see the original error.
        /// </summary>
        private ISequoiaEntityLookupServerService ResolveLookupServerService()
        {
            try
            {
                return Container.Resolve<ISequoiaEntityLookupServerService>();
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occured when trying to resolve ISequoiaEntityLookupServerService").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Matches the id by its text: Guid.ToString() gives the hyphenated lowercase form, which
        /// ToUpper turns into the uppercase form of the case labels. Example:
        /// 25ce1182-a758-461a-91e8-9b2a00988aad becomes the first label and yields TRANSFER_DEPART
        /// with true. A new status needs a label in this exact uppercase hyphenated form.
        /// </summary>
        private bool TryGetConsignmentStatus(Guid? id, out quanebexInventoryDetailConsignmentStatus consignmentStatus)
        {
            var upperCaseId = id.ToString().ToUpper();

            switch (upperCaseId)
            {
                case "25CE1182-A758-461A-91E8-9B2A00988AAD":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRANSFER_DEPART;
                    return true;
                case "C37DA06E-1453-4F5F-8328-9B2A0098A2F4":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRANSFER_ET;
                    return true;
                case "0A8A2C5F-B239-4CAE-BCED-9B2A0098B3AA":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRANSFER_DELIVERED;
                    return true;
                case "E88E6350-071C-4506-9730-9B2A0098C76D":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRANSFER_ARRIVED;
                    return true;
                case "C843A64D-9C4C-41B9-8D1A-9B2A0098EA6F":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRANSFER_MAWB_ULDTALLY;
                    return true;
                case "F16A177D-74F9-408B-AB77-9B2A009914C6":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.SPECIAL_CARGO_HELD;
                    return true;
                case "8D87B9A9-4B61-43EE-AF68-9BEEC7941560":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.SITA_FSU_MESSAGE;
                    return true;
                case "0C43FBBD-DB28-42B0-9B1B-9CA800FD7AC2":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.PALLET_BUILD_COMPLETION_INCOMING_STAGE;
                    return true;
                case "EBADB96A-1C33-4390-B1E2-9CA800FDC188":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.IT_INTERLINE_BTS_TRANSFER;
                    return true;
                case "5A95324B-B93A-4DB4-91B7-9CA800FE3753":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.INTERNATIONAL_STORES_TRANSFER;
                    return true;
                case "CDCEC09A-0078-4022-9688-9CA800FE77E4":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.IT_INTERLINE_TRANSFER;
                    return true;
                case "54935C72-239C-4EB1-867E-9CA800FE8D95":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.IT_INTERLINE_INWARDS_ARRIVAL;
                    return true;
                case "A44326E1-A4E7-46EC-B227-9CB500BF8976":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.FLIGHT_CLOSED;
                    return true;
                case "14DCD793-9F55-4A16-A27F-9CB500C01357":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.FLIGHT_OPENED;
                    return true;
                case "2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.FLIGHT_SENT;
                    return true;
                case "D2137EB1-D5C0-447A-87D1-9CB500DF7458":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.FLIGHT_UPDATED;
                    return true;
                case "F73888B6-4BEC-4FF9-8875-9CB900EDB84E":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.CONSIGNMENT_VOID;
                    return true;
                case "883ECB37-3D0F-45A9-8B14-9CB900EE68BD":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.CONSIGNMENT_SPLIT;
                    return true;
                case "AFAC7AE4-B6B1-4401-B22B-9CC400AA143E":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.SPECIAL_CARGO_UNHELD;
                    return true;
                case "C67D19D1-A405-43EF-B68C-9CCA008B5BFE":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.RFS_SENT;
                    return true;
                case "998777C4-DBD2-4BC4-886E-9D28008EB868":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRUCK_OPENED;
                    return true;
                case "FDDC32C7-DF58-4911-A12E-9D28008EF910":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRUCK_SENT;
                    return true;
                case "ED5E2347-74F9-43A7-954E-9D28008F3DCD":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRUCK_CLOSED;
                    return true;
                case "212CB264-9D9C-4295-8703-9D2E00D77E86":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.IN_DECREMENT;
                    return true;
                case "36EB3E38-2945-42C5-86E2-9D2E00D79E3A":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.OUT_DECREMENT;
                    return true;
                case "B50BD23F-A48D-40DE-BDA5-9D3E00E448D2":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.CARGOIMP_RECEIVABLE;
                    return true;
                case "E83D004C-9A54-4DB4-8D80-9E150090FBFA":
                    consignmentStatus = quanebexInventoryDetailConsignmentStatus.FRA_UPDATED;
                    return true;
            }

            // C# requires the out parameter to be assigned on every path. This fallback value
            // means nothing when false is returned, and the caller does not use it then.
            consignmentStatus = quanebexInventoryDetailConsignmentStatus.TRANSFER_DEPART;

            return false;
        }

        /// <summary>
        /// Uses the same text-matching approach as the status table, on a non-nullable Guid.
        /// </summary>
        private bool TryGetConsignmentType(Guid id, out quanebexInventoryDetailConsignmentType consignmentType)
        {
            switch (id.ToString().ToUpper())
            {
                case "4EF6BF7B-8246-4560-9F53-9B3800887CC8":
                    consignmentType = quanebexInventoryDetailConsignmentType.other;
                    return true;
                case "B2B32F6A-48AB-4462-8C15-9B380088BC2F":
                    consignmentType = quanebexInventoryDetailConsignmentType.local;
                    return true;
                case "D1AD223E-35A1-4776-9F3C-9B38008893FB":
                    consignmentType = quanebexInventoryDetailConsignmentType.international;
                    return true;
                case "3A01A94B-8DE4-4A44-808F-9B53009003AD":
                    consignmentType = quanebexInventoryDetailConsignmentType.remote_build_up;
                    return true;
                case "496F7763-9523-4EC0-B438-9B53009027EE":
                    consignmentType = quanebexInventoryDetailConsignmentType.ground_handling;
                    return true;
                case "C1F6E00C-A636-4315-B4D2-9B5300901742":
                    consignmentType = quanebexInventoryDetailConsignmentType.retail_cartage_service;
                    return true;
                case "662D209D-9DC6-4E05-8822-9B380088CC87":
                    consignmentType = quanebexInventoryDetailConsignmentType.aviation_security;
                    return true;
                case "961BA509-D2AD-4BC5-9C62-9B380088D763":
                    consignmentType = quanebexInventoryDetailConsignmentType.special_build_up;
                    return true;
            }

            // Because other is also a real mapped result, only the return value tells a match from
            // a miss.
            consignmentType = quanebexInventoryDetailConsignmentType.other;

            return false;
        }

        /// <summary>
        /// Upper-cases the code so matching ignores case, e.g. "cb" maps to CB; statusCode must
        /// therefore be non-null.
        /// </summary>
        private static bool TryGetetsfInventoryDetailCustomsStatus(string statusCode,
            out quanebexInventoryDetailCustomsStatus status)
        {
            switch (statusCode.ToUpper())
            {
                case "CA":
                    status = quanebexInventoryDetailCustomsStatus.CA;
                    break;
                case "CB":
                    status = quanebexInventoryDetailCustomsStatus.CB;
                    break;
                case "CC":
                    status = quanebexInventoryDetailCustomsStatus.CC;
                    break;
                case "CR":
                    status = quanebexInventoryDetailCustomsStatus.CR;
                    break;
                case "CS":
                    status = quanebexInventoryDetailCustomsStatus.CS;
                    break;
                case "CT":
                    status = quanebexInventoryDetailCustomsStatus.CT;
                    break;
                case "CU":
                    status = quanebexInventoryDetailCustomsStatus.CU;
                    break;
                case "CW":
                    status = quanebexInventoryDetailCustomsStatus.CW;
                    break;
                case "CX":
                    status = quanebexInventoryDetailCustomsStatus.CX;
                    break;
                case "EC":
                    status = quanebexInventoryDetailCustomsStatus.EC;
                    break;
                case "CQ":
                    status = quanebexInventoryDetailCustomsStatus.CQ;
                    break;
                case "XA":
                    status = quanebexInventoryDetailCustomsStatus.XA;
                    break;
                case "XC":
                    status = quanebexInventoryDetailCustomsStatus.XC;
                    break;
                case "XS":
                    status = quanebexInventoryDetailCustomsStatus.XS;
                    break;
                case "XO":
                    status = quanebexInventoryDetailCustomsStatus.XO;
                    break;
                case "XX":
                    status = quanebexInventoryDetailCustomsStatus.XX;
                    break;
                case "XH":
                    status = quanebexInventoryDetailCustomsStatus.XH;
                    break;
                case "XN":
                    status = quanebexInventoryDetailCustomsStatus.XN;
                    break;
                // Only this branch returns directly, so the final return true is reached only
                // through a matched case's break; the CA fallback carries no meaning when false is
                // returned.
                default:
                    status = quanebexInventoryDetailCustomsStatus.CA;
                    return false;
            }
            return true;
        }
    }
}
