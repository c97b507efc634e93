using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The   DataRow class for the <see cref="DeclarationType" /> entity.
	/// </summary>
	/// <remarks>
	/// This  class is responsible for manipulating the <see cref="DeclarationType" /> entity's 
	/// underlying DataRow, which it does by mean's of custom property getters and  setters.
	/// <para>
	/// Note  that each property defined here is defined with a public virtual  
	/// keyword, thus allowing the DeclarationType class to override it.
	/// </para>
	/// Class is defined 'abstract' because   its functionality is meant to be incorporated into, and expanded  upon, in the 
	/// <see cref="DeclarationType" /> class.
	/// </remarks>
	///  /// <seealso cref="DeclarationType" />
	[Serializable]
	public abstract class DeclarationTypeDataRow : global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		protected DeclarationTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Relation Properties

		/// <summary>
		/// Returns a read-only list of <see cref="AllowedSubDivision" /> entities that are related to the current <c>DeclarationType</c> through the <see cref="EntityRelations.DeclarationType_AllowedSubDivision" /> relation.
		/// </summary>
		[RelationProperty("DeclarationType_AllowedSubDivision", QueryDirection.ChildQuery)]
		protected virtual ReadOnlyEntityList<AllowedSubDivision> AllowedSubDivisionsLink
		{
			get
			{
				ReadOnlyEntityList<AllowedSubDivision> v;
				if (GetInterceptor<ReadOnlyEntityList<AllowedSubDivision>>("AllowedSubDivisionsLink", delegate { return GetAllowedSubDivisionsLinkImpl(); }, out v))
				{
					return v;
				}
				return GetAllowedSubDivisionsLinkImpl();
			}
		}
		private ReadOnlyEntityList<AllowedSubDivision> GetAllowedSubDivisionsLinkImpl()
		{
			return GetManagedChildren<AllowedSubDivision>(EntityRelations.DeclarationType_AllowedSubDivision);
		}

		/// <summary>
		/// Returns a read-only list of <see cref="AllowedCpc" /> entities that are related to the current <c>DeclarationType</c> through the <see cref="EntityRelations.DeclarationType_AllowedCpc" /> relation.
		/// </summary>
		[RelationProperty("DeclarationType_AllowedCpc", QueryDirection.ChildQuery)]
		protected virtual ReadOnlyEntityList<AllowedCpc> AllowedCpcsLink
		{
			get
			{
				ReadOnlyEntityList<AllowedCpc> v;
				if (GetInterceptor<ReadOnlyEntityList<AllowedCpc>>("AllowedCpcsLink", delegate { return GetAllowedCpcsLinkImpl(); }, out v))
				{
					return v;
				}
				return GetAllowedCpcsLinkImpl();
			}
		}
		private ReadOnlyEntityList<AllowedCpc> GetAllowedCpcsLinkImpl()
		{
			return GetManagedChildren<AllowedCpc>(EntityRelations.DeclarationType_AllowedCpc);
		}

		/// <summary>
		/// Returns the <see cref="CustomsAuthority" /> entity that is related to the current <c>DeclarationType</c> through the <see cref="EntityRelations.CustomsAuthority_DeclarationType" /> relation.
		/// </summary>
		[RelationProperty("CustomsAuthority_DeclarationType", QueryDirection.ParentQuery)]
		public virtual CustomsAuthority CustomsAuthority
		{
			get
			{
				CustomsAuthority v;
				if (GetInterceptor<CustomsAuthority>("CustomsAuthority", delegate { return GetCustomsAuthorityImpl(); }, out v))
				{
					return v;
				}
				return GetCustomsAuthorityImpl();
			}
			set
			{
				if (!SetInterceptor<CustomsAuthority>("CustomsAuthority", value, delegate(CustomsAuthority p0) { SetCustomsAuthorityImpl(p0); }))
				{
					SetCustomsAuthorityImpl(value);
				}
			}
		}
		private CustomsAuthority GetCustomsAuthorityImpl()
		{
			return GetParent<CustomsAuthority>(EntityRelations.CustomsAuthority_DeclarationType,PersistenceManager.DefaultQueryStrategy);
		}
		private void SetCustomsAuthorityImpl(CustomsAuthority value)
		{
			if (value == null) SetNull(CustomsAuthorityIDColumn);
			else SetColumnValue(CustomsAuthorityIDColumn, value, value.CustomsAuthorityIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("CustomsAuthority"));
		}

		/// <summary>
		/// Returns a read-only list of <see cref="FecInstructionDeclarationType" /> entities that are related to the current <c>DeclarationType</c> through the <see cref="EntityRelations.DeclarationType_FecInstructionDeclarationType" /> relation.
		/// </summary>
		[RelationProperty("DeclarationType_FecInstructionDeclarationType", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<FecInstructionDeclarationType> FecInstructionDeclarationTypes
		{
			get
			{
				ReadOnlyEntityList<FecInstructionDeclarationType> v;
				if (GetInterceptor<ReadOnlyEntityList<FecInstructionDeclarationType>>("FecInstructionDeclarationTypes", delegate { return GetFecInstructionDeclarationTypesImpl(); }, out v))
				{
					return v;
				}
				return GetFecInstructionDeclarationTypesImpl();
			}
		}
		private ReadOnlyEntityList<FecInstructionDeclarationType> GetFecInstructionDeclarationTypesImpl()
		{
			return GetManagedChildren<FecInstructionDeclarationType>(EntityRelations.DeclarationType_FecInstructionDeclarationType);
		}

		/// <summary>
		/// Returns the <see cref="ListDeclarationViewObject" /> entity that is related to the current <c>DeclarationType</c> through the <see cref="EntityRelations.ListDeclarationViewObject_DeclarationType" /> relation.
		/// </summary>
		[RelationProperty("ListDeclarationViewObject_DeclarationType", QueryDirection.ParentQuery)]
		public virtual ListDeclarationViewObject ListDeclarationViewObject
		{
			get
			{
				ListDeclarationViewObject v;
				if (GetInterceptor<ListDeclarationViewObject>("ListDeclarationViewObject", delegate { return GetListDeclarationViewObjectImpl(); }, out v))
				{
					return v;
				}
				return GetListDeclarationViewObjectImpl();
			}
			set
			{
				if (!SetInterceptor<ListDeclarationViewObject>("ListDeclarationViewObject", value, delegate(ListDeclarationViewObject p0) { SetListDeclarationViewObjectImpl(p0); }))
				{
					SetListDeclarationViewObjectImpl(value);
				}
			}
		}
		private ListDeclarationViewObject GetListDeclarationViewObjectImpl()
		{
			return GetParent<ListDeclarationViewObject>(EntityRelations.ListDeclarationViewObject_DeclarationType,PersistenceManager.DefaultQueryStrategy);
		}
		private void SetListDeclarationViewObjectImpl(ListDeclarationViewObject value)
		{
			if (value == null) SetNull(DeclarationTypeIDColumn);
			else SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("ListDeclarationViewObject"));
		}

		#endregion

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public DeclarationTypeDataTable TypedTable => (DeclarationTypeDataTable)base.Table;

		#region Table & Column Definitions
		/// <summary>
		/// Returns the Type of the associated DataTable.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof( DeclarationTypeDataTable ); 
		} 

		#region DeclarationTypeIDColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn DeclarationTypeIDColumn => TypedTable.DeclarationTypeIDColumn;
		public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof( DeclarationType ) , "DeclarationTypeID", typeof( Guid ), false, true, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region CustomsAuthorityIDColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn CustomsAuthorityIDColumn => TypedTable.CustomsAuthorityIDColumn;
		public static readonly EntityColumn CustomsAuthorityIDEntityColumn = new EntityColumn(typeof( DeclarationType ) , "CustomsAuthorityID", typeof( Guid ), true, false, false, DataSourceAccessType.ReadOnly);
		#endregion
		#region CodeColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn CodeColumn => TypedTable.CodeColumn;
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof( DeclarationType ) , "Code", typeof( string ), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region NameColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn NameColumn => TypedTable.NameColumn;
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof( DeclarationType ) , "Name", typeof( string ), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region IsImportColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn IsImportColumn => TypedTable.IsImportColumn;
		public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof( DeclarationType ) , "IsImport", typeof( bool ), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region IsExportColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn IsExportColumn => TypedTable.IsExportColumn;
		public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof( DeclarationType ) , "IsExport", typeof( bool ), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region RequiresCcsukInventoryRecordColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn RequiresCcsukInventoryRecordColumn => TypedTable.RequiresCcsukInventoryRecordColumn;
		public static readonly EntityColumn RequiresCcsukInventoryRecordEntityColumn = new EntityColumn(typeof( DeclarationType ) , "RequiresCcsukInventoryRecord", typeof( bool ), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region IsRemovalColumn
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)] 
		public virtual DataColumn IsRemovalColumn => TypedTable.IsRemovalColumn;
		public static readonly EntityColumn IsRemovalEntityColumn = new EntityColumn(typeof( DeclarationType ) , "IsRemoval", typeof( bool ), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region SqlWhereClause
		/// <summary>
		/// Use to generate any part of a sql where clause containing 'AND' and additional  expressions.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)] 
		[BindingBrowsableAttribute(false)]
		public virtual string SqlWhereClause => "";
		#endregion
		#region ForceSqlDistinct
		/// <summary>
		/// Used internally with a bulk fetch query method to force the  generated sql statement to be 'DISTINCT' or 'GROUP BY', thereby eliminating  
		/// problems with data duplication based on the return result.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)] 
		[BindingBrowsableAttribute(false)]
		public virtual bool ForceSqlDistinct => false;
		#endregion
		#region EntityEnum Accessors
		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ECR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ECR()
		{
			return ECR(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ECR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ECR(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "6c7dd76a-a980-46e3-b2c6-9bb600e4e923", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'EFD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType EFD()
		{
			return EFD(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'EFD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType EFD(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "df077396-8041-4c60-8adf-9bb600e4c8be", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ELP'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ELP()
		{
			return ELP(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ELP'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ELP(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "570d8645-2c09-4a02-9b03-9bb600e4fc72", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ESD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ESD()
		{
			return ESD(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ESD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ESD(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "2c7adb22-71fb-4047-8346-9bb600e64819", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ESP'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ESP()
		{
			return ESP(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ESP'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ESP(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "37e8814d-b9c0-4a89-bfd2-9bb600e51aac", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'FSD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType FSD()
		{
			return FSD(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'FSD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType FSD(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "22d360b7-d0b2-4d25-9c08-9b920149dd7a", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'IAR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType IAR()
		{
			return IAR(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'IAR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType IAR(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "f4ab1692-2493-4305-9349-9b9600d32131", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ICR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ICR()
		{
			return ICR(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ICR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ICR(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "94fe47d5-e2ea-476a-920f-9aee00a05095", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'IFD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType IFD()
		{
			return IFD(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'IFD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType IFD(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "d24e4ecb-2d04-4be8-86a3-9aee00a38c2d", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'IFW'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType IFW()
		{
			return IFW(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'IFW'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType IFW(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "0f4cb355-3cd3-492c-8bf9-9b92014a3257", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ISD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ISD()
		{
			return ISD(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ISD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ISD(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "7dcac0e5-ff3f-49f6-aaec-9b920148d46d", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ISR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ISR()
		{
			return ISR(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ISR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ISR(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "5b48690b-1223-42be-b294-9b9600d346df", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ISW'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ISW()
		{
			return ISW(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'ISW'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType ISW(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "d22f13bd-a131-48d0-bbd1-9b920149496e", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'EID'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType EID()
		{
			return EID(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'EID'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType EID(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "71959fa2-614d-4f94-8e27-8b644bd93214", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'OLE'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType OLE()
		{
			return OLE(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'OLE'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType OLE(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "f641b0df-1ca4-4915-bc26-9edb00a9d6d9", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'OLI'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType OLI()
		{
			return OLI(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'OLI'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType OLI(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "2d58fd59-7cfc-46ba-a018-a31c00ee9126", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'SFD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType SFD()
		{
			return SFD(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'SFD'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType SFD(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "10b4dd5a-ed99-4484-84c2-9aee00bd31cd", true));
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'TSR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType TSR()
		{
			return TSR(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Returns an instance of the <see cref="DeclarationType"/> EntityEnum 'TSR'.
		/// </summary>
		/// <returns>An instance of DeclarationType that the EntityEnum was mapped to.</returns>
		public static DeclarationType TSR(global::FensaFen.Persistence.PersistenceManager pManager)
		{
			return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "b4a371fa-a7c7-4a58-8b84-9b9600d3671a", true));
		}

        #endregion
        #endregion

		#region DeclarationTypeID
        #region DeclarationTypeID
        /// <summary>
		/// Returns the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>DeclarationTypeIDColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// This value is read-only.
		/// </value>
		#endregion
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationTypeID 
		{
			get
			{
				Guid v;
				if (GetInterceptor<Guid>("DeclarationTypeID", delegate { return GetDeclarationTypeIDImpl(); }, out v))
				{
					return v;
				}
				return GetDeclarationTypeIDImpl();
			}
		}
		private Guid GetDeclarationTypeIDImpl()
		{
			return (Guid)GetColumnValue( DeclarationTypeIDColumn, typeof(Guid), false);
		}
		#endregion
		#region CustomsAuthorityID
        #region CustomsAuthorityID
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>CustomsAuthorityIDColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, null will be returned, else the actual value will be returned. To set the column value to DBNull.Value set the property value to null.
		/// </value>
		#endregion
		[DBDataType(typeof(Guid))]
		public virtual Guid? CustomsAuthorityID 
		{
			get
			{
				Guid? v;
				if (GetInterceptor<Guid?>("CustomsAuthorityID", delegate { return GetCustomsAuthorityIDImpl(); }, out v))
				{
					return v;
				}
				return GetCustomsAuthorityIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid?>("CustomsAuthorityID", value, delegate(Guid? p0) { SetCustomsAuthorityIDImpl(p0); }))
				{
					SetCustomsAuthorityIDImpl(value);
				}
			}
		}
		private Guid? GetCustomsAuthorityIDImpl()
		{
			return (Guid?)GetColumnValue( CustomsAuthorityIDColumn, typeof(Guid), true);
		}
		private void SetCustomsAuthorityIDImpl(Guid? value)
		{
			SetColumnValue( CustomsAuthorityIDColumn, value);
		}
		#endregion
		#region Code
        #region Code
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>CodeColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, an exception will be thrown, otherwise the actual value will be returned. To set the column value to DBNull.Value set the property value to null.
		/// </value>
		#endregion
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string Code 
		{
			get
			{
				string v;
				if (GetInterceptor<string>("Code", delegate { return GetCodeImpl(); }, out v))
				{
					return v;
				}
				return GetCodeImpl();
			}
			set
			{
				if (!SetInterceptor<string>("Code", value, delegate(string p0) { SetCodeImpl(p0); }))
				{
					SetCodeImpl(value);
				}
			}
		}
		private string GetCodeImpl()
		{
			return (string)GetColumnValue( CodeColumn, typeof(string), false);
		}
		private void SetCodeImpl(string value)
		{
			SetColumnValue( CodeColumn, value);
		}
		#endregion
		#region Name
        #region Name
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>NameColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, an exception will be thrown, otherwise the actual value will be returned. To set the column value to DBNull.Value set the property value to null.
		/// </value>
		#endregion
		[MaxTextLength(80)]
		[DBDataType(typeof(string))]
		public virtual string Name 
		{
			get
			{
				string v;
				if (GetInterceptor<string>("Name", delegate { return GetNameImpl(); }, out v))
				{
					return v;
				}
				return GetNameImpl();
			}
			set
			{
				if (!SetInterceptor<string>("Name", value, delegate(string p0) { SetNameImpl(p0); }))
				{
					SetNameImpl(value);
				}
			}
		}
		private string GetNameImpl()
		{
			return (string)GetColumnValue( NameColumn, typeof(string), false);
		}
		private void SetNameImpl(string value)
		{
			SetColumnValue( NameColumn, value);
		}
		#endregion
		#region IsImport
        #region IsImport
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>IsImportColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, an exception will be thrown, otherwise the actual value will be returned.
		/// </value>
		#endregion
		[DBDataType(typeof(bool))]
		public virtual bool IsImport 
		{
			get
			{
				bool v;
				if (GetInterceptor<bool>("IsImport", delegate { return GetIsImportImpl(); }, out v))
				{
					return v;
				}
				return GetIsImportImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsImport", value, delegate(bool p0) { SetIsImportImpl(p0); }))
				{
					SetIsImportImpl(value);
				}
			}
		}
		private bool GetIsImportImpl()
		{
			return (bool)GetColumnValue( IsImportColumn, typeof(bool), false);
		}
		private void SetIsImportImpl(bool value)
		{
			SetColumnValue( IsImportColumn, value);
		}
		#endregion
		#region IsExport
        #region IsExport
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>IsExportColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, an exception will be thrown, otherwise the actual value will be returned.
		/// </value>
		#endregion
		[DBDataType(typeof(bool))]
		public virtual bool IsExport 
		{
			get
			{
				bool v;
				if (GetInterceptor<bool>("IsExport", delegate { return GetIsExportImpl(); }, out v))
				{
					return v;
				}
				return GetIsExportImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsExport", value, delegate(bool p0) { SetIsExportImpl(p0); }))
				{
					SetIsExportImpl(value);
				}
			}
		}
		private bool GetIsExportImpl()
		{
			return (bool)GetColumnValue( IsExportColumn, typeof(bool), false);
		}
		private void SetIsExportImpl(bool value)
		{
			SetColumnValue( IsExportColumn, value);
		}
		#endregion
		#region RequiresCcsukInventoryRecord
        #region RequiresCcsukInventoryRecord
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>RequiresCcsukInventoryRecordColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, an exception will be thrown, otherwise the actual value will be returned.
		/// </value>
		#endregion
		[DBDataType(typeof(bool))]
		public virtual bool RequiresCcsukInventoryRecord 
		{
			get
			{
				bool v;
				if (GetInterceptor<bool>("RequiresCcsukInventoryRecord", delegate { return GetRequiresCcsukInventoryRecordImpl(); }, out v))
				{
					return v;
				}
				return GetRequiresCcsukInventoryRecordImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("RequiresCcsukInventoryRecord", value, delegate(bool p0) { SetRequiresCcsukInventoryRecordImpl(p0); }))
				{
					SetRequiresCcsukInventoryRecordImpl(value);
				}
			}
		}
		private bool GetRequiresCcsukInventoryRecordImpl()
		{
			return (bool)GetColumnValue( RequiresCcsukInventoryRecordColumn, typeof(bool), false);
		}
		private void SetRequiresCcsukInventoryRecordImpl(bool value)
		{
			SetColumnValue( RequiresCcsukInventoryRecordColumn, value);
		}
		#endregion
		#region IsRemoval
        #region IsRemoval
        /// <summary>
		/// Returns or sets the value of the underlying <see cref="DeclarationTypeDataTable"/>.<c>IsRemovalColumn</c> for this row. 
		/// </summary>
		/// <value>
		/// If the underlying column value is DBNull.Value, an exception will be thrown, otherwise the actual value will be returned.
		/// </value>
		#endregion
		[DBDataType(typeof(bool))]
		public virtual bool IsRemoval 
		{
			get
			{
				bool v;
				if (GetInterceptor<bool>("IsRemoval", delegate { return GetIsRemovalImpl(); }, out v))
				{
					return v;
				}
				return GetIsRemovalImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsRemoval", value, delegate(bool p0) { SetIsRemovalImpl(p0); }))
				{
					SetIsRemovalImpl(value);
				}
			}
		}
		private bool GetIsRemovalImpl()
		{
			return (bool)GetColumnValue( IsRemovalColumn, typeof(bool), false);
		}
		private void SetIsRemovalImpl(bool value)
		{
			SetColumnValue( IsRemovalColumn, value);
		}
		#endregion

    }
}
