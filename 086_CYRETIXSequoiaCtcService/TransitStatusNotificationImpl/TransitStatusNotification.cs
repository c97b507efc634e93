/*
 * Builds a TransitStatusNotificationPayloadDto for a trader reference from data fetched through
 * the Helios gateway client. It first loads the movement and, if the movement's first declaration
 * summary resolves to a declaration, maps the payload from that declaration. Otherwise it falls
 * back to an 043 unloading permission message, taken either from the request's message ID or from
 * the earliest 043 in the movement's arrival. If no such message is found, only the request fields
 * and movement data are used. The mapping helpers fill parties, transport, guarantee and house
 * consignment details in place on the DTO, and every exception is logged and rethrown.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;

namespace CYRETIX.Sequoia.CtcService.TransitStatusNotificationImpl
{
	/// <summary>
	/// Holds no per-call state beyond the injected gateway client, so one instance can serve
	/// successive requests; all mapping results are built in fresh DTOs.
	/// </summary>
	internal class TransitStatusNotification
	{
		/// <summary>
		/// Static logger shared by all instances; the debug messages use lambdas, so formatting
		/// only happens if the logging service runs them.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Gateway client used for every remote lookup; the constructor stores it without a null
		/// check, so a null client only fails on the first call.
		/// </summary>
		private readonly IHeliosGatewayServiceClient m_HeliosGatewayServiceClient;

		public TransitStatusNotification(IHeliosGatewayServiceClient heliosGatewayServiceClient)
		{
			m_HeliosGatewayServiceClient = heliosGatewayServiceClient;
		}

		/// <summary>
		/// Picks one of three mapping sources in priority order: the declaration, then the 043
		/// unloading permission data, then the bare request plus movement. Each branch returns a
		/// new DTO whose Status and StatusDateTime come from the movement.
		/// </summary>
		internal TransitStatusNotificationPayloadDto GetTransitStatusNotificationPayloadDto(GetTransitStatusNotificationPayloadRequest request)
		{
			try
			{
				// A trader reference is required because every gateway lookup below is keyed on
				// it; an empty or null value fails before any remote call.
				if (string.IsNullOrEmpty(request.TraderReferenceNumber))
				{
					throw new InvalidOperationException(
						string.Format("Unable to invoke Helios service to GetCtcMovement as the {0} payload does not contain a trader reference",
									  "GetTransitStatusNotificationPayloadRequest"));
				}
				Logger.Debug(x => x.Message("Invoking Helios Gateway service to GetCtcMovement matching trader reference: [{0}]",
											request.TraderReferenceNumber));

				GetCtcMovementResult phase5Movement = m_HeliosGatewayServiceClient.GetCtcMovement(request.TraderReferenceNumber);

				// A missing movement is fatal, since every later branch reads CtcMovement from it.
				if (phase5Movement == null)
				{
					throw new InvalidOperationException(
						string.Format("Unable to find Phase5 Movement matching trader reference: [{0}]", request.TraderReferenceNumber));
				}

				if (phase5Movement.DeclarationSummaries != null && phase5Movement.DeclarationSummaries.Any())
				{
					// Only the first declaration summary is considered, even if the movement has
					// several.
					var declarationSummary = phase5Movement.DeclarationSummaries.First();
					Logger.Debug(x => x.Message("Invoking Helios Gateway service to GetCtcDeclaration matching trader reference: [{0}]",
												request.TraderReferenceNumber));

					// The declaration is looked up with the movement's own trader reference rather
					// than the one in the request.
					var phase5DeclarationMatchingFirstDeclarationSummary = m_HeliosGatewayServiceClient.GetCtcDeclaration(declarationSummary.LocalReferenceNumber, phase5Movement.CtcMovement.TraderReference);

					// A null declaration does not throw; control falls through to the 043 and
					// arrival path below.
					if (phase5DeclarationMatchingFirstDeclarationSummary != null)
					{
						Logger.Debug(x => x.Message("Found Phase 5 declaration with trader reference: [{0}]", request.TraderReferenceNumber));

						var notificationPayloadDto = MapFromPhase5Declaration(phase5DeclarationMatchingFirstDeclarationSummary, phase5Movement.CtcMovement);

						// MapFromPhase5Declaration does not set Status, so it is filled here from
						// the movement after mapping.
						notificationPayloadDto.Status = phase5Movement.CtcMovement.StatusText;
						notificationPayloadDto.StatusDateTime = phase5Movement.CtcMovement.StatusDateTime;

						return notificationPayloadDto;
					}
				}

				Logger.Debug(x => x.Message("Unable to locate declaration matching trader reference {0}. Mapping from 043 response message ", request.TraderReferenceNumber));

				ICtcResponse resultNotification;

				// Calling Equals on the literal means a null MessageName simply compares false and
				// takes the arrival branch instead of throwing.
				if ("043".Equals(request.MessageName))
				{
					Logger.Debug(x => x.Message("Request payload indicates this is a 043 - Unloading Permission Granted message. Invoking Helios service to GetMessageById with message ID: [{0}] and trader reference: [{1}]", request.MessageId, request.TraderReferenceNumber));

					// The request's own message ID is trusted to point at the 043 message; a null
					// result is handled by the check after the branch.
					resultNotification = m_HeliosGatewayServiceClient.GetMessageById(request.MessageId, request.TraderReferenceNumber);
				}
				else
				{
					// The null-conditional handles both a null ArrivalSummaries list and an empty
					// one; either way arrivalSummary ends up null and the call throws.
					var arrivalSummary = phase5Movement.ArrivalSummaries?.FirstOrDefault();

					if (arrivalSummary == null)
					{
						Logger.Error(x => x.Message("Unable to invoke Helios service to GetCtcArrival as the movement with MRN [{0}] does not have an associated arrival", request.MovementReferenceNumber));
						throw new InvalidOperationException("Unable to invoke Helios service to GetCtcArrival as the movement does not have an associated arrival");
					}

					Logger.Debug(x => x.Message("Payload indicates this is a {0} message. Invoking Helios service to GetCtcArrival with trader reference: [{1}] and MRN: [{2}]", request.MessageName, request.TraderReferenceNumber, arrivalSummary.MovementReferenceNumber));

					// The arrival is looked up with the MRN from the movement's first arrival
					// summary, not the MRN carried in the request.
					var phase5Arrival =  m_HeliosGatewayServiceClient.GetCtcArrival(request.TraderReferenceNumber, arrivalSummary.MovementReferenceNumber);

					if (phase5Arrival == null)
					{
						Logger.Error(x => x.Message("No arrival found matching movement reference: [{0}] and trader reference: [{1}]", request.MovementReferenceNumber, request.TraderReferenceNumber));
						throw new InvalidOperationException(string.Format("Could not get valid arrival from Helios matching trader reference: [{0}]", request.TraderReferenceNumber));
					}

					// Picks the earliest 043 by time: with 043 entries at 09:00 and 10:00 UTC, the
					// 09:00 one is chosen regardless of list order.
					var unloadingPermissionGrantedMessageSummary =
						phase5Arrival.MessagesSummary.OrderBy(x => x.MessageTimeUtc).FirstOrDefault(x => x.MessageType == "043");

					// Having no 043 message is not an error; the payload is built from the request
					// and movement only.
					if (unloadingPermissionGrantedMessageSummary == null)
					{
						Logger.Debug(x => x.Message("No unloading remarks related message found for arrival matching movement reference; [{0}] and trader reference: [{1}]", request.MovementReferenceNumber, request.TraderReferenceNumber));
						// No unloading permission granted 043 message, so only set what we have been given in the original payload
						return MapFromNotificationIdentifierAndMovement(request, phase5Movement);
					}

					Logger.Debug(x => x.Message("Invoking Helios service to GetMessageById with message ID: [{0}] and trader reference: [{1}]", unloadingPermissionGrantedMessageSummary.MessageLogId, request.TraderReferenceNumber));
					resultNotification = m_HeliosGatewayServiceClient.GetMessageById(unloadingPermissionGrantedMessageSummary.MessageLogId, request.TraderReferenceNumber);
				}

				// Covers both a null message from GetMessageById and a message without an
				// unloading permission section.
				if (resultNotification?.UnloadingPermission == null)
				{
					// No unloading permission granted in 043 payload found, so only set what we have been given in the original payload
					Logger.Debug(
						x =>
						x.Message(
							"No unloading remarks found setting what we can from the movement and request payload"));
					return MapFromNotificationIdentifierAndMovement(request, phase5Movement);
				}
				return MapResponceFromUnloadingPermissionGrantedData(resultNotification.UnloadingPermission, phase5Movement);
			}
			catch (Exception e)
			{
				// The plain throw keeps the original stack trace; validation failures raised above
				// are logged and rethrown the same way.
				Logger.Error(
					x => x.Message(string.Format("An unexpected error occurred when while invoking {0}. See error logs", "GetTransitStatusNotificationPayloadDto")).Exception(e));
				throw;
			}
		}

		/// <summary>
		/// Fallback mapping: identifiers come from the request and status comes from the movement,
		/// with no declaration type, parties or house consignments.
		/// </summary>
		private static TransitStatusNotificationPayloadDto MapFromNotificationIdentifierAndMovement(GetTransitStatusNotificationPayloadRequest request, GetCtcMovementResult phase5Movement)
		{
			Logger.Debug(x => x.Message("Mapping to {0} from request data and Phase 5 movement", "TransitStatusNotificationPayloadDto"));

			var notificationPayloadDto = new TransitStatusNotificationPayloadDto
				{
					LocalReferenceNumber = request.LocalReferenceNumber,
					MovementReferenceNumber = request.MovementReferenceNumber,
					TraderReferenceUcr = request.TraderReferenceNumber,
					Status = phase5Movement.CtcMovement.StatusText,
					StatusDateTime = phase5Movement.CtcMovement.StatusDateTime
				};

			// Copies the movement's transport fields unconditionally, even when they are empty, so
			// TransportDetails is always created on this path.
			MapTransportDetailsFromMovement(phase5Movement.CtcMovement, notificationPayloadDto);

			return notificationPayloadDto;
		}

		/// <summary>
		/// Builds the payload from an 043 unloading permission. References and status come from the
		/// movement; the MRN, declaration type, parties and house consignments come from the 043
		/// data.
		/// </summary>
		private TransitStatusNotificationPayloadDto MapResponceFromUnloadingPermissionGrantedData(ICtcResponse043 resultUnloadingPermission, GetCtcMovementResult movement)
		{
			Logger.Debug(x => x.Message("Mapping from data gathered in Unloading Permission Granted response object"));

			// The item total treats a consignment with null Items as 0: consignments holding 2,
			// null and 5 items give 7.
			var notificationPayloadDto = new TransitStatusNotificationPayloadDto
			{
				TraderReferenceUcr = movement.CtcMovement.TraderReference,
				LocalReferenceNumber = movement.CtcMovement.LocalReferenceNumber,
				DeclarationType = resultUnloadingPermission.DeclarationType,
				MovementReferenceNumber = resultUnloadingPermission.MovementReferenceNumber,
				Status = movement.CtcMovement.StatusText,
				StatusDateTime = movement.CtcMovement.StatusDateTime,
				TotalNumberOfHouseConsignmentItems = resultUnloadingPermission.HouseConsignments.Sum(x => x.Items?.Count ?? 0),
				HouseConsignmentDetails = MapHouseConsignmentDetails(resultUnloadingPermission.HouseConsignments)
			};

			// Transport comes from the movement when all three of its transport fields are set,
			// otherwise from the 043 departure means.
			MapTransportDetails(resultUnloadingPermission.DepartureTransportMeans, movement.CtcMovement, notificationPayloadDto);
			MapParty(resultUnloadingPermission.Consignor, notificationPayloadDto, "Consignor");
			MapParty(resultUnloadingPermission.Consignee, notificationPayloadDto, "Consignee");

			return notificationPayloadDto;
		}

		/// <summary>
		/// Numbers house consignments from 1 in list order, so the first consignment is 1 and the
		/// third is 3. It always returns a list, which may be empty.
		/// </summary>
		private IList<HouseConsignmentDetailsDto> MapHouseConsignmentDetails(List<ICtcHouseConsignment> houseConsignments)
		{
			var sequenceNumber = 1;

			IList<HouseConsignmentDetailsDto> returnValue = new List<HouseConsignmentDetailsDto>();

			foreach (var houseConsignment in houseConsignments)
			{
				var houseConsignmentDetailsDto = new HouseConsignmentDetailsDto
				{
					SequenceNumber = sequenceNumber++,
					GrossMass = houseConsignment.GrossMass,
					HouseConsignmentItemDetails= HouseConsignmentItemDetailsFromCtcHouseConsignment(houseConsignment.Items ?? new List<ICtcHouseConsignmentItem>())
				};

				MapParty(houseConsignment.Consignor, houseConsignmentDetailsDto, "Consignor");
				MapParty(houseConsignment.Consignee, houseConsignmentDetailsDto, "Consignee");

				returnValue.Add(houseConsignmentDetailsDto);
			}

			return returnValue;
		}

		/// <summary>
		/// Null item numbers become 0 in the DTO, while the other fields are copied as they are.
		/// </summary>
		private IList<HouseConsignmentItemDetailsDto> HouseConsignmentItemDetailsFromCtcHouseConsignment(List<ICtcHouseConsignmentItem> items)
		{
			return items.Select(item => new HouseConsignmentItemDetailsDto
				{
					GrossMass = item.GrossMass,
					CommodityCode = item.CommodityCode,
					DeclarationGoodsItemNumber = item.DeclarationGoodsItemNumber ?? 0,
					GoodsDescription = item.GoodsDescription,
					GoodsItemNumber = item.GoodsItemNumber ?? 0
				}).ToList();
		}

		/// <summary>
		/// Sets the EORI and name for one party on a house consignment. A null party leaves the
		/// fields untouched; any partyType other than the exact strings "Consignor" or "Consignee"
		/// throws ArgumentException.
		/// </summary>
		private void MapParty(ICtcParty partyToMap, HouseConsignmentDetailsDto houseConsignmentDetailsDto, string partyType)
		{
			if (partyToMap == null)
				return;

			switch (partyType)
			{
				case "Consignor":
					houseConsignmentDetailsDto.ConsignorEori = partyToMap.TradersIdentityNumber;
					houseConsignmentDetailsDto.ConsignorName = partyToMap.Name;
					break;
				case "Consignee":
					houseConsignmentDetailsDto.ConsigneeEori = partyToMap.TradersIdentityNumber;
					houseConsignmentDetailsDto.ConsigneeName = partyToMap.Name;
					break;
				default:
					throw new ArgumentException("Unable to determine party type");
			}
		}

		/// <summary>
		/// Maps a declaration together with its movement. Status is left for the caller to set, and
		/// ExternalReferences stays null when the movement has none.
		/// </summary>
		private TransitStatusNotificationPayloadDto MapFromPhase5Declaration(ICtcDeclaration from, ICtcMovement phase5MovementCtcMovement)
		{
			Logger.Debug(x => x.Message("Mapping data from CTC Declaration to {0}", "TransitStatusNotificationPayloadDto"));

			var notificationPayloadDto = new TransitStatusNotificationPayloadDto
				{
					TraderReferenceUcr = phase5MovementCtcMovement.TraderReference,
					LocalReferenceNumber = from.LocalReferenceNumber,
					MovementReferenceNumber = from.MovementReferenceNumber,
					DeclarationType = from.DeclarationType,
					StatusDateTime = phase5MovementCtcMovement.StatusDateTime,
					TotalNumberOfHouseConsignmentItems = from.HouseConsignments.Sum(x => x.Items.Count),
					ExternalReferences = phase5MovementCtcMovement.ExternalReferences?.Select(x => new ExternalReferenceDto
						{
							Code = x.Code,
							Reference = x.Reference
						}).ToList()
				};

			// Parties and transport are read only from Consignment, so without it TransportDetails
			// and the top-level party fields stay unset.
			if (from.Consignment != null)
			{
				MapParty(from.Consignment.Consignor, notificationPayloadDto, "Consignor");
				MapParty(from.Consignment.Consignee, notificationPayloadDto, "Consignee");

				MapTransportDetails(from.Consignment.DepartureTransportationMeans, phase5MovementCtcMovement, notificationPayloadDto);
			}

			// Guarantee and house consignment mapping run regardless of whether Consignment
			// exists.
			MapGuarenteeAmount(from.Guarantees, notificationPayloadDto);
			MapHouseConsignments(from.HouseConsignments, notificationPayloadDto);

			return notificationPayloadDto;
		}

		/// <summary>
		/// Prefers the movement's transport data only when country, identity and type are all
		/// non-empty. With country "GB", identity "ABC" and an empty type, the declaration's
		/// departure means are used instead.
		/// </summary>
		private void MapTransportDetails(List<ICtcTransportMeans> consignmentDepartureTransportationMeans, ICtcMovement phase5MovementCtcMovement, TransitStatusNotificationPayloadDto notificationPayloadDto)
		{
			if (!string.IsNullOrEmpty(phase5MovementCtcMovement.TransportCountry) &&
				!string.IsNullOrEmpty(phase5MovementCtcMovement.TransportIdentity) &&
				!string.IsNullOrEmpty(phase5MovementCtcMovement.TransportType))
			{
				Logger.Debug(x => x.Message("Movement has valid transport details. Mapping transport details from movement"));

				MapTransportDetailsFromMovement(phase5MovementCtcMovement, notificationPayloadDto);
			}
			else
			{
				MapTransportDetailsFromDeclaration(consignmentDepartureTransportationMeans, notificationPayloadDto);
			}
		}
		
		/// <summary>
		/// Only the first departure means is used. If the list is null or empty, TransportDetails
		/// is left as it was, which may be null.
		/// </summary>
		private static void MapTransportDetailsFromDeclaration(List<ICtcTransportMeans> consignmentDepartureTransportationMeans, TransitStatusNotificationPayloadDto notificationPayloadDto)
		{
			if (consignmentDepartureTransportationMeans == null || !consignmentDepartureTransportationMeans.Any())
				return;

			Logger.Debug(x => x.Message("CTC declaration has valid transport details. Mapping transport details from CTC declaration"));

			// An existing TransportDetails instance is reused and overwritten field by field
			// rather than replaced.
			if (notificationPayloadDto.TransportDetails == null)
			{
				notificationPayloadDto.TransportDetails = new TransportDetailsDto();
			}

			var firstTransportationMeans = consignmentDepartureTransportationMeans.First();

			notificationPayloadDto.TransportDetails.TransportCountry = firstTransportationMeans.Nationality;
			notificationPayloadDto.TransportDetails.TransportId = firstTransportationMeans.IdentificationNumber;
			notificationPayloadDto.TransportDetails.Type = firstTransportationMeans.IdentificationType;
		}

		private static void MapTransportDetailsFromMovement(ICtcMovement phase5MovementCtcMovement, TransitStatusNotificationPayloadDto notificationPayloadDto)
		{
			if (notificationPayloadDto.TransportDetails == null)
			{
				notificationPayloadDto.TransportDetails = new TransportDetailsDto();
			}

			notificationPayloadDto.TransportDetails.TransportCountry = phase5MovementCtcMovement.TransportCountry;
			notificationPayloadDto.TransportDetails.TransportId = phase5MovementCtcMovement.TransportIdentity;
			int type;
			// The movement holds TransportType as text. "3" sets Type to 3, while a non-numeric
			// value leaves Type at whatever it held before.
			if (int.TryParse(phase5MovementCtcMovement.TransportType, out type))
			{
				notificationPayloadDto.TransportDetails.Type = type;
			}
		}

		/// <summary>
		/// Overload of the party mapper for the top-level DTO; it follows the same null and
		/// partyType rules as the house consignment version.
		/// </summary>
		private void MapParty(ICtcParty partyToMap, TransitStatusNotificationPayloadDto notificationPayloadDto, string partyType)
		{
			if (partyToMap == null)
				return;

			switch (partyType)
			{
				case "Consignor":
					notificationPayloadDto.ConsignorEori = partyToMap.TradersIdentityNumber;
					notificationPayloadDto.ConsignorName = partyToMap.Name;
					break;
				case "Consignee":
					notificationPayloadDto.ConsigneeEori = partyToMap.TradersIdentityNumber;
					notificationPayloadDto.ConsigneeName = partyToMap.Name;
					break;
				default:
					throw new ArgumentException("Unable to determine party type");
			}
		}

		/// <summary>
		/// Appends to the DTO's house consignment list, numbered from 1. A null or empty source
		/// leaves HouseConsignmentDetails untouched, so it can stay null.
		/// </summary>
		private void MapHouseConsignments(List<ICtcHouseConsignment> from, TransitStatusNotificationPayloadDto to)
		{
			if (from == null || !from.Any())
				return;

			var sequenceNumber = 1;
			foreach (var ctcHouseConsignment in from)
			{
				var houseConsignmentDetailsDto = new HouseConsignmentDetailsDto
					{
						SequenceNumber = sequenceNumber++,
						GrossMass = ctcHouseConsignment.GrossMass
					};
				MapParty(ctcHouseConsignment.Consignor, houseConsignmentDetailsDto, "Consignor");
				MapParty(ctcHouseConsignment.Consignee, houseConsignmentDetailsDto, "Consignee");

				// Items is passed through as it is, with no substitution of an empty list.
				houseConsignmentDetailsDto.HouseConsignmentItemDetails = MapHouseConsignmentItemDetails(ctcHouseConsignment.Items);

				//add to return value
				if (to.HouseConsignmentDetails == null)
				{
					to.HouseConsignmentDetails = new List<HouseConsignmentDetailsDto>();
				}

				to.HouseConsignmentDetails.Add(houseConsignmentDetailsDto);
			}
		}

		/// <summary>
		/// Same item mapping as HouseConsignmentItemDetailsFromCtcHouseConsignment: null item
		/// numbers become 0.
		/// </summary>
		private IList<HouseConsignmentItemDetailsDto> MapHouseConsignmentItemDetails(List<ICtcHouseConsignmentItem> items)
		{
			return items.Select(item => new HouseConsignmentItemDetailsDto
				{
					GrossMass = item.GrossMass,
					CommodityCode = item.CommodityCode,
					DeclarationGoodsItemNumber = item.DeclarationGoodsItemNumber ?? 0,
					GoodsDescription = item.GoodsDescription,
					GoodsItemNumber = item.GoodsItemNumber ?? 0
				}).ToList();
		}

		/// <summary>
		/// Only the first reference of the first guarantee is mapped; any further guarantees and
		/// references are ignored.
		/// </summary>
		private void MapGuarenteeAmount(List<ICtcGuarantees> fromGuarantees, TransitStatusNotificationPayloadDto notificationPayloadDto)
		{
			if (fromGuarantees == null || !fromGuarantees.Any())
				return;

			var guaranteeReferences = fromGuarantees.First().GuaranteeReferences;

			if (guaranteeReferences == null || !guaranteeReferences.Any())
				return;

			var fromGuarantee = guaranteeReferences.FirstOrDefault();

			// A list can be non-empty and still hold a null first entry, in which case the
			// guarantee fields stay unset.
			if (fromGuarantee == null)
				return;

			notificationPayloadDto.GuaranteeAmount = fromGuarantee.AmountToBeCovered;
			notificationPayloadDto.GuaranteeCurrency = fromGuarantee.Currency;
			notificationPayloadDto.GuaranteeReference = fromGuarantee.ReferenceNumber;
		}
	}
}
