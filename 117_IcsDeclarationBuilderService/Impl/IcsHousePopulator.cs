/*
 * Builds the house consignment part of an ICS declaration, either from a shipment and the CDS
 * declarations linked to it through its jobs, or from a single CDS declaration. The shipment paths
 * load the shipment first. They then ask the entity linking service for its jobs, and for each job
 * its CDS declaration identifiers and offline export movement reference numbers, and load and
 * filter those declarations through the CDS client. Their items are turned into ICS items by
 * IcsItemPopulator, while method of payment, buyer and seller are copied only when every
 * declaration agrees. Each public populate method stores the legal person type in a field that
 * party mapping later reads. Service client failures are logged and rethrown.
 */
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup.Enum;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using System;
using System.Collections.Generic;
using System.Linq;
using IDomainEntitiesProvider = CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider;
using ISequoiaEntityLookupService = CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService;
using IShipment = CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl
{
	/// <summary>
	/// Holds the service clients used to resolve shipments, links, CDS declarations, CRM accounts
	/// and contact lookups. It also holds one piece of mutable state, the legal person type, which
	/// is shared between a populate call and the party mapping it triggers.
	/// </summary>
	public class IcsHousePopulator
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IcsItemPopulator m_ItemPopulator;
		private readonly ICrmServiceClient m_CrmServiceClient;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IShipmentServiceClient m_ShipmentServiceClient;
		private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
		private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		/// <summary>
		/// Set at the start of every public populate method and read by MapCdsPartyToIcsParty when
		/// it sets TypeOfPerson. It therefore reflects the most recent populate call on this
		/// instance.
		/// </summary>
		private int m_LegalPersonType;

		/// <summary>
		/// Stores the injected clients and builds the item populator from the same entities
		/// provider and lookup service, so item entities come from the same factory as the house
		/// entities.
		/// </summary>
		public IcsHousePopulator(ICrmServiceClient crmServiceClient,
		                         ISequoiaEntityLookupService lookupService,
		                         IDomainEntitiesProvider domainEntitiesProvider,
		                         IEntityLinkingServiceClient entityLinkingServiceClient,
		                         IShipmentServiceClient shipmentServiceClient,
		                         ICdsDeclarationServiceClient cdsDeclarationServiceClient)
		{
			m_CrmServiceClient = crmServiceClient;
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_EntityLinkingServiceClient = entityLinkingServiceClient;
			m_ShipmentServiceClient = shipmentServiceClient;
			m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
			m_ItemPopulator = new IcsItemPopulator(m_DomainEntitiesProvider, m_LookupService);
		}

		/// <summary>
		/// Fills a freshly built house consignment from a shipment. It expects GoodsShipment,
		/// PlaceOfAcceptance and PlaceOfDelivery to exist already, because it writes into them
		/// without null checks. Any values already present are overwritten, and passive border
		/// transport means are appended to the existing list.
		/// </summary>
		public void PopulateFromShipment(IIcsHouseConsignment houseConsignment, IEntityIdentifier shipmentIdentifier, int legalPersonType)
		{
			Logger.Debug(x => x.Message("Populating ICS house [{0}] from shipment ID [{1}]", houseConsignment.Id, shipmentIdentifier.Id));

			// Must be stored before any party mapping below, since MapCdsPartyToIcsParty reads the
			// field rather than taking a parameter.
			m_LegalPersonType = legalPersonType;

			var shipment = GetShipmentByShipmentId(shipmentIdentifier);
			houseConsignment.GoodsShipment.TransportDocumentType = "N730";
			// The reference number comes from the shipment's house number when the shipment
			// category matches this fixed identifier, and from the master number otherwise. Both
			// are trimmed, and a missing value stays null.
			houseConsignment.GoodsShipment.TransportDocumentReferenceNumber = shipment.ShipmentCategory.Id.Equals(Guid.Parse("C0ECADBA-8CE7-40E5-A895-7681661F4F4A")) ? shipment.House?.Trim() : shipment.Master?.Trim();

			// Origin and destination codes are copied as they are, without trimming, and become
			// null when the shipment has no origin or destination.
			houseConsignment.PlaceOfAcceptance.UnLocode = shipment.Origin?.Code;
			houseConsignment.PlaceOfDelivery.UnLocode = shipment.Destination?.Code;
			// A voyage that is null, empty or only whitespace adds no entry. Otherwise the trimmed
			// voyage is added as a passive border transport means identified by voyage number.
			if (!string.IsNullOrEmpty(shipment.Voyage?.Trim()))
			{
				var passiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
				passiveBorderTransportMeans.TypeOfIdentification = (int)IcsDeclarationLookupCodesEnum.VoyageNumber;
				passiveBorderTransportMeans.IdentificationNumber = shipment.Voyage?.Trim();

				houseConsignment.GoodsShipment.PassiveBorderTransportMeans.Add(passiveBorderTransportMeans);
			}

			// Same rule for the trailer number. A shipment with both a voyage and a trailer ends
			// up with two entries, the voyage first.
			if (!string.IsNullOrEmpty(shipment.TrailerNumber?.Trim()))
			{
				var passiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
				passiveBorderTransportMeans.TypeOfIdentification = (int)IcsDeclarationLookupCodesEnum.TrailerNumber;
				passiveBorderTransportMeans.IdentificationNumber = shipment.TrailerNumber?.Trim();

				houseConsignment.GoodsShipment.PassiveBorderTransportMeans.Add(passiveBorderTransportMeans);
			}

			//Get the associated CDS
			var cdsDeclarations = GetCdsDeclarationsAssociatedToShipment(shipmentIdentifier);

			//Map items from consolidated CDS else populate empty item
			if (cdsDeclarations.Any())
			{
				// Replaces any existing items with items built from every kept declaration's
				// items, numbered in one running sequence.
				houseConsignment.Items = BuildIcsDeclarationItemsFromShipmentCdsDeclarationItems(cdsDeclarations);

				// Header values are copied from the first declaration only when all declarations
				// agree on them. A mismatch leaves the consignment's existing value untouched
				// rather than clearing it.
				var cdsParties = CompareValuesOfMultipleCdsDeclarations(cdsDeclarations);
				if (cdsParties.MethodOfPaymentsMatch)
				{
					houseConsignment.TransportChargesMethodOfPayment = cdsDeclarations[0].TransportChargesMethodOfPayment;
				}

				if (cdsParties.ConsigneesMatch)
				{
					houseConsignment.GoodsShipment.Buyer = MapCdsPartyToIcsParty(cdsDeclarations[0].Consignee);
				}

				if (cdsParties.ExportersMatch)
				{
					houseConsignment.GoodsShipment.Seller = MapCdsPartyToIcsParty(cdsDeclarations[0].Exporter);
				}
			}
			else
			{
				// When no usable CDS declaration is found, the house gets exactly one blank item
				// hierarchy.
				houseConsignment.Items = new List<IIcsHouseConsignmentItem>
				{
					IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, 1)
				};
			}

			// Items without a gross mass are ignored. For example, items with masses 10, null and
			// 5.5 give a total of 15.5, and a single blank item gives 0.
			houseConsignment.TotalGrossMass = houseConsignment.Items.Where(x => x.GrossMass.HasValue).Sum(x => x.GrossMass.Value);
			
		}

		/// <summary>
		/// Variant for a consignment prefilled from a template. Places and goods shipment are
		/// created only when missing, and places are written only when they are empty. Unlike
		/// PopulateFromShipment, it adds no passive border transport means. When no CDS
		/// declarations are found it keeps the template's items, and the total is summed over
		/// those.
		/// </summary>
		public void PopulateFromShipmentForTemplateDeclaration(IIcsHouseConsignment houseConsignment, IEntityIdentifier shipmentIdentifier, int legalPersonType)
		{
			Logger.Debug(x => x.Message("Populating ICS house [{0}] from shipment ID [{1}]", houseConsignment.Id, shipmentIdentifier.Id));

			m_LegalPersonType = legalPersonType;

			var shipment = GetShipmentByShipmentId(shipmentIdentifier);
			// A place counts as empty when it is null or when its UN/LOCODE, country and location
			// are all blank. A template place with only a country set is therefore left as it is.
			if (IsPlaceEmpty(houseConsignment.PlaceOfAcceptance)) //Only overwrite the declaration if the value is not already populated (template scenario)
			{
				if (houseConsignment.PlaceOfAcceptance == null)
				{
					houseConsignment.PlaceOfAcceptance = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
				}

				houseConsignment.PlaceOfAcceptance.UnLocode = shipment.Origin?.Code?.Trim();
			}

			if (IsPlaceEmpty(houseConsignment.PlaceOfDelivery))
			{
				if (houseConsignment.PlaceOfDelivery == null)
				{
					houseConsignment.PlaceOfDelivery = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
				}

				houseConsignment.PlaceOfDelivery.UnLocode = shipment.Destination?.Code?.Trim();
			}

			// Created before the CDS mapping, because buyer and seller are written into the goods
			// shipment there.
			if (houseConsignment.GoodsShipment == null)
			{
				houseConsignment.GoodsShipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
			}

			//Get the associated CDS
			var cdsDeclarations = GetCdsDeclarationsAssociatedToShipment(shipmentIdentifier);

			//Map items from consolidated CDS
			if (cdsDeclarations.Any())
			{
				// Template items are discarded whenever at least one CDS declaration was kept.
				houseConsignment.Items = BuildIcsDeclarationItemsFromShipmentCdsDeclarationItems(cdsDeclarations);
				var cdsParties = CompareValuesOfMultipleCdsDeclarations(cdsDeclarations);

				if (cdsParties.MethodOfPaymentsMatch)
				{
					houseConsignment.TransportChargesMethodOfPayment = cdsDeclarations[0].TransportChargesMethodOfPayment;
				}

				if (cdsParties.ConsigneesMatch)
				{
					houseConsignment.GoodsShipment.Buyer = MapCdsPartyToIcsParty(cdsDeclarations[0].Consignee);
				}

				if (cdsParties.ExportersMatch)
				{
					houseConsignment.GoodsShipment.Seller = MapCdsPartyToIcsParty(cdsDeclarations[0].Exporter);
				}
			}

			//If the template does not contain goods shipment values then populate
			if (houseConsignment.GoodsShipment == null)
			{
				houseConsignment.GoodsShipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
			}

			// Unlike the place fields, the transport document type and reference are always
			// overwritten, even if the template supplied them.
			houseConsignment.GoodsShipment.TransportDocumentType = "N730";
			houseConsignment.GoodsShipment.TransportDocumentReferenceNumber = shipment.ShipmentCategory.Id.Equals(Guid.Parse("C0ECADBA-8CE7-40E5-A895-7681661F4F4A")) ? shipment.House?.Trim() : shipment.Master?.Trim();

			// Sums whichever items the consignment now holds, either the CDS-built items or the
			// template's own items.
			houseConsignment.TotalGrossMass = houseConsignment.Items.Where(x => x.GrossMass.HasValue).Sum(x => x.GrossMass.Value);
		}

		/// <summary>
		/// Fills a house from one CDS declaration. Buyer, seller and method of payment are always
		/// overwritten, whatever else the declaration holds. It expects GoodsShipment and its
		/// PassiveBorderTransportMeans list to exist already.
		/// </summary>
		public void PopulateFromCdsDeclaration(IIcsHouseConsignment houseConsignment, ICdsDeclaration cdsDeclaration, int legalPersonType)
		{
			m_LegalPersonType = legalPersonType;

			// Consignee maps to buyer and exporter maps to seller, through CRM when the party
			// carries an account ID.
			houseConsignment.GoodsShipment.Buyer = MapCdsPartyToIcsParty(cdsDeclaration.Consignee);
			houseConsignment.GoodsShipment.Seller = MapCdsPartyToIcsParty(cdsDeclaration.Exporter);
			houseConsignment.TransportChargesMethodOfPayment = cdsDeclaration.TransportChargesMethodOfPayment;
			// A non-blank transport identity on departure is appended as a voyage-number means,
			// along with the border transport country. The identifier is trimmed, but the
			// nationality is copied as it is.
			if (!string.IsNullOrEmpty(cdsDeclaration.TransportIdentityOnDeparture?.Trim()))
			{
				var passiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
				passiveBorderTransportMeans.TypeOfIdentification = (int)IcsDeclarationLookupCodesEnum.VoyageNumber;
				passiveBorderTransportMeans.IdentificationNumber = cdsDeclaration.TransportIdentityOnDeparture?.Trim();
				passiveBorderTransportMeans.Nationality = cdsDeclaration.TransportCountryAtBorder;

				houseConsignment.GoodsShipment.PassiveBorderTransportMeans.Add(passiveBorderTransportMeans);
			}

			SetRoutingCountriesOnHouse(houseConsignment, cdsDeclaration);

			// Uses the job-oriented item builder, wrapping the single declaration in a list so
			// numbering starts fresh for this house.
			houseConsignment.Items = BuildIcsDeclarationItemsFromJobCdsDeclarationItems(new List<ICdsDeclaration>
			{
				cdsDeclaration
			});

			// The declaration's own gross mass wins when present, even if it differs from the sum
			// of the items. Only when it is null are the item masses summed.
			if (cdsDeclaration.GrossMass.HasValue)
			{
				houseConsignment.TotalGrossMass = cdsDeclaration.GrossMass.Value;
			}
			else
			{
				houseConsignment.TotalGrossMass = houseConsignment.Items.Where(x => x.GrossMass.HasValue).Sum(x => x.GrossMass.Value);
			}
		}


		/// <summary>
		/// Same as PopulateFromCdsDeclaration, but it tolerates a template-supplied transport means
		/// list and does not duplicate a voyage entry already in it.
		/// </summary>
		public void PopulateFromCdsDeclarationAndTemplate(IIcsHouseConsignment houseConsignment, ICdsDeclaration cdsDeclaration, int legalPersonType)
		{
			m_LegalPersonType = legalPersonType;

			houseConsignment.GoodsShipment.Buyer = MapCdsPartyToIcsParty(cdsDeclaration.Consignee);
			houseConsignment.GoodsShipment.Seller = MapCdsPartyToIcsParty(cdsDeclaration.Exporter);
			houseConsignment.TransportChargesMethodOfPayment = cdsDeclaration.TransportChargesMethodOfPayment;
			if (!string.IsNullOrEmpty(cdsDeclaration.TransportIdentityOnDeparture?.Trim()))
			{
				// A template may leave the list null, so it is created before any Add or search.
				if (houseConsignment.GoodsShipment.PassiveBorderTransportMeans == null)
				{
					houseConsignment.GoodsShipment.PassiveBorderTransportMeans = new List<IIcsPassiveBorderTransportMeans>();
				}

				// No existing voyage-number entry means a new entry is appended. An empty list
				// also takes this branch, because All returns true for an empty sequence.
				if (houseConsignment.GoodsShipment.PassiveBorderTransportMeans.All(x => x.TypeOfIdentification != (int)IcsDeclarationLookupCodesEnum.VoyageNumber))
				{
					var passiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
					passiveBorderTransportMeans.TypeOfIdentification = (int)IcsDeclarationLookupCodesEnum.VoyageNumber;
					passiveBorderTransportMeans.IdentificationNumber = cdsDeclaration.TransportIdentityOnDeparture?.Trim();
					passiveBorderTransportMeans.Nationality = cdsDeclaration.TransportCountryAtBorder;

					houseConsignment.GoodsShipment.PassiveBorderTransportMeans.Add(passiveBorderTransportMeans);
				}
				else
				{
					// With one or more voyage entries present, only the first one is updated in
					// place, and any others keep their template values.
					var porderTransportMeans = houseConsignment.GoodsShipment.PassiveBorderTransportMeans.First(x => x.TypeOfIdentification == (int)IcsDeclarationLookupCodesEnum.VoyageNumber);
					porderTransportMeans.IdentificationNumber = cdsDeclaration.TransportIdentityOnDeparture?.Trim();
					porderTransportMeans.Nationality = cdsDeclaration.TransportCountryAtBorder;
				}
			}

			SetRoutingCountriesOnHouse(houseConsignment, cdsDeclaration);

			houseConsignment.Items = BuildIcsDeclarationItemsFromJobCdsDeclarationItems(new List<ICdsDeclaration>
			{
				cdsDeclaration
			});

			if (cdsDeclaration.GrossMass.HasValue)
			{
				houseConsignment.TotalGrossMass = cdsDeclaration.GrossMass.Value;
			}
			else
			{
				houseConsignment.TotalGrossMass = houseConsignment.Items.Where(x => x.GrossMass.HasValue).Sum(x => x.GrossMass.Value);
			}
		}

		/// <summary>
		/// Rebuilds the goods shipment's routing countries from the declaration, replacing any
		/// existing list. A null or empty source leaves an empty list rather than null.
		/// </summary>
		private void SetRoutingCountriesOnHouse(IIcsHouseConsignment houseConsignment, ICdsDeclaration cdsDeclaration)
		{
			houseConsignment.GoodsShipment.RoutingCountries = new List<IIcsRoutingCountry>();
			if (cdsDeclaration.RoutingCountries == null || !cdsDeclaration.RoutingCountries.Any())
			{
				return;
			}

			// Sequence numbers start at 0 and follow the source order, so three countries get the
			// numbers 0, 1 and 2.
			var seq = 0;
			foreach (var routingCountry in cdsDeclaration.RoutingCountries)
			{
				var icsRoutingCountry = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsRoutingCountry>();
				icsRoutingCountry.Country = routingCountry.Country;
				icsRoutingCountry.SequenceNumber = seq++;

				houseConsignment.GoodsShipment.RoutingCountries.Add(icsRoutingCountry);
			}
		}

		/// <summary>
		/// Returns routing countries that are usable for the whole declaration. A list is returned
		/// only when every house has a goods shipment with at least one routing country and all
		/// houses name the same set of countries. In every other case the result is an empty list,
		/// never null.
		/// </summary>
		public IList<IIcsRoutingCountry> GetCommonRoutingCountries(IIcsDeclaration icsDeclaration)
		{
			// A missing declaration, consignment or house list, or an empty house list, yields an
			// empty result.
			if (icsDeclaration?.Consignment?.HouseConsignments == null || !icsDeclaration.Consignment.HouseConsignments.Any())
			{
				return new List<IIcsRoutingCountry>();
			}

			IList<IIcsGoodsShipment> goodsShipments = new List<IIcsGoodsShipment>();
			foreach (var houseConsignment in icsDeclaration.Consignment.HouseConsignments)
			{
				// A single house without a goods shipment makes the common routing undefined, so
				// the method stops early.
				if (houseConsignment.GoodsShipment == null)
				{
					return new List<IIcsRoutingCountry>();
				}

				goodsShipments.Add(houseConsignment.GoodsShipment);
			}

			// A house with a null or empty routing list means there is nothing in common.
			if (goodsShipments.Any(x => x.RoutingCountries == null || !x.RoutingCountries.Any()))
			{
				return new List<IIcsRoutingCountry>();
			}

			var firstGoodsShipmentRouting = goodsShipments.First().RoutingCountries;
			// The comparison is by set and ignores case, order, duplicates and blank entries. For
			// example, {GB, fr} equals {FR, gb, GB}, but {GB} does not equal {GB, FR}.
			var firstRoutingCountryCodes = new HashSet<string>(
				firstGoodsShipmentRouting
					.Where(x => !string.IsNullOrWhiteSpace(x.Country))
					.Select(x => x.Country),
				StringComparer.OrdinalIgnoreCase);

			foreach (var goodsShipment in goodsShipments.Skip(1))
			{
				var otherCountryCodes = new HashSet<string>(
					goodsShipment.RoutingCountries
						.Where(x => !string.IsNullOrWhiteSpace(x.Country))
						.Select(x => x.Country),
					StringComparer.OrdinalIgnoreCase);

				// A single house whose country set differs from the first house's set empties the
				// whole result.
				if (!firstRoutingCountryCodes.SetEquals(otherCountryCodes))
				{
					return new List<IIcsRoutingCountry>();
				}
			}

			// Returns copies of the first house's entries in that house's order, blank entries
			// included, so the caller never shares entity instances with a house.
			return firstGoodsShipmentRouting.Select(CreateRoutingCountryCopy).ToList();
		}

		/// <summary>
		/// The copy carries only Country. SequenceNumber and any other fields are left at whatever
		/// the entities provider initialises.
		/// </summary>
		private IIcsRoutingCountry CreateRoutingCountryCopy(IIcsRoutingCountry source)
		{
			var copy = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsRoutingCountry>();
			copy.Country = source.Country;

			return copy;
		}

		/// <summary>
		/// Flattens the items of all given declarations into ICS items through the item populator's
		/// job-based mapping, falling back to one blank item when none are produced.
		/// </summary>
		private List<IIcsHouseConsignmentItem> BuildIcsDeclarationItemsFromJobCdsDeclarationItems(IList<ICdsDeclaration> cdsDeclarations)
		{
			var icsDeclarationItems = new List<IIcsHouseConsignmentItem>();
			// One counter is passed by reference for every item of every declaration, so whatever
			// the item populator does to it carries over from one declaration to the next.
			var itemNumber = 0;
			foreach (var cdsDeclaration in cdsDeclarations)
			{
				foreach (var item in cdsDeclaration.DeclarationItems)
				{
					var icsDeclarationItem = m_ItemPopulator.CreateItemFromJobCdsDeclarationItem(item, ref itemNumber);

					icsDeclarationItems.Add(icsDeclarationItem);
				}
			}

			// A declaration list with no items still yields a single blank item, so the house
			// never ends up with an empty item list.
			if (icsDeclarationItems.Any())
			{
				return icsDeclarationItems;
			}

			return new List<IIcsHouseConsignmentItem>
			{
				IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, 1)
			};
		}

		/// <summary>
		/// Same flattening as the job variant, but it uses the item populator's shipment-based
		/// mapping. It is used by both shipment populate methods.
		/// </summary>
		private List<IIcsHouseConsignmentItem> BuildIcsDeclarationItemsFromShipmentCdsDeclarationItems(IList<ICdsDeclaration> cdsDeclarations)
		{
			var icsDeclarationItems = new List<IIcsHouseConsignmentItem>();
			var itemNumber = 0;
			foreach (var cdsDeclaration in cdsDeclarations)
			{
				foreach (var item in cdsDeclaration.DeclarationItems)
				{
					var icsDeclarationItem = m_ItemPopulator.CreateItemFromShipmentCdsDeclarationItem(item, ref itemNumber);

					icsDeclarationItems.Add(icsDeclarationItem);
				}
			}

			if (icsDeclarationItems.Any())
			{
				return icsDeclarationItems;
			}

			//We want a single empty item in the 729/730 if there were no items populated from the CDS
			return new List<IIcsHouseConsignmentItem>
			{
				IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationHouseItemHierarchy(m_DomainEntitiesProvider, 1)
			};
		}

		/// <summary>
		/// Gathers the CDS declarations for a shipment in two hops: shipment to jobs, then each job
		/// to its declaration identifiers and offline export movement reference numbers. An empty
		/// result signals the callers to fall back to a blank or template item list.
		/// </summary>
		private IList<ICdsDeclaration> GetCdsDeclarationsAssociatedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			var jobIdentifiers = GetJobsLinkedToShipment(shipmentIdentifier);
			var cdsDeclarationIdentifiers = new List<IEntityIdentifier>();
			var offlineExportAssociatedMovementReferences = new List<string>();
			
			// No linked jobs means there is nothing further to query, and the method returns
			// before any per-job call.
			if (!jobIdentifiers.Any())
			{
				Logger.Warn(x => x.Message("No jobs associated to shipment with ID. A single empty declaration item will be created", shipmentIdentifier.Id));
				return new List<ICdsDeclaration>();
			}

			foreach (var jobIdentifier in jobIdentifiers)
			{
				cdsDeclarationIdentifiers.AddRange(GetCdsDeclarationIdentifiersLinkedToJobHeader(jobIdentifier));
				offlineExportAssociatedMovementReferences.AddRange(GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(jobIdentifier));
			}

			// Returns early only when both sources are empty. If either has entries, the
			// declarations are loaded.
			if (!cdsDeclarationIdentifiers.Any() && !offlineExportAssociatedMovementReferences.Any())
			{
				Logger.Warn(x => x.Message("No CDS associated to shipment with ID. A single empty declaration item will be created", shipmentIdentifier.Id));
				return new List<ICdsDeclaration>();
			}

			return CdsDeclarations(cdsDeclarationIdentifiers, offlineExportAssociatedMovementReferences);
		}

		/// <summary>
		/// Loads each linked declaration by identifier and keeps it only if it has a movement
		/// reference number and is not in the excluded status. It then appends any offline export
		/// declarations resolved from the reference numbers. Linked declarations come first and
		/// offline ones last, which matters because the first declaration supplies the header
		/// values.
		/// </summary>
		private IList<ICdsDeclaration> CdsDeclarations(List<IEntityIdentifier> cdsDeclarationIdentifiers, List<string> offlineExportAssociatedMovementReferences)
		{
			IList<ICdsDeclaration> cdsDeclarations = new List<ICdsDeclaration>();

			foreach (var cdsDeclarationIdentifier in cdsDeclarationIdentifiers)
			{
				var cdsDeclaration = GetCdsDeclaration(cdsDeclarationIdentifier);

				// A null or empty movement reference number, or a status equal to this fixed
				// identifier, drops the declaration with only a debug log.
				if (string.IsNullOrEmpty(cdsDeclaration.MovementReferenceNumber) || cdsDeclaration.DeclarationStatus.Id == Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
				{
					Logger.Debug(x => x.Message("Not mapping CDS declaration with LRN: [{0}] to ICS declaration because it is not in a valid state", cdsDeclaration.LocalReferenceNumber));
					continue;
				}

				cdsDeclarations.Add(cdsDeclaration);
			}

			// Offline export declarations are not filtered by status or reference number. Only a
			// null result from the service is skipped.
			foreach (var offlineExportAssociatedMovementReference in offlineExportAssociatedMovementReferences)
			{
				var offlineExportDeclaration = GetCdsOfflineExportAssociatedDeclaration(offlineExportAssociatedMovementReference);

				if (offlineExportDeclaration != null)
				{
					cdsDeclarations.Add(offlineExportDeclaration);
				}
			}

			return cdsDeclarations;
		}

		/// <summary>
		/// Wraps the entity linking call. Any exception is logged with the job ID and rethrown, so
		/// a failure aborts the whole populate call.
		/// </summary>
		private IEnumerable<string> GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(IEntityIdentifier jobHeaderIdentifier)
		{
			Logger.Debug(x => x.Message("Invoking Entity linking service to get CDS offline export associated movement reference numbers linked to Job ID: [{0}]", jobHeaderIdentifier.Id));

			try
			{
				return m_EntityLinkingServiceClient.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(jobHeaderIdentifier);
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexcepted error occurred when attempting to get CDS offline export associated movement reference numbers linked to Job ID: [{0}]", jobHeaderIdentifier.Id).Exception(e));
				throw;
			}
		}

		/// <summary>
		/// Fetches the shipment by its raw ID. Errors are logged and rethrown, and the result is
		/// used without a null check.
		/// </summary>
		private IShipment GetShipmentByShipmentId(IEntityIdentifier shipmentIdentifier)
		{
			Logger.Debug(x => x.Message("Invoking Shipment service to Get Shipment with ID: [{0}]", shipmentIdentifier.Id));
			try
			{
				return m_ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An exception occurred when attempting to invoke Shipment service to GetShipment for ID: [{0}]", shipmentIdentifier.Id).Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Looks up the offline export declaration for one movement reference number. The caller
		/// treats a null return as "none", and exceptions are logged and rethrown.
		/// </summary>
		private ICdsDeclaration GetCdsOfflineExportAssociatedDeclaration(string movementReferenceNumber)
		{
			try
			{
				Logger.Debug(x => x.Message("Invoking CDS service to to get CDS offline export associated declaration with Movement Reference Number: [{0}]", movementReferenceNumber));

				return m_CdsDeclarationServiceClient.GetCdsOfflineExportAssociatedDeclaration(movementReferenceNumber);
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An exception occurred when attempting to invoke CDS declaration service to get CDS offline export associated declaration with Movement Reference Number: [{0}]", movementReferenceNumber).Exception(e));
				throw;
			}
		}

		/// <summary>
		/// Loads a declaration by identifier through the CDS client. There is no debug log here,
		/// only error logging on failure before the exception is rethrown.
		/// </summary>
		private ICdsDeclaration GetCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
		{
			try
			{
				return m_CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An exception occurred when attempting to invoke CDS declaration service to declaration with ID: [{0}]", cdsDeclarationIdentifier.Id).Exception(e));
				throw;
			}
		}

		/// <summary>
		/// A null reply from the linking service is turned into an empty list, so callers can use
		/// Any and foreach without null checks.
		/// </summary>
		private IList<IEntityIdentifier> GetJobsLinkedToShipment(IEntityIdentifier shipmentIdentifier)
		{
			Logger.Debug(x => x.Message(string.Format("Invoking Entity Linking Service Client to Get Job Headers Linked To Shipment: [{0}]", shipmentIdentifier.Id)));

			try
			{
				return m_EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier) ?? new List<IEntityIdentifier>();
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An exception occurred when attempting to invoke Entity linking service service to GetJobsLinkedToShipment for Shipment: [{0}]", shipmentIdentifier.Id).Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Same null-to-empty rule for the CDS declaration identifiers linked to one job.
		/// </summary>
		private IList<IEntityIdentifier> GetCdsDeclarationIdentifiersLinkedToJobHeader(IEntityIdentifier jobIdentifier)
		{
			Logger.Debug(x => x.Message("Invoking Entity Linking Service Client to Get Cds declaration Identifiers Linked To Job: [{0}]", jobIdentifier.Id));

			try
			{
				return m_EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier) ?? new List<IEntityIdentifier>();
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An exception occurred when attempting to invoke Entity linking service service to GetCdsDeclarationsLinkedToJob for Job: [{0}]", jobIdentifier.Id).Exception(ex));
				throw;
			}
		}

		/// <summary>
		/// Reports, for method of payment, exporter and consignee, whether every declaration
		/// carries the same value as the first one. Each flag starts true, so a single declaration
		/// matches on every field that is not null.
		/// </summary>
		private CdsMatchingProperties CompareValuesOfMultipleCdsDeclarations(IList<ICdsDeclaration> cdsDeclarations)
		{
			var cdsMatchingProperties = new CdsMatchingProperties();

			var firstMethodOfPayment = cdsDeclarations.FirstOrDefault()?.TransportChargesMethodOfPayment;
			var firstExporter = cdsDeclarations.FirstOrDefault()?.Exporter;
			var firstConsignee = cdsDeclarations.FirstOrDefault()?.Consignee;
			// A null value on the first declaration forces its flag to false, so that null is
			// never copied as if it were agreed.
			if (firstMethodOfPayment == null)
			{
				cdsMatchingProperties.MethodOfPaymentsMatch = false;
			}

			if (firstExporter == null)
			{
				cdsMatchingProperties.ExportersMatch = false;
			}

			if (firstConsignee == null)
			{
				cdsMatchingProperties.ConsigneesMatch = false;
			}

			// Once a flag is false it stays false, and its comparison is skipped. This also keeps
			// DoPartiesMatch from ever receiving a null first party.
			foreach (var declaration in cdsDeclarations.Skip(1))
			{
				if (cdsMatchingProperties.MethodOfPaymentsMatch && declaration.TransportChargesMethodOfPayment != firstMethodOfPayment)
				{
					cdsMatchingProperties.MethodOfPaymentsMatch = false;
				}

				if (cdsMatchingProperties.ConsigneesMatch && !DoPartiesMatch(declaration.Consignee, firstConsignee))
				{
					cdsMatchingProperties.ConsigneesMatch = false;
				}

				if (cdsMatchingProperties.ExportersMatch && !DoPartiesMatch(declaration.Exporter, firstExporter))
				{
					cdsMatchingProperties.ExportersMatch = false;
				}
			}

			return cdsMatchingProperties;
		}

		/// <summary>
		/// Builds an ICS party from a CDS party. If the party has a non-empty CRM account ID, the
		/// CRM account is fetched and converted, including its primary contact. Otherwise the CDS
		/// fields are copied, and the party's TypeOfPerson is set from the stored legal person
		/// type.
		/// </summary>
		private IIcsParty MapCdsPartyToIcsParty(ICdsDeclarationParty cdsParty)
		{
			// A null account ID, or an ID equal to Guid.Empty, falls through to the field copy
			// below.
			if (cdsParty?.AssociatedAccountId != null && cdsParty.AssociatedAccountId.Value != Guid.Empty)
			{
				Logger.Debug(x => x.Message("CDS party contains associated CRM account ID: [{0}]. Invoking CRM service to get account to map ICS party from CRM", cdsParty.AssociatedAccountId.Value));
				var account = m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(cdsParty.AssociatedAccountId.Value));
				return ConvertAccountToIcsParty(account, m_LegalPersonType);
			}

			Logger.Debug(x => x.Message("CDS party with name [{0}] does not contain a CRM account ID. Invoking CRM service to get account to map ICS party from CRM", cdsParty == null ? null : cdsParty.Name));

			// copy CDS party party information to ICS Party
			var icsParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
			// Set before the null check, so a null CDS party still yields a party carrying the
			// legal person type and nothing else.
			icsParty.TypeOfPerson = m_LegalPersonType;
			// With no CDS party there are no fields to copy, so the party is returned with only
			// its type of person set.
			if (cdsParty == null)
			{
				return icsParty;
			}

			icsParty.Name = cdsParty.Name;
			icsParty.IdentificationNumber = cdsParty.IdentificationNumber;
			icsParty.Number = cdsParty.Street;
			icsParty.Street = cdsParty.Street;
			icsParty.City = cdsParty.City;
			icsParty.PostCode = cdsParty.PostCode;
			icsParty.Country = cdsParty.Country;

			// and ignore any communication as we have no way to map that from the CDS
			icsParty.Communication = new List<IIcsPartyCommunication>();

			return icsParty;
		}

		/// <summary>
		/// Treats parties as equal only when all compared fields are equal: account ID, name,
		/// street, city, post code, identification number and country. A null party being compared
		/// counts as a mismatch. Strings are compared ordinally, so a difference in case or a
		/// trailing space fails the match.
		/// </summary>
		private bool DoPartiesMatch(ICdsDeclarationParty partyToCompare, ICdsDeclarationParty firstParty)
		{
			if (partyToCompare == null)
			{
				return false;
			}

			// The caller guarantees firstParty is not null, because its flag is already false when
			// the first party is missing.
			if (firstParty.AssociatedAccountId != partyToCompare.AssociatedAccountId
			    || firstParty.Name != partyToCompare.Name
			    || firstParty.Street != partyToCompare.Street
			    || firstParty.City != partyToCompare.City
			    || firstParty.PostCode != partyToCompare.PostCode
			    || firstParty.IdentificationNumber != partyToCompare.IdentificationNumber
			    || firstParty.Country != partyToCompare.Country)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Converts a CRM account into an ICS party with the given person type, then adds contact
		/// details.
		/// </summary>
		private IIcsParty ConvertAccountToIcsParty(IAccount account, int? typeOfPerson)
		{
			// A missing account yields a blank party hierarchy from the instantiator, on which the
			// type of person is not set.
			if (account == null)
			{
				return IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider);
			}

			var icsParty = account.ConvertToIcsParty(typeOfPerson, m_DomainEntitiesProvider);

			PopulateIcsPartyContacts(account, icsParty);

			return icsParty;
		}

		/// <summary>
		/// Queries account contacts by account ID. The first contact marked as primary supplies the
		/// party's communication details. With no primary contact, Communication keeps whatever
		/// ConvertToIcsParty produced.
		/// </summary>
		private void PopulateIcsPartyContacts(IAccount account, IIcsParty icsParty)
		{
			// Retrieve contact via lookup as this is the only way to get at the ACC_AccountContacts table via Contracts.
			var accountContacts = m_LookupService.Lookup(typeof(IAccountContactLookup), new SequoiaQuery($"AccountID = '{account.Id}'")).Cast<IAccountContactLookup>().ToList();

			// Ics party can only support a single contact
			if (accountContacts.Any())
			{
				// Find primary account contact
				if (accountContacts.Any(x => x.IsPrimaryContact))
				{
					icsParty.Communication = accountContacts.First(x => x.IsPrimaryContact).MapIcsContactDetails(m_DomainEntitiesProvider);
				}
			}
		}

		/// <summary>
		/// A null place counts as empty, so callers must create the place before writing to it.
		/// </summary>
		private bool IsPlaceEmpty(IIcsPlace place)
		{
			if (place == null)
			{
				return true;
			}

			// Whitespace-only values count as blank. A place is empty only if all three of
			// UN/LOCODE, country and location are blank.
			return string.IsNullOrWhiteSpace(place.UnLocode) && string.IsNullOrWhiteSpace(place.Country) && string.IsNullOrWhiteSpace(place.Location);
		}

		/// <summary>
		/// Result of CompareValuesOfMultipleCdsDeclarations. Each flag defaults to true, and the
		/// comparison only ever turns flags off.
		/// </summary>
		private class CdsMatchingProperties
		{
			public bool ExportersMatch { get; set; } = true;

			public bool ConsigneesMatch { get; set; } = true;

			public bool MethodOfPaymentsMatch { get; set; } = true;
		}
	}
}
