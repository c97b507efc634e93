using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Rdb;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    // ***********************************************************************
    // Entity: FecInstruction
    // ***********************************************************************
    /// <summary>
    /// FecInstruction (FecInstruction) wraps the 'Declaration.FecInstruction' table.
    /// </summary>
    [Serializable()]
    public abstract class FecInstructionDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {

        #region Construction/Destruction
      // ***********************************************************************
      /// <summary>
      /// Required by Persistence Framework.
      /// </summary>      
      /// <remarks>
      /// WARNING: Do NOT use this constructor to create a new FecInstruction row.
      /// Create a new instance using PersistenceManager .
      /// </remarks>
      // ***********************************************************************
      protected FecInstructionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
      #endregion Construction/Destruction

      #region Public Properties
      #region TypedTable
    // ***********************************************************************
    /// <summary>
    /// Returns a strongly typed data table associated with this instance.
    /// </summary>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new FecInstructionDataTable TypedTable {
        get { return (FecInstructionDataTable)base.Table; }
    }
    #endregion TypedTable
    

    // ***********************************************************************
    /// <summary>
    /// Required by Persistence Framework.
    /// </summary>
    // ***********************************************************************
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
        return typeof(FecInstructionDataTable);
    }
    #endregion Public Properties

    #region Public Methods
    #region GetDataSourceUpdateType
    #endregion GetDataSourceUpdateType
    
    #region GetSaveAction    
    #endregion GetSaveAction
    #endregion Public Methods

    #region SqlWhereClause
    // ***********************************************************************
    /// <summary>
    /// Indicates if there is a SQL WHERE clause and if it is to be added to the where clause
    /// of every query for this entity.
    /// </summary>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
        get { return ""; }
    }
    #endregion SqlWhereClause

    #region ForceSqlDistinct
    // ***********************************************************************
    /// <summary>
    /// Indicates if there is a SQL DISTINCT clause and if it is to be added to the where clause
    /// of every query for this entity. Can be added as performance improvement
    /// when joining with one-to-many Entities and you are getting duplicate Entities
    /// back from the query.
    /// </summary>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
        get { return false; }
    }
    #endregion ForceSqlDistinct

    #region GetDefaultEntity
    // ***********************************************************************
    /// <summary>
    /// Dispatch Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction DispatchCountry() {
        return DispatchCountry(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Dispatch Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction DispatchCountry(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "f8ee5b66-7d5a-4fb9-8ed4-9b9100cf9c32", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Transport Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction TransportCountry() {
        return TransportCountry(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Transport Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction TransportCountry(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "544c71a2-b51f-4e29-a489-9b9100d03274", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Destination Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction DestinationCountry() {
        return DestinationCountry(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Destination Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction DestinationCountry(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "a1cd9e78-d3f7-4d98-aab9-9b9100d07319", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Origin Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction OriginCountry() {
        return OriginCountry(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Origin Country
    /// </summary>
    // ***********************************************************************
    public static FecInstruction OriginCountry(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "933d3eb9-fbfc-49c3-abda-9b91012fe5dd", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Net Mass and Stat Val
    /// </summary>
    // ***********************************************************************
    public static FecInstruction NetMassandStatVal() {
        return NetMassandStatVal(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Net Mass and Stat Val
    /// </summary>
    // ***********************************************************************
    public static FecInstruction NetMassandStatVal(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "589d337e-0c14-4aae-bbdd-9b91012ff4ac", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Supplementary Units and Stat Val
    /// </summary>
    // ***********************************************************************
    public static FecInstruction SupplementaryUnitsandStatVal() {
        return SupplementaryUnitsandStatVal(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Supplementary Units and Stat Val
    /// </summary>
    // ***********************************************************************
    public static FecInstruction SupplementaryUnitsandStatVal(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "841b0398-6553-4c57-8932-9b9101300b1f", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Route F Required
    /// </summary>
    // ***********************************************************************
    public static FecInstruction RouteFRequired() {
        return RouteFRequired(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Route F Required
    /// </summary>
    // ***********************************************************************
    public static FecInstruction RouteFRequired(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "72b6f06f-d4d8-46a0-bf59-9cd300ebcd01", true)));
    }

    // ***********************************************************************
    /// <summary>
    /// Progress Reports
    /// </summary>
    // ***********************************************************************
    public static FecInstruction ProgressReports() {
        return ProgressReports(PersistenceManager.DefaultManager);
    }

    // ***********************************************************************
    /// <summary>
    /// Progress Reports
    /// </summary>
    // ***********************************************************************
    public static FecInstruction ProgressReports(PersistenceManager pManager) {
        return (FecInstruction)(pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), "321687a1-cab5-4a31-805b-9cd300ebdf62", true)));
    }

    #endregion GetDefaultEntity

    #region Relationships
        #region FecFailure
        [RelationProperty("FecFailure_FecInstruction", QueryDirection.ParentQuery)]
        public virtual FecFailure FecFailure {
            get {
              FecFailure retVal;
              if (GetInterceptor<FecFailure>("FecFailure", FecFailureImpl, out retVal)) {
                return retVal;
              } 
              return FecFailureImpl();
            }
            set {
              if (! SetInterceptor<FecFailure>("FecFailure", value, FecFailureImpl)) {
                FecFailureImpl(value);
              }
            }
        }

        private FecFailure FecFailureImpl() {
            return GetParent<FecFailure>(EntityRelations.FecFailure_FecInstruction, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void FecFailureImpl(FecFailure value) {
            
            if (value == null) {
                this.SetNull(this.FecInstructionIDColumn);
            } else {
                SetColumnValue(FecInstructionIDColumn, value, value.FecInstructionIDColumn);
            }
            
            OnPropertyChanged(new PropertyChangedEventArgs("FecFailure"));
        }
        #endregion FecFailure

        #region FecInstructionDeclarationTypes
        [RelationProperty("FecInstruction_FecInstructionDeclarationType", QueryDirection.ChildQuery)]
        protected virtual ReadOnlyEntityList<FecInstructionDeclarationType> FecInstructionDeclarationTypes {
            get {
              ReadOnlyEntityList<FecInstructionDeclarationType> retVal;
              if (GetInterceptor<ReadOnlyEntityList<FecInstructionDeclarationType>>("FecInstructionDeclarationTypes", FecInstructionDeclarationTypesImpl, out retVal)) {
                return retVal;
              } 
              return FecInstructionDeclarationTypesImpl();
            }
        }

        private ReadOnlyEntityList<FecInstructionDeclarationType> FecInstructionDeclarationTypesImpl() {
            return GetManagedChildren<FecInstructionDeclarationType>(EntityRelations.FecInstruction_FecInstructionDeclarationType);
        }
        #endregion FecInstructionDeclarationTypes
      #endregion Relationships

    #region Columns
    #region Primary Key Columns
    #region FecInstructionIDColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the DataColumn object corresponding to the field FecInstructionID.
    /// </summary>
    /// <value>
    ///   <para>System.Data.DataColumn - Primary Key Source Column</para>
    /// </value>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FecInstructionIDColumn {
        get {return TypedTable.FecInstructionIDColumn; }
    }

    // ***********************************************************************
    /// <summary>
    /// Source Data Type= System.Guid
    /// </summary>
    // ***********************************************************************
    [DBDataType(typeof(Guid))]
    public virtual Guid FecInstructionID {
        get {
          Guid retVal;
          if (GetInterceptor<Guid>("FecInstructionID", FecInstructionIDImpl, out retVal)) {
            return retVal;
          } 
          return FecInstructionIDImpl();
        }
    }

    private Guid FecInstructionIDImpl() {
        return (Guid)GetColumnValue(FecInstructionIDColumn, typeof(Guid), false);
    }
    #endregion FecInstructionIDColumn
    #endregion Primary Key Columns

    #region Regular Columns
    #region NameColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the DataColumn object corresponding to the field Name.
    /// </summary>
    /// <value>
    ///   <para>System.Data.DataColumn - Source Column</para>
    /// </value>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
        get {return TypedTable.NameColumn; }
    }

    // ***********************************************************************
    /// <summary>
    /// Source Data Type= System.String
    /// </summary>
    // ***********************************************************************
    [DBDataType(typeof(String))]
    [MaxTextLength(50)]
    public virtual String Name {
        get {
          String retVal;
          if (GetInterceptor<String>("Name", NameImpl, out retVal)) {
            return retVal;
          } 
          return NameImpl();
        }
    }

    private String NameImpl() {
        return (String)GetColumnValue(NameColumn, typeof(String), false);
    }
    #endregion NameColumn
    
    #region CodeColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the DataColumn object corresponding to the field Code.
    /// </summary>
    /// <value>
    ///   <para>System.Data.DataColumn - Source Column</para>
    /// </value>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
        get {return TypedTable.CodeColumn; }
    }

    // ***********************************************************************
    /// <summary>
    /// Source Data Type= System.String
    /// </summary>
    // ***********************************************************************
    [DBDataType(typeof(String))]
    [MaxTextLength(3)]
    public virtual String Code {
        get {
          String retVal;
          if (GetInterceptor<String>("Code", CodeImpl, out retVal)) {
            return retVal;
          } 
          return CodeImpl();
        }
    }

    private String CodeImpl() {
        return (String)GetColumnValue(CodeColumn, typeof(String), false);
    }
    #endregion CodeColumn
    #endregion Regular Columns
    #endregion Columns

    #region Expression Columns
    #endregion Expression Columns
    #region EntityColumns (Static)
    #region FecInstructionIDEntityColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the EntityColumn object corresponding to the field FecInstructionID.
    /// </summary>
    /// <value>
    ///   <para>FensaFen.Persistence.EntityColumn - Primary Key Source Column, Remote Write Never</para>
    /// </value>
    // ***********************************************************************
    public static readonly EntityColumn FecInstructionIDEntityColumn = 
        new EntityColumn(typeof(FecInstruction), "FecInstructionID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly);
    #endregion FecInstructionIDEntityColumn
    
    #region NameEntityColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the EntityColumn object corresponding to the field Name.
    /// </summary>
    /// <value>
    ///   <para>FensaFen.Persistence.EntityColumn - Source Column, Remote Write Never</para>
    /// </value>
    // ***********************************************************************
    public static readonly EntityColumn NameEntityColumn = 
        new EntityColumn(typeof(FecInstruction), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    #endregion NameEntityColumn
    
    #region CodeEntityColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the EntityColumn object corresponding to the field Code.
    /// </summary>
    /// <value>
    ///   <para>FensaFen.Persistence.EntityColumn - Source Column, Remote Write Never</para>
    /// </value>
    // ***********************************************************************
    public static readonly EntityColumn CodeEntityColumn = 
        new EntityColumn(typeof(FecInstruction), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    #endregion CodeEntityColumn
    #endregion EntityColumns
    
} // FecInstruction
}
