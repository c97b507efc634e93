using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation;
using CYRETIX.Sequoia.Common;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static class BusinessObjectFunctions
    {
        public static bool CheckValueExists<TBusinessObject>(object valueToCheck, string propertyToCheck, PersistenceManager manager)
            where TBusinessObject : Entity
        {
            var query = new RdbQuery(typeof(TBusinessObject), propertyToCheck, EntityQueryOp.EQ, valueToCheck);

            // Queary the DB for usercode
            var found = manager.GetEntities<TBusinessObject>(query);
            // If the supplied usercode is already in the DB return false else return true
            return found.Count == 0;
        }

        public static T Create<T>(PersistenceManager pManager)
            where T : Entity, ICyretixBusinessObject
        {
            var obj = pManager.CreateEntity<T>();

            obj[obj.PrimaryKeyName] = FensaFen.Common.EntityModel.GuidComb.NewComb();
            obj.AddToManager();

            return obj;
        }

        public static T CloneEntityValues<T>(this T originalEntity, T newEntity) where T : Entity, ICyretixBusinessObject
        {
            var entityColumns = GetEntityColumns<T>(false);

            // This is an expensive call so only do once per call
            var columnvalues = originalEntity.GetColumnValues(entityColumns);

            int colCount = 0;
            foreach (var entityColumn in entityColumns)
            {
                newEntity[entityColumn.ColumnName] = columnvalues[colCount] ?? DBNull.Value;

                colCount++;
            }

            return newEntity;
        }

        public static EntityColumn[] GetEntityColumns<T>(bool checkForPrimaryKey)
            where T : Entity, ICyretixBusinessObject
        {
            var entityColumnCollection = EntityColumn.GetEntityColumns(typeof(T));
            // WORK-AROUND: Use this ArrayList to get around problem with 
            // generic array resize operation.
            var columnList = new ArrayList();

            foreach (var t in entityColumnCollection)
            {
                // Get primary key or not key
                if (t.IsPrimaryKeyColumn)
                {
                    if (checkForPrimaryKey)
                    {
                        columnList.Add(t);
                    }
                }
                else
                {
                    if (!checkForPrimaryKey)
                    {
                        columnList.Add(t);
                    }
                }
            }

            var array = new EntityColumn[columnList.Count];

            // Copy everything into EntityColumn array and return
            columnList.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Imports a business object from one manager to another. If the entity is already
        /// in the same manager as specified in the manager parameter, the entityToImport is returned.
        /// Otherwise the entity is imported into the manager and a copy of it is returned.
        /// </summary>
        public static TBusinessObject ImportEntity<TBusinessObject>(this TBusinessObject entityToImport, PersistenceManager manager) where TBusinessObject : Entity, ICyretixBusinessObject
        {
            // See if the entity is already part of the specified manager
            if (entityToImport.PersistenceManager == manager)
            {
                return entityToImport;
            }

            manager.ImportEntities(new[] { entityToImport }, MergeStrategy.OverwriteChanges);

            return manager.GetEntity<TBusinessObject>(entityToImport.PrimaryKey);
        }

        public static bool AreRecordsTheSame(ICommonEntity businessObject1, ICommonEntity businessObject2)
        {
            return Equals(businessObject1.PrimaryKey, businessObject2.PrimaryKey);
        }

        public static bool IsBusinessObjectNull(this ICommonEntity businessObject)
        {
            return businessObject == null || businessObject.IsNullEntity;
        }

        public static bool IsBusinessObjectNotNull(this ICommonEntity businessObject)
        {
            return !IsBusinessObjectNull(businessObject);
        }

        public static string GenerateAirInventoryLinkedMasterUcr(string airportCode, string shedCode, string prefix, string master, string house, string split)
        {
            if (string.IsNullOrEmpty(airportCode)
                || string.IsNullOrEmpty(shedCode)
                || string.IsNullOrEmpty(prefix)
                || string.IsNullOrEmpty(master))
            {
                return string.Empty;
            }

            var chiefAirportCode = ChiefAirportCodeHelper.GetChiefAirportCode(airportCode);

            return !string.IsNullOrEmpty(chiefAirportCode)
                       ? CheckAndReturnMasterUcr(chiefAirportCode, shedCode, prefix, master, house, split)
                       : string.Empty;
        }

        private static string CheckAndReturnMasterUcr(string chiefAirportCode, string shedCode, string prefix, string master, string house, string split)
        {
            var result = string.Format("{0}{1}{2}{3}", chiefAirportCode, shedCode, prefix, master);

            if (string.IsNullOrEmpty(house) && string.IsNullOrEmpty(split))
            {
                return result;
            }
            
            if (!string.IsNullOrEmpty(house) && !string.IsNullOrEmpty(split))
            {
                return result + house + split;
            }

            if (!string.IsNullOrEmpty(house))
            {
                return result + house;
            }

            return result + "".PadRight(8) + split;
        }
    }
}
