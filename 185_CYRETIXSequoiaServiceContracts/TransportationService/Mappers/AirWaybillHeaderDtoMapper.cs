using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    /// <summary>
    /// Static extension methods used to map air waybill header DTOs.
    /// </summary>
    public static class AirWaybillHeaderDtoMapper
    {
        /// <summary>
        /// Maps the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public static IAirWaybillHeader ToDomain(this AirWaybillHeaderDto dto,
                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created already keyed by the DTO's AirWaybillId, because that key is
            // not named Id and so is not carried over by the injection that follows.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IAirWaybillHeader>(dto.AirWaybillId);

            // Injection runs before the nested assignments below, so those explicit conversions
            // replace anything injection put in the same properties.
            entity.InjectFrom(dto);

            // Each nested block follows one rule: only a non-null DTO part is converted, and a
            // null part leaves the entity's property as created and injected rather than clearing
            // it.
            if (dto.Parent != null)
            {
                entity.Parent = dto.Parent.ToDomain(domainEntitiesProvider);
            }
            if (dto.FwbStatus != null)
            {
                entity.FwbStatus = dto.FwbStatus.ToDomain(domainEntitiesProvider);
            }
            if (dto.Shipper != null)
            {
                entity.Shipper = AwbAddressDtoMapper.ToDomain(dto.Shipper, domainEntitiesProvider);
            }
            if (dto.Consignee != null)
            {
                entity.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }
            if (dto.AccountingInformation != null)
            {
                entity.AccountingInformation = dto.AccountingInformation.ToDomain(domainEntitiesProvider);
            }
            if (dto.HandlingInformation != null)
            {
                entity.HandlingInformation = dto.HandlingInformation.ToDomain(domainEntitiesProvider);
            }
            if (dto.Routing != null)
            {
                entity.Routing = dto.Routing.ToDomain(domainEntitiesProvider);
            }
            if (dto.SpecialHandling != null)
            {
                entity.SpecialHandling = dto.SpecialHandling.ToDomain(domainEntitiesProvider);
            }
            if (dto.RatingDetail != null)
            {
                entity.RatingDetail = dto.RatingDetail.ToDomain(domainEntitiesProvider);
            }
            if (dto.Charges != null)
            {
                entity.Charges = dto.Charges.ToDomain(domainEntitiesProvider);
            }
            if (dto.SignatureDetails != null)
            {
                entity.SignatureDetails = dto.SignatureDetails.ToDomain(domainEntitiesProvider);
            }
            if (dto.FwbData != null)
            {
                entity.FwbData = dto.FwbData.ToDomain(domainEntitiesProvider);
            }

            // The DTO carries the type as an integer, so it is translated explicitly; for example
            // 1 becomes House and an unlisted value such as 7 becomes Unknown.
            entity.AirWaybillType = GetAirWaybillTypeEnum(dto.AirWaybillType); 

            return entity;
        }

        /// <summary>
        /// To the DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        public static AirWaybillHeaderDto ToDto(this IAirWaybillHeader domain)
        {
            var dto = new AirWaybillHeaderDto();
            // The new DTO is filled by injection first, so the key and nested parts set afterwards
            // take precedence over injected values.
            dto.InjectFrom(domain);

            // Set primary key since value injector cannot find alternative '.Id' properties 
            dto.AirWaybillId = domain.Id;

            // The cast yields null both for a missing parent and for one not implementing
            // IEntityIdentifier, whose ToDto is the one used here; in either case Parent is not
            // assigned.
            var iParent = domain.Parent as Common.Domain.Events.IEntityIdentifier;
            if (iParent != null)
            {
                dto.Parent = iParent.ToDto();
            }
            if (domain.FwbStatus != null)
            {
                dto.FwbStatus = domain.FwbStatus.ToDto();
            }
            if (domain.Shipper != null)
            {
                dto.Shipper = AwbAddressDtoMapper.ToDto(domain.Shipper);
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.AccountingInformation != null)
            {
                dto.AccountingInformation = domain.AccountingInformation.ToDto();
            }
            if (domain.HandlingInformation != null)
            {
                dto.HandlingInformation = domain.HandlingInformation.ToDto();
            }
            if (domain.Routing != null)
            {
                dto.Routing = domain.Routing.ToDto();
            }
            if (domain.SpecialHandling != null)
            {
                dto.SpecialHandling = domain.SpecialHandling.ToDto();
            }
            if (domain.RatingDetail != null)
            {
                dto.RatingDetail = domain.RatingDetail.ToDto();
            }
            if (domain.Charges != null)
            {
                dto.Charges = domain.Charges.ToDto();
            }
            if (domain.SignatureDetails != null)
            {
                dto.SignatureDetails = domain.SignatureDetails.ToDto();
            }
            if (domain.FwbData != null)
            {
                dto.FwbData = domain.FwbData.ToDto();
            }

            dto.AirWaybillType = (int)domain.AirWaybillType;

            return dto;
        }

        /// <summary>
        /// Matches the fixed codes 0, 1 and 2 instead of casting, so any other number, including
        /// negatives, gives Unknown rather than an undefined enum value.
        /// </summary>
        private static AirWaybillType GetAirWaybillTypeEnum(int airWaybillType)
        {
            switch (airWaybillType)
            {
                case 0:
                    return AirWaybillType.Master;
                case 1:
                    return AirWaybillType.House;
                case 2:
                    return AirWaybillType.MasterHouse;
                default:
                    return AirWaybillType.Unknown;
            }
        }
    }
}
