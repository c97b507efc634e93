#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Runtime.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable()]
	[BindingBrowsableAttribute(false)]
	public class NctsDeclarationExternalReferenceDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		
		private DataColumn mNctsDeclarationExternalReferenceIDColumn;
		
		private DataColumn mNctsDeclarationHeaderIDColumn;

		private DataColumn mReferenceColumn;

		/// <summary>
		/// Initializes a new instance of the <see cref="NctsDeclarationExternalReferenceDataTable"/> class.
		/// </summary>
		/// <remarks>
		/// This is a default constructor which you should not use, it is used internally. 
		/// </remarks>
		public NctsDeclarationExternalReferenceDataTable() {
		}
		
		/// <summary>
		/// Initializes a new instance of <see cref="NctsDeclarationExternalReferenceDataTable"/> with serialized data.
		/// </summary>
		/// <param name="pInfo">The object that holds the serialized object data.</param>
		/// <param name="pContext">The contextual information about the source or destination.</param>        
		/// <remarks>
		/// This is a deserialization constructor which you should not use, it is used internally. 
		/// </remarks>       
		protected NctsDeclarationExternalReferenceDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Creates new <see cref="NctsDeclarationExternalReferenceDataRow"/> from builder.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		/// <remarks>
		/// This is table factory method which you should not use, it is used internally. 
		/// </remarks>   
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsDeclarationExternalReference(pRowBuilder);
		}
		
		/// <summary>
		/// Gets the type of the row.
		/// </summary>
		/// <remarks>
		/// This method, which you should not use, returns the type of entity managed by this type.
		/// </remarks>
		protected override Type GetRowType() {
			return typeof(NctsDeclarationExternalReference);
		}
		
		/// <summary>
		/// Name of underlying DataSource from which data is obtained on Fill, navigation, etc.
		/// </summary>
		/// <remarks>
		/// This property, which you should not use, returns the name of the data source for this table.
		/// </remarks>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the "NctsDeclarationExternalReferenceID" column property.
		/// </summary>
		/// <remarks>
		/// This is low-level property used internally, do not use it.
		/// </remarks>
		public DataColumn NctsDeclarationExternalReferenceIDColumn {
			get {
				if ((mNctsDeclarationExternalReferenceIDColumn != null)) {
					return mNctsDeclarationExternalReferenceIDColumn;
				}
				mNctsDeclarationExternalReferenceIDColumn = GetColumn("NctsDeclarationExternalReferenceID", true);
				return mNctsDeclarationExternalReferenceIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the "NctsDeclarationHeaderID" column property.
		/// </summary>
		/// <remarks>
		/// This property, which you should not use, returns the column information from the database.
		/// You can use it to access column-level metadata.
		/// </remarks>
		public DataColumn NctsDeclarationHeaderIDColumn {
			get {
				if ((mNctsDeclarationHeaderIDColumn != null)) {
					return mNctsDeclarationHeaderIDColumn;
				}
				mNctsDeclarationHeaderIDColumn = GetColumn("NctsDeclarationHeaderID", true);
				return mNctsDeclarationHeaderIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the "Reference" column property.
		/// </summary>
		/// <remarks>
		/// This property, which you should not use, returns the column information from the database.
		/// You can use it to access column-level metadata.
		/// </remarks>
		public DataColumn ReferenceColumn {
			get {
				if ((mReferenceColumn != null)) {
					return mReferenceColumn;
				}
				mReferenceColumn = GetColumn("Reference", true);
				return mReferenceColumn;
			}
		}
		
		/// <summary>
		/// Sets TableMappingInfo (among other things).
		/// </summary>
		/// <remarks>
		/// Class-generation controlled method to create TableMapping information.
		/// This may be modified to tweak database to table behaviors.
		/// </remarks>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Ncts";
			info.SourceTableName = "NctsDeclarationExternalReference";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("NctsDeclarationExternalReferenceID", "NctsDeclarationExternalReferenceID");
			columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");
			columnMappings.Add("Reference", "Reference");
			return info;
		}
		
		/// <summary>
		/// Called when [update table mapping information..
		/// </summary>
		/// <remarks>
		/// This method, which you should not use and is used internally, fills the table mapping information with data.
		/// </remarks>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Called when [initialize column properties].
		/// </summary>
		/// <remarks>
		/// Class-generation controlled method to tweak column settings. You may 
		/// safely modify it to alter your model. For example, set DataColumn.Caption
		/// value as desired, etc.
		/// </remarks>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			NctsDeclarationExternalReferenceIDColumn.Caption = "NctsDeclarationExternalReferenceID";
			NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
			ReferenceColumn.Caption = "Reference";
		}
	}
	
	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	[Serializable()]
	public abstract class NctsDeclarationExternalReferenceDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="NctsDeclarationExternalReferenceDataRow"/> class.
		/// </summary>
		/// <remarks>
		/// This is a external constructor which you should not use, it is used internally. 
		/// </remarks>
		protected NctsDeclarationExternalReferenceDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		
		/// <summary>
		/// Gets the <see cref="NctsDeclarationExternalReference"/> strongly typed parent table.
		/// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public new NctsDeclarationExternalReferenceDataTable TypedTable {
			get {
				return ((NctsDeclarationExternalReferenceDataTable)(base.Table));
			}
		}

		/// <summary>
		/// Returns the runtime type of parent table as Type object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(NctsDeclarationExternalReferenceDataTable);
		}

		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return "";  }
		}
		
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual Boolean ForceSqlDistinct {
			get { return false;  }
		}

		/// <summary>
		/// Gets or sets <see cref="NctsDeclarationHeader"/> associated with this entity.
		/// </summary>
		[RelationProperty("NctsDeclarationHeader_NctsDeclarationExternalReference", QueryDirection.ParentQuery)]
		public virtual NctsDeclarationHeader NctsDeclarationHeader {
			get {
				NctsDeclarationHeader result;
				if (GetInterceptor("NctsDeclarationHeader", 
					new PropertyGetterCore<NctsDeclarationHeader>(GetNctsDeclarationHeaderImpl), out result)
				) {
				  return result;
				}
				return GetNctsDeclarationHeaderImpl(); 
			}
			set {
				if (!SetInterceptor("NctsDeclarationHeader", value, 
					new PropertySetterCore<NctsDeclarationHeader>(SetNctsDeclarationHeaderImpl))) {
						SetNctsDeclarationHeaderImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Implements getting parent relation  <see cref="NctsDeclarationHeader"/>.
		/// </summary>
		private NctsDeclarationHeader GetNctsDeclarationHeaderImpl() { 
			return GetParent<NctsDeclarationHeader>(EntityRelations.NctsDeclarationHeader_NctsDeclarationExternalReference, PersistenceManager.DefaultQueryStrategy);
		}
			 
		/// <summary>
		/// Implements setting parent relation  <see cref="NctsDeclarationHeader"/>.
		/// </summary>
		private void SetNctsDeclarationHeaderImpl(NctsDeclarationHeader value) { 
			if ((value == null)) {
				  SetNull(NctsDeclarationHeaderIDColumn);
			}
			else {
				  SetColumnValue(NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsDeclarationHeader"));
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the "NctsDeclarationExternalReferenceID" column property.
		/// </summary>
		/// <remarks>
		/// This is low-level property used internally, do not use it. This For low-level reflection-based access. Use properities defined in derived class instead.
		/// </remarks>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsDeclarationExternalReferenceIDColumn {
			get {
				return TypedTable.NctsDeclarationExternalReferenceIDColumn;
			}
		}

		/// <summary>
		/// Gets the value of the column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsDeclarationExternalReferenceID {
			get {
				System.Guid result;
				if (GetInterceptor("NctsDeclarationExternalReferenceID", 
					new PropertyGetterCore<System.Guid>(GetNctsDeclarationExternalReferenceIDImpl), out result)
				) {
				  return result;
				}
				return GetNctsDeclarationExternalReferenceIDImpl(); 
			}
		}
		
		/// <summary>
		/// Implements getting the value of the columns.
		/// </summary>
		private System.Guid GetNctsDeclarationExternalReferenceIDImpl() { 
			return ((System.Guid)(GetColumnValue(NctsDeclarationExternalReferenceIDColumn, typeof(System.Guid), false)));
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the "NctsDeclarationHeaderID" column property.
		/// </summary>
		/// <remarks>
		/// This is low-level property used internally, do not use it. This For low-level reflection-based access. Use properities defined in derived class instead.
		/// </remarks>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsDeclarationHeaderIDColumn {
			get {
				return TypedTable.NctsDeclarationHeaderIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the columns.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsDeclarationHeaderID {
			get {
				System.Guid result;
				if (GetInterceptor("NctsDeclarationHeaderID", 
					new PropertyGetterCore<System.Guid>(GetNctsDeclarationHeaderIDImpl), out result)
				) {
				  return result;
				}
				return GetNctsDeclarationHeaderIDImpl(); 
			}
			set {
				if (!SetInterceptor("NctsDeclarationHeaderID", value, 
					new PropertySetterCore<System.Guid>(SetNctsDeclarationHeaderIDImpl))) {
						SetNctsDeclarationHeaderIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Implements getting the value of the columns.
		/// </summary>
		private System.Guid GetNctsDeclarationHeaderIDImpl() { 
			return ((System.Guid)(GetColumnValue(NctsDeclarationHeaderIDColumn, typeof(System.Guid), false)));
		}
			 
		/// <summary>
		/// Implements setting the value of the columns.
		/// </summary>
		private void SetNctsDeclarationHeaderIDImpl(System.Guid value) { 
			SetColumnValue(NctsDeclarationHeaderIDColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the "Reference" column property.
		/// </summary>
		/// <remarks>
		/// This is low-level property used internally, do not use it. This For low-level reflection-based access. Use properities defined in derived class instead.
		/// </remarks>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ReferenceColumn {
			get {
				return TypedTable.ReferenceColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the columns.
		/// </summary>
		[DBDataType(typeof(String))]
		[MaxTextLength(50)]
		public virtual String Reference {
			get {
				System.String result;
				if (GetInterceptor("Reference", 
					new PropertyGetterCore<System.String>(GetReferenceImpl), out result)
				) {
				  return result;
				}
				return GetReferenceImpl(); 
			}
			set {
				if (!SetInterceptor("Reference", value, 
					new PropertySetterCore<System.String>(SetReferenceImpl))) {
						SetReferenceImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Implements getting the value of the columns.
		/// </summary>
		private System.String GetReferenceImpl() { 
			return ((System.String)(GetColumnValue(ReferenceColumn, typeof(String), false)));
		}
			 
		/// <summary>
		/// Implements setting the value of the columns.
		/// </summary>
		private void SetReferenceImpl(String value) { 
			SetColumnValue(ReferenceColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="EntityColumn"/> for the <see cref="NctsDeclarationExternalReference.NctsDeclarationExternalReferenceID"/> column.
		/// </summary>
		public static readonly EntityColumn NctsDeclarationExternalReferenceIDEntityColumn = new EntityColumn(typeof(NctsDeclarationExternalReference), "NctsDeclarationExternalReferenceID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gets the <see cref="EntityColumn"/> for the <see cref="NctsDeclarationExternalReference.NctsDeclarationHeaderID"/> column.
		/// </summary>
		public static readonly EntityColumn NctsDeclarationHeaderIDEntityColumn = new EntityColumn(typeof(NctsDeclarationExternalReference), "NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gets the <see cref="EntityColumn"/> for the <see cref="NctsDeclarationExternalReference.Reference"/> column.
		/// </summary>
		public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(NctsDeclarationExternalReference), "Reference", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	}
}

#pragma warning restore 1591
