namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// The abstract entity base class for the ListDeclarationViewObject entity. Adds typed properties
  /// for the entity and is subclassed by <see cref="ListDeclarationViewObject"/>.
  /// </summary>
  /// <remarks>
  /// Normally you will not subclass the entity base class generated as part of this framework. Instead,
  /// you subclass the non-base entity class. In other words, in most cases you should ignore
  /// this class and instead use the <see cref="ListDeclarationViewObject"/> class.
  /// </remarks>
  [Serializable]
  public abstract class ListDeclarationViewObjectDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// Provides notification when a new ListDeclarationViewObjectDataRow value has been created.
    /// </summary>
    /// <remarks>
    /// Typically peforms local initialization of the object.
    /// </remarks>
    /// <param name="pRowBuilder">The DataRowBuilder instance from which the data row object is created.</param>
    protected ListDeclarationViewObjectDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <value>
    /// The associated <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ListDeclarationViewObjectDataTable TypedTable {
      get {
        return (ListDeclarationViewObjectDataTable)this.Table;
      }
    }

    /// <summary>
    /// The typed type of the associated table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(ListDeclarationViewObjectDataTable);
    }        
    
    /// <summary>
    ///  The SQL where clause. 
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    /// <summary>
    /// Force the use of the SQL DISTINCT verb in the SQL associated with this entity.
    /// The default is false.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      } 
    }
    
    /// <summary>Gets the DeclarationType aggregate child relationship instance.</summary> 
    [RelationProperty("ListDeclarationViewObject_DeclarationType", QueryDirection.ChildQuery)]
    public virtual DeclarationType DeclarationType {
      get {
        DeclarationType val;
        
        if (this.GetInterceptor<DeclarationType>("DeclarationType",
              new PropertyGetterCore<DeclarationType>(this.GetDeclarationTypeImpl), out val)) {
          return val;
        }
        return GetDeclarationTypeImpl();
      }
      set {
        if (!this.SetInterceptor<DeclarationType>("DeclarationType", value, 
              new PropertySetterCore<DeclarationType>(this.SetDeclarationTypeImpl))) {
          SetDeclarationTypeImpl(value);
        }
      }
    }
    
    private DeclarationType GetDeclarationTypeImpl() {
      return GetChild<DeclarationType>(EntityRelations.ListDeclarationViewObject_DeclarationType, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetDeclarationTypeImpl(DeclarationType value) {
      if (value == null) {
        SetNull(DeclarationTypeIDColumn);
      } else {
        this.SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationType"));
    }

    /// <summary>
    /// Gets the column object that describes the entity's DeclarationID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationIDColumn { 
      get { 
        return this.TypedTable.DeclarationIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationID {      
      get {
          System.Guid val;
        
          if (this.GetInterceptor<System.Guid>("DeclarationID",
                  new PropertyGetterCore<System.Guid>(this.GetDeclarationIDImpl), out val)) {
              return val;
          }
          return GetDeclarationIDImpl();
      }
            }
  
  
    private System.Guid GetDeclarationIDImpl () {
      return (System.Guid) this.GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationTypeID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTypeIDColumn { 
      get { 
        return this.TypedTable.DeclarationTypeIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration type ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? DeclarationTypeID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("DeclarationTypeID",
                  new PropertyGetterCore<System.Guid?>(this.GetDeclarationTypeIDImpl), out val)) {
              return val;
          }
          return GetDeclarationTypeIDImpl();
      }
            }
  
  
    private System.Guid? GetDeclarationTypeIDImpl () {
      return (System.Guid?) this.GetColumnValue(DeclarationTypeIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationStatusModifiedTime property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationStatusModifiedTimeColumn { 
      get { 
        return this.TypedTable.DeclarationStatusModifiedTimeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration status modified time value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? DeclarationStatusModifiedTime {      
      get {
          DateTime? val;
        
          if (this.GetInterceptor<DateTime?>("DeclarationStatusModifiedTime",
                  new PropertyGetterCore<DateTime?>(this.GetDeclarationStatusModifiedTimeImpl), out val)) {
              return val;
          }
          return GetDeclarationStatusModifiedTimeImpl();
      }
            }
  
  
    private DateTime? GetDeclarationStatusModifiedTimeImpl () {
      return (DateTime?) this.GetColumnValue(DeclarationStatusModifiedTimeColumn, typeof(System.DateTime), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's StatusSummary property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusSummaryColumn { 
      get { 
        return this.TypedTable.StatusSummaryColumn; 
      } 
    }

    /// <value>
    /// Allows access to the status summary value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual System.String StatusSummary {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("StatusSummary",
                  new PropertyGetterCore<System.String>(this.GetStatusSummaryImpl), out val)) {
              return val;
          }
          return GetStatusSummaryImpl();
      }
            }
  
  
    private System.String GetStatusSummaryImpl () {
      return (System.String) this.GetColumnValue(StatusSummaryColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's Finalised property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FinalisedColumn { 
      get { 
        return this.TypedTable.FinalisedColumn; 
      } 
    }

    /// <value>
    /// Allows access to the finalised value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? Finalised {      
      get {
          DateTime? val;
        
          if (this.GetInterceptor<DateTime?>("Finalised",
                  new PropertyGetterCore<DateTime?>(this.GetFinalisedImpl), out val)) {
              return val;
          }
          return GetFinalisedImpl();
      }
            }
  
  
    private DateTime? GetFinalisedImpl () {
      return (DateTime?) this.GetColumnValue(FinalisedColumn, typeof(System.DateTime), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's IsDeleted property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { 
      get { 
        return this.TypedTable.IsDeletedColumn; 
      } 
    }

    /// <value>
    /// Allows access to the is deleted value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsDeleted {      
      get {
          System.Boolean val;
        
          if (this.GetInterceptor<System.Boolean>("IsDeleted",
                  new PropertyGetterCore<System.Boolean>(this.GetIsDeletedImpl), out val)) {
              return val;
          }
          return GetIsDeletedImpl();
      }
            }
  
  
    private System.Boolean GetIsDeletedImpl () {
      return (System.Boolean) this.GetColumnValue(IsDeletedColumn, typeof(bool), false);
    }
          /// <summary>
    /// Gets the column object that describes the entity's CreatedOn property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { 
      get { 
        return this.TypedTable.CreatedOnColumn; 
      } 
    }

    /// <value>
    /// Allows access to the created on value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {      
      get {
          System.DateTime val;
        
          if (this.GetInterceptor<System.DateTime>("CreatedOn",
                  new PropertyGetterCore<System.DateTime>(this.GetCreatedOnImpl), out val)) {
              return val;
          }
          return GetCreatedOnImpl();
      }
            }
  
  
    private System.DateTime GetCreatedOnImpl () {
      return (System.DateTime) this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ModifiedOn property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { 
      get { 
        return this.TypedTable.ModifiedOnColumn; 
      } 
    }

    /// <value>
    /// Allows access to the modified on value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? ModifiedOn {      
      get {
          DateTime? val;
        
          if (this.GetInterceptor<DateTime?>("ModifiedOn",
                  new PropertyGetterCore<DateTime?>(this.GetModifiedOnImpl), out val)) {
              return val;
          }
          return GetModifiedOnImpl();
      }
            }
  
  
    private DateTime? GetModifiedOnImpl () {
      return (DateTime?) this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's AcceptanceTime property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AcceptanceTimeColumn { 
      get { 
        return this.TypedTable.AcceptanceTimeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the acceptance time value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? AcceptanceTime {      
      get {
          DateTime? val;
        
          if (this.GetInterceptor<DateTime?>("AcceptanceTime",
                  new PropertyGetterCore<DateTime?>(this.GetAcceptanceTimeImpl), out val)) {
              return val;
          }
          return GetAcceptanceTimeImpl();
      }
            }
  
  
    private DateTime? GetAcceptanceTimeImpl () {
      return (DateTime?) this.GetColumnValue(AcceptanceTimeColumn, typeof(System.DateTime), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's SadHeaderID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { 
      get { 
        return this.TypedTable.SadHeaderIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the sad header ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SadHeaderID {      
      get {
          System.Guid val;
        
          if (this.GetInterceptor<System.Guid>("SadHeaderID",
                  new PropertyGetterCore<System.Guid>(this.GetSadHeaderIDImpl), out val)) {
              return val;
          }
          return GetSadHeaderIDImpl();
      }
            }
  
  
    private System.Guid GetSadHeaderIDImpl () {
      return (System.Guid) this.GetColumnValue(SadHeaderIDColumn, typeof(System.Guid), false);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TotalPackages property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TotalPackagesColumn { 
      get { 
        return this.TypedTable.TotalPackagesColumn; 
      } 
    }

    /// <value>
    /// Allows access to the total packages value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32? TotalPackages {      
      get {
          System.Int32? val;
        
          if (this.GetInterceptor<System.Int32?>("TotalPackages",
                  new PropertyGetterCore<System.Int32?>(this.GetTotalPackagesImpl), out val)) {
              return val;
          }
          return GetTotalPackagesImpl();
      }
            }
  
  
    private System.Int32? GetTotalPackagesImpl () {
      return (System.Int32?) this.GetColumnValue(TotalPackagesColumn, typeof(System.Int32), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TraderReference property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TraderReferenceColumn { 
      get { 
        return this.TypedTable.TraderReferenceColumn; 
      } 
    }

    /// <value>
    /// Allows access to the trader reference value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(21)]
    [DBDataType(typeof(System.String))]
    public virtual System.String TraderReference {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("TraderReference",
                  new PropertyGetterCore<System.String>(this.GetTraderReferenceImpl), out val)) {
              return val;
          }
          return GetTraderReferenceImpl();
      }
            }
  
  
    private System.String GetTraderReferenceImpl () {
      return (System.String) this.GetColumnValue(TraderReferenceColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DispatchCountryID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DispatchCountryIDColumn { 
      get { 
        return this.TypedTable.DispatchCountryIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the dispatch country ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? DispatchCountryID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("DispatchCountryID",
                  new PropertyGetterCore<System.Guid?>(this.GetDispatchCountryIDImpl), out val)) {
              return val;
          }
          return GetDispatchCountryIDImpl();
      }
            }
  
  
    private System.Guid? GetDispatchCountryIDImpl () {
      return (System.Guid?) this.GetColumnValue(DispatchCountryIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TransportModeAtBorderID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportModeAtBorderIDColumn { 
      get { 
        return this.TypedTable.TransportModeAtBorderIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the transport mode at border ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? TransportModeAtBorderID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("TransportModeAtBorderID",
                  new PropertyGetterCore<System.Guid?>(this.GetTransportModeAtBorderIDImpl), out val)) {
              return val;
          }
          return GetTransportModeAtBorderIDImpl();
      }
            }
  
  
    private System.Guid? GetTransportModeAtBorderIDImpl () {
      return (System.Guid?) this.GetColumnValue(TransportModeAtBorderIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationUcr property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationUcrColumn { 
      get { 
        return this.TypedTable.DeclarationUcrColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration ucr value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationUcr {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarationUcr",
                  new PropertyGetterCore<System.String>(this.GetDeclarationUcrImpl), out val)) {
              return val;
          }
          return GetDeclarationUcrImpl();
      }
            }
  
  
    private System.String GetDeclarationUcrImpl () {
      return (System.String) this.GetColumnValue(DeclarationUcrColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclartionUcrPartNumber property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclartionUcrPartNumberColumn { 
      get { 
        return this.TypedTable.DeclartionUcrPartNumberColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declartion ucr part number value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(4)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclartionUcrPartNumber {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclartionUcrPartNumber",
                  new PropertyGetterCore<System.String>(this.GetDeclartionUcrPartNumberImpl), out val)) {
              return val;
          }
          return GetDeclartionUcrPartNumberImpl();
      }
            }
  
  
    private System.String GetDeclartionUcrPartNumberImpl () {
      return (System.String) this.GetColumnValue(DeclartionUcrPartNumberColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's MasterUcr property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterUcrColumn { 
      get { 
        return this.TypedTable.MasterUcrColumn; 
      } 
    }

    /// <value>
    /// Allows access to the master ucr value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String MasterUcr {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("MasterUcr",
                  new PropertyGetterCore<System.String>(this.GetMasterUcrImpl), out val)) {
              return val;
          }
          return GetMasterUcrImpl();
      }
            }
  
  
    private System.String GetMasterUcrImpl () {
      return (System.String) this.GetColumnValue(MasterUcrColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TransportCountryID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportCountryIDColumn { 
      get { 
        return this.TypedTable.TransportCountryIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the transport country ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? TransportCountryID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("TransportCountryID",
                  new PropertyGetterCore<System.Guid?>(this.GetTransportCountryIDImpl), out val)) {
              return val;
          }
          return GetTransportCountryIDImpl();
      }
            }
  
  
    private System.Guid? GetTransportCountryIDImpl () {
      return (System.Guid?) this.GetColumnValue(TransportCountryIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TransportIdentification property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportIdentificationColumn { 
      get { 
        return this.TypedTable.TransportIdentificationColumn; 
      } 
    }

    /// <value>
    /// Allows access to the transport identification value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(27)]
    [DBDataType(typeof(System.String))]
    public virtual System.String TransportIdentification {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("TransportIdentification",
                  new PropertyGetterCore<System.String>(this.GetTransportIdentificationImpl), out val)) {
              return val;
          }
          return GetTransportIdentificationImpl();
      }
            }
  
  
    private System.String GetTransportIdentificationImpl () {
      return (System.String) this.GetColumnValue(TransportIdentificationColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ItemCount property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemCountColumn { 
      get { 
        return this.TypedTable.ItemCountColumn; 
      } 
    }

    /// <value>
    /// Allows access to the item count value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32? ItemCount {      
      get {
          System.Int32? val;
        
          if (this.GetInterceptor<System.Int32?>("ItemCount",
                  new PropertyGetterCore<System.Int32?>(this.GetItemCountImpl), out val)) {
              return val;
          }
          return GetItemCountImpl();
      }
            }
  
  
    private System.Int32? GetItemCountImpl () {
      return (System.Int32?) this.GetColumnValue(ItemCountColumn, typeof(int), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DispatchIsoCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DispatchIsoCodeColumn { 
      get { 
        return this.TypedTable.DispatchIsoCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the dispatch iso code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DispatchIsoCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DispatchIsoCode",
                  new PropertyGetterCore<System.String>(this.GetDispatchIsoCodeImpl), out val)) {
              return val;
          }
          return GetDispatchIsoCodeImpl();
      }
            }
  
  
    private System.String GetDispatchIsoCodeImpl () {
      return (System.String) this.GetColumnValue(DispatchIsoCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DispatchCountryName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DispatchCountryNameColumn { 
      get { 
        return this.TypedTable.DispatchCountryNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the dispatch country name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DispatchCountryName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DispatchCountryName",
                  new PropertyGetterCore<System.String>(this.GetDispatchCountryNameImpl), out val)) {
              return val;
          }
          return GetDispatchCountryNameImpl();
      }
            }
  
  
    private System.String GetDispatchCountryNameImpl () {
      return (System.String) this.GetColumnValue(DispatchCountryNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TransportCountryName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportCountryNameColumn { 
      get { 
        return this.TypedTable.TransportCountryNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the transport country name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String TransportCountryName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("TransportCountryName",
                  new PropertyGetterCore<System.String>(this.GetTransportCountryNameImpl), out val)) {
              return val;
          }
          return GetTransportCountryNameImpl();
      }
            }
  
  
    private System.String GetTransportCountryNameImpl () {
      return (System.String) this.GetColumnValue(TransportCountryNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's TransportIsoCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportIsoCodeColumn { 
      get { 
        return this.TypedTable.TransportIsoCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the transport iso code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String TransportIsoCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("TransportIsoCode",
                  new PropertyGetterCore<System.String>(this.GetTransportIsoCodeImpl), out val)) {
              return val;
          }
          return GetTransportIsoCodeImpl();
      }
            }
  
  
    private System.String GetTransportIsoCodeImpl () {
      return (System.String) this.GetColumnValue(TransportIsoCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's RepresentationValue property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RepresentationValueColumn { 
      get { 
        return this.TypedTable.RepresentationValueColumn; 
      } 
    }

    /// <value>
    /// Allows access to the representation value value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(1)]
    [DBDataType(typeof(System.String))]
    public virtual System.String RepresentationValue {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("RepresentationValue",
                  new PropertyGetterCore<System.String>(this.GetRepresentationValueImpl), out val)) {
              return val;
          }
          return GetRepresentationValueImpl();
      }
            }
  
  
    private System.String GetRepresentationValueImpl () {
      return (System.String) this.GetColumnValue(RepresentationValueColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's RepresentationDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RepresentationDescriptionColumn { 
      get { 
        return this.TypedTable.RepresentationDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the representation description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(23)]
    [DBDataType(typeof(System.String))]
    public virtual System.String RepresentationDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("RepresentationDescription",
                  new PropertyGetterCore<System.String>(this.GetRepresentationDescriptionImpl), out val)) {
              return val;
          }
          return GetRepresentationDescriptionImpl();
      }
            }
  
  
    private System.String GetRepresentationDescriptionImpl () {
      return (System.String) this.GetColumnValue(RepresentationDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's BorderTransportModeCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BorderTransportModeCodeColumn { 
      get { 
        return this.TypedTable.BorderTransportModeCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the border transport mode code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(1)]
    [DBDataType(typeof(System.String))]
    public virtual System.String BorderTransportModeCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("BorderTransportModeCode",
                  new PropertyGetterCore<System.String>(this.GetBorderTransportModeCodeImpl), out val)) {
              return val;
          }
          return GetBorderTransportModeCodeImpl();
      }
            }
  
  
    private System.String GetBorderTransportModeCodeImpl () {
      return (System.String) this.GetColumnValue(BorderTransportModeCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's InlandTransportModeCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InlandTransportModeCodeColumn { 
      get { 
        return this.TypedTable.InlandTransportModeCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the inland transport mode code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(1)]
    [DBDataType(typeof(System.String))]
    public virtual System.String InlandTransportModeCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("InlandTransportModeCode",
                  new PropertyGetterCore<System.String>(this.GetInlandTransportModeCodeImpl), out val)) {
              return val;
          }
          return GetInlandTransportModeCodeImpl();
      }
            }
  
  
    private System.String GetInlandTransportModeCodeImpl () {
      return (System.String) this.GetColumnValue(InlandTransportModeCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's BorderTransportModeDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BorderTransportModeDescriptionColumn { 
      get { 
        return this.TypedTable.BorderTransportModeDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the border transport mode description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(30)]
    [DBDataType(typeof(System.String))]
    public virtual System.String BorderTransportModeDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("BorderTransportModeDescription",
                  new PropertyGetterCore<System.String>(this.GetBorderTransportModeDescriptionImpl), out val)) {
              return val;
          }
          return GetBorderTransportModeDescriptionImpl();
      }
            }
  
  
    private System.String GetBorderTransportModeDescriptionImpl () {
      return (System.String) this.GetColumnValue(BorderTransportModeDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's InlandTransportModeDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InlandTransportModeDescriptionColumn { 
      get { 
        return this.TypedTable.InlandTransportModeDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the inland transport mode description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(30)]
    [DBDataType(typeof(System.String))]
    public virtual System.String InlandTransportModeDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("InlandTransportModeDescription",
                  new PropertyGetterCore<System.String>(this.GetInlandTransportModeDescriptionImpl), out val)) {
              return val;
          }
          return GetInlandTransportModeDescriptionImpl();
      }
            }
  
  
    private System.String GetInlandTransportModeDescriptionImpl () {
      return (System.String) this.GetColumnValue(InlandTransportModeDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's GoodsLocationShedID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationShedIDColumn { 
      get { 
        return this.TypedTable.GoodsLocationShedIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the goods location shed ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? GoodsLocationShedID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("GoodsLocationShedID",
                  new PropertyGetterCore<System.Guid?>(this.GetGoodsLocationShedIDImpl), out val)) {
              return val;
          }
          return GetGoodsLocationShedIDImpl();
      }
            }
  
  
    private System.Guid? GetGoodsLocationShedIDImpl () {
      return (System.Guid?) this.GetColumnValue(GoodsLocationShedIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ShedCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedCodeColumn { 
      get { 
        return this.TypedTable.ShedCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the shed code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ShedCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ShedCode",
                  new PropertyGetterCore<System.String>(this.GetShedCodeImpl), out val)) {
              return val;
          }
          return GetShedCodeImpl();
      }
            }
  
  
    private System.String GetShedCodeImpl () {
      return (System.String) this.GetColumnValue(ShedCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ShedName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedNameColumn { 
      get { 
        return this.TypedTable.ShedNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the shed name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(100)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ShedName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ShedName",
                  new PropertyGetterCore<System.String>(this.GetShedNameImpl), out val)) {
              return val;
          }
          return GetShedNameImpl();
      }
            }
  
  
    private System.String GetShedNameImpl () {
      return (System.String) this.GetColumnValue(ShedNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ShedLocation property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedLocationColumn { 
      get { 
        return this.TypedTable.ShedLocationColumn; 
      } 
    }

    /// <value>
    /// Allows access to the shed location value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ShedLocation {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ShedLocation",
                  new PropertyGetterCore<System.String>(this.GetShedLocationImpl), out val)) {
              return val;
          }
          return GetShedLocationImpl();
      }
            }
  
  
    private System.String GetShedLocationImpl () {
      return (System.String) this.GetColumnValue(ShedLocationColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's SoeCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SoeCodeColumn { 
      get { 
        return this.TypedTable.SoeCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the soe code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(1)]
    [DBDataType(typeof(System.String))]
    public virtual System.String SoeCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("SoeCode",
                  new PropertyGetterCore<System.String>(this.GetSoeCodeImpl), out val)) {
              return val;
          }
          return GetSoeCodeImpl();
      }
            }
  
  
    private System.String GetSoeCodeImpl () {
      return (System.String) this.GetColumnValue(SoeCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's SoeDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SoeDescriptionColumn { 
      get { 
        return this.TypedTable.SoeDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the soe description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(200)]
    [DBDataType(typeof(System.String))]
    public virtual System.String SoeDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("SoeDescription",
                  new PropertyGetterCore<System.String>(this.GetSoeDescriptionImpl), out val)) {
              return val;
          }
          return GetSoeDescriptionImpl();
      }
            }
  
  
    private System.String GetSoeDescriptionImpl () {
      return (System.String) this.GetColumnValue(SoeDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's StatusOfExportEntryID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatusOfExportEntryIDColumn { 
      get { 
        return this.TypedTable.StatusOfExportEntryIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the status of export entry ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? StatusOfExportEntryID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("StatusOfExportEntryID",
                  new PropertyGetterCore<System.Guid?>(this.GetStatusOfExportEntryIDImpl), out val)) {
              return val;
          }
          return GetStatusOfExportEntryIDImpl();
      }
            }
  
  
    private System.Guid? GetStatusOfExportEntryIDImpl () {
      return (System.Guid?) this.GetColumnValue(StatusOfExportEntryIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's IcsCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IcsCodeColumn { 
      get { 
        return this.TypedTable.IcsCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the ics code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String IcsCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("IcsCode",
                  new PropertyGetterCore<System.String>(this.GetIcsCodeImpl), out val)) {
              return val;
          }
          return GetIcsCodeImpl();
      }
            }
  
  
    private System.String GetIcsCodeImpl () {
      return (System.String) this.GetColumnValue(IcsCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's IcsDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IcsDescriptionColumn { 
      get { 
        return this.TypedTable.IcsDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the ics description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(150)]
    [DBDataType(typeof(System.String))]
    public virtual System.String IcsDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("IcsDescription",
                  new PropertyGetterCore<System.String>(this.GetIcsDescriptionImpl), out val)) {
              return val;
          }
          return GetIcsDescriptionImpl();
      }
            }
  
  
    private System.String GetIcsDescriptionImpl () {
      return (System.String) this.GetColumnValue(IcsDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's IcsCodeID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IcsCodeIDColumn { 
      get { 
        return this.TypedTable.IcsCodeIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the ics code ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? IcsCodeID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("IcsCodeID",
                  new PropertyGetterCore<System.Guid?>(this.GetIcsCodeIDImpl), out val)) {
              return val;
          }
          return GetIcsCodeIDImpl();
      }
            }
  
  
    private System.Guid? GetIcsCodeIDImpl () {
      return (System.Guid?) this.GetColumnValue(IcsCodeIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryRouteID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteIDColumn { 
      get { 
        return this.TypedTable.EntryRouteIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry route ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? EntryRouteID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("EntryRouteID",
                  new PropertyGetterCore<System.Guid?>(this.GetEntryRouteIDImpl), out val)) {
              return val;
          }
          return GetEntryRouteIDImpl();
      }
            }
  
  
    private System.Guid? GetEntryRouteIDImpl () {
      return (System.Guid?) this.GetColumnValue(EntryRouteIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryRoute property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteColumn { 
      get { 
        return this.TypedTable.EntryRouteColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry route value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EntryRoute {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("EntryRoute",
                  new PropertyGetterCore<System.String>(this.GetEntryRouteImpl), out val)) {
              return val;
          }
          return GetEntryRouteImpl();
      }
            }
  
  
    private System.String GetEntryRouteImpl () {
      return (System.String) this.GetColumnValue(EntryRouteColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryRouteDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryRouteDescriptionColumn { 
      get { 
        return this.TypedTable.EntryRouteDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry route description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(100)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EntryRouteDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("EntryRouteDescription",
                  new PropertyGetterCore<System.String>(this.GetEntryRouteDescriptionImpl), out val)) {
              return val;
          }
          return GetEntryRouteDescriptionImpl();
      }
            }
  
  
    private System.String GetEntryRouteDescriptionImpl () {
      return (System.String) this.GetColumnValue(EntryRouteDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's GoodsLocationCountryCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationCountryCodeColumn { 
      get { 
        return this.TypedTable.GoodsLocationCountryCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the goods location country code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String GoodsLocationCountryCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("GoodsLocationCountryCode",
                  new PropertyGetterCore<System.String>(this.GetGoodsLocationCountryCodeImpl), out val)) {
              return val;
          }
          return GetGoodsLocationCountryCodeImpl();
      }
            }
  
  
    private System.String GetGoodsLocationCountryCodeImpl () {
      return (System.String) this.GetColumnValue(GoodsLocationCountryCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's GoodsLocationPortCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsLocationPortCodeColumn { 
      get { 
        return this.TypedTable.GoodsLocationPortCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the goods location port code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String GoodsLocationPortCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("GoodsLocationPortCode",
                  new PropertyGetterCore<System.String>(this.GetGoodsLocationPortCodeImpl), out val)) {
              return val;
          }
          return GetGoodsLocationPortCodeImpl();
      }
            }
  
  
    private System.String GetGoodsLocationPortCodeImpl () {
      return (System.String) this.GetColumnValue(GoodsLocationPortCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's Mrn property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MrnColumn { 
      get { 
        return this.TypedTable.MrnColumn; 
      } 
    }

    /// <value>
    /// Allows access to the mrn value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(18)]
    [DBDataType(typeof(System.String))]
    public virtual System.String Mrn {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("Mrn",
                  new PropertyGetterCore<System.String>(this.GetMrnImpl), out val)) {
              return val;
          }
          return GetMrnImpl();
      }
            }
  
  
    private System.String GetMrnImpl () {
      return (System.String) this.GetColumnValue(MrnColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryTime property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryTimeColumn { 
      get { 
        return this.TypedTable.EntryTimeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry time value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? EntryTime {      
      get {
          DateTime? val;
        
          if (this.GetInterceptor<DateTime?>("EntryTime",
                  new PropertyGetterCore<DateTime?>(this.GetEntryTimeImpl), out val)) {
              return val;
          }
          return GetEntryTimeImpl();
      }
            }
  
  
    private DateTime? GetEntryTimeImpl () {
      return (DateTime?) this.GetColumnValue(EntryTimeColumn, typeof(System.DateTime), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryAcceptanceTime property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryAcceptanceTimeColumn { 
      get { 
        return this.TypedTable.EntryAcceptanceTimeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry acceptance time value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? EntryAcceptanceTime {      
      get {
          DateTime? val;
        
          if (this.GetInterceptor<DateTime?>("EntryAcceptanceTime",
                  new PropertyGetterCore<DateTime?>(this.GetEntryAcceptanceTimeImpl), out val)) {
              return val;
          }
          return GetEntryAcceptanceTimeImpl();
      }
            }
  
  
    private DateTime? GetEntryAcceptanceTimeImpl () {
      return (DateTime?) this.GetColumnValue(EntryAcceptanceTimeColumn, typeof(System.DateTime), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryEpuNumber property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryEpuNumberColumn { 
      get { 
        return this.TypedTable.EntryEpuNumberColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry epu number value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(4)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EntryEpuNumber {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("EntryEpuNumber",
                  new PropertyGetterCore<System.String>(this.GetEntryEpuNumberImpl), out val)) {
              return val;
          }
          return GetEntryEpuNumberImpl();
      }
            }
  
  
    private System.String GetEntryEpuNumberImpl () {
      return (System.String) this.GetColumnValue(EntryEpuNumberColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryNumber property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryNumberColumn { 
      get { 
        return this.TypedTable.EntryNumberColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry number value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(7)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EntryNumber {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("EntryNumber",
                  new PropertyGetterCore<System.String>(this.GetEntryNumberImpl), out val)) {
              return val;
          }
          return GetEntryNumberImpl();
      }
            }
  
  
    private System.String GetEntryNumberImpl () {
      return (System.String) this.GetColumnValue(EntryNumberColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's BadgeCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeCodeColumn { 
      get { 
        return this.TypedTable.BadgeCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the badge code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String BadgeCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("BadgeCode",
                  new PropertyGetterCore<System.String>(this.GetBadgeCodeImpl), out val)) {
              return val;
          }
          return GetBadgeCodeImpl();
      }
            }
  
  
    private System.String GetBadgeCodeImpl () {
      return (System.String) this.GetColumnValue(BadgeCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's BadgeLocation property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeLocationColumn { 
      get { 
        return this.TypedTable.BadgeLocationColumn; 
      } 
    }

    /// <value>
    /// Allows access to the badge location value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String BadgeLocation {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("BadgeLocation",
                  new PropertyGetterCore<System.String>(this.GetBadgeLocationImpl), out val)) {
              return val;
          }
          return GetBadgeLocationImpl();
      }
            }
  
  
    private System.String GetBadgeLocationImpl () {
      return (System.String) this.GetColumnValue(BadgeLocationColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DefermentPrefix property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefermentPrefixColumn { 
      get { 
        return this.TypedTable.DefermentPrefixColumn; 
      } 
    }

    /// <value>
    /// Allows access to the deferment prefix value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(1)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DefermentPrefix {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DefermentPrefix",
                  new PropertyGetterCore<System.String>(this.GetDefermentPrefixImpl), out val)) {
              return val;
          }
          return GetDefermentPrefixImpl();
      }
            }
  
  
    private System.String GetDefermentPrefixImpl () {
      return (System.String) this.GetColumnValue(DefermentPrefixColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DefermentNumber property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefermentNumberColumn { 
      get { 
        return this.TypedTable.DefermentNumberColumn; 
      } 
    }

    /// <value>
    /// Allows access to the deferment number value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(7)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DefermentNumber {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DefermentNumber",
                  new PropertyGetterCore<System.String>(this.GetDefermentNumberImpl), out val)) {
              return val;
          }
          return GetDefermentNumberImpl();
      }
            }
  
  
    private System.String GetDefermentNumberImpl () {
      return (System.String) this.GetColumnValue(DefermentNumberColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's CustomsDutyPayable property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsDutyPayableColumn { 
      get { 
        return this.TypedTable.CustomsDutyPayableColumn; 
      } 
    }

    /// <value>
    /// Allows access to the customs duty payable value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? CustomsDutyPayable {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("CustomsDutyPayable",
                  new PropertyGetterCore<System.Decimal?>(this.GetCustomsDutyPayableImpl), out val)) {
              return val;
          }
          return GetCustomsDutyPayableImpl();
      }
            }
  
  
    private System.Decimal? GetCustomsDutyPayableImpl () {
      return (System.Decimal?) this.GetColumnValue(CustomsDutyPayableColumn, typeof(decimal), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's VatPayable property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPayableColumn { 
      get { 
        return this.TypedTable.VatPayableColumn; 
      } 
    }

    /// <value>
    /// Allows access to the vat payable value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? VatPayable {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("VatPayable",
                  new PropertyGetterCore<System.Decimal?>(this.GetVatPayableImpl), out val)) {
              return val;
          }
          return GetVatPayableImpl();
      }
            }
  
  
    private System.Decimal? GetVatPayableImpl () {
      return (System.Decimal?) this.GetColumnValue(VatPayableColumn, typeof(decimal), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ImmediateRevenue property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImmediateRevenueColumn { 
      get { 
        return this.TypedTable.ImmediateRevenueColumn; 
      } 
    }

    /// <value>
    /// Allows access to the immediate revenue value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? ImmediateRevenue {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("ImmediateRevenue",
                  new PropertyGetterCore<System.Decimal?>(this.GetImmediateRevenueImpl), out val)) {
              return val;
          }
          return GetImmediateRevenueImpl();
      }
            }
  
  
    private System.Decimal? GetImmediateRevenueImpl () {
      return (System.Decimal?) this.GetColumnValue(ImmediateRevenueColumn, typeof(decimal), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's RevenuePayable property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RevenuePayableColumn { 
      get { 
        return this.TypedTable.RevenuePayableColumn; 
      } 
    }

    /// <value>
    /// Allows access to the revenue payable value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? RevenuePayable {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("RevenuePayable",
                  new PropertyGetterCore<System.Decimal?>(this.GetRevenuePayableImpl), out val)) {
              return val;
          }
          return GetRevenuePayableImpl();
      }
            }
  
  
    private System.Decimal? GetRevenuePayableImpl () {
      return (System.Decimal?) this.GetColumnValue(RevenuePayableColumn, typeof(decimal), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeferedRevenue property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeferedRevenueColumn { 
      get { 
        return this.TypedTable.DeferedRevenueColumn; 
      } 
    }

    /// <value>
    /// Allows access to the defered revenue value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? DeferedRevenue {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("DeferedRevenue",
                  new PropertyGetterCore<System.Decimal?>(this.GetDeferedRevenueImpl), out val)) {
              return val;
          }
          return GetDeferedRevenueImpl();
      }
            }
  
  
    private System.Decimal? GetDeferedRevenueImpl () {
      return (System.Decimal?) this.GetColumnValue(DeferedRevenueColumn, typeof(decimal), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's OtherRevenue property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherRevenueColumn { 
      get { 
        return this.TypedTable.OtherRevenueColumn; 
      } 
    }

    /// <value>
    /// Allows access to the other revenue value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? OtherRevenue {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("OtherRevenue",
                  new PropertyGetterCore<System.Decimal?>(this.GetOtherRevenueImpl), out val)) {
              return val;
          }
          return GetOtherRevenueImpl();
      }
            }
  
  
    private System.Decimal? GetOtherRevenueImpl () {
      return (System.Decimal?) this.GetColumnValue(OtherRevenueColumn, typeof(decimal), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's EntryVersionNumber property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EntryVersionNumberColumn { 
      get { 
        return this.TypedTable.EntryVersionNumberColumn; 
      } 
    }

    /// <value>
    /// Allows access to the entry version number value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EntryVersionNumber {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("EntryVersionNumber",
                  new PropertyGetterCore<System.String>(this.GetEntryVersionNumberImpl), out val)) {
              return val;
          }
          return GetEntryVersionNumberImpl();
      }
            }
  
  
    private System.String GetEntryVersionNumberImpl () {
      return (System.String) this.GetColumnValue(EntryVersionNumberColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's VatPaid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatPaidColumn { 
      get { 
        return this.TypedTable.VatPaidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the vat paid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? VatPaid {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("VatPaid",
                  new PropertyGetterCore<System.Decimal?>(this.GetVatPaidImpl), out val)) {
              return val;
          }
          return GetVatPaidImpl();
      }
              set {
        if (!this.SetInterceptor<System.Decimal?>("VatPaid", value, 
              new PropertySetterCore<System.Decimal?>(this.SetVatPaidImpl))) {
          SetVatPaidImpl(value);
        }
              }
            }
  
  
    private System.Decimal? GetVatPaidImpl () {
      return (System.Decimal?) this.GetColumnValue(VatPaidColumn, typeof(decimal), true);
    }
    private void SetVatPaidImpl (System.Decimal? value) {
      this.SetColumnValue(VatPaidColumn, value);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DutyPaid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DutyPaidColumn { 
      get { 
        return this.TypedTable.DutyPaidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the duty paid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? DutyPaid {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("DutyPaid",
                  new PropertyGetterCore<System.Decimal?>(this.GetDutyPaidImpl), out val)) {
              return val;
          }
          return GetDutyPaidImpl();
      }
              set {
        if (!this.SetInterceptor<System.Decimal?>("DutyPaid", value, 
              new PropertySetterCore<System.Decimal?>(this.SetDutyPaidImpl))) {
          SetDutyPaidImpl(value);
        }
              }
            }
  
  
    private System.Decimal? GetDutyPaidImpl () {
      return (System.Decimal?) this.GetColumnValue(DutyPaidColumn, typeof(decimal), true);
    }
    private void SetDutyPaidImpl (System.Decimal? value) {
      this.SetColumnValue(DutyPaidColumn, value);
    }
          /// <summary>
    /// Gets the column object that describes the entity's OtherRevenuePaid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherRevenuePaidColumn { 
      get { 
        return this.TypedTable.OtherRevenuePaidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the other revenue paid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? OtherRevenuePaid {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("OtherRevenuePaid",
                  new PropertyGetterCore<System.Decimal?>(this.GetOtherRevenuePaidImpl), out val)) {
              return val;
          }
          return GetOtherRevenuePaidImpl();
      }
              set {
        if (!this.SetInterceptor<System.Decimal?>("OtherRevenuePaid", value, 
              new PropertySetterCore<System.Decimal?>(this.SetOtherRevenuePaidImpl))) {
          SetOtherRevenuePaidImpl(value);
        }
              }
            }
  
  
    private System.Decimal? GetOtherRevenuePaidImpl () {
      return (System.Decimal?) this.GetColumnValue(OtherRevenuePaidColumn, typeof(decimal), true);
    }
    private void SetOtherRevenuePaidImpl (System.Decimal? value) {
      this.SetColumnValue(OtherRevenuePaidColumn, value);
    }
          /// <summary>
    /// Gets the column object that describes the entity's RevenuePaid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RevenuePaidColumn { 
      get { 
        return this.TypedTable.RevenuePaidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the revenue paid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Decimal? RevenuePaid {      
      get {
          System.Decimal? val;
        
          if (this.GetInterceptor<System.Decimal?>("RevenuePaid",
                  new PropertyGetterCore<System.Decimal?>(this.GetRevenuePaidImpl), out val)) {
              return val;
          }
          return GetRevenuePaidImpl();
      }
              set {
        if (!this.SetInterceptor<System.Decimal?>("RevenuePaid", value, 
              new PropertySetterCore<System.Decimal?>(this.SetRevenuePaidImpl))) {
          SetRevenuePaidImpl(value);
        }
              }
            }
  
  
    private System.Decimal? GetRevenuePaidImpl () {
      return (System.Decimal?) this.GetColumnValue(RevenuePaidColumn, typeof(decimal), true);
    }
    private void SetRevenuePaidImpl (System.Decimal? value) {
      this.SetColumnValue(RevenuePaidColumn, value);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationStatusID property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationStatusIDColumn { 
      get { 
        return this.TypedTable.DeclarationStatusIDColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration status ID value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? DeclarationStatusID {      
      get {
          System.Guid? val;
        
          if (this.GetInterceptor<System.Guid?>("DeclarationStatusID",
                  new PropertyGetterCore<System.Guid?>(this.GetDeclarationStatusIDImpl), out val)) {
              return val;
          }
          return GetDeclarationStatusIDImpl();
      }
            }
  
  
    private System.Guid? GetDeclarationStatusIDImpl () {
      return (System.Guid?) this.GetColumnValue(DeclarationStatusIDColumn, typeof(System.Guid), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationStatusDescription property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationStatusDescriptionColumn { 
      get { 
        return this.TypedTable.DeclarationStatusDescriptionColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration status description value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationStatusDescription {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarationStatusDescription",
                  new PropertyGetterCore<System.String>(this.GetDeclarationStatusDescriptionImpl), out val)) {
              return val;
          }
          return GetDeclarationStatusDescriptionImpl();
      }
            }
  
  
    private System.String GetDeclarationStatusDescriptionImpl () {
      return (System.String) this.GetColumnValue(DeclarationStatusDescriptionColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationTypeCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTypeCodeColumn { 
      get { 
        return this.TypedTable.DeclarationTypeCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration type code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationTypeCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarationTypeCode",
                  new PropertyGetterCore<System.String>(this.GetDeclarationTypeCodeImpl), out val)) {
              return val;
          }
          return GetDeclarationTypeCodeImpl();
      }
            }
  
  
    private System.String GetDeclarationTypeCodeImpl () {
      return (System.String) this.GetColumnValue(DeclarationTypeCodeColumn, typeof(string), false);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarationTypeName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTypeNameColumn { 
      get { 
        return this.TypedTable.DeclarationTypeNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declaration type name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(80)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationTypeName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarationTypeName",
                  new PropertyGetterCore<System.String>(this.GetDeclarationTypeNameImpl), out val)) {
              return val;
          }
          return GetDeclarationTypeNameImpl();
      }
            }
  
  
    private System.String GetDeclarationTypeNameImpl () {
      return (System.String) this.GetColumnValue(DeclarationTypeNameColumn, typeof(string), false);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeTid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeTidColumn { 
      get { 
        return this.TypedTable.ConsigneeTidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee tid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(17)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeTid {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeTid",
                  new PropertyGetterCore<System.String>(this.GetConsigneeTidImpl), out val)) {
              return val;
          }
          return GetConsigneeTidImpl();
      }
              set {
        if (!this.SetInterceptor<System.String>("ConsigneeTid", value, 
              new PropertySetterCore<System.String>(this.SetConsigneeTidImpl))) {
          SetConsigneeTidImpl(value);
        }
              }
            }
  
  
    private System.String GetConsigneeTidImpl () {
      return (System.String) this.GetColumnValue(ConsigneeTidColumn, typeof(string), true);
    }
    private void SetConsigneeTidImpl (System.String value) {
      this.SetColumnValue(ConsigneeTidColumn, value);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeNameColumn { 
      get { 
        return this.TypedTable.ConsigneeNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeName",
                  new PropertyGetterCore<System.String>(this.GetConsigneeNameImpl), out val)) {
              return val;
          }
          return GetConsigneeNameImpl();
      }
            }
  
  
    private System.String GetConsigneeNameImpl () {
      return (System.String) this.GetColumnValue(ConsigneeNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeShortCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeShortCodeColumn { 
      get { 
        return this.TypedTable.ConsigneeShortCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee short code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(20)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeShortCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeShortCode",
                  new PropertyGetterCore<System.String>(this.GetConsigneeShortCodeImpl), out val)) {
              return val;
          }
          return GetConsigneeShortCodeImpl();
      }
            }
  
  
    private System.String GetConsigneeShortCodeImpl () {
      return (System.String) this.GetColumnValue(ConsigneeShortCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeStreet property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeStreetColumn { 
      get { 
        return this.TypedTable.ConsigneeStreetColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee street value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeStreet {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeStreet",
                  new PropertyGetterCore<System.String>(this.GetConsigneeStreetImpl), out val)) {
              return val;
          }
          return GetConsigneeStreetImpl();
      }
            }
  
  
    private System.String GetConsigneeStreetImpl () {
      return (System.String) this.GetColumnValue(ConsigneeStreetColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeCity property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeCityColumn { 
      get { 
        return this.TypedTable.ConsigneeCityColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee city value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeCity {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeCity",
                  new PropertyGetterCore<System.String>(this.GetConsigneeCityImpl), out val)) {
              return val;
          }
          return GetConsigneeCityImpl();
      }
            }
  
  
    private System.String GetConsigneeCityImpl () {
      return (System.String) this.GetColumnValue(ConsigneeCityColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneePostCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneePostCodeColumn { 
      get { 
        return this.TypedTable.ConsigneePostCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee post code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(9)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneePostCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneePostCode",
                  new PropertyGetterCore<System.String>(this.GetConsigneePostCodeImpl), out val)) {
              return val;
          }
          return GetConsigneePostCodeImpl();
      }
            }
  
  
    private System.String GetConsigneePostCodeImpl () {
      return (System.String) this.GetColumnValue(ConsigneePostCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeCountryCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeCountryCodeColumn { 
      get { 
        return this.TypedTable.ConsigneeCountryCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee country code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeCountryCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeCountryCode",
                  new PropertyGetterCore<System.String>(this.GetConsigneeCountryCodeImpl), out val)) {
              return val;
          }
          return GetConsigneeCountryCodeImpl();
      }
            }
  
  
    private System.String GetConsigneeCountryCodeImpl () {
      return (System.String) this.GetColumnValue(ConsigneeCountryCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsigneeCountryName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeCountryNameColumn { 
      get { 
        return this.TypedTable.ConsigneeCountryNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignee country name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsigneeCountryName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsigneeCountryName",
                  new PropertyGetterCore<System.String>(this.GetConsigneeCountryNameImpl), out val)) {
              return val;
          }
          return GetConsigneeCountryNameImpl();
      }
            }
  
  
    private System.String GetConsigneeCountryNameImpl () {
      return (System.String) this.GetColumnValue(ConsigneeCountryNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorTid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorTidColumn { 
      get { 
        return this.TypedTable.ConsignorTidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor tid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(17)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorTid {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorTid",
                  new PropertyGetterCore<System.String>(this.GetConsignorTidImpl), out val)) {
              return val;
          }
          return GetConsignorTidImpl();
      }
            }
  
  
    private System.String GetConsignorTidImpl () {
      return (System.String) this.GetColumnValue(ConsignorTidColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorNameColumn { 
      get { 
        return this.TypedTable.ConsignorNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorName",
                  new PropertyGetterCore<System.String>(this.GetConsignorNameImpl), out val)) {
              return val;
          }
          return GetConsignorNameImpl();
      }
            }
  
  
    private System.String GetConsignorNameImpl () {
      return (System.String) this.GetColumnValue(ConsignorNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorShortCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorShortCodeColumn { 
      get { 
        return this.TypedTable.ConsignorShortCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor short code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(20)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorShortCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorShortCode",
                  new PropertyGetterCore<System.String>(this.GetConsignorShortCodeImpl), out val)) {
              return val;
          }
          return GetConsignorShortCodeImpl();
      }
            }
  
  
    private System.String GetConsignorShortCodeImpl () {
      return (System.String) this.GetColumnValue(ConsignorShortCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorStreet property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorStreetColumn { 
      get { 
        return this.TypedTable.ConsignorStreetColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor street value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorStreet {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorStreet",
                  new PropertyGetterCore<System.String>(this.GetConsignorStreetImpl), out val)) {
              return val;
          }
          return GetConsignorStreetImpl();
      }
            }
  
  
    private System.String GetConsignorStreetImpl () {
      return (System.String) this.GetColumnValue(ConsignorStreetColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorCity property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorCityColumn { 
      get { 
        return this.TypedTable.ConsignorCityColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor city value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorCity {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorCity",
                  new PropertyGetterCore<System.String>(this.GetConsignorCityImpl), out val)) {
              return val;
          }
          return GetConsignorCityImpl();
      }
            }
  
  
    private System.String GetConsignorCityImpl () {
      return (System.String) this.GetColumnValue(ConsignorCityColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorPostCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorPostCodeColumn { 
      get { 
        return this.TypedTable.ConsignorPostCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor post code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(9)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorPostCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorPostCode",
                  new PropertyGetterCore<System.String>(this.GetConsignorPostCodeImpl), out val)) {
              return val;
          }
          return GetConsignorPostCodeImpl();
      }
            }
  
  
    private System.String GetConsignorPostCodeImpl () {
      return (System.String) this.GetColumnValue(ConsignorPostCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorCountryCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorCountryCodeColumn { 
      get { 
        return this.TypedTable.ConsignorCountryCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor country code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(10)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorCountryCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorCountryCode",
                  new PropertyGetterCore<System.String>(this.GetConsignorCountryCodeImpl), out val)) {
              return val;
          }
          return GetConsignorCountryCodeImpl();
      }
            }
  
  
    private System.String GetConsignorCountryCodeImpl () {
      return (System.String) this.GetColumnValue(ConsignorCountryCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's ConsignorCountryName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorCountryNameColumn { 
      get { 
        return this.TypedTable.ConsignorCountryNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the consignor country name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ConsignorCountryName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("ConsignorCountryName",
                  new PropertyGetterCore<System.String>(this.GetConsignorCountryNameImpl), out val)) {
              return val;
          }
          return GetConsignorCountryNameImpl();
      }
            }
  
  
    private System.String GetConsignorCountryNameImpl () {
      return (System.String) this.GetColumnValue(ConsignorCountryNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesNameColumn { 
      get { 
        return this.TypedTable.PremisesNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesName",
                  new PropertyGetterCore<System.String>(this.GetPremisesNameImpl), out val)) {
              return val;
          }
          return GetPremisesNameImpl();
      }
            }
  
  
    private System.String GetPremisesNameImpl () {
      return (System.String) this.GetColumnValue(PremisesNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesShortCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesShortCodeColumn { 
      get { 
        return this.TypedTable.PremisesShortCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises short code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(20)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesShortCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesShortCode",
                  new PropertyGetterCore<System.String>(this.GetPremisesShortCodeImpl), out val)) {
              return val;
          }
          return GetPremisesShortCodeImpl();
      }
            }
  
  
    private System.String GetPremisesShortCodeImpl () {
      return (System.String) this.GetColumnValue(PremisesShortCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesStreet property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesStreetColumn { 
      get { 
        return this.TypedTable.PremisesStreetColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises street value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesStreet {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesStreet",
                  new PropertyGetterCore<System.String>(this.GetPremisesStreetImpl), out val)) {
              return val;
          }
          return GetPremisesStreetImpl();
      }
            }
  
  
    private System.String GetPremisesStreetImpl () {
      return (System.String) this.GetColumnValue(PremisesStreetColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesCity property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesCityColumn { 
      get { 
        return this.TypedTable.PremisesCityColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises city value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesCity {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesCity",
                  new PropertyGetterCore<System.String>(this.GetPremisesCityImpl), out val)) {
              return val;
          }
          return GetPremisesCityImpl();
      }
            }
  
  
    private System.String GetPremisesCityImpl () {
      return (System.String) this.GetColumnValue(PremisesCityColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesPostCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesPostCodeColumn { 
      get { 
        return this.TypedTable.PremisesPostCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises post code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(9)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesPostCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesPostCode",
                  new PropertyGetterCore<System.String>(this.GetPremisesPostCodeImpl), out val)) {
              return val;
          }
          return GetPremisesPostCodeImpl();
      }
            }
  
  
    private System.String GetPremisesPostCodeImpl () {
      return (System.String) this.GetColumnValue(PremisesPostCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesCountryCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesCountryCodeColumn { 
      get { 
        return this.TypedTable.PremisesCountryCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises country code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(2)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesCountryCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesCountryCode",
                  new PropertyGetterCore<System.String>(this.GetPremisesCountryCodeImpl), out val)) {
              return val;
          }
          return GetPremisesCountryCodeImpl();
      }
            }
  
  
    private System.String GetPremisesCountryCodeImpl () {
      return (System.String) this.GetColumnValue(PremisesCountryCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's PremisesCountryName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PremisesCountryNameColumn { 
      get { 
        return this.TypedTable.PremisesCountryNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the premises country name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String PremisesCountryName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("PremisesCountryName",
                  new PropertyGetterCore<System.String>(this.GetPremisesCountryNameImpl), out val)) {
              return val;
          }
          return GetPremisesCountryNameImpl();
      }
            }
  
  
    private System.String GetPremisesCountryNameImpl () {
      return (System.String) this.GetColumnValue(PremisesCountryNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarantShortCode property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantShortCodeColumn { 
      get { 
        return this.TypedTable.DeclarantShortCodeColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declarant short code value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(20)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarantShortCode {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarantShortCode",
                  new PropertyGetterCore<System.String>(this.GetDeclarantShortCodeImpl), out val)) {
              return val;
          }
          return GetDeclarantShortCodeImpl();
      }
            }
  
  
    private System.String GetDeclarantShortCodeImpl () {
      return (System.String) this.GetColumnValue(DeclarantShortCodeColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarantName property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantNameColumn { 
      get { 
        return this.TypedTable.DeclarantNameColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declarant name value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarantName {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarantName",
                  new PropertyGetterCore<System.String>(this.GetDeclarantNameImpl), out val)) {
              return val;
          }
          return GetDeclarantNameImpl();
      }
            }
  
  
    private System.String GetDeclarantNameImpl () {
      return (System.String) this.GetColumnValue(DeclarantNameColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's DeclarantTid property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantTidColumn { 
      get { 
        return this.TypedTable.DeclarantTidColumn; 
      } 
    }

    /// <value>
    /// Allows access to the declarant tid value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(17)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarantTid {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("DeclarantTid",
                  new PropertyGetterCore<System.String>(this.GetDeclarantTidImpl), out val)) {
              return val;
          }
          return GetDeclarantTidImpl();
      }
            }
  
  
    private System.String GetDeclarantTidImpl () {
      return (System.String) this.GetColumnValue(DeclarantTidColumn, typeof(string), true);
    }
          /// <summary>
    /// Gets the column object that describes the entity's JobReference property.
    /// </summary>
    /// <remarks>
    /// Useful when working the columns and their values generically.
    /// </remarks>
    /// <seealso cref="DataColumn"/> 
    [BindingBrowsable(false)]   
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn JobReferenceColumn { 
      get { 
        return this.TypedTable.JobReferenceColumn; 
      } 
    }

    /// <value>
    /// Allows access to the job reference value for this
    /// <see cref="ListDeclarationViewObject"/> instance.
    /// </value>
    [MaxTextLength(18)]
    [DBDataType(typeof(System.String))]
    public virtual System.String JobReference {      
      get {
          System.String val;
        
          if (this.GetInterceptor<System.String>("JobReference",
                  new PropertyGetterCore<System.String>(this.GetJobReferenceImpl), out val)) {
              return val;
          }
          return GetJobReferenceImpl();
      }
            }
  
  
    private System.String GetJobReferenceImpl () {
      return (System.String) this.GetColumnValue(JobReferenceColumn, typeof(string), true);
    }
  
  
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationStatusModifiedTimeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationStatusModifiedTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn StatusSummaryEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "StatusSummary", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "Finalised", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "AcceptanceTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "SadHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TotalPackagesEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TotalPackages", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TraderReferenceEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TraderReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DispatchCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TransportModeAtBorderIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TransportModeAtBorderID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclartionUcrPartNumberEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclartionUcrPartNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn MasterUcrEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "MasterUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TransportCountryIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TransportCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TransportIdentificationEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TransportIdentification", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ItemCountEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ItemCount", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DispatchIsoCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DispatchIsoCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DispatchCountryNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DispatchCountryName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TransportCountryNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TransportCountryName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn TransportIsoCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "TransportIsoCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn RepresentationValueEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "RepresentationValue", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn RepresentationDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "RepresentationDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn BorderTransportModeCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "BorderTransportModeCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn InlandTransportModeCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "InlandTransportModeCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn BorderTransportModeDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "BorderTransportModeDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn InlandTransportModeDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "InlandTransportModeDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn GoodsLocationShedIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "GoodsLocationShedID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ShedCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ShedCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ShedNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ShedName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ShedLocationEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ShedLocation", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn SoeCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "SoeCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn SoeDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "SoeDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn StatusOfExportEntryIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "StatusOfExportEntryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IcsCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "IcsCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IcsDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "IcsDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn IcsCodeIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "IcsCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryRouteIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryRouteID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryRouteEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryRoute", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryRouteDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryRouteDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn GoodsLocationCountryCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "GoodsLocationCountryCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn GoodsLocationPortCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "GoodsLocationPortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn MrnEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "Mrn", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryAcceptanceTimeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryAcceptanceTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryEpuNumberEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryEpuNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn BadgeCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "BadgeCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn BadgeLocationEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "BadgeLocation", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DefermentPrefixEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DefermentPrefix", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DefermentNumberEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DefermentNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn CustomsDutyPayableEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "CustomsDutyPayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "VatPayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ImmediateRevenueEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ImmediateRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn RevenuePayableEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "RevenuePayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeferedRevenueEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeferedRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn OtherRevenueEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "OtherRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn EntryVersionNumberEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "EntryVersionNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn VatPaidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "VatPaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DutyPaidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DutyPaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn OtherRevenuePaidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "OtherRevenuePaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn RevenuePaidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "RevenuePaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationStatusIDEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationStatusDescriptionEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationStatusDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationTypeCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationTypeCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarationTypeNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarationTypeName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeTidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeTid", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeShortCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeShortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeStreetEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeStreet", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeCityEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeCity", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneePostCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneePostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeCountryCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeCountryCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsigneeCountryNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsigneeCountryName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorTidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorTid", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorShortCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorShortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorStreetEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorStreet", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorCityEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorCity", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorPostCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorPostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorCountryCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorCountryCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ConsignorCountryNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "ConsignorCountryName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesShortCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesShortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesStreetEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesStreet", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesCityEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesCity", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesPostCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesPostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesCountryCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesCountryCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn PremisesCountryNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "PremisesCountryName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarantShortCodeEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarantShortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarantNameEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarantName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DeclarantTidEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "DeclarantTid", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(typeof(ListDeclarationViewObject), "JobReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    }
}
