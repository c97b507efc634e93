/*
 * Holds a serializable reference to a business object: its type's assembly-qualified name, its
 * Guid key and the name of its primary key column. Either Create overload fills the three values,
 * and the private constructor leaves no other way to build one. GetBusinessObject later uses the
 * values to query a PersistenceManager for the matching entity.
 */
using System;
using FensaFen.Persistence; 
using FensaFen.Persistence.Rdb;
using FensaFen.Util; 
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    [DataContract]
    public class BusinessObjectSummary
    {
        private BusinessObjectSummary()
        {
        }

        [DataMember] 
        public string BusinessObjectType { get; private set; }
        [DataMember]
        public Guid Id { get; private set;}
        [DataMember]
        public string PrimaryKeyName { get; private set; }

        #region Create

        public static BusinessObjectSummary Create(CYRETIXBusinessObject businessObject)
        {
            var summary = new BusinessObjectSummary();
            summary.Populate(businessObject);
            return summary;
        }
    
        /// <summary>
        /// Builds a summary without loading the object. The type must derive from
        /// CYRETIXBusinessObject, and the base type itself is rejected. PrimaryKeyName comes from
        /// the first primary key column found and stays null if there is none.
        /// </summary>
        public static BusinessObjectSummary Create(Guid primaryKey, Type businessObjectType)
        {
            if (!businessObjectType.IsSubclassOf(typeof(CYRETIXBusinessObject)))
            {
                throw new ArgumentException("businessObjectType");
            }

            var summary = new BusinessObjectSummary();
            summary.BusinessObjectType = businessObjectType.AssemblyQualifiedName;
            summary.Id = primaryKey;
                
            foreach (EntityColumn ec in EntityColumn.GetEntityColumns(businessObjectType))
            {
                if (ec.IsPrimaryKeyColumn)
                {
                    summary.PrimaryKeyName = ec.ColumnName;
                    break;
                }
            }

            return summary;
        }

        #endregion

        private void Populate(CYRETIXBusinessObject businessObject)
        {
            if (businessObject == null)
            {
                throw new ArgumentNullException("businessObject");
            }

            this.BusinessObjectType = businessObject.GetType().AssemblyQualifiedName;
            // The primary key value must be a Guid; any other boxed type makes this cast throw.
            this.Id = (Guid)businessObject[businessObject.PrimaryKeyName];
            this.PrimaryKeyName = businessObject.PrimaryKeyName;
        }

        public CYRETIXBusinessObject GetBusinessObject(PersistenceManager persistenceManager)
        {
            if (persistenceManager == null)
            {
                throw new ArgumentNullException("persistenceManager");
            }

            // Resolves the stored type name and looks the entity up by key equality. The as cast
            // yields null if the result is not a CYRETIXBusinessObject.
            RdbQuery query = new RdbQuery(Type.GetType(this.BusinessObjectType), PrimaryKeyName, EntityQueryOp.EQ, Id);
            return persistenceManager.GetEntity(query) as CYRETIXBusinessObject;
        }

    }
}
