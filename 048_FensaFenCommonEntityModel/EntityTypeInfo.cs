using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Data;

using FensaFen.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace FensaFen.Common.EntityModel {
	/// <summary>
    /// @exclude
    /// <para>
    /// An advanced (FensaFen internal use) class that provides an assortment
    /// of static methods that can be helpful in providing metadata about an Entity type.
    /// </para>
	/// </summary>
	public class EntityTypeInfo {

		// Dictionary of all EntityTypeInfos - paired to entity type
        static private readonly Dictionary<Type, EntityTypeInfo> msEntityTypeInfoMap = new Dictionary<Type, EntityTypeInfo>();

        private Type mEntityType;
        private DataSourceResolver mDataSourceResolver;
        private Entity mPrototypeEntity;
        private EntityTable mPrototypeEntityTable;
        private EntityColumn[] mPrimaryKeyEntityColumns;

        #region Constructors

        /// <summary>
        /// Creates an EntityTypeInfo for the specified entity type using the <see cref="DefaultDataSourceResolver"/>.
        /// </summary>
        /// <param name="pEntityType">An entity type.</param>
        public EntityTypeInfo(Type pEntityType) : this(pEntityType, DefaultDataSourceResolver) {
        }

        /// <summary>
        /// Creates an EntityTypeInfo for the specified entity type using the specified DataSourceResolver.
        /// </summary>
        /// <param name="pEntityType">An entity type.</param>
        /// <param name="pResolver">The DataSourceResolver to use.</param>
        public EntityTypeInfo(Type pEntityType, DataSourceResolver pResolver) {
            VerifyIsEntityType(pEntityType, "Cannot define EntityTypeInfo");
            mEntityType = pEntityType;
            DataSourceResolver = pResolver;
        }

        /// <summary>
        /// Creates an EntityTypeInfo for the T entity type.
        /// </summary>
        /// <typeparam name="T">An entity type.</typeparam>
        /// <returns>A new EntityTypeInfo.</returns>
        static public EntityTypeInfo Create<T>() where T : Entity {
            return new EntityTypeInfo(typeof(T));
        }

        #endregion

        #region Static Properties

        static private readonly Object msLockObject = new Object();
        static private PersistenceManager msDefaultPersistenceManager;
        static private DataSourceResolver msDefaultDataSourceResolver;

        /// <summary>
        /// A global default DataSourceResolver that is initialized to be equivalent to the 
        /// default PersistenceManager's DataSourceResolver (<see cref="DefaultPersistenceManager"/> and
        /// <see cref="PersistenceManager.DefaultManager"/>).
        /// This value is only intialized when the static <see cref="DefaultDataSourceResolver"/> 
        /// property is first called.  At this point, any changes in the PersistenceManager.DefaultManager's
        /// DataSourceResolver will not be picked up.
        /// </summary>
        static public DataSourceResolver DefaultDataSourceResolver {
            get {
                if (msDefaultDataSourceResolver == null) {
                    msDefaultDataSourceResolver = DefaultPersistenceManager.DataSourceResolver;
                }
                return msDefaultDataSourceResolver;
            }
            set {
                msDefaultDataSourceResolver = value;
            }

        }

        /// <summary>
        /// A global default PersistenceManager<br />
        /// Usage: EntityTypeInfo.DefaultPersistenceManager = myPersistenceManager
        /// </summary>
        static public PersistenceManager DefaultPersistenceManager {
            get {
                if (msDefaultPersistenceManager == null) {
                    msDefaultPersistenceManager = PersistenceManager.DefaultManager;
                }
                return msDefaultPersistenceManager;
            }
            set {
                msDefaultPersistenceManager = value;
                msDefaultDataSourceResolver = null;

            }

        }

        /// <summary>
        /// Returns the <see cref="EntityTypeInfo"/> associated with the T <see cref="Entity"/> type.
        /// The <see cref="EntityTypeInfo"/> will be created and added to the <see cref="EntityTypeInfo"/>
        /// map as needed.
        /// </summary>
        /// <typeparam name="T">The Entity type for which to create an <see cref="EntityTypeInfo"/>.</typeparam>
        /// <returns>The <see cref="EntityTypeInfo"/> object associated with the T Entity type</returns>
        /// <example><code language="CS" source="..\..\Doc\CodeSnippets\CS\CodeExamples.cs" region="CreateEntityTypeInfo" /></example>
        /// <example><code language="VB" source="..\..\Doc\CodeSnippets\VB\CodeExamples.vb" region="CreateEntityTypeInfo" /></example>
        static public EntityTypeInfo GetEntityTypeInfo<T>() where T : Entity {
            return GetEntityTypeInfo(typeof(T));
        }

        /// <summary>
        /// Returns the <see cref="EntityTypeInfo"/> associated with the specified <see cref="Entity"/> type.
        /// The <see cref="EntityTypeInfo"/> will be created and added to the <see cref="EntityTypeInfo"/>
        /// map as needed.
        /// </summary>
        /// <param name="pEntityType">The Entity type for which to create an <see cref="EntityTypeInfo"/>.</param>
        /// <returns>The <see cref="EntityTypeInfo"/> object associated with the specified Entity type</returns>
        /// <example><code language="CS" source="..\..\Doc\CodeSnippets\CS\CodeExamples.cs" region="CreateEntityTypeInfo" /></example>
        /// <example><code language="VB" source="..\..\Doc\CodeSnippets\VB\CodeExamples.vb" region="CreateEntityTypeInfo" /></example>
        static public EntityTypeInfo GetEntityTypeInfo(Type pEntityType) {
            EntityTypeInfo lEntityTypeInfo;
            lock (msLockObject) {
                if (msEntityTypeInfoMap.TryGetValue(pEntityType, out lEntityTypeInfo)) {
                    return lEntityTypeInfo;
                }
            }
            lEntityTypeInfo = new EntityTypeInfo(pEntityType, DefaultDataSourceResolver);
            SetEntityTypeInfo(lEntityTypeInfo);
            return lEntityTypeInfo;
        }

        /// <summary>
        /// Sets the <see cref="EntityTypeInfo"/> associated with the type defined in the <see cref="EntityTypeInfo.EntityType"/> property
        /// of the specified <see cref="EntityTypeInfo"/>. Any <see cref="EntityTypeInfo"/> object associated with the type defined
        /// in the <see cref="EntityTypeInfo.EntityType"/> property of the specified <see cref="EntityTypeInfo"/> will be removed
        /// and replaced with the specified <see cref="EntityTypeInfo"/> object.
        /// </summary>
        /// <param name="pEntityTypeInfo"/>The EntityTypeInfo for which the map will be set.</param>
        /// <example><code language="CS" source="..\..\Doc\CodeSnippets\CS\CodeExamples.cs" region="CreateEntityTypeInfo" /></example>
        /// <example><code language="VB" source="..\..\Doc\CodeSnippets\VB\CodeExamples.vb" region="CreateEntityTypeInfo" /></example>
        static public void SetEntityTypeInfo(EntityTypeInfo pEntityTypeInfo) {
            lock (msLockObject) {
                msEntityTypeInfoMap[pEntityTypeInfo.EntityType] = pEntityTypeInfo;
            }
        }

        /// <summary>
        /// Returns the name for a specified entity type that will be used by the Cab to expose the entity for monitor binding.
        /// </summary>
        /// <typeparam name="T">Type of entity to query/</typeparam>
        /// <returns>Name for the entity type</returns>
        static public string GetTypeName<T>() {
            return GetTypeName(typeof(T));
        }

        /// <summary>
        /// Returns the name for a specified entity type that will be used by the Cab to expose the entity for monitor binding.
        /// </summary>
        /// <param name="pEntityType">Type of entity to query</param>
        /// <returns>Name for the entity type</returns>
        static public string GetTypeName(Type pEntityType) {
            // This is the only reason we're making CommonEntities.
            return typeof(CommonEntity).IsAssignableFrom(pEntityType)
                ? ((CommonEntity)GetPrototypeEntity(pEntityType)).EntityTypeName
                : pEntityType.Name;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Determines whether or not an entity type has an id, in other words has a primary key composed of a single column.  
        /// </summary>
        /// <param name="pEntityType">Type to test</param>
        /// <returns>Indicates whether the type has an id</returns>
        static public bool GetHasId(Type pEntityType) {
            return 1 == GetPrimaryKeyEntityColumns(pEntityType).Length;
        }

        /// <summary>
        /// Determines whether or not an entity type has an integer id column, in other words has a primary key composed of a single
        /// integer or long column.  
        /// </summary>
        /// <param name="pEntityType">Type to test.</param>
        /// <returns>Indicates whether the type has an integer id.</returns>
        static public bool GetHasIntegerId(Type pEntityType) {
            // We don't use Data.Column.AutoIncrement as that's only supported for DataTables filled by
            // ADO; DataTables are not supported by FensaFen BLM.
            // This technique relies on conventions established by FensaFen.

            EntityColumn[] lPrimaryKeyColumns = GetPrimaryKeyEntityColumns(pEntityType);
            if (lPrimaryKeyColumns.Length != 1) {
                return false;
            }
            Type lColumnType = lPrimaryKeyColumns[0].DataType;
            return lColumnType == typeof(long) || lColumnType == typeof(int) || lColumnType == typeof(short);
        }

        //The following three methods are used to obtain information about declared columns after a MethodAttribute object
        //has called methodAttribute.TargetFinder.Initialize(mgr).

        static private DataColumn[] GetPrimaryKeyDataColumns(EntityTable pEntityTable) {
            return pEntityTable.PrimaryKey;
        }

        /// <summary>
        /// Returns EntityColumns that make up the primary key for a specified entity type.
        /// </summary>
        /// <param name="pEntityType">An entity type.</param>
        /// <returns>EntityColumns that together comprise the primary key of a specified entity.</returns>
        static public EntityColumn[] GetPrimaryKeyEntityColumns(Type pEntityType) {
            IList<EntityColumn> lColumns = GetEntityColumnsX(pEntityType);
            List<EntityColumn> lPrimaryKeyColumns = new List<EntityColumn>();
            foreach (EntityColumn lColumn in lColumns) {
                if (lColumn.IsPrimaryKeyColumn) {
                    lPrimaryKeyColumns.Add(lColumn);
                }
            }
            return lPrimaryKeyColumns.ToArray();
        }

        /// <summary>
        /// Returns EntityColumns that make up the primary key for the rows defined by a specific entity table.
        /// </summary>
        /// <param name="pEntityTable">An entity table.</param>
        /// <returns>EntityColumns that together comprise the primary key of a specified entity.</returns>
        static public EntityColumn[] GetPrimaryKeyEntityColumns(EntityTable pEntityTable) {
            return GetPrimaryKeyEntityColumns(pEntityTable.RowType);
        }
        #endregion

        #region Static Type verifiers

        static public void VerifyIsEntityType(Type pEntityType) {
            VerifyIsEntityType(pEntityType, null);
        }

        static public void VerifyIsEntityType(Type pEntityType, string pExceptionMessage) {
            if (!IsEntityType(pEntityType)) {
                string lMessage = string.Format("{0} is not an Entity.", pEntityType.FullName);
                if (!string.IsNullOrEmpty(pExceptionMessage)) {
                    lMessage = pExceptionMessage + ". " + lMessage;
                }
                throw new ArgumentException(lMessage);
            }
        }

        static public bool IsEntityType(Type pEntityType) {
            return typeof(Entity).IsAssignableFrom(pEntityType);
        }

        static public bool IsRdbEntityType(Type pRdbEntityType) {
            return typeof(IRdbEntity).IsAssignableFrom(pRdbEntityType);
        }

        static public void VerifyIsRdbEntityType(Type pRdbEntityType) {
            VerifyIsRdbEntityType(pRdbEntityType, null);
        }

        static public void VerifyIsRdbEntityType(Type pRdbEntityType, string pExceptionMessage) {
            if (!IsRdbEntityType(pRdbEntityType)) {
                string lMessage = string.Format("{0} is not an RdbEntity.", pRdbEntityType.FullName);
                if (!string.IsNullOrEmpty(pExceptionMessage)) {
                    lMessage = pExceptionMessage + ". " + lMessage;
                }
                throw new ArgumentException(lMessage);
            }
        }

        static public EntityTable GetPrototypeEntityTable(Type pEntityType) {
            VerifyIsEntityType(pEntityType, "Cannot determine EntityTable");
            return FensaFen.Persistence.EntityTypeInfo.GetPrototypeTable(pEntityType);
        }

        static public Entity GetPrototypeEntity(Type pEntityType) {
            VerifyIsEntityType(pEntityType, "Cannot determine EntityTable");
            return FensaFen.Persistence.EntityTypeInfo.GetPrototypeTable(pEntityType).PrototypeEntity;
        }

        static public EntityTable GetEntityTable(Type pEntityType) {
            return GetEntityTable(pEntityType, DefaultPersistenceManager);
        }

        static public EntityTable GetEntityTable(Type pEntityType, PersistenceManager pManager) {
            VerifyIsEntityType(pEntityType, "Cannot determine EntityTable");
            return pManager.GetTable(pEntityType);
        }

        static public Type GetTableRowType(DataTable pTable) {
            if (pTable is EntityTable) {
                return GetTableRowType((EntityTable)pTable);
            }
            throw new ArgumentException("Can't get RowType for table of type " + pTable.GetType().Name);
        }

        static public Type GetTableRowType(EntityTable pTable) {
            return pTable.RowType;
        }

        static public DataColumn[] EntityColumnsToDataColumns(EntityColumn[] pEntityColumns) {
            return EntityColumnsToDataColumns(pEntityColumns, DefaultPersistenceManager);
        }

        static public DataColumn[] EntityColumnsToDataColumns(EntityColumn[] pEntityColumns, PersistenceManager pManager) {
            DataSet lSet = pManager.DataSet;

            int lLen = pEntityColumns.Length;
            DataColumn[] lDataColumns = new DataColumn[lLen];
            for (int i = 0; i < lLen; i++) {
                lDataColumns[i] = pEntityColumns[i].ToDataColumn(lSet);
            }
            return lDataColumns;
        }

        static public ReadOnlyCollection<EntityColumn> GetEntityColumns(Type pEntityType) {
            VerifyIsEntityType(pEntityType);
            return GetEntityColumnsX(pEntityType);
        }

        static public ReadOnlyCollection<EntityColumn> GetEntityColumns(EntityTable pEntityTable) {
            return GetEntityColumnsX(pEntityTable.RowType);
        }

        static private ReadOnlyCollection<EntityColumn> GetEntityColumnsX(Type pEntityType) {
            return EntityColumn.GetEntityColumns(pEntityType);
        }

        static public string GetConcurrencyColumnName(Entity pEntity) {
            return GetConcurrencyColumnName(pEntity.Table);
        }


        static public string GetConcurrencyColumnName(Type pEntityType) {
            return GetConcurrencyColumnName(GetPrototypeEntityTable(pEntityType));
        }

        static public string GetConcurrencyColumnName(DataTable pEntityTable) {
            return ((EntityTable)pEntityTable).TableMappingInfo.ConcurrencyColumnName;
        }

        static public DataRowVersion GetActiveEntityVersion(Entity pEntity, bool pErrorIfFail) {
            if (pEntity.RowState == DataRowState.Deleted)
                return DataRowVersion.Original;
            if (pEntity.HasVersion(DataRowVersion.Current))
                return DataRowVersion.Current;
            if (pErrorIfFail) {
                throw new InvalidOperationException("Cannot find a valid Version for an entity of type " + pEntity.GetType().Name);
            }
            return DataRowVersion.Proposed;
        }

        #endregion

        #region Static Sql

        static public RdbKey GetRdbKey(Type pRdbEntityType) {
            return GetRdbKey(pRdbEntityType, DefaultDataSourceResolver);
        }

        static public RdbKey GetRdbKey(Type pRdbEntityType, PersistenceManager pManager) {
            return GetRdbKey(pRdbEntityType, pManager.DataSourceResolver);
        }

        static public RdbKey GetRdbKey(Type pRdbEntityType, DataSourceResolver pResolver) {
            VerifyIsRdbEntityType(pRdbEntityType, "Cannot get RdbKey");
            return (RdbKey)pResolver.GetDataSourceKey(pRdbEntityType);
        }

        static public AdoHelper GetAdoHelper(Type pRdbEntityType) {
            return GetRdbKey(pRdbEntityType).AdoHelper;
        }

        static protected RdbQuerySqlFormatter GetSqlFormatter(RdbKey pRdbKey) {
            return new RdbQuerySqlFormatter(pRdbKey.AdoHelper);
        }

        static public RdbQuerySqlFormatter GetSqlFormatter(Type pRdbEntityType) {
            VerifyIsRdbEntityType(pRdbEntityType, "Can't find SqlFormatter.");
            return new RdbQuerySqlFormatter(GetRdbKey(pRdbEntityType).AdoHelper);
        }

        static protected RdbQuerySqlFormatter GetSqlFormatter(RdbQuery pRdbQuery) {
            return GetSqlFormatter(pRdbQuery.EntityType);
        }

        static public ParameterizedSql GetParameterizedSql(RdbQuery pRdbQuery) {
            return GetSqlFormatter(pRdbQuery).BuildSqlSelect(pRdbQuery);
        }

        static public ParameterizedSql GetParameterizedSql(RdbQuery pRdbQuery, RdbKey pRdbKey) {
            return GetSqlFormatter(pRdbKey).BuildSqlSelect(pRdbQuery);
        }

        static public string GetSqlSelect(RdbQuery pRdbQuery) {
            return GetParameterizedSql(pRdbQuery).Sql;
        }

        static public string GetSqlSelect(RdbQuery pRdbQuery, RdbKey pRdbKey) {
            return GetParameterizedSql(pRdbQuery, pRdbKey).Sql;
        }

        static public string GetSqlTableName(Type pRdbEntityType) {
            return GetSqlFormatter(pRdbEntityType).QualifyTableName(pRdbEntityType);
        }

        static public string GetSqlTableName(Type pRdbEntityType, RdbKey pRdbKey) {
            return GetSqlFormatter(pRdbKey).QualifyTableName(pRdbEntityType);
        }

        static public string GetSqlColumnName(EntityColumn pEntityColumn) {
            return GetSqlFormatter(pEntityColumn.EntityType).QualifyColumnName(pEntityColumn);
        }

        static public string GetSqlColumnName(EntityColumn pEntityColumn, RdbKey pRdbKey) {
            return GetSqlFormatter(pRdbKey).QualifyColumnName(pEntityColumn);
        }

        static public string GetSqlColumnName(DataColumn pDataColumn) {
            EntityTable lEntityTable = pDataColumn.Table as EntityTable;
            if (lEntityTable == null) {
                throw new ArgumentException("DataColumn does not belong to an entity.");
            }
            return GetSqlColumnName(lEntityTable.RowType, pDataColumn.ColumnName);
        }

        static public string GetSqlColumnName(DataColumn pDataColumn, RdbKey pRdbKey) {
            EntityTable lEntityTable = pDataColumn.Table as EntityTable;
            if (lEntityTable == null) {
                throw new ArgumentException("DataColumn does not belong to an entity.");
            }
            return GetSqlColumnName(lEntityTable.RowType, pDataColumn.ColumnName, pRdbKey);
        }

        static public string GetSqlColumnName(Type pRdbEntityType, string pColumnName) {
            return GetSqlFormatter(pRdbEntityType).QualifyColumnName(pRdbEntityType, pColumnName);
        }

        static public string GetSqlColumnName(Type pRdbEntityType, string pColumnName, RdbKey pRdbKey) {
            return GetSqlFormatter(pRdbKey).QualifyColumnName(pRdbEntityType, pColumnName);
        }

        #endregion

        #region Instance Properties

        public Type EntityType {
            get {
                return mEntityType;
            }
        }

        public bool IsCompatibleEntityType(Type pEntityType) {
            return mEntityType.IsAssignableFrom(pEntityType);
        }

        public void VerifyIsCompatibleType(Type pEntityType, string pExceptionMessage) {
            if (!IsCompatibleEntityType(pEntityType)) {
                throw new ArgumentException(string.Format("{0}. '{1}' is not compatible with '{2}'.", pExceptionMessage, pEntityType.FullName, mEntityType.FullName));
            }
        }

        public bool IsRdbEntity {
            get {
                return IsRdbEntityType(mEntityType);
            }
        }

        public EntityTable EntityTable {
            get {
                return GetEntityTable(mEntityType);
            }
        }

        public EntityTable PrototypeEntityTable {
            get {
                if (mPrototypeEntityTable == null) {
                    mPrototypeEntityTable = FensaFen.Persistence.EntityTypeInfo.GetPrototypeTable(mEntityType);
                }
                return mPrototypeEntityTable;
            }
        }

        public Entity PrototypeEntity {
            get {
                if (mPrototypeEntity == null) {
                    mPrototypeEntity = (Entity)PrototypeEntityTable.NewRow();
                }
                return mPrototypeEntity;
            }
        }

        public string ConcurrencyColumnName {
            get {
                return GetConcurrencyColumnName(PrototypeEntityTable);
            }
        }

        public DataSourceResolver DataSourceResolver {
            get {
                if (mDataSourceResolver == null) {
                    mDataSourceResolver = DefaultDataSourceResolver;
                }
                return mDataSourceResolver;
            }
            set {
                mDataSourceResolver = value;
                mEntityDataSourcKey = null;
            }
        }

        public bool HasId {
            get {
                return GetHasId(mEntityType);
            }
        }

        public bool HasIntegerId {
            get {
                return GetHasIntegerId(mEntityType);
            }
        }

        public bool HasAutoIncrementPrimaryKey {
            get {
                return PrototypeEntityTable.HasAutoIncrementPrimaryKey;
            }
        }

        public EntityColumn[] PrimaryKeyEntityColumns {
            get {
                if (mPrimaryKeyEntityColumns == null) {
                    mPrimaryKeyEntityColumns = GetPrimaryKeyEntityColumns(mEntityType);
                }
                return mPrimaryKeyEntityColumns;
            }
        }

        public RdbKey EntityRdbKey {
            get {
                RdbKey lRdbKey = DataSourcKey as RdbKey;
                if (lRdbKey != null) {
                    return lRdbKey;
                }
                throw new InvalidOperationException(mEntityType.FullName + " does not have an RdbKey.");
            }
        }

        public AdoHelper AdoHelper {
            get {
                return EntityRdbKey.AdoHelper;
            }
        }

        public string SqlTableName {
            get {
                return GetSqlTableName(mEntityType, EntityRdbKey);
            }
        }

        public string SqlColumnName(EntityColumn pEntityColumn) {
            return GetSqlColumnName(pEntityColumn, EntityRdbKey);
        }

        public string SqlColumnName(DataColumn pDataColumn) {
            return GetSqlColumnName(pDataColumn, EntityRdbKey);
        }

        public string SqlColumnName(string pColumnName) {
            return GetSqlColumnName(mEntityType, pColumnName, EntityRdbKey);
        }

        #endregion

        #region Mulitplicity

        private IDataSourceKey mEntityDataSourcKey = null;
        public IDataSourceKey DataSourcKey {
            get {
                if (mEntityDataSourcKey == null) {
                    DataSourceResolver lDataSourceResolver = DataSourceResolver;
                    mEntityDataSourcKey = lDataSourceResolver.GetDataSourceKey(mEntityType);
                }
                return mEntityDataSourcKey;
            }
            protected set {
                mEntityDataSourcKey = value;
            }
        }

        public ICollection<EntityRelation> Relations {
            get {
                return GetRelations(mEntityType);
            }
        }

        public ICollection<EntityRelationLink> ChildRelationLinks {
            get {
                return GetChildRelationLinks(mEntityType);
            }
        }

        public ICollection<EntityRelationLink> ParentRelationLinks {
            get {
                return GetParentRelationLinks(mEntityType);
            }
        }

        #endregion

        #region Static Multiplicity

        static public ICollection<EntityRelation> GetRelations(Type pEntityType) {
            VerifyIsEntityType(pEntityType, "cannot get its EntityRelations.");
            ICollection<EntityRelation> lRelations = EntityRelation.GetEntityRelations();
            if (lRelations.Count == 0) {
                EntityRelation.InitializeEntityRelations(pEntityType.Assembly);
                lRelations = EntityRelation.GetEntityRelations();
            }
            List<EntityRelation> lTypeRelations = new List<EntityRelation>();
            foreach (EntityRelation lRelation in lRelations) {
                if (lRelation.ParentType == pEntityType || lRelation.ChildType == pEntityType) {
                    lTypeRelations.Add(lRelation);
                }
            }
            return lTypeRelations;
        }

        static private ICollection<EntityRelationLink> GetRelationLinks(Type pEntityType, QueryDirection pDirection) {
            ICollection<EntityRelation> lRelations = GetRelations(pEntityType);
            List<EntityRelationLink> lLinks = new List<EntityRelationLink>();
            foreach (EntityRelation lRelation in lRelations) {
                if (pDirection == QueryDirection.To) {
                    if (lRelation.ParentType == pEntityType) {
                        lLinks.Add(lRelation.ToChild);
                    }
                } else {
                    if (lRelation.ChildType == pEntityType) {
                        lLinks.Add(lRelation.ToParent);
                    }
                }
            }
            return lLinks;
        }

        static public ICollection<EntityRelationLink> GetChildRelationLinks(Type pEntityType) {
            return GetRelationLinks(pEntityType, QueryDirection.To);
        }

        static public ICollection<EntityRelationLink> GetParentRelationLinks(Type pEntityType) {
            return GetRelationLinks(pEntityType, QueryDirection.From);
        }

        #endregion
    }
}
