/*
 * Converts a remote invocation between DTO and domain form. The correlation id becomes the entity
 * id, properties are copied by name with ValueInjecter, and the parameter list is rebuilt in order
 * as a new List of object. The domain side's Parameters must hold a List of object at run time,
 * because both methods cast to that type.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Mappers
{
    public static class RemoteInvocationDtoMapper
    {
        public static IRemoteInvocation ToDomain(this RemoteInvocationDto remoteInvocationDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var remoteInvocation = domainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocation>(remoteInvocationDto.CorrelationId);
            remoteInvocation.InjectFrom(remoteInvocationDto);
            // A null parameter list on the DTO leaves the entity's Parameters as the injection
            // left it.
            if (remoteInvocationDto.Parameters == null) return remoteInvocation;
            remoteInvocation.Parameters = new System.Collections.Generic.List<object>();
            // The cast holds because the previous line has just assigned a List of object.
            remoteInvocationDto.Parameters.ForEach(((System.Collections.Generic.List<object>)remoteInvocation.Parameters).Add);
            return remoteInvocation;
        }

        public static RemoteInvocationDto ToDto(this IRemoteInvocation remoteInvocation)
        {
            var remoteInvocationDto = new RemoteInvocationDto();
            remoteInvocationDto.InjectFrom(remoteInvocation);
            // Casting null yields null, but a non-null Parameters of any other collection type
            // makes this cast throw InvalidCastException.
            if ((System.Collections.Generic.List<object>)remoteInvocation.Parameters == null) return remoteInvocationDto;
            remoteInvocationDto.Parameters = new System.Collections.Generic.List<object>();
            ((System.Collections.Generic.List<object>)remoteInvocation.Parameters).ToList().ForEach(remoteInvocationDto.Parameters.Add);
            return remoteInvocationDto;
        }
    }
}
