/*
 * Turns XML-deserialised Quanebex consignment, split and house requests into IQuanebexInventory
 * domain entities. Shed, carrier, location, agent and SDC codes are resolved to lookup ids through
 * the lookup server service. The mapping methods write onto a domain object they are given, and
 * new child records come from the domain entities provider. Lookup and conversion failures are
 * caught, logged at debug level and turned into resource-formatted messages appended to one error
 * list. Mapping carries on after a failure and the caller gets every problem at once through the
 * out parameter. A field whose lookup failed keeps its previous value.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
	/// <summary>
	/// Maps xml representations of Quanebex consignment objects to domain entities
	/// </summary>
	internal class MapXmlToQuanebexConsignment
	{
		/// <summary>
		/// One logger for the class, keyed on the declaring type found by reflection, so all
		/// instances log under the same category.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Resolves badge, carrier, UN location, agent and SDC codes to lookup entities; every call
		/// to it in this class sits inside a try, and any throw becomes an error message.
		/// </summary>
		private readonly ISequoiaEntityLookupServerService m_LookupServerService;
		/// <summary>
		/// Creates the fresh IQuanebexInventory entities used for subordinate and house records.
		/// </summary>
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public MapXmlToQuanebexConsignment(
			ISequoiaEntityLookupServerService lookupServerService,
			IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Both dependencies are kept exactly as passed in, with no null check.
			m_LookupServerService = lookupServerService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		/// <summary>
		/// Maps the original entered quanebex consignment details onto an existing domian object
		/// </summary>
		/// <param name="quanebexInventory"></param>
		/// <param name="domainObject"></param>
		/// <param name="errors"></param>
		internal void MapCreateRequestToDomainObject(quanebexInventory quanebexInventory, IQuanebexInventory domainObject, out IList<string> errors)
		{
			// Built locally and handed to the out parameter only at the end, so an exception
			// escaping this method leaves the caller without the list.
			IList<string> errorList = new List<string>();

			ISdcCodeLookup sdcCodeLookup;
			IBadgeLookup badgeLookup;

			// The badge is always looked up, with no empty check; a failure is reported with both
			// shed code and location in the message and BadgeId is left unchanged.
			try
			{
				Logger.Debug(x => x.Message("Looking up Badge [{0}{1}]", quanebexInventory.shedCode, quanebexInventory.shedLocation));

				badgeLookup = m_LookupServerService.GetBadgeByCodeAndLocation(quanebexInventory.shedCode, quanebexInventory.shedLocation);
				domainObject.BadgeId = badgeLookup.Id;
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("Failed to lookup Badge").Exception(ex));
				errorList.Add(string.Format(Resources.ShedDetailsInvalidForQuanebexMappingMessage, quanebexInventory.shedCode, quanebexInventory.shedLocation));
			}
			// The carrier is optional: with no airCarrier element CarrierId keeps its value, and
			// only a failing lookup of a supplied code adds an error.
			if (quanebexInventory.airCarrier != null)
			{
				try
				{
					Logger.Debug(x => x.Message("Looking up AirCarrier [{0}]", quanebexInventory.airCarrier.carrierCode));

					var airCarrier = m_LookupServerService.GetAirCarrierLookupByCode(quanebexInventory.airCarrier.carrierCode);
					domainObject.CarrierId = airCarrier.Id;
				}
				catch (Exception ex)
				{
					Logger.Debug(x => x.Message("Failed to lookup AirCarrier").Exception(ex));
					errorList.Add(string.Format(Resources.MissingCarrierForQuanebexMappingMessage, quanebexInventory.airCarrier.carrierCode));
				}
			}
			// Destination, origin and agent are looked up only when present; GetUnLocation and
			// GetAgent swallow failures and return null, so each id is set only on success.
			if (!string.IsNullOrEmpty(quanebexInventory.destination))
			{
				Logger.Debug(x => x.Message("Looking up UnLocation [{0}]", quanebexInventory.destination));

				IUnLocationLookup destinationLocation = GetUnLocation(quanebexInventory.destination, "Destination", errorList);
				if (destinationLocation != null)
					domainObject.DestinationLocationId = destinationLocation.Id;
			}
			if (!string.IsNullOrEmpty(quanebexInventory.origin))
			{
				Logger.Debug(x => x.Message("Looking up UnLocation [{0}]", quanebexInventory.origin));

				IUnLocationLookup originLocation = GetUnLocation(quanebexInventory.origin, "Origin", errorList);
				if (originLocation != null)
					domainObject.OriginLocationId = originLocation.Id;
			}
			if (!string.IsNullOrEmpty(quanebexInventory.nominatedAgent))
			{
				Logger.Debug(x => x.Message("Looking up Agent [{0}]", quanebexInventory.nominatedAgent));

				IAgentLookup agentLookup = GetAgent(quanebexInventory.nominatedAgent, "NominatedAgent", errorList);
				if (agentLookup != null)
					domainObject.NominatedAgentId = agentLookup.Id;
			}

			// The SDC code is looked up unconditionally here. A failed lookup makes GetSdcCode add
			// its own message and return null, and IsSdcCodeValid then adds the out-of-date
			// message as well, so one bad code yields two errors.
			sdcCodeLookup = GetSdcCode(quanebexInventory.sdcCode, "SdcCode", errorList);
			if (IsSdcCodeValid(sdcCodeLookup, errorList, quanebexInventory.sdcCode.code))
				domainObject.SdcCodeId = sdcCodeLookup.Id;

			// A null qualifier leaves the message without a house or split suffix, because
			// String.Format renders a null argument as empty.
			SetGrossWeight(domainObject, quanebexInventory.grossWeight, null, errorList);
			SetPiecesExpected(domainObject, quanebexInventory.piecesExpected, null, errorList);
			domainObject.AirWaybillPrefix = quanebexInventory.airwaybillPrefix;
			domainObject.AirWaybillMaster = quanebexInventory.airwaybillMaster;
			domainObject.ConsolReference = quanebexInventory.consolReference;

			// Without a flight date the record is flagged as pre-arrival and FlightDate keeps
			// whatever value the domain object already had.
			if (quanebexInventory.flightDateSpecified)
				domainObject.FlightDate = quanebexInventory.flightDate;
			else
				domainObject.IsPreArrival = true;

			domainObject.FlightNumber = quanebexInventory.flightNumber;
			domainObject.GoodsDescription = quanebexInventory.goodsDescription;
			domainObject.ReleaseNoteComments = quanebexInventory.releaseNoteComments;
			domainObject.Status2Set = quanebexInventory.status2;
			domainObject.ExternalReference = quanebexInventory.externalReference;

			//map all subordinate records
			foreach (var subordinateRecord in quanebexInventory.subordinateRecords)
			{
				// Must run after all parent fields are assigned, because each child copies badge,
				// AWB prefix and master, flight and carrier from domainObject; moving the loop
				// earlier would copy old or default values.
				var mappedSubordinateRecord = MapSubordinateRecord(subordinateRecord, errorList);
				//...and supplement it with appropriate data from parent (items are required to associate records on IATA)
				mappedSubordinateRecord.BadgeId = domainObject.BadgeId;
				mappedSubordinateRecord.AirWaybillPrefix = domainObject.AirWaybillPrefix;
				mappedSubordinateRecord.AirWaybillMaster = domainObject.AirWaybillMaster;
				mappedSubordinateRecord.FlightNumber = domainObject.FlightNumber;
				mappedSubordinateRecord.FlightDate = domainObject.FlightDate;
				mappedSubordinateRecord.CarrierId = domainObject.CarrierId;
				
				// The list is created on the first subordinate, so a request with no subordinates
				// leaves SubordinateRecords as it was.
				if (domainObject.SubordinateRecords == null)
					domainObject.SubordinateRecords = new List<IQuanebexInventory>();
				domainObject.SubordinateRecords.Add(mappedSubordinateRecord);
			}
			// Handed back even when empty; callers must check the count, since no error stops the
			// mapping.
			errors = errorList;
		}

		/// <summary>
		/// A lookup is valid when it exists and either has no ActiveTo or an ActiveTo not yet
		/// passed in local time. For example, an ActiveTo of yesterday fails and adds the
		/// out-of-date message, while a null ActiveTo never expires.
		/// </summary>
		private bool IsSdcCodeValid(ISdcCodeLookup sdcCodeLookup, IList<string> errorMessages, sdcCode sdcCode)
		{
			if (sdcCodeLookup == null ||
				(sdcCodeLookup.ActiveTo != null && sdcCodeLookup.ActiveTo.Value < DateTime.Now))
			{
				Logger.Debug(x => x.Message(Resources.SdcCodeIsOutOfDateMessage, sdcCode));
				errorMessages.Add(String.Format(Resources.SdcCodeIsOutOfDateMessage, sdcCode));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps the original XML sourced subordinate record details onto a new quanebex inventory record
		/// </summary>
		/// <param name="subordinateRecord"></param>
		/// <param name="errorMessages"></param>
		/// <returns></returns>
		private IQuanebexInventory MapSubordinateRecord(quanebexInventorySubordinateRecord subordinateRecord, IList<string> errorMessages)
		{
			// Each subordinate becomes a new entity; badge, AWB prefix and master, flight and
			// carrier are filled in by the caller afterwards, not here.
			IQuanebexInventory quanebexInventory = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
			quanebexInventory.AirWaybillHouse = subordinateRecord.airwaybillHouse;

			if (!String.IsNullOrEmpty(subordinateRecord.nominatedAgent))
			{
				// The property name carries the house number so messages from several subordinates
				// can be told apart, e.g. "NominatedAgent for House [H1]".
				IAgentLookup nominatedAgent = GetAgent(subordinateRecord.nominatedAgent,
					String.Format("NominatedAgent for House [{0}]", subordinateRecord.airwaybillHouse), errorMessages);
				if (nominatedAgent != null)
					quanebexInventory.NominatedAgentId = nominatedAgent.Id;
			}
			if(!String.IsNullOrEmpty(subordinateRecord.destination))
			{
				IUnLocationLookup destinationLocation = GetUnLocation(subordinateRecord.destination,
					String.Format("Destination for House [{0}]", subordinateRecord.airwaybillHouse), errorMessages);
				if (destinationLocation != null)
					quanebexInventory.DestinationLocationId = destinationLocation.Id;
			}
			if(!String.IsNullOrEmpty(subordinateRecord.origin))
			{
				IUnLocationLookup originLocation = GetUnLocation(subordinateRecord.origin,
					String.Format("Origin for House [{0}]", subordinateRecord.airwaybillHouse), errorMessages);
				if (originLocation != null)
					quanebexInventory.OriginLocationId = originLocation.Id;
			}

			// Same lookup-then-expiry sequence as the parent, so a bad code on a house also yields
			// two messages.
			ISdcCodeLookup sdcCodeLookup = GetSdcCode(subordinateRecord.sdcCode,
				String.Format("SDC code for House [{0}]", subordinateRecord.airwaybillHouse), errorMessages);
			if (IsSdcCodeValid(sdcCodeLookup, errorMessages, subordinateRecord.sdcCode.code))
				quanebexInventory.SdcCodeId = sdcCodeLookup.Id;

			SetGrossWeight(quanebexInventory, subordinateRecord.grossWeight,
				String.Format("for House [{0}]", subordinateRecord.airwaybillHouse), errorMessages);
			SetPiecesExpected(quanebexInventory, subordinateRecord.piecesExpected,
				String.Format("for House [{0}]", subordinateRecord.airwaybillHouse), errorMessages);

			quanebexInventory.GoodsDescription = subordinateRecord.goodsDescription;
			quanebexInventory.ReleaseNoteComments = subordinateRecord.releaseNoteComments;
			quanebexInventory.Status2Set = subordinateRecord.status2;
			quanebexInventory.ExternalReference = subordinateRecord.externalReference;

			return quanebexInventory;
		}

		/// <summary>
		/// Convert.ToDecimal on a float throws OverflowException for NaN, infinity or values beyond
		/// decimal's range. That exception is caught and reported, and GrossWeight is left
		/// unchanged; a value like 12.5f simply becomes 12.5m.
		/// </summary>
		private void SetGrossWeight(IQuanebexInventory domainObject, float grossWeight, string errorQualifier, IList<string> errorMessages)
		{
			try
			{
				domainObject.GrossWeight = Convert.ToDecimal(grossWeight);
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("Failed to parse gross weight").Exception(ex));
				errorMessages.Add(String.Format(Resources.GrossWeightSpecifiedForQuanebexConsignmentInvalidMessage, errorQualifier));
			}
		}
		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string without throwing, so a missing value gives
		/// zero pieces and no error. "12" gives 12, while "abc" (FormatException) or "99999999999"
		/// (OverflowException) adds the pieces-expected message and leaves the property unchanged.
		/// </summary>
		private void SetPiecesExpected(IQuanebexInventory domainObject, string piecesExpected, string errorQualifier, IList<string> errorMessages)
		{
			try
			{
				domainObject.PiecesExpected = Convert.ToInt32(piecesExpected);
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("Failed to parse pieces expected").Exception(ex));
				errorMessages.Add(String.Format(Resources.PiecesExpectedSpecifiedForQuanebexConsignmentInvalidMessage, errorQualifier));
			}
		}

		/// <summary>
		/// Maps the four known enum members to their one-letter lookup codes. Any other value
		/// throws inside the try, so an unknown code and a failed lookup end up as the same
		/// missing-SDC message and a null return.
		/// </summary>
		private ISdcCodeLookup GetSdcCode(sdc shipmentDescriptionCode, string propertyName, IList<string> errorMessages)
		{
			ISdcCodeLookup sdcCodeLookup = null;
			try
			{
				switch (shipmentDescriptionCode.code)
				{
					case Api.Common.Domain.sdcCode.T:
						sdcCodeLookup = m_LookupServerService.GetSdcCodeLookupByCode("T");
						break;
					case Api.Common.Domain.sdcCode.E:
						sdcCodeLookup = m_LookupServerService.GetSdcCodeLookupByCode("E");
						break;
					case Api.Common.Domain.sdcCode.M:
						sdcCodeLookup = m_LookupServerService.GetSdcCodeLookupByCode("M");
						break;
					case Api.Common.Domain.sdcCode.C:
						sdcCodeLookup = m_LookupServerService.GetSdcCodeLookupByCode("C");
						break;
					default:
						throw new InvalidOperationException(Resources.UnknownSdcCodeQuanebexMappingMessage);
				}
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingSdcCodeForQuanebexMappingMessage, propertyName, shipmentDescriptionCode.code).Exception(ex));
				errorMessages.Add(String.Format(Resources.MissingSdcCodeForQuanebexMappingMessage, propertyName, shipmentDescriptionCode.code));
			}
			return sdcCodeLookup;
		}

		/// <summary>
		/// Looks a location up by IATA port code; on any exception the message names the property
		/// and code, and null is returned for the caller to skip.
		/// </summary>
		private IUnLocationLookup GetUnLocation(string iataPortCode, string propertyName, IList<string> errorMessages)
		{
			IUnLocationLookup unLocation = null;
			try
			{
				unLocation = m_LookupServerService.GetUnLocationByIataPortCode(iataPortCode);
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("Failed to lookup UnLocation").Exception(ex));
				errorMessages.Add(String.Format(Resources.DetailsInvalidForQuanebexMappingMessage, propertyName, iataPortCode));
			}
			return unLocation;
		}

		/// <summary>
		/// Same catch-and-return-null pattern as GetUnLocation, applied to agent codes.
		/// </summary>
		private IAgentLookup GetAgent(string agentCode, string propertyName, IList<string> errorMessages)
		{
			IAgentLookup agent = null;
			try
			{
				agent = m_LookupServerService.GetAgentLookupByCode(agentCode);
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("Failed to lookup Agent").Exception(ex));
				errorMessages.Add(String.Format(Resources.DetailsInvalidForQuanebexMappingMessage, propertyName, agentCode));
			}
			return agent;
		}

		/// <summary>
		/// Maps the original entered quanebex consignment details onto an existing domian object
		/// </summary>
		/// <param name="inventoryRecord"></param>
		/// <param name="mappedObject"></param>
		/// <param name="errorList"></param>
		public void MapQuanebexInventoryConsignmentToQuanebexInventoryRecord(
			IQuanebexInventory inventoryRecord,
			quanebexInventoryConsignment mappedObject,
			out IList<string> errorList)
		{
			// Assigned first, unlike the create path. Agent, badge, origin and destination are
			// always looked up with no empty check, so any failure from the service is reported as
			// an error.
			errorList = new List<string>();

			try
			{
				var agentLookup = m_LookupServerService.GetAgentLookupByCode(mappedObject.nominatedAgent);
				inventoryRecord.NominatedAgentId = agentLookup.Id;
				// The assignment time is recorded only when the agent lookup succeeds.
				inventoryRecord.NominatedAgentSet = DateTime.Now;
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingAgentForQuanebexInventoryMappingMessage, mappedObject.nominatedAgent).Exception(ex));
				//this is the only BizRule kind of issue we expect can occur...so we want one of these!
				errorList.Add(String.Format(Resources.MissingAgentForQuanebexInventoryMappingMessage, mappedObject.nominatedAgent));
			}

			try
			{
				// Shed code and location are resolved together as one badge, and a failure reports
				// both values.
				var badgeLookup = m_LookupServerService.GetBadgeByCodeAndLocation(mappedObject.shedCode, mappedObject.shedLocation);
				inventoryRecord.BadgeId = badgeLookup.Id;
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingShedAndLocationForQuanebexMappingMessage, mappedObject.shedCode, mappedObject.shedLocation).Exception(ex));
				errorList.Add(String.Format(Resources.MissingShedAndLocationForQuanebexMappingMessage, mappedObject.shedCode, mappedObject.shedLocation));
			}

			try
			{
				// Origin and destination use the same IATA port lookup, each in its own try so one
				// failure does not stop the other.
				var originLocationLookup = m_LookupServerService.GetUnLocationByIataPortCode(mappedObject.origin);
				inventoryRecord.OriginLocationId = originLocationLookup.Id;
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingOriginForQuanebexMappingMessage, mappedObject.origin).Exception(ex));
				errorList.Add(String.Format(Resources.MissingOriginForQuanebexMappingMessage, mappedObject.origin));
			}

			try
			{
				var destinationLocationLookup = m_LookupServerService.GetUnLocationByIataPortCode(mappedObject.destination);
				inventoryRecord.DestinationLocationId = destinationLocationLookup.Id;
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingDestinationForQuanebexMappingMessage, mappedObject.destination).Exception(ex));
				errorList.Add(String.Format(Resources.MissingDestinationForQuanebexMappingMessage, mappedObject.destination));
			}

			try
			{
				//carriers aren't compulsorily specified
				if (mappedObject.airCarrier != null && !String.IsNullOrEmpty(mappedObject.airCarrier.carrierCode))
				{
					// Reached only when a carrier code is supplied, so the catch always has a
					// non-null airCarrier to format.
					var carrierLookup = m_LookupServerService.GetAirCarrierLookupByCode(mappedObject.airCarrier.carrierCode);
					inventoryRecord.CarrierId = carrierLookup.Id;
				}
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingCarrierForQuanebexMappingMessage, mappedObject.airCarrier.carrierCode).Exception(ex));
				errorList.Add(String.Format(Resources.MissingCarrierForQuanebexMappingMessage, mappedObject.airCarrier.carrierCode));
			}

			// A missing SDC element adds the unknown-code message directly. A present one goes
			// through the same lookup and expiry check as the create path.
			if (mappedObject.sdcCode != null)
			{
				ISdcCodeLookup sdcCodeLookup = GetSdcCode(mappedObject.sdcCode, "SdcCode", errorList);
				if (IsSdcCodeValid(sdcCodeLookup, errorList, mappedObject.sdcCode.code))
					inventoryRecord.SdcCodeId = sdcCodeLookup.Id;
			}
			else
			{
				Logger.Debug(x => x.Message(Resources.UnknownSdcCodeQuanebexMappingMessage));
				errorList.Add(Resources.UnknownSdcCodeQuanebexMappingMessage);
			}

			// Goods description is required here: an empty value leaves the existing description
			// in place and adds an error.
			if (!String.IsNullOrEmpty(mappedObject.goodsDescription))
				inventoryRecord.GoodsDescription = mappedObject.goodsDescription;
			else
			{
				Logger.Debug(x => x.Message(Resources.MissingGoodsDescriptionQuanebexMappingMessage));
				errorList.Add(Resources.MissingGoodsDescriptionQuanebexMappingMessage);
			}

			// An empty string is reported instead of converted, because Convert.ToInt32 would
			// otherwise quietly give 0 for null.
			if (!String.IsNullOrEmpty(mappedObject.piecesExpected))
				inventoryRecord.PiecesExpected = Convert.ToInt32(mappedObject.piecesExpected);
			else
			{
				Logger.Debug(x => x.Message(Resources.PiecesExpectedQuanebexMappingMessage));
				errorList.Add(Resources.PiecesExpectedQuanebexMappingMessage);
			}

			//defaults to zero;
			inventoryRecord.PiecesReceived = !String.IsNullOrEmpty(mappedObject.piecesReceived) ? Convert.ToInt32(mappedObject.piecesReceived) : 0;

			inventoryRecord.GrossWeight = (decimal) mappedObject.grossWeight;

			//not required; if not specified
			inventoryRecord.FlightNumber = !String.IsNullOrEmpty(mappedObject.flightNumber) ? mappedObject.flightNumber : null;

			//this is a bit odd; flightDate / flightDateSpecified are for some reason non nullable
			inventoryRecord.FlightDate = mappedObject.flightDate;

			//these two are required by IATA; however, we don't actually use them in practice - so they defauly to the empty string if nothing is specified
			inventoryRecord.ConsolReference = !String.IsNullOrEmpty(mappedObject.consolReference) ? mappedObject.consolReference : String.Empty;
			inventoryRecord.ReleaseNoteComments = !String.IsNullOrEmpty(mappedObject.releaseNoteComments) ? mappedObject.releaseNoteComments : String.Empty;

			// Status and external reference are copied as given, null included.
			inventoryRecord.Status2Set = mappedObject.status2;
			inventoryRecord.ExternalReference = mappedObject.externalReference;
		}

		/// <summary>
		/// Maps a split to an quanebex
		/// </summary>
		/// <param name="splitInventoryRecord"></param>
		/// <param name="splitRecord"></param>
		/// <param name="errorList"></param>
		internal void MapSplitConsignmentToQuanebexInventory(IQuanebexInventory splitInventoryRecord, splitMaintenanceSplitRecord splitRecord, out IList<string> errorList)
		{
			// Only the split reference, pieces, weight, agent, packages and marks, status and
			// release note comments are set here; location, carrier and SDC fields on the record
			// are left alone.
			errorList = new List<string>();

			splitInventoryRecord.AirWaybillSplitReference = splitRecord.splitReferenceNumber;

			// The qualifier tags any conversion error with the split reference, e.g. "for Split
			// [S2]".
			SetPiecesExpected(splitInventoryRecord, splitRecord.piecesExpected,
				String.Format("for Split [{0}]", splitRecord.splitReferenceNumber), errorList);

			SetGrossWeight(splitInventoryRecord, splitRecord.grossWeight,
				String.Format("for Split [{0}]", splitRecord.splitReferenceNumber), errorList);

			try
			{
				// The agent lookup has no empty check; any failure adds an error and leaves both
				// NominatedAgentId and NominatedAgentSet unchanged.
				var agentLookup = m_LookupServerService.GetAgentLookupByCode(splitRecord.nominatedAgent);
				splitInventoryRecord.NominatedAgentId = agentLookup.Id;
				splitInventoryRecord.NominatedAgentSet = DateTime.Now;
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message(Resources.MissingAgentForQuanebexInventoryMappingMessage, splitRecord.nominatedAgent).Exception(ex));
				//this is the only BizRule kind of issue we expect can occur...so we want one of these!
				errorList.Add(String.Format(Resources.MissingAgentForQuanebexInventoryMappingMessage, splitRecord.nominatedAgent));
			}

			splitInventoryRecord.PackagesAndMarks = splitRecord.packagesAndMarks;
			splitInventoryRecord.Status2Set = splitRecord.status2;
			splitInventoryRecord.ReleaseNoteComments = splitRecord.releaseNoteComments;
		}

		/// <summary>
		/// Populates the new IQuanebexInventory record based on the details provided by consumer
		/// </summary>
		/// <param name="parentQuanebexInventory"></param>
		/// <param name="mappedObject"></param>
		/// <param name="errorMessages"></param>
		internal void MapAddHouseRequestToDomainObject(IQuanebexInventory parentQuanebexInventory, quanebexInventoryExtend mappedObject, out IList<string> errorMessages)
		{
			// Applies totals to the parent, then, when house details are present, builds one child
			// house record, fills it from the request and the parent, and appends it to the
			// parent's subordinates.
			errorMessages = new List<string>();

			// Applied before the house check, so a request without house details still updates the
			// parent's weight and pieces.
			SetGrossWeight(parentQuanebexInventory, mappedObject.grossWeight, null, errorMessages);
			SetPiecesExpected(parentQuanebexInventory, mappedObject.piecesExpected, null, errorMessages);

			// With no house details there is nothing more to map, and the error list holds only
			// weight or pieces problems.
			if(mappedObject.houseAirwaybillDetails == null)
				return;

			var houseAwb = mappedObject.houseAirwaybillDetails;


		    var quanebexInventory = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventory>();
		    // Links the new house to the parent through the parent's Id.
		    quanebexInventory.ParentQuanebexInventoryId = parentQuanebexInventory.Id;
		    // The child's category depends on the parent's. When the parent has one specific fixed
		    // id, the child gets one fixed id, otherwise a different fixed id. Any change to
		    // categories must match these exact GUID strings.
		    quanebexInventory.ConsignmentCategoryId = parentQuanebexInventory.ConsignmentCategoryId == new Guid("D1AD223E-35A1-4776-9F3C-9B38008893FB") ? 
                    new Guid("B2B32F6A-48AB-4462-8C15-9B380088BC2F") : new Guid("496F7763-9523-4EC0-B438-9B53009027EE");
		    // Every new house starts with the same fixed status id.
		    quanebexInventory.QuanebexInventoryStatusId = new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976");
			quanebexInventory.AirWaybillHouse = houseAwb.airwaybillHouse;
			quanebexInventory.ExternalReference = houseAwb.externalReference;

			if (!String.IsNullOrEmpty(houseAwb.nominatedAgent))
			{
				IAgentLookup nominatedAgent = GetAgent(houseAwb.nominatedAgent,
					String.Format("NominatedAgent for House [{0}]", houseAwb.airwaybillHouse), errorMessages);
				if (nominatedAgent != null)
					quanebexInventory.NominatedAgentId = nominatedAgent.Id;
			}

			if (!String.IsNullOrEmpty(houseAwb.destination))
			{
				IUnLocationLookup destinationLocation = GetUnLocation(houseAwb.destination,
					String.Format("Destination for House [{0}]", houseAwb.airwaybillHouse), errorMessages);
				if (destinationLocation != null)
					quanebexInventory.DestinationLocationId = destinationLocation.Id;
			}
			if (!String.IsNullOrEmpty(houseAwb.origin))
			{
				IUnLocationLookup originLocation = GetUnLocation(houseAwb.origin,
					String.Format("Origin for House [{0}]", houseAwb.airwaybillHouse), errorMessages);
				if (originLocation != null)
					quanebexInventory.OriginLocationId = originLocation.Id;
			}

			// House SDC codes go through the same lookup and expiry check, so a bad code adds two
			// messages naming the house.
			ISdcCodeLookup sdcCodeLookup = GetSdcCode(houseAwb.sdcCode,
				String.Format("SDC code for House [{0}]", houseAwb.airwaybillHouse), errorMessages);
			if (IsSdcCodeValid(sdcCodeLookup, errorMessages, houseAwb.sdcCode.code))
				quanebexInventory.SdcCodeId = sdcCodeLookup.Id;

			SetGrossWeight(quanebexInventory, houseAwb.grossWeight,
				String.Format("for House [{0}]", houseAwb.airwaybillHouse), errorMessages);
			SetPiecesExpected(quanebexInventory, houseAwb.piecesExpected,
				String.Format("for House [{0}]", houseAwb.airwaybillHouse), errorMessages);

			// A new house has received nothing yet, so pieces received starts at zero whatever the
			// request contains.
			quanebexInventory.PiecesReceived = 0;
			quanebexInventory.GoodsDescription = houseAwb.goodsDescription;
			quanebexInventory.ReleaseNoteComments = houseAwb.releaseNoteComments;
			quanebexInventory.Status2Set = houseAwb.status2;

		    //properites inherited from parent
		    quanebexInventory.BadgeId = parentQuanebexInventory.BadgeId;
		    quanebexInventory.AirWaybillPrefix = parentQuanebexInventory.AirWaybillPrefix;
		    quanebexInventory.AirWaybillMaster = parentQuanebexInventory.AirWaybillMaster;
		    quanebexInventory.FlightNumber = parentQuanebexInventory.FlightNumber;
		    quanebexInventory.FlightDate = parentQuanebexInventory.FlightDate;
		    quanebexInventory.CarrierId = parentQuanebexInventory.CarrierId;

		    // Both stamps use local time from two separate calls, so they can differ slightly.
		    quanebexInventory.CreatedOn = DateTime.Now;
            quanebexInventory.ModifiedOn = DateTime.Now;

            // The collection is used as it stands and is not created here, so the parent must
            // already have a SubordinateRecords list.
            parentQuanebexInventory.SubordinateRecords.Add(quanebexInventory);
		}
	}
}
