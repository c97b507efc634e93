/*
 * Extension that copies an entity into the given persistence manager and then resets the audit
 * fields on the copy.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    internal static class BusinessObjectHelperFunctions
    {
        internal static T CloneObject<T>(this T originalObject, PersistenceManager persistenceManager)
            where T : Entity, ICyretixBusinessObject
        {
            var objectClone = BusinessObjectFunctions.Create<T>(persistenceManager);
            BusinessObjectFunctions.CloneEntityValues<T>(originalObject, objectClone);
            // The reset applies only to IEditableEntity types, and other types keep every copied
            // value; the copy gets CreatedOn set to now, an empty Guid as CreatedBy and no
            // modification details.
            ClearEditableValues(objectClone as IEditableEntity);
            return objectClone;
        }

        private static void ClearEditableValues(IEditableEntity entity)
        {
            if (entity == null) { return; }

            entity.CreatedBy = System.Guid.Empty;
            entity.CreatedOn = System.DateTime.Now;
            entity.ModifiedBy = null;
            entity.ModifiedOn = null;
        }
    }
}
