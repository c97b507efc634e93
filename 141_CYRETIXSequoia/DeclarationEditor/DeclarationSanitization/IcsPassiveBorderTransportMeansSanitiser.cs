/*
 * Copies a house consignment's passive border transport means of identification types 30 and 31
 * down to each item of that house. Sanitise walks the house consignments of the wrapped entity.
 * For each house, GetTransportMeansForTypeIdentification30And31 snapshots the house values into
 * private holder objects. UpdateItemPassiveBorderTransportMeans then finds or creates the matching
 * item entry by type and overwrites its transport type, identification number and nationality.
 * Houses with neither type are skipped, and item entries of any other type are left untouched.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization
{
	public class IcsPassiveBorderTransportMeansSanitiser : IIcsDeclarationSanitiser
	{
		/// <summary>
		/// Detached copy of one entry's fields, so values read from the house are held apart from
		/// the item entities being written to.
		/// </summary>
		private class PassiveBorderTransportMeans
		{
			public string TypeOfMeansOfTransport { get; set; }
			public string IdentificationNumber { get; set; }
			public int? TypeOfIdentification { get; set; }
			public string Nationality { get; set; }

			public PassiveBorderTransportMeans(string typeOfMeansOfTransport, string identificationNumber, int? typeOfIdentification, string nationality)
			{
				IdentificationNumber = identificationNumber;
				TypeOfIdentification = typeOfIdentification;
				TypeOfMeansOfTransport = typeOfMeansOfTransport;
				Nationality = nationality;
			}
		}

		/// <summary>
		/// Holds the house entry chosen for each of the two types; a null property means the house
		/// had no entry of that type.
		/// </summary>
		private class HousePassiveBorderTransportMeans
		{
			public PassiveBorderTransportMeans TypeIdentifier30 { get; set; }
			public PassiveBorderTransportMeans TypeIdentifier31 { get; set; }
		}

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Only these two identification types are propagated; house entries of any other type are
		/// ignored.
		/// </summary>
		private const int VehicleType = 30;
		private const int TrailerType = 31;
		public int Priority
		{
			get { return 300; }
		}

		public bool ExecuteSanitiserWhenValidating
		{
			get { return true; }
		}

		#region Constructor

		public IcsPassiveBorderTransportMeansSanitiser(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		#endregion

		#region Public Methods

		public void Sanitise(IcsDeclarationViewObject viewObjectToSanitise)
		{
			foreach (var houseConsignment in viewObjectToSanitise.WrappedEntity.Consignment.HouseConsignments)
			{
				var housePassiveBorderTransportMeans = houseConsignment.GoodsShipment.PassiveBorderTransportMeans;
				var desiredTransportMeans = GetTransportMeansForTypeIdentification30And31(housePassiveBorderTransportMeans);
				// When a house has neither type, its items are not visited at all, so no item
				// entries are created for it.
				if (desiredTransportMeans.TypeIdentifier30 != null || desiredTransportMeans.TypeIdentifier31 != null)
				{
					UpdateItemPassiveBorderTransportMeans(houseConsignment.Items, desiredTransportMeans);
				}
			}
		}

		#endregion

		#region Private Methods

		private HousePassiveBorderTransportMeans GetTransportMeansForTypeIdentification30And31(IList<IIcsPassiveBorderTransportMeans> housePassiveBorderTransportMeansViewObjects)
		{
			var result = new HousePassiveBorderTransportMeans();

			// If the house lists several entries of the same type, each one overwrites the
			// previous, so the last in list order is the one copied.
			foreach (var passiveBorderTransportMeans in housePassiveBorderTransportMeansViewObjects)
			{
				// Entries with no identification type can never match either constant and are
				// skipped.
				if (passiveBorderTransportMeans.TypeOfIdentification.HasValue)
				{
					if (passiveBorderTransportMeans.TypeOfIdentification.Value == VehicleType)
					{
						result.TypeIdentifier30 = CreatePassiveBorderTransportMeansDomainObject(passiveBorderTransportMeans);
					}

					if (passiveBorderTransportMeans.TypeOfIdentification.Value == TrailerType)
					{
						result.TypeIdentifier31 = CreatePassiveBorderTransportMeansDomainObject(passiveBorderTransportMeans);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// For each item, only the types found at house level are written; a type absent on the
		/// house leaves the item's entry of that type unchanged.
		/// </summary>
		private void UpdateItemPassiveBorderTransportMeans(IEnumerable<IIcsHouseConsignmentItem> items, HousePassiveBorderTransportMeans housePassiveBorderTransportMeans)
		{
			foreach (var houseItem in items)
			{
				if (housePassiveBorderTransportMeans.TypeIdentifier30 != null)
				{
					// FirstOrDefault takes the first item entry of this type, so any later
					// duplicates on the same item are not updated.
					var desiredPassiveBorderTransportMeans = houseItem.PassiveBorderTransportMeans.FirstOrDefault(x => x.TypeOfIdentification == VehicleType);
					if (desiredPassiveBorderTransportMeans == null)
					{
						// With no existing entry, a new entity from the provider is tagged with
						// the type and appended, so a second run finds and updates it instead of
						// adding another.
						desiredPassiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
						desiredPassiveBorderTransportMeans.TypeOfIdentification = VehicleType;
						houseItem.PassiveBorderTransportMeans.Add(desiredPassiveBorderTransportMeans);
					}

					// TypeOfIdentification is not copied; it already matches through the lookup or
					// the assignment above.
					desiredPassiveBorderTransportMeans.TypeOfMeansOfTransport = housePassiveBorderTransportMeans.TypeIdentifier30.TypeOfMeansOfTransport;
					desiredPassiveBorderTransportMeans.IdentificationNumber = housePassiveBorderTransportMeans.TypeIdentifier30.IdentificationNumber;
					desiredPassiveBorderTransportMeans.Nationality = housePassiveBorderTransportMeans.TypeIdentifier30.Nationality;
				}

				if (housePassiveBorderTransportMeans.TypeIdentifier31 != null)
				{
					// Mirrors the vehicle branch for type 31, looking up, creating and filling the
					// trailer entry the same way.
					var desiredPassiveBorderTransportMeans = houseItem.PassiveBorderTransportMeans.FirstOrDefault(x => x.TypeOfIdentification == TrailerType);
					if (desiredPassiveBorderTransportMeans == null)
					{
						desiredPassiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
						desiredPassiveBorderTransportMeans.TypeOfIdentification = TrailerType;
						houseItem.PassiveBorderTransportMeans.Add(desiredPassiveBorderTransportMeans);
					}

					desiredPassiveBorderTransportMeans.TypeOfMeansOfTransport = housePassiveBorderTransportMeans.TypeIdentifier31.TypeOfMeansOfTransport;
					desiredPassiveBorderTransportMeans.IdentificationNumber = housePassiveBorderTransportMeans.TypeIdentifier31.IdentificationNumber;
					desiredPassiveBorderTransportMeans.Nationality = housePassiveBorderTransportMeans.TypeIdentifier31.Nationality;
				}
			}
		}

		/// <summary>
		/// TypeOfIdentification is kept on the holder, but only the other three fields are later
		/// written to item entries.
		/// </summary>
		private PassiveBorderTransportMeans CreatePassiveBorderTransportMeansDomainObject(IIcsPassiveBorderTransportMeans passiveBorderTransportMeans)
		{
			return new PassiveBorderTransportMeans(passiveBorderTransportMeans.TypeOfMeansOfTransport,
			                                       passiveBorderTransportMeans.IdentificationNumber,
			                                       passiveBorderTransportMeans.TypeOfIdentification,
			                                       passiveBorderTransportMeans.Nationality);
		}

		#endregion
	}
}
