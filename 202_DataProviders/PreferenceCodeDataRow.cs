/*
 * Typed row base for preference-code records, using the same intercept-then-column pattern as the
 * other rows. Getters ask GetInterceptor first and otherwise read the column; setters write
 * through SetColumnValue when SetInterceptor returns false. Two relation properties expose managed
 * child Items and MeasurePreferenceCorrelations. Column properties reach their DataColumn through
 * TypedTable, and static EntityColumn fields describe the four columns. Unlike the party-type row,
 * it has no fixed-record retrieval methods.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    [Serializable()]
	public abstract class PreferenceCodeDataRow : DeclarationBusinessObjectBase, IRdbEntity
	{
		/// <summary>
		/// Protected, so only derived types such as PreferenceCode build rows; the builder goes
		/// straight to the base.
		/// </summary>
		protected PreferenceCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}


		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public PreferenceCodeDataTable TypedTable
		{
			get
			{
				// A direct cast, so the row must belong to a PreferenceCodeDataTable.
				// PreferenceCodeDataTable.NewRowFromBuilder ensures this for rows it creates.
				return ((PreferenceCodeDataTable)(this.Table));
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(PreferenceCodeDataTable);
		}


		#region IRdbEntity Members
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.String SqlWhereClause { get{return "";}}
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Boolean ForceSqlDistinct { get{return false;}}

		#endregion


		#region EntityEnum Relation Properties

		[RelationProperty("PreferenceCode_Item", QueryDirection.Forward)]
		public virtual ReadOnlyEntityList<Item> Items
		{
			get {
				ReadOnlyEntityList<Item> value = default(ReadOnlyEntityList<Item>);
				// If GetInterceptor returns true, its out value is used. Otherwise GetItemsImpl
				// reads the relation directly.
				if (GetInterceptor<ReadOnlyEntityList<Item>>("Items", new PropertyGetterCore<ReadOnlyEntityList<Item>>(GetItemsImpl), out value)) {
					return value;
				}
				return this.GetItemsImpl();
			}
		}

		private ReadOnlyEntityList<Item> GetItemsImpl()
		{

			// Returns the children reached through EntityRelations.PreferenceCode_Item, matching
			// the attribute name on Items.
			return this.GetManagedChildren<Item>(EntityRelations.PreferenceCode_Item);

		}


		[RelationProperty("PreferenceCode_MeasurePreferenceCorrelation", QueryDirection.Forward)]
		public virtual ReadOnlyEntityList<MeasurePreferenceCorrelation> MeasurePreferenceCorrelations
		{
			get {
				ReadOnlyEntityList<MeasurePreferenceCorrelation> value = default(ReadOnlyEntityList<MeasurePreferenceCorrelation>);
				if (GetInterceptor<ReadOnlyEntityList<MeasurePreferenceCorrelation>>("MeasurePreferenceCorrelations", new PropertyGetterCore<ReadOnlyEntityList<MeasurePreferenceCorrelation>>(GetMeasurePreferenceCorrelationsImpl), out value)) {
					return value;
				}
				return this.GetMeasurePreferenceCorrelationsImpl();
			}
		}

		private ReadOnlyEntityList<MeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationsImpl()
		{

			// Same shape, using the PreferenceCode_MeasurePreferenceCorrelation relation named in
			// the property's attribute.
			return this.GetManagedChildren<MeasurePreferenceCorrelation>(EntityRelations.PreferenceCode_MeasurePreferenceCorrelation);

		}

		#endregion



			#region PreferenceCodeID
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn PreferenceCodeIDColumn
		{
		   get {
				return this.TypedTable.PreferenceCodeIDColumn;
		   }
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid PreferenceCodeID
		{
			get {
				Guid value = default(Guid);
				if (GetInterceptor<Guid>("PreferenceCodeID", new PropertyGetterCore<Guid>(GetPreferenceCodeIDImpl), out value)) {
					return value;
				}
				return this.GetPreferenceCodeIDImpl();
			}
		}
		private Guid GetPreferenceCodeIDImpl()
		{
			// Unboxes to Guid, so a null column result would throw NullReferenceException on this
			// cast.
			return (Guid)this.GetColumnValue(this.PreferenceCodeIDColumn, typeof(Guid), false);
		}
		#endregion

			#region Code
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CodeColumn
		{
		   get {
				return this.TypedTable.CodeColumn;
		   }
		}
		/// <summary>
		/// MaxTextLength(3) records a three-character limit on Code. The setter passes the value
		/// unchanged to SetColumnValue.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string Code
		{
			get {
				string value = default(string);
				if (GetInterceptor<string>("Code", new PropertyGetterCore<string>(GetCodeImpl), out value)) {
					return value;
				}
				return this.GetCodeImpl();
			}
			set {
				// SetCodeImpl is called here only when SetInterceptor returns false.
				if (!(this.SetInterceptor<string>("Code", value, new PropertySetterCore<string>(SetCodeImpl)))) {
					this.SetCodeImpl(value);
				}
			}
		}
		private string GetCodeImpl()
		{
			return (string)this.GetColumnValue(this.CodeColumn, typeof(string), false);
		}
		private void SetCodeImpl(string value)
		{    
			this.SetColumnValue(this.CodeColumn, value);
		}
		#endregion

			#region Description
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn DescriptionColumn
		{
		   get {
				return this.TypedTable.DescriptionColumn;
		   }
		}
		/// <summary>
		/// MaxTextLength(100) records a 100-character limit on Description, stored the same way as
		/// Code.
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(string))]
		public virtual string Description
		{
			get {
				string value = default(string);
				if (GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out value)) {
					return value;
				}
				return this.GetDescriptionImpl();
			}
			set {
				if (!(this.SetInterceptor<string>("Description", value, new PropertySetterCore<string>(SetDescriptionImpl)))) {
					this.SetDescriptionImpl(value);
				}
			}
		}
		private string GetDescriptionImpl()
		{
			return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
		}
		private void SetDescriptionImpl(string value)
		{    
			this.SetColumnValue(this.DescriptionColumn, value);
		}
		#endregion

			#region ModifiedOn
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ModifiedOnColumn
		{
		   get {
				return this.TypedTable.ModifiedOnColumn;
		   }
		}
		[DBDataType(typeof(System.DateTime))]
		public virtual DateTime? ModifiedOn
		{
			get {
				DateTime? value = default(DateTime?);
				if (GetInterceptor<Nullable<System.DateTime>>("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(GetModifiedOnImpl), out value)) {
					return value;
				}
				return this.GetModifiedOnImpl();
			}
			set {
				if (!(this.SetInterceptor<Nullable<System.DateTime>>("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(SetModifiedOnImpl)))) {
					this.SetModifiedOnImpl(value);
				}
			}
		}
		private DateTime? GetModifiedOnImpl()
		{
			// The flag is true here and the result is cast to DateTime?, so a null result comes
			// back as null instead of failing.
			return (DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
		}
		private void SetModifiedOnImpl(DateTime? value)
		{    
			this.SetColumnValue(this.ModifiedOnColumn, value);
		}
		#endregion


		#region Entity Column Definitions
		/// <summary>
		/// PreferenceCodeIDEntityColumn is the only column with its second flag true.
		/// ModifiedOnEntityColumn is the only one with its first flag true, the nullable DateTime
		/// column.
		/// </summary>
		public static readonly EntityColumn PreferenceCodeIDEntityColumn = new EntityColumn(typeof(PreferenceCode), "PreferenceCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(PreferenceCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(PreferenceCode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(PreferenceCode), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
