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
    // Entity: FecFailure
    // ***********************************************************************
    /// <summary>
    /// FecFailure (FecFailure) wraps the 'Declaration.FecFailure' table.
    /// <para>No table description available.</para>
    /// </summary>
    [Serializable()]
    public abstract class FecFailureDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Construction/Destruction
      // ***********************************************************************
      /// <summary>
      /// Required by Persistence Framework.
      /// </summary>      
      /// <remarks>
      /// WARNING: Do NOT use this constructor to create a new FecFailure row.
      /// Create a new instance using PersistenceManager .
      /// </remarks>
      // ***********************************************************************
      protected FecFailureDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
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
    public new FecFailureDataTable TypedTable {
        get { return (FecFailureDataTable)base.Table; }
    }
    #endregion TypedTable
    

    // ***********************************************************************
    /// <summary>
    /// Required by Persistence Framework.
    /// </summary>
    // ***********************************************************************
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
        return typeof(FecFailureDataTable);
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

    #region Relationships
        #region FecInstruction
        [RelationProperty("FecFailure_FecInstruction", QueryDirection.ParentQuery)]
        public virtual FecInstruction FecInstruction {
            get {
              FecInstruction retVal;
              if (GetInterceptor<FecInstruction>("FecInstruction", FecInstructionImpl, out retVal)) {
                return retVal;
              } 
              return FecInstructionImpl();
            }
            set {
              if (! SetInterceptor<FecInstruction>("FecInstruction", value, FecInstructionImpl)) {
                FecInstructionImpl(value);
              }
            }
        }

        private FecInstruction FecInstructionImpl() {
            return GetChild<FecInstruction>(EntityRelations.FecFailure_FecInstruction, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void FecInstructionImpl(FecInstruction value) {
            
            if (value == null) {
                this.SetNull(this.FecInstructionIDColumn);
            } else {
                SetColumnValue(FecInstructionIDColumn, value, value.FecInstructionIDColumn);
            }
            
            OnPropertyChanged(new PropertyChangedEventArgs("FecInstruction"));
        }
        #endregion FecInstruction
      
        #region SadHeaderFecFailure
        [RelationProperty("FecFailure_SadHeaderFecFailure", QueryDirection.ParentQuery)]
        public virtual SadHeaderFecFailure SadHeaderFecFailure {
            get {
              SadHeaderFecFailure retVal;
              if (GetInterceptor<SadHeaderFecFailure>("SadHeaderFecFailure", SadHeaderFecFailureImpl, out retVal)) {
                return retVal;
              } 
              return SadHeaderFecFailureImpl();
            }
        }

        private SadHeaderFecFailure SadHeaderFecFailureImpl() {
            return GetChild<SadHeaderFecFailure>(EntityRelations.FecFailure_SadHeaderFecFailure, this.PersistenceManager.DefaultQueryStrategy);
        }
        #endregion SadHeaderFecFailure
      
        #region DeclarationItemFecFailure
        [RelationProperty("FecFailure_DeclarationItemFecFailure", QueryDirection.ParentQuery)]
        public virtual DeclarationItemFecFailure DeclarationItemFecFailure {
            get {
              DeclarationItemFecFailure retVal;
              if (GetInterceptor<DeclarationItemFecFailure>("DeclarationItemFecFailure", DeclarationItemFecFailureImpl, out retVal)) {
                return retVal;
              } 
              return DeclarationItemFecFailureImpl();
            }
        }

        private DeclarationItemFecFailure DeclarationItemFecFailureImpl() {
            return GetChild<DeclarationItemFecFailure>(EntityRelations.FecFailure_DeclarationItemFecFailure, this.PersistenceManager.DefaultQueryStrategy);
        }
        #endregion DeclarationItemFecFailure
      #endregion Relationships

    #region Columns
    #region Primary Key Columns
    #region FecFailureIDColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the DataColumn object corresponding to the field FecFailureID.
    /// </summary>
    /// <value>
    ///   <para>System.Data.DataColumn - Primary Key Source Column</para>
    /// </value>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FecFailureIDColumn {
        get {return TypedTable.FecFailureIDColumn; }
    }

    // ***********************************************************************
    /// <summary>
    /// Source Data Type= System.Guid
    /// </summary>
    // ***********************************************************************
    [DBDataType(typeof(Guid))]
    public virtual Guid FecFailureID {
        get {
          Guid retVal;
          if (GetInterceptor<Guid>("FecFailureID", FecFailureIDImpl, out retVal)) {
            return retVal;
          } 
          return FecFailureIDImpl();
        }
    }

    private Guid FecFailureIDImpl() {
        return (Guid)GetColumnValue(FecFailureIDColumn, typeof(Guid), false);
    }
    #endregion FecFailureIDColumn
    #endregion Primary Key Columns

    #region Regular Columns
    #region FecInstructionIDColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the DataColumn object corresponding to the field FecInstructionID.
    /// </summary>
    /// <value>
    ///   <para>System.Data.DataColumn - Source Column</para>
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
        set {
          if (! SetInterceptor<Guid>("FecInstructionID", value, FecInstructionIDImpl)) {
            FecInstructionIDImpl(value);
          }
        }
    }

    private Guid FecInstructionIDImpl() {
        return (Guid)GetColumnValue(FecInstructionIDColumn, typeof(Guid), false);
    }

    private void FecInstructionIDImpl(Guid value) {
        SetColumnValue(FecInstructionIDColumn, value);
    }
    #endregion FecInstructionIDColumn
    
    #region RowVersionColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the DataColumn object corresponding to the field RowVersion.
    /// </summary>
    /// <value>
    ///   <para>System.Data.DataColumn - Source Column</para>
    /// </value>
    // ***********************************************************************
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
        get {return TypedTable.RowVersionColumn; }
    }

    // ***********************************************************************
    /// <summary>
    /// Source Data Type= System.Int32
    /// </summary>
    // ***********************************************************************
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
        get {
          Int32 retVal;
          if (GetInterceptor<Int32>("RowVersion", RowVersionImpl, out retVal)) {
            return retVal;
          } 
          return RowVersionImpl();
        }
        set {
          if (! SetInterceptor<Int32>("RowVersion", value, RowVersionImpl)) {
            RowVersionImpl(value);
          }
        }
    }

    private Int32 RowVersionImpl() {
        return (Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }

    private void RowVersionImpl(Int32 value) {
        SetColumnValue(RowVersionColumn, value);
    }
    #endregion RowVersionColumn
    #endregion Regular Columns
    #endregion Columns

    #region Expression Columns
    #endregion Expression Columns
    #region EntityColumns (Static)
    #region FecFailureIDEntityColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the EntityColumn object corresponding to the field FecFailureID.
    /// </summary>
    /// <value>
    ///   <para>FensaFen.Persistence.EntityColumn - Primary Key Source Column, Remote Write Always</para>
    /// </value>
    // ***********************************************************************
    public static readonly EntityColumn FecFailureIDEntityColumn = 
        new EntityColumn(typeof(FecFailure), "FecFailureID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    #endregion FecFailureIDEntityColumn
    
    #region FecInstructionIDEntityColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the EntityColumn object corresponding to the field FecInstructionID.
    /// </summary>
    /// <value>
    ///   <para>FensaFen.Persistence.EntityColumn - Source Column, Remote Write Always</para>
    /// </value>
    // ***********************************************************************
    public static readonly EntityColumn FecInstructionIDEntityColumn = 
        new EntityColumn(typeof(FecFailure), "FecInstructionID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion FecInstructionIDEntityColumn
    
    #region RowVersionEntityColumn
    // ***********************************************************************
    /// <summary>
    /// Returns the EntityColumn object corresponding to the field RowVersion.
    /// </summary>
    /// <value>
    ///   <para>FensaFen.Persistence.EntityColumn - Source Column, Remote Write Always</para>
    /// </value>
    // ***********************************************************************
    public static readonly EntityColumn RowVersionEntityColumn = 
        new EntityColumn(typeof(FecFailure), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion RowVersionEntityColumn
    #endregion EntityColumns
    
} // FecFailure
}
