#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.ComponentModel;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	
	
	/// <summary>
	/// Represents the data from the CfspSupplementarySummary table as a strongly typed row
	/// </summary>
	[Serializable()]
	public abstract class CfspSupplementarySummaryDataRow : DeclarationBusinessObjectBase, IRdbEntity {
		
		
		protected CfspSupplementarySummaryDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}
		
		#region RDBMS-dependant

		#region HasWhereClause, HasSelectExpression Dependencies

		/// <summary>
		/// INTERNAL USE ONLY. Gets the underlying data table as a <see cref="CfspSupplementarySummaryDataTable"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public CfspSupplementarySummaryDataTable TypedTable {
			get {
				return ((CfspSupplementarySummaryDataTable)(this.Table));
			}
		}
		
		/// <summary>INTERNAL USE ONLY. See TypedTable.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(CfspSupplementarySummaryDataTable);
		}

		/// <summary>
		/// Gets the WHERE clause that the Entity server should use when returning entities of this type
		/// from the database. This property is typically overridden at design-time - for example,
		/// in the CLASS FILE of <c>Customer</c>, you could override this property as follows:
		///		<c>public override string SqlWhereClause { get { return "Country = 'USA'" } }</c>
		/// Caution: Use of this property extends the DevForce framework and could void warranties.
		/// When providing custom where saves, it is a good idea to use MARS. See the 
		/// DevForce help file under "Multiple active result sets in DevForce" for more info.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}
		
		/// <summary>
		/// Gets whether to force a SELECT DISTINCT when constructing SELECT expressions.
		/// This property is typically overridden at design-time - for example,
		/// in the CLASS FILE of <c>Customer</c>, you could override this propert as follows:
		///		<c>public override bool ForceSqlDistinct { get { return true; } }</c>
		/// Caution: Use of this property extends the DevForce framework and could void warranties.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}
		
		#region Related Entities

		#region CfspFrontierSummary

		/// <summary>
		/// Associated parent entity of type <see cref="CfspFrontierSummary"/> to this entity.
		/// Note: the parent accessor is implemented using GetParent, which will preserve changes on this object which require a save.
		/// </summary>
		[RelationProperty("CfspFrontierSummary_CfspSupplementarySummary", QueryDirection.ParentQuery)]
		public virtual CfspFrontierSummary CfspFrontierSummary {
			get {
				CfspFrontierSummary tempResult;
				if (this.GetInterceptor<CfspFrontierSummary>("CfspFrontierSummary", new PropertyGetterCore<CfspFrontierSummary>(this.GetCfspFrontierSummaryImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetCfspFrontierSummaryImpl();
				}
			}
			set {
				if (!this.SetInterceptor<CfspFrontierSummary>("CfspFrontierSummary", value, new PropertySetterCore<CfspFrontierSummary>(this.SetCfspFrontierSummaryImpl))) {
					this.SetCfspFrontierSummaryImpl(value);
				}
			}
		}
		
		private CfspFrontierSummary GetCfspFrontierSummaryImpl() {
			return this.GetParent<CfspFrontierSummary>(EntityRelations.CfspFrontierSummary_CfspSupplementarySummary, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCfspFrontierSummaryImpl(CfspFrontierSummary value) {
			if ((value == null)) {
				this.SetNull(this.CfspFrontierSummaryIDColumn);
			}
			else {
				this.SetColumnValue(this.CfspFrontierSummaryIDColumn, value, value.CfspFrontierSummaryIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CfspFrontierSummary"));
		}

		#endregion
		
		#region Declaration

		/// <summary>
		/// Associated parent entity of type <see cref="Declaration"/> to this entity.
		/// Note: the parent accessor is implemented using GetParent, which will preserve changes on this object which require a save.
		/// </summary>
		[RelationProperty("Declaration_CfspSupplementarySummary", QueryDirection.ParentQuery)]
		public virtual Declaration SupplementaryDeclaration {
			get {
				Declaration tempResult;
				if (this.GetInterceptor<Declaration>("SupplementaryDeclaration", new PropertyGetterCore<Declaration>(this.GetSupplementaryDeclarationImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetSupplementaryDeclarationImpl();
				}
			}
			set {
				if (!this.SetInterceptor<Declaration>("SupplementaryDeclaration", value, new PropertySetterCore<Declaration>(this.SetSupplementaryDeclarationImpl))) {
					this.SetSupplementaryDeclarationImpl(value);
				}
			}
		}
		
		private Declaration GetSupplementaryDeclarationImpl() {
			return this.GetParent<Declaration>(EntityRelations.Declaration_CfspSupplementarySummary, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetSupplementaryDeclarationImpl(Declaration value) {
			if ((value == null)) {
				this.SetNull(this.DeclarationIDColumn);
			}
			else {
				this.SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SupplementaryDeclaration"));
		}

		#endregion
		
		#region Declaration

		/// <summary>
		/// Associated parent entity of type <see cref="Declaration"/> to this entity.
		/// Note: the parent accessor is implemented using GetParent, which will preserve changes on this object which require a save.
		/// </summary>
		[RelationProperty("Declaration_CfspSupplementarySummary_1", QueryDirection.ParentQuery)]
		public virtual Declaration FsdDeclaration {
			get {
				Declaration tempResult;
				if (this.GetInterceptor<Declaration>("FsdDeclaration", new PropertyGetterCore<Declaration>(this.GetFsdDeclarationImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetFsdDeclarationImpl();
				}
			}
			set {
				if (!this.SetInterceptor<Declaration>("FsdDeclaration", value, new PropertySetterCore<Declaration>(this.SetFsdDeclarationImpl))) {
					this.SetFsdDeclarationImpl(value);
				}
			}
		}
		
		private Declaration GetFsdDeclarationImpl() {
			return this.GetParent<Declaration>(EntityRelations.Declaration_CfspSupplementarySummary_1, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetFsdDeclarationImpl(Declaration value) {
			if ((value == null)) {
				this.SetNull(this.FsdDeclarationIDColumn);
			}
			else {
				this.SetColumnValue(this.FsdDeclarationIDColumn, value, value.DeclarationIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FsdDeclaration"));
		}

		#endregion
		#endregion
		#endregion

		/// <summary>INTERNAL USE ONLY. See <see cref="CfspSupplementarySummaryIDColumn"/>.</summary>
		public static readonly EntityColumn CfspSupplementarySummaryIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "CfspSupplementarySummaryID", typeof(System.Guid), false, true, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="CfspFrontierSummaryIDColumn"/>.</summary>
		public static readonly EntityColumn CfspFrontierSummaryIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "CfspFrontierSummaryID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="DeclarationIDColumn"/>.</summary>
		public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="FsdDeclarationIDColumn"/>.</summary>
		public static readonly EntityColumn FsdDeclarationIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "FsdDeclarationID", typeof(System.Guid), true, false, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="ReportingDueDateColumn"/>.</summary>
		public static readonly EntityColumn ReportingDueDateEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "ReportingDueDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="ReportingAcceptanceDateColumn"/>.</summary>
		public static readonly EntityColumn ReportingAcceptanceDateEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "ReportingAcceptanceDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="RowVersionColumn"/>.</summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.None);
		
		/// <summary>INTERNAL USE ONLY. See <see cref="BranchReferenceCodeColumn"/>.</summary>
		public static readonly EntityColumn BranchReferenceCodeEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "BranchReferenceCode", typeof(string), true, false, false, DataSourceAccessType.None);
		#endregion
		
		#region Column/Relation Accessors

		/// <summary>INTERNAL USE ONLY. See <see cref="CfspSupplementarySummaryIDEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn CfspSupplementarySummaryIDColumn {
			get {
				return this.TypedTable.CfspSupplementarySummaryIDColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CfspSupplementarySummaryID {
			get {
				System.Guid tempResult;
				if (this.GetInterceptor<System.Guid>("CfspSupplementarySummaryID", new PropertyGetterCore<System.Guid>(this.GetCfspSupplementarySummaryIDImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetCfspSupplementarySummaryIDImpl();
				}
			}
		}
		
		private System.Guid GetCfspSupplementarySummaryIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.CfspSupplementarySummaryIDColumn, typeof(System.Guid), false)));
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="CfspFrontierSummaryIDEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn CfspFrontierSummaryIDColumn {
			get {
				return this.TypedTable.CfspFrontierSummaryIDColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CfspFrontierSummaryID {
			get {
				System.Guid tempResult;
				if (this.GetInterceptor<System.Guid>("CfspFrontierSummaryID", new PropertyGetterCore<System.Guid>(this.GetCfspFrontierSummaryIDImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetCfspFrontierSummaryIDImpl();
				}
			}
			set {
				if (!this.SetInterceptor<System.Guid>("CfspFrontierSummaryID", value, new PropertySetterCore<System.Guid>(this.SetCfspFrontierSummaryIDImpl))) {
					this.SetCfspFrontierSummaryIDImpl(value);
				}
			}
		}
		
		private System.Guid GetCfspFrontierSummaryIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.CfspFrontierSummaryIDColumn, typeof(System.Guid), false)));
		}

		private void SetCfspFrontierSummaryIDImpl(System.Guid value) {
			this.SetColumnValue(this.CfspFrontierSummaryIDColumn, value);
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="DeclarationIDEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationIDColumn {
			get {
				return this.TypedTable.DeclarationIDColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DeclarationID {
			get {
				System.Guid tempResult;
				if (this.GetInterceptor<System.Guid>("DeclarationID", new PropertyGetterCore<System.Guid>(this.GetDeclarationIDImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetDeclarationIDImpl();
				}
			}
			set {
				if (!this.SetInterceptor<System.Guid>("DeclarationID", value, new PropertySetterCore<System.Guid>(this.SetDeclarationIDImpl))) {
					this.SetDeclarationIDImpl(value);
				}
			}
		}
		
		private System.Guid GetDeclarationIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.DeclarationIDColumn, typeof(System.Guid), false)));
		}

		private void SetDeclarationIDImpl(System.Guid value) {
			this.SetColumnValue(this.DeclarationIDColumn, value);
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="FsdDeclarationIDEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn FsdDeclarationIDColumn {
			get {
				return this.TypedTable.FsdDeclarationIDColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> FsdDeclarationID {
			get {
				System.Nullable<System.Guid> tempResult;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("FsdDeclarationID", new PropertyGetterCore<System.Nullable<System.Guid>>(this.GetFsdDeclarationIDImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetFsdDeclarationIDImpl();
				}
			}
			set {
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("FsdDeclarationID", value, new PropertySetterCore<System.Nullable<System.Guid>>(this.SetFsdDeclarationIDImpl))) {
					this.SetFsdDeclarationIDImpl(value);
				}
			}
		}
		
		private System.Nullable<System.Guid> GetFsdDeclarationIDImpl() {
			return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.FsdDeclarationIDColumn, typeof(System.Guid), true)));
		}

		private void SetFsdDeclarationIDImpl(System.Nullable<System.Guid> value) {
			this.SetColumnValue(this.FsdDeclarationIDColumn, value);
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="ReportingDueDateEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn ReportingDueDateColumn {
			get {
				return this.TypedTable.ReportingDueDateColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ReportingDueDate {
			get {
				System.Nullable<System.DateTime> tempResult;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("ReportingDueDate", new PropertyGetterCore<System.Nullable<System.DateTime>>(this.GetReportingDueDateImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetReportingDueDateImpl();
				}
			}
			set {
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ReportingDueDate", value, new PropertySetterCore<System.Nullable<System.DateTime>>(this.SetReportingDueDateImpl))) {
					this.SetReportingDueDateImpl(value);
				}
			}
		}
		
		private System.Nullable<System.DateTime> GetReportingDueDateImpl() {
			return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ReportingDueDateColumn, typeof(System.DateTime), true)));
		}

		private void SetReportingDueDateImpl(System.Nullable<System.DateTime> value) {
			this.SetColumnValue(this.ReportingDueDateColumn, value);
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="ReportingAcceptanceDateEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn ReportingAcceptanceDateColumn {
			get {
				return this.TypedTable.ReportingAcceptanceDateColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ReportingAcceptanceDate {
			get {
				System.Nullable<System.DateTime> tempResult;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("ReportingAcceptanceDate", new PropertyGetterCore<System.Nullable<System.DateTime>>(this.GetReportingAcceptanceDateImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetReportingAcceptanceDateImpl();
				}
			}
			set {
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ReportingAcceptanceDate", value, new PropertySetterCore<System.Nullable<System.DateTime>>(this.SetReportingAcceptanceDateImpl))) {
					this.SetReportingAcceptanceDateImpl(value);
				}
			}
		}
		
		private System.Nullable<System.DateTime> GetReportingAcceptanceDateImpl() {
			return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ReportingAcceptanceDateColumn, typeof(System.DateTime), true)));
		}

		private void SetReportingAcceptanceDateImpl(System.Nullable<System.DateTime> value) {
			this.SetColumnValue(this.ReportingAcceptanceDateColumn, value);
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="RowVersionEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn {
			get {
				return this.TypedTable.RowVersionColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int tempResult;
				if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetRowVersionImpl();
				}
			}
			set {
				if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl))) {
					this.SetRowVersionImpl(value);
				}
			}
		}
		
		private int GetRowVersionImpl() {
			return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
		}

		private void SetRowVersionImpl(int value) {
			this.SetColumnValue(this.RowVersionColumn, value);
		}

		/// <summary>INTERNAL USE ONLY. See <see cref="BranchReferenceCodeEntityColumn"/>.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn BranchReferenceCodeColumn {
			get {
				return this.TypedTable.BranchReferenceCodeColumn;
			}
		}

		/// <summary>ColumnInfo attribute</summary>
		[MaxTextLength(5), DBDataType(typeof(string))]
		public virtual string BranchReferenceCode {
			get {
				string tempResult;
				if (this.GetInterceptor<string>("BranchReferenceCode", new PropertyGetterCore<string>(this.GetBranchReferenceCodeImpl), out tempResult)) {
					return tempResult;
				}
				else {
					return this.GetBranchReferenceCodeImpl();
				}
			}
			set {
				if (!this.SetInterceptor<string>("BranchReferenceCode", value, new PropertySetterCore<string>(this.SetBranchReferenceCodeImpl))) {
					this.SetBranchReferenceCodeImpl(value);
				}
			}
		}
		
		private string GetBranchReferenceCodeImpl() {
			return ((string)(this.GetColumnValue(this.BranchReferenceCodeColumn, typeof(string), true)));
		}

		private void SetBranchReferenceCodeImpl(string value) {
			this.SetColumnValue(this.BranchReferenceCodeColumn, value);
		}
		#endregion
		
		#region Properties

		#endregion
	}
}

#pragma warning restore 1591
