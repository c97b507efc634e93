// Written for the build: IsNull(), which 186 (UkcinvEdlPopulator) and 221 (the job builders) call on entities with
// `using CYRETIX.Sequoia.BusinessObjectModel;` and no file of the first commit holds.
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static class EntityExtensions
    {
        /// <summary>
        /// True when there is no entity: a null reference (FirstOrDefault found none) or FensaFen's null entity (a relation with no row behind it).
        /// </summary>
        public static bool IsNull(this Entity entity)
        {
            return entity == null || entity.IsNullEntity;
        }
    }
}
