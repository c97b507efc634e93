/*
 * Typed row base for ContrlErrorCode entities stored in a ContrlErrorCodeDataTable: a Guid key, an
 * error code of at most 3 characters and error text of at most 100. Each getter first asks
 * GetInterceptor for a value and falls back to a private core method that reads the column through
 * GetColumnValue. Each setter offers the value to SetInterceptor and calls the core setter only
 * when that returns false. The key has no setter. Each column also has a static EntityColumn
 * descriptor.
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
    public abstract class ContrlErrorCodeDataRow : CYRETIXBusinessObject, IRdbEntity {

      #region Constructors

      // entity manager sets the builder member to its table builder
      protected ContrlErrorCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

      #endregion

      #region Related Objects Methods

      #region Table Accessor

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public new ContrlErrorCodeDataTable TypedTable {
         get {
            // Direct cast of the underlying table; every column accessor depends on it, so a row
            // attached to any other table type fails here with InvalidCastException.
            return (ContrlErrorCodeDataTable) base.Table;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static Type GetTableType() {
         return typeof(ContrlErrorCodeDataTable);
      }

      #endregion

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual string SqlWhereClause {
         get {
            // Empty by default, so entity queries get no extra local filter unless a subclass
            // overrides this.
            return "";
         }
      }

      // extended entity types can set to true
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual bool ForceSqlDistinct {
         get {
            return false;
         }
      }


      #endregion

      #region Column Accessors

      #region Id

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn ContrlErrorCodeIDColumn {
         get {
            return TypedTable.ContrlErrorCodeIDColumn;
         }
      }

      /// <summary>
      /// This attribute binds to the ContrlErrorCodeID property below; the region directive between
      /// them does not change that.
      /// </summary>
      [DBDataType(typeof(Guid))]
      #region Property Accessors

      public virtual Guid ContrlErrorCodeID {
         get {
            Guid result;
            // The core getter is passed as a method group so the interceptor can call it itself; a
            // true result ends the getter with the interceptor's value.
            if (GetInterceptor<Guid>("ContrlErrorCodeID", ContrlErrorCodeIDPropertyGetterCore, out result)) {
               return result;
            }

            return ContrlErrorCodeIDPropertyGetterCore();
         }
      }

      private Guid ContrlErrorCodeIDPropertyGetterCore() {
         // Unboxes the column value as a Guid; the false argument matches the one used by every
         // getter in this class.
         return (Guid) GetColumnValue(ContrlErrorCodeIDColumn, typeof(Guid), false);
      }

      #endregion


      /// <summary>
      /// Marks the key column with ReadWrite access, while both text column descriptors below use
      /// ReadOnly.
      /// </summary>
      public static readonly EntityColumn ContrlErrorCodeIDEntityColumn = new EntityColumn(typeof(ContrlErrorCode), "ContrlErrorCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
      #endregion

      #region ErrorCode

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn ErrorCodeColumn {
         get {
            return TypedTable.ErrorCodeColumn;
         }
      }

      [MaxTextLength(3)]
      [DBDataType(typeof(String))]
      #region Property Accessors

      public virtual String ErrorCode {
         get {
            String result;
            if (GetInterceptor<String>("ErrorCode", ErrorCodePropertyGetterCore, out result)) {
               return result;
            }

            return ErrorCodePropertyGetterCore();
         }

         set {
            // A true result means the interceptor took over the write, so the column is left
            // untouched here.
            if (SetInterceptor<String>("ErrorCode", value, ErrorCodePropertySetterCore)) {
               return;
            }

            ErrorCodePropertySetterCore(value);
         }
      }

      private String ErrorCodePropertyGetterCore() {
         return (String) GetColumnValue(ErrorCodeColumn, typeof(String), false);
      }

      private void ErrorCodePropertySetterCore(String value) {
         SetColumnValue(ErrorCodeColumn, value);
      }

      #endregion


      public static readonly EntityColumn ErrorCodeEntityColumn = new EntityColumn(typeof(ContrlErrorCode), "ErrorCode", typeof(String), false, false, false, DataSourceAccessType.ReadOnly);
      #endregion

      #region ErrorText

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn ErrorTextColumn {
         get {
            return TypedTable.ErrorTextColumn;
         }
      }

      /// <summary>
      /// Caps the text at 100 characters, compared with 3 for ErrorCode.
      /// </summary>
      [MaxTextLength(100)]
      [DBDataType(typeof(String))]
      #region Property Accessors

      public virtual String ErrorText {
         get {
            String result;
            if (GetInterceptor<String>("ErrorText", ErrorTextPropertyGetterCore, out result)) {
               return result;
            }

            return ErrorTextPropertyGetterCore();
         }

         set {
            if (SetInterceptor<String>("ErrorText", value, ErrorTextPropertySetterCore)) {
               return;
            }

            ErrorTextPropertySetterCore(value);
         }
      }

      private String ErrorTextPropertyGetterCore() {
         return (String) GetColumnValue(ErrorTextColumn, typeof(String), false);
      }

      private void ErrorTextPropertySetterCore(String value) {
         SetColumnValue(ErrorTextColumn, value);
      }

      #endregion


      public static readonly EntityColumn ErrorTextEntityColumn = new EntityColumn(typeof(ContrlErrorCode), "ErrorText", typeof(String), false, false, false, DataSourceAccessType.ReadOnly);
      #endregion

      #endregion
   }
}
