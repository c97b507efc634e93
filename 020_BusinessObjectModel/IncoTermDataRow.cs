namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
	
	
	
	[Serializable()]
    public abstract class IncoTermDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		/// <summary>
		/// Protected constructor to ensure instance can only be created through the DataTable.
		/// </summary>
		protected IncoTermDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
        }

		/// <summary>
		/// Gets a reference to the typed DataTable for this instance.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new IncoTermDataTable TypedTable
		{
            get { return (IncoTermDataTable)Table; }
        }

		/// <summary>
		/// Gets the <see cref="Type"/> of the matching DataTable for this instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType()
        {
			return typeof(IncoTermDataTable);
		}

		/// <summary>
		/// The where clause to use for queries of this type of entity.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new virtual string SqlWhereClause
		{
			get { return @"(IsActive =  1)"; }
        }

		/// <summary>
		/// Forces a select distinct instead of select all for types with no keys.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new virtual bool ForceSqlDistinct
		{
			get { return false; }
        }
		#region GetSingleton Methods

		#region Cip

		/// <summary>
		/// Gets the ID == '3217dc20-05cc-4d6f-b466-0115c69d4610' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cip()
		{
			return Cip(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '3217dc20-05cc-4d6f-b466-0115c69d4610'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cip(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "3217dc20-05cc-4d6f-b466-0115c69d4610", true));
        }
		#endregion

		#region Exw

		/// <summary>
		/// Gets the ID == '1cb8bcde-cf4b-41d5-8c1f-57d66028000f' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Exw()
		{
			return Exw(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '1cb8bcde-cf4b-41d5-8c1f-57d66028000f'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Exw(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "1cb8bcde-cf4b-41d5-8c1f-57d66028000f", true));
        }
		#endregion

		#region Dat

		/// <summary>
		/// Gets the ID == 'a59baa90-727a-4f10-9a9f-63c535be8201' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Dat()
		{
			return Dat(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == 'a59baa90-727a-4f10-9a9f-63c535be8201'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Dat(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "a59baa90-727a-4f10-9a9f-63c535be8201", true));
        }
		#endregion

		#region Cpt

		/// <summary>
		/// Gets the ID == '3775adc9-a434-472b-8e20-681abec13190' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cpt()
		{
			return Cpt(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '3775adc9-a434-472b-8e20-681abec13190'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cpt(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "3775adc9-a434-472b-8e20-681abec13190", true));
        }
		#endregion

		#region Dap

		/// <summary>
		/// Gets the ID == '00784795-f1cb-4411-a956-9beca52a0ab5' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Dap()
		{
			return Dap(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '00784795-f1cb-4411-a956-9beca52a0ab5'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Dap(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "00784795-f1cb-4411-a956-9beca52a0ab5", true));
        }
		#endregion

		#region Fas

		/// <summary>
		/// Gets the ID == '2388969a-e8ce-4521-aa51-9f73a30de2c3' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Fas()
		{
			return Fas(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '2388969a-e8ce-4521-aa51-9f73a30de2c3'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Fas(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "2388969a-e8ce-4521-aa51-9f73a30de2c3", true));
        }
		#endregion

		#region Cfr

		/// <summary>
		/// Gets the ID == '72461374-b77d-47f8-8403-b0284446745b' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cfr()
		{
			return Cfr(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '72461374-b77d-47f8-8403-b0284446745b'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cfr(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "72461374-b77d-47f8-8403-b0284446745b", true));
        }
		#endregion

		#region Cif

		/// <summary>
		/// Gets the ID == '607c78ef-e151-46d3-b6a0-cea867c0a6b2' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cif()
		{
			return Cif(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '607c78ef-e151-46d3-b6a0-cea867c0a6b2'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Cif(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "607c78ef-e151-46d3-b6a0-cea867c0a6b2", true));
        }
		#endregion

		#region Fca

		/// <summary>
		/// Gets the ID == 'cd80da09-151a-4dbd-9e88-cedfc39392bf' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Fca()
		{
			return Fca(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == 'cd80da09-151a-4dbd-9e88-cedfc39392bf'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Fca(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "cd80da09-151a-4dbd-9e88-cedfc39392bf", true));
        }
		#endregion

		#region Fob

		/// <summary>
		/// Gets the ID == 'c62dfd46-f881-404d-b554-d78a6accbbe4' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Fob()
		{
			return Fob(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == 'c62dfd46-f881-404d-b554-d78a6accbbe4'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Fob(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "c62dfd46-f881-404d-b554-d78a6accbbe4", true));
        }
		#endregion

		#region Ddp

		/// <summary>
		/// Gets the ID == '08bb4a5a-f7e0-41ce-b618-e273dde7f500' instance of <see cref="IncoTerm"/>
		/// in the default manager.
		///	<para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Ddp()
		{
			return Ddp(PersistenceManager.DefaultManager);
        }

		/// <summary>
		/// Gets the ID == '08bb4a5a-f7e0-41ce-b618-e273dde7f500'instance of <see cref="IncoTerm"/>
		/// in the specified manager.
		/// <para/>This instance is <see cref="IEntityEnum.IsSingleton">marked as a singleton</see> 
		/// so future queries will always return a cached instance.</summary>
		/// <param name="pManager">The PersistenceManager to use to retrieve the entity.</param>
		///	<returns>A <see cref="IncoTerm"/>.</returns>
		public static IncoTerm Ddp(PersistenceManager pManager)
		{ 
            return (IncoTerm)pManager.GetEntity(new PrimaryKey(typeof(IncoTerm), "08bb4a5a-f7e0-41ce-b618-e273dde7f500", true));
        }
		#endregion

		#endregion

		#region Relations

        /// <summary>
        /// This EntityCollection contains all the "children" entities related to this instance
        /// through the relation named <c>IncoTerm_AccountRelationshipDefault</c>.
        /// </summary>
        /// <remarks>The contents of this property are
        /// loaded the first time it is accessed and are cached thereafter.
        /// EntityCollections returned from property access allows inner join and a reduce for update operation.
        /// </remarks>
        /// <value>A ReadOnlyEntityList of type: <see cref="AccountRelationshipDefault"/>.</value>
        [RelationProperty("IncoTerm_AccountRelationshipDefault", FensaFen.Persistence.QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccountRelationshipDefault> AccountRelationshipDefaults
		{
			get
			{
                ReadOnlyEntityList<AccountRelationshipDefault> result;
                if (!GetInterceptor("AccountRelationshipDefaults", () => GetAccountRelationshipDefaultsImpl(), out result))
				{
                    return GetAccountRelationshipDefaultsImpl();
				}
				return result;
			}
		}
        private ReadOnlyEntityList<AccountRelationshipDefault> GetAccountRelationshipDefaultsImpl()
		{
            return GetManagedChildren<AccountRelationshipDefault>(EntityRelations.IncoTerm_AccountRelationshipDefault);
		}
		#endregion

		#region IncoTermID

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>IncoTermID</c> which represents an FensaFen EntityKeyPath.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IncoTermIDColumn
		{
			get { return TypedTable.IncoTermIDColumn; }
		}

		/// <summary>
		/// Gets the <c>IncoTermID</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.Guid</c></para>
		///	<para>DB Type: <c>uniqueidentifier</c></para>
		///	<para>Db Default: <c>newid()</c></para>
		/// </value>		
		// DB Nullable: False
		// Is Foreign Key: False
		// Is Unique: True
		[DBDataTypeAttribute(typeof(Guid))]
		public virtual Guid IncoTermID
		{
			get 
			{ 
				Guid result;
                if (!GetInterceptor("IncoTermID", () => GetIncoTermIDImpl(), out result))
                {
                    return GetIncoTermIDImpl();
				}
				return result;
			}
		}
        private Guid GetIncoTermIDImpl()
        {
			return (Guid)GetColumnValue(IncoTermIDColumn, typeof(System.Guid), false);
		}
		#endregion

		#region IncoTermCode

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>IncoTermCode</c>.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IncoTermCodeColumn
		{
			get { return TypedTable.IncoTermCodeColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>IncoTermCode</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.String</c></para>
		///	<para>DB Type: <c>char(3)</c></para>
		///	<para>Db Default: <c>none</c></para>
		/// </value>		
		// DB Nullable: False
		// Is Foreign Key: False
		// Is Unique: True
		// MaxTextLength: 3
		[DBDataTypeAttribute(typeof(String))]
		[MaxTextLengthAttribute(3)]
		public virtual string IncoTermCode
		{
			get 
			{ 
				string result;
                if (!GetInterceptor("IncoTermCode", () => GetIncoTermCodeImpl(), out result))
                {
                    return GetIncoTermCodeImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("IncoTermCode", value, (v) => SetIncoTermCodeImpl(v)))
                {
                    SetIncoTermCodeImpl(value);
                }
            }
        }
        private string GetIncoTermCodeImpl()
        {
			return (string)GetColumnValue(IncoTermCodeColumn, typeof(System.String), false);
        }
        private void SetIncoTermCodeImpl(string value)
        {
            SetColumnValue(IncoTermCodeColumn, value);
		}
		#endregion

		#region IncoTermName

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>IncoTermName</c>.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IncoTermNameColumn
		{
			get { return TypedTable.IncoTermNameColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>IncoTermName</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.String</c></para>
		///	<para>DB Type: <c>nchar(255)</c></para>
		///	<para>Db Default: <c>none</c></para>
		/// </value>		
		// DB Nullable: False
		// Is Foreign Key: False
		// Is Unique: True
		// MaxTextLength: 255
		[DBDataTypeAttribute(typeof(String))]
		[MaxTextLengthAttribute(255)]
		public virtual string IncoTermName
		{
			get 
			{ 
				string result;
                if (!GetInterceptor("IncoTermName", () => GetIncoTermNameImpl(), out result))
                {
                    return GetIncoTermNameImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("IncoTermName", value, (v) => SetIncoTermNameImpl(v)))
                {
                    SetIncoTermNameImpl(value);
                }
            }
        }
        private string GetIncoTermNameImpl()
        {
			return (string)GetColumnValue(IncoTermNameColumn, typeof(System.String), false);
        }
        private void SetIncoTermNameImpl(string value)
        {
            SetColumnValue(IncoTermNameColumn, value);
		}
		#endregion

		#region CreatedOn

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>CreatedOn</c>.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>CreatedOn</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.DateTime</c></para>
		///	<para>DB Type: <c>datetime2(7)</c></para>
		///	<para>Db Default: <c>none</c></para>
		/// </value>		
		// DB Nullable: False
		// Is Foreign Key: False
		// Is Unique: False
		[DBDataTypeAttribute(typeof(DateTime))]
		public virtual DateTime CreatedOn
		{
			get 
			{ 
				DateTime result;
                if (!GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out result))
                {
                    return GetCreatedOnImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("CreatedOn", value, (v) => SetCreatedOnImpl(v)))
                {
                    SetCreatedOnImpl(value);
                }
            }
        }
        private DateTime GetCreatedOnImpl()
        {
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
        }
        private void SetCreatedOnImpl(DateTime value)
        {
            SetColumnValue(CreatedOnColumn, value);
		}
		#endregion

		#region CreatedByID

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>CreatedByID</c> which represents an FensaFen EntityKeyPath.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByIDColumn
		{
			get { return TypedTable.CreatedByIDColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>CreatedByID</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.Guid</c></para>
		///	<para>DB Type: <c>uniqueidentifier</c></para>
		///	<para>Db Default: <c>none</c></para>
		/// </value>		
		// DB Nullable: True
		// Is Foreign Key: True
		// Is Unique: False
		[DBDataTypeAttribute(typeof(Guid))]
		public virtual Nullable<Guid> CreatedByID
		{
			get 
			{ 
				Nullable<Guid> result;
                if (!GetInterceptor("CreatedByID", () => GetCreatedByIDImpl(), out result))
                {
                    return GetCreatedByIDImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("CreatedByID", value, (v) => SetCreatedByIDImpl(v)))
                {
                    SetCreatedByIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetCreatedByIDImpl()
        {
			return (Nullable<Guid>)GetColumnValue(CreatedByIDColumn, typeof(System.Guid), true);
        }
        private void SetCreatedByIDImpl(Nullable<Guid> value)
        {
            SetColumnValue(CreatedByIDColumn, value);
		}
		#endregion

		#region ModifiedOn

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>ModifiedOn</c>.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>ModifiedOn</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.DateTime</c></para>
		///	<para>DB Type: <c>datetime2(7)</c></para>
		///	<para>Db Default: <c>none</c></para>
		/// </value>		
		// DB Nullable: True
		// Is Foreign Key: False
		// Is Unique: False
		[DBDataTypeAttribute(typeof(DateTime))]
		public virtual Nullable<DateTime> ModifiedOn
		{
			get 
			{ 
				Nullable<DateTime> result;
                if (!GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(), out result))
                {
                    return GetModifiedOnImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("ModifiedOn", value, (v) => SetModifiedOnImpl(v)))
                {
                    SetModifiedOnImpl(value);
                }
            }
        }
        private Nullable<DateTime> GetModifiedOnImpl()
        {
			return (Nullable<DateTime>)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }
        private void SetModifiedOnImpl(Nullable<DateTime> value)
        {
            SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion

		#region ModifiedByID

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>ModifiedByID</c> which represents an FensaFen EntityKeyPath.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByIDColumn
		{
			get { return TypedTable.ModifiedByIDColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>ModifiedByID</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.Guid</c></para>
		///	<para>DB Type: <c>uniqueidentifier</c></para>
		///	<para>Db Default: <c>none</c></para>
		/// </value>		
		// DB Nullable: True
		// Is Foreign Key: True
		// Is Unique: False
		[DBDataTypeAttribute(typeof(Guid))]
		public virtual Nullable<Guid> ModifiedByID
		{
			get 
			{ 
				Nullable<Guid> result;
                if (!GetInterceptor("ModifiedByID", () => GetModifiedByIDImpl(), out result))
                {
                    return GetModifiedByIDImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("ModifiedByID", value, (v) => SetModifiedByIDImpl(v)))
                {
                    SetModifiedByIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetModifiedByIDImpl()
        {
			return (Nullable<Guid>)GetColumnValue(ModifiedByIDColumn, typeof(System.Guid), true);
        }
        private void SetModifiedByIDImpl(Nullable<Guid> value)
        {
            SetColumnValue(ModifiedByIDColumn, value);
		}
		#endregion

		#region IsActive

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>IsActive</c>.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsActiveColumn
		{
			get { return TypedTable.IsActiveColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>IsActive</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.Boolean</c></para>
		///	<para>DB Type: <c>bit</c></para>
		///	<para>Db Default: <c>((1))</c></para>
		/// </value>		
		// DB Nullable: False
		// Is Foreign Key: False
		// Is Unique: False
		[DBDataTypeAttribute(typeof(Boolean))]
		public virtual bool IsActive
		{
			get 
			{ 
				bool result;
                if (!GetInterceptor("IsActive", () => GetIsActiveImpl(), out result))
                {
                    return GetIsActiveImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("IsActive", value, (v) => SetIsActiveImpl(v)))
                {
                    SetIsActiveImpl(value);
                }
            }
        }
        private bool GetIsActiveImpl()
        {
			return (bool)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false);
        }
        private void SetIsActiveImpl(bool value)
        {
            SetColumnValue(IsActiveColumn, value);
		}
		#endregion

		#region RowVersion

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named <c>RowVersion</c>.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>RowVersion</c> column value.
		/// </summary>
		/// <value>
		///	<para>Type: <c>System.Int32</c></para>
		///	<para>DB Type: <c>int</c></para>
		///	<para>Db Default: <c>((0))</c></para>
		/// </value>		
		// DB Nullable: False
		// Is Foreign Key: False
		// Is Unique: False
		[DBDataTypeAttribute(typeof(Int32))]
		public virtual int RowVersion
		{
			get 
			{ 
				int result;
                if (!GetInterceptor("RowVersion", () => GetRowVersionImpl(), out result))
                {
                    return GetRowVersionImpl();
				}
				return result;
			}
            set
            {
                if (!SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v)))
                {
                    SetRowVersionImpl(value);
                }
            }
        }
        private int GetRowVersionImpl()
        {
			return (int)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
        }
        private void SetRowVersionImpl(int value)
        {
            SetColumnValue(RowVersionColumn, value);
		}
		#endregion

		#region Entity Column References

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>IncoTermID</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn IncoTermIDEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "IncoTermID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>IncoTermCode</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn IncoTermCodeEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "IncoTermCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>IncoTermName</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn IncoTermNameEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "IncoTermName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>CreatedOn</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>CreatedByID</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn CreatedByIDEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "CreatedByID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>ModifiedOn</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>ModifiedByID</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn ModifiedByIDEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "ModifiedByID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>IsActive</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn IsActiveEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Represents the <see cref="EntityColumn"/> for the column: <c>RowVersion</c>.
		/// </summary>
		public readonly static FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
			new EntityColumn(typeof(IncoTerm), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion
    }
}
