namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
    using System.ComponentModel;
    using System.Data;
	using System.Xml.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
	///<summary>
	///Represents a single record in the 'NctsDeclarationData' table.
	///</summary>
	    ///<remarks>
    /// Data Source Access Type: Read Write
	///</remarks>
    [Serializable()]
	public abstract class NctsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		//=============================================================
		//	
		//	CONSTRUCTOR REGION
		//	
		//=============================================================
		//	
		//	+ NctsDeclarationDataRow(System.Data.DataRowBuilder)
		//	
		//=============================================================
		#region Constructor(s)

		/// <summary>
        /// Initializes a new instance of the <see cref="NctsDeclarationDataRow"/> class.
		/// </summary>
        /// <param name="pRowBuilder">
		//		The DataRowBuilder with which to construct the underlying DataRow
		/// </param>
        protected NctsDeclarationDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
		#endregion
		//=============================================================
		//	
		//	TYPED TABLE GETTER REGION
		//	
		//=============================================================
		//	
		//	+ TypedTable
		//	
		//=============================================================
		
		#region TypedTable Getter
		
		/// <summary>
		///This is a strongly typed accessor for the table that this instance belongs to.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsDeclarationDataTable TypedTable
        {
            get
            {
                return (NctsDeclarationDataTable)base.Table;
            }
        }

		/// <summary>
		/// Returns the Type object that represents the strongly typed row for this instance's DataRow.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof (NctsDeclarationDataTable);
		}

		#endregion

		//=============================================================
		//	
		//	CUSTOM FILTERING PROPERTY REGION
		//	
		//=============================================================
		//	
		//	+ SqlWhereClause
		//	
		//=============================================================

        #region Custom Filtering Property(s)
        /// <summary>
        ///Custom Where clause which will be used for loading entities through the FensaFen Persistence Framework.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        /// <summary>
        ///Specifies whether or not  the SQL DISTINCT extension should be used when loading entities through the FensaFen Persistence Framework.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }


        #endregion

        //=============================================================
        //	
        //	RELATIONSHIP REGION
        //	
        //=============================================================
        //	
        //	+ NctsDeclarationHeader
        //	+ NctsDeclarationStatus
        //	+ NctsDeclarationType
        //	+ NctsMovement
        //	+ NctsErrorResponses
        //	
        //=============================================================
		#region Relationship Methods
		/// <summary>
		/// Represents the 'children' relation with the 'NctsDeclarationHeader'.
		/// </summary>
		///<remarks>
		/// The relation is defined as follows:
		/// <para>DataSourceType: Read Write</para>
		///</remarks>
		#region NctsDeclarationHeader

        [RelationProperty("NctsDeclaration_NctsDeclarationHeader", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationHeader NctsDeclarationHeader
        {
            get
            {
                NctsDeclarationHeader result;
                if (GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", GetNctsDeclarationHeaderImpl, out result))
                    return result;
                else
                    return GetNctsDeclarationHeaderImpl();
            }
        }
        NctsDeclarationHeader GetNctsDeclarationHeaderImpl()
        {
            return GetChild<NctsDeclarationHeader>(EntityRelations.NctsDeclaration_NctsDeclarationHeader, PersistenceManager.DefaultQueryStrategy);
        } 

        #endregion
		/// <summary>
		/// Represents the 'parent' relation with the 'NctsDeclarationStatus'.
		/// </summary>
		///<remarks>
		/// The relation is defined as follows:
		/// <para>DataSourceType: Read Write</para>
		///</remarks>
		#region NctsDeclarationStatus

        [RelationProperty("NctsDeclarationStatus_NctsDeclaration", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationStatus NctsDeclarationStatus
        {
            get
            {
                NctsDeclarationStatus result;
                if (GetInterceptor<NctsDeclarationStatus>("NctsDeclarationStatus", GetNctsDeclarationStatusImpl, out result))
                    return result;
                else
                    return GetNctsDeclarationStatusImpl();
            }
            set
            {
                if (!SetInterceptor<NctsDeclarationStatus>("NctsDeclarationStatus", value, SetNctsDeclarationStatusImpl))
                    SetNctsDeclarationStatusImpl(value);
            }
        }
        NctsDeclarationStatus GetNctsDeclarationStatusImpl()
        {
            return GetParent<NctsDeclarationStatus>(EntityRelations.NctsDeclarationStatus_NctsDeclaration, PersistenceManager.DefaultQueryStrategy);
        }

        void SetNctsDeclarationStatusImpl(NctsDeclarationStatus value)
        {
          if (value == null)
          {
              SetNull(NctsDeclarationStatusIDColumn);
          }
          else
          {
              SetColumnValue(NctsDeclarationStatusIDColumn, value, value.NctsDeclarationStatusIDColumn);
          }
          OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationStatus"));
        } 

        #endregion
		/// <summary>
		/// Represents the 'parent' relation with the 'NctsDeclarationType'.
		/// </summary>
		///<remarks>
		/// The relation is defined as follows:
		/// <para>DataSourceType: Read Write</para>
		///</remarks>
		#region NctsDeclarationType

        [RelationProperty("NctsDeclarationType_NctsDeclaration", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationType NctsDeclarationType
        {
            get
            {
                NctsDeclarationType result;
                if (GetInterceptor<NctsDeclarationType>("NctsDeclarationType", GetNctsDeclarationTypeImpl, out result))
                    return result;
                else
                    return GetNctsDeclarationTypeImpl();
            }
            set
            {
                if (!SetInterceptor<NctsDeclarationType>("NctsDeclarationType", value, SetNctsDeclarationTypeImpl))
                    SetNctsDeclarationTypeImpl(value);
            }
        }
        NctsDeclarationType GetNctsDeclarationTypeImpl()
        {
            return GetParent<NctsDeclarationType>(EntityRelations.NctsDeclarationType_NctsDeclaration, PersistenceManager.DefaultQueryStrategy);
        }

        void SetNctsDeclarationTypeImpl(NctsDeclarationType value)
        {
          if (value == null)
          {
              SetNull(NctsDeclarationTypeIDColumn);
          }
          else
          {
              SetColumnValue(NctsDeclarationTypeIDColumn, value, value.NctsDeclarationTypeIDColumn);
          }
          OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationType"));
        } 

        #endregion
		/// <summary>
		/// Represents the 'parent' relation with the 'NctsMovement'.
		/// </summary>
		///<remarks>
		/// The relation is defined as follows:
		/// <para>DataSourceType: Read Write</para>
		///</remarks>
		#region NctsMovement

        [RelationProperty("NctsMovement_NctsDeclaration", QueryDirection.ParentQuery)]
        public virtual NctsMovement NctsMovement
        {
            get
            {
                NctsMovement result;
                if (GetInterceptor<NctsMovement>("NctsMovement", GetNctsMovementImpl, out result))
                    return result;
                else
                    return GetNctsMovementImpl();
            }
            set
            {
                if (!SetInterceptor<NctsMovement>("NctsMovement", value, SetNctsMovementImpl))
                    SetNctsMovementImpl(value);
            }
        }
        NctsMovement GetNctsMovementImpl()
        {
            return GetParent<NctsMovement>(EntityRelations.NctsMovement_NctsDeclaration, PersistenceManager.DefaultQueryStrategy);
        }

        void SetNctsMovementImpl(NctsMovement value)
        {
          if (value == null)
          {
              SetNull(NctsMovementIDColumn);
          }
          else
          {
              SetColumnValue(NctsMovementIDColumn, value, value.NctsMovementIDColumn);
          }
          OnPropertyChanged(new PropertyChangedEventArgs("NctsMovement"));
        } 

        #endregion
		/// <summary>
		/// Represents the 'children' relation with the 'NctsErrorResponse'.
		/// </summary>
		///<remarks>
		/// The relation is defined as follows:
		/// <para>DataSourceType: Read Write</para>
		/// <para>Cardinality: many NctsErrorResponses to one NctsDeclarationData </para>
		///</remarks>
		#region NctsErrorResponses

        [RelationProperty("NctsDeclaration_NctsErrorResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsErrorResponse> NctsErrorResponses
        {
            get
            {
                ReadOnlyEntityList<NctsErrorResponse> result;
                if (GetInterceptor<ReadOnlyEntityList<NctsErrorResponse>>("NctsErrorResponses", GetNctsErrorResponsesImpl, out result))
                    return result;
                else
                    return GetNctsErrorResponsesImpl();
            }
        }
        ReadOnlyEntityList<NctsErrorResponse> GetNctsErrorResponsesImpl()
        {
            return GetManagedChildren<NctsErrorResponse>(EntityRelations.NctsDeclaration_NctsErrorResponse);
        } 

        #endregion
        #endregion
        //=============================================================
        //	
        //	PROPERTY REGION
        //	
        //=============================================================
        //	
        //	+ NctsDeclarationID
        //	+ NctsDeclarationTypeID
        //	+ NctsDeclarationStatusID
        //	+ NctsMovementID
        //	+ DeclarantTradersIdentity
        //	+ IsLocked
        //	+ IsDeleted
        //	+ CreatedOn
        //	+ CreatedBy
        //	+ ModifiedOn
        //	+ ModifiedBy
        //	+ RowVersion
        //	+ NctsDeclarationStatusDescription
        //	
        //=============================================================
        #region NctsDeclarationID Property
        /// <summary>
		/// This is a strongly typed accessor for the 'NctsDeclarationID' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationIDColumn
        {
            get
            {
                return TypedTable.NctsDeclarationIDColumn;
            }
        }

		///<summary>
		/// This property returns the 'NctsDeclarationID' column value of the current instance.
		/// This property is read only.
		///</summary>
		[DBDataType(typeof (Guid))]
		public virtual System.Guid NctsDeclarationID
        {
            get
            { 
               System.Guid result;
               if (GetInterceptor<System.Guid>("NctsDeclarationID", GetNctsDeclarationIDImpl, out result))
                    return result;
               else
                  return GetNctsDeclarationIDImpl();
            } 
            
        }
        System.Guid GetNctsDeclarationIDImpl()
        {
            return (Guid)GetColumnValue(NctsDeclarationIDColumn, typeof(Guid), false);
        }
        #endregion
        #region NctsDeclarationTypeID Property
        /// <summary>
		/// This is a strongly typed accessor for the 'NctsDeclarationTypeID' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationTypeIDColumn
        {
            get
            {
                return TypedTable.NctsDeclarationTypeIDColumn;
            }
        }

		///<summary>
		/// This property returns the 'NctsDeclarationTypeID' column value of the current instance.
		///</summary>
		[DBDataType(typeof (Guid))]
		public virtual System.Guid NctsDeclarationTypeID
        {
            get
            { 
               System.Guid result;
               if (GetInterceptor<System.Guid>("NctsDeclarationTypeID", GetNctsDeclarationTypeIDImpl, out result))
                    return result;
               else
                  return GetNctsDeclarationTypeIDImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Guid>("NctsDeclarationTypeID", value, SetNctsDeclarationTypeIDImpl))
                  SetNctsDeclarationTypeIDImpl(value);
            }
        }
        System.Guid GetNctsDeclarationTypeIDImpl()
        {
            return (Guid)GetColumnValue(NctsDeclarationTypeIDColumn, typeof(Guid), false);
        }
        void SetNctsDeclarationTypeIDImpl(System.Guid value)
        {
            SetColumnValue(NctsDeclarationTypeIDColumn, value);
        }
        #endregion
        #region NctsDeclarationStatusID Property
        /// <summary>
		/// This is a strongly typed accessor for the 'NctsDeclarationStatusID' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationStatusIDColumn
        {
            get
            {
                return TypedTable.NctsDeclarationStatusIDColumn;
            }
        }

		///<summary>
		/// This property returns the 'NctsDeclarationStatusID' column value of the current instance.
		///</summary>
		[DBDataType(typeof (Guid))]
		public virtual System.Guid NctsDeclarationStatusID
        {
            get
            { 
               System.Guid result;
               if (GetInterceptor<System.Guid>("NctsDeclarationStatusID", GetNctsDeclarationStatusIDImpl, out result))
                    return result;
               else
                  return GetNctsDeclarationStatusIDImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Guid>("NctsDeclarationStatusID", value, SetNctsDeclarationStatusIDImpl))
                  SetNctsDeclarationStatusIDImpl(value);
            }
        }
        System.Guid GetNctsDeclarationStatusIDImpl()
        {
            return (Guid)GetColumnValue(NctsDeclarationStatusIDColumn, typeof(Guid), false);
        }
        void SetNctsDeclarationStatusIDImpl(System.Guid value)
        {
            SetColumnValue(NctsDeclarationStatusIDColumn, value);
        }
        #endregion
        #region NctsMovementID Property
        /// <summary>
		/// This is a strongly typed accessor for the 'NctsMovementID' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsMovementIDColumn
        {
            get
            {
                return TypedTable.NctsMovementIDColumn;
            }
        }

		///<summary>
		/// This property returns the 'NctsMovementID' column value of the current instance.
		///</summary>
		[DBDataType(typeof (Guid))]
		public virtual System.Guid NctsMovementID
        {
            get
            { 
               System.Guid result;
               if (GetInterceptor<System.Guid>("NctsMovementID", GetNctsMovementIDImpl, out result))
                    return result;
               else
                  return GetNctsMovementIDImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Guid>("NctsMovementID", value, SetNctsMovementIDImpl))
                  SetNctsMovementIDImpl(value);
            }
        }
        System.Guid GetNctsMovementIDImpl()
        {
            return (Guid)GetColumnValue(NctsMovementIDColumn, typeof(Guid), false);
        }
        void SetNctsMovementIDImpl(System.Guid value)
        {
            SetColumnValue(NctsMovementIDColumn, value);
        }
        #endregion
        #region DeclarantTradersIdentity Property
        /// <summary>
		/// This is a strongly typed accessor for the 'DeclarantTradersIdentity' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarantTradersIdentityColumn
        {
            get
            {
                return TypedTable.DeclarantTradersIdentityColumn;
            }
        }

		///<summary>
		/// This property returns the 'DeclarantTradersIdentity' column value of the current instance.
		///</summary>
        [MaxTextLength( 17)]
		[DBDataType(typeof (string))]
		public virtual System.String DeclarantTradersIdentity
        {
            get
            { 
               System.String result;
               if (GetInterceptor<System.String>("DeclarantTradersIdentity", GetDeclarantTradersIdentityImpl, out result))
                    return result;
               else
                  return GetDeclarantTradersIdentityImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.String>("DeclarantTradersIdentity", value, SetDeclarantTradersIdentityImpl))
                  SetDeclarantTradersIdentityImpl(value);
            }
        }
        System.String GetDeclarantTradersIdentityImpl()
        {
            return (string)GetColumnValue(DeclarantTradersIdentityColumn, typeof(string), false);
        }
        void SetDeclarantTradersIdentityImpl(System.String value)
        {
            SetColumnValue(DeclarantTradersIdentityColumn, (object)value);
        }
        #endregion
        #region IsLocked Property
        /// <summary>
		/// This is a strongly typed accessor for the 'IsLocked' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsLockedColumn
        {
            get
            {
                return TypedTable.IsLockedColumn;
            }
        }

		///<summary>
		/// This property returns the 'IsLocked' column value of the current instance.
		///</summary>
		[DBDataType(typeof (bool))]
		public virtual System.Boolean IsLocked
        {
            get
            { 
               System.Boolean result;
               if (GetInterceptor<System.Boolean>("IsLocked", GetIsLockedImpl, out result))
                    return result;
               else
                  return GetIsLockedImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Boolean>("IsLocked", value, SetIsLockedImpl))
                  SetIsLockedImpl(value);
            }
        }
        System.Boolean GetIsLockedImpl()
        {
            return (bool)GetColumnValue(IsLockedColumn, typeof(bool), false);
        }
        void SetIsLockedImpl(System.Boolean value)
        {
            SetColumnValue(IsLockedColumn, value);
        }
        #endregion
        #region IsDeleted Property
        /// <summary>
		/// This is a strongly typed accessor for the 'IsDeleted' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsDeletedColumn
        {
            get
            {
                return TypedTable.IsDeletedColumn;
            }
        }

		///<summary>
		/// This property returns the 'IsDeleted' column value of the current instance.
		///</summary>
		[DBDataType(typeof (bool))]
		public virtual System.Boolean IsDeleted
        {
            get
            { 
               System.Boolean result;
               if (GetInterceptor<System.Boolean>("IsDeleted", GetIsDeletedImpl, out result))
                    return result;
               else
                  return GetIsDeletedImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Boolean>("IsDeleted", value, SetIsDeletedImpl))
                  SetIsDeletedImpl(value);
            }
        }
        System.Boolean GetIsDeletedImpl()
        {
            return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
        }
        void SetIsDeletedImpl(System.Boolean value)
        {
            SetColumnValue(IsDeletedColumn, value);
        }
        #endregion
        #region CreatedOn Property
        /// <summary>
		/// This is a strongly typed accessor for the 'CreatedOn' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn
        {
            get
            {
                return TypedTable.CreatedOnColumn;
            }
        }

		///<summary>
		/// This property returns the 'CreatedOn' column value of the current instance.
		///</summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime CreatedOn
        {
            get
            { 
               System.DateTime result;
               if (GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out result))
                    return result;
               else
                  return GetCreatedOnImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl))
                  SetCreatedOnImpl(value);
            }
        }
        System.DateTime GetCreatedOnImpl()
        {
            return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
        }
        void SetCreatedOnImpl(System.DateTime value)
        {
            SetColumnValue(CreatedOnColumn, value);
        }
        #endregion
        #region CreatedBy Property
        /// <summary>
		/// This is a strongly typed accessor for the 'CreatedBy' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn
        {
            get
            {
                return TypedTable.CreatedByColumn;
            }
        }

		///<summary>
		/// This property returns the 'CreatedBy' column value of the current instance.
		///</summary>
		[DBDataType(typeof (Guid))]
		public virtual System.Guid CreatedBy
        {
            get
            { 
               System.Guid result;
               if (GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out result))
                    return result;
               else
                  return GetCreatedByImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Guid>("CreatedBy", value, SetCreatedByImpl))
                  SetCreatedByImpl(value);
            }
        }
        System.Guid GetCreatedByImpl()
        {
            return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false);
        }
        void SetCreatedByImpl(System.Guid value)
        {
            SetColumnValue(CreatedByColumn, value);
        }
        #endregion
        #region ModifiedOn Property
        /// <summary>
		/// This is a strongly typed accessor for the 'ModifiedOn' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn
        {
            get
            {
                return TypedTable.ModifiedOnColumn;
            }
        }

		///<summary>
		/// This property returns the 'ModifiedOn' column value of the current instance.
		///</summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? ModifiedOn
        {
            get
            { 
               System.DateTime? result;
               if (GetInterceptor<System.DateTime?>("ModifiedOn", GetModifiedOnImpl, out result))
                    return result;
               else
                  return GetModifiedOnImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.DateTime?>("ModifiedOn", value, SetModifiedOnImpl))
                  SetModifiedOnImpl(value);
            }
        }
        System.DateTime? GetModifiedOnImpl()
        {
            return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }
        void SetModifiedOnImpl(System.DateTime? value)
        {
            SetColumnValue(ModifiedOnColumn, value);
        }
        #endregion
        #region ModifiedBy Property
        /// <summary>
		/// This is a strongly typed accessor for the 'ModifiedBy' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn
        {
            get
            {
                return TypedTable.ModifiedByColumn;
            }
        }

		///<summary>
		/// This property returns the 'ModifiedBy' column value of the current instance.
		///</summary>
		[DBDataType(typeof (Guid))]
		public virtual System.Guid? ModifiedBy
        {
            get
            { 
               System.Guid? result;
               if (GetInterceptor<System.Guid?>("ModifiedBy", GetModifiedByImpl, out result))
                    return result;
               else
                  return GetModifiedByImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Guid?>("ModifiedBy", value, SetModifiedByImpl))
                  SetModifiedByImpl(value);
            }
        }
        System.Guid? GetModifiedByImpl()
        {
            return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
        }
        void SetModifiedByImpl(System.Guid? value)
        {
            SetColumnValue(ModifiedByColumn, value);
        }
        #endregion
        #region RowVersion Property
        /// <summary>
		/// This is a strongly typed accessor for the 'RowVersion' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }

		///<summary>
		/// This property returns the 'RowVersion' column value of the current instance.
		///</summary>
		[DBDataType(typeof (int))]
		public virtual System.Int32 RowVersion
        {
            get
            { 
               System.Int32 result;
               if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out result))
                    return result;
               else
                  return GetRowVersionImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl))
                  SetRowVersionImpl(value);
            }
        }
        System.Int32 GetRowVersionImpl()
        {
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }
        void SetRowVersionImpl(System.Int32 value)
        {
            SetColumnValue(RowVersionColumn, value);
        }
        #endregion
        #region NctsDeclarationStatusDescription Property
        /// <summary>
		/// This is a strongly typed accessor for the 'NctsDeclarationStatusDescription' Column within the the underlying table.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationStatusDescriptionColumn
        {
            get
            {
                return TypedTable.NctsDeclarationStatusDescriptionColumn;
            }
        }

		///<summary>
		/// This property returns the 'NctsDeclarationStatusDescription' column value of the current instance.
		///</summary>
        [MaxTextLength( 50)]
		[DBDataType(typeof (string))]
		public virtual System.String NctsDeclarationStatusDescription
        {
            get
            { 
               System.String result;
               if (GetInterceptor<System.String>("NctsDeclarationStatusDescription", GetNctsDeclarationStatusDescriptionImpl, out result))
                    return result;
               else
                  return GetNctsDeclarationStatusDescriptionImpl();
            } 
            set
            { 
               if (!SetInterceptor<System.String>("NctsDeclarationStatusDescription", value, SetNctsDeclarationStatusDescriptionImpl))
                  SetNctsDeclarationStatusDescriptionImpl(value);
            }
        }
        System.String GetNctsDeclarationStatusDescriptionImpl()
        {
            return (string)GetColumnValue(NctsDeclarationStatusDescriptionColumn, typeof(string), true);
        }
        void SetNctsDeclarationStatusDescriptionImpl(System.String value)
        {
            SetColumnValue(NctsDeclarationStatusDescriptionColumn, (object)value);
        }
        #endregion
        //=============================================================
        //	
        //	ENTITYCOLUMN OBJECTS REGION
        //	
        //=============================================================
        //	
        //	+ NctsDeclarationIDEntityColumn
        //	+ NctsDeclarationTypeIDEntityColumn
        //	+ NctsDeclarationStatusIDEntityColumn
        //	+ NctsMovementIDEntityColumn
        //	+ DeclarantTradersIdentityEntityColumn
        //	+ IsLockedEntityColumn
        //	+ IsDeletedEntityColumn
        //	+ CreatedOnEntityColumn
        //	+ CreatedByEntityColumn
        //	+ ModifiedOnEntityColumn
        //	+ ModifiedByEntityColumn
        //	+ RowVersionEntityColumn
        //	+ NctsDeclarationStatusDescriptionEntityColumn
        //	
        //=============================================================
		#region EntityColumn Fields

		
		/// <summary>
		/// This static field represents the 'NctsDeclarationIDEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        NctsDeclarationIDEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "NctsDeclarationID",
            typeof(Guid),
            false,            
            true,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'NctsDeclarationTypeIDEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        NctsDeclarationTypeIDEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "NctsDeclarationTypeID",
            typeof(Guid),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'NctsDeclarationStatusIDEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        NctsDeclarationStatusIDEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "NctsDeclarationStatusID",
            typeof(Guid),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'NctsMovementIDEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        NctsMovementIDEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "NctsMovementID",
            typeof(Guid),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'DeclarantTradersIdentityEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        DeclarantTradersIdentityEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "DeclarantTradersIdentity",
            typeof(String),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'IsLockedEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        IsLockedEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "IsLocked",
            typeof(Boolean),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'IsDeletedEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        IsDeletedEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "IsDeleted",
            typeof(Boolean),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'CreatedOnEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        CreatedOnEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "CreatedOn",
            typeof(System.DateTime),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'CreatedByEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        CreatedByEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "CreatedBy",
            typeof(Guid),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'ModifiedOnEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        ModifiedOnEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "ModifiedOn",
            typeof(System.DateTime),
            true,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'ModifiedByEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        ModifiedByEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "ModifiedBy",
            typeof(Guid),
            true,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'RowVersionEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        RowVersionEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "RowVersion",
            typeof(Int32),
            false,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
		/// <summary>
		/// This static field represents the 'NctsDeclarationStatusDescriptionEntityColumn' EntityColumn object which is defined on the corresponding 'NctsDeclarationEntity' entity.
		///</summary>
        public static readonly EntityColumn
        NctsDeclarationStatusDescriptionEntityColumn
        = new EntityColumn
        (
            typeof(NctsDeclaration),
            "NctsDeclarationStatusDescription",
            typeof(String),
            true,            
            false,
			false,
			DataSourceAccessType.ReadWrite
        );
        #endregion
    }
}
