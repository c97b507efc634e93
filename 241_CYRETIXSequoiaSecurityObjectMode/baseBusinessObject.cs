namespace CYRETIX.Sequoia.SecurityObjectModel
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    #endregion

    /// <summary>
    /// Business Functions for CYRETIX.Sequoia.SecurityObjectModel
    /// </summary>
    // ReSharper disable InconsistentNaming
    public static class BusinessObjectFunctions
        // ReSharper restore InconsistentNaming
    {
        #region Public Methods

        /// <summary>
        /// Determines if the value exists as a non-null record using the specified value and property
        /// </summary>
        /// <typeparam name="TBusinessObject">Interface defining the object being checked</typeparam>
        /// <param name="valueToCheck">Value being checked</param>
        /// <param name="propertyToCheck">Property being checked</param>
        /// <param name="manager">Persistence manager</param>
        /// <returns>True if unique, false otherwise</returns>
        // ReSharper disable InconsistentNaming
        public static bool CheckValueExists<TBusinessObject>(
            object valueToCheck, string propertyToCheck, PersistenceManager manager)
            where TBusinessObject : Entity
        // ReSharper restore InconsistentNaming
        {
            var query = new RdbQuery(typeof (TBusinessObject), propertyToCheck, EntityQueryOp.EQ, valueToCheck);

            return manager.GetEntities<TBusinessObject>(query).Count == 0;
        }

        #region CyretixBusinessObject

        /// <summary>
        /// This method creates a new business object using the type parameter of T.  The persistence manager also needs to be passed in.
        /// This method will create the object, assign a random GUID to the PK and add it to the manager.
        /// </summary>
        /// <typeparam name="T">Type of business object</typeparam>
        /// <param name="pManager">Persistence Manager</param>
        /// <returns>Returns the new business object</returns>
        // ReSharper disable InconsistentNaming
        public static T Create<T>(PersistenceManager pManager)
            // ReSharper restore InconsistentNaming
            where T : Entity, ICyretixBusinessObject
        {
            var bo = pManager.CreateEntity<T>();

            bo[bo.PrimaryKeyName] = CYRETIX.Common.GuidComb.NewComb();

            bo.AddToManager();

            return bo;
        }

        /// <summary>
        /// Clone all the ORIGINAL entity data (not the current entity which can have changes) to a new entity
        /// This will clone the same entity type
        /// </summary>
        /// <typeparam name="T">Business object type that needs to be cloned</typeparam>
        /// <param name="originalEntity">This is the business object entity with the ORIGINAL values to use as the template source for the clone</param>
        /// <param name="newEntity">This is the business object entity that use shave the new values as it's being cloned</param>
        /// <returns>Entity with the new values with all the values from the original (except the Primary Key)</returns>
        // ReSharper disable InconsistentNaming
        public static T CloneEntityValues<T>(T originalEntity, T newEntity)
            where T : Entity, ICyretixBusinessObject
        // ReSharper restore InconsistentNaming
        {
            var columns = GetEntityColumns<T>(false);

            var originalValues = originalEntity.GetColumnValues(columns);

            int i = 0;

            foreach (EntityColumn columnName in columns)
            {
                newEntity[columnName.ColumnName] = originalValues[i] ?? DBNull.Value;

                i++;
            }

            return newEntity;
        }

        /// <summary>
        /// Imports the entity.  This method imports an entity into the manager for the PM the user specified
        /// </summary>
        /// <typeparam name="TBusinessObject">This is a business object the implements ICyretixBusinessObject</typeparam>
        /// <param name="entityToImport">Entity to import into the manager</param>
        /// <param name="manager">Manager that the entity needs to be imported into</param>
        /// <returns>Type of TBusinessObject in TIME for the same previously AttachedManager</returns>
        // ReSharper disable InconsistentNaming
        public static TBusinessObject ImportEntity<TBusinessObject>(
            TBusinessObject entityToImport, PersistenceManager manager)
            // ReSharper restore InconsistentNaming
            where TBusinessObject : Entity, ICyretixBusinessObject
        {
            if (entityToImport.PersistenceManager == manager)
            {
                return entityToImport;
            }

            manager.ImportEntities(new[] {entityToImport}, MergeStrategy.OverwriteChanges);

            return manager.GetEntity<TBusinessObject>(entityToImport.PrimaryKey);
        }

        #endregion

        #region EntityColumn

        /// <summary>
        /// This function will get all the entity columns based on the type passed into the function and
        /// the primary key flag passed in as the second parameter
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="checkForPrimaryKey">Determines whether the columns with primary keys will or won't be returned in the array</param>
        /// <returns>Returns an array of EntityColumns</returns>
        // ReSharper disable InconsistentNaming
        public static EntityColumn[] GetEntityColumns<T>(bool checkForPrimaryKey)
            // ReSharper restore InconsistentNaming
            where T : Entity, ICyretixBusinessObject
        {
            ReadOnlyCollection<EntityColumn> columns = EntityColumn.GetEntityColumns(typeof (T));

            var returnColumns = new System.Collections.ArrayList();

            foreach (EntityColumn column in columns)
            {
                if (column.IsPrimaryKeyColumn)
                {
                    if (checkForPrimaryKey)
                    {
                        returnColumns.Add(column);
                    }
                }
                else if (!checkForPrimaryKey)
                {
                    returnColumns.Add(column);
                }
            }

            var columnsToReturn = new EntityColumn[returnColumns.Count];

            returnColumns.CopyTo(columnsToReturn, 0);

            return columnsToReturn;
        }

        #endregion

        #region GVEntityModelBase

        /// <summary>
        /// Compare Ids of one GV entity to Ids of another GV entity
        /// </summary>
        /// <param name="businessObject1">GV entity 1</param>
        /// <param name="businessObject2">GV entity 2</param>
        /// <returns>True if the same record, false otherwise</returns>
        public static bool AreRecordsTheSame(ICommonEntity businessObject1, ICommonEntity businessObject2)
        {
            return Equals(businessObject1.PrimaryKey, businessObject2.PrimaryKey);
        }

        /// <summary>
        /// Validate if a GV compound entity still has no column values
        /// </summary>
        /// <param name="businessObject">Entity to check</param>
        /// <returns>True if null, false otherwise</returns>
        public static bool IsBusinessObjectNull(ICommonEntity businessObject)
        {
            return businessObject == null || businessObject.IsNullEntity;
        }

        #endregion

        #region AirInventory

        #region Master UCR Methods

        /// <summary>
        /// Generates the air inventory linked master ucr.  
        /// </summary>
        /// <param name="airportCode">The airport code.</param>
        /// <param name="shedCode">The shed code.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="master">The master.</param>
        /// <param name="house">The house.</param>
        /// <param name="split">The split.</param>
        /// <returns>Returns an UCR - A string of the MasterUcr, and the ChiefAirportCode, ShedCode, Prefix and Master.  The house and split are optional.</returns>
        public static string GenerateAirInventoryLinkedMasterUcr(
            string airportCode, string shedCode, string prefix, string master, string house, string split)
        {
            if (string.IsNullOrEmpty(airportCode) || string.IsNullOrEmpty(shedCode) || string.IsNullOrEmpty(prefix) ||
                string.IsNullOrEmpty(master))
            {
                return string.Empty;
            }

            string chiefAirportCode = ChiefAirportCodeHelper.GetChiefAirportCode(airportCode);

            if (!string.IsNullOrEmpty(chiefAirportCode))
            {
                return CheckAndReturnMasterUcr(chiefAirportCode, shedCode, prefix, master, house, split);
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks the and return Master Ucr
        /// </summary>
        /// <param name="chiefAirportCode">The chief airport code</param>
        /// <param name="shedCode">The shed code</param>
        /// <param name="prefix">The prefix</param>
        /// <param name="master">The master</param>
        /// <param name="house">The house</param>
        /// <param name="split">The split</param>
        /// <returns>Returns an UCR - A string of the MasterUcr, and the ChiefAirportCode, ShedCode, Prefix and Master.  The house and split are optional.</returns>
        private static string CheckAndReturnMasterUcr(
            string chiefAirportCode, string shedCode, string prefix, string master, string house, string split)
        {
            string masterUcr;

            masterUcr = string.Format("{0}{1}{2}{3}", chiefAirportCode, shedCode, prefix, master);

            if (string.IsNullOrEmpty(house) && string.IsNullOrEmpty(split))
            {
                return masterUcr;
            }

            if (!string.IsNullOrEmpty(house) && !string.IsNullOrEmpty(split))
            {
                return masterUcr + house + split;
            }

            if (!string.IsNullOrEmpty(house))
            {
                return masterUcr + house;
            }

            return masterUcr + " ".PadRight(8) + split;
        }

        #endregion Master UCR Methods

        #endregion AirInventory

        #endregion Public Methods
    }
}
