/*
 * Maps lock tokens between LockTokenDto and the domain ILockToken by copying properties by name
 * with ValueInjecter's InjectFrom. The domain object is created by the entities provider, which
 * decides its concrete type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers
{
    public static class LockTokenDtoMapper
    {
        public static ILockToken ToDomain(this LockTokenDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<ILockToken>();
            ret.InjectFrom(dto);
            return ret;
        }

        public static LockTokenDto ToDto(this ILockToken lockToken)
        {
            var ret = new LockTokenDto();
            ret.InjectFrom(lockToken);
            return ret;
        }
    }
}
