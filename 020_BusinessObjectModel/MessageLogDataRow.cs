/*
 * Exposes one row of the MessageLog data table as typed properties, each backed by a DataColumn
 * that the row fetches from its MessageLogDataTable through TypedTable. Every value property first
 * offers the read or write to GetInterceptor or SetInterceptor, passing the property name as a key
 * and a delegate over a private Impl method. When the interceptor returns false, the property
 * calls that Impl method itself. The Impl methods do the actual conversion through the base
 * class's GetColumnValue and SetColumnValue. A block of static EntityColumn descriptors at the end
 * lists the same columns again, with their CLR types and flags, for the persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a row of the 'MessageLog' table.
	/// </summary>
	[Serializable()]
	public abstract class MessageLogDataRow: CYRETIXBusinessObject, IRdbEntity  {
    #region Constructor

		/// <summary>
		/// Rows are created by the DataTable machinery, which supplies the DataRowBuilder; it is
		/// handed unchanged to the base row. Because the class is abstract and the constructor
		/// protected, only a derived row type can be instantiated.
		/// </summary>
		protected MessageLogDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion // Constructor
        #region Entity Cast Property
		/// <summary>
		/// Hides the base TypedTable and casts the untyped Table to MessageLogDataTable so the
		/// column accessors below can reach its named columns. The cast throws InvalidCastException
		/// if the row belongs to a table of any other type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
		public new MessageLogDataTable TypedTable {
			get {
				return (MessageLogDataTable)Table;
			}
		}
		#endregion // Entity Cast Property

		#region Get Table Type

		/// <summary>
		/// Static, so callers can learn the concrete table type without a row instance. The new
		/// modifier hides the base class's static method of the same name rather than overriding
		/// it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		new public static Type GetTableType() {
			return typeof(MessageLogDataTable);
		}
		#endregion // Get Table Type
        #region Base Row and Table Properties
		/// <summary>
		/// Returns an empty string at this level. Being virtual, a derived row type can supply its
		/// own clause. The attributes hide it from designers and data binding.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}

		/// <summary>
		/// Defaults to false. A derived row can override it, like SqlWhereClause, to change the SQL
		/// the persistence layer builds for this row type.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		} // ForceSqlDistinct
        #endregion // Base Row and Table Properties
        #region Column Accessors

        #region IdColumn
		/// <summary>
		/// Each XColumn accessor asks the typed table for its column on every call instead of
		/// caching it in a field. The returned DataColumn therefore always belongs to the table
		/// that currently owns the row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IdColumn {
			get {
				return TypedTable.IdColumn;
			}
		} // IdColumn

		/// <summary>
		/// Id is public and read-only: it has no setter, so row code can only read it. It is also
		/// the only column whose EntityColumn descriptor passes true as the fifth argument.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid Id {
			get {
				System.Guid value;
				// GetInterceptor receives the key "Id" and a delegate that would call GetIdImpl.
				// If it returns true, its out value is the result. Otherwise the line after the
				// block reads the column directly. Each key string equals its property's name, so
				// renaming a property means renaming its key too.
				if (this.GetInterceptor<System.Guid>("Id", delegate { return GetIdImpl(); }, out value))
				{
				    return value;
				}
				return GetIdImpl();   
			}
		} // Id
		private System.Guid GetIdImpl() {
			// The third argument is false here, matching the fourth argument of IdEntityColumn.
			// The result is unboxed straight to Guid. The same true/false pairing between getter
			// and descriptor holds for every column in this class.
			return (System.Guid)this.GetColumnValue(this.IdColumn, typeof(System.Guid), false);
		}
		#endregion // Id

		#region MessageIdColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MessageIdColumn {
			get {
				return TypedTable.MessageIdColumn;
			}
		} // MessageIdColumn

        /// <summary>
        /// MessageId is public, an Int32 and read-only like Id. It is the only column whose
        /// descriptor passes true as the sixth argument.
        /// </summary>
        [DBDataType(typeof(System.Int32))]
		public virtual System.Int32 MessageId {
			get {
				System.Int32 value;
				if (this.GetInterceptor<System.Int32>("MessageId", delegate { return GetMessageIdImpl(); }, out value))
				{
				    return value;   
				}
				return GetMessageIdImpl();   
			}
		} // MessageId
		private System.Int32 GetMessageIdImpl() {
			// Reads with the flag false, matching MessageIdEntityColumn, and unboxes the result to
			// Int32.
			return (System.Int32)this.GetColumnValue(this.MessageIdColumn, typeof(System.Int32), false);
		}
		#endregion // MessageId

		#region InternalOriginalMessageIdColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalOriginalMessageIdColumn {
			get {
				return TypedTable.InternalOriginalMessageIdColumn;
			}
		} // InternalOriginalMessageIdColumn

        /// <summary>
        /// The string columns carry a MaxTextLength attribute next to DBDataType. Here the limit is
        /// 50 characters; other columns below use 3, 256 or int.MaxValue.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalOriginalMessageId {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalOriginalMessageId", delegate { return GetInternalOriginalMessageIdImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalOriginalMessageIdImpl();
			}
			set {
				// SetInterceptor receives the key, the new value and a delegate that would store
				// it. When it returns false, the setter calls SetInternalOriginalMessageIdImpl
				// itself, so a false result still ends in a write to the column. Every setter in
				// this class follows the same shape.
				if (!this.SetInterceptor<System.String>("InternalOriginalMessageId", value, delegate(System.String newValue) { SetInternalOriginalMessageIdImpl(newValue); }))
				{
				    SetInternalOriginalMessageIdImpl(value);   
				}
			}
		} // InternalOriginalMessageId
		private System.String GetInternalOriginalMessageIdImpl() {
			// The flag is true, as in InternalOriginalMessageIdEntityColumn. The cast to string
			// also accepts a null result.
			return (System.String)this.GetColumnValue(this.InternalOriginalMessageIdColumn, typeof(System.String), true);
		}
		private void SetInternalOriginalMessageIdImpl(System.String pValue) {
			// The value goes to SetColumnValue exactly as given, null included. Any length check
			// against MaxTextLength is left to that method or to its callers.
			this.SetColumnValue(this.InternalOriginalMessageIdColumn, pValue);
		}
		#endregion // InternalOriginalMessageId

		#region InternalDirectionColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalDirectionColumn {
			get {
				return TypedTable.InternalDirectionColumn;
			}
		} // InternalDirectionColumn

        /// <summary>
        /// Has a limit of 3 characters, the shortest of all the string columns. Its getter and
        /// descriptor both use false for the nullable flag.
        /// </summary>
        [MaxTextLength(3)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalDirection {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalDirection", delegate { return GetInternalDirectionImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalDirectionImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalDirection", value, delegate(System.String newValue) { SetInternalDirectionImpl(newValue); }))
				{
				    SetInternalDirectionImpl(value);   
				}
			}
		} // InternalDirection
		private System.String GetInternalDirectionImpl() {
			// Reads with false, the same as InternalDirectionEntityColumn.
			return (System.String)this.GetColumnValue(this.InternalDirectionColumn, typeof(System.String), false);
		}
		private void SetInternalDirectionImpl(System.String pValue) {
			this.SetColumnValue(this.InternalDirectionColumn, pValue);
		}
		#endregion // InternalDirection

		#region InternalGatewayColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalGatewayColumn {
			get {
				return TypedTable.InternalGatewayColumn;
			}
		} // InternalGatewayColumn

        /// <summary>
        /// A string of up to 50 characters, read with the nullable flag set to true.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalGateway {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalGateway", delegate { return GetInternalGatewayImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalGatewayImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalGateway", value, delegate(System.String newValue) { SetInternalGatewayImpl(newValue); }))
				{
				    SetInternalGatewayImpl(value);   
				}
			}
		} // InternalGateway
		private System.String GetInternalGatewayImpl() {
			// Reads with true, matching InternalGatewayEntityColumn.
			return (System.String)this.GetColumnValue(this.InternalGatewayColumn, typeof(System.String), true);
		}
		private void SetInternalGatewayImpl(System.String pValue) {
			this.SetColumnValue(this.InternalGatewayColumn, pValue);
		}
		#endregion // InternalGateway

		#region InternalProcessUriColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalProcessUriColumn {
			get {
				return TypedTable.InternalProcessUriColumn;
			}
		} // InternalProcessUriColumn

        /// <summary>
        /// A string of up to 50 characters whose getter and descriptor both use false, like
        /// InternalDirection and InternalState.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalProcessUri {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalProcessUri", delegate { return GetInternalProcessUriImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalProcessUriImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalProcessUri", value, delegate(System.String newValue) { SetInternalProcessUriImpl(newValue); }))
				{
				    SetInternalProcessUriImpl(value);   
				}
			}
		} // InternalProcessUri
		private System.String GetInternalProcessUriImpl() {
			// Reads with false, matching InternalProcessUriEntityColumn.
			return (System.String)this.GetColumnValue(this.InternalProcessUriColumn, typeof(System.String), false);
		}
		private void SetInternalProcessUriImpl(System.String pValue) {
			this.SetColumnValue(this.InternalProcessUriColumn, pValue);
		}
		#endregion // InternalProcessUri

		#region InternalMessageTypeColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalMessageTypeColumn {
			get {
				return TypedTable.InternalMessageTypeColumn;
			}
		} // InternalMessageTypeColumn

        /// <summary>
        /// A string of up to 50 characters, read with the flag set to true.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalMessageType {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalMessageType", delegate { return GetInternalMessageTypeImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalMessageTypeImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalMessageType", value, delegate(System.String newValue) { SetInternalMessageTypeImpl(newValue); }))
				{
				    SetInternalMessageTypeImpl(value);   
				}
			}
		} // InternalMessageType
		private System.String GetInternalMessageTypeImpl() {
			return (System.String)this.GetColumnValue(this.InternalMessageTypeColumn, typeof(System.String), true);
		}
		private void SetInternalMessageTypeImpl(System.String pValue) {
			this.SetColumnValue(this.InternalMessageTypeColumn, pValue);
		}
		#endregion // InternalMessageType

		#region InternalRecipientColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalRecipientColumn {
			get {
				return TypedTable.InternalRecipientColumn;
			}
		} // InternalRecipientColumn

        /// <summary>
        /// A string of up to 50 characters with the flag set to true. The interceptor key is
        /// "InternalRecipient".
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalRecipient {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalRecipient", delegate { return GetInternalRecipientImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalRecipientImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalRecipient", value, delegate(System.String newValue) { SetInternalRecipientImpl(newValue); }))
				{
				    SetInternalRecipientImpl(value);   
				}
			}
		} // InternalRecipient
		private System.String GetInternalRecipientImpl() {
			return (System.String)this.GetColumnValue(this.InternalRecipientColumn, typeof(System.String), true);
		}
		private void SetInternalRecipientImpl(System.String pValue) {
			this.SetColumnValue(this.InternalRecipientColumn, pValue);
		}
		#endregion // InternalRecipient

		#region InternalSenderColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalSenderColumn {
			get {
				return TypedTable.InternalSenderColumn;
			}
		} // InternalSenderColumn

        /// <summary>
        /// A string of up to 50 characters with the flag set to true. The interceptor key is
        /// "InternalSender".
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalSender {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalSender", delegate { return GetInternalSenderImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalSenderImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalSender", value, delegate(System.String newValue) { SetInternalSenderImpl(newValue); }))
				{
				    SetInternalSenderImpl(value);   
				}
			}
		} // InternalSender
		private System.String GetInternalSenderImpl() {
			return (System.String)this.GetColumnValue(this.InternalSenderColumn, typeof(System.String), true);
		}
		private void SetInternalSenderImpl(System.String pValue) {
			this.SetColumnValue(this.InternalSenderColumn, pValue);
		}
		#endregion // InternalSender

		#region InternalMessageColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalMessageColumn {
			get {
				return TypedTable.InternalMessageColumn;
			}
		} // InternalMessageColumn

        /// <summary>
        /// The limit 2147483647 equals int.MaxValue, so this attribute sets no practical bound
        /// below the largest possible string length. InternalMessage is the only column with this
        /// limit.
        /// </summary>
        [MaxTextLength(2147483647)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalMessage {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalMessage", delegate { return GetInternalMessageImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalMessageImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalMessage", value, delegate(System.String newValue) { SetInternalMessageImpl(newValue); }))
				{
				    SetInternalMessageImpl(value);   
				}
			}
		} // InternalMessage
		private System.String GetInternalMessageImpl() {
			// Reads with true, matching InternalMessageEntityColumn. The entire text is returned
			// as a single string.
			return (System.String)this.GetColumnValue(this.InternalMessageColumn, typeof(System.String), true);
		}
		private void SetInternalMessageImpl(System.String pValue) {
			this.SetColumnValue(this.InternalMessageColumn, pValue);
		}
		#endregion // InternalMessage

		#region InternalCharacterSetColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalCharacterSetColumn {
			get {
				return TypedTable.InternalCharacterSetColumn;
			}
		} // InternalCharacterSetColumn

        /// <summary>
        /// A string of up to 50 characters, read with the flag set to true.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalCharacterSet {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalCharacterSet", delegate { return GetInternalCharacterSetImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalCharacterSetImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalCharacterSet", value, delegate(System.String newValue) { SetInternalCharacterSetImpl(newValue); }))
				{
				    SetInternalCharacterSetImpl(value);   
				}
			}
		} // InternalCharacterSet
		private System.String GetInternalCharacterSetImpl() {
			return (System.String)this.GetColumnValue(this.InternalCharacterSetColumn, typeof(System.String), true);
		}
		private void SetInternalCharacterSetImpl(System.String pValue) {
			this.SetColumnValue(this.InternalCharacterSetColumn, pValue);
		}
		#endregion // InternalCharacterSet

		#region InternalUserIdColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalUserIdColumn {
			get {
				return TypedTable.InternalUserIdColumn;
			}
		} // InternalUserIdColumn

        /// <summary>
        /// The property type is Guid?, but DBDataType names the underlying Guid. The nullable form
        /// exists only on the property side.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
		internal virtual System.Guid? InternalUserId {
			get {
				System.Guid? value;
				if (this.GetInterceptor<System.Guid?>("InternalUserId", delegate { return GetInternalUserIdImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalUserIdImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid?>("InternalUserId", value, delegate(System.Guid? newValue) { SetInternalUserIdImpl(newValue); }))
				{
				    SetInternalUserIdImpl(value);   
				}
			}
		} // InternalUserId
		private System.Guid? GetInternalUserIdImpl() {
			// Passes typeof(Guid) rather than Guid? to GetColumnValue and then casts the object
			// result to Guid?. In C# that cast accepts both a boxed Guid and null, so one
			// conversion covers both cases.
			return (System.Guid?)this.GetColumnValue(this.InternalUserIdColumn, typeof(System.Guid), true);
		}
		private void SetInternalUserIdImpl(System.Guid? pValue) {
			// Boxing a Guid? that has no value yields a null reference. SetColumnValue therefore
			// receives null, not a Guid, when the property is cleared.
			this.SetColumnValue(this.InternalUserIdColumn, pValue);
		}
		#endregion // InternalUserId

		#region InternalEntityIdColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalEntityIdColumn {
			get {
				return TypedTable.InternalEntityIdColumn;
			}
		} // InternalEntityIdColumn

        /// <summary>
        /// Works the same way as InternalUserId: a Guid? property, Guid in DBDataType and
        /// descriptor, and the flag set to true.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
		internal virtual System.Guid? InternalEntityId {
			get {
				System.Guid? value;
				if (this.GetInterceptor<System.Guid?>("InternalEntityId", delegate { return GetInternalEntityIdImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalEntityIdImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid?>("InternalEntityId", value, delegate(System.Guid? newValue) { SetInternalEntityIdImpl(newValue); }))
				{
				    SetInternalEntityIdImpl(value);   
				}
			}
		} // InternalEntityId
		private System.Guid? GetInternalEntityIdImpl() {
			// The same underlying-type read and nullable cast as GetInternalUserIdImpl.
			return (System.Guid?)this.GetColumnValue(this.InternalEntityIdColumn, typeof(System.Guid), true);
		}
		private void SetInternalEntityIdImpl(System.Guid? pValue) {
			this.SetColumnValue(this.InternalEntityIdColumn, pValue);
		}
		#endregion // InternalEntityId

		#region InternalEntityTypeColumn
		/// <summary>
		/// Unlike the other Internal column accessors, this one and the value property below are
		/// public, not internal.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InternalEntityTypeColumn {
			get {
				return TypedTable.InternalEntityTypeColumn;
			}
		} // InternalEntityTypeColumn

        /// <summary>
        /// Limited to 256 characters and public, unlike its internal siblings. It is read with the
        /// flag set to true.
        /// </summary>
        [MaxTextLength(256)]
        [DBDataType(typeof(System.String))]
		public virtual System.String InternalEntityType {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalEntityType", delegate { return GetInternalEntityTypeImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalEntityTypeImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalEntityType", value, delegate(System.String newValue) { SetInternalEntityTypeImpl(newValue); }))
				{
				    SetInternalEntityTypeImpl(value);   
				}
			}
		} // InternalEntityType
		private System.String GetInternalEntityTypeImpl() {
			// Reads with true, matching InternalEntityTypeEntityColumn.
			return (System.String)this.GetColumnValue(this.InternalEntityTypeColumn, typeof(System.String), true);
		}
		private void SetInternalEntityTypeImpl(System.String pValue) {
			this.SetColumnValue(this.InternalEntityTypeColumn, pValue);
		}
		#endregion // InternalEntityType

		#region InternalWorkflowInstanceIdColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalWorkflowInstanceIdColumn {
			get {
				return TypedTable.InternalWorkflowInstanceIdColumn;
			}
		} // InternalWorkflowInstanceIdColumn

        /// <summary>
        /// A third Guid? column, with the same nullable handling as InternalUserId and
        /// InternalEntityId.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
		internal virtual System.Guid? InternalWorkflowInstanceId {
			get {
				System.Guid? value;
				if (this.GetInterceptor<System.Guid?>("InternalWorkflowInstanceId", delegate { return GetInternalWorkflowInstanceIdImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalWorkflowInstanceIdImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid?>("InternalWorkflowInstanceId", value, delegate(System.Guid? newValue) { SetInternalWorkflowInstanceIdImpl(newValue); }))
				{
				    SetInternalWorkflowInstanceIdImpl(value);   
				}
			}
		} // InternalWorkflowInstanceId
		private System.Guid? GetInternalWorkflowInstanceIdImpl() {
			// Passes typeof(Guid) and casts the result to Guid?. A null result comes back as a
			// Guid? without a value.
			return (System.Guid?)this.GetColumnValue(this.InternalWorkflowInstanceIdColumn, typeof(System.Guid), true);
		}
		private void SetInternalWorkflowInstanceIdImpl(System.Guid? pValue) {
			this.SetColumnValue(this.InternalWorkflowInstanceIdColumn, pValue);
		}
		#endregion // InternalWorkflowInstanceId

		#region InternalStateColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalStateColumn {
			get {
				return TypedTable.InternalStateColumn;
			}
		} // InternalStateColumn

        /// <summary>
        /// A string of up to 50 characters whose getter passes false, matching
        /// InternalStateEntityColumn.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
		internal virtual System.String InternalState {
			get {
				System.String value;
				if (this.GetInterceptor<System.String>("InternalState", delegate { return GetInternalStateImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalStateImpl();
			}
			set {
				if (!this.SetInterceptor<System.String>("InternalState", value, delegate(System.String newValue) { SetInternalStateImpl(newValue); }))
				{
				    SetInternalStateImpl(value);   
				}
			}
		} // InternalState
		private System.String GetInternalStateImpl() {
			// Reads with false. As with the other false-flag columns, the descriptor agrees.
			return (System.String)this.GetColumnValue(this.InternalStateColumn, typeof(System.String), false);
		}
		private void SetInternalStateImpl(System.String pValue) {
			this.SetColumnValue(this.InternalStateColumn, pValue);
		}
		#endregion // InternalState

		#region InternalCreatedOnColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalCreatedOnColumn {
			get {
				return TypedTable.InternalCreatedOnColumn;
			}
		} // InternalCreatedOnColumn

        /// <summary>
        /// CreatedOn is a plain DateTime, not nullable. Its getter and descriptor both use false.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
		internal virtual System.DateTime InternalCreatedOn {
			get {
				System.DateTime value;
				if (this.GetInterceptor<System.DateTime>("InternalCreatedOn", delegate { return GetInternalCreatedOnImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalCreatedOnImpl();
			}
			set {
				if (!this.SetInterceptor<System.DateTime>("InternalCreatedOn", value, delegate(System.DateTime newValue) { SetInternalCreatedOnImpl(newValue); }))
				{
				    SetInternalCreatedOnImpl(value);   
				}
			}
		} // InternalCreatedOn
		private System.DateTime GetInternalCreatedOnImpl() {
			// Unboxes the result straight to DateTime, so this getter depends on GetColumnValue
			// returning a boxed DateTime for this column.
			return (System.DateTime)this.GetColumnValue(this.InternalCreatedOnColumn, typeof(System.DateTime), false);
		}
		private void SetInternalCreatedOnImpl(System.DateTime pValue) {
			this.SetColumnValue(this.InternalCreatedOnColumn, pValue);
		}
		#endregion // InternalCreatedOn

		#region InternalModifiedOnColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalModifiedOnColumn {
			get {
				return TypedTable.InternalModifiedOnColumn;
			}
		} // InternalModifiedOnColumn

        /// <summary>
        /// Has the same shape as InternalCreatedOn: a non-nullable DateTime read with false.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
		internal virtual System.DateTime InternalModifiedOn {
			get {
				System.DateTime value;
				if (this.GetInterceptor<System.DateTime>("InternalModifiedOn", delegate { return GetInternalModifiedOnImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalModifiedOnImpl();
			}
			set {
				if (!this.SetInterceptor<System.DateTime>("InternalModifiedOn", value, delegate(System.DateTime newValue) { SetInternalModifiedOnImpl(newValue); }))
				{
				    SetInternalModifiedOnImpl(value);   
				}
			}
		} // InternalModifiedOn
		private System.DateTime GetInternalModifiedOnImpl() {
			// Reads with false and unboxes to DateTime, just like GetInternalCreatedOnImpl.
			return (System.DateTime)this.GetColumnValue(this.InternalModifiedOnColumn, typeof(System.DateTime), false);
		}
		private void SetInternalModifiedOnImpl(System.DateTime pValue) {
			this.SetColumnValue(this.InternalModifiedOnColumn, pValue);
		}
		#endregion // InternalModifiedOn
		
		#region InternalSentOnColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn InternalSentOnColumn {
			get {
				return TypedTable.InternalSentOnColumn;
			}
		} // InternalSentOnColumn

		/// <summary>
		/// The only nullable DateTime column. It is read with true, and DBDataType names the
		/// underlying DateTime.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		internal virtual System.DateTime? InternalSentOn {
			get {
				System.DateTime? value;
				if (this.GetInterceptor<System.DateTime?>("InternalSentOn", delegate { return GetInternalSentOnImpl(); }, out value))
				{
				    return value;
				}
				return GetInternalSentOnImpl();
			}
			set {
				if (!this.SetInterceptor<System.DateTime?>("InternalSentOn", value, delegate(System.DateTime? newValue) { SetInternalSentOnImpl(newValue); }))
				{
				    SetInternalSentOnImpl(value);   
				}
			}
		} // InternalSentOn
		private System.DateTime? GetInternalSentOnImpl() {
			// Passes typeof(DateTime) and casts to DateTime?, the same pattern the Guid? columns
			// use.
			return (System.DateTime?)this.GetColumnValue(this.InternalSentOnColumn, typeof(System.DateTime), true);
		}
		private void SetInternalSentOnImpl(System.DateTime? pValue) {
			// A DateTime? without a value boxes to null, so clearing the property passes null to
			// SetColumnValue.
			this.SetColumnValue(this.InternalSentOnColumn, pValue);
		}
		#endregion // InternalSentOn

		/// <summary>
		/// These static readonly descriptors are created once, when the type is initialized, and
		/// shared by every row. Each one names the MessageLog type, the column name, the CLR type
		/// and three flags, and every one uses DataSourceAccessType.ReadWrite. Id is the only
		/// descriptor with true as the fifth argument.
		/// </summary>
		public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(MessageLog), "Id", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// MessageId is the only descriptor with true as the sixth argument. Its fourth argument is
		/// false, like its getter's flag.
		/// </summary>
		public static readonly EntityColumn MessageIdEntityColumn = new EntityColumn(typeof(MessageLog), "MessageId", typeof(System.Int32), false, false, true, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// From here on, each descriptor's fourth argument repeats the flag its getter passes to
		/// GetColumnValue. Changing one without the other breaks that pairing.
		/// </summary>
		public static readonly EntityColumn InternalOriginalMessageIdEntityColumn = new EntityColumn(typeof(MessageLog), "InternalOriginalMessageId", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// False here, matching the InternalDirection getter.
		/// </summary>
		public static readonly EntityColumn InternalDirectionEntityColumn = new EntityColumn(typeof(MessageLog), "InternalDirection", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalGatewayEntityColumn = new EntityColumn(typeof(MessageLog), "InternalGateway", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalProcessUriEntityColumn = new EntityColumn(typeof(MessageLog), "InternalProcessUri", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalMessageTypeEntityColumn = new EntityColumn(typeof(MessageLog), "InternalMessageType", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalRecipientEntityColumn = new EntityColumn(typeof(MessageLog), "InternalRecipient", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalSenderEntityColumn = new EntityColumn(typeof(MessageLog), "InternalSender", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Typed as String. The MaxTextLength of int.MaxValue lives on the property, not in this
		/// descriptor.
		/// </summary>
		public static readonly EntityColumn InternalMessageEntityColumn = new EntityColumn(typeof(MessageLog), "InternalMessage", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalCharacterSetEntityColumn = new EntityColumn(typeof(MessageLog), "InternalCharacterSet", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Nullable Guid columns are listed with typeof(Guid), the underlying type, and true as the
		/// fourth argument.
		/// </summary>
		public static readonly EntityColumn InternalUserIdEntityColumn = new EntityColumn(typeof(MessageLog), "InternalUserId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalEntityIdEntityColumn = new EntityColumn(typeof(MessageLog), "InternalEntityId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalEntityTypeEntityColumn = new EntityColumn(typeof(MessageLog), "InternalEntityType", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalWorkflowInstanceIdEntityColumn = new EntityColumn(typeof(MessageLog), "InternalWorkflowInstanceId", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// False here, matching the InternalState getter.
		/// </summary>
		public static readonly EntityColumn InternalStateEntityColumn = new EntityColumn(typeof(MessageLog), "InternalState", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The two timestamp columns, InternalCreatedOn and InternalModifiedOn, are listed with
		/// false, matching their non-nullable DateTime properties.
		/// </summary>
		public static readonly EntityColumn InternalCreatedOnEntityColumn = new EntityColumn(typeof(MessageLog), "InternalCreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalModifiedOnEntityColumn = new EntityColumn(typeof(MessageLog), "InternalModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// True with typeof(DateTime), the descriptor counterpart of the DateTime? property
		/// InternalSentOn.
		/// </summary>
		public static readonly EntityColumn InternalSentOnEntityColumn = new EntityColumn(typeof(MessageLog), "InternalSentOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

		#endregion // Column Accessors
	}
}
