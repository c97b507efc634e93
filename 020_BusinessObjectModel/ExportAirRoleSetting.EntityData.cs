using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Base class for <see cref="ExportAirRoleSetting"/> which provides schema metadata for all subtypes.
	/// </summary>
	/// <remarks>
	///	<para>This class provides the SchemaTable for it's subclasses and is useful
	///	for static non instance specific meta data such as for constructing expressions for queries.</para>
	///	<para>Note that this class and its subclasses should essentially be singletons, that is only 
	/// once version of this class and any of its subclasses should ever exist in an application, 
	/// i.e. no instances of this class should ever exist.</para>
	/// </remarks>
	/// <seealso cref="ExportAirRoleSetting"/>
	[global::System.Serializable]
	public abstract class ExportAirRoleSettingDataRow: CYRETIXBusinessObject, IRdbEntity
	{
		
		#region Constructor
		
		protected ExportAirRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion

		#region TableType

		/// <summary>
		/// Gets the typed table for this row
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ExportAirRoleSettingDataTable TypedTable 
		{
			get
			{
				return (ExportAirRoleSettingDataTable) ((DataRow)this).Table;
			}
		}
	
		/// <summary>
		/// Table type for this entity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(ExportAirRoleSettingDataTable);
		}
	
		#endregion
		
		#region Optional SqlStuff
		/// <summary>
		/// If you have extended your select to join tables, add additional 
		/// where clauses to the WHERE.  
		/// If you need to rename the tables in your SQL statement, for example, if you are 
		/// joining twice to the same table use tableA, tableB for aliases
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
    	{
			get 
			{ 
			return ""; 
			}
    	}
    	
		/// <summary>
		/// If RowID's will not identify unique rows in your custom sql, set this to true to add a
		/// SQL DISTINCT keyword to the generated SQL.
		/// </summary>
    	[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get 
			{ 
				return false; 
			}
    	}
		#endregion



		#region Relation: ExportAirRole(ExportAirRoleSetting.ExportAirRole)
    	/// <summary>
		/// This is the parent of this element
		/// </summary>
        [RelationProperty("ExportAirRole_ExportAirRoleSetting", QueryDirection.ParentQuery)]
        public virtual ExportAirRole ExportAirRole
        {
            get
            {
                ExportAirRole interceptedValue;
                if (this.GetInterceptor<ExportAirRole>("ExportAirRole", delegate { return GetExportAirRoleImpl(); }, out interceptedValue)) return interceptedValue;
                return GetExportAirRoleImpl();
        } 
             set
             {
                 if (!this.SetInterceptor<ExportAirRole>("ExportAirRole", value, SetExportAirRoleImpl))
                     SetExportAirRoleImpl(value);
             }

        }

		private ExportAirRole GetExportAirRoleImpl()
		{
		  return this.GetParent<ExportAirRole>(EntityRelations.ExportAirRole_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
		}

        private void SetExportAirRoleImpl(ExportAirRole value)
        {
            if ((value as ExportAirRole) == null)
                SetNull(RoleIDColumn);
            else
                this.SetColumnValue(RoleIDColumn, value, value.ExportAirRoleIDColumn);
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExportAirRole"));
		}
		
		#endregion



		#region Relation: Representation(ExportAirRoleSetting.Representation)
    	/// <summary>
		/// This is the parent of this element
		/// </summary>
        [RelationProperty("Representation_ExportAirRoleSetting", QueryDirection.ParentQuery)]
        public virtual Representation Representation
        {
            get
            {
                Representation interceptedValue;
                if (this.GetInterceptor<Representation>("Representation", delegate { return GetRepresentationImpl(); }, out interceptedValue)) return interceptedValue;
                return GetRepresentationImpl();
        } 
             set
             {
                 if (!this.SetInterceptor<Representation>("Representation", value, SetRepresentationImpl))
                     SetRepresentationImpl(value);
             }

        }

		private Representation GetRepresentationImpl()
		{
		  return this.GetParent<Representation>(EntityRelations.Representation_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
		}

        private void SetRepresentationImpl(Representation value)
        {
            if ((value as Representation) == null)
                SetNull(DefaultRepresentationIDColumn);
            else
                this.SetColumnValue(DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Representation"));
		}
		
		#endregion



		#region Relation: ExportAirRoleSetting_ExportAirRoleBadge(ExportAirRoleSetting.ExportAirRoleSetting_ExportAirRoleBadge)
    	/// <summary>
		/// This is the collection of children of this element
		/// </summary>
		[RelationProperty("ExportAirRoleSetting_ExportAirRoleBadge", QueryDirection.ChildQuery)]
        protected virtual ReadOnlyEntityList<ExportAirRoleBadge> ExportAirRoleBadges
        {
            get
            {
                ReadOnlyEntityList<ExportAirRoleBadge> interceptedValue;
                if (this.GetInterceptor<ReadOnlyEntityList<ExportAirRoleBadge>>("ExportAirRoleBadges", delegate { return GetExportAirRoleBadgesImpl(); }, out interceptedValue)) return interceptedValue;
                return GetExportAirRoleBadgesImpl();
        } 
        }

		private ReadOnlyEntityList<ExportAirRoleBadge> GetExportAirRoleBadgesImpl()
		{
			return this.GetManagedChildren<ExportAirRoleBadge>(EntityRelations.ExportAirRoleSetting_ExportAirRoleBadge);
		}
		#endregion


	#region PrimaryKey: ExportAirRoleID

		/// <summary>
		/// Metadata about the ExportAirRoleID property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ExportAirRoleIDColumn => TypedTable.ExportAirRoleIDColumn;

		/// <summary>
		/// This property does not permit updates
		/// </summary>
		[DBDataType(typeof(global::System.Guid))]
        public virtual System.Guid ExportAirRoleID
		{
            get
            {
                System.Guid interceptedValue;
                if (this.GetInterceptor<System.Guid>("ExportAirRoleID", delegate { return GetExportAirRoleIDImpl(); }, out interceptedValue)) return interceptedValue;
                return GetExportAirRoleIDImpl();
            }
		}

        private System.Guid GetExportAirRoleIDImpl()
        {
            return (System.Guid) this.GetColumnValue(ExportAirRoleIDColumn, typeof(global::System.Guid), false) ;
		}
	#endregion

	#region Role: Primitive

		/// <summary>
		/// Metadata about the RoleID property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleIDColumn => TypedTable.RoleIDColumn;

		[DBDataType(typeof(global::System.Guid))]
        public virtual System.Guid RoleID
		{
            get
            {
                System.Guid interceptedValue;
                if (this.GetInterceptor<System.Guid>("RoleID", delegate { return GetRoleIDImpl(); }, out interceptedValue)) return interceptedValue;
                return GetRoleIDImpl();
            } 
            set
            {
                if (!this.SetInterceptor<System.Guid>("RoleID", value, SetRoleIDImpl))
                    SetRoleIDImpl(value);
            }
		}

        private System.Guid GetRoleIDImpl()
        {
            return (System.Guid) this.GetColumnValue(RoleIDColumn, typeof(global::System.Guid), false) ;
		}
        private void SetRoleIDImpl(System.Guid value)
        {
            this.SetColumnValue(RoleIDColumn, value);
		}
	#endregion

	#region Name: Primitive

		/// <summary>
		/// Metadata about the Name property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn => TypedTable.NameColumn;

		[MaxTextLength(30)]
		[DBDataType(typeof(string))]
        public virtual string Name
		{
            get
            {
                string interceptedValue;
                if (this.GetInterceptor<string>("Name", delegate { return GetNameImpl(); }, out interceptedValue)) return interceptedValue;
                return GetNameImpl();
            } 
            set
            {
                if (!this.SetInterceptor<string>("Name", value, SetNameImpl))
                    SetNameImpl(value);
            }
		}

        private string GetNameImpl()
        {
            return (string) this.GetColumnValue(NameColumn, typeof(string), false) ;
		}
        private void SetNameImpl(string value)
        {
            this.SetColumnValue(NameColumn, value);
		}
	#endregion

	#region DefaultRepresentationID: Primitive

		/// <summary>
		/// Metadata about the DefaultRepresentationID property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DefaultRepresentationIDColumn => TypedTable.DefaultRepresentationIDColumn;

		[DBDataType(typeof(global::System.Guid))]
        public virtual System.Nullable<global::System.Guid> DefaultRepresentationID
		{
            get
            {
                System.Nullable<global::System.Guid> interceptedValue;
                if (this.GetInterceptor<System.Nullable<global::System.Guid>>("DefaultRepresentationID", delegate { return GetDefaultRepresentationIDImpl(); }, out interceptedValue)) return interceptedValue;
                return GetDefaultRepresentationIDImpl();
            } 
            set
            {
                if (!this.SetInterceptor<System.Nullable<global::System.Guid>>("DefaultRepresentationID", value, SetDefaultRepresentationIDImpl))
                    SetDefaultRepresentationIDImpl(value);
            }
		}

        private System.Nullable<global::System.Guid> GetDefaultRepresentationIDImpl()
        {
            return (System.Nullable<global::System.Guid>) this.GetColumnValue(DefaultRepresentationIDColumn, typeof(global::System.Guid), true)  ;
		}
        private void SetDefaultRepresentationIDImpl(System.Nullable<global::System.Guid> value)
        {
            this.SetColumnValue(DefaultRepresentationIDColumn, value);
		}
	#endregion

	#region PrintOnOKProceed: Primitive

		/// <summary>
		/// Metadata about the PrintOnOKProceed property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintOnOKProceedColumn => TypedTable.PrintOnOKProceedColumn;

		[DBDataType(typeof(bool))]
        public virtual bool PrintOnOKProceed
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("PrintOnOKProceed", delegate { return GetPrintOnOKProceedImpl(); }, out interceptedValue)) return interceptedValue;
                return GetPrintOnOKProceedImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("PrintOnOKProceed", value, SetPrintOnOKProceedImpl))
                    SetPrintOnOKProceedImpl(value);
            }
		}

        private bool GetPrintOnOKProceedImpl()
        {
            return (bool) this.GetColumnValue(PrintOnOKProceedColumn, typeof(bool), false) ;
		}
        private void SetPrintOnOKProceedImpl(bool value)
        {
            this.SetColumnValue(PrintOnOKProceedColumn, value);
		}
	#endregion

	#region DefaultToExportersDan: Primitive

		/// <summary>
		/// Metadata about the DefaultToExportersDan property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DefaultToExportersDanColumn => TypedTable.DefaultToExportersDanColumn;

		[DBDataType(typeof(bool))]
        public virtual bool DefaultToExportersDan
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("DefaultToExportersDan", delegate { return GetDefaultToExportersDanImpl(); }, out interceptedValue)) return interceptedValue;
                return GetDefaultToExportersDanImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("DefaultToExportersDan", value, SetDefaultToExportersDanImpl))
                    SetDefaultToExportersDanImpl(value);
            }
		}

        private bool GetDefaultToExportersDanImpl()
        {
            return (bool) this.GetColumnValue(DefaultToExportersDanColumn, typeof(bool), false) ;
		}
        private void SetDefaultToExportersDanImpl(bool value)
        {
            this.SetColumnValue(DefaultToExportersDanColumn, value);
		}
	#endregion

	#region RequireApplicationReference: Primitive

		/// <summary>
		/// Metadata about the RequireApplicationReference property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RequireApplicationReferenceColumn => TypedTable.RequireApplicationReferenceColumn;

		[DBDataType(typeof(bool))]
        public virtual bool RequireApplicationReference
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("RequireApplicationReference", delegate { return GetRequireApplicationReferenceImpl(); }, out interceptedValue)) return interceptedValue;
                return GetRequireApplicationReferenceImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("RequireApplicationReference", value, SetRequireApplicationReferenceImpl))
                    SetRequireApplicationReferenceImpl(value);
            }
		}

        private bool GetRequireApplicationReferenceImpl()
        {
            return (bool) this.GetColumnValue(RequireApplicationReferenceColumn, typeof(bool), false) ;
		}
        private void SetRequireApplicationReferenceImpl(bool value)
        {
            this.SetColumnValue(RequireApplicationReferenceColumn, value);
		}
	#endregion

	#region CassNumber: Primitive

		/// <summary>
		/// Metadata about the CassNumber property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CassNumberColumn => TypedTable.CassNumberColumn;

		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
        public virtual string CassNumber
		{
            get
            {
                string interceptedValue;
                if (this.GetInterceptor<string>("CassNumber", delegate { return GetCassNumberImpl(); }, out interceptedValue)) return interceptedValue;
                return GetCassNumberImpl();
            } 
            set
            {
                if (!this.SetInterceptor<string>("CassNumber", value, SetCassNumberImpl))
                    SetCassNumberImpl(value);
            }
		}

        private string GetCassNumberImpl()
        {
            return (string) this.GetColumnValue(CassNumberColumn, typeof(string), true)  ;
		}
        private void SetCassNumberImpl(string value)
        {
            this.SetColumnValue(CassNumberColumn, value);
		}
	#endregion

	#region IataAgentNumber: Primitive

		/// <summary>
		/// Metadata about the IataAgentNumber property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IataAgentNumberColumn => TypedTable.IataAgentNumberColumn;

		[MaxTextLength(7)]
		[DBDataType(typeof(string))]
        public virtual string IataAgentNumber
		{
            get
            {
                string interceptedValue;
                if (this.GetInterceptor<string>("IataAgentNumber", delegate { return GetIataAgentNumberImpl(); }, out interceptedValue)) return interceptedValue;
                return GetIataAgentNumberImpl();
            } 
            set
            {
                if (!this.SetInterceptor<string>("IataAgentNumber", value, SetIataAgentNumberImpl))
                    SetIataAgentNumberImpl(value);
            }
		}

        private string GetIataAgentNumberImpl()
        {
            return (string) this.GetColumnValue(IataAgentNumberColumn, typeof(string), true)  ;
		}
        private void SetIataAgentNumberImpl(string value)
        {
            this.SetColumnValue(IataAgentNumberColumn, value);
		}
	#endregion

	#region IataAccountNumber: Primitive

		/// <summary>
		/// Metadata about the IataAccountNumber property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IataAccountNumberColumn => TypedTable.IataAccountNumberColumn;

		[MaxTextLength(14)]
		[DBDataType(typeof(string))]
        public virtual string IataAccountNumber
		{
            get
            {
                string interceptedValue;
                if (this.GetInterceptor<string>("IataAccountNumber", delegate { return GetIataAccountNumberImpl(); }, out interceptedValue)) return interceptedValue;
                return GetIataAccountNumberImpl();
            } 
            set
            {
                if (!this.SetInterceptor<string>("IataAccountNumber", value, SetIataAccountNumberImpl))
                    SetIataAccountNumberImpl(value);
            }
		}

        private string GetIataAccountNumberImpl()
        {
            return (string) this.GetColumnValue(IataAccountNumberColumn, typeof(string), true)  ;
		}
        private void SetIataAccountNumberImpl(string value)
        {
            this.SetColumnValue(IataAccountNumberColumn, value);
		}
	#endregion

	#region AwbRateLinesAsAgreed: Primitive

		/// <summary>
		/// Metadata about the AwbRateLinesAsAgreed property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AwbRateLinesAsAgreedColumn => TypedTable.AwbRateLinesAsAgreedColumn;

		[DBDataType(typeof(bool))]
        public virtual bool AwbRateLinesAsAgreed
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("AwbRateLinesAsAgreed", delegate { return GetAwbRateLinesAsAgreedImpl(); }, out interceptedValue)) return interceptedValue;
                return GetAwbRateLinesAsAgreedImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("AwbRateLinesAsAgreed", value, SetAwbRateLinesAsAgreedImpl))
                    SetAwbRateLinesAsAgreedImpl(value);
            }
		}

        private bool GetAwbRateLinesAsAgreedImpl()
        {
            return (bool) this.GetColumnValue(AwbRateLinesAsAgreedColumn, typeof(bool), false) ;
		}
        private void SetAwbRateLinesAsAgreedImpl(bool value)
        {
            this.SetColumnValue(AwbRateLinesAsAgreedColumn, value);
		}
	#endregion

	#region AuthorisedForSDP: Primitive

		/// <summary>
		/// Metadata about the AuthorisedForSDP property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AuthorisedForSDPColumn => TypedTable.AuthorisedForSDPColumn;

		[DBDataType(typeof(bool))]
        public virtual bool AuthorisedForSDP
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("AuthorisedForSDP", delegate { return GetAuthorisedForSDPImpl(); }, out interceptedValue)) return interceptedValue;
                return GetAuthorisedForSDPImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("AuthorisedForSDP", value, SetAuthorisedForSDPImpl))
                    SetAuthorisedForSDPImpl(value);
            }
		}

        private bool GetAuthorisedForSDPImpl()
        {
            return (bool) this.GetColumnValue(AuthorisedForSDPColumn, typeof(bool), false) ;
		}
        private void SetAuthorisedForSDPImpl(bool value)
        {
            this.SetColumnValue(AuthorisedForSDPColumn, value);
		}
	#endregion

	#region UseCcsAms: Primitive

		/// <summary>
		/// Metadata about the UseCcsAms property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn UseCcsAmsColumn => TypedTable.UseCcsAmsColumn;

		[DBDataType(typeof(bool))]
        public virtual bool UseCcsAms
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("UseCcsAms", delegate { return GetUseCcsAmsImpl(); }, out interceptedValue)) return interceptedValue;
                return GetUseCcsAmsImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("UseCcsAms", value, SetUseCcsAmsImpl))
                    SetUseCcsAmsImpl(value);
            }
		}

        private bool GetUseCcsAmsImpl()
        {
            return (bool) this.GetColumnValue(UseCcsAmsColumn, typeof(bool), false) ;
		}
        private void SetUseCcsAmsImpl(bool value)
        {
            this.SetColumnValue(UseCcsAmsColumn, value);
		}
	#endregion

	#region PrintCompanyLogoOnHawb: Primitive

		/// <summary>
		/// Metadata about the PrintCompanyLogoOnHawb property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintCompanyLogoOnHawbColumn => TypedTable.PrintCompanyLogoOnHawbColumn;

		[DBDataType(typeof(bool))]
        public virtual bool PrintCompanyLogoOnHawb
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("PrintCompanyLogoOnHawb", delegate { return GetPrintCompanyLogoOnHawbImpl(); }, out interceptedValue)) return interceptedValue;
                return GetPrintCompanyLogoOnHawbImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("PrintCompanyLogoOnHawb", value, SetPrintCompanyLogoOnHawbImpl))
                    SetPrintCompanyLogoOnHawbImpl(value);
            }
		}

        private bool GetPrintCompanyLogoOnHawbImpl()
        {
            return (bool) this.GetColumnValue(PrintCompanyLogoOnHawbColumn, typeof(bool), false) ;
		}
        private void SetPrintCompanyLogoOnHawbImpl(bool value)
        {
            this.SetColumnValue(PrintCompanyLogoOnHawbColumn, value);
		}
	#endregion

	#region PrintCompanyAddressOnManifest: Primitive

		/// <summary>
		/// Metadata about the PrintCompanyAddressOnManifest property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintCompanyAddressOnManifestColumn => TypedTable.PrintCompanyAddressOnManifestColumn;

		[DBDataType(typeof(bool))]
        public virtual bool PrintCompanyAddressOnManifest
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("PrintCompanyAddressOnManifest", delegate { return GetPrintCompanyAddressOnManifestImpl(); }, out interceptedValue)) return interceptedValue;
                return GetPrintCompanyAddressOnManifestImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("PrintCompanyAddressOnManifest", value, SetPrintCompanyAddressOnManifestImpl))
                    SetPrintCompanyAddressOnManifestImpl(value);
            }
		}

        private bool GetPrintCompanyAddressOnManifestImpl()
        {
            return (bool) this.GetColumnValue(PrintCompanyAddressOnManifestColumn, typeof(bool), false) ;
		}
        private void SetPrintCompanyAddressOnManifestImpl(bool value)
        {
            this.SetColumnValue(PrintCompanyAddressOnManifestColumn, value);
		}
	#endregion

	#region PrintCompanyLogoOnManifest: Primitive

		/// <summary>
		/// Metadata about the PrintCompanyLogoOnManifest property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintCompanyLogoOnManifestColumn => TypedTable.PrintCompanyLogoOnManifestColumn;

		[DBDataType(typeof(bool))]
        public virtual bool PrintCompanyLogoOnManifest
		{
            get
            {
                bool interceptedValue;
                if (this.GetInterceptor<bool>("PrintCompanyLogoOnManifest", delegate { return GetPrintCompanyLogoOnManifestImpl(); }, out interceptedValue)) return interceptedValue;
                return GetPrintCompanyLogoOnManifestImpl();
            } 
            set
            {
                if (!this.SetInterceptor<bool>("PrintCompanyLogoOnManifest", value, SetPrintCompanyLogoOnManifestImpl))
                    SetPrintCompanyLogoOnManifestImpl(value);
            }
		}

        private bool GetPrintCompanyLogoOnManifestImpl()
        {
            return (bool) this.GetColumnValue(PrintCompanyLogoOnManifestColumn, typeof(bool), false) ;
		}
        private void SetPrintCompanyLogoOnManifestImpl(bool value)
        {
            this.SetColumnValue(PrintCompanyLogoOnManifestColumn, value);
		}
	#endregion


	#region BifaTradingConditionsID: Primitive

		/// <summary>
		/// Metadata about the BifaTradingConditionsID property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BifaTradingConditionsIDColumn => TypedTable.BifaTradingConditionsIDColumn;

		[DBDataType(typeof(global::System.Guid))]
        public virtual System.Nullable<global::System.Guid> BifaTradingConditionsID
		{
            get
            {
                System.Nullable<global::System.Guid> interceptedValue;
                if (this.GetInterceptor<System.Nullable<global::System.Guid>>("BifaTradingConditionsID", delegate { return GetBifaTradingConditionsIDImpl(); }, out interceptedValue)) return interceptedValue;
                return GetBifaTradingConditionsIDImpl();
            } 
            set
            {
                if (!this.SetInterceptor<System.Nullable<global::System.Guid>>("BifaTradingConditionsID", value, SetBifaTradingConditionsIDImpl))
                    SetBifaTradingConditionsIDImpl(value);
            }
		}

        private System.Nullable<global::System.Guid> GetBifaTradingConditionsIDImpl()
        {
            return (System.Nullable<global::System.Guid>) this.GetColumnValue(BifaTradingConditionsIDColumn, typeof(global::System.Guid), true)  ;
		}
        private void SetBifaTradingConditionsIDImpl(System.Nullable<global::System.Guid> value)
        {
            this.SetColumnValue(BifaTradingConditionsIDColumn, value);
		}
	#endregion

	#region RowVersion: Primitive

		/// <summary>
		/// Metadata about the RowVersion property
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn => TypedTable.RowVersionColumn;

		[DBDataType(typeof(int))]
        public virtual int RowVersion
		{
            get
            {
                int interceptedValue;
                if (this.GetInterceptor<int>("RowVersion", delegate { return GetRowVersionImpl(); }, out interceptedValue)) return interceptedValue;
                return GetRowVersionImpl();
            } 
            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }
		}

        private int GetRowVersionImpl()
        {
            return (int) this.GetColumnValue(RowVersionColumn, typeof(int), false) ;
		}
        private void SetRowVersionImpl(int value)
        {
            this.SetColumnValue(RowVersionColumn, value);
		}

		#endregion


		#region EntityColumn Definitions

		/// <summary>
		/// Gives additional information about the ExportAirRoleID column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn ExportAirRoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "ExportAirRoleID",	// Entity type and name
			typeof(global::System.Guid), false, // Data type and AllowsNull
			true, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the RoleID column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn RoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "RoleID",	// Entity type and name
			typeof(global::System.Guid), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the Name column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "Name",	// Entity type and name
			typeof(string), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the DefaultRepresentationID column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn DefaultRepresentationIDEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "DefaultRepresentationID",	// Entity type and name
			typeof(global::System.Guid), true, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the PrintOnOKProceed column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn PrintOnOKProceedEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "PrintOnOKProceed",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the DefaultToExportersDan column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn DefaultToExportersDanEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "DefaultToExportersDan",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the RequireApplicationReference column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn RequireApplicationReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "RequireApplicationReference",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the CassNumber column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn CassNumberEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "CassNumber",	// Entity type and name
			typeof(string), true, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the IataAgentNumber column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn IataAgentNumberEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "IataAgentNumber",	// Entity type and name
			typeof(string), true, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the IataAccountNumber column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn IataAccountNumberEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "IataAccountNumber",	// Entity type and name
			typeof(string), true, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the AwbRateLinesAsAgreed column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn AwbRateLinesAsAgreedEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "AwbRateLinesAsAgreed",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the AuthorisedForSDP column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn AuthorisedForSDPEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "AuthorisedForSDP",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the UseCcsAms column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn UseCcsAmsEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "UseCcsAms",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the PrintCompanyLogoOnHawb column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn PrintCompanyLogoOnHawbEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "PrintCompanyLogoOnHawb",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the PrintCompanyAddressOnManifest column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn PrintCompanyAddressOnManifestEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "PrintCompanyAddressOnManifest",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the PrintCompanyLogoOnManifest column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn PrintCompanyLogoOnManifestEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "PrintCompanyLogoOnManifest",	// Entity type and name
			typeof(bool), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the BifaTradingConditionsID column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn BifaTradingConditionsIDEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "BifaTradingConditionsID",	// Entity type and name
			typeof(global::System.Guid), true, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Gives additional information about the RowVersion column which 
		/// is often required when used in expressions.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(
			typeof(ExportAirRoleSetting), "RowVersion",	// Entity type and name
			typeof(int), false, // Data type and AllowsNull
			false, false, 	// PrimaryKey and ForeignKey 
			DataSourceAccessType.ReadWrite);
		#endregion
	}
}
