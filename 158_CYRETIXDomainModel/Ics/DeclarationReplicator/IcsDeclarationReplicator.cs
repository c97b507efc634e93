/*
 * Produces copies of ICS declarations, house consignments and items by mapping each one to its DTO
 * and back through the entity provider. It then clears identifiers and other values on the result.
 * Full declaration copies and template copies clear overlapping but different field sets, and both
 * renumber houses and items from 1. In a declaration copy, renumbering runs through
 * ReplicateConsignments, ReplicateHouse and ReplicateItem, whose returned counters pass the given
 * number through unchanged.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Ics.DeclarationReplicator
{
	public class IcsDeclarationReplicator : IIcsDeclarationReplicator
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public IcsDeclarationReplicator(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		#region IIcsDeclarationReplicator Members

		public IIcsDeclarationTemplate CopyDeclarationToTemplate(IIcsDeclaration declarationToReplicate)
		{
			var declarationTemplate = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationTemplate>();

			// The DTO round trip yields the declaration that is cleared and attached to the
			// template; the code here does not modify the argument.
			IIcsDeclaration duplicatedIcsDeclaration = IcsDeclarationDtoMapper.ToDomain(IcsDeclarationDtoMapper.ToDto(declarationToReplicate),
																						 m_DomainEntitiesProvider);
 
			RemoveCopiedValuesThatShouldNotBeReplicated(duplicatedIcsDeclaration);

			declarationTemplate.Declaration = duplicatedIcsDeclaration;

			return declarationTemplate;
		}

		public IIcsDeclaration ReplicateDeclaration(IIcsDeclaration icsDeclaration)
		{
			IIcsDeclaration dto = IcsDeclarationDtoMapper.ToDomain(IcsDeclarationDtoMapper.ToDto(icsDeclaration),
																   m_DomainEntitiesProvider);

			// Clears identity, parent, reference numbers, audit fields and status fields. Unlike
			// the template path, it keeps SpecificCircumstanceIndicator, the border transport
			// times, and the consignment's own Id and transport document fields.
			dto.Id = Guid.Empty;
			dto.Parent = null;
			dto.LocalReferenceNumber = null;
			dto.LocalReferenceNumberSuffix = null;
			dto.MovementReferenceNumber = null;
			dto.CreatedOn = DateTime.MinValue;
			dto.ModifiedOn = DateTime.MinValue;
			dto.CreatedBy = null;
			dto.ModifiedBy = null;
			dto.ModifiedByUserId = Guid.Empty;
			dto.MessageSummaries = null;
			dto.AcceptanceDateUtc = null;
			dto.DeclarationStatus = null;
			dto.DeclarationStatusDescription = null;
			dto.StatusDateTimeUtc = null;

			if (dto.Consignment == null)
			{
				return dto;
			}

			ReplicateConsignments(dto.Consignment.HouseConsignments);

			return dto;
		}

		/// <summary>
		/// The result of ReplicateHouse is discarded, so the copy keeps the source HouseNumber, and
		/// a null number is passed as 0 to no effect. Only the house and item Ids are cleared, and
		/// the items are renumbered from 1.
		/// </summary>
		public IIcsHouseConsignment ReplicateHouseConsignment(IIcsHouseConsignment icsHouseConsignment)
		{
			IIcsHouseConsignment dto = IcsHouseConsignmentDtoMapper.ToDomain(IcsHouseConsignmentDtoMapper.ToDto(icsHouseConsignment),
																			 m_DomainEntitiesProvider);

			ReplicateHouse(dto, dto.HouseNumber.GetValueOrDefault());

			return dto;
		}

		/// <summary>
		/// Only the Id is cleared; GoodsItemNumber stays as copied.
		/// </summary>
		public IIcsHouseConsignmentItem ReplicateHouseConsignmentItem(IIcsHouseConsignmentItem icsHouseConsignmentItem)
		{
			IIcsHouseConsignmentItem dto = IcsHouseConsignmentItemDtoMapper.ToDomain(IcsHouseConsignmentItemDtoMapper.ToDto(icsHouseConsignmentItem),
																					 m_DomainEntitiesProvider);

			ReplicateItem(dto, icsHouseConsignmentItem.GoodsItemNumber);

			return dto;
		}

		private static void ReplicateConsignments(List<IIcsHouseConsignment> houseConsignments)
		{
			// Numbered houses come first in ascending order, followed by unnumbered ones in their
			// existing order. ToList runs before Clear because the query reads the same list.
			// Houses numbered 5, null and 2 are reordered to 2, 5, null and then renumbered 1, 2,
			// 3.
			List<IIcsHouseConsignment> orderedHouses = houseConsignments
				.Where(i => i.HouseNumber != null)
				.OrderBy(i => i.HouseNumber)
				.Concat(houseConsignments.Where(i => i.HouseNumber == null))
				.ToList();

			houseConsignments.Clear();
			houseConsignments.AddRange(orderedHouses);

			int numberOfHouses = 1;

			foreach (IIcsHouseConsignment house in houseConsignments)
			{
				// ReplicateHouse returns the number it was given, so the counter only advances
				// through the increment on the next line.
				numberOfHouses = ReplicateHouse(house, numberOfHouses);
				house.HouseNumber = numberOfHouses++;
			}
		}

		private static int ReplicateHouse(IIcsHouseConsignment house, Int32 houseNumber)
		{
			house.Id = Guid.Empty;

			if (!house.Items.Any())
			{
				return houseNumber;
			}

			// Items are sorted by GoodsItemNumber and written back into the same list, then
			// numbered from 1 in that order.
			var orderedItems = house.Items.OrderBy(x => x.GoodsItemNumber).ToList();
			house.Items.Clear();
			house.Items.AddRange(orderedItems);

			int numberOfHouseItems = 1;

			foreach (IIcsHouseConsignmentItem houseConsignmentItem in house.Items)
			{
				numberOfHouseItems = ReplicateItem(houseConsignmentItem, numberOfHouseItems);
				houseConsignmentItem.GoodsItemNumber = numberOfHouseItems++;
			}

			return houseNumber;
		}

		private static int ReplicateItem(IIcsHouseConsignmentItem item, Int32 itemNumber)
		{
			item.Id = Guid.Empty;
			return itemNumber;
		}

		/// <summary>
		/// Unlike ReplicateConsignments, this reorders no lists and only renumbers in sorted order.
		/// OrderBy reads all keys before yielding the first house, so assigning HouseNumber inside
		/// the loop does not change the order. Null house numbers sort first here.
		/// </summary>
		private static void RemoveCopiedValuesThatShouldNotBeReplicated(IIcsDeclaration replicatedIcsDeclaration)
		{
			replicatedIcsDeclaration.Id = Guid.Empty;
			replicatedIcsDeclaration.Parent = null;
			replicatedIcsDeclaration.LocalReferenceNumber = null;
			replicatedIcsDeclaration.LocalReferenceNumberSuffix = null;
			replicatedIcsDeclaration.MovementReferenceNumber = null;
			replicatedIcsDeclaration.CreatedOn = DateTime.MinValue;
			replicatedIcsDeclaration.ModifiedOn = DateTime.MinValue;
			replicatedIcsDeclaration.CreatedBy = null;
			replicatedIcsDeclaration.ModifiedBy = null;
			replicatedIcsDeclaration.ModifiedByUserId = Guid.Empty;
			replicatedIcsDeclaration.SpecificCircumstanceIndicator = null;
			replicatedIcsDeclaration.MessageSummaries = null;
			replicatedIcsDeclaration.AcceptanceDateUtc = null;
			replicatedIcsDeclaration.DeclarationStatus = null;
			replicatedIcsDeclaration.DeclarationStatusDescription = null;
			replicatedIcsDeclaration.StatusDateTimeUtc = null;

			if (replicatedIcsDeclaration.ActiveBorderTransportMeans != null)
			{
				replicatedIcsDeclaration.ActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc = null;
				replicatedIcsDeclaration.ActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc = null;
				replicatedIcsDeclaration.ActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc = null;
			}

			if (replicatedIcsDeclaration.Consignment == null)
			{
				return;
			}

			IIcsDeclarationConsignment consignment = replicatedIcsDeclaration.Consignment;
			consignment.Id = Guid.Empty;
			consignment.TransportDocumentType = null;
			consignment.TransportDocumentReferenceNumber = null;

			Int32 numberOfHouses = 1;
			foreach (IIcsHouseConsignment house in consignment.HouseConsignments.OrderBy(x => x.HouseNumber))
			{
				house.HouseNumber = numberOfHouses++;
				house.Id = Guid.Empty;

				if (house.GoodsShipment != null)
				{
					house.GoodsShipment.TransportDocumentReferenceNumber = null;
					house.GoodsShipment.TransportDocumentType = null;
				}

				Int32 numberOfItems = 1;
				foreach (IIcsHouseConsignmentItem item in house.Items.OrderBy(x => x.GoodsItemNumber))
				{
					item.GoodsItemNumber = numberOfItems++;
					item.Id = Guid.Empty;
				}
			}
		}

		#endregion
	}
}
