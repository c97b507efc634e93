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
    /// Encapsulates a data row in the <c>EdiErrorCode</c> table.
    /// </summary>
    /// <remarks>
    /// This file was generated from a template and should not be edited directly.
    /// Instead modify the EdiErrorCode.tt file located one directory above this file
    /// and rerun the code generator to update all associated files.
    /// </remarks>
    [Serializable]
    public abstract partial class EdiErrorCodeDataRow : CYRETIXBusinessObject, IRdbEntity
    {

      #region Ctor

      /// <summary>
      /// Constructs an instance of this DataRow subclass from the passed DataRowBuilder instance.
      /// </summary>
      /// <param name="pRowBuilder">
      /// The passed instance of the DataRowBuilder class.
      /// </param>
      protected EdiErrorCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
      {
      }
      #endregion
      
      /// <summary>
      /// Returns the <c>EdiErrorCodeDataTable</c> associated with this row.
      /// </summary>
      [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
      public EdiErrorCodeDataTable TypedTable
      {
        get { return (EdiErrorCodeDataTable) Table; }
      }

      /// <summary>
      /// Returns the <c>Type</c> of the <c>DataTable</c> associated with this row.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static Type GetTableType()
      {
        return typeof (EdiErrorCodeDataTable);
      }

      /// <summary>
      /// The SqlWhereClause is a property on each table and each row that supplies the 
      /// where clause that will be appended to every query on the EdiErrorCode table.
      /// </summary>
      /// <remarks>
      /// Note that this is NOT in fact valid SQL, just the part of the where clause that will follow after "where" for the EdiErrorCode table.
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

      #region Property Accessors

      #region EdiErrorCodeID
      /// <remarks>
      /// This is a Primary Key <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn EdiErrorCodeIDColumn
      {
        get { return TypedTable.EdiErrorCodeIDColumn; }
      }

      /// <summary>
      /// Gets the <c>EdiErrorCodeID</c> value for this <c>EdiErrorCode</c>.
      /// </summary>
      /// <remarks>
      /// This is a Primary Key of type <see cref="System.Guid"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Guid))]
      public virtual System.Guid EdiErrorCodeID
      {
        get
        {
          System.Guid result;
          if (GetInterceptor("EdiErrorCodeID", () => GetEdiErrorCodeIDImpl(), out result))
          {
            return result;
          }
          return GetEdiErrorCodeIDImpl();
        }
      }
      
      private System.Guid GetEdiErrorCodeIDImpl()
      {
        return ((System.Guid)(GetColumnValue(EdiErrorCodeIDColumn, typeof(System.Guid), false)));
      }
      #endregion

      #region ErrorCode
      /// <remarks>
      /// This is a Unique <see cref="DataColumn"/> having a maximum length of 0.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn ErrorCodeColumn
      {
        get { return TypedTable.ErrorCodeColumn; }
      }

      /// <summary>
      /// Gets the <c>ErrorCode</c> value for this <c>EdiErrorCode</c>.
      /// </summary>
      /// <remarks>
      /// This is a Unique of type <see cref="System.Int32"/> having a maximum length of <c>0</c>.
      /// </remarks>
      [DBDataType(typeof(System.Int32))]
      public virtual System.Int32 ErrorCode
      {
        get
        {
          System.Int32 result;
          if (GetInterceptor("ErrorCode", () => GetErrorCodeImpl(), out result))
          {
            return result;
          }
          return GetErrorCodeImpl();
        }
      }
      
      private System.Int32 GetErrorCodeImpl()
      {
        return ((System.Int32)(GetColumnValue(ErrorCodeColumn, typeof(System.Int32), false)));
      }
      #endregion

      #region ErrorMessage
      /// <remarks>
      /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 500.
      /// </remarks>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn ErrorMessageColumn
      {
        get { return TypedTable.ErrorMessageColumn; }
      }

      /// <summary>
      /// Gets the <c>ErrorMessage</c> value for this <c>EdiErrorCode</c>.
      /// </summary>
      /// <remarks>
      /// This value may be null having a maximum length of <c>500</c>.
      /// </remarks>
      [DBDataType(typeof(System.String))]
      [MaxTextLength(500)]
      public virtual System.String ErrorMessage
      {
        get
        {
          System.String result;
          if (GetInterceptor("ErrorMessage", () => GetErrorMessageImpl(), out result))
          {
            return result;
          }
          return GetErrorMessageImpl();
        }
      }
      
      private System.String GetErrorMessageImpl()
      {
        return ((System.String)(GetColumnValue(ErrorMessageColumn, typeof(System.String), true)));
      }
      #endregion

      #endregion

      #region Metadata

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>EdiErrorCodeID</c> property.
      /// </summary>
      public static readonly EntityColumn EdiErrorCodeIDEntityColumn = new EntityColumn(typeof(EdiErrorCode), "EdiErrorCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>ErrorCode</c> property.
      /// </summary>
      public static readonly EntityColumn ErrorCodeEntityColumn = new EntityColumn(typeof(EdiErrorCode), "ErrorCode", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadOnly);

      /// <summary>
      /// Supplies the <see cref="IPropertyMetadata"/> for the <c>ErrorMessage</c> property.
      /// </summary>
      public static readonly EntityColumn ErrorMessageEntityColumn = new EntityColumn(typeof(EdiErrorCode), "ErrorMessage", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);
      #endregion
    }
#pragma warning restore 1591
}
