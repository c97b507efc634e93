using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents the 'Gateway' DataTable that holds the typed RDB DataRows used to represent Gateway entities.
    /// </summary> 
    [Serializable()]
    [BindingBrowsable(false)]
    public class GatewayDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mGatewayIDColumn;
        private DataColumn mGatewayNameColumn;
        private DataColumn mIsAirColumn;
        private DataColumn mIsOceanColumn;
        private DataColumn mRowVersionColumn;
       
        /// <summary>
        /// This constructor is used by the DataTable.Clone method which is used to create a new instance (empty) of a DataTable with the same schema. 
        /// </summary> 
        public GatewayDataTable()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GatewayDataTable" /> class.
        /// </summary>
        /// <param name="pInfo">Returns a populated <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with the data needed to deserialize the target object.</param>
        /// <param name="pContext">Destination for this serialization (see <see cref="T:System.Runtime.Serialization.StreamingContext" />).</param>
        protected GatewayDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }


        /// <summary>
        /// Creates a new <see cref="T:System.Data.DataRow" /> instance based on the specified <see cref="T:System.Data.DataRowBuilder" />.
        /// </summary>
        /// <param name="pRowBuilder">The row builder to use to create a new DataRow instance.</param>
        /// <returns>
        /// A typed DataRow.
        /// </returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new Gateway(pRowBuilder);
        }

        /// <summary>
        /// Gets the type for the typed DataRow for which this table is designed.
        /// </summary>
        /// <returns></returns>
        protected override Type GetRowType()
        {
            return typeof(Gateway);
        }

        /// <summary>
        /// Gets the name of the Connection where this table's database schema can be found.
        /// </summary>
        /// <value>The name of the data source key.</value>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s GatewayID <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn GatewayIDColumn
        {
            get
            { 
                if (this.mGatewayIDColumn != null)
                { 
                    return this.mGatewayIDColumn; 
                } 

                this.mGatewayIDColumn = this.GetColumn("GatewayID", true); 
                return this.mGatewayIDColumn; 
            } 
        } 

        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s GatewayName <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn GatewayNameColumn
        {
            get
            { 
                if (this.mGatewayNameColumn != null)
                { 
                    return this.mGatewayNameColumn; 
                } 

                this.mGatewayNameColumn = this.GetColumn("GatewayName", true); 
                return this.mGatewayNameColumn; 
            } 
        } 

        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s IsAir <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn IsAirColumn
        {
            get
            { 
                if (this.mIsAirColumn != null)
                { 
                    return this.mIsAirColumn; 
                } 

                this.mIsAirColumn = this.GetColumn("IsAir", true); 
                return this.mIsAirColumn; 
            } 
        } 

        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s IsOcean <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn IsOceanColumn
        {
            get
            { 
                if (this.mIsOceanColumn != null)
                { 
                    return this.mIsOceanColumn; 
                } 

                this.mIsOceanColumn = this.GetColumn("IsOcean", true); 
                return this.mIsOceanColumn; 
            } 
        } 

        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s RowVersion <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn RowVersionColumn
        {
            get
            { 
                if (this.mRowVersionColumn != null)
                { 
                    return this.mRowVersionColumn; 
                } 

                this.mRowVersionColumn = this.GetColumn("RowVersion", true); 
                return this.mRowVersionColumn; 
            } 
        } 

        /// <summary>
        /// Create the ADO.NET Mappings between this DataTable and its corresponding SourceTable.
        /// </summary>
        /// <returns>RdbTableMappingInfo</returns>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo tableMappingInfo =
                    new RdbTableMappingInfo(this) // The DataTable
                    { 
                        SourceOwnerName = "System", // SourceTable Owner
                        SourceTableName = "Gateway", // SourceTable Name
                    };
 
            tableMappingInfo.ConcurrencyColumnName = ""; 
            tableMappingInfo.SourceColumnNames = "*";
            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings; 
            columnMappings.Clear(); 
            columnMappings.Add("GatewayID", "GatewayID"); 
            columnMappings.Add("GatewayName", "GatewayName"); 
            columnMappings.Add("IsAir", "IsAir"); 
            columnMappings.Add("IsOcean", "IsOcean"); 
            columnMappings.Add("RowVersion", "RowVersion"); 
 
            return tableMappingInfo; 
        } 
         
        /// <summary>
        /// Updates the ADO.NET column mappings between this DataTable and its corresponding SourceTable
        /// </summary>
        protected override void UpdateTableMappingInfo() 
        { 
            base.UpdateTableMappingInfo(); 
        } 
         
        /// <summary>
        /// Initialize the Caption property of each column for the <see cref="T:System.Data.DataTable" /> . 
        /// </summary> 
        public override void InitColumnProperties() 
        { 
            base.InitColumnProperties(); 
            this.GatewayIDColumn.Caption = "GatewayID"; 
            this.GatewayNameColumn.Caption = "GatewayName"; 
            this.IsAirColumn.Caption = "IsAir"; 
            this.IsOceanColumn.Caption = "IsOcean"; 
            this.RowVersionColumn.Caption = "RowVersion"; 
        } 
    } 
 
    /// <summary>
    /// Represents a row in the 'Gateway' DataTable or a Typed RDB DataRow used to represent a Gateway entity.
    /// </summary> 
    [Serializable()]
    public abstract partial class GatewayDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="GatewayDataRow" /> class.
        /// </summary>
        /// <param name="pRowBuilder">The <see cref="T:System.Data.DataRowBuilder" /> instance from which to initialize the typed DataRow.</param>
        protected GatewayDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the typed <see cref="T:GatewayTable" />, representing a collection of <see cref="GatewayDataRow"/>.
        /// </summary>
        /// <value>The <see cref="GatewayDataTable" /> that represent a strongly typed collection of <see cref="Gateway">Gateways</see>.</value>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public GatewayDataTable TypedTable
        {
            get { return ((GatewayDataTable)(this.Table)); }
        }

        /// <summary>
        /// Returns the Type for the typed DataTable.
        /// </summary>
        /// <returns>The <see cref="Type"/> of a typed DataTable.</returns>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(GatewayDataTable);
        }

        /// <summary>
        /// A SQL Where Clause containg the WHERE keyword.
        /// </summary>
        /// <remarks>Inheritors should override this to add a Where clause for supported entities.</remarks>
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Whether to have the SELECT include the Distinct key word. 
        /// </summary>
        /// <remarks>Inheritors should override this to force a DISTINCT statement for supported entities.</remarks> 
        [BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual Boolean ForceSqlDistinct
        {
            get { return false; }
        }

        #region Enum Access Methods
        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway CCSUK()
        {
            return CCSUK(PersistenceManager.DefaultManager);
        }

        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway CCSUK(PersistenceManager pManager)
        {
            return (CYRETIX.Sequoia.BusinessObjectModel.Gateway)pManager.GetEntity(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway),"a14be7fa-ee1b-49c3-a1c5-9a9d01017a21", true));
        }
        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway MCP()
        {
            return MCP(PersistenceManager.DefaultManager);
        }

        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway MCP(PersistenceManager pManager)
        {
            return (CYRETIX.Sequoia.BusinessObjectModel.Gateway)pManager.GetEntity(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway),"ba8d8cf7-6b36-45ae-ad1f-9a9d0101865c", true));
        }
        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway CNS()
        {
            return CNS(PersistenceManager.DefaultManager);
        }

        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway CNS(PersistenceManager pManager)
        {
            return (CYRETIX.Sequoia.BusinessObjectModel.Gateway)pManager.GetEntity(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway),"64ce8f31-1d53-480d-8730-9a9d010194a8", true));
        }
        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway Email()
        {
            return Email(PersistenceManager.DefaultManager);
        }

        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway Email(PersistenceManager pManager)
        {
            return (CYRETIX.Sequoia.BusinessObjectModel.Gateway)pManager.GetEntity(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway),"5a46bfad-d52f-40e9-b543-9a9d01019f18", true));
        }
        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway NCTS()
        {
            return NCTS(PersistenceManager.DefaultManager);
        }

        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway NCTS(PersistenceManager pManager)
        {
            return (CYRETIX.Sequoia.BusinessObjectModel.Gateway)pManager.GetEntity(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway),"a93dc893-1489-4042-a79a-9a9d0101a95e", true));
        }
        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway Drabenix()
        {
            return Drabenix(PersistenceManager.DefaultManager);
        }

        public static CYRETIX.Sequoia.BusinessObjectModel.Gateway Drabenix(PersistenceManager pManager)
        {
            return (CYRETIX.Sequoia.BusinessObjectModel.Gateway)pManager.GetEntity(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway),"734090cf-d455-49b1-b627-9a9d0101c476", true));
        }
        #endregion
        #region Public Relations Properties 
        /// <summary>
        /// Gets the <see cref="BadgeGateway" /> entities, if any, that represent all the 'BadgeGateway' <see cref="DataRow">DataRows</see> that are related to this <see cref="Gateway" /> in a Gateway (Parent) to BadgeGateway (Child) relationship. 
        /// </summary>
        [RelationProperty("Gateway_BadgeGateway", QueryDirection.ChildQuery )]
        public virtual ReadOnlyEntityList<BadgeGateway> BadgeGateways
        {
            get
            {
                ReadOnlyEntityList<BadgeGateway> value;
                if (GetInterceptor("BadgeGateways", () => ((ReadOnlyEntityList<BadgeGateway>)(this.GetBadgeGatewaysImpl())), out value))
                {
                    return value;
                }
                return this.GetBadgeGatewaysImpl();
            } 
        }

        private ReadOnlyEntityList<BadgeGateway> GetBadgeGatewaysImpl()
        {
            return ((ReadOnlyEntityList<BadgeGateway>)(this.GetManagedChildren<BadgeGateway>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.Gateway_BadgeGateway)));
        }
        #endregion
        #region Public Columns Properties 
        /// <summary>
        /// Gets the ADO.NET DataTable <see cref="DataColumn"/> for GatewayID, which provides the data store mapping.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value> 
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn GatewayIDColumn
        { 
            get { return TypedTable.GatewayIDColumn; } 
        } 
 
        /// <summary>
        /// Gets the value indicating the GatewayID for this Gateway. 
        /// </summary> 
        [DBDataType(typeof(System.Guid))] 
        public virtual System.Guid GatewayID 
        { 
            get 
            {
                System.Guid value;
                if(GetInterceptor("GatewayID", () => ((System.Guid)(this.GetGatewayIDImpl())), out value))
                {
                    return value;
                } 
                return this.GetGatewayIDImpl();
            } 
        }

        private System.Guid GetGatewayIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.GatewayIDColumn, typeof(System.Guid), false)));
        }

        /// <summary>
        /// Gets the ADO.NET DataTable <see cref="DataColumn"/> for GatewayName, which provides the data store mapping.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value> 
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn GatewayNameColumn
        { 
            get { return TypedTable.GatewayNameColumn; } 
        } 
 
        /// <summary>
        /// Gets and sets the value indicating the GatewayName for this Gateway. 
        /// </summary> 
        [DBDataType(typeof(System.String))] 
        [MaxTextLength(10)]
        public virtual System.String GatewayName 
        { 
            get 
            {
                System.String value;
                if(GetInterceptor("GatewayName", () => ((System.String)(this.GetGatewayNameImpl())), out value))
                {
                    return value;
                } 
                return this.GetGatewayNameImpl();
            } 
            set
            { 
                if(!SetInterceptor("GatewayName", value, v => this.SetGatewayNameImpl((System.String)v)))
                {
                    this.SetGatewayNameImpl(value);
                }
            } 
        }

        private System.String GetGatewayNameImpl()
        {
            return ((System.String)(this.GetColumnValue(this.GatewayNameColumn, typeof(System.String), false)));
        }

        private void SetGatewayNameImpl(System.String value)
        {
            this.SetColumnValue(this.GatewayNameColumn, (object)value);
        }

        /// <summary>
        /// Gets the ADO.NET DataTable <see cref="DataColumn"/> for IsAir, which provides the data store mapping.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value> 
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsAirColumn
        { 
            get { return TypedTable.IsAirColumn; } 
        } 
 
        /// <summary>
        /// Gets and sets the value indicating the IsAir for this Gateway. 
        /// </summary> 
        [DBDataType(typeof(System.Boolean))] 
        public virtual System.Boolean IsAir 
        { 
            get 
            {
                System.Boolean value;
                if(GetInterceptor("IsAir", () => ((System.Boolean)(this.GetIsAirImpl())), out value))
                {
                    return value;
                } 
                return this.GetIsAirImpl();
            } 
            set
            { 
                if(!SetInterceptor("IsAir", value, v => this.SetIsAirImpl((System.Boolean)v)))
                {
                    this.SetIsAirImpl(value);
                }
            } 
        }

        private System.Boolean GetIsAirImpl()
        {
            return ((System.Boolean)(this.GetColumnValue(this.IsAirColumn, typeof(System.Boolean), false)));
        }

        private void SetIsAirImpl(System.Boolean value)
        {
            this.SetColumnValue(this.IsAirColumn, (object)value);
        }

        /// <summary>
        /// Gets the ADO.NET DataTable <see cref="DataColumn"/> for IsOcean, which provides the data store mapping.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value> 
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsOceanColumn
        { 
            get { return TypedTable.IsOceanColumn; } 
        } 
 
        /// <summary>
        /// Gets and sets the value indicating the IsOcean for this Gateway. 
        /// </summary> 
        [DBDataType(typeof(System.Boolean))] 
        public virtual System.Boolean IsOcean 
        { 
            get 
            {
                System.Boolean value;
                if(GetInterceptor("IsOcean", () => ((System.Boolean)(this.GetIsOceanImpl())), out value))
                {
                    return value;
                } 
                return this.GetIsOceanImpl();
            } 
            set
            { 
                if(!SetInterceptor("IsOcean", value, v => this.SetIsOceanImpl((System.Boolean)v)))
                {
                    this.SetIsOceanImpl(value);
                }
            } 
        }

        private System.Boolean GetIsOceanImpl()
        {
            return ((System.Boolean)(this.GetColumnValue(this.IsOceanColumn, typeof(System.Boolean), false)));
        }

        private void SetIsOceanImpl(System.Boolean value)
        {
            this.SetColumnValue(this.IsOceanColumn, (object)value);
        }

        /// <summary>
        /// Gets the ADO.NET DataTable <see cref="DataColumn"/> for RowVersion, which provides the data store mapping.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value> 
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn
        { 
            get { return TypedTable.RowVersionColumn; } 
        } 
 
        /// <summary>
        /// Gets and sets the value indicating the RowVersion for this Gateway. 
        /// </summary> 
        [DBDataType(typeof(System.Int32))] 
        public virtual System.Int32 RowVersion 
        { 
            get 
            {
                System.Int32 value;
                if(GetInterceptor("RowVersion", () => ((System.Int32)(this.GetRowVersionImpl())), out value))
                {
                    return value;
                } 
                return this.GetRowVersionImpl();
            } 
            set
            { 
                if(!SetInterceptor("RowVersion", value, v => this.SetRowVersionImpl((System.Int32)v)))
                {
                    this.SetRowVersionImpl(value);
                }
            } 
        }

        private System.Int32 GetRowVersionImpl()
        {
            return ((System.Int32)(this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false)));
        }

        private void SetRowVersionImpl(System.Int32 value)
        {
            this.SetColumnValue(this.RowVersionColumn, (object)value);
        }
        #endregion
    } 
   
    #region EntityColumns
    partial class GatewayDataRow
    {
        public static readonly EntityColumn GatewayIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway), "GatewayID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite );
        public static readonly EntityColumn GatewayNameEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway), "GatewayName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite );
        public static readonly EntityColumn IsAirEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway), "IsAir", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite );
        public static readonly EntityColumn IsOceanEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway), "IsOcean", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite );
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Gateway), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite );
    }
    #endregion
}
