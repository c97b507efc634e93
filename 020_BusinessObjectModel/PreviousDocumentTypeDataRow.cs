/*
 * Gives typed access to one row of the PreviousDocumentType table: a Guid key, a short Code, a
 * Description and a link to a PreviousDocument parent. Each property getter first offers the read
 * to GetInterceptor and, if that declines, calls a private Impl method that reads the DataColumn
 * found through TypedTable. Many static lookups return fixed entries by primary key, each in two
 * overloads: one takes a PersistenceManager and one passes PersistenceManager.DefaultManager. The
 * class is abstract and the lookups cast their results to PreviousDocumentType, while the static
 * EntityColumn fields describe the three columns apart from any row.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
  using System.Data.Common;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Represents a strongly-typed <see cref="FensaFen.Persistence.Entity" /> based upon a row of the PreviousDocumentType table.
	///  
	/// </summary>
	[System.Serializable]
  public abstract class PreviousDocumentTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    /// <summary>
    /// Derived row types reach the base through this constructor with the DataRowBuilder that the
    /// owning DataTable supplies, since in ADO.NET a DataRow is created through a builder and not
    /// by a plain constructor call.
    /// </summary>
    protected PreviousDocumentTypeDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #region State Management
    
    /// <summary>
    /// Declared with new, so it hides the inherited TypedTable instead of overriding it; code that
    /// holds the row through a base type reaches the inherited member, not this one.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new PreviousDocumentTypeDataTable TypedTable {
      // Casts the row's DataTable to the typed table, so each *Column property below throws
      // InvalidCastException when the row sits in a table of another type.
      get { return (PreviousDocumentTypeDataTable) base.Table; }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
     return typeof(PreviousDocumentTypeDataTable);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause { get { return ""; } } 
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct { get { return false; } }    
    #endregion

	/// <summary>
	/// Reads PersistenceManager.DefaultManager on each call rather than once, so changing the
	/// default manager changes which manager later calls use; every parameterless lookup below
	/// delegates to its overload in this same way.
	/// </summary>
	public static PreviousDocumentType AirWaybill() { 
      return AirWaybill(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// pManager is dereferenced at once, so passing null throws NullReferenceException; any other
    /// manager lets the same entry be fetched from a manager other than the default one.
    /// </summary>
    public static PreviousDocumentType AirWaybill(PersistenceManager pManager) { 
      // Builds a PrimaryKey for PreviousDocumentType from a fixed key string, asks the manager for
      // it and casts the result: a null result stays null through the cast, while an entity of
      // another type throws InvalidCastException. Only the key string ties a method to its entry,
      // so renaming the method leaves the result unchanged.
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "36130bab-77ff-4e78-993c-9b91013dc64c", true));
    }

    public static PreviousDocumentType HouseWaybill() { 
      return HouseWaybill(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType HouseWaybill(PersistenceManager pManager) { 
      // A new PrimaryKey object is built on every call and nothing in this class stores the
      // returned entity, so repeated calls ask the manager again each time.
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "8f4e0824-e784-4100-80f8-9b91013de28b", true));
    }

    public static PreviousDocumentType MasterBillOfLading() { 
      return MasterBillOfLading(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType MasterBillOfLading(PersistenceManager pManager) { 
      // Each lookup passes true as the third PrimaryKey argument, so all entries are keyed the
      // same way and differ only in the key string.
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "3cb15249-1282-4fba-a4f4-9b91013df3ee", true));
    }

    public static PreviousDocumentType BillOfLading() { 
      return BillOfLading(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType BillOfLading(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "983ca3a4-ba48-4a7e-bf50-9b91013e1904", true));
    }

    public static PreviousDocumentType MasterAirWaybill() { 
      return MasterAirWaybill(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType MasterAirWaybill(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "713fb77f-c740-4ebb-9f70-9b91013e271c", true));
    }

    public static PreviousDocumentType CargoManifest() { 
      return CargoManifest(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType CargoManifest(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "ec808653-224f-40d7-a280-9b91013e3ec4", true));
    }

    public static PreviousDocumentType ContainerList() { 
      return ContainerList(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType ContainerList(PersistenceManager pManager) { 
      // The lookups are independent of one another: adding an entry means adding another pair of
      // methods with its own key string, and no list in this class enumerates them.
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "e910ca05-b1eb-4c05-8ff3-9d2900e7f9fb", true));
    }

    public static PreviousDocumentType LoadingListdeliverynote() { 
      return LoadingListdeliverynote(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType LoadingListdeliverynote(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "d3ffc62f-6296-45e5-b159-9d2900e8056e", true));
    }

    public static PreviousDocumentType Packinglist() { 
      return Packinglist(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Packinglist(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "afe7d8e2-b73a-417a-9f03-9d2900e8160e", true));
    }

    public static PreviousDocumentType Proformainvoice() { 
      return Proformainvoice(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Proformainvoice(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "4c7406e0-0e54-47a6-9377-9d2900e8204e", true));
    }

    public static PreviousDocumentType Commercialinvoice() { 
      return Commercialinvoice(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Commercialinvoice(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "a7cd7a65-bde4-40f1-bd7f-9df900afd3aa", true));
    }

    public static PreviousDocumentType CIMconsignmentnoterail() { 
      return CIMconsignmentnoterail(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType CIMconsignmentnoterail(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "ccd0b90a-bd16-413f-9ffd-9df900afecb7", true));
    }

    public static PreviousDocumentType RoadlistSMGS() { 
      return RoadlistSMGS(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType RoadlistSMGS(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "af89a7a2-6f31-4ab2-ac25-9df900b007b9", true));
    }

    public static PreviousDocumentType Roadconsignmentnote() { 
      return Roadconsignmentnote(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Roadconsignmentnote(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "ba7df390-3937-4d64-817d-9df900b020d1", true));
    }

    public static PreviousDocumentType Despatchnotepostparcels() { 
      return Despatchnotepostparcels(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Despatchnotepostparcels(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "8cc76591-a475-4b60-a083-9df900b037eb", true));
    }

    public static PreviousDocumentType Multimodalcombinedtransport() { 
      return Multimodalcombinedtransport(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Multimodalcombinedtransport(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "ef927aff-c80c-4b77-a27b-9df900b04caa", true));
    }

    public static PreviousDocumentType Bordereau() { 
      return Bordereau(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Bordereau(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "79cbf8bb-d12b-4d04-890b-9df900b0ae95", true));
    }

    public static PreviousDocumentType Communitytransitdeclaration() { 
      return Communitytransitdeclaration(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Communitytransitdeclaration(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "ea797021-777b-4d37-bb35-9df900b0c104", true));
    }

    public static PreviousDocumentType ExternalCommunitytransitDeclarationT1() { 
      return ExternalCommunitytransitDeclarationT1(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType ExternalCommunitytransitDeclarationT1(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "953d78e8-9b99-4d0a-a36f-9df900b0e2de", true));
    }

    public static PreviousDocumentType InternalCommunitytransitDeclarationT2() { 
      return InternalCommunitytransitDeclarationT2(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType InternalCommunitytransitDeclarationT2(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "e017b82b-1a9f-4190-8806-9df900b1abfd", true));
    }

    public static PreviousDocumentType ControlcopyT5() { 
      return ControlcopyT5(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType ControlcopyT5(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "a7a55d29-afa4-4117-9f7d-9df900b1dece", true));
    }

    public static PreviousDocumentType TIRcarnet() { 
      return TIRcarnet(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType TIRcarnet(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "f5dbc26e-153a-49a4-9c15-9df900b1f1cc", true));
    }

    public static PreviousDocumentType ATAcarnet() { 
      return ATAcarnet(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType ATAcarnet(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "05b57f4b-c72f-4382-b055-9df900b208e4", true));
    }

    public static PreviousDocumentType Referencedateofentryofthegoodsintherecords() { 
      return Referencedateofentryofthegoodsintherecords(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Referencedateofentryofthegoodsintherecords(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "ced9abe8-2f1a-4e2b-be54-9df900b2230f", true));
    }

    public static PreviousDocumentType InformationsheetINF3() { 
      return InformationsheetINF3(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType InformationsheetINF3(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "56cf74cb-ba62-43d4-8b7e-9df900b247af", true));
    }

    public static PreviousDocumentType InformationsheetINF8() { 
      return InformationsheetINF8(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType InformationsheetINF8(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "4de1f5f5-a0a9-4de5-b8af-9df900b25dfd", true));
    }

    public static PreviousDocumentType Cargomanifestsimplifiedprocedure() { 
      return Cargomanifestsimplifiedprocedure(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Cargomanifestsimplifiedprocedure(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "e554f2f8-6618-46d4-afb6-9df900b2707c", true));
    }

    public static PreviousDocumentType InternalCommunitytransitDeclarationArticle340c1() { 
      return InternalCommunitytransitDeclarationArticle340c1(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType InternalCommunitytransitDeclarationArticle340c1(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "7a6d9c51-fd3a-469f-b73b-9df900b2943c", true));
    }

    public static PreviousDocumentType T2M() { 
      return T2M(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType T2M(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "b2cc9908-bc25-4946-b19f-9df900b2cd21", true));
    }

    public static PreviousDocumentType Other() { 
      return Other(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType Other(PersistenceManager pManager) { 
      // Other is fetched exactly like the rest; no code here picks it as a fallback when another
      // lookup finds nothing.
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "a72dab8d-ad46-484f-ab78-9df900b2e8a3", true));
    }

    public static PreviousDocumentType EntrySummaryDeclaration() { 
      return EntrySummaryDeclaration(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType EntrySummaryDeclaration(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "55abea71-2ccf-4d6c-8f7e-9e4000bfbde9", true));
    }

    public static PreviousDocumentType SummaryDeclarationforTemporaryStorage() { 
      return SummaryDeclarationforTemporaryStorage(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType SummaryDeclarationforTemporaryStorage(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "97e7dfd0-1de3-4565-aad7-9e4000bfd1ef", true));
    }

    public static PreviousDocumentType ExportAccompanyingDocument() { 
      return ExportAccompanyingDocument(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType ExportAccompanyingDocument(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "d3b0b98b-a64a-413f-9d15-9e4000c07f13", true));
    }

    public static PreviousDocumentType ElectronicAdministrativeAccompanyingDocument() { 
      return ElectronicAdministrativeAccompanyingDocument(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType ElectronicAdministrativeAccompanyingDocument(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "5e6554f8-1597-47e4-a26f-a0a700afef9e", true));
    }

    public static PreviousDocumentType FallbackAdministrativeDocumentEMCS() { 
      return FallbackAdministrativeDocumentEMCS(PersistenceManager.DefaultManager);
    }

    public static PreviousDocumentType FallbackAdministrativeDocumentEMCS(PersistenceManager pManager) { 
      return (PreviousDocumentType) pManager.GetEntity(new PrimaryKey(typeof(PreviousDocumentType), "db2e1e41-73c6-4f85-8175-a19600d0e730", true));
    }

    #region Relationships

    #region PreviousDocumentType "PreviousDocument" (PreviousDocument_PreviousDocumentType) FK_PrevDocum_PrevDocumType

    /// <summary>
	/// Get the <see cref="PreviousDocument"/> parent entity, if any, to which this <see cref="PreviousDocumentType"/> child is related by the "PreviousDocument_PreviousDocumentType" relationship or a null reference otherwise.
	/// </summary>
    [
    RelationProperty("PreviousDocument_PreviousDocumentType", QueryDirection.ParentQuery) 
    ]
	public virtual PreviousDocument PreviousDocument {
	  // If GetInterceptor reports that it handled the read, its out value is returned as is, even
	  // when null; otherwise the getter calls GetPreviousDocumentImpl itself, the same method it
	  // handed to the interceptor.
	  get {
        PreviousDocument value;
        if (GetInterceptor<PreviousDocument>("PreviousDocument", GetPreviousDocumentImpl, out value)) return value;
        return GetPreviousDocumentImpl();
      }
	  set {
        // SetPreviousDocumentImpl runs here only when SetInterceptor returns false; when it
        // returns true this code neither writes the column nor raises PropertyChanged.
        if (!SetInterceptor<PreviousDocument>("PreviousDocument", value, SetPreviousDocumentImpl)) 
          SetPreviousDocumentImpl(value);
	  }
	}

    /// <summary>
    /// Follows the PreviousDocument_PreviousDocumentType relation toward the parent with
    /// PersistenceManager.DefaultQueryStrategy, the same relation the property's RelationProperty
    /// attribute names with QueryDirection.ParentQuery.
    /// </summary>
    private PreviousDocument GetPreviousDocumentImpl() {
      return GetParent<PreviousDocument>(EntityRelations.PreviousDocument_PreviousDocumentType, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetPreviousDocumentImpl(PreviousDocument value) {

      // A null parent clears the link by setting PreviousDocumentTypeIDColumn to null instead of
      // passing null on to SetColumnValue.
      if (value == null) {
        SetNull(PreviousDocumentTypeIDColumn);
      } else {
        // Otherwise SetColumnValue receives the parent and its TypeIDColumn and targets this row's
        // PreviousDocumentTypeIDColumn, the same column that PreviousDocumentTypeID reads.
        SetColumnValue(PreviousDocumentTypeIDColumn, 
          value, value.TypeIDColumn);
      }
      // Raised after either branch, so bindings on PreviousDocument are told of the change whether
      // the link was set or cleared.
      OnPropertyChanged( new PropertyChangedEventArgs( "PreviousDocument" ) );
    }
	#endregion

	#endregion

    #region Property PreviousDocumentTypeID

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PreviousDocumentTypeIDColumn {
      get { return TypedTable.PreviousDocumentTypeIDColumn; }
    }

    /// <summary>
    /// Read-only property: there is no setter, so the ID changes only through its column, as
    /// SetPreviousDocumentImpl does.
    /// </summary>
    [DBDataType(typeof(Guid))]
	public virtual Guid PreviousDocumentTypeID {
	  get {
        Guid value;
        // The same intercept-then-fallback read used by the other getters; the interceptor gets
        // the property name as a string literal, so renaming the property means updating that
        // literal too.
        if (GetInterceptor<Guid>("PreviousDocumentTypeID", GetPreviousDocumentTypeIDImpl, out value)) return value;
        return GetPreviousDocumentTypeIDImpl();
      }
	}

    private Guid GetPreviousDocumentTypeIDImpl() {
      // Unboxes the column value to Guid, so the cast throws if GetColumnValue returns anything
      // other than a boxed Guid, null included.
      return (Guid) GetColumnValue(PreviousDocumentTypeIDColumn, typeof(Guid), false);
    }
	#endregion
	
    #region Property Code

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    /// <summary>
    /// Declares a limit of 3 characters for Code; the getter itself does not check it.
    /// </summary>
    [MaxTextLength(3)] 
    [DBDataType(typeof(String))]
	public virtual String Code {
	  get {
        String value;
        if (GetInterceptor<String>("Code", GetCodeImpl, out value)) return value;
        return GetCodeImpl();
      }
	}

    private String GetCodeImpl() {
      // A reference cast, so if GetColumnValue returns null it comes back as null here, unlike the
      // Guid unboxing of PreviousDocumentTypeID.
      return (String) GetColumnValue(CodeColumn, typeof(String), false);
    }
	#endregion
	
    #region Property Description

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Declares a limit of 60 characters for Description, also left unchecked by the getter.
    /// </summary>
    [MaxTextLength(60)] 
    [DBDataType(typeof(String))]
	public virtual String Description {
	  // Same interceptor-then-Impl read as Code; there is no setter, so Description is read-only
	  // through this class.
	  get {
        String value;
        if (GetInterceptor<String>("Description", GetDescriptionImpl, out value)) return value;
        return GetDescriptionImpl();
      }
	}

    private String GetDescriptionImpl() {
      return (String) GetColumnValue(DescriptionColumn, typeof(String), false);
    }
	#endregion
	
	// Static fields for public querying support
    public static readonly EntityColumn PreviousDocumentTypeIDEntityColumn = 
      new EntityColumn(typeof(PreviousDocumentType), "PreviousDocumentTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Same arguments as the ID column except the second boolean, which is true only for
    /// PreviousDocumentTypeIDEntityColumn and false for Code and Description.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = 
      new EntityColumn(typeof(PreviousDocumentType), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static readonly fields are built once when the type is initialised, so these descriptors are
    /// shared by all rows and need no table instance.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = 
      new EntityColumn(typeof(PreviousDocumentType), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
