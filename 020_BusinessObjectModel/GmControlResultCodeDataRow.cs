/*
 * Typed row base for ControlResultCode, exposing three columns (ControlResultCodeID, Code,
 * Description) and one related NctsDeclarationHeader over the row's ControlResultCodeDataTable.
 * Every property getter first offers the read to GetInterceptor, and only when that returns false
 * reads the value through a private core method. The Code and Description setters follow the same
 * pattern with SetInterceptor. The core methods reach each DataColumn through TypedTable, so the
 * row must belong to a ControlResultCodeDataTable. Static EntityColumn fields describe each column
 * to the persistence layer.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing.Design;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public abstract class ControlResultCodeDataRow : CYRETIXBusinessObject, IRdbEntity {

      #region Ctors

      /// <summary>
      /// The table builds rows from a DataRowBuilder, because this class is abstract and its
      /// constructor is protected; the builder is passed straight to the base row.
      /// </summary>
      protected ControlResultCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
      }

      #endregion

      #region Related Objects Methods

      #region Table Accessor

      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public new ControlResultCodeDataTable TypedTable {
         // The cast holds because ControlResultCodeDataTable.NewRowFromBuilder creates these rows;
         // for a row in any other table type it would throw InvalidCastException.
         get { return (ControlResultCodeDataTable) Table; }
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static new Type GetTableType() {
         return typeof(ControlResultCodeDataTable);
      }

      #endregion

      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual string SqlWhereClause {
         get { return ""; }
      }

      // extended entity types can set to true
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual bool ForceSqlDistinct {
         get {
            return false;
         }
      }


      #region NctsDeclarationHeader

      [RelationProperty("ControlResultCode_NctsDeclarationHeader", QueryDirection.ParentQuery)]
      public virtual CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader NctsDeclarationHeader
      {
         get
         {
            CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader result;
            // When the interceptor reports the read as handled, its result is returned; otherwise
            // the core method loads the related header.
            if (GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader>("NctsDeclarationHeader", NctsDeclarationHeaderPropertyGetterCore, out result)) return result;
            return NctsDeclarationHeaderPropertyGetterCore();
         }
      }

      private CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader NctsDeclarationHeaderPropertyGetterCore() {

         // Resolves the header through the ControlResultCode_NctsDeclarationHeader relation with
         // PersistenceManager.DefaultQueryStrategy; the property has no setter.
         return GetChild<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader>(EntityRelations.ControlResultCode_NctsDeclarationHeader, PersistenceManager.DefaultQueryStrategy);
      }
      #endregion
      #endregion

      #region Column Accessors

      #region ControlResultCodeID

      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn ControlResultCodeIDColumn {
         get {
            return TypedTable.ControlResultCodeIDColumn;
         }
      }

      /// <summary>
      /// The #region directive below does not separate this attribute from its target, so it still
      /// applies to the ControlResultCodeID property.
      /// </summary>
      [DBDataType(typeof(Guid))]

      #region Property Accessors

      public virtual Guid ControlResultCodeID {
         get {
            Guid result;
            if (GetInterceptor<Guid>("ControlResultCodeID", ControlResultCodeIDPropertyGetterCore, out result)) {
               return result;
            }

            return ControlResultCodeIDPropertyGetterCore();
         }
      }

      private Guid ControlResultCodeIDPropertyGetterCore() {
         return (Guid) GetColumnValue(ControlResultCodeIDColumn, typeof(Guid), false);
      }

      #endregion


      /// <summary>
      /// Of the three EntityColumn fields, only this one passes true as its fifth argument.
      /// </summary>
      public static readonly EntityColumn ControlResultCodeIDEntityColumn = new EntityColumn(typeof(ControlResultCode), "ControlResultCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
      #endregion

      #region Code

      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn CodeColumn {
         get {
            return TypedTable.CodeColumn;
         }
      }

      /// <summary>
      /// Declares a two-character limit for Code; the setter shown here passes any value to
      /// SetColumnValue unchanged.
      /// </summary>
      [MaxTextLength(2)]
      [DBDataType(typeof(String))]

      #region Property Accessors

      public virtual String Code {
         get {
            String result;
            if (GetInterceptor<String>("Code", CodePropertyGetterCore, out result)) {
               return result;
            }

            return CodePropertyGetterCore();
         }

         set {
            // If the interceptor returns true it has taken over the write and the core setter is
            // skipped; otherwise the core setter stores the value in the column.
            if (SetInterceptor<String>("Code", value, CodePropertySetterCore)) {
               return;
            }

            CodePropertySetterCore(value);
         }
      }

      private String CodePropertyGetterCore() {
         return (String) GetColumnValue(CodeColumn, typeof(String), false);
      }

      private void CodePropertySetterCore(String value) {
         SetColumnValue(CodeColumn, value);
      }

      #endregion


      public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ControlResultCode), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
      #endregion

      #region Description

      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public virtual DataColumn DescriptionColumn {
         get {
            return TypedTable.DescriptionColumn;
         }
      }

      /// <summary>
      /// Same pattern as Code, with a declared 25-character limit.
      /// </summary>
      [MaxTextLength(25)]
      [DBDataType(typeof(String))]

      #region Property Accessors

      public virtual String Description {
         get {
            String result;
            if (GetInterceptor<String>("Description", DescriptionPropertyGetterCore, out result)) {
               return result;
            }

            return DescriptionPropertyGetterCore();
         }

         set {
            if (SetInterceptor<String>("Description", value, DescriptionPropertySetterCore)) {
               return;
            }

            DescriptionPropertySetterCore(value);
         }
      }

      private String DescriptionPropertyGetterCore() {
         return (String) GetColumnValue(DescriptionColumn, typeof(String), false);
      }

      private void DescriptionPropertySetterCore(String value) {
         SetColumnValue(DescriptionColumn, value);
      }

      #endregion


      public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ControlResultCode), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
      #endregion

      #endregion
   }
}
