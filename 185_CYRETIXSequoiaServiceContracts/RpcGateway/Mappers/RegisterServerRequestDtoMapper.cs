/*
 * Converts between the registered-server domain entity and two DTO shapes, the registration
 * request and the registered-server listing. Each method creates or instantiates the target,
 * copies same-named properties with ValueInjecter, and then replaces the contract list with a
 * fresh copy. That way the source and target never share one list instance. A null source list
 * skips the copy and returns the target as the injection left it.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Mappers
{
    public static class RegisterServerRequestDtoMapper
    {
        public static IRegisteredServer ToDomain(this RegisterServerRequestDto registerServerRequestDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The organisation id becomes the entity's id, so the same organisation always maps to
            // the same identity.
            var registeredServer = domainEntitiesProvider.CreateSequoiaEntity<IRegisteredServer>(registerServerRequestDto.OrganisationId);
            registeredServer.InjectFrom(registerServerRequestDto);
            // With no contracts in the request, the entity keeps whatever the injection gave it.
            if (registerServerRequestDto.Contracts == null) return registeredServer;
            // A new list is built so that later changes to the DTO's list do not reach the entity.
            registeredServer.Contracts = new System.Collections.Generic.List<string>();
            registerServerRequestDto.Contracts.ForEach(registeredServer.Contracts.Add);
            return registeredServer;
        }

        public static RegisterServerRequestDto ToDto(this IRegisteredServer registeredServer)
        {
            var registerServerRequestDmi = new RegisterServerRequestDto();
            registerServerRequestDmi.InjectFrom(registeredServer);
            if (registeredServer.Contracts == null) return registerServerRequestDmi;
            registerServerRequestDmi.Contracts = new System.Collections.Generic.List<string>();
            // ToList takes a snapshot of the entity's contracts, which are then appended one by
            // one in order.
            registeredServer.Contracts.ToList().ForEach(registerServerRequestDmi.Contracts.Add);
            return registerServerRequestDmi;
        }


        /// <summary>
        /// Builds the listing DTO; any same-named property the entity has, such as an organisation
        /// name, is copied by the injection.
        /// </summary>
        public static RegisteredServerDto ToRegisteredServerDto(this IRegisteredServer registeredServer)
        {
            var registeredServerDto = new RegisteredServerDto();
            registeredServerDto.InjectFrom(registeredServer);
            if (registeredServer.Contracts == null) return registeredServerDto;
            registeredServerDto.Contracts = new System.Collections.Generic.List<string>();
            registeredServer.Contracts.ToList().ForEach(registeredServerDto.Contracts.Add);
            return registeredServerDto;
        }

        /// <summary>
        /// Turns a listing DTO back into an entity keyed by its organisation id, with a copied
        /// contract list.
        /// </summary>
        public static IRegisteredServer ToDomain(this RegisteredServerDto registeredServerDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var registeredServer = domainEntitiesProvider.CreateSequoiaEntity<IRegisteredServer>(registeredServerDto.OrganisationId);
            registeredServer.InjectFrom(registeredServerDto);
            if (registeredServerDto.Contracts == null) return registeredServer;
            registeredServer.Contracts = new System.Collections.Generic.List<string>();
            registeredServerDto.Contracts.ForEach(registeredServer.Contracts.Add);
            return registeredServer;
        }
    }
}
