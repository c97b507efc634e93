using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Business object class supporting <see cref="SadAcceptanceResponseAmendmentResponse"/> domain entity class.
  /// </summary>
  /// <remarks>
  /// This class along with its generated base class never need or should be modified.
  /// </remarks>
    [System.SerializableAttribute()]
    public abstract class SadAcceptanceResponseAmendmentResponseDataRow : CYRETIXBusinessObject, IRdbEntity {
    
        /// <summary>
        /// Please refer to the <see cref="DataRow"/> constructor for further information.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Please refer to the <see cref="DataRow"/> constructor argument of the same name.
        /// </param>
        protected SadAcceptanceResponseAmendmentResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    
        /// <summary>
        /// Returns the strongly typed DataTable for the DataSet.
        /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SadAcceptanceResponseAmendmentResponseDataTable TypedTable {
            get{return ((SadAcceptanceResponseAmendmentResponseDataTable)(Table));}
        }
    
        /// <summary>
        /// Please refer to the <see cref="DataRow.Table"/> property for further information.
        /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(SadAcceptanceResponseAmendmentResponseDataTable);
        }
    
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #region Properties - Relation Properties
        
        /// <summary>
        /// <para>
        /// AmendmentResponse -> SadAcceptanceResponseAmendmentResponse associated via Relation "AmendmentResponse_SadAcceptanceResponseAmendmentResponse"
        /// </para>
        /// </summary>
        /// <seealso cref="CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.AmendmentResponse_SadAcceptanceResponseAmendmentResponse"/>
        [RelationProperty("AmendmentResponse_SadAcceptanceResponseAmendmentResponse", QueryDirection.ParentQuery)]
        public virtual AmendmentResponse AmendmentResponse {
          get {
            AmendmentResponse __retVal;
            if (this.GetInterceptor<AmendmentResponse>("AmendmentResponse", ()=>this.GetAmendmentResponseImpl(), out __retVal)) {
              return __retVal;
            }
            return this.GetAmendmentResponseImpl();
          }
          set {
            if (!this.SetInterceptor<AmendmentResponse>("AmendmentResponse", value, (v)=>this.SetAmendmentResponseImpl(v))) {
              this.SetAmendmentResponseImpl(value);
            }
          }
        }
        
        private AmendmentResponse GetAmendmentResponseImpl() {
          return this.GetParent<AmendmentResponse>(EntityRelations.AmendmentResponse_SadAcceptanceResponseAmendmentResponse, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetAmendmentResponseImpl(AmendmentResponse value) {
          if ((value == null)) {
            this.SetNull(this.AmendmentResponseIDColumn);
          }
          else {
            this.SetColumnValue(this.AmendmentResponseIDColumn, value, value.AmendmentResponseIDColumn);
          }
          this.OnPropertyChanged(new PropertyChangedEventArgs("AmendmentResponse"));
        }
        /// <summary>
        /// <para>
        /// SadAcceptanceResponse -> SadAcceptanceResponseAmendmentResponse associated via Relation "SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse"
        /// </para>
        /// </summary>
        /// <seealso cref="CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse"/>
        [RelationProperty("SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse", QueryDirection.ParentQuery)]
        public virtual SadAcceptanceResponse SadAcceptanceResponse {
          get {
            SadAcceptanceResponse __retVal;
            if (this.GetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", ()=>this.GetSadAcceptanceResponseImpl(), out __retVal)) {
              return __retVal;
            }
            return this.GetSadAcceptanceResponseImpl();
          }
          set {
            if (!this.SetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", value, (v)=>this.SetSadAcceptanceResponseImpl(v))) {
              this.SetSadAcceptanceResponseImpl(value);
            }
          }
        }
        
        private SadAcceptanceResponse GetSadAcceptanceResponseImpl() {
          return this.GetParent<SadAcceptanceResponse>(EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetSadAcceptanceResponseImpl(SadAcceptanceResponse value) {
          if ((value == null)) {
            this.SetNull(this.SadAcceptanceResponseIDColumn);
          }
          else {
            this.SetColumnValue(this.SadAcceptanceResponseIDColumn, value, value.SadAcceptanceResponseIDColumn);
          }
          this.OnPropertyChanged(new PropertyChangedEventArgs("SadAcceptanceResponse"));
        }
        #endregion
        #region Property - SadAcceptanceResponseAmendmentResponseIDColumn
        
        /// <summary>
        /// This property is a <see cref='FensaFen.Persistence.EntityColumn'/> object, which represents the <see cref='DataColumn'/> object for the "SadAcceptanceResponseAmendmentResponseID" column of the "SadAcceptanceResponseAmendmentResponse" table.<see cref="SadAcceptanceResponseAmendmentResponseDataTable.SadAcceptanceResponseAmendmentResponseIDColumn"/>
        /// <para>
        /// Associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property: <see cref="SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponseAmendmentResponseID"/> 
        /// </para>
        /// <para>
        /// Property Characteristics (for associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property): 
        /// </para>
        /// <list type="bullet">
        /// <item>
        ///   <description>ReadOnly - Yes</description>
        /// </item>
        /// <item>
        ///   <description>PrimaryKey - Yes</description>
        /// </item>
        /// <item>
        ///   <description>ForeignKey - No</description>
        /// </item>
        /// <item>
        ///   <description>Required - Yes</description>
        /// </item>
        /// </list>
        /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
        public virtual DataColumn SadAcceptanceResponseAmendmentResponseIDColumn {
            get { return this.TypedTable.SadAcceptanceResponseAmendmentResponseIDColumn; }
        }
        #endregion
        #region Property - SadAcceptanceResponseAmendmentResponseID
        
        /// <summary>
        /// <para>
        /// This property is associated with the "SadAcceptanceResponseAmendmentResponseID" column of the "SadAcceptanceResponseAmendmentResponse" table.<see cref="SadAcceptanceResponseAmendmentResponseDataTable.SadAcceptanceResponseAmendmentResponseIDColumn"/>
        /// </para>
        /// <para>
        /// Associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property: <see cref="SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponseAmendmentResponseID"/> 
        /// </para>
        /// <para>
        /// Property Characteristics (for associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property): 
        /// </para>
        /// <list type="bullet">
        /// <item>
        ///   <description>ReadOnly - Yes</description>
        /// </item>
        /// <item>
        ///   <description>PrimaryKey - Yes</description>
        /// </item>
        /// <item>
        ///   <description>ForeignKey - No</description>
        /// </item>
        /// <item>
        ///   <description>Required - Yes</description>
        /// </item>
        /// </list>
        /// </summary>
    [DBDataType(typeof(System.Guid))]
        public virtual System.Guid SadAcceptanceResponseAmendmentResponseID {
          get {
            System.Guid __retVal;
            if (this.GetInterceptor<System.Guid>("SadAcceptanceResponseAmendmentResponseID", ()=>this.GetSadAcceptanceResponseAmendmentResponseIDImpl(), out __retVal)) {
              return __retVal;
            }
            return this.GetSadAcceptanceResponseAmendmentResponseIDImpl();
          }
        }
        
        private System.Guid GetSadAcceptanceResponseAmendmentResponseIDImpl() {
          return ((System.Guid)(this.GetColumnValue(this.SadAcceptanceResponseAmendmentResponseIDColumn, typeof(System.Guid), false)));
        }
        #endregion
        #region Property - SadAcceptanceResponseIDColumn
        
        /// <summary>
        /// This property is a <see cref='FensaFen.Persistence.EntityColumn'/> object, which represents the <see cref='DataColumn'/> object for the "SadAcceptanceResponseID" column of the "SadAcceptanceResponseAmendmentResponse" table.<see cref="SadAcceptanceResponseAmendmentResponseDataTable.SadAcceptanceResponseIDColumn"/>
        /// <para>
        /// Associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property: <see cref="SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponseID"/> 
        /// </para>
        /// <para>
        /// Property Characteristics (for associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property): 
        /// </para>
        /// <list type="bullet">
        /// <item>
        ///   <description>ReadOnly - No</description>
        /// </item>
        /// <item>
        ///   <description>PrimaryKey - No</description>
        /// </item>
        /// <item>
        ///   <description>ForeignKey - No</description>
        /// </item>
        /// <item>
        ///   <description>Required - No</description>
        /// </item>
        /// </list>
        /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
        public virtual DataColumn SadAcceptanceResponseIDColumn {
            get { return this.TypedTable.SadAcceptanceResponseIDColumn; }
        }
        #endregion
        #region Property - SadAcceptanceResponseID
        
        /// <summary>
        /// <para>
        /// This property is associated with the "SadAcceptanceResponseID" column of the "SadAcceptanceResponseAmendmentResponse" table.<see cref="SadAcceptanceResponseAmendmentResponseDataTable.SadAcceptanceResponseIDColumn"/>
        /// </para>
        /// <para>
        /// Associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property: <see cref="SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponseID"/> 
        /// </para>
        /// <para>
        /// Property Characteristics (for associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property): 
        /// </para>
        /// <list type="bullet">
        /// <item>
        ///   <description>ReadOnly - No</description>
        /// </item>
        /// <item>
        ///   <description>PrimaryKey - No</description>
        /// </item>
        /// <item>
        ///   <description>ForeignKey - No</description>
        /// </item>
        /// <item>
        ///   <description>Required - No</description>
        /// </item>
        /// </list>
        /// </summary>
    [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> SadAcceptanceResponseID {
          get {
            System.Nullable<System.Guid> __retVal;
            if (this.GetInterceptor<System.Nullable<System.Guid>>("SadAcceptanceResponseID", ()=>this.GetSadAcceptanceResponseIDImpl(), out __retVal)) {
              return __retVal;
            }
            return this.GetSadAcceptanceResponseIDImpl();
          }
          set {
            if (!this.SetInterceptor<System.Nullable<System.Guid>>("SadAcceptanceResponseID", value, (v)=>this.SetSadAcceptanceResponseIDImpl(v))) {
              this.SetSadAcceptanceResponseIDImpl(value);
            }
          }
        }
        
        private System.Nullable<System.Guid> GetSadAcceptanceResponseIDImpl() {
          return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.SadAcceptanceResponseIDColumn, typeof(System.Guid), true)));
        }
        
        private void SetSadAcceptanceResponseIDImpl(System.Nullable<System.Guid> value) {
          this.SetColumnValue(this.SadAcceptanceResponseIDColumn, value);
        }
        #endregion
        #region Property - AmendmentResponseIDColumn
        
        /// <summary>
        /// This property is a <see cref='FensaFen.Persistence.EntityColumn'/> object, which represents the <see cref='DataColumn'/> object for the "AmendmentResponseID" column of the "SadAcceptanceResponseAmendmentResponse" table.<see cref="SadAcceptanceResponseAmendmentResponseDataTable.AmendmentResponseIDColumn"/>
        /// <para>
        /// Associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property: <see cref="SadAcceptanceResponseAmendmentResponse.AmendmentResponseID"/> 
        /// </para>
        /// <para>
        /// Property Characteristics (for associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property): 
        /// </para>
        /// <list type="bullet">
        /// <item>
        ///   <description>ReadOnly - No</description>
        /// </item>
        /// <item>
        ///   <description>PrimaryKey - No</description>
        /// </item>
        /// <item>
        ///   <description>ForeignKey - No</description>
        /// </item>
        /// <item>
        ///   <description>Required - No</description>
        /// </item>
        /// </list>
        /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
        public virtual DataColumn AmendmentResponseIDColumn {
            get { return this.TypedTable.AmendmentResponseIDColumn; }
        }
        #endregion
        #region Property - AmendmentResponseID
        
        /// <summary>
        /// <para>
        /// This property is associated with the "AmendmentResponseID" column of the "SadAcceptanceResponseAmendmentResponse" table.<see cref="SadAcceptanceResponseAmendmentResponseDataTable.AmendmentResponseIDColumn"/>
        /// </para>
        /// <para>
        /// Associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property: <see cref="SadAcceptanceResponseAmendmentResponse.AmendmentResponseID"/> 
        /// </para>
        /// <para>
        /// Property Characteristics (for associated <see cref="SadAcceptanceResponseAmendmentResponse"/> entity property): 
        /// </para>
        /// <list type="bullet">
        /// <item>
        ///   <description>ReadOnly - No</description>
        /// </item>
        /// <item>
        ///   <description>PrimaryKey - No</description>
        /// </item>
        /// <item>
        ///   <description>ForeignKey - No</description>
        /// </item>
        /// <item>
        ///   <description>Required - No</description>
        /// </item>
        /// </list>
        /// </summary>
    [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> AmendmentResponseID {
          get {
            System.Nullable<System.Guid> __retVal;
            if (this.GetInterceptor<System.Nullable<System.Guid>>("AmendmentResponseID", ()=>this.GetAmendmentResponseIDImpl(), out __retVal)) {
              return __retVal;
            }
            return this.GetAmendmentResponseIDImpl();
          }
          set {
            if (!this.SetInterceptor<System.Nullable<System.Guid>>("AmendmentResponseID", value, (v)=>this.SetAmendmentResponseIDImpl(v))) {
              this.SetAmendmentResponseIDImpl(value);
            }
          }
        }
        
        private System.Nullable<System.Guid> GetAmendmentResponseIDImpl() {
          return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.AmendmentResponseIDColumn, typeof(System.Guid), true)));
        }
        
        private void SetAmendmentResponseIDImpl(System.Nullable<System.Guid> value) {
          this.SetColumnValue(this.AmendmentResponseIDColumn, value);
        }
        #endregion
        #region Entity Column Definitions
        /// <summary>Contains metadata for the <see cref="SadAcceptanceResponseAmendmentResponseDataTable.SadAcceptanceResponseAmendmentResponseIDColumn"/> column.</summary>
        public static readonly FensaFen.Persistence.EntityColumn SadAcceptanceResponseAmendmentResponseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponseAmendmentResponse), "SadAcceptanceResponseAmendmentResponseID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);
        /// <summary>Contains metadata for the <see cref="SadAcceptanceResponseAmendmentResponseDataTable.SadAcceptanceResponseIDColumn"/> column.</summary>
        public static readonly FensaFen.Persistence.EntityColumn SadAcceptanceResponseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponseAmendmentResponse), "SadAcceptanceResponseID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
        /// <summary>Contains metadata for the <see cref="SadAcceptanceResponseAmendmentResponseDataTable.AmendmentResponseIDColumn"/> column.</summary>
        public static readonly FensaFen.Persistence.EntityColumn AmendmentResponseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadAcceptanceResponseAmendmentResponse), "AmendmentResponseID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
        #endregion
    }
}
