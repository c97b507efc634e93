using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>
	///This is base class provide custom typed access to data stored in the CpcMeasureType table.
	///</summary>
	///<remarks>
	///The CpcMeasureTypeDataRow class is part of the business object model for the DEVDECLARATION.model.xml model.
	///Use this class in conjunction with the CpcMeasureTypeDataTable DataTable.
	///</remarks>
	[Serializable]
	public abstract class CpcMeasureTypeDataRow
		: DeclarationBusinessObjectBase, IRdbEntity
	{
		/// <summary>
		///Constructs a new instance of the CpcMeasureTypeDataRow class using the specified DataRowBuilder instance.
		///</summary>
		protected CpcMeasureTypeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		/// <summary>
		///Returns the strongly-typed Table for this BusinessObject (CpcMeasureTypeDataTable).
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public CpcMeasureTypeDataTable TypedTable {
			get { return (CpcMeasureTypeDataTable)base.Table; }
		}
		/// <summary>
		///Returns the Type of the TypedTable for this BusinessObject, i.e. typeof(CpcMeasureTypeDataTable).
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			return typeof(CpcMeasureTypeDataTable);
		}
		/// <summary>
		///Returns the optional custom where clause used by this BusinessObject.
		///</summary>
		/// <remarks>
		///If set, adding this business object to a query 
		///will cause the where clause of the the database query to be structured as:
		///'... WHERE [CpcMeasureType generated primary key and concurrency where clause] AND ( [value of SqlWhereClause] ) AND [other query filters] ...'<br /><br />
		///In DevForce versions 4.0.2 and later, this WHERE clause can be completely overridden by setting
		///the property to NULL.<br /><br />
		///In versions older than 4.0.2, the default behavior was to append the existing clause with the static value
		///specified in the model property, however you could completely override the custom where clause by first setting the static model
		///property and then at runtime setting it via this property.
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}
		/// <summary>
		///Overridden to inject the necessary SELECT DISTINCT clause into the SELECT statement sent to the database when this Entity is queried.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual new bool ForceSqlDistinct {
			get { return false; }
		}
		/// <summary>
		/// Gets the CpcMeasures entities related to this CpcMeasureType through the 
		/// one-to-many <see cref="EntityRelation" />, CpcMeasureType_CpcMeasures.
		/// This EntityRelation is defined by the following properties on the related CpcMeasures entity:
		/// <list type="bullet">
		/// <item><description>Parent Business Class: CpcMeasureType</description></item>
		/// <item><description>Parent Property: CpcMeasuresList</description></item>
		/// </list>
		/// </summary>
		[RelationProperty("CpcMeasureType_CpcMeasures", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CpcMeasures> CpcMeasuresList {
			get {
				ReadOnlyEntityList<CpcMeasures> result;
				if (this.GetInterceptor<ReadOnlyEntityList<CpcMeasures>>("CpcMeasuresList", new PropertyGetterCore<ReadOnlyEntityList<CpcMeasures>>(GetCpcMeasuresListImpl), out result)) return result;
				return GetCpcMeasuresListImpl();
			}
		}
		private ReadOnlyEntityList<CpcMeasures> GetCpcMeasuresListImpl() {
			return this.GetManagedChildren<CpcMeasures>(EntityRelations.CpcMeasureType_CpcMeasures);
		}
		/// <summary>
		/// Gets the MeasurePreferenceCorrelations entities related to this CpcMeasureType through the 
		/// one-to-many <see cref="EntityRelation" />, CpcMeasureType_MeasurePreferenceCorrelation.
		/// This EntityRelation is defined by the following properties on the related MeasurePreferenceCorrelation entity:
		/// <list type="bullet">
		/// <item><description>Parent Business Class: CpcMeasureType</description></item>
		/// <item><description>Parent Property: MeasurePreferenceCorrelations</description></item>
		/// </list>
		/// </summary>
		[RelationProperty("CpcMeasureType_MeasurePreferenceCorrelation", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<MeasurePreferenceCorrelation> MeasurePreferenceCorrelations {
			get {
				ReadOnlyEntityList<MeasurePreferenceCorrelation> result;
				if (this.GetInterceptor<ReadOnlyEntityList<MeasurePreferenceCorrelation>>("MeasurePreferenceCorrelations", new PropertyGetterCore<ReadOnlyEntityList<MeasurePreferenceCorrelation>>(GetMeasurePreferenceCorrelationsImpl), out result)) return result;
				return GetMeasurePreferenceCorrelationsImpl();
			}
		}
		private ReadOnlyEntityList<MeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationsImpl() {
			return this.GetManagedChildren<MeasurePreferenceCorrelation>(EntityRelations.CpcMeasureType_MeasurePreferenceCorrelation);
		}
		/// <summary>
		///Provides strongly-typed access to the underlying System.Data.DataColumn for the CpcMeasureType entity's CpcMeasureTypeID property.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn CpcMeasureTypeIDColumn
		{
			get { return TypedTable.CpcMeasureTypeIDColumn; }
		}
		/// <summary>
		/// Gets the value of the CpcMeasureTypeID property.  This is the primary key property of a CpcMeasureType entity.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CpcMeasureTypeID
		{
			get {
				System.Guid result;
				if (this.GetInterceptor<System.Guid>("CpcMeasureTypeID", new PropertyGetterCore<System.Guid>(GetCpcMeasureTypeIDImpl), out result)) return result;
				return GetCpcMeasureTypeIDImpl();
			}
		}

		private System.Guid GetCpcMeasureTypeIDImpl() {
			return (System.Guid) this.GetColumnValue(CpcMeasureTypeIDColumn, typeof(System.Guid), false);
		}
		/// <summary>
		///Provides strongly-typed access to the underlying System.Data.DataColumn for the CpcMeasureType entity's Code property.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn CodeColumn
		{
			get { return TypedTable.CodeColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the Code property.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(5)]
		public virtual string Code
		{
			get {
				string result;
				if (this.GetInterceptor<string>("Code", new PropertyGetterCore<string>(GetCodeImpl), out result)) return result;
				return GetCodeImpl();
			}
			set {
				if (!this.SetInterceptor<string>("Code", value, new PropertySetterCore<string>(SetCodeImpl))) SetCodeImpl(value);
			}
		}

		private string GetCodeImpl() {
			return (string) this.GetColumnValue(CodeColumn, typeof(string), false);
		}

		private void SetCodeImpl(string value) {
			this.SetColumnValue(CodeColumn, value);
		}
		/// <summary>
		///Provides strongly-typed access to the underlying System.Data.DataColumn for the CpcMeasureType entity's Description property.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DescriptionColumn
		{
			get { return TypedTable.DescriptionColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the Description property.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(20)]
		public virtual string Description
		{
			get {
				string result;
				if (this.GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out result)) return result;
				return GetDescriptionImpl();
			}
			set {
				if (!this.SetInterceptor<string>("Description", value, new PropertySetterCore<string>(SetDescriptionImpl))) SetDescriptionImpl(value);
			}
		}

		private string GetDescriptionImpl() {
			return (string) this.GetColumnValue(DescriptionColumn, typeof(string), true);
		}

		private void SetDescriptionImpl(string value) {
			this.SetColumnValue(DescriptionColumn, value);
		}
		/// <summary>
		///Provides strongly-typed access to the underlying System.Data.DataColumn for the CpcMeasureType entity's ModifiedOn property.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}
		/// <summary>
		/// Gets or sets the value of the ModifiedOn property.
		/// </summary>
		/// <value> May be empty. </value>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get {
				System.Nullable<System.DateTime> result;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetModifiedOnImpl), out result)) return result;
				return GetModifiedOnImpl();
			}
			set {
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetModifiedOnImpl))) SetModifiedOnImpl(value);
			}
		}

		private System.Nullable<System.DateTime> GetModifiedOnImpl() {
			return (System.Nullable<System.DateTime>) this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
		}

		private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
			this.SetColumnValue(ModifiedOnColumn, value);
		}
		/// <summary>
		///Provides strongly-typed access to the unqualified version for the CpcMeasureTypeID property of the CpcMeasureType entity.
		///</summary>
		public new static readonly FensaFen.Persistence.EntityColumn CpcMeasureTypeIDEntityColumn = 
			new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CpcMeasureType), "CpcMeasureTypeID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides strongly-typed access to the unqualified version for the Code property of the CpcMeasureType entity.
		///</summary>
		public new static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = 
			new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CpcMeasureType), "Code", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides strongly-typed access to the unqualified version for the Description property of the CpcMeasureType entity.
		///</summary>
		public new static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = 
			new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CpcMeasureType), "Description", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		///Provides strongly-typed access to the unqualified version for the ModifiedOn property of the CpcMeasureType entity.
		///</summary>
		public new static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = 
			new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CpcMeasureType), "ModifiedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	}
}
