using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// JobCostingRoleSettingDataRow class.
	/// </summary>
	/// <remarks>
	/// <para>
	/// All entity data table and entity business classes extend one of the <see cref="FensaFen.Persistence.Rdb" qualifyHint="true"/> data table or entity classes. This hierarchy provides a consistent API and also provides the implementation for the entity framework. 
	/// </para>
	/// <para>DataRow classes are the class used for properties in custom entity classes and the class used as generics parameters for queries and entity managers.</para>
	/// <para>EntityProperty classes are used for parameters in custom queries and methods on entity managers.</para>
	/// </remarks>
	/// <seealso cref="FensaFen.Persistence.Rdb.RdbDataRow" qualifyHint="true"/>	
	/// <seealso cref="JobCostingRoleSetting" qualifyHint="true"/>			
	/// <seealso cref="JobCostingRoleSettingDataTable" qualifyHint="true"/>
	/// <seealso cref="JobCostingRole" qualifyHint="true"/>	
	[global::System.Serializable]
	public abstract class JobCostingRoleSettingDataRow : CyretixBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
	
		/// <summary>
		/// Initializes JobCostingRoleSettingDataRow instance.
		/// </summary>
		/// <remarks>
		/// <para> 
		/// Data rows contain a reference to a DataRowBuilder instance and are usually created  in a strongly typed <see cref="FensaFen.Persistence.Rdb.RdbDataTable"/> NewRow  method. 
		/// </para>
		/// </remarks>
		protected JobCostingRoleSettingDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		
		/// <summary>Typed RowTable property for JobCostingRoleSettingDataTable.</summary>
		[
		global::FensaFen.Util.BindingBrowsable(false),		// Try to avoid showing up in ASP.NET databinding
		global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)
		]
		public new JobCostingRoleSettingDataTable TypedTable {
			get {
				return ((JobCostingRoleSettingDataTable)(base.Table));
			}
		}
		
		/// <summary>
		/// Returns the Type of the RowTable associated with this DataRow.
		/// </summary>
		[
		global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)
		]
		public static Type GetTableType() {
			return typeof(JobCostingRoleSettingDataTable);
		}		
		
		/// <summary>
		/// The SqlWhereClause is used to generate a ad-hoc SQL statement for the <see cref="JobCostingRoleSetting" qualifyHint="true"/> entity.  
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}				
		
		/// <summary>
		/// Determines if the SQL generated for the <see cref="JobCostingRoleSetting" qualifyHint="true"/> entity uses the DISTINCT keyword. This property should be overridden in a subclass to return the desired value. 
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}						
		
		
		
		/// <summary>
		/// Parent <see cref="JobCostingRole" qualifyHint="true"/> entity for the specified
		/// entity through the defined <see cref="EntityRelation" qualifyHint="true"/> JobCostingRole_JobCostingRoleSetting.
		/// </summary>
		/// <remarks>
		/// <para>
		/// RelationProperties are used to access  related entities. They are similar to the relation properties generated for the schema in  the DataSet designer.  They  should always be declared virtual. This allows subclasses to override the property and return a DataRow subclass type instead.
		/// </para>
		/// </remarks>
		[global::FensaFen.Persistence.RelationProperty("JobCostingRole_JobCostingRoleSetting", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
		public virtual JobCostingRole JobCostingRole {
			get {
				JobCostingRole value;
				if (this.GetInterceptor<JobCostingRole>("JobCostingRole", new FensaFen.Persistence.Entity.PropertyGetterCore<JobCostingRole>(this.GetJobCostingRoleImpl), out value)) {return value;} 
				return this.GetJobCostingRoleImpl();
			}
			set {
				if (!this.SetInterceptor<JobCostingRole>("JobCostingRole", value, new FensaFen.Persistence.Entity.PropertySetterCore<JobCostingRole>(this.SetJobCostingRoleImpl))) {this.SetJobCostingRoleImpl(value);}
			}
		}

		private JobCostingRole GetJobCostingRoleImpl() {
			return this.GetParent<JobCostingRole>(CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.JobCostingRole_JobCostingRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetJobCostingRoleImpl(JobCostingRole value) {
			if( value == null ) {
				this.SetNull(RoleIDColumn);
			} else {
				this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobCostingRole"));
		}	

		/// <summary>
		/// JobCostingRoleSetting DataColumn accessor. For typed data table access to the data column.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual DataColumn JobCostingRoleIDColumn {
			get {
				return this.TypedTable.JobCostingRoleIDColumn;
			}
		}

		/// <summary>
		/// Gets the JobCostingRoleID value.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(System.Guid))]
		public virtual System.Guid JobCostingRoleID {
			get {
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("JobCostingRoleID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetJobCostingRoleIDImpl), out value)) {return value;} 
				return this.GetJobCostingRoleIDImpl();
			}
		}
		
		private System.Guid GetJobCostingRoleIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.JobCostingRoleIDColumn, typeof(System.Guid), false)));
		}
		

		/// <summary>
		/// JobCostingRoleSetting DataColumn accessor. For typed data table access to the data column.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual DataColumn RoleIDColumn {
			get {
				return this.TypedTable.RoleIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the RoleID value.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleID {
			get {
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("RoleID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetRoleIDImpl), out value)) {return value;} 
				return this.GetRoleIDImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid>("RoleID", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(this.SetRoleIDImpl))) {this.SetRoleIDImpl(value);}
			}
		}
		
		private System.Guid GetRoleIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false)));
		}
		
		private void SetRoleIDImpl(System.Guid value) {
			this.SetColumnValue(this.RoleIDColumn, value);
		}
		

		/// <summary>
		/// JobCostingRoleSetting DataColumn accessor. For typed data table access to the data column.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual DataColumn CreditNoteLimitAmountColumn {
			get {
				return this.TypedTable.CreditNoteLimitAmountColumn;
			}
		}

		/// <summary>
		/// Gets or sets the CreditNoteLimitAmount value.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> CreditNoteLimitAmount {
			get {
				System.Nullable<decimal> value;
				if (this.GetInterceptor<System.Nullable<decimal>>("CreditNoteLimitAmount", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<decimal>>(this.GetCreditNoteLimitAmountImpl), out value)) {return value;} 
				return this.GetCreditNoteLimitAmountImpl();
			}
			set {
				if (!this.SetInterceptor<System.Nullable<decimal>>("CreditNoteLimitAmount", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Nullable<decimal>>(this.SetCreditNoteLimitAmountImpl))) {this.SetCreditNoteLimitAmountImpl(value);}
			}
		}
		
		private System.Nullable<decimal> GetCreditNoteLimitAmountImpl() {
			return ((System.Nullable<decimal>)(this.GetColumnValue(this.CreditNoteLimitAmountColumn, typeof(decimal), true)));
		}
		
		private void SetCreditNoteLimitAmountImpl(System.Nullable<decimal> value) {
			this.SetColumnValue(this.CreditNoteLimitAmountColumn, value);
		}
		

		/// <summary>
		/// JobCostingRoleSetting DataColumn accessor. For typed data table access to the data column.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual DataColumn MaximumVarianceAllowedPercentageColumn {
			get {
				return this.TypedTable.MaximumVarianceAllowedPercentageColumn;
			}
		}

		/// <summary>
		/// Gets or sets the MaximumVarianceAllowedPercentage value.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> MaximumVarianceAllowedPercentage {
			get {
				System.Nullable<decimal> value;
				if (this.GetInterceptor<System.Nullable<decimal>>("MaximumVarianceAllowedPercentage", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<decimal>>(this.GetMaximumVarianceAllowedPercentageImpl), out value)) {return value;} 
				return this.GetMaximumVarianceAllowedPercentageImpl();
			}
			set {
				if (!this.SetInterceptor<System.Nullable<decimal>>("MaximumVarianceAllowedPercentage", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Nullable<decimal>>(this.SetMaximumVarianceAllowedPercentageImpl))) {this.SetMaximumVarianceAllowedPercentageImpl(value);}
			}
		}
		
		private System.Nullable<decimal> GetMaximumVarianceAllowedPercentageImpl() {
			return ((System.Nullable<decimal>)(this.GetColumnValue(this.MaximumVarianceAllowedPercentageColumn, typeof(decimal), true)));
		}
		
		private void SetMaximumVarianceAllowedPercentageImpl(System.Nullable<decimal> value) {
			this.SetColumnValue(this.MaximumVarianceAllowedPercentageColumn, value);
		}
		

		/// <summary>
		/// JobCostingRoleSetting DataColumn accessor. For typed data table access to the data column.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual DataColumn MaximumVarianceAllowedColumn {
			get {
				return this.TypedTable.MaximumVarianceAllowedColumn;
			}
		}

		/// <summary>
		/// Gets or sets the MaximumVarianceAllowed value.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> MaximumVarianceAllowed {
			get {
				System.Nullable<decimal> value;
				if (this.GetInterceptor<System.Nullable<decimal>>("MaximumVarianceAllowed", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<decimal>>(this.GetMaximumVarianceAllowedImpl), out value)) {return value;} 
				return this.GetMaximumVarianceAllowedImpl();
			}
			set {
				if (!this.SetInterceptor<System.Nullable<decimal>>("MaximumVarianceAllowed", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Nullable<decimal>>(this.SetMaximumVarianceAllowedImpl))) {this.SetMaximumVarianceAllowedImpl(value);}
			}
		}
		
		private System.Nullable<decimal> GetMaximumVarianceAllowedImpl() {
			return ((System.Nullable<decimal>)(this.GetColumnValue(this.MaximumVarianceAllowedColumn, typeof(decimal), true)));
		}
		
		private void SetMaximumVarianceAllowedImpl(System.Nullable<decimal> value) {
			this.SetColumnValue(this.MaximumVarianceAllowedColumn, value);
		}
		

		/// <summary>
		/// JobCostingRoleSetting DataColumn accessor. For typed data table access to the data column.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced),
		global::FensaFen.Util.BindingBrowsable(false)	// Try to avoid showing up in ASP.NET databinding
		]
		public virtual DataColumn RowVersionColumn {
			get {
				return this.TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Gets or sets the RowVersion value.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int value;
				if (this.GetInterceptor<int>("RowVersion", new FensaFen.Persistence.Entity.PropertyGetterCore<int>(this.GetRowVersionImpl), out value)) {return value;} 
				return this.GetRowVersionImpl();
			}
			set {
				if (!this.SetInterceptor<int>("RowVersion", value, new FensaFen.Persistence.Entity.PropertySetterCore<int>(this.SetRowVersionImpl))) {this.SetRowVersionImpl(value);}
			}
		}
		
		private int GetRowVersionImpl() {
			return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
		}
		
		private void SetRowVersionImpl(int value) {
			this.SetColumnValue(this.RowVersionColumn, value);
		}
		

		/// <summary>
		/// Entity column accessor for <see cref="JobCostingRoleSettingDataRow.JobCostingRoleID" qualifyHint="true"/>
		/// </summary>
		public static readonly EntityColumn JobCostingRoleIDEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "JobCostingRoleID", typeof(System.Guid), false, true, false, global::FensaFen.Persistence.DataSourceAccessType.None);
		/// <summary>
		/// Entity column accessor for <see cref="JobCostingRoleSettingDataRow.RoleID" qualifyHint="true"/>
		/// </summary>
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "RoleID", typeof(System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
		/// <summary>
		/// Entity column accessor for <see cref="JobCostingRoleSettingDataRow.CreditNoteLimitAmount" qualifyHint="true"/>
		/// </summary>
		public static readonly EntityColumn CreditNoteLimitAmountEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "CreditNoteLimitAmount", typeof(decimal), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
		/// <summary>
		/// Entity column accessor for <see cref="JobCostingRoleSettingDataRow.MaximumVarianceAllowedPercentage" qualifyHint="true"/>
		/// </summary>
		public static readonly EntityColumn MaximumVarianceAllowedPercentageEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "MaximumVarianceAllowedPercentage", typeof(decimal), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
		/// <summary>
		/// Entity column accessor for <see cref="JobCostingRoleSettingDataRow.MaximumVarianceAllowed" qualifyHint="true"/>
		/// </summary>
		public static readonly EntityColumn MaximumVarianceAllowedEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "MaximumVarianceAllowed", typeof(decimal), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
		/// <summary>
		/// Entity column accessor for <see cref="JobCostingRoleSettingDataRow.RowVersion" qualifyHint="true"/>
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "RowVersion", typeof(int), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
		


	}
}
