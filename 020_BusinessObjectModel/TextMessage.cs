/*
 * Defines the TextMessage entity and the DataTable that holds and maps its rows. Create fills the
 * audit columns for a new message, and BeforeSave refreshes them on each save. ValidateThis
 * collects missing-field failures, and Delete only sets the IsDeleted flag. The table maps each
 * column to a same-named source column and uses RowVersion as its concurrency column, which is
 * incremented on every update.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;
using System.Linq.Expressions;
using FensaFen.Persistence.Rdb;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using FensaFen.Common.EntityModel;
using System.Collections;
using System.Runtime.Serialization;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region Entity Class

	/// <summary>
	/// The strongly typed entity class for the <see cref="TextMessageDataRow"/> class.
	/// </summary>
	[Serializable]
	public sealed class TextMessage : TextMessageDataRow
	{

		/// <summary>
		/// Chains to the builder constructor with a null builder.
		/// </summary>
		private TextMessage() : this(null) {}

		/// <summary>
		/// Called by TextMessageDataTable.NewRowFromBuilder for every row the table creates.
		/// </summary>
		public TextMessage(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{}

	    /// <summary>
	    /// Gets a new instance from the base Create and stamps both date columns from a single
	    /// DateTime.Now read, so CreatedOn and ModifiedOn start out equal.
	    /// </summary>
	    public static TextMessage Create(PersistenceManager manager)
	    {
	        var message = Create<TextMessage>(manager);
	        message.CreatedOn = DateTime.Now;
	        message.ModifiedOn = message.CreatedOn;
	        // A NullReferenceException from the user lookup is swallowed, leaving CreatedBy and
	        // ModifiedBy unset; BeforeSave assigns ModifiedBy again when the row is saved.
	        try
	        {
	            message.CreatedBy = manager.GetLoggedInUserId();
	            // CreatedBy is read back through Value, so ModifiedBy receives the plain user id
	            // just stored.
	            message.ModifiedBy = message.CreatedBy.Value;
	        }
            catch (NullReferenceException)
	        {
	        }
	        return message;
	    }

	    /// <summary>
	    /// Returns true only when all three are absent: no sender, no recipient, and a null or
	    /// empty Message; any one of them being set makes the message non-empty.
	    /// </summary>
	    public bool IsEmptyMessage()
	    {
	        return Sender.IsNullEntity && Recipient.IsNullEntity && string.IsNullOrEmpty(Message);
	    }

	    /// <summary>
	    /// Runs every check in turn without stopping at the first failure, so a message with
	    /// nothing set yields three failures; an empty list means the message passed.
	    /// </summary>
	    public override IEnumerable<IFailedValidationResult> ValidateThis()
	    {
	        var results = new List<IFailedValidationResult>();
            ValidateRecipient(results);
	        ValidateSender(results);
	        ValidateMessage(results);
	        return results;
	    }

	    private void ValidateRecipient(ICollection<IFailedValidationResult> results)
	    {
	        if (Recipient.IsNullEntity)
	        {
                results.Add(new FailedValidationResult { ErrorMessage = ClientResources.TextMessageRecipientMandatory, ErrorType = FailedValidationType.Exception});
	        }
	    }

        private void ValidateSender(ICollection<IFailedValidationResult> results)
        {
            if (Sender.IsNullEntity)
            {
                results.Add(new FailedValidationResult { ErrorMessage = ClientResources.TextMessageSenderMandatory, ErrorType = FailedValidationType.Exception });
            }
        }

        private void ValidateMessage(ICollection<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(Message))
            {
                results.Add(new FailedValidationResult { ErrorMessage = ClientResources.TextMessageActualMessageMandatory, ErrorType = FailedValidationType.Exception });
            }
        }

        /// <summary>
        /// Marks the row through the IsDeleted column instead of calling the base Delete, so the
        /// row stays in the table and the flag is written when it is saved.
        /// </summary>
        public override void Delete()
        {
            IsDeleted = true;
        }

        /// <summary>
        /// Only Added or Modified rows get a fresh ModifiedBy and ModifiedOn; unchanged or deleted
        /// rows are left alone.
        /// </summary>
        public override void BeforeSave()
        {
            if ((RowState == DataRowState.Added) || (RowState == DataRowState.Modified))
            {
                ModifiedBy = PersistenceManager.GetLoggedInUserId();
                ModifiedOn = DateTime.Now;
            }
            // For a new row the created stamps are overwritten with the modified ones just set, so
            // at its first save CreatedOn equals ModifiedOn even if Create set them earlier.
            if (RowState == DataRowState.Added)
            {
                // Any exception from these assignments is caught and ignored, so the save
                // continues with whatever values were stored.
                try
                {
                    CreatedBy = ModifiedBy;
                    CreatedOn = ModifiedOn;
                }
                catch (Exception)
                {
                }
            }
        }

	}


	#endregion

	#region Entity DataTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[BindingBrowsable(false)]
	[Serializable]
	public class TextMessageDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{

		public TextMessageDataTable() {}

		protected TextMessageDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// Every row this table builds is a TextMessage, which is why the typed accessors can cast
		/// rows safely.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new TextMessage(pRowBuilder); }

		protected override Type GetRowType() { return typeof(TextMessage); }

		#region Public Properties

		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// Each column accessor looks up its column by name on first use and caches it in the
		/// backing field below, so later calls skip the lookup.
		/// </summary>
		public DataColumn TextMessageIDColumn { get { return mTextMessageIDColumn ?? (mTextMessageIDColumn = GetColumn("TextMessageID", true)); } }
		private DataColumn mTextMessageIDColumn;
		public DataColumn MessageStatusIDColumn { get { return mMessageStatusIDColumn ?? (mMessageStatusIDColumn = GetColumn("MessageStatusID", true)); } }
		private DataColumn mMessageStatusIDColumn;
		public DataColumn RecipientIDColumn { get { return mRecipientIDColumn ?? (mRecipientIDColumn = GetColumn("RecipientID", true)); } }
		private DataColumn mRecipientIDColumn;
		public DataColumn SenderIDColumn { get { return mSenderIDColumn ?? (mSenderIDColumn = GetColumn("SenderID", true)); } }
		private DataColumn mSenderIDColumn;
		public DataColumn MessageColumn { get { return mMessageColumn ?? (mMessageColumn = GetColumn("Message", true)); } }
		private DataColumn mMessageColumn;
		public DataColumn CreatedOnColumn { get { return mCreatedOnColumn ?? (mCreatedOnColumn = GetColumn("CreatedOn", true)); } }
		private DataColumn mCreatedOnColumn;
		public DataColumn CreatedByColumn { get { return mCreatedByColumn ?? (mCreatedByColumn = GetColumn("CreatedBy", true)); } }
		private DataColumn mCreatedByColumn;
		public DataColumn ModifiedOnColumn { get { return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true)); } }
		private DataColumn mModifiedOnColumn;
		public DataColumn ModifiedByColumn { get { return mModifiedByColumn ?? (mModifiedByColumn = GetColumn("ModifiedBy", true)); } }
		private DataColumn mModifiedByColumn;
		public DataColumn IsDeletedColumn { get { return mIsDeletedColumn ?? (mIsDeletedColumn = GetColumn("IsDeleted", true)); } }
		private DataColumn mIsDeletedColumn;
		public DataColumn RowVersionColumn { get { return mRowVersionColumn ?? (mRowVersionColumn = GetColumn("RowVersion", true)); } }
		private DataColumn mRowVersionColumn;

		#endregion

		#region Public Methods
		/// <summary>
		/// Clears any default mappings, then maps each of the eleven columns to a source column of
		/// the same name, with RowVersion named as the concurrency column.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
		  	var info = new RdbTableMappingInfo(this) { SourceOwnerName = "Dormelio", SourceTableName = "TextMessage" };
		  	info.ConcurrencyColumnName = "RowVersion";
		      	info.SourceColumnNames = "*";
		  	var colMappings = info.TableMapping.ColumnMappings;
		  	colMappings.Clear();
		  	colMappings.Add(TextMessageIDColumn.ColumnName, TextMessageIDColumn.ColumnName);
		  	colMappings.Add(MessageStatusIDColumn.ColumnName, MessageStatusIDColumn.ColumnName);
		  	colMappings.Add(RecipientIDColumn.ColumnName, RecipientIDColumn.ColumnName);
		  	colMappings.Add(SenderIDColumn.ColumnName, SenderIDColumn.ColumnName);
		  	colMappings.Add(MessageColumn.ColumnName, MessageColumn.ColumnName);
		  	colMappings.Add(CreatedOnColumn.ColumnName, CreatedOnColumn.ColumnName);
		  	colMappings.Add(CreatedByColumn.ColumnName, CreatedByColumn.ColumnName);
		  	colMappings.Add(ModifiedOnColumn.ColumnName, ModifiedOnColumn.ColumnName);
		  	colMappings.Add(ModifiedByColumn.ColumnName, ModifiedByColumn.ColumnName);
		  	colMappings.Add(IsDeletedColumn.ColumnName, IsDeletedColumn.ColumnName);
		  	colMappings.Add(RowVersionColumn.ColumnName, RowVersionColumn.ColumnName);
		  	return info;
		}

		protected override void UpdateTableMappingInfo()
		{
		  	base.UpdateTableMappingInfo();
			// Runs after the base setup so this entry stays in the update map; each update writes
			// RowVersion as its current value plus one, so a row saved at version 4 is stored as
			// 5.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		public override void InitColumnProperties()
		{
		  	// Each caption is set to the column's own name, after the base initialisation has run.
		  	base.InitColumnProperties();
		  	TextMessageIDColumn.Caption = "TextMessageID";
		  	MessageStatusIDColumn.Caption = "MessageStatusID";
		  	RecipientIDColumn.Caption = "RecipientID";
		  	SenderIDColumn.Caption = "SenderID";
		  	MessageColumn.Caption = "Message";
		  	CreatedOnColumn.Caption = "CreatedOn";
		  	CreatedByColumn.Caption = "CreatedBy";
		  	ModifiedOnColumn.Caption = "ModifiedOn";
		  	ModifiedByColumn.Caption = "ModifiedBy";
		  	IsDeletedColumn.Caption = "IsDeleted";
		  	RowVersionColumn.Caption = "RowVersion";
		}

		#endregion

	}

	#endregion

}
