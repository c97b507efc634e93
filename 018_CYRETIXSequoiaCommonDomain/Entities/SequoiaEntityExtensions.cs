/*
 * Tests whether an entity identifier names a given entity type by comparing its EntityType text
 * with an interface name taken from a newly created instance.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.Entities
{
    public static class SequoiaEntityExtensions
    {
        public static bool IsEntityOfType<TSequoiaEntityType>(
            this IEntityIdentifier entity,
            IDomainEntitiesProvider domainEntitiesProvider)
            where TSequoiaEntityType : ISequoiaEntity
        {
            // Picks the first interface of the instance that itself extends ISequoiaEntity, so
            // ISequoiaEntity alone never matches. Only the short name is compared, ignoring case.
            // First throws if there is no such interface.
            return domainEntitiesProvider
                .CreateSequoiaEntity<TSequoiaEntityType>().GetType()
                .GetInterfaces()
                .First(x => x.GetInterfaces().Any(y => y == typeof(ISequoiaEntity))).Name
                .Equals(entity.EntityType, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
