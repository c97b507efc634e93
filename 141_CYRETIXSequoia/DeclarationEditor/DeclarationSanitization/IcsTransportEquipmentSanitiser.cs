/*
 * Rebuilds the domain seal list of each transport equipment row on each house, and on each item of
 * each house, from the view's principal seal number and additional seal entries.
 * ConstructDomainSealsList puts the principal seal first, then the additional seals in their
 * order. Each value is trimmed, and null, empty or whitespace-only values are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization
{
	public class IcsTransportEquipmentSanitiser : IIcsDeclarationSanitiser
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public int Priority
		{
			get { return 200; }
		}

		public bool ExecuteSanitiserWhenValidating
		{
			get { return true; }
		}

		#region Constructors

		public IcsTransportEquipmentSanitiser(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		#endregion

		#region Public Members

		public void Sanitise(IcsDeclarationViewObject viewObjectToSanitise)
		{
			foreach (var houses in viewObjectToSanitise.Houses)
			{
				foreach (var houseTransportEquipment in houses.TransportEquipment)
				{
					// The entity's Seals is replaced with a freshly built list, so seals cleared
					// in the view vanish from the entity.
					houseTransportEquipment.WrappedEntity.Seals = ConstructDomainSealsList(houseTransportEquipment.SealNumber,
					                                                                       houseTransportEquipment.AdditionalSeals.Select(x => x.AdditionalSeal));
				}

				foreach (var houseItem in houses.Items)
				{
					foreach (var itemTransportEquipment in houseItem.TransportEquipment)
					{
						itemTransportEquipment.WrappedEntity.Seals = ConstructDomainSealsList(itemTransportEquipment.SealNumber,
						                                                                      itemTransportEquipment.AdditionalSeals.Select(x => x.AdditionalSeal));
					}
				}
			}
		}

		#endregion

		#region Private Members

		private List<IIcsSeal> ConstructDomainSealsList(string sealNumber, IEnumerable<string> additionalSeals)
		{
			var result = new List<IIcsSeal>();

			var principalSeal = GetSanitisedSealDomainObject(sealNumber);
			if (principalSeal != null)
			{
				result.Add(principalSeal);
			}

			// Additional seals are filtered the same way as the principal one; duplicates are not
			// merged.
			foreach (var sealNumberAdditionalSeal in additionalSeals)
			{
				var additionalSeal = GetSanitisedSealDomainObject(sealNumberAdditionalSeal);
				if (additionalSeal != null)
				{
					result.Add(additionalSeal);
				}
			}

			return result;
		}

		private IIcsSeal GetSanitisedSealDomainObject(string sealNumber)
		{
			// Trimming before the emptiness check turns whitespace-only input into an empty
			// string, which yields no seal; " AB1 " is stored as "AB1".
			var trimmedValue = sealNumber != null ? sealNumber.Trim() : sealNumber;
			if (!string.IsNullOrEmpty(trimmedValue))
			{
				// A new seal entity is created for each usable value.
				var principalSeal = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsSeal>();
				principalSeal.Identifier = trimmedValue;
				return principalSeal;
			}

			return null;
		}

		#endregion
	}
}
