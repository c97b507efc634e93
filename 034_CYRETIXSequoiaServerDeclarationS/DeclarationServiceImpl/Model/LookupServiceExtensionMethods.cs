/*
 * Fetches one lookup entity by primary key and returns it as a DTO, or the default of TReturnType
 * when nothing matches. The first match is converted by DomainToDtoConverter and cast through
 * object, so a mismatched type throws InvalidCastException.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    internal static class LookupServiceExtensionMethods
    {
        public static TReturnType GetLookup<TReturnType, TSequoiaEntityType>(this ISequoiaEntityLookupService lookupService, Guid primaryKey) where TSequoiaEntityType : ISequoiaEntity
        {
            // ToArray runs the query once, so Any and First read the same results.
            var results = lookupService.Lookup(typeof(TSequoiaEntityType), new SequoiaQuery(string.Format("Id = '{0}'", primaryKey))).ToArray();
            if (!results.Any())
                return default(TReturnType);
            else
                return (TReturnType)(object)DomainToDtoConverter.GetDtoFromDomain(results.Cast<TSequoiaEntityType>().First());

        }
    }
}
