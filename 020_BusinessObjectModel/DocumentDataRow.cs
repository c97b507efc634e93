using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
#pragma warning disable 1591

    /// <summary>
    /// Encapsulates a data row in the <c>Document</c> table.
    /// </summary>
    /// <remarks>
    /// This file was generated from a template and should not be edited directly.
    /// Instead modify the Document.tt file located one directory above this file
    /// and rerun the code generator to update all associated files.
    /// </remarks>
    [Serializable]
    public abstract partial class DocumentDataRow : CYRETIXBusinessObject, IRdbEntity
    {

      #region Ctor

      /// <summary>
      /// Constructs an instance of this DataRow subclass from the passed DataRowBuilder instance.
      /// </summary>
      /// <param name="pRowBuilder">
      /// The passed instance of the DataRowBuilder class.
      /// </param>
      protected DocumentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
      {
      }
      #endregion
      
      /// <summary>
      /// Returns the <c>DocumentDataTable</c> associated with this row.
      /// </summary>
      [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
      public DocumentDataTable TypedTable
      {
        get { return (DocumentDataTable) Table; }
      }

      /// <summary>
      /// Returns the <c>Type</c> of the <c>DataTable</c> associated with this row.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static Type GetTableType()
      {
        return typeof (DocumentDataTable);
      }

      /// <summary>
      /// The SqlWhereClause is a property on each table and each row that supplies the 
      /// where clause that will be appended to every query on the Document table.
      /// </summary>
      /// <remarks>
      /// Note that this is NOT in fact valid SQL, just the part of the where clause that will follow after "where" for the Document table.
      /// </remarks>
      [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
      public virtual string SqlWhereClause
      {
        get
        {
          return "";
        }
      }

      /// <summary>
      /// The ForceSqlDistinct is a property on the DataRow that indicates whether all queries for this type of 
      /// row need a SELECT DISTINCT clause, even in cases where a check for duplication is not normally performed.
      /// </summary>
      [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
      public virtual bool ForceSqlDistinct
      {
        get
        {
          return false;
        }
      }


      #region Navigation Properties

      /// <summary>
      /// Gets the <c>DocumentCode</c> related to this <c>Document</c>.
      /// </summary>
      [RelationProperty("Document_DocumentCode", QueryDirection.ParentQuery)]
      public virtual DocumentCode DocumentCode
      {
        get
        {
          DocumentCode result;
          if (GetInterceptor("DocumentCode", () => GetDocumentCodeImpl(), out result))
          {
            return result;
          }
          return GetDocumentCodeImpl();
        }
        set
        {
          if (!SetInterceptor("DocumentCode", value, (v) => SetDocumentCodeImpl(v)))
          {
            SetDocumentCodeImpl(value);
          }
        }
      }
      
      private DocumentCode GetDocumentCodeImpl()
      {
        return this.GetChild<DocumentCode>(EntityRelations.Document_DocumentCode, base.PersistenceManager.DefaultQueryStrategy);
      }

      private void SetDocumentCodeImpl(DocumentCode value)
      {
        if (((object)(value) == null)) {

          this.SetNull(CodeIDColumn);

        }
        else {

          SetColumnValue(CodeIDColumn, value, value.DocumentCodeIDColumn);

        }
        
        OnPropertyChanged(new PropertyChangedEventArgs("DocumentCode"));
      }



      /// <summary>
      /// Gets the <c>DocumentStatus</c> related to this <c>Document</c>.
      /// </summary>
      [RelationProperty("Document_DocumentStatus", QueryDirection.ParentQuery)]
      public virtual DocumentStatus DocumentStatus
      {
        get
        {
          DocumentStatus result;
          if (GetInterceptor("DocumentStatus", () => GetDocumentStatusImpl(), out result))
          {
            return result;
          }
          return GetDocumentStatusImpl();
        }
        set
        {
          if (!SetInterceptor("DocumentStatus", value, (v) => SetDocumentStatusImpl(v)))
          {
            SetDocumentStatusImpl(value);
          }
        }
      }
      
      private DocumentStatus GetDocumentStatusImpl()
      {
        return this.GetChild<DocumentStatus>(EntityRelations.Document_DocumentStatus, base.PersistenceManager.DefaultQueryStrategy);
      }

      private void SetDocumentStatusImpl(DocumentStatus value)
      {
        if (((object)(value) == null)) {

          this.SetNull(StatusIDColumn);

        }
        else {

          SetColumnValue(StatusIDColumn, value, value.DocumentStatusIDColumn);

        }
        
        OnPropertyChanged(new PropertyChangedEventArgs("DocumentStatus"));
      }

      /// <summary>
      /// Gets the <c>SadHeaderDocument</c> related to this <c>Document</c>.
      /// </summary>
      [RelationProperty("Document_SadHeaderDocument", QueryDirection.ParentQuery)]
      public virtual SadHeaderDocument SadHeaderDocument
      {
        get
        {
          SadHeaderDocument result;
          if (GetInterceptor("SadHeaderDocument", () => GetSadHeaderDocumentImpl(), out result))
          {
            return result;
          }
          return GetSadHeaderDocumentImpl();
        }
      }
      
      private SadHeaderDocument GetSadHeaderDocumentImpl()
      {
        return this.GetChild<SadHeaderDocument>(EntityRelations.Document_SadHeaderDocument, base.PersistenceManager.DefaultQueryStrategy);
      }

      /// <summary>
      /// Gets the <c>DeclarationItemDocument</c> related to this <c>Document</c>.
      /// </summary>
      [RelationProperty("Document_DeclarationItemDocument", QueryDirection.ParentQuery)]
      public virtual DeclarationItemDocument DeclarationItemDocument
      {
        get
        {
          DeclarationItemDocument result;
          if (GetInterceptor("DeclarationItemDocument", () => GetDeclarationItemDocumentImpl(), out result))
          {
            return result;
          }
          return GetDeclarationItemDocumentImpl();
        }
      }
      
      private DeclarationItemDocument GetDeclarationItemDocumentImpl()
      {
        return this.GetChild<DeclarationItemDocument>(EntityRelations.Document_DeclarationItemDocument, base.PersistenceManager.DefaultQueryStrategy);
      }

      #endregion
      #region Property Accessors

      #region DocumentID
      /// <remarks>
      /// This is a Primary Key <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn DocumentIDColumn
      {
        get { return TypedTable.DocumentIDColumn; }
      }

      /// <summary>
      /// Gets the <c>DocumentID</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This is a Primary Key of type <see cref="System.Guid"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Guid))]
      public virtual System.Guid DocumentID
      {
        get
        {
          System.Guid result;
          if (GetInterceptor("DocumentID", () => GetDocumentIDImpl(), out result))
          {
            return result;
          }
          return GetDocumentIDImpl();
        }
      }
      
      private System.Guid GetDocumentIDImpl()
      {
        return ((System.Guid)(GetColumnValue(DocumentIDColumn, typeof(System.Guid), false)));
      }
      #endregion

      #region CodeID
      /// <remarks>
      /// This is a Foreign Key <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn CodeIDColumn
      {
        get { return TypedTable.CodeIDColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>CodeID</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This is a Foreign Key of type <see cref="System.Guid"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Guid))]
      public virtual System.Guid CodeID
      {
        get
        {
          System.Guid result;
          if (GetInterceptor("CodeID", () => GetCodeIDImpl(), out result))
          {
            return result;
          }
          return GetCodeIDImpl();
        }
        set
        {
          if (!SetInterceptor("CodeID", value, (v) => SetCodeIDImpl(v)))
          {
            SetCodeIDImpl(value);
          }
        }
      }
      
      private System.Guid GetCodeIDImpl()
      {
        return ((System.Guid)(GetColumnValue(CodeIDColumn, typeof(System.Guid), false)));
      }

      private void SetCodeIDImpl(System.Guid value)
      {
        SetColumnValue(CodeIDColumn, value);
      }
      #endregion

      #region Part
      /// <remarks>
      /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 5.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn PartColumn
      {
        get { return TypedTable.PartColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>Part</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This value may be null having a maximum length of <c>5</c>.
      /// </remarks>
      [DBDataType(typeof(System.String))]
      [MaxTextLength(5)]
      public virtual System.String Part
      {
        get
        {
          System.String result;
          if (GetInterceptor("Part", () => GetPartImpl(), out result))
          {
            return result;
          }
          return GetPartImpl();
        }
        set
        {
          if (!SetInterceptor("Part", value, (v) => SetPartImpl(v)))
          {
            SetPartImpl(value);
          }
        }
      }
      
      private System.String GetPartImpl()
      {
        return ((System.String)(GetColumnValue(PartColumn, typeof(System.String), true)));
      }

      private void SetPartImpl(System.String value)
      {
        SetColumnValue(PartColumn, value);
      }
      #endregion

      #region Quantity
      /// <remarks>
      /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn QuantityColumn
      {
        get { return TypedTable.QuantityColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>Quantity</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This value may be null having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Double))]
      public virtual System.Double? Quantity
      {
        get
        {
          System.Double? result;
          if (GetInterceptor("Quantity", () => GetQuantityImpl(), out result))
          {
            return result;
          }
          return GetQuantityImpl();
        }
        set
        {
          if (!SetInterceptor("Quantity", value, (v) => SetQuantityImpl(v)))
          {
            SetQuantityImpl(value);
          }
        }
      }
      
      private System.Double? GetQuantityImpl()
      {
        return ((System.Double?)(GetColumnValue(QuantityColumn, typeof(System.Double), true)));
      }

      private void SetQuantityImpl(System.Double? value)
      {
        SetColumnValue(QuantityColumn, value);
      }
      #endregion

      #region Reference
      /// <remarks>
      /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 35.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn ReferenceColumn
      {
        get { return TypedTable.ReferenceColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>Reference</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This value may be null having a maximum length of <c>35</c>.
      /// </remarks>
      [DBDataType(typeof(System.String))]
      [MaxTextLength(35)]
      public virtual System.String Reference
      {
        get
        {
          System.String result;
          if (GetInterceptor("Reference", () => GetReferenceImpl(), out result))
          {
            return result;
          }
          return GetReferenceImpl();
        }
        set
        {
          if (!SetInterceptor("Reference", value, (v) => SetReferenceImpl(v)))
          {
            SetReferenceImpl(value);
          }
        }
      }
      
      private System.String GetReferenceImpl()
      {
        return ((System.String)(GetColumnValue(ReferenceColumn, typeof(System.String), true)));
      }

      private void SetReferenceImpl(System.String value)
      {
        SetColumnValue(ReferenceColumn, value);
      }
      #endregion

      #region Reason
      /// <remarks>
      /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 70.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn ReasonColumn
      {
        get { return TypedTable.ReasonColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>Reason</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This value may be null having a maximum length of <c>70</c>.
      /// </remarks>
      [DBDataType(typeof(System.String))]
      [MaxTextLength(70)]
      public virtual System.String Reason
      {
        get
        {
          System.String result;
          if (GetInterceptor("Reason", () => GetReasonImpl(), out result))
          {
            return result;
          }
          return GetReasonImpl();
        }
        set
        {
          if (!SetInterceptor("Reason", value, (v) => SetReasonImpl(v)))
          {
            SetReasonImpl(value);
          }
        }
      }
      
      private System.String GetReasonImpl()
      {
        return ((System.String)(GetColumnValue(ReasonColumn, typeof(System.String), true)));
      }

      private void SetReasonImpl(System.String value)
      {
        SetColumnValue(ReasonColumn, value);
      }
      #endregion

      #region StatusID
      /// <remarks>
      /// This is a Foreign Key <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn StatusIDColumn
      {
        get { return TypedTable.StatusIDColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>StatusID</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This is a Foreign Key of type <see cref="System.Guid"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Guid))]
      public virtual System.Nullable<System.Guid> StatusID
      {
        get
        {
          System.Nullable<System.Guid> result;
          if (GetInterceptor("StatusID", () => GetStatusIDImpl(), out result))
          {
            return result;
          }
          return GetStatusIDImpl();
        }
        set
        {
          if (!SetInterceptor("StatusID", value, (v) => SetStatusIDImpl(v)))
          {
            SetStatusIDImpl(value);
          }
        }
      }
      
      private System.Nullable<System.Guid> GetStatusIDImpl()
      {
        return ((System.Nullable<System.Guid>)(GetColumnValue(StatusIDColumn, typeof(System.Guid), true)));
      }

      private void SetStatusIDImpl(System.Nullable<System.Guid> value)
      {
        SetColumnValue(StatusIDColumn, value);
      }
      #endregion

      #region RowVersion
      /// <remarks>
      /// This is a RowVersion <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn RowVersionColumn
      {
        get { return TypedTable.RowVersionColumn; }
      }

      /// <summary>
      /// Gets or sets the <c>RowVersion</c> value for this <c>Document</c>.
      /// </summary>
      /// <remarks>
      /// This is a RowVersion of type <see cref="System.Int32"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Int32))]
      public virtual System.Int32 RowVersion
      {
        get
        {
          System.Int32 result;
          if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out result))
          {
            return result;
          }
          return GetRowVersionImpl();
        }
        set
        {
          if (!SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v)))
          {
            SetRowVersionImpl(value);
          }
        }
      }
      
      private System.Int32 GetRowVersionImpl()
      {
        return ((System.Int32)(GetColumnValue(RowVersionColumn, typeof(System.Int32), false)));
      }

      private void SetRowVersionImpl(System.Int32 value)
      {
        SetColumnValue(RowVersionColumn, value);
      }
      #endregion

      #endregion

      #region Metadata

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>DocumentID</c> property.
      /// </summary>
      public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(Document), "DocumentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>CodeID</c> property.
      /// </summary>
      public static readonly EntityColumn CodeIDEntityColumn = new EntityColumn(typeof(Document), "CodeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>Part</c> property.
      /// </summary>
      public static readonly EntityColumn PartEntityColumn = new EntityColumn(typeof(Document), "Part", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>Quantity</c> property.
      /// </summary>
      public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(Document), "Quantity", typeof(System.Double), true, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>Reference</c> property.
      /// </summary>
      public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(Document), "Reference", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>Reason</c> property.
      /// </summary>
      public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(Document), "Reason", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>StatusID</c> property.
      /// </summary>
      public static readonly EntityColumn StatusIDEntityColumn = new EntityColumn(typeof(Document), "StatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>RowVersion</c> property.
      /// </summary>
      public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Document), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadOnly);
      #endregion
    }
#pragma warning restore 1591
}
