namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

    /// <summary>
    /// The CTC Response 025 dto mapper.
    /// </summary>
    public static class CtcResponse025DtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse025Dto"/>
        /// </returns>
        public static CtcResponse025Dto ToDto(this ICtcResponse025 domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new CtcResponse025Dto
                       {
                           MovementReferenceNumber = domainObject.MovementReferenceNumber,
                           ReleaseUtc = domainObject.ReleaseUtc,
                           Released = domainObject.Released,
                           DestinationCustomsOffice = domainObject.DestinationCustomsOffice,
                           TraderAtDestination = domainObject.TraderAtDestination,
                           HouseConsignments = domainObject.HouseConsignments.ToDto()
                       };
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDto">
        /// The public dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="ICtcResponse025"/>.
        /// </returns>
        public static ICtcResponse025 ToDomain(this CtcResponse025Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse025>();
            domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
            domainObject.ReleaseUtc = publicDto.ReleaseUtc;
            domainObject.Released = publicDto.Released;
            domainObject.DestinationCustomsOffice = publicDto.DestinationCustomsOffice;
            domainObject.TraderAtDestination = publicDto.TraderAtDestination;
            domainObject.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }

    /// <summary>
    /// The CTC response 025 house consignment Dto List mapper.
    /// </summary>
    public static class CtcResponse025HouseConsignmentDtoListMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainList">
        /// The domain list.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="List{T}"/> of <see cref="CtcResponse025HouseConsignmentDto"/>.
        /// </returns>
        public static List<CtcResponse025HouseConsignmentDto> ToDto(this List<ICtcResponse025HouseConsignment> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcResponse025HouseConsignmentDto>();
            }

            var publicDtoList = new List<CtcResponse025HouseConsignmentDto>();
            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDtoList">
        /// The public dto list.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="List{T}"/> of <see cref="ICtcResponse025HouseConsignment"/>.
        /// </returns>
        public static List<ICtcResponse025HouseConsignment> ToDomain(this List<CtcResponse025HouseConsignmentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcResponse025HouseConsignment>();
            }

            var domainList = new List<ICtcResponse025HouseConsignment>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }

    /// <summary>
    /// The CTC Response 025 house consignment dto mapper.
    /// </summary>
    public static class CtcResponse025HouseConsignmentDtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse025HouseConsignmentDto"/>
        /// </returns>
        public static CtcResponse025HouseConsignmentDto ToDto(this ICtcResponse025HouseConsignment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new CtcResponse025HouseConsignmentDto
                       {
                           SequenceNumber = domainObject.SequenceNumber,
                           ReleaseType = domainObject.ReleaseType,
                           Items = domainObject.Items.ToDto()
                       };
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDto">
        /// The public dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="ICtcResponse025HouseConsignment"/>.
        /// </returns>
        public static ICtcResponse025HouseConsignment ToDomain(this CtcResponse025HouseConsignmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse025HouseConsignment>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.ReleaseType = publicDto.ReleaseType;
            domainObject.Items = publicDto.Items.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }

    /// <summary>
    /// The CTC Response 025 house consignment item Dto List mapper.
    /// </summary>
    public static class CtcResponse025HouseConsignmentItemDtoListMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainList">
        /// The domain list.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="List{T}"/> of <see cref="CtcResponse025HouseConsignmentItemDto"/>.
        /// </returns>
        public static List<CtcResponse025HouseConsignmentItemDto> ToDto(this List<ICtcResponse025HouseConsignmentItem> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcResponse025HouseConsignmentItemDto>();
            }

            var publicDtoList = new List<CtcResponse025HouseConsignmentItemDto>();
            foreach (var domainObject in domainList)
            {
                publicDtoList.Add(domainObject.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDtoList">
        /// The public dto list.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="List{T}"/> of <see cref="ICtcResponse025HouseConsignmentItem"/>.
        /// </returns>
        public static List<ICtcResponse025HouseConsignmentItem> ToDomain(this List<CtcResponse025HouseConsignmentItemDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcResponse025HouseConsignmentItem>();
            }

            var domainList = new List<ICtcResponse025HouseConsignmentItem>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }

    /// <summary>
    /// The CTC Response 025 house consignment item dto mapper.
    /// </summary>
    public static class CtcResponse025HouseConsignmentItemDtoMapper
    {
        /// <summary>
        /// To dto method.
        /// </summary>
        /// <param name="domainObject">
        /// The domain object.
        /// </param>
        /// <returns>
        /// A mapped object <see cref="CtcResponse025HouseConsignmentItemDto"/>
        /// </returns>
        public static CtcResponse025HouseConsignmentItemDto ToDto(this ICtcResponse025HouseConsignmentItem domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new CtcResponse025HouseConsignmentItemDto
                       {
                           GoodsItemNumber = domainObject.GoodsItemNumber,
                           DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber,
                           ReleaseType = domainObject.ReleaseType,
                           GoodsDescription = domainObject.GoodsDescription,
                           CusCode = domainObject.CusCode,
                           CommodityCode = domainObject.CommodityCode,
                           DangerousGoods = domainObject.DangerousGoods.ToDto(),
                           GrossMass = domainObject.GrossMass,
                           NetMass = domainObject.NetMass,
                           Packaging = domainObject.Packaging.ToDto()
                       };
        }

        /// <summary>
        /// To domain method.
        /// </summary>
        /// <param name="publicDto">
        /// The public dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The mapped object <see cref="ICtcResponse025HouseConsignmentItem"/>.
        /// </returns>
        public static ICtcResponse025HouseConsignmentItem ToDomain(this CtcResponse025HouseConsignmentItemDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse025HouseConsignmentItem>();
            domainObject.GoodsItemNumber = publicDto.GoodsItemNumber;
            domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
            domainObject.ReleaseType = publicDto.ReleaseType;
            domainObject.GoodsDescription = publicDto.GoodsDescription;
            domainObject.CusCode = publicDto.CusCode;
            domainObject.CommodityCode = publicDto.CommodityCode;
            domainObject.DangerousGoods = publicDto.DangerousGoods.ToDomain(domainEntitiesProvider);
            domainObject.GrossMass = publicDto.GrossMass;
            domainObject.NetMass = publicDto.NetMass;
            domainObject.Packaging = publicDto.Packaging.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }
}
