namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;

    /// <summary>
    /// The safety and security container Dto list mapper.
    /// </summary>
    public static class SafetyAndSecurityContainerDtoListMapper
    {
        /// <summary>
        /// The to Dto.
        /// </summary>
        /// <param name="domainList">
        /// The domain list.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        public static List<SafetyAndSecurityContainerDto> ToDto(this List<ISafetyAndSecurityContainer> domainList)
        {
            if (domainList == null || domainList.Any() == false)
            {
                return new List<SafetyAndSecurityContainerDto>();
            }

            List<SafetyAndSecurityContainerDto> publicDtoList = new List<SafetyAndSecurityContainerDto>();
            foreach (var containter in domainList)
            {
                publicDtoList.Add(containter.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// The to domain collection.
        /// </summary>
        /// <param name="publicDtoList">
        /// The public dto list.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        public static List<ISafetyAndSecurityContainer> ToDomain(this List<SafetyAndSecurityContainerDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || publicDtoList.Any() == false)
            {
                return new List<ISafetyAndSecurityContainer>();
            }

            List<ISafetyAndSecurityContainer> domainObjectList = new List<ISafetyAndSecurityContainer>();
            foreach (var containterdto in publicDtoList)
            {
                domainObjectList.Add(containterdto.ToDomain(domainEntitiesProvider));
            }

            return domainObjectList;
        }
    }
}
