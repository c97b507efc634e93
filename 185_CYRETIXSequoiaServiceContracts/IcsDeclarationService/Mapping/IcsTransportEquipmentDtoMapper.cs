namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{

	using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	public static class IcsTransportEquipmentDtoMapper
	{
		public static IcsTransportEquipmentDto ToDto(this IIcsTransportEquipment domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}

			return new IcsTransportEquipmentDto
			{
					ContainerSizeAndType = domainObject.ContainerSizeAndType,
					ContainerPackedStatus = domainObject.ContainerPackedStatus,
					ContainerSupplierType = domainObject.ContainerSupplierType,
					ContainerIdentificationNumber = domainObject.ContainerIdentificationNumber,
					Seals = domainObject.Seals.ToDto(),
			};
		}


		public static IIcsTransportEquipment ToDomain(this IcsTransportEquipmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			
			if (publicDto == null)
			{
				return null;
			}

			// The provider creates the domain instance before any fields are copied, so all
			// assignments go to a fresh entity.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportEquipment>();
			domainObject.ContainerSizeAndType = publicDto.ContainerSizeAndType;
			domainObject.ContainerPackedStatus = publicDto.ContainerPackedStatus;
			domainObject.ContainerSupplierType = publicDto.ContainerSupplierType;
			domainObject.ContainerIdentificationNumber = publicDto.ContainerIdentificationNumber;
			// Passes the same provider on, so the nested seal entities come from the same source
			// as the equipment.
			domainObject.Seals = publicDto.Seals.ToDomain(domainEntitiesProvider);
			
			return domainObject;
		}

	}
}
