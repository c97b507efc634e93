using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
	/// Auto-generated entity class for the 'Declaration.OutOfWarehouseDucrs' table.
	/// </summary>
	[Serializable()]
	public sealed class OutOfWarehouseDucrs : OutOfWarehouseDucrsDataRow {
		            
		/// <summary>
        /// Private parameterless constructor to enfore the use of the factory methods.
		/// </summary>
		private OutOfWarehouseDucrs() : this(null) {}

        /// <summary>
        /// Public use constructor - do NOT use, will be private in version 7.
        /// </summary>
        public OutOfWarehouseDucrs(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}

        /// <summary>
        /// Factory method for constructing entities of this class that are <i>attached</i> to
        /// a <see cref="PersistenceManager"/>.
        /// </summary>
        /// <param name="manager">The <see cref="PersistenceManager"/> instance to attach the newly
        /// created entity to.</param>
        /// <returns>The newly created entity instance.</returns>
		public static OutOfWarehouseDucrs Create( PersistenceManager manager, Guid intoWarehouseDeclarationId, string ducr , string ducrPart )
        {
            OutOfWarehouseDucrs entity = Create<OutOfWarehouseDucrs>( manager );
            entity.IntoWarehouseDeclarationID = intoWarehouseDeclarationId;
            entity.GeneratedDeclarationUcr = ducr;
            entity.GeneratedDeclarationUcrPart = ducrPart;
			return entity;
		}
	}
	
	
	/// <summary>
    /// Auto-generated <see cref="EntityTable"/> subclass for the 'Declaration.OutOfWarehouseDucrs' table.
	/// </summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]

    public class OutOfWarehouseDucrsDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Constructs a new instance using the default schema settings.
        /// </summary>
        public OutOfWarehouseDucrsDataTable() {
		}
                
        /// <summary>
        /// Protected constructor used when deserializing an instance.
        /// </summary>
        /// <param name="pInfo"></param>
        /// <param name="pContext"></param>
        protected OutOfWarehouseDucrsDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }
        
        /// <summary>
		/// Returns a new instance of the entity class for the current row.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		/// <returns></returns>
		protected override DataRow NewRowFromBuilder( DataRowBuilder pRowBuilder ) {
			return new OutOfWarehouseDucrs( pRowBuilder );
		}
		
        /// <summary>
        /// Returns the <see cref="DataRow"/> subclass type of the current row.
        /// </summary>
        /// <returns></returns>
		protected override System.Type GetRowType() {
			return typeof( OutOfWarehouseDucrs );
		}
		
        /// <summary>
        /// Returns the data source key name.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the OutOfWarehouseDucrsID database column.
        /// </summary>
        public DataColumn OutOfWarehouseDucrsIDColumn {
            get {
                if (this.mOutOfWarehouseDucrsIDColumn != null) {
                    return this.mOutOfWarehouseDucrsIDColumn;
                }
                this.mOutOfWarehouseDucrsIDColumn = this.GetColumn("OutOfWarehouseDucrsID", true);
                return this.mOutOfWarehouseDucrsIDColumn;
            }
        }
        private DataColumn mOutOfWarehouseDucrsIDColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the IntoWarehouseDeclarationID database column.
        /// </summary>
        public DataColumn IntoWarehouseDeclarationIDColumn {
            get {
                if (this.mIntoWarehouseDeclarationIDColumn != null) {
                    return this.mIntoWarehouseDeclarationIDColumn;
                }
                this.mIntoWarehouseDeclarationIDColumn = this.GetColumn("IntoWarehouseDeclarationID", true);
                return this.mIntoWarehouseDeclarationIDColumn;
            }
        }
        private DataColumn mIntoWarehouseDeclarationIDColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the GeneratedDeclarationUcr database column.
        /// </summary>
        public DataColumn GeneratedDeclarationUcrColumn {
            get {
                if (this.mGeneratedDeclarationUcrColumn != null) {
                    return this.mGeneratedDeclarationUcrColumn;
                }
                this.mGeneratedDeclarationUcrColumn = this.GetColumn("GeneratedDeclarationUcr", true);
                return this.mGeneratedDeclarationUcrColumn;
            }
        }
        private DataColumn mGeneratedDeclarationUcrColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the GeneratedDeclarationUcrPart database column.
        /// </summary>
        public DataColumn GeneratedDeclarationUcrPartColumn {
            get {
                if (this.mGeneratedDeclarationUcrPartColumn != null) {
                    return this.mGeneratedDeclarationUcrPartColumn;
                }
                this.mGeneratedDeclarationUcrPartColumn = this.GetColumn("GeneratedDeclarationUcrPart", true);
                return this.mGeneratedDeclarationUcrPartColumn;
            }
        }
        private DataColumn mGeneratedDeclarationUcrPartColumn;
		
		/// <summary>
		/// CreateTableMappingInfo
		/// </summary>
		/// <returns></returns>
        protected override TableMappingInfo CreateTableMappingInfo() {

			RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
			mapping.SourceOwnerName = "Declaration";
			mapping.SourceTableName = "OutOfWarehouseDucrs";
            mapping.ConcurrencyColumnName = "";
			mapping.SourceColumnNames = "*";

			DataColumnMappingCollection tableMappings = mapping.TableMapping.ColumnMappings;
            tableMappings.Clear();
			
			tableMappings.Add("OutOfWarehouseDucrsID", "OutOfWarehouseDucrsID");
			tableMappings.Add("IntoWarehouseDeclarationID", "IntoWarehouseDeclarationID");
			tableMappings.Add("GeneratedDeclarationUcr", "GeneratedDeclarationUcr");
			tableMappings.Add("GeneratedDeclarationUcrPart", "GeneratedDeclarationUcrPart");
			return mapping;	
		}

        /// <summary>
        /// UpdateTableMappingInfo
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Configures each <see cref="DataColumn"/> in this instance.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            
            this.OutOfWarehouseDucrsIDColumn.Caption = "OutOfWarehouseDucrsID";
            
            
            this.IntoWarehouseDeclarationIDColumn.Caption = "IntoWarehouseDeclarationID";
            
            
            this.GeneratedDeclarationUcrColumn.Caption = "GeneratedDeclarationUcr";
            
            
            this.GeneratedDeclarationUcrPartColumn.Caption = "GeneratedDeclarationUcrPart";
            
		}
	}

    /// <summary>
    /// Auto-generated entity base class for the 'Declaration.OutOfWarehouseDucrs' table.
    /// </summary>
    [Serializable()]
    public abstract class OutOfWarehouseDucrsDataRow : DeclarationBusinessObjectBase, IRdbEntity {
		
        /// <summary>
        /// Constructor used to build OutOfWarehouseDucrsDataRow instances.
        /// </summary>
        protected OutOfWarehouseDucrsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

        /// <summary>
        /// Gets the strongly-typed <see cref="EntityTable"/> instance associated with this row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public new OutOfWarehouseDucrsDataTable TypedTable {
            get {
                return (OutOfWarehouseDucrsDataTable)base.Table;
            }
        }

        /// <summary>
        /// Gets the underlying <see cref="EntityTable"/> subclass associated with this row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
			return typeof(OutOfWarehouseDucrsDataTable);
		}

        /// <summary>
        /// Gets the SqlWhereClause to be used if this entity type is mapped to multiple data source tables.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }

        /// <summary>
        /// Gets the ForceSqlDistinct flag if this entity type is mapped to multiple data source tables.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }

        #region RelatedEntities

        #region Parents
        [RelationProperty("Declaration_OutOfWarehouseDucrs", QueryDirection.Default)]
        public virtual Declaration Declaration
		{
			get
			{
                Declaration entity;
                if (this.GetInterceptor<Declaration>("Declaration", new PropertyGetterCore<Declaration>(this.GetDeclarationImpl), out entity))
                    return entity;

                return this.GetDeclarationImpl();
			}
			set
			{
                if (!this.SetInterceptor<Declaration>("Declaration", value, new PropertySetterCore<Declaration>(this.SetDeclarationImpl)))
                    this.SetDeclarationImpl( value );
            }
        }
        private Declaration GetDeclarationImpl() {
			return this.GetParent<Declaration>(EntityRelations.Declaration_OutOfWarehouseDucrs, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetDeclarationImpl(Declaration value) {
            if (value == null) {
          		this.SetNull(this.IntoWarehouseDeclarationIDColumn);
            } else {
          		this.SetColumnValue(this.IntoWarehouseDeclarationIDColumn, value, value.DeclarationIDColumn);
            }
            this.OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
        }
        #endregion

        #endregion
		
		#region EntityColumn Property Accessors and Fastpath Methods

		#region OutOfWarehouseDucrsID

		/// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the OutOfWarehouseDucrsID database column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]        
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn OutOfWarehouseDucrsIDColumn {
            get {
                return TypedTable.OutOfWarehouseDucrsIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the OutOfWarehouseDucrsID value for this instance.
        /// Corresponds to the 'OutOfWarehouseDucrsID' database column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid OutOfWarehouseDucrsID {
            get {
                Guid retValue;
                if (this.GetInterceptor<Guid>("OutOfWarehouseDucrsID", new PropertyGetterCore<Guid>(this.GetOutOfWarehouseDucrsIDImpl), out retValue))
                    return retValue;
                return this.GetOutOfWarehouseDucrsIDImpl();
            }
        }
        private Guid GetOutOfWarehouseDucrsIDImpl() {
            return (Guid)this.GetColumnValue(this.OutOfWarehouseDucrsIDColumn, typeof(Guid), false);
        }        
        #endregion

        #region IntoWarehouseDeclarationID

		/// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the IntoWarehouseDeclarationID database column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]        
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn IntoWarehouseDeclarationIDColumn {
            get {
                return TypedTable.IntoWarehouseDeclarationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the IntoWarehouseDeclarationID value for this instance.
        /// Corresponds to the 'IntoWarehouseDeclarationID' database column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid IntoWarehouseDeclarationID {
            get {
                Guid retValue;
                if (this.GetInterceptor<Guid>("IntoWarehouseDeclarationID", new PropertyGetterCore<Guid>(this.GetIntoWarehouseDeclarationIDImpl), out retValue))
                    return retValue;
                return this.GetIntoWarehouseDeclarationIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("IntoWarehouseDeclarationID", value, new PropertySetterCore<Guid>(this.SetIntoWarehouseDeclarationIDImpl)))
                    this.SetIntoWarehouseDeclarationIDImpl( value );
            }
        }
        private Guid GetIntoWarehouseDeclarationIDImpl() {
            return (Guid)this.GetColumnValue(this.IntoWarehouseDeclarationIDColumn, typeof(Guid), false);
        }
        private void SetIntoWarehouseDeclarationIDImpl(Guid value) {
			this.SetColumnValue(this.IntoWarehouseDeclarationIDColumn, value);
        }
        #endregion

        #region GeneratedDeclarationUcr

		/// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the GeneratedDeclarationUcr database column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]        
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn GeneratedDeclarationUcrColumn {
            get {
                return TypedTable.GeneratedDeclarationUcrColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the GeneratedDeclarationUcr value for this instance.
        /// Corresponds to the 'GeneratedDeclarationUcr' database column.
        /// </summary>
        [MaxTextLengthAttribute(35)]
        [DBDataType(typeof(String))]
        public virtual String GeneratedDeclarationUcr {
            get {
                string retValue;
                if (this.GetInterceptor<string>("GeneratedDeclarationUcr", new PropertyGetterCore<string>(this.GetGeneratedDeclarationUcrImpl), out retValue))
                    return retValue;
                return this.GetGeneratedDeclarationUcrImpl();
            }
            set {
                if (!this.SetInterceptor<string>("GeneratedDeclarationUcr", value, new PropertySetterCore<string>(this.SetGeneratedDeclarationUcrImpl)))
                    this.SetGeneratedDeclarationUcrImpl( value );
            }
        }
        private string GetGeneratedDeclarationUcrImpl() {
            return (string)this.GetColumnValue(this.GeneratedDeclarationUcrColumn, typeof(String), false);
        }
        private void SetGeneratedDeclarationUcrImpl(String value) {
			this.SetColumnValue(this.GeneratedDeclarationUcrColumn, value);
        }
        #endregion

        #region GeneratedDeclarationUcrPart

		/// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the GeneratedDeclarationUcrPart database column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]        
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn GeneratedDeclarationUcrPartColumn {
            get {
                return TypedTable.GeneratedDeclarationUcrPartColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the GeneratedDeclarationUcrPart value for this instance.
        /// Corresponds to the 'GeneratedDeclarationUcrPart' database column.
        /// </summary>
        [MaxTextLengthAttribute(3)]
        [DBDataType(typeof(String))]
        public virtual String GeneratedDeclarationUcrPart {
            get {
                string retValue;
                if (this.GetInterceptor<string>("GeneratedDeclarationUcrPart", new PropertyGetterCore<string>(this.GetGeneratedDeclarationUcrPartImpl), out retValue))
                    return retValue;
                return this.GetGeneratedDeclarationUcrPartImpl();
            }
            set {
                if (!this.SetInterceptor<string>("GeneratedDeclarationUcrPart", value, new PropertySetterCore<string>(this.SetGeneratedDeclarationUcrPartImpl)))
                    this.SetGeneratedDeclarationUcrPartImpl( value );
            }
        }
        private string GetGeneratedDeclarationUcrPartImpl() {
            return (string)this.GetColumnValue(this.GeneratedDeclarationUcrPartColumn, typeof(String), false);
        }
        private void SetGeneratedDeclarationUcrPartImpl(String value) {
			this.SetColumnValue(this.GeneratedDeclarationUcrPartColumn, value);
        }
        #endregion

		#endregion
        
        #region EntityColumn Fields

        /// <summary>
        /// Represents the metadata for the <see cref="EntityColumn"/> that corresponds to the OutOfWarehouseDucrsID database column.
        /// </summary>
        public readonly static EntityColumn OutOfWarehouseDucrsIDEntityColumn = new EntityColumn(typeof(OutOfWarehouseDucrs), "OutOfWarehouseDucrsID", typeof(Guid), /* isNullable = */ false, /* isPrimaryKey = */ true, /* isForeignKey = */ false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the metadata for the <see cref="EntityColumn"/> that corresponds to the IntoWarehouseDeclarationID database column.
        /// </summary>
        public readonly static EntityColumn IntoWarehouseDeclarationIDEntityColumn = new EntityColumn(typeof(OutOfWarehouseDucrs), "IntoWarehouseDeclarationID", typeof(Guid), /* isNullable = */ false, /* isPrimaryKey = */ false, /* isForeignKey = */ false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the metadata for the <see cref="EntityColumn"/> that corresponds to the GeneratedDeclarationUcr database column.
        /// </summary>
        public readonly static EntityColumn GeneratedDeclarationUcrEntityColumn = new EntityColumn(typeof(OutOfWarehouseDucrs), "GeneratedDeclarationUcr", typeof(String), /* isNullable = */ false, /* isPrimaryKey = */ false, /* isForeignKey = */ false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the metadata for the <see cref="EntityColumn"/> that corresponds to the GeneratedDeclarationUcrPart database column.
        /// </summary>
        public readonly static EntityColumn GeneratedDeclarationUcrPartEntityColumn = new EntityColumn(typeof(OutOfWarehouseDucrs), "GeneratedDeclarationUcrPart", typeof(String), /* isNullable = */ false, /* isPrimaryKey = */ false, /* isForeignKey = */ false, DataSourceAccessType.ReadWrite);
		#endregion

	}

}
