using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// Cached version of <see cref="EntityRelation"/> objects.
    /// </summary>
    public sealed class EntityRelationsCache : IEntityRelationsCache
    {
        #region Interface

        /// <summary>
        /// Retrieves a singleton instance of the <see cref="EntityRelationsCache"/> class.
        /// </summary>
        public static EntityRelationsCache Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Gets the collection of <see cref="EntityRelation"/>s stored here.
        /// </summary>
        public IList<EntityRelation> Relations { get; private set; }

        #endregion

        #region Construction

        /// <summary>
        /// A single instance of the <see cref="EntityRelationsCache"/>class.
        /// </summary>
        private static readonly EntityRelationsCache m_Instance = new EntityRelationsCache();

        /// <summary>
        /// Private constructor - loads all known relations.
        /// </summary>
        private EntityRelationsCache()
        {
            Relations = new List<EntityRelation>();

            // Add all the known relations from our constants file:
            foreach (FieldInfo fieldInfo in typeof(EntityRelations).GetFields())
            {
                var item = (EntityRelation)fieldInfo.GetValue(typeof(EntityRelation));
                Relations.Add(item);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Get <see cref="EntityRelation"/> object based on names of parent and child entities if present.
        /// </summary>
        /// <param name="parentEntityName">First Entity Name - must correspond to an entity type name (e.g. SchoolOrder).</param>
        /// <param name="childEntityName">Second Entity Name - must correspond to an entity type name (e.g. SchoolAccount).</param>
        /// <returns>An <see cref="EntityRelation"/> if one is available, else null.</returns>
        public EntityRelation GetEntityRelation(string parentEntityName, string childEntityName)
        {
            return GetEntityRelationFromList(parentEntityName, childEntityName);
        }

        /// <summary>
        /// Get <see cref="EntityRelation"/> object based on names of parent and child entities if present.
        /// </summary>
        /// <param name="parentEntityName">First Entity Name - must correspond to an entity type name (e.g. SchoolOrder).</param>
        /// <param name="childEntityName">Second Entity Name - must correspond to an entity type name (e.g. SchoolAccount).</param>
        /// <returns>An <see cref="EntityRelation"/> if one is available, else null.</returns>		
        private EntityRelation GetEntityRelationFromList(string parentEntityName, string childEntityName)
        {
            EntityRelation entityRelation = GetEntityRelationByType(parentEntityName, childEntityName);
            if (entityRelation != null) return entityRelation;

            IEnumerable<EntityRelation> res =
                Relations.Where(
                    c =>
                    c.ParentRelationPropertyName == parentEntityName && c.ChildRelationPropertyName == childEntityName ||
                    c.ParentRelationPropertyName == childEntityName && c.ChildRelationPropertyName == parentEntityName);

            return res.Count() > 0 ? res.First() : null;
        }

        /// <summary>
        /// Get <see cref="EntityRelation"/> object based on names of parent and child entities if present.
        /// </summary>
        /// <param name="parentEntityName">First Entity Name - must correspond to an entity type name (e.g. SchoolOrder).</param>
        /// <param name="childEntityName">Second Entity Name - must correspond to an entity type name (e.g. SchoolAccount).</param>
        /// <returns>An <see cref="EntityRelation"/> if one is available, else null.</returns>		
        private EntityRelation GetEntityRelationByType(string parentEntityName, string childEntityName)
        {
            try
            {
                Type parentType = GetTypeFromString(parentEntityName);
                Type childType = GetTypeFromString(childEntityName);

                IEnumerable<EntityRelation> res =
                    Relations.Where(
                        c =>
                        c.ParentType == parentType && c.ChildType == childType ||
                        c.ParentType == childType && c.ChildType == parentType);

                return res.Count() > 0 ? res.First() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Get a <see cref="Type"/> object instance by its name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <returns>A <see cref="Type"/> object if one matches the string passed, otherwise null.</returns>
        private static Type GetTypeFromString(string typeName)
        {
            return Type.GetType("CYRETIX.Sequoia.BusinessObjectModel." + typeName + ", " + typeof(Declaration).Assembly.FullName, false);
        }

        #endregion
    }
}
