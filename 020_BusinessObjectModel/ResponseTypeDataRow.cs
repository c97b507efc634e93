/*
 * Supplies the abstract base row for ResponseType entities. It gives typed access to the owning
 * table, looks up four fixed ResponseType entities by key, loads the child SadResponse relation,
 * and exposes the ResponseTypeID, Code and Description columns. Each value property first hands
 * the call to GetInterceptor or SetInterceptor along with its private Impl method as a delegate.
 * Only when the interceptor does not handle the call does the property run the Impl directly,
 * which reads or writes the DataColumn supplied through TypedTable. The static EntityColumn fields
 * describe the same three columns by name and type without needing a row instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents a strongly named DataRow class.
    /// </summary>
    [Serializable] // DataRows are not usually serialized directly but we want to define it as serializable for inheriting classes.
    public abstract class ResponseTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
        /// <summary>
        /// Protected because the class is abstract; a derived row passes its DataRowBuilder
        /// straight to the base class.
        /// </summary>
        protected ResponseTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #region EntityEnum Table and Relation definitions

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public ResponseTypeDataTable TypedTable {
            // Direct cast, so a row held by a table of another type throws InvalidCastException
            // here, and every column property below goes through this cast.
            get { return (ResponseTypeDataTable) Table; }
        }
        /// <summary>
        /// Static, so callers can get the table type from the row type without creating a row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { return typeof(ResponseTypeDataTable); }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <summary>
        /// Virtual so a derived entity can override it; this base version always answers false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } }

    #endregion

        #region Query Methods

        /// <summary>
        /// Each lookup pair works the same way: the parameterless form passes
        /// PersistenceManager.DefaultManager, and the other builds a PrimaryKey for ResponseType
        /// from a fixed key string and asks the given manager for that entity.
        /// </summary>
        public static ResponseType ACC() { return ACC(PersistenceManager.DefaultManager); }
        public static ResponseType ACC(PersistenceManager pManager) {
            // The result is cast directly: if GetEntity returns null, null is returned, while an
            // entity of another type throws InvalidCastException.
            return (ResponseType) pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "b873c376-de1c-469c-98f5-9c9400cd1013", true));
        }
        public static ResponseType ERR() { return ERR(PersistenceManager.DefaultManager); }
        public static ResponseType ERR(PersistenceManager pManager) {
            return (ResponseType) pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "cadcc8bc-5f06-4194-a486-9c9400cd220f", true));
        }
        public static ResponseType OLD() { return OLD(PersistenceManager.DefaultManager); }
        public static ResponseType OLD(PersistenceManager pManager) {
            return (ResponseType) pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "7f23066b-b883-430a-9dcb-9d1e009a62bf", true));
        }
        public static ResponseType REP() { return REP(PersistenceManager.DefaultManager); }
        public static ResponseType REP(PersistenceManager pManager) {
            return (ResponseType) pManager.GetEntity(new PrimaryKey(typeof(ResponseType), "968f4203-6700-411d-8d84-9d5900e04e14", true));
        }
        #endregion

        #region Relation Properties

        [RelationProperty("ResponseType_SadResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SadResponse> SadResponses {
            get {
                ReadOnlyEntityList<SadResponse> result;
                // If an interceptor handles the read, its list is returned; otherwise the relation
                // is loaded through GetSadResponsesImpl.
                if (GetInterceptor<ReadOnlyEntityList<SadResponse>>("SadResponses", GetSadResponsesImpl, out result)) return result;
                return GetSadResponsesImpl();
            }
        }


        /// <summary>
        /// Loads the SadResponse children through the ResponseType_SadResponse relation named on
        /// the property's ChildQuery attribute.
        /// </summary>
        private ReadOnlyEntityList<SadResponse> GetSadResponsesImpl() {return GetManagedChildren<SadResponse>(EntityRelations.ResponseType_SadResponse); }
        #endregion

        #region Column Definitions
        /// <summary>
        /// Gets the DataColumn object that describes the schema for the ResponseType table's  entity column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ResponseTypeIDColumn { get { return TypedTable.ResponseTypeIDColumn; } }
        /// <summary>
        /// Describes the key column by name and type for code that has no row; the matching
        /// property below is read-only, unlike Code and Description.
        /// </summary>
        public static readonly EntityColumn ResponseTypeIDEntityColumn =
            new EntityColumn(typeof(ResponseType), "ResponseTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Gets the value of the ResponseType table's  entity column.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ResponseTypeID {
            get {
                System.Guid result;
                // The interceptor receives GetResponseTypeIDImpl as a delegate; when it returns
                // false, the column is read directly instead.
                if (GetInterceptor<System.Guid>("ResponseTypeID", GetResponseTypeIDImpl, out result)) return result;
                return GetResponseTypeIDImpl();
            }
        }

        private System.Guid GetResponseTypeIDImpl() {
            // Unboxes the column value as a Guid, so a value of any other type throws
            // InvalidCastException here.
            return (System.Guid)GetColumnValue(ResponseTypeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Gets the DataColumn object that describes the schema for the ResponseType table's  entity column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }
        public static readonly EntityColumn CodeEntityColumn =
            new EntityColumn(typeof(ResponseType), "Code", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Gets or sets the value of the ResponseType table's  entity column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(3)]
        public virtual string Code {
            get {
                string result;
                if (GetInterceptor<string>("Code", GetCodeImpl, out result)) return result;
                return GetCodeImpl();
            }
            // SetInterceptor returns true when it has handled the write; only on false does
            // SetCodeImpl store the value in the column.
            set { if (!SetInterceptor<string>("Code", value, SetCodeImpl)) SetCodeImpl(value); }
        }

        private string GetCodeImpl() {
            return (string)GetColumnValue(CodeColumn, typeof(string), false);
        }

        private void SetCodeImpl(string value) {
            SetColumnValue(CodeColumn, value);
        }

        /// <summary>
        /// Gets the DataColumn object that describes the schema for the ResponseType table's  entity column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
        /// <summary>
        /// Like the other two descriptors, this is declared against ResponseType rather than
        /// against this abstract class.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn =
            new EntityColumn(typeof(ResponseType), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Gets or sets the value of the ResponseType table's  entity column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(50)]
        public virtual string Description {
            get {
                string result;
                if (GetInterceptor<string>("Description", GetDescriptionImpl, out result)) return result;
                return GetDescriptionImpl();
            }
            set { if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value); }
        }

        private string GetDescriptionImpl() {
            // Unlike the ResponseTypeID and Code reads, this passes true as the last argument, the
            // same flag that is set true only on DescriptionEntityColumn.
            return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
        }

        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }

        #endregion
    }
}
