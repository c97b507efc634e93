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
    /// Encapsulates a data row in the <c>DocumentStatus</c> table.
    /// </summary>
    /// <remarks>
    /// This file was generated from a template and should not be edited directly.
    /// Instead modify the DocumentStatus.tt file located one directory above this file
    /// and rerun the code generator to update all associated files.
    /// </remarks>
    [Serializable]
    public abstract partial class DocumentStatusDataRow : CYRETIXBusinessObject, IRdbEntity
    {

      #region Ctor

      /// <summary>
      /// Constructs an instance of this DataRow subclass from the passed DataRowBuilder instance.
      /// </summary>
      /// <param name="pRowBuilder">
      /// The passed instance of the DataRowBuilder class.
      /// </param>
      protected DocumentStatusDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
      {
      }
      #endregion
      
      /// <summary>
      /// Returns the <c>DocumentStatusDataTable</c> associated with this row.
      /// </summary>
      [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
      public DocumentStatusDataTable TypedTable
      {
        get { return (DocumentStatusDataTable) Table; }
      }

      /// <summary>
      /// Returns the <c>Type</c> of the <c>DataTable</c> associated with this row.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static Type GetTableType()
      {
        return typeof (DocumentStatusDataTable);
      }

      /// <summary>
      /// The SqlWhereClause is a property on each table and each row that supplies the 
      /// where clause that will be appended to every query on the DocumentStatus table.
      /// </summary>
      /// <remarks>
      /// Note that this is NOT in fact valid SQL, just the part of the where clause that will follow after "where" for the DocumentStatus table.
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
      /// Gets the collection of <c>AllowedDocumentStatus</c> related to this <c>DocumentStatus</c>.
      /// </summary>
      [RelationProperty("DocumentStatus_AllowedDocumentStatus", QueryDirection.ChildQuery)]
      public virtual ReadOnlyEntityList<AllowedDocumentStatus> AllowedDocumentStatuses
      {
        get
        {
          ReadOnlyEntityList<AllowedDocumentStatus> result;
          if (GetInterceptor("AllowedDocumentStatuses", () => GetAllowedDocumentStatusesImpl(), out result))
          {
            return result;
          }
          return GetAllowedDocumentStatusesImpl();
        }
      }
      
      private ReadOnlyEntityList<AllowedDocumentStatus> GetAllowedDocumentStatusesImpl()
      {
        return ((ReadOnlyEntityList<AllowedDocumentStatus>)(this).GetManagedChildren<AllowedDocumentStatus>(EntityRelations.DocumentStatus_AllowedDocumentStatus));
      }

      /// <summary>
      /// Gets the collection of <c>CrmDocument</c> related to this <c>DocumentStatus</c>.
      /// </summary>
      [RelationProperty("DocumentStatus_CrmDocument", QueryDirection.ChildQuery)]
      public virtual ReadOnlyEntityList<CrmDocument> CrmDocuments
      {
        get
        {
          ReadOnlyEntityList<CrmDocument> result;
          if (GetInterceptor("CrmDocuments", () => GetCrmDocumentsImpl(), out result))
          {
            return result;
          }
          return GetCrmDocumentsImpl();
        }
      }
      
      private ReadOnlyEntityList<CrmDocument> GetCrmDocumentsImpl()
      {
        return ((ReadOnlyEntityList<CrmDocument>)(this).GetManagedChildren<CrmDocument>(EntityRelations.DocumentStatus_CrmDocument));
      }

      #endregion
      #region Property Accessors

      #region DocumentStatusID
      /// <remarks>
      /// This is a Primary Key <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn DocumentStatusIDColumn
      {
        get { return TypedTable.DocumentStatusIDColumn; }
      }

      /// <summary>
      /// Gets the <c>DocumentStatusID</c> value for this <c>DocumentStatus</c>.
      /// </summary>
      /// <remarks>
      /// This is a Primary Key of type <see cref="System.Guid"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Guid))]
      public virtual System.Guid DocumentStatusID
      {
        get
        {
          System.Guid result;
          if (GetInterceptor("DocumentStatusID", () => GetDocumentStatusIDImpl(), out result))
          {
            return result;
          }
          return GetDocumentStatusIDImpl();
        }
      }
      
      private System.Guid GetDocumentStatusIDImpl()
      {
        return ((System.Guid)(GetColumnValue(DocumentStatusIDColumn, typeof(System.Guid), false)));
      }
      #endregion

      #region Code
      /// <remarks>
      /// This <see cref="DataColumn"/> has a maximum string length of 2.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn CodeColumn
      {
        get { return TypedTable.CodeColumn; }
      }

      /// <summary>
      /// Gets the <c>Code</c> value for this <c>DocumentStatus</c>.
      /// </summary>
      /// <remarks>
      /// This value has a maximum length of <c>2</c>.
      /// </remarks>
      [DBDataType(typeof(System.String))]
      [MaxTextLength(2)]
      public virtual System.String Code
      {
        get
        {
          System.String result;
          if (GetInterceptor("Code", () => GetCodeImpl(), out result))
          {
            return result;
          }
          return GetCodeImpl();
        }
      }
      
      private System.String GetCodeImpl()
      {
        return ((System.String)(GetColumnValue(CodeColumn, typeof(System.String), false)));
      }
      #endregion

      #region Description
      /// <remarks>
      /// This <see cref="DataColumn"/> has a maximum string length of 200.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn DescriptionColumn
      {
        get { return TypedTable.DescriptionColumn; }
      }

      /// <summary>
      /// Gets the <c>Description</c> value for this <c>DocumentStatus</c>.
      /// </summary>
      /// <remarks>
      /// This value has a maximum length of <c>200</c>.
      /// </remarks>
      [DBDataType(typeof(System.String))]
      [MaxTextLength(200)]
      public virtual System.String Description
      {
        get
        {
          System.String result;
          if (GetInterceptor("Description", () => GetDescriptionImpl(), out result))
          {
            return result;
          }
          return GetDescriptionImpl();
        }
      }
      
      private System.String GetDescriptionImpl()
      {
        return ((System.String)(GetColumnValue(DescriptionColumn, typeof(System.String), false)));
      }
      #endregion

      #endregion

      #region Metadata

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>DocumentStatusID</c> property.
      /// </summary>
      public static readonly EntityColumn DocumentStatusIDEntityColumn = new EntityColumn(typeof(DocumentStatus), "DocumentStatusID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>Code</c> property.
      /// </summary>
      public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(DocumentStatus), "Code", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>Description</c> property.
      /// </summary>
      public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DocumentStatus), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
      #endregion
    }
#pragma warning restore 1591
}
