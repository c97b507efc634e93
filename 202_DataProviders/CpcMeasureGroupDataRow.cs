/*
 * Gives a measure-group row typed access to its table's columns and to two child lists through the
 * persistence framework. Each public property first offers the call to GetInterceptor or
 * SetInterceptor, and only when that declines does the matching private Impl method run. The Impl
 * methods read or write the column through GetColumnValue or SetColumnValue. Column objects come
 * from TypedTable, so the row must belong to a CpcMeasureGroupDataTable. Static EntityColumn
 * fields describe the same four columns as framework metadata, and the relation properties fetch
 * children by EntityRelations keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    public abstract class CpcMeasureGroupDataRow : DeclarationBusinessObjectBase, IRdbEntity {

        /// <summary>
        /// The DataTable builds rows through a DataRowBuilder; the constructor is protected because
        /// the class is abstract and only a concrete subclass can be created.
        /// </summary>
        protected CpcMeasureGroupDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        

        /// <summary>
        /// Casting Table throws InvalidCastException if the row sits in any other table type, and
        /// every column property below relies on this cast.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public CpcMeasureGroupDataTable TypedTable {
          get {
            return (CpcMeasureGroupDataTable)Table;
          }
        }
        
        /// <summary>
        /// Returns the table type statically, so callers can learn it without holding a row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
          return typeof(CpcMeasureGroupDataTable);
        }
        

        #region Abstract and Virtual Members

        /// <summary>
        /// The base returns an empty string; derived types may override it to supply their own
        /// clause.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
          get {
            return "";
          }
        }

        /// <summary>
        /// Defaults to false here; derived types may override it.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
          get {
            return false;
          }
        }


        #endregion
        
        #region Relation Members (Dynamic Properties)
        /// <summary>
        /// The attribute name and the EntityRelations key used in GetCpcMeasuresListImpl are the
        /// same string; keep them in step when renaming either.
        /// </summary>
        [RelationProperty("CpcMeasureGroup_CpcMeasures", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CpcMeasures> CpcMeasuresList {
          get {
            ReadOnlyEntityList<CpcMeasures> __result;
            // If the interceptor supplies a value it is returned as is; otherwise the list is
            // loaded directly through the Impl method.
            if (GetInterceptor<ReadOnlyEntityList<CpcMeasures>>("CpcMeasuresList",
              new PropertyGetterCore<ReadOnlyEntityList<CpcMeasures>>(GetCpcMeasuresListImpl), out __result)) return __result;
            return GetCpcMeasuresListImpl();
          }
        }
        /// <summary>
        /// Children come back as a read-only list, so measures are not added or removed through
        /// this property.
        /// </summary>
        private ReadOnlyEntityList<CpcMeasures> GetCpcMeasuresListImpl() {
          return GetManagedChildren<CpcMeasures>(EntityRelations.CpcMeasureGroup_CpcMeasures);
        }
        /// <summary>
        /// Same pattern as CpcMeasuresList: the attribute name matches the EntityRelations key used
        /// in GetMeasurePreferenceCorrelationsImpl.
        /// </summary>
        [RelationProperty("CpcMeasureGroup_MeasurePreferenceCorrelation", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<MeasurePreferenceCorrelation> MeasurePreferenceCorrelations {
            get {
                ReadOnlyEntityList<MeasurePreferenceCorrelation> __result;
                if (GetInterceptor<ReadOnlyEntityList<MeasurePreferenceCorrelation>>("MeasurePreferenceCorrelations",
                  new PropertyGetterCore<ReadOnlyEntityList<MeasurePreferenceCorrelation>>(GetMeasurePreferenceCorrelationsImpl), out __result)) return __result;
                return GetMeasurePreferenceCorrelationsImpl();
            }
        }
        private ReadOnlyEntityList<MeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationsImpl() {
            return GetManagedChildren<MeasurePreferenceCorrelation>(EntityRelations.CpcMeasureGroup_MeasurePreferenceCorrelation);
        }
        #endregion

        #region Columns / Properties
        /// <summary>
        /// Declared against CpcMeasureGroup rather than this abstract type; its first flag is
        /// false, matching the false passed to GetColumnValue in GetCpcMeasureGroupIDImpl.
        /// </summary>
        public static readonly EntityColumn CpcMeasureGroupIDEntityColumn = new EntityColumn(typeof(CpcMeasureGroup), "CpcMeasureGroupID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcMeasureGroupIDColumn {
          get {
            return TypedTable.CpcMeasureGroupIDColumn;
          }
        }
        /// <summary>
        /// This property has no setter, unlike Code, Description and ModifiedOn.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcMeasureGroupID {
          get {
            System.Guid __result;
            if (GetInterceptor<System.Guid>("CpcMeasureGroupID",
              new PropertyGetterCore<System.Guid>(GetCpcMeasureGroupIDImpl), out __result)) return __result;
            return GetCpcMeasureGroupIDImpl();
          }
        }
        private System.Guid GetCpcMeasureGroupIDImpl() {
            // The result is cast straight to Guid, so the cast needs a Guid value stored in the
            // column.
            return ((System.Guid)(GetColumnValue(CpcMeasureGroupIDColumn, typeof(System.Guid), false)));
        }

        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(CpcMeasureGroup), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CodeColumn {
          get {
            return TypedTable.CodeColumn;
          }
        }
        /// <summary>
        /// The attribute records a five-character limit; the setter itself does no length check.
        /// </summary>
        [MaxTextLength(5), DBDataType(typeof(string))]
        public virtual string Code {
          get {
            string __result;
            if (GetInterceptor<string>("Code",
              new PropertyGetterCore<string>(GetCodeImpl), out __result)) return __result;
            return GetCodeImpl();
          }
          set {
            // SetInterceptor returns true when it has handled the write itself; only on false does
            // SetCodeImpl store the value, so the column is not written twice.
            if (!SetInterceptor<string>("Code", value,
              new PropertySetterCore<string>(SetCodeImpl))) {
                SetCodeImpl(value);
            }
          }
        }
        private string GetCodeImpl() {
            return ((string)(GetColumnValue(CodeColumn, typeof(string), false)));
        }
        private void SetCodeImpl(string value) {
            SetColumnValue(CodeColumn, value);
        }

        /// <summary>
        /// Unlike Code, this column is declared with the first flag true, and GetDescriptionImpl
        /// passes true to GetColumnValue to match.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CpcMeasureGroup), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
          get {
            return TypedTable.DescriptionColumn;
          }
        }
        /// <summary>
        /// The twenty-character limit is carried as an attribute only; the setter does not check
        /// it.
        /// </summary>
        [MaxTextLength(20), DBDataType(typeof(string))]
        public virtual string Description {
          get {
            string __result;
            if (GetInterceptor<string>("Description",
              new PropertyGetterCore<string>(GetDescriptionImpl), out __result)) return __result;
            return GetDescriptionImpl();
          }
          set {
            if (!SetInterceptor<string>("Description", value,
              new PropertySetterCore<string>(SetDescriptionImpl))) {
                SetDescriptionImpl(value);
            }
          }
        }
        private string GetDescriptionImpl() {
            return ((string)(GetColumnValue(DescriptionColumn, typeof(string), true)));
        }
        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }

        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CpcMeasureGroup), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
          get {
            return TypedTable.ModifiedOnColumn;
          }
        }
        /// <summary>
        /// Exposed as nullable DateTime, while DBDataType and the EntityColumn name plain DateTime.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn {
          get {
            System.DateTime? __result;
            if (GetInterceptor<System.DateTime?>("ModifiedOn",
              new PropertyGetterCore<System.DateTime?>(GetModifiedOnImpl), out __result)) return __result;
            return GetModifiedOnImpl();
          }
          set {
            if (!SetInterceptor<System.DateTime?>("ModifiedOn", value,
              new PropertySetterCore<System.DateTime?>(SetModifiedOnImpl))) {
                SetModifiedOnImpl(value);
            }
          }
        }
        private System.DateTime? GetModifiedOnImpl() {
            // GetColumnValue is asked for DateTime with the flag true, and the cast to DateTime?
            // turns a null result into null rather than throwing.
            return ((System.DateTime?)(GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true)));
        }
        private void SetModifiedOnImpl(System.DateTime? value) {
            // A null value is handed unchanged to SetColumnValue.
            SetColumnValue(ModifiedOnColumn, value);
        }
        #endregion
    }
}
