/*
 * Copies each entity of a list into a newly created entity of the same type with a fresh id, for
 * the declaration cloning methods.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Declaration
{
    public static partial class DeclarationCloningExtensionMethods
    {
        private static void PopulateList<T>(IEnumerable<T> listToClone, ICollection<T> clonedList, IDomainEntitiesProvider domainEntitiesProvider) where T : ISequoiaEntity
        {
            // A null source list leaves clonedList untouched.
            if (listToClone == null)
                return;

            foreach (var entityToClone in listToClone)
            {
                var clonedEntity = domainEntitiesProvider.CreateSequoiaEntity<T>();
                clonedEntity.InjectFrom(entityToClone);
                // This must come after InjectFrom, which would otherwise copy the source's Id, so
                // the clone does not share the original's identity.
                clonedEntity.Id = GuidComb.NewComb();
                clonedList.Add(clonedEntity);
            }
        }
    }
}
