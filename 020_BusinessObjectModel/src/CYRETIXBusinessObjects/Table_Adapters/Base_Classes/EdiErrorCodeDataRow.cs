using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
 using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region EdiErrorCodeDataRow  

	/// <summary>
	/// <para>Represents data values for a row of type 'EdiErrorCode'. 
	/// </para><para>
	/// A 'DataRow' for the <see cref = "EdiErrorCodeDataTable"/> that
	/// can have a custom type assigned by being added to a <see cref = "EntityManager"/>.
	/// </para>
	/// </summary>
	[Serializable()]
	public abstract class EdiErrorCodeDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Initializes a new instance of the <see cref="EdiErrorCodeDataRow"/> class.
		/// </summary>
		protected EdiErrorCodeDataRow( DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		#region Table

		/// <summary>
		/// The <see cref="EdiErrorCodeDataTable"/> associated with this row -- it is just a typed version
		/// of the table property defined in the DataRow base class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new EdiErrorCodeDataTable TypedTable {
			get {return  (EdiErrorCodeDataTable) base.Table;}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(EdiErrorCodeDataTable);
		}
		#endregion

		#region SqlWhereClause

		/// <summary>
		/// Gets or sets the where clause to use with all queries executing against this particular type
		/// of row. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {	
			get { return ""; }
		}
		#endregion

		#region ForceSqlDistinct 

		/// <summary>
		/// Gets or sets whether tbe resulting SQL is forced to be a distinct query.
		/// </summary>
		/// <remarks>
		/// This is option is only forced under dynamic sql generation.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {	
			get { return false; }
		}
		#endregion

		#region EdiErrorCodeName


		#region EdiErrorCodeID

		/// <summary>
		/// Gets the columns associated with ediErrorCodeIDPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn EdiErrorCodeIDColumn {
			get { return TypedTable.EdiErrorCodeIDColumn;}
		}

        [DBDataType(typeof(Guid))]
		public virtual Guid EdiErrorCodeID {
			get {
              Guid valueAsT;
              if (GetInterceptor<Guid>("EdiErrorCodeID", 
                delegate() { return GetEdiErrorCodeIDImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetEdiErrorCodeIDImpl();
            }
		}
        private Guid GetEdiErrorCodeIDImpl() {
          return (Guid)base.GetColumnValue(EdiErrorCodeIDColumn, typeof(Guid), false);
        }
		#endregion
		#region ErrorCode

		/// <summary>
		/// Gets the columns associated with errorCodePropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ErrorCodeColumn {
			get { return TypedTable.ErrorCodeColumn;}
		}

		[MaxTextLength(3)]
        [DBDataType(typeof(String))]
		public virtual String ErrorCode {
			get {
              String valueAsT;
              if (GetInterceptor<String>("ErrorCode", 
                delegate() { return GetErrorCodeImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetErrorCodeImpl();
            }
			set {
              if (!SetInterceptor<String>("ErrorCode", value, delegate(String v) {SetErrorCodeImpl(v);})) {
                SetErrorCodeImpl(value);
              }
            }
		}
        private String GetErrorCodeImpl() {
          return (String)base.GetColumnValue(ErrorCodeColumn, typeof(String), true);
        }
        private void SetErrorCodeImpl(String value) {
          base.SetColumnValue(ErrorCodeColumn, value);
        }
		#endregion
		#region ErrorMessage

		/// <summary>
		/// Gets the columns associated with errorMessagePropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ErrorMessageColumn {
			get { return TypedTable.ErrorMessageColumn;}
		}

		[MaxTextLength(80)]
        [DBDataType(typeof(String))]
		public virtual String ErrorMessage {
			get {
              String valueAsT;
              if (GetInterceptor<String>("ErrorMessage", 
                delegate() { return GetErrorMessageImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetErrorMessageImpl();
            }
			set {
              if (!SetInterceptor<String>("ErrorMessage", value, delegate(String v) {SetErrorMessageImpl(v);})) {
                SetErrorMessageImpl(value);
              }
            }
		}
        private String GetErrorMessageImpl() {
          return (String)base.GetColumnValue(ErrorMessageColumn, typeof(String), true);
        }
        private void SetErrorMessageImpl(String value) {
          base.SetColumnValue(ErrorMessageColumn, value);
        }
		#endregion
		#endregion
		
		#region EntityColumns
		#region EdiErrorCode EntityColumns
		public static readonly EntityColumn EdiErrorCodeIDEntityColumn = 
			new EntityColumn(typeof(EdiErrorCode), "EdiErrorCodeID", /* FullName:EdiErrorCode.EdiErrorCodeID */ typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite); // Col:EdiErrorCodeID

		public static readonly EntityColumn ErrorCodeEntityColumn = 
			new EntityColumn(typeof(EdiErrorCode), "ErrorCode", /* FullName:EdiErrorCode.ErrorCode */ typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite); // Col:ErrorCode

		public static readonly EntityColumn ErrorMessageEntityColumn = 
			new EntityColumn(typeof(EdiErrorCode), "ErrorMessage", /* FullName:EdiErrorCode.ErrorMessage */ typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite); // Col:ErrorMessage

		#endregion
		#endregion

	}
	#endregion

} // BusinessObjectModel
