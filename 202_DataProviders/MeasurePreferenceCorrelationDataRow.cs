using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>
	/// The base class for all "MeasurePreferenceCorrelation" entities.
	/// </summary>
	[Serializable]
	public abstract class MeasurePreferenceCorrelationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
		/// <summary>
		/// CTOR
		/// </summary>
		protected MeasurePreferenceCorrelationDataRow(DataRowBuilder pRowBuilder)
				: base(pRowBuilder) {
		}

		#region Standard EntityManager Methods

		/// <summary>
		/// Gets the strongly typed <see cref="MeasurePreferenceCorrelationDataTable" /> instance that owns this entity.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new MeasurePreferenceCorrelationDataTable TypedTable {
			get { return (MeasurePreferenceCorrelationDataTable)base.Table; }
		}

		/// <summary>
		/// Reflection helper method. Returns the Type of the <see cref = "MeasurePreferenceCorrelationDataTable" /> class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof (MeasurePreferenceCorrelationDataTable);
		}
		#endregion

		#region Mapped Table Methods
		/// <summary>
		/// Returns a non-null value if a static query filter is to be appended to the auto-generated SQL.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}

		/// <summary>
		/// Returns true if the SQL boolean keyword "distinct" should always be appended to the auto-generated query.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		#endregion

		#region GetParent Properties
		/// <summary>
		/// The form access method for the <see cref = "DataRelation">TaxRate_MeasurePreferenceCorrelation</see> relation/property.
		/// </summary>
		/// <returns>The deserialized property value.</returns>
		[RelationProperty("TaxRate_MeasurePreferenceCorrelation", QueryDirection.Parent)]
		public virtual TaxRate TaxRate {
			get {
				TaxRate interceptedValue;
				if (GetInterceptor<TaxRate>("TaxRate", new PropertyGetterCore<TaxRate>(GetTaxRateImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetTaxRateImpl();
			}
			set {
				if (!SetInterceptor<TaxRate>("TaxRate", value, new PropertySetterCore<TaxRate>(SetTaxRateImpl))) {
					SetTaxRateImpl(value);
				}
			}
		}
		TaxRate GetTaxRateImpl() {
			return GetParent<TaxRate>(EntityRelations.TaxRate_MeasurePreferenceCorrelation, this.PersistenceManager.DefaultQueryStrategy);
		}
		void SetTaxRateImpl(TaxRate value) {
			if(value == null) {
				SetNull(TaxRateIDColumn);
			} else {
				SetColumnValue(TaxRateIDColumn, value, value.TaxRateIDColumn);
			}
			this.OnPropertyChanged(new PropertyChangedEventArgs("TaxRate"));
		}

		/// <summary>
		/// The form access method for the <see cref = "DataRelation">PreferenceCode_MeasurePreferenceCorrelation</see> relation/property.
		/// </summary>
		/// <returns>The deserialized property value.</returns>
		[RelationProperty("PreferenceCode_MeasurePreferenceCorrelation", QueryDirection.Parent)]
		public virtual PreferenceCode PreferenceCode {
			get {
				PreferenceCode interceptedValue;
				if (GetInterceptor<PreferenceCode>("PreferenceCode", new PropertyGetterCore<PreferenceCode>(GetPreferenceCodeImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetPreferenceCodeImpl();
			}
			set {
				if (!SetInterceptor<PreferenceCode>("PreferenceCode", value, new PropertySetterCore<PreferenceCode>(SetPreferenceCodeImpl))) {
					SetPreferenceCodeImpl(value);
				}
			}
		}
		PreferenceCode GetPreferenceCodeImpl() {
			return GetParent<PreferenceCode>(EntityRelations.PreferenceCode_MeasurePreferenceCorrelation, this.PersistenceManager.DefaultQueryStrategy);
		}
		void SetPreferenceCodeImpl(PreferenceCode value) {
			if(value == null) {
				SetNull(PreferenceCodeIDColumn);
			} else {
				SetColumnValue(PreferenceCodeIDColumn, value, value.PreferenceCodeIDColumn);
			}
			this.OnPropertyChanged(new PropertyChangedEventArgs("PreferenceCode"));
		}

		/// <summary>
		/// The form access method for the <see cref = "DataRelation">CpcMeasureType_MeasurePreferenceCorrelation</see> relation/property.
		/// </summary>
		/// <returns>The deserialized property value.</returns>
		[RelationProperty("CpcMeasureType_MeasurePreferenceCorrelation", QueryDirection.Parent)]
		public virtual CpcMeasureType CpcMeasureType {
			get {
				CpcMeasureType interceptedValue;
				if (GetInterceptor<CpcMeasureType>("CpcMeasureType", new PropertyGetterCore<CpcMeasureType>(GetCpcMeasureTypeImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetCpcMeasureTypeImpl();
			}
			set {
				if (!SetInterceptor<CpcMeasureType>("CpcMeasureType", value, new PropertySetterCore<CpcMeasureType>(SetCpcMeasureTypeImpl))) {
					SetCpcMeasureTypeImpl(value);
				}
			}
		}
		CpcMeasureType GetCpcMeasureTypeImpl() {
			return GetParent<CpcMeasureType>(EntityRelations.CpcMeasureType_MeasurePreferenceCorrelation, this.PersistenceManager.DefaultQueryStrategy);
		}
		void SetCpcMeasureTypeImpl(CpcMeasureType value) {
			if(value == null) {
				SetNull(CpcMeasureTypeIDColumn);
			} else {
				SetColumnValue(CpcMeasureTypeIDColumn, value, value.CpcMeasureTypeIDColumn);
			}
			this.OnPropertyChanged(new PropertyChangedEventArgs("CpcMeasureType"));
		}

		/// <summary>
		/// The form access method for the <see cref = "DataRelation">CpcMeasureGroup_MeasurePreferenceCorrelation</see> relation/property.
		/// </summary>
		/// <returns>The deserialized property value.</returns>
		[RelationProperty("CpcMeasureGroup_MeasurePreferenceCorrelation", QueryDirection.Parent)]
		public virtual CpcMeasureGroup CpcMeasureGroup {
			get {
				CpcMeasureGroup interceptedValue;
				if (GetInterceptor<CpcMeasureGroup>("CpcMeasureGroup", new PropertyGetterCore<CpcMeasureGroup>(GetCpcMeasureGroupImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetCpcMeasureGroupImpl();
			}
			set {
				if (!SetInterceptor<CpcMeasureGroup>("CpcMeasureGroup", value, new PropertySetterCore<CpcMeasureGroup>(SetCpcMeasureGroupImpl))) {
					SetCpcMeasureGroupImpl(value);
				}
			}
		}
		CpcMeasureGroup GetCpcMeasureGroupImpl() {
			return GetParent<CpcMeasureGroup>(EntityRelations.CpcMeasureGroup_MeasurePreferenceCorrelation, this.PersistenceManager.DefaultQueryStrategy);
		}
		void SetCpcMeasureGroupImpl(CpcMeasureGroup value) {
			if(value == null) {
				SetNull(CpcMeasureGroupIDColumn);
			} else {
				SetColumnValue(CpcMeasureGroupIDColumn, value, value.CpcMeasureGroupIDColumn);
			}
			this.OnPropertyChanged(new PropertyChangedEventArgs("CpcMeasureGroup"));
		}

		#endregion

		#region Mapped Data Properties

		#region MeasurePreferenceCorrelationID
		/// <summary>
		/// Gets the "MeasurePreferenceCorrelationID" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MeasurePreferenceCorrelationIDColumn {
			get { return TypedTable.MeasurePreferenceCorrelationIDColumn; }
		}

		/// <summary>
		/// Gets the "MeasurePreferenceCorrelationID" column value.
		/// </summary>
		/// <value>The "MeasurePreferenceCorrelationID" column value.</value>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid MeasurePreferenceCorrelationID {
			get {
				Guid interceptedValue;
				if (GetInterceptor<Guid>("MeasurePreferenceCorrelationID", new PropertyGetterCore<Guid>(GetMeasurePreferenceCorrelationIDImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetMeasurePreferenceCorrelationIDImpl();
			}
		}
		Guid GetMeasurePreferenceCorrelationIDImpl() {
			return (Guid)GetColumnValue(MeasurePreferenceCorrelationIDColumn, typeof(System.Guid), false);
		}
		#endregion
		#region CpcMeasureGroupID
		/// <summary>
		/// Gets the "CpcMeasureGroupID" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CpcMeasureGroupIDColumn {
			get { return TypedTable.CpcMeasureGroupIDColumn; }
		}

		/// <summary>
		/// Gets/sets the "CpcMeasureGroupID" column value.
		/// </summary>
		/// <value>The "CpcMeasureGroupID" column value.</value>
		[DBDataType(typeof(Guid))]
		public virtual System.Nullable<Guid> CpcMeasureGroupID {
			get {
				Nullable<Guid> interceptedValue;
				if (GetInterceptor<Nullable<Guid>>("CpcMeasureGroupID", new PropertyGetterCore<Nullable<Guid>>(GetCpcMeasureGroupIDImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetCpcMeasureGroupIDImpl();
			}
			set {
				if (!SetInterceptor<Nullable<Guid>>("CpcMeasureGroupID", value, new PropertySetterCore<Nullable<Guid>>(SetCpcMeasureGroupIDImpl))) {
					SetCpcMeasureGroupIDImpl(value);
				}
			}
		}
		Nullable<Guid> GetCpcMeasureGroupIDImpl() {
			return (Nullable<Guid>)GetColumnValue(CpcMeasureGroupIDColumn, typeof(System.Guid), true);
		}
		void SetCpcMeasureGroupIDImpl(Nullable<Guid> value) {
			SetColumnValue(CpcMeasureGroupIDColumn, value);
		}
		#endregion
		#region CpcMeasureTypeID
		/// <summary>
		/// Gets the "CpcMeasureTypeID" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CpcMeasureTypeIDColumn {
			get { return TypedTable.CpcMeasureTypeIDColumn; }
		}

		/// <summary>
		/// Gets/sets the "CpcMeasureTypeID" column value.
		/// </summary>
		/// <value>The "CpcMeasureTypeID" column value.</value>
		[DBDataType(typeof(Guid))]
		public virtual System.Nullable<Guid> CpcMeasureTypeID {
			get {
				Nullable<Guid> interceptedValue;
				if (GetInterceptor<Nullable<Guid>>("CpcMeasureTypeID", new PropertyGetterCore<Nullable<Guid>>(GetCpcMeasureTypeIDImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetCpcMeasureTypeIDImpl();
			}
			set {
				if (!SetInterceptor<Nullable<Guid>>("CpcMeasureTypeID", value, new PropertySetterCore<Nullable<Guid>>(SetCpcMeasureTypeIDImpl))) {
					SetCpcMeasureTypeIDImpl(value);
				}
			}
		}
		Nullable<Guid> GetCpcMeasureTypeIDImpl() {
			return (Nullable<Guid>)GetColumnValue(CpcMeasureTypeIDColumn, typeof(System.Guid), true);
		}
		void SetCpcMeasureTypeIDImpl(Nullable<Guid> value) {
			SetColumnValue(CpcMeasureTypeIDColumn, value);
		}
		#endregion
		#region TaxRateID
		/// <summary>
		/// Gets the "TaxRateID" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TaxRateIDColumn {
			get { return TypedTable.TaxRateIDColumn; }
		}

		/// <summary>
		/// Gets/sets the "TaxRateID" column value.
		/// </summary>
		/// <value>The "TaxRateID" column value.</value>
		[DBDataType(typeof(Guid))]
		public virtual System.Nullable<Guid> TaxRateID {
			get {
				Nullable<Guid> interceptedValue;
				if (GetInterceptor<Nullable<Guid>>("TaxRateID", new PropertyGetterCore<Nullable<Guid>>(GetTaxRateIDImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetTaxRateIDImpl();
			}
			set {
				if (!SetInterceptor<Nullable<Guid>>("TaxRateID", value, new PropertySetterCore<Nullable<Guid>>(SetTaxRateIDImpl))) {
					SetTaxRateIDImpl(value);
				}
			}
		}
		Nullable<Guid> GetTaxRateIDImpl() {
			return (Nullable<Guid>)GetColumnValue(TaxRateIDColumn, typeof(System.Guid), true);
		}
		void SetTaxRateIDImpl(Nullable<Guid> value) {
			SetColumnValue(TaxRateIDColumn, value);
		}
		#endregion
		#region PreferenceCodeID
		/// <summary>
		/// Gets the "PreferenceCodeID" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PreferenceCodeIDColumn {
			get { return TypedTable.PreferenceCodeIDColumn; }
		}

		/// <summary>
		/// Gets/sets the "PreferenceCodeID" column value.
		/// </summary>
		/// <value>The "PreferenceCodeID" column value.</value>
		[DBDataType(typeof(Guid))]
		public virtual System.Nullable<Guid> PreferenceCodeID {
			get {
				Nullable<Guid> interceptedValue;
				if (GetInterceptor<Nullable<Guid>>("PreferenceCodeID", new PropertyGetterCore<Nullable<Guid>>(GetPreferenceCodeIDImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetPreferenceCodeIDImpl();
			}
			set {
				if (!SetInterceptor<Nullable<Guid>>("PreferenceCodeID", value, new PropertySetterCore<Nullable<Guid>>(SetPreferenceCodeIDImpl))) {
					SetPreferenceCodeIDImpl(value);
				}
			}
		}
		Nullable<Guid> GetPreferenceCodeIDImpl() {
			return (Nullable<Guid>)GetColumnValue(PreferenceCodeIDColumn, typeof(System.Guid), true);
		}
		void SetPreferenceCodeIDImpl(Nullable<Guid> value) {
			SetColumnValue(PreferenceCodeIDColumn, value);
		}
		#endregion
		#region IsTariffMeasure
		/// <summary>
		/// Gets the "IsTariffMeasure" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsTariffMeasureColumn {
			get { return TypedTable.IsTariffMeasureColumn; }
		}

		/// <summary>
		/// Gets/sets the "IsTariffMeasure" column value.
		/// </summary>
		/// <value>The "IsTariffMeasure" column value.</value>
		[DBDataType(typeof(Boolean))]
		public virtual System.Boolean IsTariffMeasure {
			get {
				Boolean interceptedValue;
				if (GetInterceptor<Boolean>("IsTariffMeasure", new PropertyGetterCore<Boolean>(GetIsTariffMeasureImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetIsTariffMeasureImpl();
			}
			set {
				if (!SetInterceptor<Boolean>("IsTariffMeasure", value, new PropertySetterCore<Boolean>(SetIsTariffMeasureImpl))) {
					SetIsTariffMeasureImpl(value);
				}
			}
		}
		Boolean GetIsTariffMeasureImpl() {
			return (Boolean)GetColumnValue(IsTariffMeasureColumn, typeof(System.Boolean), false);
		}
		void SetIsTariffMeasureImpl(Boolean value) {
			SetColumnValue(IsTariffMeasureColumn, value);
		}
		#endregion
		#region ModifiedOn
		/// <summary>
		/// Gets the "ModifiedOn" <see cref="DataColumn" /> associated with the backing store data-row for <see cref="MeasurePreferenceCorrelation" /> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Gets/sets the "ModifiedOn" column value.
		/// </summary>
		/// <value>The "ModifiedOn" column value.</value>
		[DBDataType(typeof(DateTime))]
		public virtual System.Nullable<DateTime> ModifiedOn {
			get {
				Nullable<DateTime> interceptedValue;
				if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(GetModifiedOnImpl), out interceptedValue)) {
					return interceptedValue;
				}
				return GetModifiedOnImpl();
			}
			set {
				if (!SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(SetModifiedOnImpl))) {
					SetModifiedOnImpl(value);
				}
			}
		}
		Nullable<DateTime> GetModifiedOnImpl() {
			return (Nullable<DateTime>)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
		}
		void SetModifiedOnImpl(Nullable<DateTime> value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion
		#endregion

		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn MeasurePreferenceCorrelationIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "MeasurePreferenceCorrelationID", typeof(System.Guid), false, true, false, DataSourceAccessType.Table);
		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn CpcMeasureGroupIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "CpcMeasureGroupID", typeof(System.Guid), true, false, false, DataSourceAccessType.Table);
		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn CpcMeasureTypeIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "CpcMeasureTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.Table);
		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn TaxRateIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "TaxRateID", typeof(System.Guid), true, false, false, DataSourceAccessType.Table);
		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn PreferenceCodeIDEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "PreferenceCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.Table);
		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn IsTariffMeasureEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "IsTariffMeasure", typeof(System.Boolean), false, false, false, DataSourceAccessType.Table);
		/// <summary>
		/// This static API member is used when you wish to create an EntityColumn instance and you need
		/// to specify one of the MeasurePreferenceCorrelation's properties as the constructor argument.
		/// This technique is useful if you wish to create custom query strategies.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(MeasurePreferenceCorrelation), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.Table);
	}
}
