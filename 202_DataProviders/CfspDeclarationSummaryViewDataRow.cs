using FensaFen.Persistence.Rdb;
using System.ComponentModel;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

	// Root generated entity

  using System;
  using System.Data;

  using FensaFen.Util;  
  using FensaFen.Persistence;

	using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;





	/// <summary>
	/// Represents a row of the <see cref="CfspDeclarationSummaryViewDataTable"/>.
	/// </summary>
	[Serializable]
	public abstract class CfspDeclarationSummaryViewDataRow : DeclarationBusinessObjectBase, IRdbEntity {
		
		#region Ctor
		protected CfspDeclarationSummaryViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#endregion
		
		#region Query Support

		/// <summary>
		/// Gets the <see cref="CfspDeclarationSummaryViewDataTable"/>
		/// object to which the row belongs.
		/// </summary>
		[BindingBrowsableAttribute(false)][System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public new CfspDeclarationSummaryViewDataTable TypedTable {
			get { return (CfspDeclarationSummaryViewDataTable) Table; }
		}
			
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)] 
    public static Type GetTableType(){
      return typeof(CfspDeclarationSummaryViewDataTable);
    }

		[BindingBrowsableAttribute(false)][System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {get { return ""; }} 
		
		[BindingBrowsableAttribute(false)][System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]	
		public virtual bool ForceSqlDistinct {get { return false; }}

		#endregion
		
		#region Table Columns

		//==========================
		// DataColumn "DeclarationIDColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.DeclarationID"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationIDColumn {
			get { return TypedTable.DeclarationIDColumn; }
		}



		/// <summary>
		/// Gets or sets the value in the <see cref="DeclarationIDColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationID {
			get {
				
				Guid value;				
				if (GetInterceptor("DeclarationID", new PropertyGetterCore<Guid>(GetDeclarationIDImpl), out value)) {					
					return value;
				}
				return GetDeclarationIDImpl();
			}
			set {				
				if (!SetInterceptor("DeclarationID", value, new PropertySetterCore<Guid>(SetDeclarationIDImpl))) {
					SetDeclarationIDImpl(value);
				}
			}
		}		
		#region "DeclarationID" Property Support

		private Guid GetDeclarationIDImpl() {
			return
				(Guid) GetColumnValue(DeclarationIDColumn, typeof(Guid), false);
		}

		private void SetDeclarationIDImpl(Guid value) {
          
			SetColumnValue(DeclarationIDColumn, value);
		}

		#endregion



		//==========================
		// DataColumn "DeclarationTypeColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.DeclarationType"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationTypeColumn {
			get { return TypedTable.DeclarationTypeColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="DeclarationTypeColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(3)] 
		[DBDataType(typeof(String))]
		public virtual String DeclarationType {
			get {
				
				String value;				
				if (GetInterceptor("DeclarationType", new PropertyGetterCore<String>(GetDeclarationTypeImpl), out value)) {					
					return value;
				}
				return GetDeclarationTypeImpl();
			}
		}		
		#region "DeclarationType" Property Support

		private String GetDeclarationTypeImpl() {
			return
				(String) GetColumnValue(DeclarationTypeColumn, typeof(String), false);
		}



		#endregion



		//==========================
		// DataColumn "FsdDeclarationIDColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.FsdDeclarationID"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn FsdDeclarationIDColumn {
			get { return TypedTable.FsdDeclarationIDColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="FsdDeclarationIDColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? FsdDeclarationID {
			get {
				
				Guid? value;				
				if (GetInterceptor("FsdDeclarationID", new PropertyGetterCore<Guid?>(GetFsdDeclarationIDImpl), out value)) {					
					return value;
				}
				return GetFsdDeclarationIDImpl();
			}
		}		
		#region "FsdDeclarationID" Property Support

		private Guid? GetFsdDeclarationIDImpl() {
			return
				(Guid?) GetColumnValue(FsdDeclarationIDColumn, typeof(Guid), true);
		}



		#endregion



		//==========================
		// DataColumn "DeclarationStatusDescriptionColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.DeclarationStatusDescription"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationStatusDescriptionColumn {
			get { return TypedTable.DeclarationStatusDescriptionColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="DeclarationStatusDescriptionColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(50)] 
		[DBDataType(typeof(String))]
		public virtual String DeclarationStatusDescription {
			get {
				
				String value;				
				if (GetInterceptor("DeclarationStatusDescription", new PropertyGetterCore<String>(GetDeclarationStatusDescriptionImpl), out value)) {					
					return value;
				}
				return GetDeclarationStatusDescriptionImpl();
			}
		}		
		#region "DeclarationStatusDescription" Property Support

		private String GetDeclarationStatusDescriptionImpl() {
			return
				(String) GetColumnValue(DeclarationStatusDescriptionColumn, typeof(String), true);
		}



		#endregion



		//==========================
		// DataColumn "AuthorisedTraderIDColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.AuthorisedTraderID"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn AuthorisedTraderIDColumn {
			get { return TypedTable.AuthorisedTraderIDColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="AuthorisedTraderIDColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? AuthorisedTraderID {
			get {
				
				Guid? value;				
				if (GetInterceptor("AuthorisedTraderID", new PropertyGetterCore<Guid?>(GetAuthorisedTraderIDImpl), out value)) {					
					return value;
				}
				return GetAuthorisedTraderIDImpl();
			}
		}		
		#region "AuthorisedTraderID" Property Support

		private Guid? GetAuthorisedTraderIDImpl() {
			return
				(Guid?) GetColumnValue(AuthorisedTraderIDColumn, typeof(Guid), true);
		}



		#endregion



		//==========================
		// DataColumn "TaxPointColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.TaxPoint"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn TaxPointColumn {
			get { return TypedTable.TaxPointColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="TaxPointColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? TaxPoint {
			get {
				
				DateTime? value;				
				if (GetInterceptor("TaxPoint", new PropertyGetterCore<DateTime?>(GetTaxPointImpl), out value)) {					
					return value;
				}
				return GetTaxPointImpl();
			}
		}		
		#region "TaxPoint" Property Support

		private DateTime? GetTaxPointImpl() {
			return
				(DateTime?) GetColumnValue(TaxPointColumn, typeof(DateTime), true);
		}



		#endregion



		//==========================
		// DataColumn "EntryTimeColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.EntryTime"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn EntryTimeColumn {
			get { return TypedTable.EntryTimeColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="EntryTimeColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? EntryTime {
			get {
				
				DateTime? value;				
				if (GetInterceptor("EntryTime", new PropertyGetterCore<DateTime?>(GetEntryTimeImpl), out value)) {					
					return value;
				}
				return GetEntryTimeImpl();
			}
		}		
		#region "EntryTime" Property Support

		private DateTime? GetEntryTimeImpl() {
			return
				(DateTime?) GetColumnValue(EntryTimeColumn, typeof(DateTime), true);
		}



		#endregion



		//==========================
		// DataColumn "AcceptanceTimeColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.AcceptanceTime"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn AcceptanceTimeColumn {
			get { return TypedTable.AcceptanceTimeColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="AcceptanceTimeColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? AcceptanceTime {
			get {
				
				DateTime? value;				
				if (GetInterceptor("AcceptanceTime", new PropertyGetterCore<DateTime?>(GetAcceptanceTimeImpl), out value)) {					
					return value;
				}
				return GetAcceptanceTimeImpl();
			}
		}		
		#region "AcceptanceTime" Property Support

		private DateTime? GetAcceptanceTimeImpl() {
			return
				(DateTime?) GetColumnValue(AcceptanceTimeColumn, typeof(DateTime), true);
		}



		#endregion



		//==========================
		// DataColumn "EpuNumberColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.EpuNumber"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn EpuNumberColumn {
			get { return TypedTable.EpuNumberColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="EpuNumberColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(4)] 
		[DBDataType(typeof(String))]
		public virtual String EpuNumber {
			get {
				
				String value;				
				if (GetInterceptor("EpuNumber", new PropertyGetterCore<String>(GetEpuNumberImpl), out value)) {					
					return value;
				}
				return GetEpuNumberImpl();
			}
		}		
		#region "EpuNumber" Property Support

		private String GetEpuNumberImpl() {
			return
				(String) GetColumnValue(EpuNumberColumn, typeof(String), true);
		}



		#endregion



		//==========================
		// DataColumn "EntryNumberColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.EntryNumber"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn EntryNumberColumn {
			get { return TypedTable.EntryNumberColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="EntryNumberColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(7)] 
		[DBDataType(typeof(String))]
		public virtual String EntryNumber {
			get {
				
				String value;				
				if (GetInterceptor("EntryNumber", new PropertyGetterCore<String>(GetEntryNumberImpl), out value)) {					
					return value;
				}
				return GetEntryNumberImpl();
			}
		}		
		#region "EntryNumber" Property Support

		private String GetEntryNumberImpl() {
			return
				(String) GetColumnValue(EntryNumberColumn, typeof(String), true);
		}



		#endregion



		//==========================
		// DataColumn "DeclarationUcrColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.DeclarationUcr"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationUcrColumn {
			get { return TypedTable.DeclarationUcrColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="DeclarationUcrColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(35)] 
		[DBDataType(typeof(String))]
		public virtual String DeclarationUcr {
			get {
				
				String value;				
				if (GetInterceptor("DeclarationUcr", new PropertyGetterCore<String>(GetDeclarationUcrImpl), out value)) {					
					return value;
				}
				return GetDeclarationUcrImpl();
			}
		}		
		#region "DeclarationUcr" Property Support

		private String GetDeclarationUcrImpl() {
			return
				(String) GetColumnValue(DeclarationUcrColumn, typeof(String), true);
		}



		#endregion



		//==========================
		// DataColumn "DeclarationUcrPartColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.DeclarationUcrPart"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationUcrPartColumn {
			get { return TypedTable.DeclarationUcrPartColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="DeclarationUcrPartColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(4)] 
		[DBDataType(typeof(String))]
		public virtual String DeclarationUcrPart {
			get {
				
				String value;				
				if (GetInterceptor("DeclarationUcrPart", new PropertyGetterCore<String>(GetDeclarationUcrPartImpl), out value)) {					
					return value;
				}
				return GetDeclarationUcrPartImpl();
			}
		}		
		#region "DeclarationUcrPart" Property Support

		private String GetDeclarationUcrPartImpl() {
			return
				(String) GetColumnValue(DeclarationUcrPartColumn, typeof(String), true);
		}



		#endregion



		//==========================
		// DataColumn "JobReferenceColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.JobReference"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn JobReferenceColumn {
			get { return TypedTable.JobReferenceColumn; }
		}



		/// <summary>
		/// Gets the value in the <see cref="JobReferenceColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(18)] 
		[DBDataType(typeof(String))]
		public virtual String JobReference {
			get {
				
				String value;				
				if (GetInterceptor("JobReference", new PropertyGetterCore<String>(GetJobReferenceImpl), out value)) {					
					return value;
				}
				return GetJobReferenceImpl();
			}
		}		
		#region "JobReference" Property Support

		private String GetJobReferenceImpl() {
			return
				(String) GetColumnValue(JobReferenceColumn, typeof(String), true);
		}



		#endregion



		//==========================
		// DataColumn "JobHeaderIDColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.JobHeaderID"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn JobHeaderIDColumn {
			get { return TypedTable.JobHeaderIDColumn; }
		}



		/// <summary>
		/// Gets or sets the value in the <see cref="JobHeaderIDColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? JobHeaderID {
			get {
				
				Guid? value;				
				if (GetInterceptor("JobHeaderID", new PropertyGetterCore<Guid?>(GetJobHeaderIDImpl), out value)) {					
					return value;
				}
				return GetJobHeaderIDImpl();
			}
			set {				
				if (!SetInterceptor("JobHeaderID", value, new PropertySetterCore<Guid?>(SetJobHeaderIDImpl))) {
					SetJobHeaderIDImpl(value);
				}
			}
		}		
		#region "JobHeaderID" Property Support

		private Guid? GetJobHeaderIDImpl() {
			return
				(Guid?) GetColumnValue(JobHeaderIDColumn, typeof(Guid), true);
		}

		private void SetJobHeaderIDImpl(Guid? value) {
          
			SetColumnValue(JobHeaderIDColumn, value);
		}

		#endregion



		//==========================
		// DataColumn "StatusColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.Status"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn StatusColumn {
			get { return TypedTable.StatusColumn; }
		}



		/// <summary>
		/// Gets or sets the value in the <see cref="StatusColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(16)] 
		[DBDataType(typeof(String))]
		public virtual String Status {
			get {
				
				String value;				
				if (GetInterceptor("Status", new PropertyGetterCore<String>(GetStatusImpl), out value)) {					
					return value;
				}
				return GetStatusImpl();
			}
			set {				
				if (!SetInterceptor("Status", value, new PropertySetterCore<String>(SetStatusImpl))) {
					SetStatusImpl(value);
				}
			}
		}		
		#region "Status" Property Support

		private String GetStatusImpl() {
			return
				(String) GetColumnValue(StatusColumn, typeof(String), true);
		}

		private void SetStatusImpl(String value) {
          
			SetColumnValue(StatusColumn, value);
		}

		#endregion



		//==========================
		// DataColumn "HasChildrenColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.HasChildren"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn HasChildrenColumn {
			get { return TypedTable.HasChildrenColumn; }
		}



		/// <summary>
		/// Gets or sets the value in the <see cref="HasChildrenColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Boolean? HasChildren {
			get {
				
				Boolean? value;				
				if (GetInterceptor("HasChildren", new PropertyGetterCore<Boolean?>(GetHasChildrenImpl), out value)) {					
					return value;
				}
				return GetHasChildrenImpl();
			}
			set {				
				if (!SetInterceptor("HasChildren", value, new PropertySetterCore<Boolean?>(SetHasChildrenImpl))) {
					SetHasChildrenImpl(value);
				}
			}
		}		
		#region "HasChildren" Property Support

		private Boolean? GetHasChildrenImpl() {
			return
				(Boolean?) GetColumnValue(HasChildrenColumn, typeof(Boolean), true);
		}

		private void SetHasChildrenImpl(Boolean? value) {
          
			SetColumnValue(HasChildrenColumn, value);
		}

		#endregion



		//==========================
		// DataColumn "IsDeletedColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.IsDeleted"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn IsDeletedColumn {
			get { return TypedTable.IsDeletedColumn; }
		}



		/// <summary>
		/// Gets or sets the value in the <see cref="IsDeletedColumn"/> column of this data row.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual Boolean IsDeleted {
			get {
				
				Boolean value;				
				if (GetInterceptor("IsDeleted", new PropertyGetterCore<Boolean>(GetIsDeletedImpl), out value)) {					
					return value;
				}
				return GetIsDeletedImpl();
			}
			set {				
				if (!SetInterceptor("IsDeleted", value, new PropertySetterCore<Boolean>(SetIsDeletedImpl))) {
					SetIsDeletedImpl(value);
				}
			}
		}		
		#region "IsDeleted" Property Support

		private Boolean GetIsDeletedImpl() {
			return
				(Boolean) GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
		}

		private void SetIsDeletedImpl(Boolean value) {
          
			SetColumnValue(IsDeletedColumn, value);
		}

		#endregion



		//==========================
		// DataColumn "BranchReferenceCodeColumn"  
		//==========================

		/// <summary>
		/// Defines the <see cref="CfspDeclarationSummaryViewDataTable"/><see cref="DataColumn"/> that corresponds to the entity's <see cref="CfspDeclarationSummaryView.BranchReferenceCode"/> property.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)][BindingBrowsableAttribute(false)]
		public virtual DataColumn BranchReferenceCodeColumn {
			get { return TypedTable.BranchReferenceCodeColumn; }
		}



		/// <summary>
		/// Gets or sets the value in the <see cref="BranchReferenceCodeColumn"/> column of this data row.
		/// </summary>
		[MaxTextLength(5)] 
		[DBDataType(typeof(String))]
		public virtual String BranchReferenceCode {
			get {
				
				String value;				
				if (GetInterceptor("BranchReferenceCode", new PropertyGetterCore<String>(GetBranchReferenceCodeImpl), out value)) {					
					return value;
				}
				return GetBranchReferenceCodeImpl();
			}
			set {				
				if (!SetInterceptor("BranchReferenceCode", value, new PropertySetterCore<String>(SetBranchReferenceCodeImpl))) {
					SetBranchReferenceCodeImpl(value);
				}
			}
		}		
		#region "BranchReferenceCode" Property Support

		private String GetBranchReferenceCodeImpl() {
			return
				(String) GetColumnValue(BranchReferenceCodeColumn, typeof(String), true);
		}

		private void SetBranchReferenceCodeImpl(String value) {
          
			SetColumnValue(BranchReferenceCodeColumn, value);
		}

		#endregion

		#endregion

		#region Public Client-Side Methods, Properties, Fields and Associations
		
		#region EntityColumns

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.DeclarationID"/> property.
        /// </summary>
		public static readonly EntityColumn DeclarationIDEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "DeclarationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.DeclarationType"/> property.
        /// </summary>
		public static readonly EntityColumn DeclarationTypeEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "DeclarationType", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.FsdDeclarationID"/> property.
        /// </summary>
		public static readonly EntityColumn FsdDeclarationIDEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "FsdDeclarationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.DeclarationStatusDescription"/> property.
        /// </summary>
		public static readonly EntityColumn DeclarationStatusDescriptionEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "DeclarationStatusDescription", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.AuthorisedTraderID"/> property.
        /// </summary>
		public static readonly EntityColumn AuthorisedTraderIDEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "AuthorisedTraderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.TaxPoint"/> property.
        /// </summary>
		public static readonly EntityColumn TaxPointEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "TaxPoint", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.EntryTime"/> property.
        /// </summary>
		public static readonly EntityColumn EntryTimeEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "EntryTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.AcceptanceTime"/> property.
        /// </summary>
		public static readonly EntityColumn AcceptanceTimeEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "AcceptanceTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.EpuNumber"/> property.
        /// </summary>
		public static readonly EntityColumn EpuNumberEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "EpuNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.EntryNumber"/> property.
        /// </summary>
		public static readonly EntityColumn EntryNumberEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "EntryNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.DeclarationUcr"/> property.
        /// </summary>
		public static readonly EntityColumn DeclarationUcrEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "DeclarationUcr", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.DeclarationUcrPart"/> property.
        /// </summary>
		public static readonly EntityColumn DeclarationUcrPartEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "DeclarationUcrPart", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.JobReference"/> property.
        /// </summary>
		public static readonly EntityColumn JobReferenceEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "JobReference", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.JobHeaderID"/> property.
        /// </summary>
		public static readonly EntityColumn JobHeaderIDEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "JobHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.Status"/> property.
        /// </summary>
		public static readonly EntityColumn StatusEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "Status", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.HasChildren"/> property.
        /// </summary>
		public static readonly EntityColumn HasChildrenEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "HasChildren", typeof(Boolean), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.IsDeleted"/> property.
        /// </summary>
		public static readonly EntityColumn IsDeletedEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "IsDeleted", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Identifies the <see cref="CfspDeclarationSummaryView.BranchReferenceCode"/> property.
        /// </summary>
		public static readonly EntityColumn BranchReferenceCodeEntityColumn = 
			new EntityColumn(typeof(CfspDeclarationSummaryView), "BranchReferenceCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion

		#endregion
	}
}
