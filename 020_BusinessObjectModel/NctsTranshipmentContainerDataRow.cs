/*
 * Defines the abstract typed row behind NctsTranshipmentContainer, giving property access to its
 * three columns and to its parent NctsTranshipment. Each property getter first offers the read to
 * GetInterceptor and falls back to its private Impl method only when the interceptor returns
 * false. Setters likewise call their Impl only when SetInterceptor returns false. Column objects
 * are not held here but fetched from the owning table through TypedTable, so a row must belong to
 * a NctsTranshipmentContainerDataTable. The parent link is stored in the NctsTranshipmentID
 * column, which both the NctsTranshipment and NctsTranshipmentID properties read and write.
 */
using System;
using System.Linq;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	    /// <summary>
	    /// The typed data row which contains properties based on
	    /// the table columns in the database table.
	    /// </summary>
	    
        [System.Serializable()]
        public abstract class NctsTranshipmentContainerDataRow : CYRETIXBusinessObject, IRdbEntity {
         
            /// <summary>
            /// This is the only constructor, so the concrete NctsTranshipmentContainer row that the
            /// data table creates in NewRowFromBuilder passes its DataRowBuilder through here.
            /// </summary>
            protected NctsTranshipmentContainerDataRow(System.Data.DataRowBuilder pRowBuilder) 
                : base(pRowBuilder) {
            }

		    #region Public properties
		    /// <summary>
		    /// Strongly typed access to the underlying DataRow
		    /// </summary>
		    [FensaFen.Util.BindingBrowsable(false)]
		    [EditorBrowsable(EditorBrowsableState.Advanced)]
		    public NctsTranshipmentContainerDataTable TypedTable {
			    get {
				    // The cast throws InvalidCastException if this row sits in a table of another
				    // type, and every column property below depends on it.
				    return ((NctsTranshipmentContainerDataTable)(this.Table));
			    }
		    }
		
		    [EditorBrowsable(EditorBrowsableState.Advanced)]
		    public static System.Type GetTableType() {
			    return typeof(NctsTranshipmentContainerDataTable);
		    }
		
		    #region SqlWhereClause
		    /// <summary>
		    /// Get the additional sql where clause that is applied after the sql generated from the criteria.
		    /// </summary>
		     [FensaFen.Util.BindingBrowsable(false)]
		     [EditorBrowsable(EditorBrowsableState.Advanced)]
		     public virtual string SqlWhereClause {
			    get {
				    return "";
			    }
		    }
		    #endregion
		
		    #region ForceSqlDistinct
		    /// <summary>
		    /// Gets whether to force the sql distinct option when this type is the root of a query.
		    /// </summary>
		     [FensaFen.Util.BindingBrowsable(false)]
		     [EditorBrowsable(EditorBrowsableState.Advanced)]
		     public virtual bool ForceSqlDistinct {
			     get {
				     return false;
			     }
		    }
		    #endregion
		
		    #region NctsTranshipment property
		
            [RelationProperty("NctsTranshipment_NctsTranshipmentContainer", FensaFen.Persistence.QueryDirection.ParentQuery)]
		    public virtual NctsTranshipment NctsTranshipment {
			    get {
                    NctsTranshipment value;
                    // A true result means the interceptor supplied value itself, with
                    // GetNctsTranshipmentImpl passed in as a delegate; a false result falls back
                    // to calling that lookup directly.
                    if (this.GetInterceptor<NctsTranshipment>("NctsTranshipment", GetNctsTranshipmentImpl, out value))
                        return value;
                    return GetNctsTranshipmentImpl();
			    }
			    set {
                    // SetInterceptor returns true when it handled the assignment; only on false is
                    // SetNctsTranshipmentImpl called from here.
                    if (!this.SetInterceptor<NctsTranshipment>("NctsTranshipment", value, SetNctsTranshipmentImpl))
                        SetNctsTranshipmentImpl(value);
			    }
		    }
        private NctsTranshipment GetNctsTranshipmentImpl() {
            // Looks up the parent through the NctsTranshipment_NctsTranshipmentContainer relation,
            // using the persistence manager's default query strategy, so the result follows
            // whatever strategy that manager holds.
            return GetParent<NctsTranshipment>(EntityRelations.NctsTranshipment_NctsTranshipmentContainer, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetNctsTranshipmentImpl(NctsTranshipment value) {
            // Assigning null clears the foreign key column. Otherwise the parent's
            // NctsTranshipmentID column value is copied into this row's NctsTranshipmentID column.
            if ((value == null)) {
                SetNull(this.NctsTranshipmentIDColumn);
            }
            else {
                SetColumnValue(this.NctsTranshipmentIDColumn, value, value.NctsTranshipmentIDColumn);
            }
            // Raised on both branches, and it names the relation property rather than the
            // NctsTranshipmentID column that actually changed.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsTranshipment"));
        }
		    #endregion

		    #region NctsTranshipmentContainerID
		    /// <summary>
		    /// Strongly typed access to the table column with a column name 'NctsTranshipmentContainerID'.
		    /// </summary>
		     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		     [FensaFen.Util.BindingBrowsable(false)]
		    public virtual System.Data.DataColumn NctsTranshipmentContainerIDColumn {
			    get {
                    return this.TypedTable.NctsTranshipmentContainerIDColumn;
			    }
		    }
		
		    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsTranshipmentContainerID {
			    get {
                    Guid value;
                    if (this.GetInterceptor<Guid>("NctsTranshipmentContainerID", GetNctsTranshipmentContainerIDImpl, out value))
                        return value;
                    return GetNctsTranshipmentContainerIDImpl();
			    }
		    }
        private System.Guid GetNctsTranshipmentContainerIDImpl() {
            // The returned object is unboxed to Guid, so the column must yield a Guid when read; a
            // null result would throw at this cast.
            return (Guid)this.GetColumnValue(this.NctsTranshipmentContainerIDColumn, typeof(System.Guid), false);
        }
		    #endregion

		    #region NctsTranshipmentID
		    /// <summary>
		    /// Strongly typed access to the table column with a column name 'NctsTranshipmentID'.
		    /// </summary>
		     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		     [FensaFen.Util.BindingBrowsable(false)]
		    public virtual System.Data.DataColumn NctsTranshipmentIDColumn {
			    get {
                    return this.TypedTable.NctsTranshipmentIDColumn;
			    }
		    }
		
		    [FensaFen.Util.DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsTranshipmentID {
			    get {
                    Guid value;
                    if (this.GetInterceptor<Guid>("NctsTranshipmentID", GetNctsTranshipmentIDImpl, out value))
                        return value;
                    return GetNctsTranshipmentIDImpl();
			    }
			    set {
                    if (!this.SetInterceptor<Guid>("NctsTranshipmentID", value, SetNctsTranshipmentIDImpl))
                        SetNctsTranshipmentIDImpl(value);
			    }
		    }
        private System.Guid GetNctsTranshipmentIDImpl() {
            return (Guid)this.GetColumnValue(this.NctsTranshipmentIDColumn, typeof(System.Guid), false);
        }
        private void SetNctsTranshipmentIDImpl(Guid value) {
			// This method writes the key directly and raises no PropertyChanged event for
			// NctsTranshipment itself, unlike SetNctsTranshipmentImpl.
			this.SetColumnValue(this.NctsTranshipmentIDColumn, value);
        }
		    #endregion

		    #region ContainerNumber
		    /// <summary>
		    /// Strongly typed access to the table column with a column name 'ContainerNumber'.
		    /// </summary>
		     [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		     [FensaFen.Util.BindingBrowsable(false)]
		    public virtual System.Data.DataColumn ContainerNumberColumn {
			    get {
                    return this.TypedTable.ContainerNumberColumn;
			    }
		    }
		
		    /// <summary>
		    /// MaxTextLength(17) records a 17-character limit for this text; the setter below does
		    /// not check the length itself.
		    /// </summary>
		    [FensaFen.Util.DBDataType(typeof(System.String))]
		     [FensaFen.Util.MaxTextLength(17)]
    public virtual string ContainerNumber {
			    get {
                    string value;
                    if (this.GetInterceptor<string>("ContainerNumber", GetContainerNumberImpl, out value))
                        return value;
                    return GetContainerNumberImpl();
			    }
			    set {
                    if (!this.SetInterceptor<string>("ContainerNumber", value, SetContainerNumberImpl))
                        SetContainerNumberImpl(value);
			    }
		    }
        private string GetContainerNumberImpl() {
            // A cast to string lets a null result pass through as null rather than throwing,
            // unlike the Guid getters.
            return (System.String)this.GetColumnValue(this.ContainerNumberColumn, typeof(System.String), false);
        }
        private void SetContainerNumberImpl(string value) {
			this.SetColumnValue(this.ContainerNumberColumn, value);
        }
		    #endregion

		    #endregion

            #region EntityColumn objects
	        /// <summary>
	        /// Gets the EntityColumn object for the NctsTranshipmentContainerID property.
	        /// </summary>
	        public static readonly FensaFen.Persistence.EntityColumn NctsTranshipmentContainerIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsTranshipmentContainer), "NctsTranshipmentContainerID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

	        /// <summary>
	        /// Gets the EntityColumn object for the NctsTranshipmentID property.
	        /// </summary>
	        public static readonly FensaFen.Persistence.EntityColumn NctsTranshipmentIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsTranshipmentContainer), "NctsTranshipmentID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

	        /// <summary>
	        /// Gets the EntityColumn object for the ContainerNumber property.
	        /// </summary>
	        public static readonly FensaFen.Persistence.EntityColumn ContainerNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(NctsTranshipmentContainer), "ContainerNumber", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		      
            #endregion
    }

}
