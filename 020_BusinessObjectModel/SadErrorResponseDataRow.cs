using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using IQueryable = System.Linq.IQueryable;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region SadErrorResponseDataRow
    [Serializable]
	public abstract class SadErrorResponseDataRow : CYRETIXBusinessObject, IRdbEntity
	{
        /// <summary>Initialize a new object.</summary>
		protected SadErrorResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the strongly typed custom DataTable.</summary>
		new public SadErrorResponseDataTable TypedTable
		{
			get { return (SadErrorResponseDataTable) base.Table; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the type for the strongly typed custom DataTable.</summary>
		/// <remarks>Can be used by consumer components to know the runtime type for the 
        /// the strongly-typed data table.</remarks>
        public static Type GetTableType()
        {
			return typeof(SadErrorResponseDataTable);
		}
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>
		/// <para>Overridden to return subclass-specific SQL WHERE clause.  
		/// This WHERE clause must be written in terms of actual table
		/// and column names, as opposed to private member names, web site member 
		/// names, or O-R model object or property names.</para>
		/// <para>The WHERE clause must also include all the criteria necessary to
		/// locate all of this type and possibly subtypes, as opposed to being limited
		/// by a concrete table or subengine.</para>
		/// </summary>
		public virtual string SqlWhereClause
		{
			get
			{
				return "";
			}
		}

        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Indicates whether queries for this class should use Sql DISTINCT on
		/// the primary key field names.  Useful when the WHERE clause will cause 
		/// many duplicate rows to be sent back from the database.</summary>
		public virtual bool ForceSqlDistinct
		{
			get { return false; }
		}

        #region Relation Properties

#region Relation SadResponse

        /// <summary>
        /// Gets or sets a <see cref="SadResponse"/>
        /// related to this <see cref="SadErrorResponse"/> through the relation 
        /// <i>SadResponse_SadErrorResponse</i> by matching 
        /// <i>SadResponseID</i> to <i>SadResponseID</i>.
        /// </summary>
        /// <value>
        /// A <see cref="SadResponse"/>
        /// </value>
        [RelationProperty("SadResponse_SadErrorResponse", QueryDirection.ParentQuery)]
        public virtual SadResponse SadResponse
        {
            get
            {
                SadResponse property;
                if (this.GetInterceptor<SadResponse>("SadResponse", this.GetSadResponseImpl, out property))
                    return property;
                else
                    return this.GetSadResponseImpl();
            }

            set
            {
                if (!this.SetInterceptor<SadResponse>("SadResponse", value, this.SetSadResponseImpl))
                    this.SetSadResponseImpl(value);
            }
        }

        SadResponse GetSadResponseImpl()
        {
            return this.GetParent<SadResponse>(EntityRelations.SadResponse_SadErrorResponse, this.PersistenceManager.DefaultQueryStrategy);
        }

        void SetSadResponseImpl(SadResponse value)
        {
            if (value == null)
            {
                SetNull(SadResponseIDColumn);
            }
            else
            {
                SetColumnValue(SadResponseIDColumn,value,value.SadResponseIDColumn);
            }

            OnPropertyChanged(new PropertyChangedEventArgs("SadResponse"));
        }

#endregion
        #endregion
        #region Column: SadErrorResponseID
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn SadErrorResponseIDColumn
		{
			get { return TypedTable.SadErrorResponseIDColumn; }
		}
        /// <summary>SadErrorResponseID</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid SadErrorResponseID
        {
			get
			{
                Guid property;
                if (this.GetInterceptor<Guid>("SadErrorResponseID", this.GetSadErrorResponseIDImpl, out property))
                    return property;
                else
                    return this.GetSadErrorResponseIDImpl();
            }
        }

        Guid GetSadErrorResponseIDImpl()
        {
            return (Guid) GetColumnValue(SadErrorResponseIDColumn, typeof(Guid), false);
        }

        #endregion
        #region Column: SadResponseID
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn SadResponseIDColumn
		{
			get { return TypedTable.SadResponseIDColumn; }
		}
        /// <summary>SadResponseID</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid SadResponseID
        {
			get
			{
                Guid property;
                if (this.GetInterceptor<Guid>("SadResponseID", this.GetSadResponseIDImpl, out property))
                    return property;
                else
                    return this.GetSadResponseIDImpl();
            }

            set
            {
                if (!this.SetInterceptor<Guid>("SadResponseID", value, this.SetSadResponseIDImpl))
                    this.SetSadResponseIDImpl(value);
            }
        }

        Guid GetSadResponseIDImpl()
        {
            return (Guid) GetColumnValue(SadResponseIDColumn, typeof(Guid), false);
        }

        void SetSadResponseIDImpl(Guid value)
        {
            SetColumnValue(SadResponseIDColumn, value);
        }

        #endregion
        #region Column: ElementNumber
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn ElementNumberColumn
		{
			get { return TypedTable.ElementNumberColumn; }
		}
        /// <summary>ElementNumber</summary>
        [DBDataType(typeof(byte))]
        public virtual Nullable<byte> ElementNumber
        {
			get
			{
                Nullable<byte> property;
                if (this.GetInterceptor<Nullable<byte>>("ElementNumber", this.GetElementNumberImpl, out property))
                    return property;
                else
                    return this.GetElementNumberImpl();
            }

            set
            {
                if (!this.SetInterceptor<Nullable<byte>>("ElementNumber", value, this.SetElementNumberImpl))
                    this.SetElementNumberImpl(value);
            }
        }

        Nullable<byte> GetElementNumberImpl()
        {
            return (Nullable<byte>) GetColumnValue(ElementNumberColumn, typeof(byte), true);
        }

        void SetElementNumberImpl(Nullable<byte> value)
        {
            SetColumnValue(ElementNumberColumn, value);
        }

        #endregion
        #region Column: ComponentNumber
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn ComponentNumberColumn
		{
			get { return TypedTable.ComponentNumberColumn; }
		}
        /// <summary>ComponentNumber</summary>
        [DBDataType(typeof(byte))]
        public virtual Nullable<byte> ComponentNumber
        {
			get
			{
                Nullable<byte> property;
                if (this.GetInterceptor<Nullable<byte>>("ComponentNumber", this.GetComponentNumberImpl, out property))
                    return property;
                else
                    return this.GetComponentNumberImpl();
            }

            set
            {
                if (!this.SetInterceptor<Nullable<byte>>("ComponentNumber", value, this.SetComponentNumberImpl))
                    this.SetComponentNumberImpl(value);
            }
        }

        Nullable<byte> GetComponentNumberImpl()
        {
            return (Nullable<byte>) GetColumnValue(ComponentNumberColumn, typeof(byte), true);
        }

        void SetComponentNumberImpl(Nullable<byte> value)
        {
            SetColumnValue(ComponentNumberColumn, value);
        }

        #endregion
        #region Column: SegmentTag
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn SegmentTagColumn
		{
			get { return TypedTable.SegmentTagColumn; }
		}
        /// <summary>SegmentTag</summary>
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string SegmentTag
        {
			get
			{
                string property;
                if (this.GetInterceptor<string>("SegmentTag", this.GetSegmentTagImpl, out property))
                    return property;
                else
                    return this.GetSegmentTagImpl();
            }

            set
            {
                if (!this.SetInterceptor<string>("SegmentTag", value, this.SetSegmentTagImpl))
                    this.SetSegmentTagImpl(value);
            }
        }

        string GetSegmentTagImpl()
        {
            return (string) GetColumnValue(SegmentTagColumn, typeof(string), true);
        }

        void SetSegmentTagImpl(string value)
        {
            SetColumnValue(SegmentTagColumn, value);
        }

        #endregion
        #region Column: SegmentNumber
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn SegmentNumberColumn
		{
			get { return TypedTable.SegmentNumberColumn; }
		}
        /// <summary>SegmentNumber</summary>
        [DBDataType(typeof(int))]
        public virtual int SegmentNumber
        {
			get
			{
                int property;
                if (this.GetInterceptor<int>("SegmentNumber", this.GetSegmentNumberImpl, out property))
                    return property;
                else
                    return this.GetSegmentNumberImpl();
            }

            set
            {
                if (!this.SetInterceptor<int>("SegmentNumber", value, this.SetSegmentNumberImpl))
                    this.SetSegmentNumberImpl(value);
            }
        }

        int GetSegmentNumberImpl()
        {
            return (int) GetColumnValue(SegmentNumberColumn, typeof(int), false);
        }

        void SetSegmentNumberImpl(int value)
        {
            SetColumnValue(SegmentNumberColumn, value);
        }

        #endregion
        #region Column: ItemNumber
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn ItemNumberColumn
		{
			get { return TypedTable.ItemNumberColumn; }
		}
        /// <summary>ItemNumber</summary>
        [DBDataType(typeof(int))]
        public virtual Nullable<int> ItemNumber
        {
			get
			{
                Nullable<int> property;
                if (this.GetInterceptor<Nullable<int>>("ItemNumber", this.GetItemNumberImpl, out property))
                    return property;
                else
                    return this.GetItemNumberImpl();
            }

            set
            {
                if (!this.SetInterceptor<Nullable<int>>("ItemNumber", value, this.SetItemNumberImpl))
                    this.SetItemNumberImpl(value);
            }
        }

        Nullable<int> GetItemNumberImpl()
        {
            return (Nullable<int>) GetColumnValue(ItemNumberColumn, typeof(int), true);
        }

        void SetItemNumberImpl(Nullable<int> value)
        {
            SetColumnValue(ItemNumberColumn, value);
        }

        #endregion
        #region Column: ErrorCode
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn ErrorCodeColumn
		{
			get { return TypedTable.ErrorCodeColumn; }
		}
        /// <summary>ErrorCode</summary>
        [MaxTextLength(8)]
        [DBDataType(typeof(string))]
        public virtual string ErrorCode
        {
			get
			{
                string property;
                if (this.GetInterceptor<string>("ErrorCode", this.GetErrorCodeImpl, out property))
                    return property;
                else
                    return this.GetErrorCodeImpl();
            }

            set
            {
                if (!this.SetInterceptor<string>("ErrorCode", value, this.SetErrorCodeImpl))
                    this.SetErrorCodeImpl(value);
            }
        }

        string GetErrorCodeImpl()
        {
            return (string) GetColumnValue(ErrorCodeColumn, typeof(string), false);
        }

        void SetErrorCodeImpl(string value)
        {
            SetColumnValue(ErrorCodeColumn, value);
        }

        #endregion
        #region Column: ErrorText
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn ErrorTextColumn
		{
			get { return TypedTable.ErrorTextColumn; }
		}
        /// <summary>ErrorText</summary>
        [MaxTextLength(70)]
        [DBDataType(typeof(string))]
        public virtual string ErrorText
        {
			get
			{
                string property;
                if (this.GetInterceptor<string>("ErrorText", this.GetErrorTextImpl, out property))
                    return property;
                else
                    return this.GetErrorTextImpl();
            }

            set
            {
                if (!this.SetInterceptor<string>("ErrorText", value, this.SetErrorTextImpl))
                    this.SetErrorTextImpl(value);
            }
        }

        string GetErrorTextImpl()
        {
            return (string) GetColumnValue(ErrorTextColumn, typeof(string), false);
        }

        void SetErrorTextImpl(string value)
        {
            SetColumnValue(ErrorTextColumn, value);
        }

        #endregion
        #region Column: RowVersion
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		/// <summary>Returns the <see cref="DataColumn"/> object for this property.</summary>
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}
        /// <summary>RowVersion</summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
			get
			{
                int property;
                if (this.GetInterceptor<int>("RowVersion", this.GetRowVersionImpl, out property))
                    return property;
                else
                    return this.GetRowVersionImpl();
            }

            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, this.SetRowVersionImpl))
                    this.SetRowVersionImpl(value);
            }
        }

        int GetRowVersionImpl()
        {
            return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        void SetRowVersionImpl(int value)
        {
            SetColumnValue(RowVersionColumn, value);
        }

        #endregion

        #region Property EntityColumns
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn SadErrorResponseIDEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SadErrorResponseID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn SadResponseIDEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SadResponseID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn ElementNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ElementNumber", typeof(byte), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn ComponentNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ComponentNumber", typeof(byte), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn SegmentTagEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SegmentTag", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn SegmentNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "SegmentNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ItemNumber", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn ErrorCodeEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ErrorCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn ErrorTextEntityColumn = new EntityColumn(typeof(SadErrorResponse), "ErrorText", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Static property access gives read-only metadata about the properties backed by a column.
        /// The string value equals the property name. When used in conjunction with a string valued
        /// Query, this value will identify the specific related entities that should be included
        /// in the query results.  This name is also useful when a property name is required, such as
        /// when setting up a DataView. If you want to display a user-friendly label for a property
        /// in an app, use the entity column's DisplayName property.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadErrorResponse), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
	}
	#endregion
}
