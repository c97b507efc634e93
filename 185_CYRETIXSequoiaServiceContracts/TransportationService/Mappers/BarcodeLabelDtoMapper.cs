using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Interface contract for BarcodeLabel entity
    /// </summary>
    /// <remarks>The Mapper is provided with domain entity and dto and should not be used for any other situations</remarks>
    public static class BarcodeLabelDtoMapper
    {
        /// <summary>
        /// Injects all properties from the BarcodeLabelDto  to IBarcodeLabel except unimplemented ones.        
        /// </summary>
        public static IBarcodeLabel ToDomain(this BarcodeLabelDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabel>(dto.BarcodeLabelId);
            domain.InjectFrom(dto);
            if (dto.Status != null)
            {
                domain.Status = dto.Status.ToDomain(domainEntitiesProvider);
            }

            if (dto.ParentIdentifier != null)
            {
                domain.Parent = (ISequoiaEntity)dto.ParentIdentifier.ToDomain(domainEntitiesProvider);
            }

            domain.LabelType = (CYRETIX.Sequoia.Common.Domain.Enum.BarcodeLabelType)dto.BarcodeLabelType;


            return domain;
        }

      
        /// <summary>
        /// Injects all properties from the IBarcodeLabel  to BarcodeLabelDto except unimplemented ones.        
        /// </summary>
        public static BarcodeLabelDto ToDto(this IBarcodeLabel domainObject)
        {
            var dto = new BarcodeLabelDto();
            dto.InjectFrom(domainObject);
            dto.BarcodeLabelId = domainObject.Id;

             
            if (domainObject.Status != null)
            {
                dto.Status = domainObject.Status.ToDto();
            }

            var parentObject = domainObject.Parent as IEntityIdentifier;
            if (parentObject != null)
            {
                dto.ParentIdentifier = parentObject.ToDto();
            }

            dto.BarcodeLabelType = (int)domainObject.LabelType;

            return dto;
        }

    }
}
